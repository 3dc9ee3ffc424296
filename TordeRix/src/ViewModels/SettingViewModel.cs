/*
 * Holds the settings screen's bindable state: the signed-in user's name, email and password, a log
 * collection and an auto-punctuation switch. The three account fields are copied from
 * Constant.LoginModel when the view model is constructed. Later changes to LoginModel therefore do
 * not show up here, and edits made here only change these fields.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Fhir;
using TordeRix.Resources;
using TordeRix.Webservice;
using Syncfusion.SfChat.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class SettingViewModel : BaseViewModel
	{
		
        public SettingViewModel()
        {
            
            
        }
        /// <summary>
        /// These field initializers read Constant.LoginModel during construction, so it must be set
        /// before this view model is created or construction throws NullReferenceException.
        /// </summary>
        private string _fullName = Constant.LoginModel.fullName;
        private string _email = Constant.LoginModel.email;
        private string _password = Constant.LoginModel.password;

        /// <summary>
        /// These setters raise the change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string FullName
        {
            get
            {
                return _fullName;
            }

            set
            {
                _fullName = value;
                OnPropertyChanged("FullName");
            }
        }

        public string Email
        {
            get
            {
                return _email;
            }

            set
            {
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
                OnPropertyChanged("Password");
            }
        }

        private ObservableCollection<Log> logs;
        public ObservableCollection<Log> Logs
        {
            get { return logs; }
            set
            {
                SetProperty(ref logs, value);
            }
        }


        private bool autoPunctuation;
        public bool AutoPunctuation
        {
            get { return autoPunctuation; }
            set
            {
                SetProperty(ref autoPunctuation, value);
                
            }
        }
    }
}
