/*
 * Kinds of user action reported to Adjust event tracking, such as basket, wishlist, login and
 * purchase events.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum AdjustEventType
    {
        AddToBasket,
        AddToWishlist,
        ChangeVariation,
        Login,
        Purchase,
        Register,
        Search,
        Share,
        UseFilter,
        UseSort,
        MoveToWishlist,
    }
}
