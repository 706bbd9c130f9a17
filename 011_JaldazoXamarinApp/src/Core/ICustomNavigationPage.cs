/*
 * Lets an object name the Type to use as its navigation page.
 */
using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public interface ICustomNavigationPage
    {
        Type CustomNavigationPage { get; }
    }
}
