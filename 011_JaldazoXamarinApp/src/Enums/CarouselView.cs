/*
 * Carousel settings for scroll orientation and direction, where indicators and arrows sit in
 * horizontal mode, and indicator shape. Indicator shape values start at 1 rather than 0.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical,
    }

    public enum HorizontalIndicatorsPosition
    {
        Bottom,
        Top,
    }

    public enum ScrollDirection
    {
        Left,
        Right,
        Up,
        Down,
    }

    public enum HorizontalArrowsPosition
    {
        Center,
        Bottom,
        Top,
    }

    public enum IndicatorsShape
    {
        Circle = 1,
        Square = 2,
    }
}
