namespace Jaldazo.Shop.ViewModels.Localization
{
    /// <summary>
    /// Gives the validators the texts of their messages.
    /// </summary>
    public interface ILocalizer
    {
        /// <summary>
        /// The text for the key, or the key itself when there is none.
        /// </summary>
        string GetMandatoryTranslation(string translationKey);

        string GetTranslation(string translationKey, string defaultValue);
    }
}
