/*
 * Shows a patient's order page, where tapping an item adds it to the view model's order list and
 * three collapsible sections (labs, radiology, nursing) expand or collapse on tap. Both
 * constructors set the view model as the binding context and set the title from a patient. A
 * toolbar item opens a more-info popup. Choosing a tab in that popup stores the tab index in
 * Constant.SelectedTabIndex and opens a PatientDetailPage for Constant.currentPatient on the
 * shared Constant.navigation stack.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TordeRix.Models;
using TordeRix.Service;
using TordeRix.Global;
using TordeRix.ViewModels;
using Constant = TordeRix.Global.Constant;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientOrderPage : ContentPage
    {
        /// <summary>
        /// The same instance serves as BindingContext and is the target of the item-tap handler, so
        /// bindings and handler calls act on one state.
        /// </summary>
        PatientOrderViewModel viewModel;
        public PatientOrderPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new PatientOrderViewModel();
            // Only this constructor hides the submit button when the user lacks order permission;
            // the other constructor leaves its XAML visibility unchanged.
            SubmitOrderBtn.IsVisible = PermissionExtension.HasAccess(Constant.userPermission.orders);
            // Removing the handler before adding it leaves exactly one subscription, even if this
            // runs more than once on the same tab control.
            bottomTab.OnTapped -= this.BottomTap_OnTapped;
            bottomTab.OnTapped += this.BottomTap_OnTapped;
            lblTitle.Text = Constant.currentPatient.FullName;
        }

        /// <summary>
        /// Reuses a view model built by the caller, so its order list carries over instead of
        /// starting empty.
        /// </summary>
        public PatientOrderPage(PatientOrderViewModel Data, Patient patientData)
        {
            InitializeComponent();
            
            BindingContext = viewModel = Data;

            bottomTab.OnTapped -= this.BottomTap_OnTapped;
            bottomTab.OnTapped += this.BottomTap_OnTapped;
 
            lblTitle.Text = patientData.FullName;
        }
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The tapped item comes from the gesture's Parameter, so the event args must be
            // TappedEventArgs.
            object item = (e as TappedEventArgs).Parameter;
            viewModel.AddOrdertoList(item);
            // The list is rebound after the add, so the new item shows in the bound view.
            viewModel.BindOrderList();
            
        }

        /// <summary>
        /// Each tap flips the section: visible becomes hidden with grey text and a down icon, and
        /// hidden becomes visible with pink text and an up icon.
        /// </summary>
        private void Labs_Tapped(object sender, EventArgs e)
        {
            if(listLab.IsVisible == true)
            {
                labsLabel.TextColor = Color.FromHex("#333333");
                labExpandIcon.Source = "down_icon.png";
                listLab.IsVisible = false;
            }
            else
            {
                labsLabel.TextColor = Color.FromHex("#EB008B");
                labExpandIcon.Source = "Up_icon.png";
                listLab.IsVisible = true;
            }
        }

        private void Radiology_Tapped(object sender, EventArgs e)
        {
            if(ListRadiology.IsVisible == true)
            {
                RadioLabel.TextColor = Color.FromHex("#333333");
                RadioExpandIcon.Source = "down_icon.png";
                ListRadiology.IsVisible = false;
            }
            else
            {
                RadioLabel.TextColor = Color.FromHex("#EB008B");
                RadioExpandIcon.Source = "Up_icon.png";
                ListRadiology.IsVisible = true;
            }
        }

        private void Nursing_Tapped(object sender, EventArgs e)
        {
            if(ListNursing.IsVisible == true)
            {
                NursingLabel.TextColor = Color.FromHex("#333333");
                NursingExpandIcon.Source = "down_icon.png";
                ListNursing.IsVisible = false;
            }
            else
            {
                NursingLabel.TextColor = Color.FromHex("#EB008B");
                NursingExpandIcon.Source = "Up_icon.png";
                ListNursing.IsVisible = true;
            }
        }

        private async void BottomTap_OnTapped(object sender, EventArgs e)
        {            
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Takes the iOS safe-area insets as page padding but sets the bottom to zero, so the
            // top notch area is respected while content reaches the bottom edge.
            var padding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
            padding.Bottom = 0;
            this.Padding = padding;
        }
        private async void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            var popup = new Popups.PatientMoreInfoPopup();
            popup.OnTapped += MoreInfo_OnTapped;
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popup);
        }
        /// <summary>
        /// e is the tab index picked in the popup. The detail page is expected to read it from
        /// Constant.SelectedTabIndex.
        /// </summary>
        private void MoreInfo_OnTapped(object sender, int e)
        {
            Constant.SelectedTabIndex = e;
            
            Device.BeginInvokeOnMainThread(async () =>
                {
                    // When no detail page is on the stack, a new one is simply pushed with
                    // animation.
                    if(Helper.CheckExistingPage(typeof(PatientDetailPage), Constant.navigation) == false)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            PatientDetailPage newpage = new PatientDetailPage(Constant.currentPatient);
                            await Constant.navigation.PushAsync(newpage);
                        });
                        
                    }
                    else
                    {
                        Acr.UserDialogs.UserDialogs.Instance.ShowLoading(null);
                        // When a detail page already exists, the stack is first popped back to
                        // HomePage, so a single fresh detail page opens on the chosen tab.
                        await Helper.PopToPageWthReturn(typeof(HomePage), Constant.navigation);
                        Constant.SelectedTabIndex = e;
                        Device.BeginInvokeOnMainThread(async () =>
                        {                   
                            PatientDetailPage newpage = new PatientDetailPage(Constant.currentPatient);
                            await Constant.navigation.PushAsync(newpage, false);
                        });
                        // The push above is only queued, so the loading indicator is hidden once
                        // the pop finishes, before the new page appears.
                        Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    }
                });
        }
    }
}
