/*
 * Holds a heading, body text and header text for display, and each setter goes through SetProperty
 * for change notification.
 */
namespace Jaldazo.Shop.ViewModels
{
	public class TextInfoViewModel : ViewModelBase
	{
		private string _heading;
		private string _text;
		private string _headerText;

		public string Heading
		{
			get { return _heading;}
			set { SetProperty(ref _heading, value); }
		}

		public string Text
		{
			get { return _text; }
			set { SetProperty(ref _text, value); }
		}

		public string HeaderText
		{
			get { return _headerText; }
			set { SetProperty(ref _headerText, value); }
		}
	}
}
