// Stands in for Xamarin.Forms' Android platform entry (Xamarin.Forms.Forms, ExportRendererAttribute): Init installs the headless Forms platform.
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }

		/// <summary>The activity Forms was initialised with.</summary>
		public static Context Context { get; private set; }

		/// <summary>Installs the platform: main-thread dispatch, timers, device info, system styles, the
		/// alert and action sheet handling, and the renderers, effects and dependencies the loaded
		/// assemblies export.</summary>
		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new AndroidPlatformServices ();
			Device.Info = new AndroidDeviceInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, ResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			Host.SubscribeDialogs ();
			IsInitialized = true;
		}
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}
}
