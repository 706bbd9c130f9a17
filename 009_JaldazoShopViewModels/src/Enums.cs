namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// What a navigation item leads to; the app picks the page from it.
    /// </summary>
    public enum ReferenceTypeEnum
    {
        MenuItem,
        Category,
        SecondCategory,
        WebsiteCategory,
        Brand,
        BrandCategory,
        BrandMenuViewModel,
        Manufacturer,
        Product,
        ProductText,
        ProductListHeader,
        ProductSearchResult,
        Search,
        Searchresult,
        SearchNavigationViewModel,
        SubMenuViewModel,
        LandingPage,
        Offers,
        Incentive,
        IncentivesPageListViewModel,
        AliasAccountPage,
        ApiMyOrder,
        Tutorial,
    }

    public enum HintType
    {
        Default,
        Success,
        Error,
        LightError,
    }

    public enum HintAlignment
    {
        NotSet,
        Default,
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// Whether free samples come with every order or stay away after the user removed them once.
    /// </summary>
    public enum FreeSamplesSetting
    {
        PresentOnEveryOrder,
        PresentOnceAfterRemoval,
    }

    /// <summary>
    /// 0 means nothing was returned.
    /// </summary>
    public enum ReturnState
    {
        PartReturn = 1,
        WholeReturn = 2,
    }

    /// <summary>
    /// The step an order's state box shows.
    /// </summary>
    public enum StateBox
    {
        Ordered,
        Sent,
        SentExternalPostShop,
        Arrived,
        PartlyReturned,
        Returned,
        Canceled,
    }

    public enum ShippingInformationCardType
    {
        Ordered,
        Paid,
        Sent,
        SentWithPackingStation,
        Received,
        Returned,
        Canceled,
    }

    /// <summary>
    /// The line under a row: none, across the full width, indented, light, or empty space, with
    /// the margins named.
    /// </summary>
    public enum DividerType
    {
        None,
        FullWidth,
        Indented,
        Light,
        LightWithLeftMargin,
        LightWithRightMargin,
        LightWithRightLeftMargin,
        Empty,
        EmptyWithLight,
        EmptyWithLeftMargin,
        EmptyWithRightMargin,
        EmptyWithRightLeftMargin,
        OnlyBetweenRelatedItems,
    }
}
