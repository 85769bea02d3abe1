using System;
using System.IO;
using System.Threading.Tasks;
using dalnefen.Toolkit14;
using Microsoft.UI.Xaml;
using WhisperUI;
using Xunit;
using VM = WhisperUI.AIFaceBlendPageViewModel;

namespace AIFaceBlendPage.Tests;

[Collection("App")]
public class ViewModelTests
{
    readonly VM vm = IOC.Get<VM>();

    static Visibility Shown(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;

    [Theory]
    [InlineData(VM.ModeSwap, "FaceBlend_TargetPhoto", "FaceBlend_DescSwap", "FaceBlend_BtnSwap", true, true, false, false)]
    [InlineData(VM.ModeBlend, "FaceBlend_TargetPhoto", "FaceBlend_DescBlend", "FaceBlend_BtnBlend", true, true, false, false)]
    [InlineData(VM.ModeEnhance, "FaceBlend_Photo", "FaceBlend_DescEnhance", "FaceBlend_BtnEnhance", false, false, false, false)]
    [InlineData(VM.ModeColorize, "FaceBlend_BWPhoto", "FaceBlend_DescColorize", "FaceBlend_BtnColorize", false, false, true, false)]
    [InlineData(VM.ModeUpscale, "FaceBlend_Photo", "FaceBlend_DescUpscale", "FaceBlend_BtnUpscale", false, false, true, true)]
    public void ChoosingAModeSetsItsTextsAndPanels(int mode, string header, string description, string button,
        bool source, bool enhanceToggle, bool blend, bool upscale)
    {
        vm.SelectedModeIndex = mode;

        Assert.Equal(Extension.Translate(header), vm.TargetHeaderText);
        Assert.Equal(Extension.Translate(description), vm.ModeDescription);
        Assert.Equal(Extension.Translate(button), vm.ProcessButtonText);
        Assert.All(new[] { vm.TargetHeaderText, vm.ModeDescription, vm.ProcessButtonText },
            text => Assert.False(string.IsNullOrEmpty(text)));
        Assert.Equal(Shown(source), vm.SourceVisibility);
        Assert.Equal(Shown(enhanceToggle), vm.EnhanceToggleVisibility);
        Assert.Equal(Shown(blend), vm.BlendSettingVisibility);
        Assert.Equal(Shown(upscale), vm.UpscaleSettingsVisibility);
    }

    [Fact]
    public void OnlyTheTwoImageModesNeedASourceAndNoModePassesAMissingTarget()
    {
        var photo = Media.Photo("rule.png");
        var missing = Path.Combine(Media.Dir, "missing.png");
        vm.SetTargetFile(photo);
        vm.SetSourceFile(missing);
        foreach (var mode in new[] { VM.ModeSwap, VM.ModeBlend, VM.ModeEnhance, VM.ModeColorize, VM.ModeUpscale })
        {
            vm.SelectedModeIndex = mode;
            Assert.Equal(mode >= VM.ModeEnhance, vm.CanProcess);
        }

        vm.SetSourceFile(photo);
        vm.SelectedModeIndex = VM.ModeSwap;
        Assert.True(vm.CanProcess);

        vm.SetTargetFile(missing);
        foreach (var mode in new[] { VM.ModeSwap, VM.ModeEnhance })
        {
            vm.SelectedModeIndex = mode;
            Assert.False(vm.CanProcess);
        }
    }

    [Theory]
    [InlineData(VM.ModeSwap, false, "_swapped")]
    [InlineData(VM.ModeBlend, true, "_blended")]
    [InlineData(VM.ModeEnhance, false, "_enhanced")]
    [InlineData(VM.ModeColorize, false, "_colorized")]
    [InlineData(VM.ModeUpscale, false, "_upscaled")]
    public async Task EachImageModeWritesItsOutputBesideTheTarget(int mode, bool enhanceAfter, string suffix)
    {
        var target = Media.Photo($"photo{mode}.png");
        vm.SetSourceFile(Media.Photo("face.png"));
        vm.SetTargetFile(target);
        vm.SelectedModeIndex = mode;
        vm.EnhanceAfterSwap = enhanceAfter;
        vm.HasOutput = false;

        await Media.Process(vm);

        var output = Path.Combine(Media.Dir, $"photo{mode}{suffix}.jpg");
        Assert.Equal(File.ReadAllBytes(target), File.ReadAllBytes(output));
        Assert.Equal(output, vm.OutputFilePath);
        Assert.True(vm.HasOutput);
        Assert.Equal(Visibility.Visible, vm.OutputImageVisibility);
        Assert.Equal(string.Format(Extension.Translate("FaceBlend_StatusDone"), Path.GetFileName(output)), vm.StatusText);
    }

    [Fact]
    public async Task TheEnginesErrorEndsInFailedWithItsMessage()
    {
        var empty = Path.Combine(Media.Dir, "empty.png");
        File.WriteAllBytes(empty, new byte[0]);
        vm.SetTargetFile(empty);
        vm.SelectedModeIndex = VM.ModeEnhance;
        vm.HasOutput = false;

        await Media.Process(vm);

        Assert.Equal(string.Format(Extension.Translate("FaceBlend_StatusFailed"), "cannot read image: " + empty), vm.StatusText);
        Assert.False(vm.HasOutput);
        Assert.False(File.Exists(Path.Combine(Media.Dir, "empty_enhanced.jpg")));
    }

    [Fact]
    public async Task AMissingModelsFolderFailsAndInitIsNotTriedAgain()
    {
        // A view model of its own, since the shared one keeps its loaded engine; it is taken off the
        // debug channel again so that the shared one stays the only one that answers.
        var busy = DebugTcpServer.GlobalIsBusy;
        var fresh = new VM();
        DebugTcpServer.OnMessageReceived -= (Action<string>)Delegate.CreateDelegate(typeof(Action<string>), fresh, "HandleTcpCommand");
        DebugTcpServer.GlobalIsBusy = busy;
        var models = Path.Combine(AppContext.BaseDirectory, "models");
        var photo = Media.Photo("no-models.png");
        fresh.SelectedModeIndex = VM.ModeEnhance;
        fresh.SetTargetFile(photo);

        Directory.Move(models, models + ".off");
        try
        {
            await Media.Process(fresh);
        }
        finally
        {
            Directory.Move(models + ".off", models);
        }
        Assert.Equal(string.Format(Extension.Translate("FaceBlend_StatusModelsFailed"), "model directory not found: " + models), fresh.StatusText);

        fresh.SetTargetFile(photo);
        await Media.Process(fresh);

        Assert.False(fresh.HasOutput);
        Assert.False(File.Exists(Path.Combine(Media.Dir, "no-models_enhanced.jpg")));
    }

    [Theory]
    [InlineData("clip.mp4", "clip_swapped.mp4")]
    [InlineData("clip.webm", "clip_swapped.mkv")]
    public async Task AVideoTargetIsSwappedFrameByFrameAndMergedAtItsFrameRate(string name, string swapped)
    {
        var clip = Media.Clip(name, 12);
        vm.SelectedModeIndex = VM.ModeSwap;
        vm.SetSourceFile(Media.Photo("face.png"));
        vm.TargetThumbnailPath = null;
        vm.OutputThumbnailPath = null;
        vm.SetTargetFile(clip);
        await Media.WaitUntil(() => vm.TargetThumbnailPath != null);

        await Media.Process(vm);

        var output = Path.Combine(Media.Dir, swapped);
        Assert.Equal(output, vm.OutputFilePath);
        Assert.Equal("12/1\n12", Media.Run("ffprobe.exe",
            $"-v error -count_frames -select_streams v:0 -show_entries stream=r_frame_rate,nb_read_frames -of default=nw=1:nk=1 \"{output}\""));
        Assert.True(File.Exists(vm.OutputThumbnailPath));
        Assert.True(File.Exists(vm.TargetThumbnailPath));
    }

    [Fact]
    public async Task CancellingAVideoRunEndsInCancelledWithNoOutput()
    {
        var clip = Media.Clip("long.mp4", 60);
        vm.SelectedModeIndex = VM.ModeSwap;
        vm.SetSourceFile(Media.Photo("face.png"));
        vm.SetTargetFile(clip);
        vm.HasOutput = false;

        vm.ProcessCommand.Execute(null);
        await Media.WaitUntil(() => vm.CancelVisibility == Visibility.Visible);
        vm.CancelVideoCommand.Execute(null);
        await Media.WaitUntil(() => vm.ProgressVisibility == Visibility.Collapsed);

        Assert.Equal(Extension.Translate("FaceBlend_StatusCancelled"), vm.StatusText);
        Assert.False(vm.HasOutput);
        Assert.False(File.Exists(Path.Combine(Media.Dir, "long_swapped.mp4")));
    }
}
