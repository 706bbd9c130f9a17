/*
 * Identifies app pages. The login-and-register page has two entries, one for each tab it can open
 * on.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum PageType
    {
        StartPage = 0,
        DashboardPage,
        LoginAndRegisterPage_TabLogin,
        LoginAndRegisterPage_TabRegister,
        PasswordForgottenPage,
        WishlistPage,
        CustomerServicePage,
        ContactPage,
        WhatsappPage
    }
}
