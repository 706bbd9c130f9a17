#pragma warning disable 1591

namespace Jaldazo.XamarinApp.Droid
{
	
	
	public partial class Resource
	{
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f080000
			public const int ic_rangeslider_thumb = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int Splash = 2131230721;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
	}
}
#pragma warning restore 1591
