/*
 * Keys for each kind of content kept in the DataStore database. The numbers are set explicitly and
 * skip 6 and 7, so renumbering a member would change which stored entry it refers to.
 */
#pragma warning disable 1591, DD0002, DD0001

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Columns in database DataStore
    /// </summary>
    public enum DataStoreContentType
    {
        CurrentOrder = 1,
        CurrentOrderViewModel = 2,
        WishList = 3,
        ClientInfo = 4,
        Settings = 5,
        DeviceToken = 8,
        CurrentWishlist = 9,
        DeviceSettings = 10,
        AuthToken = 11,
        RefreshToken = 12,
        LastSuggestions = 13,
        FirebaseToken = 14,
    }
}

#pragma warning restore 1591
