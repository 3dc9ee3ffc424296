/*
 * Popup page for choosing an option: one button handler turns the pressed button's
 * CommandParameter into a number, raises OnTapped with it, then closes the popup; the other
 * handler only closes it.
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace TordeRix.Popups
{
    public partial class FilterPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public event EventHandler<int> OnTapped;
        public FilterPage()
        {
            InitializeComponent();

        }


        private async void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }

        private async void Button_Clicked_1(System.Object sender, System.EventArgs e)
        {
            var radioButton = (Button)sender;
            // A string parameter "2" yields 2; a null parameter yields 0, and non-numeric text
            // throws before the popup closes.
            var seletedOption = Convert.ToInt16(radioButton.CommandParameter);
            // Raised before PopAsync, so subscribers run while the popup is still shown.
            OnTapped?.Invoke(sender, seletedOption);
            await PopupNavigation.Instance.PopAsync(true);
        }

    }
}
