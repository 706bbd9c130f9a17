namespace Jaldazo.UtilsStd.ImagingEnums
{
    /// <summary>
    /// Where an image is placed horizontally on a larger canvas.
    /// </summary>
    public enum HorizontalAlignment
    {
        Left,
        Middle,
        Right
    }
}
