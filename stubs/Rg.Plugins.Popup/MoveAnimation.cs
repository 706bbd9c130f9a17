// Stands in for Rg.Plugins.Popup's animations: MoveAnimation slides the popup content in and out and fades its background.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }
}

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Only Appearing and Disappearing exist here; the Rg.Plugins.Popup interface also has
    /// Preparing and Disposing.
    /// </summary>
    public interface IPopupAnimation
    {
        Task Appearing(View content, PopupPage page);

        Task Disappearing(View content, PopupPage page);
    }

    public class MoveAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; } = 300;

        public uint DurationOut { get; set; } = 300;

        public Easing EasingIn { get; set; } = Easing.SinOut;

        public Easing EasingOut { get; set; } = Easing.SinIn;

        public bool HasBackgroundAnimation { get; set; } = true;

        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;

        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;

        public Task Appearing(View content, PopupPage page)
        {
            Task background = HasBackgroundAnimation ? FadeBackground(page, 0, 1, DurationIn, EasingIn) : Task.CompletedTask;
            if (content == null)
            {
                return background;
            }
            // The content starts off-screen on the PositionIn side and slides to where the layout put it.
            content.TranslationX = OffsetX(PositionIn, page);
            content.TranslationY = OffsetY(PositionIn, page);
            return Task.WhenAll(background, content.TranslateTo(0, 0, DurationIn, EasingIn));
        }

        public Task Disappearing(View content, PopupPage page)
        {
            Task background = HasBackgroundAnimation ? FadeBackground(page, 1, 0, DurationOut, EasingOut) : Task.CompletedTask;
            if (content == null)
            {
                return background;
            }
            return Task.WhenAll(background, content.TranslateTo(OffsetX(PositionOut, page), OffsetY(PositionOut, page), DurationOut, EasingOut));
        }

        private static double OffsetX(MoveAnimationOptions position, Page page) =>
            position == MoveAnimationOptions.Left ? -page.Width : position == MoveAnimationOptions.Right ? page.Width : 0;

        private static double OffsetY(MoveAnimationOptions position, Page page) =>
            position == MoveAnimationOptions.Top ? -page.Height : position == MoveAnimationOptions.Bottom ? page.Height : 0;

        private static Task FadeBackground(PopupPage page, double from, double to, uint length, Easing easing)
        {
            Color color = page.BackgroundColor;
            if (color.IsDefault)
            {
                return Task.CompletedTask;
            }
            var done = new TaskCompletionSource<bool>();
            // The page's own colour is put back at the end, so a popup shown again starts from it.
            new Animation(v => page.BackgroundColor = color.MultiplyAlpha(v), from, to, easing)
                .Commit(page, nameof(FadeBackground), 16, length, null, (v, cancelled) =>
                {
                    page.BackgroundColor = color;
                    done.TrySetResult(cancelled);
                });
            return done.Task;
        }
    }
}
