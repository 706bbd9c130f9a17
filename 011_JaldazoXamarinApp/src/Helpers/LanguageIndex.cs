namespace Jaldazo.XamarinApp.Helpers
{
    /// <summary>
    /// Text keys named in code through nameof, so a renamed key shows up at compile time. Each
    /// name is a key of the .trans.json texts.
    /// </summary>
    public enum LanguageIndex
    {
        AccountSettingsModel_Title,
    }
}
