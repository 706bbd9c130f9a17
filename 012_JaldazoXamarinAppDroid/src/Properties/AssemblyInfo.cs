using Xamarin.Forms;

// The app resolves its effects as "Jaldazo.XamarinApp.<name>" (Effect.Resolve, RoutingEffect ids).
[assembly: ResolutionGroupName("Jaldazo.XamarinApp")]
