/// <summary>
/// Outcome codes of a BIC lookup, from invalid IBAN to success.
/// </summary>
public enum BicResultStatus
{
   IbanNotValid,
   AccountNotFound,
   BankCodeNotFound,
   BicNotFound,
   Ok
}
