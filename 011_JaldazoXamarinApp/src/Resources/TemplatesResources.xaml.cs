using System;
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources : ResourceDictionary
    {
        public TemplatesResources()
        {
            // Loads the XAML-defined templates into this dictionary; required before any of them
            // can be looked up.
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resolved from the FreshIOC container on every read, never cached, so the language
        /// service must be registered before templates bind to it.
        /// </summary>
        public Utils.Base.Services.ILanguageService LanguageService => FreshIOC.Container.Resolve<Utils.Base.Services.ILanguageService>();

    }
}
