// Stands in for FFImageLoading's CachedImage: a Xamarin.Forms Image with the caching, placeholder and fade settings its renderer reads.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public enum CacheType
    {
        All,
        Memory,
        Disk,
        None
    }

    /// <summary>
    /// In this stub CachedImage derives from the Xamarin.Forms Image, so Image's Source and
    /// renderer serve it; FFImageLoading's own CachedImage derives from View, with its own Source
    /// property and renderer.
    /// </summary>
    public class CachedImage : Image
    {
        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty CacheTypeProperty =
            BindableProperty.Create(nameof(CacheType), typeof(CacheType), typeof(CachedImage), CacheType.All);

        public static readonly BindableProperty FadeAnimationEnabledProperty =
            BindableProperty.Create(nameof(FadeAnimationEnabled), typeof(bool), typeof(CachedImage), true);

        public static readonly BindableProperty FadeAnimationForCachedImagesProperty =
            BindableProperty.Create(nameof(FadeAnimationForCachedImages), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty FadeAnimationDurationProperty =
            BindableProperty.Create(nameof(FadeAnimationDuration), typeof(int), typeof(CachedImage), 500);

        /// <summary>Shown while Source loads.</summary>
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        public CacheType CacheType
        {
            get => (CacheType)GetValue(CacheTypeProperty);
            set => SetValue(CacheTypeProperty, value);
        }

        public bool FadeAnimationEnabled
        {
            get => (bool)GetValue(FadeAnimationEnabledProperty);
            set => SetValue(FadeAnimationEnabledProperty, value);
        }

        /// <summary>Whether images that come from the cache fade in too.</summary>
        public bool FadeAnimationForCachedImages
        {
            get => (bool)GetValue(FadeAnimationForCachedImagesProperty);
            set => SetValue(FadeAnimationForCachedImagesProperty, value);
        }

        /// <summary>In milliseconds.</summary>
        public int FadeAnimationDuration
        {
            get => (int)GetValue(FadeAnimationDurationProperty);
            set => SetValue(FadeAnimationDurationProperty, value);
        }
    }
}
