/*
 * A popup offering six note sections, each opening a notes page built from the model the popup was
 * given, plus a Close button. Every option handler uses the app-wide Constant.navigation stack in
 * the same way. If Helper.CheckExistingPage reports no page of the target type, a new page is
 * pushed. Otherwise the stack is popped back to that page, unless it is already on top. The
 * handler then broadcasts "PopUpClosed" and dismisses the popup. The navigation work is queued on
 * the main thread and not awaited, so the message and the dismissal do not wait for it.
 */
using TordeRix.Models.Notes;
using TordeRix.Views.Notes;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TordeRix.Global;

namespace TordeRix.Popups.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateNotePagePopup : PopupPage
    {
        /// <summary>
        /// Passed as-is to the constructor of whichever section page an option creates.
        /// </summary>
        public CreateNotesPopupModel _model;
        
        /// <summary>
        /// Set while Close is dismissing the popup, so that further taps in that window are
        /// ignored.
        /// </summary>
        private bool IsPopCloseEventBusy;

        public CreateNotePagePopup(CreateNotesPopupModel model)
        {
            InitializeComponent();
            _model = model;
        }

        /// <summary>
        /// The two rotations are awaited in turn, so the close icon spins to 180 degrees and back
        /// over roughly two seconds (1000 ms each) every time the popup appears.
        /// </summary>
        protected async override void OnAppearing()
        {
            await CloseImage.RotateTo(180, 1000, Easing.SpringOut);
            await CloseImage.RotateTo(0, 1000, Easing.SpringOut);
        }

        private async void PastHistoryOption_Tapped(object sender, EventArgs e)
        {

            // The top of the stack is read before any navigation is queued, and the queued lambda
            // compares against this snapshot rather than the stack at the time it runs.
            var currentPage = Constant.navigation.NavigationStack.Last();
            // A false result means no PastHistoryCreateNotesPage is assumed to be present, so a
            // new one is pushed with the shared model.
            if (!Helper.CheckExistingPage(typeof(PastHistoryCreateNotesPage), Constant.navigation))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new PastHistoryCreateNotesPage(_model));                    

                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // If the history page is already on top, nothing is popped and the tap only
                    // closes the popup.
                    if (currentPage.GetType() != typeof(PastHistoryCreateNotesPage))
                    {
                        await Helper.PopToPage(typeof(PastHistoryCreateNotesPage), Constant.navigation);
                    }
                    
                });
            }

            // Listeners for "PopUpClosed" receive this popup as sender, with the argument
            // "closed", before dismissal begins.
            MessagingCenter.Send(this, "PopUpClosed", "closed");
            // Removes this popup with animation (true) from the Rg.Plugins popup stack.
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Same push-or-pop-back pattern, with PysicalCreateNotesPage as the target.
        /// </summary>
        private async void PhysicalOption_Tapped(object sender, EventArgs e)
        {
            var currentPage = Constant.navigation.NavigationStack.Last();
            if (!Helper.CheckExistingPage(typeof(PysicalCreateNotesPage), Constant.navigation))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new PysicalCreateNotesPage(_model));
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Pops back only when the physical page is in the stack but not on top.
                    if (currentPage.GetType() != typeof(PysicalCreateNotesPage))
                    {
                        await Helper.PopToPage(typeof(PysicalCreateNotesPage), Constant.navigation);
                    }

                });
            }

            MessagingCenter.Send(this, "PopUpClosed", "closed");
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Same pattern, with ROSCreateNotesPage as the target.
        /// </summary>
        private async void ROSOption_Tapped(object sender, EventArgs e)
        {
            var currentPage = Constant.navigation.NavigationStack.Last();
            if (!Helper.CheckExistingPage(typeof(ROSCreateNotesPage), Constant.navigation))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new ROSCreateNotesPage(_model));
                 });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (currentPage.GetType() != typeof(ROSCreateNotesPage))
                    {
                        await Helper.PopToPage(typeof(ROSCreateNotesPage), Constant.navigation);
                    }

                });
            }

            MessagingCenter.Send(this, "PopUpClosed", "closed");
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Same pattern, with AssessmentCreateNotesPage as the target.
        /// </summary>
        private async void AssessmentOption_Tapped(object sender, EventArgs e)
        {
            var currentPage = Constant.navigation.NavigationStack.Last();
            if (!Helper.CheckExistingPage(typeof(AssessmentCreateNotesPage), Constant.navigation))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new AssessmentCreateNotesPage(_model));
                });
            }

            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (currentPage.GetType() != typeof(AssessmentCreateNotesPage))
                    {
                        await Helper.PopToPage(typeof(AssessmentCreateNotesPage), Constant.navigation);
                    }

                });
            }

            MessagingCenter.Send(this, "PopUpClosed", "closed");
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Same pattern, with NotePreviewCreateNotesPage as the target.
        /// </summary>
        private async void PreviewOption_Tapped(object sender, EventArgs e)
        {
            var currentPage = Constant.navigation.NavigationStack.Last();
            if (!Helper.CheckExistingPage(typeof(NotePreviewCreateNotesPage), Constant.navigation))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new NotePreviewCreateNotesPage(_model));                   });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (currentPage.GetType() != typeof(NotePreviewCreateNotesPage))
                    {
                        await Helper.PopToPage(typeof(NotePreviewCreateNotesPage), Constant.navigation);
                    }

                });
            }

            MessagingCenter.Send(this, "PopUpClosed", "closed");
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// The HPI option navigates to CreateNotesPage rather than to a dedicated HPI type.
        /// </summary>
        private async void HPIOption_Tapped(object sender, EventArgs e)
        {
            var currentPage = Constant.navigation.NavigationStack.Last();
            if (!Helper.CheckExistingPage(typeof(CreateNotesPage), Constant.navigation))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Constant.navigation.PushAsync(new CreateNotesPage(_model));
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // With CreateNotesPage already on top, no navigation happens.
                    if (currentPage.GetType() != typeof(CreateNotesPage))
                    {
                        await Helper.PopToPage(typeof(CreateNotesPage), Constant.navigation);
                    }

                });
            }
            MessagingCenter.Send(this, "PopUpClosed", "closed");
            await PopupNavigation.Instance.PopAsync(true);

        }

        /// <summary>
        /// Sends the same "PopUpClosed" message as the option handlers but does no page navigation.
        /// </summary>
        private async void Close_Clicked(object sender, EventArgs e)
        {
            if (IsPopCloseEventBusy == false)
            {
                // The flag is set before the await and cleared after it, so a second tap during
                // the dismissal animation finds it true and does nothing.
                IsPopCloseEventBusy = true;
                MessagingCenter.Send(this, "PopUpClosed", "closed");
                await PopupNavigation.Instance.PopAsync(true);
                IsPopCloseEventBusy = false;
            }

        }
    }
}
