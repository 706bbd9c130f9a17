namespace Jaldazo.Utils.Settings
{
    /// <summary>
    /// The shop's global settings, as Settings loads them; callers read them through
    /// SettingsManager.Instance.Settings.
    /// </summary>
    public interface ISettings
    {
    }
}
