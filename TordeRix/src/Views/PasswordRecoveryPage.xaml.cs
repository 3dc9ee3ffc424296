/*
 * Screen for entering a four-digit verification code: a view model is created as the binding
 * context, and its four digit properties decide when verification runs. Each text change moves
 * focus to the next entry by TabIndex. A left swipe pops the page. On appearing, the page shares
 * its Navigation and applies iOS safe-area padding.
 */
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRecoveryPage : ContentPage
    {
        private PasswordRecoveryViewModel m_viewmodel;
        public PasswordRecoveryPage()
        {
            InitializeComponent();
            BindingContext = m_viewmodel = new PasswordRecoveryViewModel();
            var swipeGestureRecognizer = new SwipeGestureRecognizer();
            swipeGestureRecognizer.Swiped += SwipeGestureRecognizer_Swiped;
            swipeGestureRecognizer.Direction = SwipeDirection.Left;
            Content.GestureRecognizers.Add(swipeGestureRecognizer);
        }

        private void SwipeGestureRecognizer_Swiped(object sender, SwipedEventArgs e)
        {
            Navigation.PopAsync();
        }
        /// <summary>
        /// The sender's TabIndex picks the next field: 0 goes to txtS, 1 to txtT, 2 to txtFo, and 3
        /// drops focus. This runs on any text change, including deletions.
        /// </summary>
        async void CustomEntry_TextChanged(object sender,TextChangedEventArgs e)
        {
            CustomEntry m_txt = (CustomEntry)sender;
            if(m_txt.TabIndex==0)
            {
                txtS.Focus();
            }
            else if (m_txt.TabIndex == 1)
            {
                txtT.Focus();
            }
            else if (m_txt.TabIndex == 2)
            {
                txtFo.Focus();
            }
            else if (m_txt.TabIndex == 3)
            {
                txtFo.Unfocus();
            }
            // This check runs on every change while all four digits are non-empty, so editing a
            // digit after completion calls verification again.
            if(!string.IsNullOrEmpty(m_viewmodel.CodeDigitOne) && !string.IsNullOrEmpty(m_viewmodel.CodeDigitTwo) && !string.IsNullOrEmpty(m_viewmodel.CodeDigitThree) && !string.IsNullOrEmpty(m_viewmodel.CodeDigitFour))
            {
               await m_viewmodel.OTPVerfication();
            }

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set on each appearance so that the global and the view model hold this page's
            // navigation stack.
            TordeRix.Global.Constant.navigation = Navigation;
            if(m_viewmodel!=null)
            {
                m_viewmodel.Navigation = Navigation;
            }
            var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
            // The safe-area insets become the padding, with the bottom inset set to 0.
            safeInsets.Bottom = 0;
            Padding = safeInsets;
        }
    }
}
