namespace Jaldazo.XamarinApp.Controls;

#region Using Directives

using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Domain.Models;
using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.Helpers.Events;
using AppUtilsStd;
using Serilog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

public partial class ShippingInformationCard : ContentView
{

}
