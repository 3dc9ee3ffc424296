/*
 * Popup view loaded from compiled XAML that hides itself when closed.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageAlertPopUp : ContentView
    {
        public MessageAlertPopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only IsVisible changes, so the view stays in its parent and can be shown again.
        /// </summary>
        private void Close_Tapped(object sender, EventArgs e)
        {
            IsVisible = false;
        }

    }
}
