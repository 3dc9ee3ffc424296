/*
 * Drives the sign-up form: the bound name, email and password fields are checked in a fixed order,
 * then sent with the device id and OS as a SignUpModel to the user registration endpoint. The
 * first failing check shows an alert and stops, so the user sees one problem at a time. On success
 * the lowercased email is stored in the application properties, and a confirmation alert pops the
 * page through Nav. A few seconds later the hub connection is started.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Resources;
using TordeRix.Webservice;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
   public class SignUpViewModel : BaseViewModel
    {
        
        private Command _SignUpCommand;
        private string _FirstName;
        private string _LastName;
        private string _Email;
        private string _PhoneNo;
        private string _Password;
        private string _ConfirmPassword;

        public SignUpViewModel()
        {
            
        }

        /// <summary>
        /// Created on first read and cached, so every binding that reads it shares one instance.
        /// </summary>
        public Command SignUpCommand
        {
            get
            {
                return _SignUpCommand ??
                    (_SignUpCommand = new Command(async () =>
                    {
                        await SignUpCommandExecute();
                    }));
            }
        }
        public string FirstName
        {
            get
            {
                return _FirstName;
            }

            set
            {
                _FirstName = value;
                OnPropertyChanged("FirstName");
            }
        }
        public string LastName
        {
            get
            {
                return _LastName;
            }

            set
            {
                _LastName = value;
                OnPropertyChanged("LastName");
            }
        }
        public string Email
        {
            get
            {
                return _Email;
            }

            set
            {
                _Email = value;
                OnPropertyChanged("Email");
            }
        }
        public string PhoneNo
        {
            get
            {
                return _PhoneNo;
            }

            set
            {
                _PhoneNo = value;
                OnPropertyChanged("PhoneNo");
            }
        }
        public string Password
        {
            get
            {
                return _Password;
            }

            set
            {
                _Password = value;
                OnPropertyChanged("Password");
            }
        }
        public string ConfirmPassword
        {
            get
            {
                return _ConfirmPassword;
            }

            set
            {
                _ConfirmPassword = value;
                OnPropertyChanged("ConfirmPassword");
            }
        }
        /// <summary>
        /// Set by the hosting page; it must be assigned before the success alert is dismissed,
        /// since the alert's Ok action calls Nav.PopAsync.
        /// </summary>
        public INavigation Nav { get; internal set; }

        /// <summary>
        /// Checks run in order: first name, last name, email presence, email format, password,
        /// confirmation, then an exact case-sensitive match of the two passwords. For example,
        /// Password "Abc1" with ConfirmPassword "abc1" stops at the last check. The loading
        /// indicator is shown only after all checks pass, so the early returns have nothing to
        /// hide.
        /// </summary>
        private async Task SignUpCommandExecute()
        {
            Rest_Response responseResult = null;
            if (!Constant.IsConnected)
            {              
                    await UserDialogs.Instance.AlertAsync("Internet not available");
                    return;               
            }

            try
            {
                if (string.IsNullOrEmpty(FirstName))
                {
                    UserDialogs.Instance.Alert("Please provide your first name");
                    return;
                }
                if (string.IsNullOrEmpty(LastName))
                {
                    UserDialogs.Instance.Alert("Please provide your last name");
                    return;
                }
                // The address is checked lowercased, as it is sent and as the log-in checks it.
                if (string.IsNullOrEmpty(Email) || string.IsNullOrWhiteSpace(Email))
                {
                    UserDialogs.Instance.Alert("Please provide your email address ");
                    return;
                }
                else if (!Regex.IsMatch(Email.ToLower(), @"^(?(" + '\u0022' + @")(" + '\u0022' + @".+?(?<!\\)" + '\u0022' + @"@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$"))
                {
                    UserDialogs.Instance.Alert("Please provide a valid email address ");
                    return;
                }
                // Whitespace-only passwords are rejected, but an accepted value is sent untrimmed.
                if (string.IsNullOrEmpty(Password) || string.IsNullOrWhiteSpace(Password))
                {
                    UserDialogs.Instance.Alert("Please provide a password");
                    return;
                }
                if (string.IsNullOrEmpty(ConfirmPassword) || string.IsNullOrWhiteSpace(ConfirmPassword))
                {
                    UserDialogs.Instance.Alert("Please confirm your password");
                    return;
                }
                if (!Password.Equals(ConfirmPassword))
                {
                    UserDialogs.Instance.Alert("confirmed password does not match the provided password");
                    return;
                }

                UserDialogs.Instance.ShowLoading();
                // On Android, a push token saved under "Fcmtocken" becomes the device id if
                // present, and the OS is reported as "gcm"; on other platforms both Constant
                // values are sent as they already stand.
                if ((Device.RuntimePlatform == "Android"))
                {
                    if (Application.Current.Properties.Count() > 0 && Application.Current.Properties.ContainsKey("Fcmtocken"))
                        Constant.DeviceId = Application.Current.Properties["Fcmtocken"].ToString();
                    Constant.DeviceOS = "gcm";

                }
                SignUpModel user = new SignUpModel();
                user.firstName = FirstName;
                user.lastName = LastName;
                user.email = Email.ToLower();
                user.password = Password;
                user.deviceOs = Constant.DeviceOS;
                user.deviceId = Constant.DeviceId;

                // The role is fixed, giving the path User/RegisterDevice?userRole=LITE.
                var url = string.Format("User/RegisterDevice?userRole={0}", "LITE");

                responseResult = await WebService.PostData(user, url,false);

                if (responseResult != null)
                {
                    // Success is judged by the statusCode inside the deserialized body, not by an
                    // HTTP code on Rest_Response; a body that deserializes to null falls back to
                    // the response's ErrorMessage.
                    var response = JsonConvert.DeserializeObject<SubResponseModel<SignUpModel>>(responseResult.response_body);
                    if (response != null)
                    {
                        if (response.statusCode == 200)
                        {
                            AlertConfig alertConfig = new AlertConfig()
                            {
                                Message = "User registered successfully.",
                                OkText = "Ok",
                                OnAction = () => { Nav.PopAsync(); }
                            };
                            // The email is persisted before the alert is shown. The Alert call
                            // does not wait for Ok, so the timer below starts while the dialog is
                            // still open.
                            Application.Current.Properties["Email"] = Email.ToLower();
                            await Application.Current.SavePropertiesAsync();
                            UserDialogs.Instance.Alert(alertConfig);
                            // Returning false makes the timer fire once, three seconds later, and
                            // the callback marshals ConnectHub onto the main thread.
                            Device.StartTimer(TimeSpan.FromSeconds(3), () =>
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await App.ConnectHub();
                                });
                                return false;
                            });
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(response.responseMessage);
                            return;
                        }

                    }
                    else
                    {
                        UserDialogs.Instance.Alert(responseResult.ErrorMessage);
                        return;
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert(LocalizationEnglishResources.ServerWasUnableToConnectText);
                    return;
                }
            }
            catch (Exception)
            {
                // Exceptions end the attempt silently: the indicator is hidden but no alert is
                // shown.
                UserDialogs.Instance.HideLoading();
                
                return;
            }

            finally
            {

                UserDialogs.Instance.HideLoading();
            }

        }
    }
}
