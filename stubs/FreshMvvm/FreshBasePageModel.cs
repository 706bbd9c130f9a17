// Stands in for FreshMvvm's FreshBasePageModel: the page model bound to its page, with property change, page life-cycle hooks and CoreMethods navigation.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshBasePageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The page this model is bound to (set by FreshPageModelResolver).</summary>
        public Page CurrentPage { get; set; }

        /// <summary>The model that pushed this one; it gets ReverseInit when this page is popped with data.</summary>
        public FreshBasePageModel PreviousPageModel { get; set; }

        public PageModelCoreMethods CoreMethods { get; set; }

        /// <summary>The name of the navigation container (IFreshNavigationService) whose stack holds the page.</summary>
        public string CurrentNavigationServiceName { get; set; }

        /// <summary>Called once the page is created, with the data handed to the push.</summary>
        public virtual void Init(object initData)
        {
        }

        /// <summary>Called when a page pushed from this one is popped with data.</summary>
        public virtual void ReverseInit(object returnedData)
        {
        }

        protected virtual void ViewIsAppearing(object sender, EventArgs e)
        {
        }

        protected virtual void ViewIsDisappearing(object sender, EventArgs e)
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        internal void Bind(Page page, object initData)
        {
            CurrentPage = page;
            CoreMethods = new PageModelCoreMethods(this);
            page.Appearing += (sender, e) => ViewIsAppearing(sender, e);
            page.Disappearing += (sender, e) => ViewIsDisappearing(sender, e);
            Init(initData);
            page.BindingContext = this;
        }
    }
}
