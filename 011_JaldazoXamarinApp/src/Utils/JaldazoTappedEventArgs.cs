/*
 * Carries the X and Y coordinates of a tap as read-only event data, set once by the constructor.
 */
using System;

namespace Jaldazo.XamarinApp.Utils
{
    internal class JaldazoTappedEventArgs : EventArgs
    {
        internal double X { get; }
        internal double Y { get; }

        internal JaldazoTappedEventArgs(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
