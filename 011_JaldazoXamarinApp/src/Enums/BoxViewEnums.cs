/*
 * Layout settings for boxes: how the width splits into columns by fractions, plus vertical and
 * horizontal alignment, each numbered explicitly from zero.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum BoxColumnsLayout
    {
        FullWidth = 0,
        HalfAndHalfWidth = 1,
        TwoThirdsAndOneThird = 2,
        OneThirdAndOneThirdAndOneThird = 3,
        OneThirdAndTwoThirds = 4
    }

    public enum BoxVerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2
    }

    public enum BoxHorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
