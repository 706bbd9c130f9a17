/*
 * Kinds of audit trail entry; Undefined (0) is what an unset field holds.
 */
namespace Jaldazo.Utils.Enums
{
	public enum AuditTrailEntryType
	{
		Undefined = 0,
		ArticleDescription = 1,
		CategoryDetails = 2,
		Translations = 3,
		VariationLanguageSpecific = 4,
		LingoKingTranslations = 5,
		CmsItem = 6,
		SecondCategoryDetails = 7,
	}
}
