/*
 * Code-behind for a compiled XAML control that builds its layout when constructed and exposes a
 * language service, resolved afresh from the FreshMvvm container on each read.
 */
using FreshMvvm;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoSalutationControl
    {
        public JaldazoSalutationControl()
        {
            InitializeComponent();
        }

        public Jaldazo.Utils.Base.Services.ILanguageService LanguageService => FreshIOC.Container.Resolve<Jaldazo.Utils.Base.Services.ILanguageService>();
    }
}
