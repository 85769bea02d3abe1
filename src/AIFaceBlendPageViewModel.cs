/*
 * Drives a page that runs one of five native photo operations (face swap, face blend, face
 * enhance, colorize, upscale), or a frame-by-frame face swap on a video, and shows the result. The
 * mode index decides which controls are visible through UpdateModeUI, and each change to the mode
 * or to an input file ends in UpdateCanProcess, which gates the process command. ProcessAsync
 * loads the native engine once. It then either calls one native function on a background task or
 * hands a video to ProcessVideoAsync, which splits the video into frames with ffmpeg, swaps them
 * natively while polling progress, and re-encodes them. A TCP debug server feeds text commands
 * into HandleTcpCommand, which sets files, mode and reference photo, starts processing and replies
 * with JSON events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading.Tasks;
using dalnefen.Toolkit14;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using WinRT.Interop;
using Windows.Storage.Pickers;

namespace WhisperUI;

[Singleton]
public class AIFaceBlendPageViewModel : ViewModelBase
{

    /// <summary>
    /// Log file shared by every instance and static helper here; each entry is one line prefixed
    /// with local time to the millisecond.
    /// </summary>
    static readonly string _logPath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "aifaceblend-debug.log");

    static void Log(string msg)
    {
        // Write failures are swallowed, so logging can never interrupt processing or the UI.
        try { File.AppendAllText(_logPath, $"[{DateTime.Now:HH:mm:ss.fff}] {msg}\n"); } catch { }
    }

    /// <summary>
    /// Engine load state for InitEngineAsync. Success is cached so models load once. A failure is
    /// cached too, so after one failed load every later process attempt returns at once without
    /// retrying.
    /// </summary>
    private bool _initialized;
    private bool _initFailed;

    /// <summary>
    /// These indices are used by SelectedModeIndex, the suffix switch in ProcessAsync and the name
    /// array in the TCP status reply, so their order must stay in step with all three.
    /// </summary>
    public const int ModeSwap = 0;
    public const int ModeBlend = 1;
    public const int ModeEnhance = 2;
    public const int ModeColorize = 3;
    public const int ModeUpscale = 4;

    private int _selectedModeIndex;
    private string _targetHeaderText = Extension.Translate("FaceBlend_TargetPhoto");
    private string _modeDescription = "";
    private string _processButtonText = Extension.Translate("FaceBlend_BtnSwap");
    private Visibility _sourceVisibility;
    private bool _enhanceAfterSwap = true;
    /// <summary>
    /// Passed as a float to colorize and upscale; it starts at 100.
    /// </summary>
    private double _blendPercent = 100.0;
    /// <summary>
    /// Index 1 selects a 4x upscale; any other value selects 2x (see ProcessAsync).
    /// </summary>
    private int _upscaleFactorIndex;
    private Visibility _upscaleSettingsVisibility = Visibility.Collapsed;
    private Visibility _blendSettingVisibility = Visibility.Collapsed;
    private Visibility _enhanceToggleVisibility;
    private string _sourcePath;
    private string _sourceFileName = "";
    private Visibility _sourceImageVisibility = Visibility.Collapsed;
    private Visibility _sourcePlaceholderVisibility;
    private string _targetPath;
    private string _targetFileName = "";
    private Visibility _targetImageVisibility = Visibility.Collapsed;
    private Visibility _targetPlaceholderVisibility;
    private string _outputFilePath;
    private Visibility _outputImageVisibility = Visibility.Collapsed;
    private Visibility _outputPlaceholderVisibility;
    private bool _hasOutput;
    private bool _canProcess;
    private Visibility _progressVisibility = Visibility.Collapsed;
    private string _statusText = Extension.Translate("FaceBlend_StatusReady");
    /// <summary>
    /// Reference photo for video swaps; only the TCP reference command sets it, and only
    /// ProcessVideoAsync reads it.
    /// </summary>
    private string _referencePath;

    public int SelectedModeIndex
    {
        get => _selectedModeIndex;
        set
        {
            // Setting the mode reshapes the page and rechecks whether the current inputs are
            // enough to process.
            Set(ref _selectedModeIndex, value);
            UpdateModeUI();
        }
    }

    /// <summary>
    /// Swap and blend need a source face as well as the target; the other modes work on the target
    /// alone.
    /// </summary>
    private bool IsTwoImageMode => _selectedModeIndex == ModeSwap || _selectedModeIndex == ModeBlend;

    public Visibility SourceVisibility
    {
        get => _sourceVisibility;
        set => Set(ref _sourceVisibility, value);
    }

    public string TargetHeaderText
    {
        get => _targetHeaderText;
        set => Set(ref _targetHeaderText, value);
    }

    public string ModeDescription
    {
        get => _modeDescription;
        set => Set(ref _modeDescription, value);
    }

    public string ProcessButtonText
    {
        get => _processButtonText;
        set => Set(ref _processButtonText, value);
    }

    public bool EnhanceAfterSwap
    {
        get => _enhanceAfterSwap;
        set => Set(ref _enhanceAfterSwap, value);
    }

    public double BlendPercent
    {
        get => _blendPercent;
        set => Set(ref _blendPercent, value);
    }

    public int UpscaleFactorIndex
    {
        get => _upscaleFactorIndex;
        set => Set(ref _upscaleFactorIndex, value);
    }

    public Visibility UpscaleSettingsVisibility
    {
        get => _upscaleSettingsVisibility;
        set => Set(ref _upscaleSettingsVisibility, value);
    }

    public Visibility BlendSettingVisibility
    {
        get => _blendSettingVisibility;
        set => Set(ref _blendSettingVisibility, value);
    }

    public Visibility EnhanceToggleVisibility
    {
        get => _enhanceToggleVisibility;
        set => Set(ref _enhanceToggleVisibility, value);
    }

    public string SourcePath
    {
        get => _sourcePath;
        set => Set(ref _sourcePath, value);
    }

    public string SourceFileName
    {
        get => _sourceFileName;
        set => Set(ref _sourceFileName, value);
    }

    public Visibility SourceImageVisibility
    {
        get => _sourceImageVisibility;
        set => Set(ref _sourceImageVisibility, value);
    }

    public Visibility SourcePlaceholderVisibility
    {
        get => _sourcePlaceholderVisibility;
        set => Set(ref _sourcePlaceholderVisibility, value);
    }

    public string TargetPath
    {
        get => _targetPath;
        set => Set(ref _targetPath, value);
    }

    public string TargetFileName
    {
        get => _targetFileName;
        set => Set(ref _targetFileName, value);
    }

    public Visibility TargetImageVisibility
    {
        get => _targetImageVisibility;
        set => Set(ref _targetImageVisibility, value);
    }

    public Visibility TargetPlaceholderVisibility
    {
        get => _targetPlaceholderVisibility;
        set => Set(ref _targetPlaceholderVisibility, value);
    }

    public string OutputFilePath
    {
        get => _outputFilePath;
        set => Set(ref _outputFilePath, value);
    }

    public Visibility OutputImageVisibility
    {
        get => _outputImageVisibility;
        set => Set(ref _outputImageVisibility, value);
    }

    public Visibility OutputPlaceholderVisibility
    {
        get => _outputPlaceholderVisibility;
        set => Set(ref _outputPlaceholderVisibility, value);
    }

    public bool HasOutput
    {
        get => _hasOutput;
        set => Set(ref _hasOutput, value);
    }

    public bool CanProcess
    {
        get => _canProcess;
        set => Set(ref _canProcess, value);
    }

    public Visibility ProgressVisibility
    {
        get => _progressVisibility;
        set => Set(ref _progressVisibility, value);
    }

    public string StatusText
    {
        get => _statusText;
        set => Set(ref _statusText, value);
    }

    public SimpleCommand BrowseSourceCommand { get; }
    public SimpleCommand BrowseTargetCommand { get; }
    public SimpleCommand ProcessCommand { get; }
    public SimpleCommand SaveOutputCommand { get; }
    public SimpleCommand OpenOutputFolderCommand { get; }

    public AIFaceBlendPageViewModel()
    {
        // Source and target share one picker routine; the flag chooses which slot is filled and
        // whether video types are offered.
        BrowseSourceCommand = new SimpleCommand(async _ => await BrowseFileAsync(true));
        BrowseTargetCommand = new SimpleCommand(async _ => await BrowseFileAsync(false));
        ProcessCommand = new SimpleCommand(async _ => await ProcessAsync());
        SaveOutputCommand = new SimpleCommand(async _ => await SaveOutputAsync());
        OpenOutputFolderCommand = new SimpleCommand(async _ =>
        {
            // The folder comes from the last result; with no result, or a folder that no longer
            // exists, the command does nothing.
            var dir = string.IsNullOrEmpty(_outputFilePath) ? null : Path.GetDirectoryName(_outputFilePath);
            if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                await Windows.System.Launcher.LaunchFolderPathAsync(dir);
        });
        // Cancel only signals the native video loop; ProcessVideoAsync sees it as a result of 1
        // from the frame loop.
        CancelVideoCommand = new SimpleCommand(_ => { FaceFusionInterop.face_swap_video_cancel(); Log("video cancel requested"); });
        // Applies the initial mode (swap, index 0), so visibility, texts and CanProcess agree
        // before the page binds.
        UpdateModeUI();
        Log("ViewModel initialized");
        DebugTcpServer.StartGlobal();
        DebugTcpServer.OnMessageReceived += HandleTcpCommand;
        // The busy probe reports 1 while a job shows its progress indicator and 0 otherwise.
        DebugTcpServer.GlobalIsBusy = () => ProgressVisibility == Visibility.Visible ? 1 : 0;
        Log("TCP debug server wired");
    }

    /// <summary>
    /// Sets the per-mode texts and panel visibility. Colorize and upscale show the blend slider,
    /// only upscale shows the factor choice, and only swap and blend show the source slot and the
    /// enhance toggle. An index outside 0 to 4 matches no case and keeps the previous layout, but
    /// CanProcess is still rechecked.
    /// </summary>
    private void UpdateModeUI()
    {
        switch (_selectedModeIndex)
        {
            case ModeSwap:
                SourceVisibility = Visibility.Visible;
                TargetHeaderText = Extension.Translate("FaceBlend_TargetPhoto");
                ModeDescription = Extension.Translate("FaceBlend_DescSwap");
                ProcessButtonText = Extension.Translate("FaceBlend_BtnSwap");
                EnhanceToggleVisibility = Visibility.Visible;
                BlendSettingVisibility = Visibility.Collapsed;
                UpscaleSettingsVisibility = Visibility.Collapsed;
                break;
            case ModeBlend:
                SourceVisibility = Visibility.Visible;
                TargetHeaderText = Extension.Translate("FaceBlend_TargetPhoto");
                ModeDescription = Extension.Translate("FaceBlend_DescBlend");
                ProcessButtonText = Extension.Translate("FaceBlend_BtnBlend");
                EnhanceToggleVisibility = Visibility.Visible;
                BlendSettingVisibility = Visibility.Collapsed;
                UpscaleSettingsVisibility = Visibility.Collapsed;
                break;
            case ModeEnhance:
                SourceVisibility = Visibility.Collapsed;
                TargetHeaderText = Extension.Translate("FaceBlend_Photo");
                ModeDescription = Extension.Translate("FaceBlend_DescEnhance");
                ProcessButtonText = Extension.Translate("FaceBlend_BtnEnhance");
                EnhanceToggleVisibility = Visibility.Collapsed;
                BlendSettingVisibility = Visibility.Collapsed;
                UpscaleSettingsVisibility = Visibility.Collapsed;
                break;
            case ModeColorize:
                SourceVisibility = Visibility.Collapsed;
                TargetHeaderText = Extension.Translate("FaceBlend_BWPhoto");
                ModeDescription = Extension.Translate("FaceBlend_DescColorize");
                ProcessButtonText = Extension.Translate("FaceBlend_BtnColorize");
                EnhanceToggleVisibility = Visibility.Collapsed;
                BlendSettingVisibility = Visibility.Visible;
                UpscaleSettingsVisibility = Visibility.Collapsed;
                break;
            case ModeUpscale:
                SourceVisibility = Visibility.Collapsed;
                TargetHeaderText = Extension.Translate("FaceBlend_Photo");
                ModeDescription = Extension.Translate("FaceBlend_DescUpscale");
                ProcessButtonText = Extension.Translate("FaceBlend_BtnUpscale");
                EnhanceToggleVisibility = Visibility.Collapsed;
                BlendSettingVisibility = Visibility.Visible;
                UpscaleSettingsVisibility = Visibility.Visible;
                break;
        }
        UpdateCanProcess();
    }

    private void UpdateCanProcess()
    {
        // Processing needs a target that exists on disk now, a source as well in swap or blend
        // mode, and no running job. For example, enhance mode with an existing target and no
        // source gives CanProcess true.
        var hasTarget = !string.IsNullOrEmpty(_targetPath) && File.Exists(_targetPath);
        var hasSource = !IsTwoImageMode || (!string.IsNullOrEmpty(_sourcePath) && File.Exists(_sourcePath));
        CanProcess = hasTarget && hasSource && ProgressVisibility == Visibility.Collapsed;
    }

    /// <summary>
    /// Fills the source slot from a path picked in the UI or sent over TCP. The path is not checked
    /// here but only in UpdateCanProcess, so a missing file still shows its name while processing
    /// stays disabled.
    /// </summary>
    public void SetSourceFile(string path)
    {
        Log($"SetSourceFile: {path}");
        SourcePath = path;
        SourceFileName = Path.GetFileName(path);
        SourceImageVisibility = Visibility.Visible;
        SourcePlaceholderVisibility = Visibility.Collapsed;
        UpdateCanProcess();
        StatusText = string.Format(Extension.Translate("FaceBlend_StatusSourceSet"), SourceFileName);
    }

    public void SetTargetFile(string path)
    {
        Log($"SetTargetFile: {path}");
        TargetPath = path;
        TargetFileName = Path.GetFileName(path);
        TargetImageVisibility = Visibility.Visible;
        TargetPlaceholderVisibility = Visibility.Collapsed;
        UpdateCanProcess();
        StatusText = string.Format(Extension.Translate("FaceBlend_StatusPhotoSet"), TargetFileName);

        // Extract thumbnail for video files
        if (IsVideoFile(path))
        {
            // ffmpeg runs off the UI thread and only the property update is sent back to it, so
            // picking a long video does not block the page; if extraction fails the thumbnail
            // keeps its old value.
            Task.Run(async () =>
            {
                var thumb = await ExtractVideoThumbnailAsync(path);
                if (thumb != null)
                {
                    IOC.RunAtUI(() =>
                    {
                        TargetThumbnailPath = thumb;
                    });
                }
            });
        }
    }

    /// <summary>
    /// Opens a single-file picker on the main window. The source slot accepts still images only,
    /// and the target slot also accepts video. A cancelled picker leaves both slots unchanged.
    /// </summary>
    public async Task BrowseFileAsync(bool isSource)
    {
        var picker = new FileOpenPicker();
        picker.FileTypeFilter.Add(".jpg");
        picker.FileTypeFilter.Add(".jpeg");
        picker.FileTypeFilter.Add(".png");
        picker.FileTypeFilter.Add(".bmp");
        picker.FileTypeFilter.Add(".webp");
        if (!isSource)
        {
            picker.FileTypeFilter.Add(".mp4");
            picker.FileTypeFilter.Add(".mov");
            picker.FileTypeFilter.Add(".avi");
            picker.FileTypeFilter.Add(".mkv");
        }

        // A desktop WinUI picker has to be tied to a window handle before it is shown.
        var hWnd = WindowNative.GetWindowHandle(App.MainWindow);
        InitializeWithWindow.Initialize(picker, hWnd);

        var file = await picker.PickSingleFileAsync();
        if (file != null)
        {
            if (isSource)
                SetSourceFile(file.Path);
            else
                SetTargetFile(file.Path);
        }
    }

    /// <summary>
    /// Loads the native models from the models folder beside the app on a background task. Return
    /// code 0 means success; any other code marks the engine as failed and puts the native error
    /// text into the status line.
    /// </summary>
    private async Task<bool> InitEngineAsync()
    {
        if (_initialized) return true;
        if (_initFailed) return false;

        Log("Initializing facefusion engine...");
        StatusText = Extension.Translate("FaceBlend_StatusLoadingModels");

        var rc = await Task.Run(() =>
        {
            var modelDir = Path.Combine(AppContext.BaseDirectory, "models");
            Log($"Model dir: {modelDir}, exists: {Directory.Exists(modelDir)}");
            return FaceFusionInterop.facefusion_init(modelDir);
        });

        if (rc == 0)
        {
            _initialized = true;
            Log("facefusion_init OK");
            StatusText = Extension.Translate("FaceBlend_StatusModelsLoaded");
            return true;
        }

        _initFailed = true;
        var err = FaceFusionInterop.GetError();
        Log($"facefusion_init failed: {err}");
        StatusText = string.Format(Extension.Translate("FaceBlend_StatusModelsFailed"), err);
        return false;
    }

    /// <summary>
    /// Runs the selected mode on the current inputs. It locks the button by showing progress and
    /// clearing CanProcess first. Every exit, including the early return and exceptions, passes
    /// through finally, which hides progress before recomputing CanProcess; that order matters
    /// because UpdateCanProcess refuses while progress is visible.
    /// </summary>
    private async Task ProcessAsync()
    {
        if (!CanProcess) return;

        ProgressVisibility = Visibility.Visible;
        CanProcess = false;

        try
        {
        if (!await InitEngineAsync())
        {
            return;
        }

        // Inputs are copied to locals before any background work, so a mode or file change during
        // the run cannot alter the job.
        var mode = _selectedModeIndex;
        var target = _targetPath;
        var source = _sourcePath;

        var dir = Path.GetDirectoryName(target);
        var baseName = Path.GetFileNameWithoutExtension(target);
        // The result file sits next to the target with a mode suffix and always gets a .jpg
        // extension; e.g. target C:\pics\me.png in colorize mode gives C:\pics\me_colorized.jpg.
        var suffix = mode switch
        {
            ModeSwap => "_swapped",
            ModeBlend => "_blended",
            ModeEnhance => "_enhanced",
            ModeColorize => "_colorized",
            ModeUpscale => "_upscaled",
            _ => "_out"
        };
        var output = Path.Combine(dir, $"{baseName}{suffix}.jpg");
        var blend = (float)_blendPercent;
        // UpscaleFactorIndex 1 gives factor 4; 0 or any other value gives factor 2.
        var scale = _upscaleFactorIndex == 1 ? 4 : 2;
        var enhanceAfter = _enhanceAfterSwap;

        StatusText = mode == ModeUpscale
            ? Extension.Translate("FaceBlend_StatusUpscaling")
            : Extension.Translate("FaceBlend_StatusProcessing");

        // Video target: extract frames → swap per frame → re-encode.
        if (IsVideoFile(target) && (mode == ModeSwap || mode == ModeBlend))
        {
            // The merge encodes H.264, which WebM does not take: a WebM clip is written as Matroska.
            var videoExt = Path.GetExtension(target).Equals(".webm", StringComparison.OrdinalIgnoreCase) ? ".mkv" : Path.GetExtension(target);
            // e.g. clip.webm in swap mode becomes clip_swapped.mkv, while clip.mp4 becomes
            // clip_swapped.mp4 in the same folder.
            var videoOut = Path.Combine(dir, $"{baseName}{suffix}{videoExt}");
            // Video result codes: 0 means done, 1 means cancelled, anything else means failed.
            var vrc = await ProcessVideoAsync(source, target, videoOut, enhanceAfter);
            Log($"video mode={mode} result={vrc} output={videoOut}");
            // The output file must also exist; a zero code with no file falls through to the error
            // branch.
            if (vrc == 0 && File.Exists(videoOut))
            {
                OutputFilePath = videoOut;
                HasOutput = true;
                OutputImageVisibility = Visibility.Visible;
                OutputPlaceholderVisibility = Visibility.Collapsed;
                StatusText = string.Format(Extension.Translate("FaceBlend_StatusDone"), Path.GetFileName(videoOut));
                // Video thumbnail goes to the output slot.
                var thumb = await ExtractVideoThumbnailAsync(videoOut);
                if (thumb != null) OutputThumbnailPath = thumb;
            }
            else if (vrc != 1)
            {
                // On cancel, ProcessVideoAsync has already set its own status, so only real
                // failures read the native error here.
                var verr = FaceFusionInterop.GetError();
                Log($"video process failed: {verr}");
                StatusText = string.Format(Extension.Translate("FaceBlend_StatusFailed"), verr);
            }
            // Video jobs end here and never reach the still-image path. A video target in enhance,
            // colorize or upscale mode does not enter this branch and goes to the image functions
            // below.
            return;
        }

        // Native calls run on a thread-pool task so the UI stays responsive; a return of 0 is
        // treated as success.
        var result = await Task.Run(() =>
        {
            switch (mode)
            {
                case ModeSwap:
                    {
                        // Enhancement rewrites the swapped file in place and runs only if the swap
                        // returned 0; its code then becomes the result.
                        var r = FaceFusionInterop.face_swap(source, target, output);
                        if (r == 0 && enhanceAfter)
                            r = FaceFusionInterop.face_enhance(output, output);
                        return r;
                    }
                case ModeBlend:
                    {
                        var r = FaceFusionInterop.face_blend(source, target, output);
                        if (r == 0 && enhanceAfter)
                            r = FaceFusionInterop.face_enhance(output, output);
                        return r;
                    }
                case ModeEnhance:
                    return FaceFusionInterop.face_enhance(target, output);
                case ModeColorize:
                    return FaceFusionInterop.frame_colorize(target, output, blend);
                case ModeUpscale:
                    return FaceFusionInterop.frame_upscale(target, output, scale, blend);
                default:
                    return -1;
            }
        });

        Log($"mode={mode} result={result} output={output}");

        // Success needs both a zero code and the output file on disk.
        if (result == 0 && File.Exists(output))
        {
            OutputFilePath = output;
            OutputImageVisibility = Visibility.Visible;
            OutputPlaceholderVisibility = Visibility.Collapsed;
            HasOutput = true;
            StatusText = string.Format(Extension.Translate("FaceBlend_StatusDone"), Path.GetFileName(output));
        }
        else
        {
            // For a nonzero code, the last native error text explains the failure in the status
            // line.
            var err = FaceFusionInterop.GetError();
            Log($"process failed: {err}");
            StatusText = string.Format(Extension.Translate("FaceBlend_StatusFailed"), err);
        }

        } // end try
        catch (Exception ex)
        {
            // Exceptions from the engine, the file system or ffmpeg end the run with their message
            // shown instead of leaving the command.
            Log($"Exception: {ex}");
            StatusText = string.Format(Extension.Translate("FaceBlend_StatusFailed"), ex.Message);
        }
        finally
        {
            // Reset progress
            ProgressVisibility = Visibility.Collapsed;
            UpdateCanProcess();
        }
    }

    /// <summary>
    /// Classifies by extension alone, case-insensitively: CLIP.MP4 counts, a video with an unlisted
    /// extension does not, and null or empty gives false.
    /// </summary>
    public static bool IsVideoFile(string path) =>
        !string.IsNullOrEmpty(path) && Array.IndexOf(VideoExtensions,
            Path.GetExtension(path).ToLowerInvariant()) >= 0;

    /// <summary>
    /// Includes .webm, which the target picker does not offer, so a WebM target reaches processing
    /// only through a path set another way, such as the TCP target command.
    /// </summary>
    static readonly string[] VideoExtensions = { ".mp4", ".mov", ".avi", ".mkv", ".webm" };

    /// <summary>
    /// Uses ffmpeg from the app's ffmpeg folder when it is there; otherwise the bare name is left
    /// for the process launcher to find on the system path.
    /// </summary>
    static string GetFfmpegPath()
    {
        // Prefer app-bundled ffmpeg
        var bundled = Path.Combine(AppContext.BaseDirectory, "ffmpeg", "ffmpeg.exe");
        return File.Exists(bundled) ? bundled : "ffmpeg.exe";
    }

    /// <summary>
    /// Percentage from 0 to 100, set by the polling loop in ProcessVideoAsync.
    /// </summary>
    private double _videoProgress;
    public double VideoProgress
    {
        get => _videoProgress;
        set => Set(ref _videoProgress, value);
    }

    private Visibility _videoProgressVisibility = Visibility.Collapsed;
    public Visibility VideoProgressVisibility
    {
        get => _videoProgressVisibility;
        set => Set(ref _videoProgressVisibility, value);
    }

    /// <summary>First frame of a video → JPEG thumb.</summary>
    public static async Task<string> ExtractVideoThumbnailAsync(string videoPath)
    {
        try
        {
            // A path containing a double quote is refused because it is placed between quotes on
            // the ffmpeg command line.
            if (string.IsNullOrEmpty(videoPath) || videoPath.Contains('"')) return null;
            // The name comes from the path's hash code, so one video reuses one file within a run.
            // .NET randomizes string hashes per process, so a new file appears after a restart.
            // Math.Abs of int.MinValue throws, and the catch turns that into null.
            var thumb = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "faceblend_thumb_" + Math.Abs(videoPath.GetHashCode()) + ".jpg");
            // -y overwrites an earlier thumbnail, -frames:v 1 takes only the first frame, and -q:v
            // 3 sets the JPEG quality.
            var rc = await RunFfmpegAsync($"-y -i \"{videoPath}\" -frames:v 1 -q:v 3 \"{thumb}\"");
            return rc == 0 && File.Exists(thumb) ? thumb : null;
        }
        catch { return null; }
    }

    private string _targetThumbnailPath;
    public string TargetThumbnailPath
    {
        get => _targetThumbnailPath;
        set => Set(ref _targetThumbnailPath, value);
    }

    private string _outputThumbnailPath;
    public string OutputThumbnailPath
    {
        get => _outputThumbnailPath;
        set => Set(ref _outputThumbnailPath, value);
    }

    private Visibility _cancelVisibility = Visibility.Collapsed;
    public Visibility CancelVisibility
    {
        get => _cancelVisibility;
        set => Set(ref _cancelVisibility, value);
    }
    /// <summary>
    /// Wired in the constructor to the native cancel call; shown only while CancelVisibility is
    /// visible during a video job.
    /// </summary>
    public SimpleCommand CancelVideoCommand { get; private set; }

    /// <summary>
    /// Runs ffmpeg hidden and returns its exit code; every caller here treats 0 as success.
    /// </summary>
    static async Task<int> RunFfmpegAsync(string args)
    {
        var psi = new ProcessStartInfo
        {
            FileName = GetFfmpegPath(),
            Arguments = args,
            UseShellExecute = false,
            CreateNoWindow = true,
            RedirectStandardError = true
        };
        using var p = Process.Start(psi);
        // Reading stderr starts before the wait so ffmpeg cannot stall on a full pipe. On failure
        // only the last 400 characters are logged; e.g. a 1000-character error keeps characters
        // 600 to 999.
        var drain = p.StandardError.ReadToEndAsync();   // drain to avoid pipe deadlock
        await p.WaitForExitAsync();
        var stderr = await drain;
        if (p.ExitCode != 0)
            Log($"ffmpeg exit={p.ExitCode}: {(stderr.Length > 400 ? stderr.Substring(stderr.Length - 400) : stderr)}");
        return p.ExitCode;
    }

    /// <summary>
    /// Swaps faces in a video through a temp folder. ffmpeg splits the video into numbered PNGs,
    /// the native loop writes swapped frames to a second folder, and ffmpeg rebuilds the video at
    /// the probed frame rate with the original audio. Returns 0 on success, 1 on cancel, -1 for
    /// path, extract or merge failures, or the native code from init or the frame loop.
    /// </summary>
    private async Task<int> ProcessVideoAsync(string source, string target, string output, bool enhanceAfter)
    {
        if (string.IsNullOrEmpty(target) || target.Contains('"')
            || string.IsNullOrEmpty(output) || output.Contains('"'))
        {
            Log("video: invalid path");
            return -1;
        }
        // The folder name uses the current tick count, so each run gets its own folder.
        var tempRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "faceblend_video_" + DateTime.Now.Ticks);
        var framesIn = Path.Combine(tempRoot, "in");
        var framesOut = Path.Combine(tempRoot, "out");
        Directory.CreateDirectory(framesIn);
        Directory.CreateDirectory(framesOut);
        try
        {
            Log($"video: extracting frames from {target}");
            StatusText = Extension.Translate("FaceBlend_StatusExtractingFrames");
            // %08d numbers frames 00000001.png upward, so the input and output folders share one
            // name pattern for the merge step.
            var rc = await RunFfmpegAsync($"-y -i \"{target}\" -q:v 0 \"{Path.Combine(framesIn, "%08d.png")}\"");
            if (rc != 0) { Log($"ffmpeg extract failed: {rc}"); return -1; }
            var frameCount = Directory.GetFiles(framesIn, "*.png").Length;
            Log($"video: {frameCount} frames extracted");
            // A video with no extracted frames counts as a failure before the native engine is
            // touched.
            if (frameCount == 0) return -1;
            var fps = await ProbeFpsAsync(target);
            Log($"video: fps={fps}");

            // Prepares native video state from the source face; face_swap_video_cleanup releases
            // it after the frame loop returns.
            rc = FaceFusionInterop.face_swap_video_init(source);
            if (rc != 0) { Log("video_init failed"); return rc; }
            // Optional reference photo for the video swap.
            if (!string.IsNullOrEmpty(_referencePath) && File.Exists(_referencePath))
            {
                // The second argument is passed as 0. The result is only logged, so a reference
                // that fails to load does not stop the job.
                var rrc = FaceFusionInterop.face_swap_video_set_reference(_referencePath, 0);
                Log($"video: reference set from {_referencePath} result={rrc}");
            }
            else
            {
                // Without a usable reference, any reference kept from an earlier run is cleared so
                // it cannot carry over.
                FaceFusionInterop.face_swap_video_clear_reference();
            }

            VideoProgressVisibility = Visibility.Visible;
            CancelVisibility = Visibility.Visible;
            // The frame loop runs on a worker while this method polls twice a second; e.g. 150 of
            // 600 frames gives VideoProgress 25. Nothing updates until the native total is above
            // zero.
            var swapTask = Task.Run(() =>
                FaceFusionInterop.face_swap_video_dir(framesIn, framesOut, enhanceAfter ? 1 : 0));
            while (!swapTask.IsCompleted)
            {
                await Task.Delay(500);
                var cur = FaceFusionInterop.face_swap_video_progress();
                var total = FaceFusionInterop.face_swap_video_total();
                if (total > 0)
                {
                    VideoProgress = cur * 100.0 / total;
                    StatusText = string.Format(Extension.Translate("FaceBlend_StatusVideoFrames"), cur, total);
                }
            }
            var swapResult = await swapTask;
            FaceFusionInterop.face_swap_video_cleanup();
            // Result 1 means the cancel command stopped the loop. The status is set here, and
            // returning 1 tells ProcessAsync not to report an error.
            if (swapResult == 1) { Log("video cancelled by user"); StatusText = Extension.Translate("FaceBlend_StatusCancelled"); return 1; }
            if (swapResult != 0) { Log($"video_dir result={swapResult}"); return swapResult; }

            StatusText = Extension.Translate("FaceBlend_StatusEncodingVideo");
            Log("video: merging frames");
            // The frame rate is formatted with the invariant culture so 29.97 is never written as
            // 29,97. Audio is taken from the original when there is one (1:a:0? makes it optional)
            // and copied without re-encoding, and -shortest ends the file at the shorter stream.
            var mergeRc = await RunFfmpegAsync(
                $"-y -framerate {fps.ToString(System.Globalization.CultureInfo.InvariantCulture)} " +
                $"-i \"{Path.Combine(framesOut, "%08d.png")}\" " +
                $"-i \"{target}\" -map 0:v:0 -map 1:a:0? " +
                $"-c:v libx264 -preset veryfast -crf 18 -pix_fmt yuv420p -c:a copy -shortest \"{output}\"");
            if (mergeRc != 0) { Log($"ffmpeg merge failed: {mergeRc}"); return -1; }
            return 0;
        }
        finally
        {
            // Runs on every exit, including cancel and errors: hides video progress and cancel,
            // then deletes the temp frames, ignoring a failed delete.
            VideoProgressVisibility = Visibility.Collapsed;
            CancelVisibility = Visibility.Collapsed;
            try { Directory.Delete(tempRoot, true); } catch { }
        }
    }

    /// <summary>
    /// Finds the frame rate for the merge. It tries ffprobe's r_frame_rate fraction first, then the
    /// fps text ffmpeg prints for the input, and returns 30 if both fail or the path is empty or
    /// contains a quote.
    /// </summary>
    private async Task<double> ProbeFpsAsync(string video)
    {
        if (string.IsNullOrEmpty(video) || video.Contains('"'))
            return 30;

        // Prefer bundled ffprobe
        try
        {
            var ffprobe = Path.Combine(AppContext.BaseDirectory, "ffmpeg", "ffprobe.exe");
            if (File.Exists(ffprobe))
            {
                var psi = new ProcessStartInfo
                {
                    FileName = ffprobe,
                    Arguments = $"-v error -select_streams v:0 -show_entries stream=r_frame_rate -of default=noprint_wrappers=1:nokey=1 \"{video}\"",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true
                };
                using var p = Process.Start(psi);
                var outp = (await p.StandardOutput.ReadToEndAsync()).Trim();
                await p.WaitForExitAsync();
                // ffprobe gives a fraction such as 30000/1001, which yields about 29.97; a zero,
                // unparsable or missing part falls through to the ffmpeg probe.
                var parts = outp.Split('/');
                if (parts.Length == 2
                    && double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var n)
                    && double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d)
                    && d > 0 && n > 0)
                    return n / d;
            }
        }
        catch (Exception ex) { Log("ffprobe failed: " + ex.Message); }

        // Fallback: ffmpeg prints stream info to stderr; parse "NN fps"
        try
        {
            var psi = new ProcessStartInfo
            {
                FileName = GetFfmpegPath(),
                Arguments = $"-i \"{video}\" -hide_banner",
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardError = true
            };
            using var p = Process.Start(psi);
            // ffmpeg with only an input and no output exits with an error but still prints stream
            // info to stderr, so its exit code is not checked.
            var err = await p.StandardError.ReadToEndAsync();
            await p.WaitForExitAsync();
            // The first match wins; e.g. 25 fps gives 25 and 23.98 fps gives 23.98.
            var m = System.Text.RegularExpressions.Regex.Match(err, @"(\d+(?:\.\d+)?)\s*fps");
            if (m.Success
                && double.TryParse(m.Groups[1].Value, System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out var fps) && fps > 0)
                return fps;
        }
        catch (Exception ex) { Log("probe fps failed: " + ex.Message); }

        return 30; // reasonable default
    }

    /// <summary>
    /// Copies or converts the current result to a place the user chooses; does nothing if there is
    /// no result or its file is gone.
    /// </summary>
    private async Task SaveOutputAsync()
    {
        if (string.IsNullOrEmpty(_outputFilePath) || !File.Exists(_outputFilePath))
            return;

        var picker = new FileSavePicker
        {
            FileTypeChoices =
            {
                { "JPEG image", new List<string> { ".jpg" } },
                { "PNG image", new List<string> { ".png" } },
            },
            SuggestedFileName = Path.GetFileName(_outputFilePath)
        };
        // A video result is saved as the video it is.
        if (IsVideoFile(_outputFilePath))
        {
            // A video result offers only its own extension, so it is copied and never routed
            // through image conversion.
            picker.FileTypeChoices.Clear();
            picker.FileTypeChoices.Add("Video", new List<string> { Path.GetExtension(_outputFilePath) });
        }
        var hWnd = WindowNative.GetWindowHandle(App.MainWindow);
        InitializeWithWindow.Initialize(picker, hWnd);

        var file = await picker.PickSaveFileAsync();
        if (file != null)
        {
            // Another image type than the result's is converted by ffmpeg, not copied under the new extension.
            if (string.Equals(Path.GetExtension(file.Path), Path.GetExtension(_outputFilePath), StringComparison.OrdinalIgnoreCase))
                await Task.Run(() => File.Copy(_outputFilePath, file.Path, true));
            else if (await RunFfmpegAsync($"-y -i \"{_outputFilePath}\" \"{file.Path}\"") != 0)
            {
                // A failed conversion names ffmpeg as the cause and skips the saved message.
                StatusText = string.Format(Extension.Translate("FaceBlend_StatusFailed"), "ffmpeg");
                return;
            }
            StatusText = string.Format(Extension.Translate("FaceBlend_StatusSavedTo"), file.Path);
        }
    }

    // -------------------------------------------------------
    // TCP command handler (called from DebugTcpServer)
    // -------------------------------------------------------
    private async void HandleTcpCommand(string msg)
    {
        // Handles one text command from the debug server and answers through its broadcast, with
        // UI-bound changes passed through IOC.RunAtUI. Commands are matched case-insensitively
        // after trimming.
        Log($"TCP command: {msg}");
        var trimmed = msg.Trim();
        var broadcast = DebugTcpServer.Instance; // static convenience

        if (trimmed.StartsWith("source ", StringComparison.OrdinalIgnoreCase))
        {
            // Substring(7) drops the seven characters of the source prefix and its space; e.g.
            // source C:\a.jpg gives C:\a.jpg. The ok reply does not check whether the file exists.
            var path = trimmed.Substring(7).Trim();
            IOC.RunAtUI(() => SetSourceFile(path));
            broadcast?.BroadcastEvent(JsonSerializer.Serialize(
                new { type = "ok", action = "source_set", path }));
        }
        else if (trimmed.StartsWith("target ", StringComparison.OrdinalIgnoreCase))
        {
            var path = trimmed.Substring(7).Trim();
            IOC.RunAtUI(() => SetTargetFile(path));
            broadcast?.BroadcastEvent(JsonSerializer.Serialize(
                new { type = "ok", action = "target_set", path }));
        }
        else if (trimmed.StartsWith("reference ", StringComparison.OrdinalIgnoreCase))
        {
            var path = trimmed.Substring(10).Trim();
            // reference clear removes the reference. Any other text is stored unchecked and is
            // used only if that file exists when a video runs.
            _referencePath = path.Equals("clear", StringComparison.OrdinalIgnoreCase) ? null : path;
            broadcast?.BroadcastEvent("{\"type\":\"ok\",\"action\":\"reference_set\"}");
        }
        else if (trimmed.StartsWith("mode ", StringComparison.OrdinalIgnoreCase))
        {
            // Mode names are lowercased, so mode Swap works; an unknown name changes nothing and
            // sends an error event.
            var modeName = trimmed.Substring(5).Trim().ToLower();
            int modeIdx = modeName switch
            {
                "swap" => ModeSwap,
                "blend" => ModeBlend,
                "enhance" => ModeEnhance,
                "colorize" => ModeColorize,
                "upscale" => ModeUpscale,
                _ => -1
            };
            if (modeIdx >= 0)
            {
                IOC.RunAtUI(() => SelectedModeIndex = modeIdx);
                broadcast?.BroadcastEvent(
                    JsonSerializer.Serialize(new { type = "ok", action = "mode_set", mode = modeName }));
            }
            else
                broadcast?.BroadcastEvent(
                    JsonSerializer.Serialize(new { type = "error", content = $"unknown mode: {modeName}" }));
        }
        else if (trimmed.Equals("process", StringComparison.OrdinalIgnoreCase))
        {
            broadcast?.BroadcastEvent(JsonSerializer.Serialize(
                new { type = "info", content = "processing started" }));
            IOC.RunAtUI(async () =>
            {
                try
                {
                    // HasOutput is cleared first so the reply reflects this run only: if
                    // processing fails, or returns at once because CanProcess is false, the reply
                    // says failed.
                    HasOutput = false;
                    await ProcessAsync();
                    var resultPath = HasOutput ? OutputFilePath : "failed";
                    broadcast?.BroadcastEvent(
                        JsonSerializer.Serialize(new { type = "done", output = resultPath ?? "null" }));
                }
                catch (Exception ex)
                {
                    broadcast?.BroadcastEvent(
                        JsonSerializer.Serialize(new { type = "error", content = ex.Message }));
                }
            });
        }
        else if (trimmed.Equals("status", StringComparison.OrdinalIgnoreCase))
        {
            // Order matches the mode constants 0 to 4, so the selected index picks its name.
            var modeNames = new[] { "swap", "blend", "enhance", "colorize", "upscale" };
            var status = JsonSerializer.Serialize(new
            {
                type = "status",
                mode = modeNames[_selectedModeIndex],
                source = _sourcePath ?? "",
                target = _targetPath ?? "",
                output = _outputFilePath ?? "",
                initialized = _initialized,
                busy = ProgressVisibility == Visibility.Visible
            });
            broadcast?.BroadcastEvent(status);
        }
        else
        {
            broadcast?.BroadcastEvent(
                JsonSerializer.Serialize(new
                {
                    type = "error",
                    content = "unknown command. use: source <path>, target <path>, mode <name>, process, status"
                }));
        }
    }
}
