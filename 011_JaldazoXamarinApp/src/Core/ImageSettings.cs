/*
 * Image display tuning values that only this assembly can change.
 */
namespace Jaldazo.XamarinApp.Core
{
    public class ImageSettings
    {
        public int PauseOnScrollAboveDY { get; internal set; } = 200;
        public int FadeAnimationDuration { get; internal set; } = 240;
    }
}
