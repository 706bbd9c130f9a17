/*
 * Exception holding a numeric status code, a content string and ApiError details.
 */
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.XamarinApp.Services
{
	public class ApiException : System.Exception
	{
		public int StatusCode { get; set; }
		public string Content { get; set; }

		public ApiError Details { get; set; }
	}
}
