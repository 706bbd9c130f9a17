namespace Jaldazo.UtilsStd.ImagingEnums
{
    /// <summary>
    /// Where an image is placed vertically on a larger canvas.
    /// </summary>
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}
