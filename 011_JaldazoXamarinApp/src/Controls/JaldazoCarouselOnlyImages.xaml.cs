/*
 * Defines a content view whose layout comes from its compiled XAML, and an event-args type that
 * carries a tapped item as a plain object.
 */
using System;
using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.Models;
using FreshMvvm;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoCarouselOnlyImages : ItemTappedContentView
	{
		public JaldazoCarouselOnlyImages ()
		{
			// Builds the controls declared in the XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}

	public class ItemTappedEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as object, so handlers must cast it to the item type they expect.
        /// </summary>
        public object Item { get; set; }
    }
	
}
