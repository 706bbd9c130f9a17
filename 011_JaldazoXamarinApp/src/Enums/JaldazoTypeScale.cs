/*
 * Text style levels running from headings H1 to H6 through subtitle, body, button, caption and
 * overline, with 0 meaning that no scale is applied.
 */
namespace Jaldazo.XamarinApp.Enums
{
    /// <summary>
    /// Customized font size scale
    /// </summary>
    public enum JaldazoTypeScale
    {
        None = 0,
        H1 = 1,
        H2 = 2,
        H3 = 3,
        H4 = 4,
        H5 = 5,
        H6 = 6,
        Subtitle1 = 7,
        Subtitle2 = 8,
        Body1 = 9,
        Body2 = 10,
        Button = 11,
        Caption = 12,
        Overline = 13
    }
}
