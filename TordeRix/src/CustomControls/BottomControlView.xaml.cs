/*
 * Drives a bottom bar with four alternative tab layouts, each with navigation taps and a
 * suggestion box. A tap handler slides all four suggestion boxes up and starts recording through
 * the view model, but only when something subscribes to OnTapped. The boxes slide back down and
 * hide when MicActivityIndicator stops running or when the close tap fires. Navigation taps pop
 * back to a page of the target type if one is already on the shared Constant.navigation stack, and
 * push a new one otherwise. Host pages call the Set methods to choose which layout is visible.
 */
using System;
using System.ComponentModel;
using TordeRix.Global;
using TordeRix.ViewModels;
using TordeRix.Views;
using TordeRix.Views.Notes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TordeRix.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BottomControlView : ContentView
    {
        /// <summary>
        /// The up animation uses the literal -70, and MicActivityIndicator_PropertyChanged only
        /// hides a box whose TranslationY equals exactly minus this value. If this value changes
        /// without that literal, raised boxes are never hidden by the indicator.
        /// </summary>
        private int suggestionboxTranslateY = 70;
        /// <summary>
        /// Set while Scan_Tapped awaits navigation, so a second tap in that window does nothing.
        /// </summary>
        bool IsTapped = false;
        public event EventHandler OnTapped;

        private BottomControlViewModel v_model;
        public BottomControlView()
        {
            InitializeComponent();
            // The view model gets a reference to this view as well as being its binding context.
            this.BindingContext = v_model = new BottomControlViewModel(this);

            // With no permissions loaded, every message and transcript element keeps its XAML
            // visibility.
            if (Constant.userPermission != null)
            {
                if (Constant.userPermission.messaging.NoAccess())
                {
                    messageTabMsg.IsVisible = false;
                    patientTabMsg.IsVisible = false;
                    searchTabMsg.IsVisible = false;
                }

                if (Constant.userPermission.transcription.NoAccess())
                {
                    patientTabTranscript.IsVisible = false;
                    messageTabTranscript.IsVisible = false;
                    searchTabTranscript.IsVisible = false;
                    NotesTabTranscript.IsVisible = false;
                }
            }
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // With no subscriber, the tap does nothing: no boxes appear and recording does not
            // start.
            if (OnTapped != null)
            {
                // TranslateTo is not awaited, so all four boxes animate at once and recording
                // starts without waiting for them. The target is absolute, so a box left at +70 by
                // a close moves 140 units up.
                SuggestionBox.TranslateTo(0, -70, 300, Easing.SinInOut);
                SuggestionBox.IsVisible = true;
                MSuggestionBox.TranslateTo(0, -70, 300, Easing.SinInOut);
                MSuggestionBox.IsVisible = true;
                SSuggestionBox.TranslateTo(0, -70, 300, Easing.SinInOut);
                SSuggestionBox.IsVisible = true;
                NSuggestionBox.TranslateTo(0, -70, 300, Easing.SinInOut);
                NSuggestionBox.IsVisible = true;
                await v_model.StartRecording();
            }
        }

        public void CallTapped()
        {
            if (OnTapped != null)
            {
                // Subscribers get a null sender and null event args.
                OnTapped(null, null);
            }
        }

        /// <summary>
        /// Each Set method leaves exactly one of the four tab layouts visible.
        /// </summary>
        public void SetMessageTab()
        {
            patientTab.IsVisible = false;
            messageTab.IsVisible = true;
            searchTab.IsVisible = false;
            NotesTab.IsVisible = false;
        }

        public void SetNotesTab()
        {
            patientTab.IsVisible = false;
            messageTab.IsVisible = false;
            searchTab.IsVisible = false;
            NotesTab.IsVisible = true;
        }

        public void SetBothTabNavigatable()
        {
            patientTab.IsVisible = false;
            messageTab.IsVisible = false;
            searchTab.IsVisible = true;
            NotesTab.IsVisible = false;
        }

        async void Messages_Tapped(object sender, System.EventArgs e)
        {
            // Popping to an existing page instead of pushing keeps more than one page of this type
            // off the stack.
            if (!Helper.CheckExistingPage(typeof(MessagePage), Constant.navigation))
            {
                await Constant.navigation.PushAsync(new MessagePage());
            }
            else
            {
                await Helper.PopToPage(typeof(MessagePage), Constant.navigation);
            }
        }

        async void Room_Tapped(object sender, System.EventArgs e)
        {
            if (!Helper.CheckExistingPage(typeof(HomePage), Constant.navigation))
            {
                await Constant.navigation.PushAsync(new HomePage());
            }
            else
            {
                await Helper.PopToPage(typeof(HomePage), Constant.navigation);
            }
        }

        async void Notes_Tapped(object sender, System.EventArgs e)
        {
            if (!Helper.CheckExistingPage(typeof(NotesPage), Constant.navigation))
            {
                await Constant.navigation.PushAsync(new NotesPage());
            }
            else
            {
                await Helper.PopToPage(typeof(NotesPage), Constant.navigation);
            }
        }

        async void Scan_Tapped(object sender, System.EventArgs e)
        {
            // The flag is cleared only after the push or pop has completed.
            if (IsTapped == false)
            {
                IsTapped = true;
                if (!Helper.CheckExistingPage(typeof(QRScannerPage), Constant.navigation))
                {
                    await Constant.navigation.PushAsync(new QRScannerPage());
                }
                else
                {
                    await Helper.PopToPage(typeof(QRScannerPage), Constant.navigation);
                }
                IsTapped = false;
            }
        }

        /// <summary>
        /// Runs on every property change of the indicator. A box is hidden only when the indicator
        /// is not running and that box sits exactly at -70. For example, a box still partway up at
        /// -40 is left as it is.
        /// </summary>
        void MicActivityIndicator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ActivityIndicator indicator = (ActivityIndicator)sender;
            if (SuggestionBox.TranslationY == -suggestionboxTranslateY && !indicator.IsRunning)
            {
                SuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
                SuggestionBox.IsVisible = false;
            }

            if (SSuggestionBox.TranslationY == -suggestionboxTranslateY && !indicator.IsRunning)
            {
                SSuggestionBox.IsVisible = false;
                SSuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
            }

            if (MSuggestionBox.TranslationY == -suggestionboxTranslateY && !indicator.IsRunning)
            {
                MSuggestionBox.IsVisible = false;
                MSuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
            }

            if (NSuggestionBox.TranslationY == -suggestionboxTranslateY && !indicator.IsRunning)
            {
                NSuggestionBox.IsVisible = false;
                NSuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
            }
        }

        /// <summary>
        /// Hides and lowers all four boxes whatever their position, leaving each at +70 for the
        /// next up animation.
        /// </summary>
        void CloseSuggestions_Tap(System.Object sender, System.EventArgs e)
        {
            SuggestionBox.IsVisible = false;
            SuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
            SSuggestionBox.IsVisible = false;
            SSuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
            MSuggestionBox.IsVisible = false;
            MSuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
            NSuggestionBox.IsVisible = false;
            NSuggestionBox.TranslateTo(0, suggestionboxTranslateY, 300, Easing.SinInOut);
        }
    }
}
