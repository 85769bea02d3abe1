using System;
using System.Threading;
using dalnefen.Toolkit14;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.XamlTypeInfo;

namespace WhisperUI;

/// <summary>The app, written in C# alone: there is no XAML compiler in this build.</summary>
public class App : Application, IXamlMetadataProvider
{
    readonly XamlControlsXamlMetaDataProvider _controlsMetadata = new();

    /// <summary>The window that owns the file pickers.</summary>
    public static Window MainWindow { get; private set; }

    [STAThread]
    static void Main()
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();
        Application.Start(_ =>
        {
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            new App();
        });
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        Resources.MergedDictionaries.Add(new XamlControlsResources());
        IOC.UIContext = SynchronizationContext.Current;
        MainWindow = new MainWindow();
        MainWindow.Activate();
    }

    public IXamlType GetXamlType(Type type) => _controlsMetadata.GetXamlType(type);

    public IXamlType GetXamlType(string fullName) => _controlsMetadata.GetXamlType(fullName);

    public XmlnsDefinition[] GetXmlnsDefinitions() => _controlsMetadata.GetXmlnsDefinitions();
}
