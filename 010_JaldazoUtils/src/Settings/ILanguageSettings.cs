namespace Jaldazo.Utils.Settings
{
    /// <summary>
    /// The per-language shop settings, held by LanguageSettings and, for the default language, by
    /// LanguageSettingsCollection.
    /// </summary>
    public interface ILanguageSettings
    {
    }
}
