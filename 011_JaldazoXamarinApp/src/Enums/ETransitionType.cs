/*
 * Page transition animations. None is -1, which leaves 0, the value of an uninitialized enum, to
 * Default.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum ETransitionType
    {
        None = -1,
        Default = 0,
        Fade = 1,
        Flip = 2,
        Scale = 3,
        SlideFromLeft = 4,
        SlideFromRight = 5,
        SlideFromTop = 6,
        SlideFromBottom = 7
    }
}
