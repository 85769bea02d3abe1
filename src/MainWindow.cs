using Microsoft.UI.Xaml;

public class MainWindow : Window
{
    public MainWindow()
    {
        Title = "AI Face Blend";
        Content = new AIFaceBlendPage();
    }
}
