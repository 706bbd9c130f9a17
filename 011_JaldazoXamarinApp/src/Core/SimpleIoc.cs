/*
 * Declares a TimerCallback delegate that takes one state object and returns nothing.
 */
using System.Threading;



namespace Jaldazo.XamarinApp.Core
{
    public delegate void TimerCallback(object state);
}
