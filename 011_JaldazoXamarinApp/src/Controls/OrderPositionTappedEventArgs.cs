/*
 * Event data that hands handlers the view model of a tapped order position.
 */
namespace Jaldazo.XamarinApp.Controls
{
	using Jaldazo.Shop.ViewModels;
	using System;

	public class OrderPositionTappedEventArgs : EventArgs
	{
		public OrderPositionRenderViewModel OrderPosition { get; set; }
	}
}
