/*
 * Two parameterless events signal the on-screen keyboard being shown or hidden.
 */
using System;

namespace Jaldazo.XamarinApp.Services
{
    public interface IKeyboardService
    {
        event EventHandler KeyboardIsShown;
        event EventHandler KeyboardIsHidden;
    }
}
