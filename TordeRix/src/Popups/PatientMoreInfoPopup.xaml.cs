/*
 * Popup menu shown over a patient screen that hides the notes, orders and transcription entries
 * according to the current user's permissions. Each entry either raises OnTapped with a numeric
 * option id or moves the app-wide navigation stack to a page, then closes the popup. Notes, orders
 * and triage summary go back to a page already in the stack instead of pushing a second copy.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TordeRix.Global;
using System.Linq;
using TordeRix.Views;

namespace TordeRix.Popups
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientMoreInfoPopup
    {
        /// <summary>
        /// Raised by SelectedOption_Tapped with the tapped option's id; a handler must be attached
        /// before any option is tapped, because the event is invoked directly.
        /// </summary>
        public event EventHandler<int> OnTapped;
        public PatientMoreInfoPopup()
        {
            InitializeComponent();
            // Notes and orders are hidden only when NoAccess reports true, while transcription is
            // shown only when HasAccess reports true.
            NotesMenu.IsVisible = !(Constant.userPermission.note.NoAccess());
            PatientOrders.IsVisible = !(Constant.userPermission.orders.NoAccess());
            Transcription.IsVisible = Constant.userPermission.transcription.HasAccess();
        }

        async void Close_Clicked(object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        async void SelectedOption_Tapped(object sender, EventArgs e)
        {
            
            // The parameter is the gesture's CommandParameter, so a value of "3" becomes 3; text
            // that is not a 16-bit number makes Convert throw.
            short id = Convert.ToInt16(((TappedEventArgs)e).Parameter);
            OnTapped(sender, id);
            
            await PopupNavigation.Instance.PopAsync();
        }

        async void CreateNote_Tapped(object sender, EventArgs e)
        {
            
            // The top page is read before anything is queued, so the check inside the lambda still
            // refers to the page the popup was opened over.
            var type = Constant.navigation.NavigationStack.Last().GetType();

            // With no CreateNotePage in the stack a new one is pushed; otherwise the stack pops
            // back to it unless it is already on top.
            if (!Helper.CheckExistingPage(typeof(CreateNotePage), Constant.navigation))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new CreateNotePage());
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (type != typeof(CreateNotePage))
                    {
                        await Helper.PopToPage(typeof(CreateNotePage), Constant.navigation);
                    }
                });
            }
            // Navigation was only queued on the main thread, so the popup may close before that
            // push or pop runs.
            await PopupNavigation.Instance.PopAsync();
        }



        /// <summary>
        /// Follows the same reuse-or-push steps as CreateNote_Tapped, for PatientOrderPage.
        /// </summary>
        async void PatientOrder_Tapped(object sender, EventArgs e)
        {
            
            var type = Constant.navigation.NavigationStack.Last().GetType();

            if (!Helper.CheckExistingPage(typeof(PatientOrderPage), Constant.navigation))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new PatientOrderPage());
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (type != typeof(PatientOrderPage))
                    {
                        await Helper.PopToPage(typeof(PatientOrderPage), Constant.navigation);
                    }
                });
            }
            await PopupNavigation.Instance.PopAsync();
        }

        async void TriagaSummary_Tapped(object sender, System.EventArgs e)
        {
            var type = Constant.navigation.NavigationStack.Last().GetType();

            if (!Helper.CheckExistingPage(typeof(TriagaSummaryPage), Constant.navigation))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new TriagaSummaryPage());
                });
            }
            else
            {
                // Here the top-page check runs before queueing rather than inside the lambda; both
                // forms compare against the type captured earlier.
                if (type != typeof(TriagaSummaryPage))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Helper.PopToPage(typeof(TriagaSummaryPage), Constant.navigation);
                    });
                }

            }
            await PopupNavigation.Instance.PopAsync();

        }

        async void Transcription_Tapped(object sender, EventArgs e)
        {
            // A popup is not inside a NavigationPage, so the push goes through the app's navigation.
            await Constant.navigation.PushAsync(new Transcribe());
            // Unlike the other handlers, the push is awaited before the popup closes and always
            // adds a new Transcribe page.
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
