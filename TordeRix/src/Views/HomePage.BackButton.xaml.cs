/*
 * Builds the home page from its compiled XAML and consumes the hardware back button, so a back
 * press keeps this page showing.
 */
using TordeRix.CustomControls;
using TordeRix.Models;
using TordeRix.Service;
using TordeRix.Utils;
using TordeRix.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;


namespace TordeRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePage : ContentPage, ICanHideBackButton
	{
		
		public HomePage()
		{
			InitializeComponent();
			
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true marks the press as handled, so Xamarin.Forms does not pop this page
			// or close the app on Android.
			return true;
		}

	}
}
