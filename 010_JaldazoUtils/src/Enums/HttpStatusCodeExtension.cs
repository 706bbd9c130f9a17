/*
 * Extra HTTP status code 422 (Unprocessable Entity), kept as its numeric value.
 */
namespace Jaldazo.Utils.Enums
{
	/// <remarks>
	/// https://en.wikipedia.org/wiki/List_of_HTTP_status_codes
	/// https://tools.ietf.org/html/rfc2616#section-10
	/// </remarks>
	public enum HttpStatusCodeExtension
	{
		UnprocessableEntity = 422,
	}
}
