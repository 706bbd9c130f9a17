/*
 * Hook called when an element changes, with a flag saying whether it was created.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public interface IJaldazoElementConfiguration
    {
        void ElementChanged(bool created);
    }
}
