/*
 * Wraps content in pinch-to-zoom, double-tap zoom and, while zoomed, panning. Zoom is allowed only
 * when the linked carousel permits it. Gestures change the content's Scale and Translation.
 * Offsets saved at the end of each gesture become the starting point of the next one. The carousel
 * is told when pinching starts and when the scale settles. The pan recognizer is attached only
 * while the content is scaled above 1.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class PinchZoom : ContentView
    {
        public static readonly BindableProperty CarouselViewProperty =
               BindableProperty.Create(nameof(JaldazoImageCarousel), typeof(JaldazoImageCarousel), typeof(PinchZoom));

        /// <summary>
        /// Translation of the content saved when the last pinch, pan or double tap finished.
        /// </summary>
        private double _xOffset;
        private double _yOffset;
        /// <summary>
        /// Running cumulative scale; it can only drop back to 1 through a pinch clamp or the
        /// double-tap reset.
        /// </summary>
        private double _currentScale = 1;
        private double _startScale = 1;
        /// <summary>
        /// Created once. It is added to and removed from GestureRecognizers as the zoom state
        /// changes.
        /// </summary>
        private PanGestureRecognizer _panGesture = new PanGestureRecognizer();

        public PinchZoom()
        {
            var pinchGesture = new PinchGestureRecognizer();
            pinchGesture.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinchGesture);

            var doubleTapGesture = new TapGestureRecognizer();
            doubleTapGesture.NumberOfTapsRequired = 2;
            doubleTapGesture.Tapped += OnDoubleTapped;
            GestureRecognizers.Add(doubleTapGesture);

            // The pan handler is hooked here, but the recognizer is not added until the content is
            // scaled.
            _panGesture.PanUpdated += OnPanUpdated;
        }

        /// <summary>
        /// Removes every recognizer, including the pan one if it is attached, and detaches the
        /// content.
        /// </summary>
        internal void CleanUp()
        {
            GestureRecognizers.Clear();
            Content = null;
        }

        public JaldazoImageCarousel CarouselView
        {
            get => (JaldazoImageCarousel)GetValue(CarouselViewProperty);
            set => SetValue(CarouselViewProperty, value);
        }

        private void SwipeGestureOnSwiped(object sender, SwipedEventArgs e)
        {
            if (Content.Scale >= 1)
                return;
            switch (e.Direction)
            {
                case SwipeDirection.Left:
                case SwipeDirection.Right:
                    break;
                case SwipeDirection.Up:
                    break;
                case SwipeDirection.Down:
                    break;
            }
        }

        /// <summary>
        /// Ignored unless a carousel is set and its AllowImageZoom is true.
        /// </summary>
        private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (CarouselView?.AllowImageZoom != true)
                return;
            if (e.Status == GestureStatus.Started)
            {
                CarouselView?.StartPinching();
                _startScale = Content.Scale;
                // The anchor is moved to the top-left so that scaling grows right and down. The
                // translation math below depends on that origin.
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }

            if (e.Status == GestureStatus.Running)
            {
                // Calculate the scale factor to be applied.  
                _currentScale += (e.Scale - 1) * _startScale;
                _currentScale = Math.Max(1, _currentScale);

                // The ScaleOrigin is in relative coordinates to the wrapped user interface element,
                // so get the X pixel coordinate.
                double renderedX = Content.X + _xOffset;
                // The pinch origin is moved into coordinates relative to the unscaled content,
                // after allowing for the current offset and the start scale.
                double deltaX = renderedX / Width;
                double deltaWidth = Width / (Content.Width * _startScale);
                double originX = (e.ScaleOrigin.X - deltaX) * deltaWidth;

                // The ScaleOrigin is in relative coordinates to the wrapped user interface element,
                // so get the Y pixel coordinate.
                double renderedY = Content.Y + _yOffset;
                double deltaY = renderedY / Height;
                double deltaHeight = Height / (Content.Height * _startScale);
                double originY = (e.ScaleOrigin.Y - deltaY) * deltaHeight;

                // Calculate the transformed element pixel coordinates.
                double targetX = _xOffset - (originX * Content.Width) * (_currentScale - _startScale);
                double targetY = _yOffset - (originY * Content.Height) * (_currentScale - _startScale);

                // Apply translation based on the change in origin.
                Content.TranslationX = Math.Min(0, Math.Max(targetX, -Content.Width * (_currentScale - 1)));
                Content.TranslationY = Math.Min(0, Math.Max(targetY, -Content.Height * (_currentScale - 1)));

                // Apply scale factor.  
                Content.Scale = _currentScale;
            }

            if (e.Status == GestureStatus.Completed)
            {
                // Store the translation delta's of the wrapped user interface element.  
                CarouselView?.ImageScaleChanged(Content.Scale);
                _xOffset = Content.TranslationX;
                _yOffset = Content.TranslationY;
            }

            // Runs on every pinch update, so the pan recognizer follows the scale as it changes.
            AddOrRemovePanGestureRecognizer();
        }

        private bool IsScaled()
        {
            // A null Content counts as not scaled.
            return Content?.Scale > 1;
        }

        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            // The pan is ignored at exactly scale 1.
            if (CarouselView?.AllowImageZoom != true || Content.Scale == 1)
                return;

            switch (e.StatusType)
            {
                case GestureStatus.Running:

                    // The drag total is multiplied by this view's own Scale and added to the saved
                    // offset.
                    double x = e.TotalX * Scale + _xOffset;
                    double y = e.TotalY * Scale + _yOffset;

                    double imageWidth = Content.Width * Content.Scale;
                    double imageHeight = Content.Height * Content.Scale;

                    bool exceedsX = imageWidth > Width;
                    bool exceedsY = imageHeight > Height;

                    if (exceedsX)
                    {
                        // Example: view width 300 and image width 600 give limits -450 and 150.
                        // When the image is no wider than the view, x is reset to 0.
                        double min = (imageWidth - (Width / 2)) * -1;
                        double max = Math.Min(Width / 2, imageWidth / 2);
                        if (x < min)
                        {
                            x = min;
                        }

                        if (x > max)
                        {
                            x = max;
                        }
                    }
                    else
                    {
                        x = 0;
                    }

                    if (exceedsY)
                    {
                        double min = (imageHeight - (Height / 2)) * -1;
                        double max = Math.Min(Height / 2, imageHeight / 2);
                        if (y < min)
                        {
                            y = min;
                        }

                        if (y > max)
                        {
                            y = max;
                        }
                    }
                    else
                    {
                        y = 0;
                    }

                    Content.TranslationX = x;
                    Content.TranslationY = y;

                    break;
                case GestureStatus.Completed:
                    // The final translation is saved so that the next pan or pinch continues from
                    // it.
                    _xOffset = Content.TranslationX;
                    _yOffset = Content.TranslationY;
                    break;
            }
        }

        /// <summary>
        /// Zooms toward the view's centre in ten steps 10 ms apart. Each step multiplies by 2^0.1,
        /// so ten steps double the scale.
        /// </summary>
        private async void OnDoubleTapped(Object sender, EventArgs e)
        {
            if (CarouselView?.AllowImageZoom != true)
                return;
            double multiplicator = Math.Pow(2, 0.1);
            _startScale = Content.Scale;
            if (_startScale > 1)
            {
                // Above scale 1 the factor turns negative. The first step then makes the scale
                // negative, and the check below resets it to 1, so zooming out is a single jump.
                multiplicator *= -1;
            }

            Content.AnchorX = 0;
            Content.AnchorY = 0;
            for (int i = 0; i < 10; i++)
            {
                _currentScale *= multiplicator;
                // The ScaleOrigin is in relative coordinates to the wrapped user interface element,
                // so get the X pixel coordinate.
                double renderedX = Content.X + _xOffset;
                double deltaX = renderedX / Width;
                double deltaWidth = Width / (Content.Width * _startScale);
                double originX = (0.5 - deltaX) * deltaWidth;

                // The ScaleOrigin is in relative coordinates to the wrapped user interface element,
                // so get the Y pixel coordinate.
                double renderedY = Content.Y + _yOffset;
                double deltaY = renderedY / Height;
                double deltaHeight = Height / (Content.Height * _startScale);
                double originY = (0.5 - deltaY) * deltaHeight;

                // Calculate the transformed element pixel coordinates.
                double targetX = _xOffset - (originX * Content.Width) * (_currentScale - _startScale);
                double targetY = _yOffset - (originY * Content.Height) * (_currentScale - _startScale);

                // Apply translation based on the change in origin.
                Content.TranslationX = Math.Min(0, Math.Max(targetX, -Content.Width * (_currentScale - 1)));
                Content.TranslationY = Math.Min(0, Math.Max(targetY, -Content.Height * (_currentScale - 1)));

                // Apply scale factor.  
                Content.Scale = _currentScale;

                // Resets the scale to 1 and ends the animation early.
                if (Content.Scale < 1)
                {
                    Content.Scale = _currentScale = 1;
                    break;
                }

                await Task.Delay(10);
            }

            // The offsets are saved and the carousel is told only after the whole animation ends.
            _xOffset = Content.TranslationX;
            _yOffset = Content.TranslationY;
            CarouselView?.ImageScaleChanged(Content.Scale);
            AddOrRemovePanGestureRecognizer();
        }

        /// <summary>
        /// Attaches the pan recognizer only while the content scale is above 1, and never adds it
        /// twice.
        /// </summary>
        private void AddOrRemovePanGestureRecognizer()
        {
            if (IsScaled())
            {
                if (!GestureRecognizers.Contains(_panGesture))
                    GestureRecognizers.Add(_panGesture);
            }
            else if (GestureRecognizers.Contains(_panGesture))
            {
                GestureRecognizers.Remove(_panGesture);
            }
        }
    }
}
