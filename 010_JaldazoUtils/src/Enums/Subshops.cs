/*
 * Sub-shop selection; zero, the default, means NoSubshop.
 */
namespace Jaldazo.Utils.Enums
{
	public enum Subshops
	{
		NoSubshop = 0,
		Chanel = 1,
		Dior = 2,
		Kenzo = 3,
		Glamfume = 4
	}
}
