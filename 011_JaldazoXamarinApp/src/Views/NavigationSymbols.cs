/*
 * Back is 0 and Cross 1, unlike HeaderBarNavigationType's 1 and 2, so numeric casts between them
 * mismatch.
 */
namespace Jaldazo.XamarinApp.Views
{
    public enum NavigationSymbols
    {
        Back = 0,
        Cross = 1,
    }
}
