using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Types;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Base of the shop's view models and DTOs: change notification through NotifyPropertyChangedBase
    /// (SetProperty raises PropertyChanged only when the value differs) and the language service
    /// that the app sets once at start-up.
    /// </summary>
    public class ViewModelBase : NotifyPropertyChangedBase, IViewModel
    {
        public static ILanguageService LanguageService { get; set; }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(property);
        }
    }
}
