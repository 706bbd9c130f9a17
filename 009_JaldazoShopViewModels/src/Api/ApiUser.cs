using System.Collections.Generic;
using Jaldazo.UtilsStd.Enums;

namespace Jaldazo.Shop.ViewModels.Api
{
    /// <summary>
    /// The signed-in user, as the shop sends it (also in the User-Info response header).
    /// </summary>
    public class ApiUser
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public Genera Gender { get; set; }
        public string Forename { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// 1 when the user has subscribed to the newsletter.
        /// </summary>
        public int Newsletter { get; set; }
    }

    public class ApiLogin
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Sets a new password with the code from the reset link.
    /// </summary>
    public class ApiFinishResetPassword
    {
        public string Email { get; set; }
        public string QueryCode { get; set; }
        public string NewPassword { get; set; }
    }

    /// <summary>
    /// What the shop sends back when a request fails: field errors, messages for the user, or the
    /// exception's message.
    /// </summary>
    public class ApiError
    {
        public string ExceptionMessage { get; set; }
        public Dictionary<string, string[]> FieldErrors { get; set; }
        public string[] UIErrorMessages { get; set; }
    }
}
