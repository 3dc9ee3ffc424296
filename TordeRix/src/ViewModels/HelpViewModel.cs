/*
 * Supplies the ordered list of help screenshots for the help screen. The constructor adds the same
 * ten image file names, in the same order, on Android and on iOS, and on any other platform the
 * collection stays empty. Replacing HelpModels raises a change notification; items added to the
 * collection notify the view through ObservableCollection itself.
 */
using TordeRix.Global;
using TordeRix.Models;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class HelpViewModel : BaseViewModel
    {
        private ObservableCollection<HelpModel> _helpModels;
        public ObservableCollection<HelpModel> HelpModels
        {
            get
            {
                return _helpModels;
            }
            set
            {
                _helpModels = value;
                // Raises the change notification by hand so the view rebinds when the whole
                // collection is replaced.
                OnPropertyChanged("HelpModels");
            }
        }
        public HelpViewModel()
        {
            // The collection is assigned before items are added, so the view receives one property
            // change and then per-item add notifications.
            HelpModels = new ObservableCollection<HelpModel>();

            // Compares against the platform name string. Only "Android" and "iOS" add items; any
            // other value leaves an empty list.
            if (Device.RuntimePlatform == "Android")
            {
                // Items are added in the sequence the help images should follow, starting with the
                // login screens and ending with settings.
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "LoginPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "EMRLoginPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "PatientdetailPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "SearchPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "SummaryPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "PatientPopup.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "MessagePage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "ChatPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "menuoptionPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "SettingPage.png",
                });
            }
            // This branch adds the same ten file names in the same order as the Android branch, so
            // changing one list means changing both to keep the platforms alike.
            if (Device.RuntimePlatform == "iOS")
            {
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "LoginPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "EMRLoginPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "PatientdetailPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "SearchPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "SummaryPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "PatientPopup.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "MessagePage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "ChatPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "menuoptionPage.png",
                });
                HelpModels.Add(new HelpModel()
                {
                    ImageUrl = "SettingPage.png",
                });
            }
        }
    }
}
