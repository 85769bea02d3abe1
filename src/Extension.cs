using System.Resources;

namespace WhisperUI;

public static class Extension
{
    static readonly ResourceManager _strings = new("WhisperUI.Strings", typeof(Extension).Assembly);

    /// <summary>The text of a key in Strings.resx.</summary>
    public static string Translate(string key) => _strings.GetString(key);
}
