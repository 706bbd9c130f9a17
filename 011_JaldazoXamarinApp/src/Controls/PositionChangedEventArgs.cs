/*
 * Event data holding the old and new integer positions of a position change.
 */
using System;

namespace Jaldazo.XamarinApp.Controls
{
    public class PositionChangedEventArgs : EventArgs
    {
        public int NewPosition { get; set; }

        public int OldPosition { get; set; }
    }
}
