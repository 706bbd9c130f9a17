namespace Jaldazo.Utils.Money
{
	/// <summary>
	/// Zero is Predefined, so an unset value uses the predefined symbol.
	/// </summary>
	public enum CurrencySymbolRenderType
	{
		Predefined,
		ISO4217,  // -> noch nicht implementiert
	}
}
