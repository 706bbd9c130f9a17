namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Where an element sits in its layout; MarginTypeToThicknessConverter gives each its margin.
    /// </summary>
    public enum MarginPaddingType
    {
        Ignore,
        AroundElement,
        BelowElement,
        AfterProductFilterTagsElements,
        TopElement,
        TopAndBottomElement,
        LeftElements,
        LeftAndBottomElement,
        RightCartCounter,
    }
}
