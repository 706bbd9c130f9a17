using Jaldazo.Shop.ViewModels;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Für Speichern Antwort benötigt auf Webapp und Mobile
    /// </summary>
    public class ApiSaveUserSettingsResponse : ApiOrderResponse
    {
        /// <summary>
        /// Adds the saved settings to the inherited Success, Hints, ApiOrder and ViewModel.
        /// </summary>
        public UserSettingsViewModel UserSettings { get; set; }
    }
}
