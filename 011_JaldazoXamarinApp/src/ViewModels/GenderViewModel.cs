/*
 * Pairs a Genera value with display text in a read-only view model whose ToString returns that
 * text, so list controls can show it directly.
 */
using Jaldazo.UtilsStd.Enums;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class GenderViewModel : Jaldazo.Shop.ViewModels.ViewModelBase
    {
        public GenderViewModel(Genera gender, string text)
        {
            Gender = gender;
            Text = text;
        }

        public Genera Gender
        {
            get;
        }

        public string Text
        {
            get;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
