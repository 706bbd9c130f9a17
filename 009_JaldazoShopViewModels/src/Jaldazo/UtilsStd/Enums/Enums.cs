namespace Jaldazo.UtilsStd.Enums
{
    /// <summary>
    /// The salutation. 0 means none was chosen, which the validators reject.
    /// </summary>
    public enum Genera
    {
        Male = 1,
        Female = 2,
        Inter = 3,
    }

    /// <summary>
    /// Why a user deletes the account: the id of the reason chosen in the app.
    /// </summary>
    public enum DeleteAccountReason
    {
    }

    public enum OperatingSystem
    {
        Unkown,
        Android,
        iOS,
    }
}
