/*
 * Scans a QR code and sends its text, with the stored token and the logged-in user's id, to the
 * SignalR hub method SendMessage, then leaves the page. OnAppearing builds and starts the hub
 * connection. The scan handler sends only while that connection is up, and the scanFinished flag
 * limits this to one code and one page pop.
 */
using Microsoft.AspNetCore.SignalR.Client;
using TordeRix.Global;
using System;
using System.Security.Cryptography;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static TordeRix.Global.Constant;

namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QRScannerPage : ContentPage
    {
        /// <summary>
        /// A new connection is built on every OnAppearing. It is null until then, and scans are
        /// ignored unless it is Connected.
        /// </summary>
        public HubConnection hubConnection;        
        private bool scanFinished;       
        
        public QRScannerPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            // The start is queued and not awaited, so scans can arrive before the hub connects.
            Device.BeginInvokeOnMainThread(async () =>
            {
                hubConnection = new HubConnectionBuilder()
                   .WithUrl(Constant.WebBaseUrl)
                   .Build();                
                await hubConnection.StartAsync();
            });

            base.OnAppearing();
        }

        public async void scanView_OnScanResult(ZXing.Result result)
        {
            // Results that come after the accepted code are dropped here, so the page is closed once.
            if (scanFinished)
                return;
            try
            {
                if (!scanFinished)
                {
                    // While not connected the flag stays false, so the page stays open and the
                    // next scan result tries again.
                    if (hubConnection != null && hubConnection.State == HubConnectionState.Connected)
                    {
                        // Set before the send is queued, so later scan results are dropped, only the
                        // first code is sent, and the finally below closes the page.
                        scanFinished = true;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // Errors from the call are caught and dropped.
                                await hubConnection.InvokeAsync("SendMessage", Constant.Token, Constant.LoginModel.userId.ToString(), result.Text.ToString());
                            }
                            catch (Exception)
                            {
                            }
                            return;
                        });
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (scanFinished)
                {
                    // The pop is queued separately, so it may run before the send completes.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                    });
                }
            }
        }
    }
}
