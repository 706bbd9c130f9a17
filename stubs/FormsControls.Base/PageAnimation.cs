// Stands in for FormsControls.Base's page animations: a page names the animation its navigation transition plays.
namespace FormsControls.Base
{
    public interface IPageAnimation
    {
        /// <summary>In milliseconds; zero or less plays no animation.</summary>
        int Duration { get; }
    }

    public interface IAnimationPage
    {
        IPageAnimation PageAnimation { get; }
    }

    public class EmptyPageAnimation : IPageAnimation
    {
        public int Duration => 0;
    }

    public class PushPageAnimation : IPageAnimation
    {
        public int Duration { get; set; } = 300;
    }
}
