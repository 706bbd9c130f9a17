/*
 * Event arguments that carry one product view model to handlers.
 */
using System;
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.Controls
{
    public class ProductTappedEventArgs : EventArgs
    {
        /// <summary>
        /// No constructor sets this, so it stays null until assigned.
        /// </summary>
        public ProductViewModel Product { get; set; }
    }
}
