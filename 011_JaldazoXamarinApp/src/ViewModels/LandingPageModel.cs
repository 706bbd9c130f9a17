/*
 * Fills the landing page header and rows from a LandingPageViewModel. That model is either passed
 * in directly as init data or fetched from the data service for a NavigationBase. Null init data
 * becomes a new NavigationBase, so navigating without data still triggers a load.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Newtonsoft.Json;

namespace Jaldazo.XamarinApp.ViewModels
{
	public class LandingPageModel : BasePageModel
	{
		private readonly IApplicationContext _context;
		private ObservableCollection<RowControlBaseViewModel> _rows;
		private ObservableCollection<RowControlBaseViewModel> _headerRows;

		public LandingPageModel(IApplicationContext context)
		{
			_context = context;
		}

		public ObservableCollection<RowControlBaseViewModel> HeaderRows
		{
			get => _headerRows;
			set => SetProperty(ref _headerRows, value);
		}

		public ObservableCollection<RowControlBaseViewModel> Rows
		{
			get => _rows;
			set => SetProperty(ref _rows, value);
		}

		public override void Init(object initData)
		{
			initData = initData ?? new NavigationBase();

			if (initData is LandingPageViewModel)
			{
				// A ready-made model is shown at once without any request.
				SetLandingPageModel(initData as LandingPageViewModel);
			}
			else if (initData is NavigationBase nav)
			{
				SetupReliablePageLoad(async () =>
				{
					return await LoadLandingPage(nav);
				});
			}
			else
			{
				// we did navigate to this page without initdata. this probably a code mistake but we cant do anything about it.
				_context.DataService.LogException("Landing PageModel empty", new System.Exception());
			}
		}

		private async Task<bool> LoadLandingPage(NavigationBase nav)
		{
			try
			{
				// The fetch runs inside RepeatableDataLoad, and the busy scope closes after the
				// model has been applied.
				return await Connectivity.RepeatableDataLoad(this, async () =>
				{
					using (StartBusyOperation())
					{
						var pageModel = await _context.DataService.GetLandingPage(nav, CancellationWhenPageDisappears);

						SetLandingPageModel(pageModel);

						return true;
					}
				});
			}
			catch (System.Exception e)
			{
				// On failure the error is shown on the page and the loader reports false.
				await SetPageError(e);
				return false;
			}
		}

		private void SetLandingPageModel(LandingPageViewModel model)
		{
			// Each collection is rebuilt from the model, replacing whatever was shown before.
			HeaderTitle = model.HeaderText;
			HeaderImage = model.HeaderImage;
			HeaderRows = new ObservableCollection<RowControlBaseViewModel>(model.HeaderItems);
			Rows = new ObservableCollection<RowControlBaseViewModel>(model.Items);
		}
	}
}
