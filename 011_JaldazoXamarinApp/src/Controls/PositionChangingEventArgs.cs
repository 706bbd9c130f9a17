/*
 * Event data for a position about to change, with a settable Canceled flag for handlers.
 */
using System;

namespace Jaldazo.XamarinApp.Controls
{
    public class PositionChangingEventArgs : EventArgs
    {
        public bool Canceled { get; set; }

        public int NewPosition { get; set; }

        public int OldPosition { get; set; }
    }
}
