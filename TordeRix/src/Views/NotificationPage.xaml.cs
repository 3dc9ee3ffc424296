/*
 * Sets up a page that creates its own notification view model, connects the bottom tab bar, opens
 * patient search when tapped, and pads itself by the iOS safe area except at the bottom.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using TordeRix.ViewModels;
using TordeRix.CustomControls;

namespace TordeRix.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class NotificationPage : ContentPage
  {
    /// <summary>
    /// Yields null if BindingContext is later replaced by an object of another type.
    /// </summary>
    public NotificationViewModel m_viewmodel => BindingContext as NotificationViewModel;

    public NotificationPage()
    {
      InitializeComponent();
      BindingContext = new NotificationViewModel();

      bottomTab.SetBothTabNavigatable();
      // Removing before adding keeps at most one subscription of this handler.
      bottomTab.OnTapped -= BottomTap_OnTapped;
      bottomTab.OnTapped += BottomTap_OnTapped;
    }

    async void Search_Tapped(object sender, EventArgs e)
    {
      await Navigation.PushAsync(new PatientSearchPage());
    }

    async void BottomTap_OnTapped(object sender, EventArgs e)
    {
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();
      var safeInset = On<iOS>().SafeAreaInsets();
      // Zeroing the bottom keeps the top and side insets while leaving no bottom padding;
      // Thickness is a struct, so only this copy changes until it is assigned.
      safeInset.Bottom = 0;
      Padding = safeInset;
    }
  }
}
