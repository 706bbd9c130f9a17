namespace Jaldazo.Utils.Money
{
    /// <summary>
    /// ISO 4217 codes of the currencies the shop prices in; the names are what Money.ToString
    /// and CurrencyHelper.Format print.
    /// </summary>
    public enum CurrencyCode
    {
        EUR,
        USD,
        GBP
    }
}
