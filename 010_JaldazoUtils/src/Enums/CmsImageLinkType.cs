/*
 * Target kind of a CMS image link; default zero is Url.
 */
namespace Jaldazo.Utils.Enums
{
	public enum CmsImageLinkType
	{
		Url = 0,
		Article = 1,
		Category = 2,
		NoLink = 3,
		SecondCategory = 4,
	}
}
