using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using WhisperUI;
using Xunit;

namespace AIFaceBlendPage.Tests;

/// <summary>The tests share the one view model and the one debug server of the process.</summary>
[CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection
{
}

/// <summary>Photos and clips made with the bundled ffmpeg, and waiting on the view model.</summary>
static class Media
{
    public static readonly string Dir = Directory.CreateTempSubdirectory("faceblend-tests").FullName;

    public static string Photo(string name) =>
        Make(name, "-f lavfi -i testsrc=size=64x48 -frames:v 1");

    public static string Clip(string name, int frames) =>
        Make(name, $"-f lavfi -i testsrc=size=64x48:rate=12 -frames:v {frames} -pix_fmt yuv420p");

    static string Make(string name, string args)
    {
        var path = Path.Combine(Dir, name);
        Run("ffmpeg.exe", $"-y -v error {args} \"{path}\"");
        return path;
    }

    /// <summary>What the bundled tool prints on its standard output.</summary>
    public static string Run(string tool, string args)
    {
        var psi = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "ffmpeg", tool), args)
        {
            RedirectStandardOutput = true
        };
        using var p = System.Diagnostics.Process.Start(psi);
        var output = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
        return output;
    }

    public static async Task WaitUntil(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(60);
        while (!condition())
        {
            if (DateTime.UtcNow > deadline) throw new TimeoutException();
            await Task.Delay(20);
        }
    }

    /// <summary>Runs the process command as the page's button does, and waits until it ends.</summary>
    public static async Task Process(AIFaceBlendPageViewModel vm)
    {
        Assert.True(vm.CanProcess);
        vm.ProcessCommand.Execute(null);
        await WaitUntil(() => vm.ProgressVisibility == Visibility.Collapsed);
    }
}
