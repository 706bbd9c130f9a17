namespace Jaldazo.XamarinApp.Enums
{
    /// <summary>
    /// Where the app returns to after a login that a page asked for.
    /// </summary>
    public enum MenuPageReturnTo
    {
        MyProducts,
    }
}
