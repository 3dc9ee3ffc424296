/*
 * Shows a popup page with the given text in its editor, and closes it from a button handler
 * through popup navigation.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoteDetailPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public NoteDetailPopup(string htmlText)
        {
            // Must run first, because txtEditor is created here and is not set before this call.
            InitializeComponent();
            txtEditor.Text = htmlText;
        }

        async void Button_Clicked_1(System.Object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
