namespace Jaldazo.XamarinApp.Resources.String
{
    /// <summary>
    /// The app's string resources class. The app's texts come from LanguageService (the
    /// .trans.json files); AccountPage names this class but reads none of its members, so it has none.
    /// </summary>
    public static class Text
    {
    }
}
