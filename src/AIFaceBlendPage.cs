using dalnefen.Toolkit14;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using WhisperUI;

/// <summary>The face blend page, built in code: there is no XAML compiler in this build.</summary>
public class AIFaceBlendPage : Page
{
    public AIFaceBlendPage()
    {
        DataContext = IOC.Get<AIFaceBlendPageViewModel>();

        var modes = new ComboBox();
        foreach (var key in new[] { "FaceBlend_BtnSwap", "FaceBlend_BtnBlend", "FaceBlend_BtnEnhance", "FaceBlend_BtnColorize", "FaceBlend_BtnUpscale" })
            modes.Items.Add(Extension.Translate(key));
        var upscaleFactors = new ComboBox { Header = Extension.Translate("FaceBlend_UpscaleFactor") };
        upscaleFactors.Items.Add("2x");
        upscaleFactors.Items.Add("4x");

        var source = Bind(Stack(Orientation.Vertical,
            new TextBlock { Text = Extension.Translate("FaceBlend_SourcePhoto") },
            Bind(new Button { Content = Extension.Translate("FaceBlend_Browse") }, ButtonBase.CommandProperty, "BrowseSourceCommand"),
            Bind(new TextBlock(), TextBlock.TextProperty, "SourceFileName"),
            Bind(Picture("SourcePath"), VisibilityProperty, "SourceImageVisibility"),
            Placeholder("SourcePlaceholderVisibility")), VisibilityProperty, "SourceVisibility");

        var target = Stack(Orientation.Vertical,
            Bind(new TextBlock(), TextBlock.TextProperty, "TargetHeaderText"),
            Bind(new Button { Content = Extension.Translate("FaceBlend_Browse") }, ButtonBase.CommandProperty, "BrowseTargetCommand"),
            Bind(new TextBlock(), TextBlock.TextProperty, "TargetFileName"),
            Bind(Layered(Picture("TargetThumbnailPath"), Picture("TargetPath")), VisibilityProperty, "TargetImageVisibility"),
            Placeholder("TargetPlaceholderVisibility"));

        var output = Stack(Orientation.Vertical,
            new TextBlock { Text = Extension.Translate("FaceBlend_Result") },
            Bind(Layered(Picture("OutputThumbnailPath"), Picture("OutputFilePath")), VisibilityProperty, "OutputImageVisibility"),
            Placeholder("OutputPlaceholderVisibility"),
            Stack(Orientation.Horizontal,
                Bind(Bind(new Button { Content = Extension.Translate("FaceBlend_Save") }, ButtonBase.CommandProperty, "SaveOutputCommand"), IsEnabledProperty, "HasOutput"),
                Bind(new Button { Content = Extension.Translate("FaceBlend_OpenFolder") }, ButtonBase.CommandProperty, "OpenOutputFolderCommand")));

        Content = new ScrollViewer
        {
            Content = Stack(Orientation.Vertical,
                Bind(modes, Selector.SelectedIndexProperty, "SelectedModeIndex", BindingMode.TwoWay),
                Bind(new TextBlock { TextWrapping = TextWrapping.Wrap }, TextBlock.TextProperty, "ModeDescription"),
                Stack(Orientation.Horizontal, source, target, output),
                Bind(Bind(new ToggleSwitch { Header = Extension.Translate("FaceBlend_EnhanceAfterSwap") }, ToggleSwitch.IsOnProperty, "EnhanceAfterSwap", BindingMode.TwoWay), VisibilityProperty, "EnhanceToggleVisibility"),
                Bind(Bind(new Slider { Header = Extension.Translate("FaceBlend_BlendPercent"), Minimum = 0, Maximum = 100 }, RangeBase.ValueProperty, "BlendPercent", BindingMode.TwoWay), VisibilityProperty, "BlendSettingVisibility"),
                Bind(Bind(upscaleFactors, Selector.SelectedIndexProperty, "UpscaleFactorIndex", BindingMode.TwoWay), VisibilityProperty, "UpscaleSettingsVisibility"),
                Stack(Orientation.Horizontal,
                    Bind(Bind(Bind(new Button(), ContentControl.ContentProperty, "ProcessButtonText"), IsEnabledProperty, "CanProcess"), ButtonBase.CommandProperty, "ProcessCommand"),
                    Bind(new ProgressRing { IsActive = true }, VisibilityProperty, "ProgressVisibility"),
                    Bind(Bind(new Button { Content = Extension.Translate("FaceBlend_Cancel") }, ButtonBase.CommandProperty, "CancelVideoCommand"), VisibilityProperty, "CancelVisibility")),
                Bind(Bind(new ProgressBar { Maximum = 100 }, RangeBase.ValueProperty, "VideoProgress"), VisibilityProperty, "VideoProgressVisibility"),
                Bind(new TextBlock { TextWrapping = TextWrapping.Wrap }, TextBlock.TextProperty, "StatusText"))
        };
    }

    static T Bind<T>(T element, DependencyProperty property, string path, BindingMode mode = BindingMode.OneWay) where T : FrameworkElement
    {
        element.SetBinding(property, new Binding { Path = new PropertyPath(path), Mode = mode });
        return element;
    }

    static StackPanel Stack(Orientation orientation, params UIElement[] children)
    {
        var panel = new StackPanel { Orientation = orientation, Spacing = 8, Padding = new Thickness(8) };
        foreach (var child in children) panel.Children.Add(child);
        return panel;
    }

    /// <summary>Images drawn over each other: a video's thumbnail under its path, which shows no picture.</summary>
    static Grid Layered(params UIElement[] children)
    {
        var grid = new Grid();
        foreach (var child in children) grid.Children.Add(child);
        return grid;
    }

    static Image Picture(string path) => Bind(new Image { Width = 240, Height = 240 }, Image.SourceProperty, path);

    static TextBlock Placeholder(string visibilityPath) =>
        Bind(new TextBlock { Text = Extension.Translate("FaceBlend_NoFile") }, VisibilityProperty, visibilityPath);
}
