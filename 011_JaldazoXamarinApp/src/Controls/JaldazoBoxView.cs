/*
 * A box view whose OnTapped lets other code report a tap at x, y, which it raises again as Tapped.
 * Only code in the same assembly can subscribe or construct one.
 */
using System;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoBoxView : BoxView
    {
        internal event EventHandler<JaldazoTappedEventArgs> Tapped;

        internal JaldazoBoxView()
        {

        }

        public void OnTapped(double x, double y)
        {
            this.Tapped?.Invoke(this, new JaldazoTappedEventArgs(x, y));
        }
    }
}
