/*
 * Keeps the app's theme in step with the system theme and builds the row template for removing a
 * patient from a list. The constructor subscribes OnRequestedThemeChanged, which switches between
 * the dark and light themes on the main thread. CreateRemovePatientTemplate returns a factory that
 * builds a new magenta swipe cell for each row, with a "-" label.
 */
using Acr.UserDialogs;
using TordeRix.Configurations;
using TordeRix.CustomControls;
using TordeRix.DbModels;
using TordeRix.Enums.SideMenuEnum;
using TordeRix.Pages;
using TordeRix.Service;
using TordeRix.SignalRHub;
using TordeRix.ViewModels;
using Syncfusion.ListView.XForms;
using Syncfusion.ListView.XForms.Helpers;
using Syncfusion.ListView.XForms.Internals;
using TordeRix.Enums;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MainThread = Xamarin.Essentials.MainThread;
using Microsoft.AspNetCore.SignalR.Client;
using TordeRix.Messages;
using Theme = TordeRix.Utils.Theme;
using AppTheme = Xamarin.Forms.AppTheme;

namespace TordeRix.Views
{
    public partial class HomePage : ContentPage,ICanHideBackButton
    {
        public HomePage()
        {
            InitializeComponent();
            RequestedThemeChanged += OnRequestedThemeChanged;
        }

        /// <summary>
        /// Theme.SetDark and Theme.SetLight are run through BeginInvokeOnMainThread, so the switch
        /// happens on the UI thread even if the event is raised elsewhere.
        /// </summary>
        private void OnRequestedThemeChanged(object sender, AppThemeChangedEventArgs e)
        {
            // Custom Handling
            MainThread.BeginInvokeOnMainThread(()=>
            {
                // AppTheme.Unspecified matches neither case, so the current theme is left as it
                // is.
                switch (e.RequestedTheme)
                {
                    case AppTheme.Dark:
                        Theme.SetDark();
                        break;
                    case AppTheme.Light:
                        Theme.SetLight();
                        break;
                }
            });
         
        }

        private DataTemplate CreateRemovePatientTemplate()
        {
            // The lambda runs once per created cell, so each row gets its own gesture recognizers
            // and views rather than sharing instances.
            return new DataTemplate(() =>
            {
                var removeClick = new ClickGestureRecognizer();
                // The row's BindingContext is the row's item, so the command is found through
                // listView's BindingContext instead; the "." parameter binding passes the row item
                // itself.
                removeClick.SetBinding(ClickGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RemovePatientFromListCommand", source: listView));
                removeClick.SetBinding(ClickGestureRecognizer.CommandParameterProperty, new Binding("."));

                // Both recognizers have the same bindings, so a mouse click and a touch tap run
                // the same command with the same item.
                var removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RemovePatientFromListCommand", source: listView));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var removeLabel = new Label
                {
                    BackgroundColor = Color.Transparent,
                    FontSize = 40,
                    TextColor = Color.White,
                    Text = "-",
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(removeLabel, 0);

                var contentGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.Center,
                    IsVisible = true,
                    VerticalOptions = LayoutOptions.Center
                };
                contentGrid.Children.Add(removeLabel);

                var swipeGrid = new Grid
                {
                    BackgroundColor = Color.FromHex("#EB008B"),
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };
                Grid.SetColumn(swipeGrid, 1);
                swipeGrid.GestureRecognizers.Add(removeClick);
                swipeGrid.GestureRecognizers.Add(removeTap);
                swipeGrid.Children.Add(contentGrid);

                return new ViewCell { View = swipeGrid };
            });
        }
    }
}
