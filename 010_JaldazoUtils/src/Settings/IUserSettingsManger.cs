namespace Jaldazo.Utils.Settings
{
    /// <summary>
    /// The user's own settings store, handed in by the program through UserSettingsManger.SetInstance.
    /// </summary>
    public interface IUserSettingsManger
    {
    }
}
