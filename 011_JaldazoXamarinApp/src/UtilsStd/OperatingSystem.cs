namespace Jaldazo.UtilsStd.Enums
{
    /// <summary>
    /// The platform the app runs on, as reported to the shop API.
    /// </summary>
    public enum OperatingSystem
    {
        Unkown = 0,
        Android = 1,
        iOS = 2,
    }
}
