namespace Jaldazo.UtilsStd
{
    /// <summary>
    /// Reuses StringBuilders between text builds. The app names it (AddAddressPage) but calls no
    /// member of it, so it has none yet.
    /// </summary>
    public static class StringBuilderRecycler
    {
    }
}
