/*
 * Builds the onboarding help pages as a bindable collection of image names, filled once in the
 * constructor according to the running platform.
 */
using TordeRix.Models;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace TordeRix.ViewModels.OnBoarding
{
    public class OnBoardingViewModel : BaseViewModel
    {
        ObservableCollection<HelpModel> helpModels;

        public ObservableCollection<HelpModel> HelpModels
        {
            get
            {
                return helpModels;
            }
            set
            {
                helpModels = value;
                // Raising the change notification lets views rebind when the whole collection is
                // replaced; items added later are announced by the ObservableCollection itself.
                OnPropertyChanged(nameof(HelpModels));
            }
        }

        public OnBoardingViewModel()
        {
            HelpModels = new ObservableCollection<HelpModel>();
            // Android and iOS receive the same four images in the same order; on any other
            // platform the collection stays empty.
            if (Device.RuntimePlatform == "Android")
            {
                HelpModels.Add(new HelpModel { ImageUrl = "NoteListPage.png" });
                HelpModels.Add(new HelpModel { ImageUrl = "CreateNotePage.png" });
                HelpModels.Add(new HelpModel { ImageUrl = "SaveNote.png" });
                HelpModels.Add(new HelpModel { ImageUrl = "GoToWebsite.png" });
            }
            if (Device.RuntimePlatform == "iOS")
            {
                HelpModels.Add(new HelpModel { ImageUrl = "NoteListPage.png" });
                HelpModels.Add(new HelpModel { ImageUrl = "CreateNotePage.png" });
                HelpModels.Add(new HelpModel { ImageUrl = "SaveNote.png" });
                HelpModels.Add(new HelpModel { ImageUrl = "GoToWebsite.png" });
            }
        }
    }
}
