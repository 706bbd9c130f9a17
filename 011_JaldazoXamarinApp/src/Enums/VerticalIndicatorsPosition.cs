/*
 * Where indicators (left or right) and arrows (left, right or centered) sit in vertical carousels.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum VerticalIndicatorsPosition
    {
        Left,
        Right,
    }

    public enum VerticalArrowsPosition
    {
        Center,
        Left,
        Right,
    }
}
