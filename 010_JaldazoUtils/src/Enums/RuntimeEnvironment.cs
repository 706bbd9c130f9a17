namespace Jaldazo.Utils.Enums
{
	public enum RuntimeEnvironment
	{
		/// <summary>
		/// The value must match what the partner system expects for each environment, not the
		/// meaning of the name.
		/// </summary>
		Development = 1, // 26.09.2012 - Namen wurden verkehrt herum geredet > Gigant hat development test... > wir müssen das nehmen...
		Test = 2,
		Production = 3
	}
}
