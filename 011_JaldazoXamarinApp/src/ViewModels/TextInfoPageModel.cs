/*
 * A page model that shows a heading, header title and body text copied from a TextInfoViewModel
 * passed as init data; any other init data leaves them unset.
 */
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.ViewModels
{
	public class TextInfoPageModel : BasePageModel
	{
		private string _heading;
		public string Heading
		{
			get => _heading;
			set => SetProperty(ref _heading, value);
		}

		private string _text;
		public string Text
		{
			get => _text;
			set => SetProperty(ref _text, value);
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			if(initData is TextInfoViewModel t)
            {
				Heading = t.Heading;
				HeaderTitle = t.HeaderText;
				Text = t.Text;
            }
		}


	}
}
