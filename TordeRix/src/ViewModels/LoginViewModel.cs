/*
 * Drives the login screen through three sign-in paths that all post a LoginModel to the
 * "user/login" endpoint through WebService.PostData and, on success, store the session in the
 * static Constant class. ExecuteLoginCommand validates the typed email and password, records or
 * clears the remember-me and biometric choices, then posts with IsEMR=false. EMRLogin starts an
 * OAuth flow with FHIRAuthenticator, and OnAuthCompleted posts the returned account name with
 * IsEMR=true. BiometericLogin repeats the email login using the credentials that the email path
 * saved in SecureStorage. The email and biometric paths also set the onboarding flag, swap
 * MainPage on the UI thread and connect the hub three seconds later.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Service;
using TordeRix.Service.Authentication;
using TordeRix.Views;
using TordeRix.Webservice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Auth;
using Xamarin.Auth.Presenters;
using Xamarin.Essentials;
using Xamarin.Forms;
namespace TordeRix.ViewModels
{
    /// <summary>
    /// View model bound by the login page; it exposes the credential fields, the remember and
    /// biometric switches, and the commands that start each login path.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        INavigation nav;
        /// <summary>
        /// Backing fields for IsRemember and IsBiometricEnable; they are set through SetProperty so
        /// the bound switches get change notifications.
        /// </summary>
        bool _IsRemember;
        bool _IsBiometricEnable;
        /// <summary>
        /// Bound to the EMR sign-in control; the constructor assigns it and it runs EMRLogin, which
        /// starts the OAuth flow.
        /// </summary>
        public ICommand LoginCommandwithOpenId { get; set; }
        /// <summary>
        /// Both credentials start as empty strings, not null, so the checks in ExecuteLoginCommand
        /// see a blank value until the user types something.
        /// </summary>
        string _email = string.Empty;
        string _password = string.Empty;
        /// <summary>
        /// Cached so LoginCommand hands the binding the same Command instance on every read.
        /// </summary>
        Command _loginCommand;
        public LoginViewModel()
        {
            LoginCommandwithOpenId = new Command(EMRLogin);
        }
        /// <summary>
        /// Raises "Email" by name, so the binding only updates if that string matches the property
        /// name.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set
            {

                _email = value;
                OnPropertyChanged("Email");
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {

                _password = value;
                OnPropertyChanged("Password");
            }
        }
        /// <summary>
        /// When true at login, the email is kept in application properties and the password in
        /// SecureStorage under "Password"; when false, those keys are removed.
        /// </summary>
        public bool IsRemember
        {
            get { return _IsRemember; }
            set
            {
                SetProperty(ref _IsRemember, value);
            }
        }
        /// <summary>
        /// When true at a successful login, the credentials are saved under "EmailTordeRix" and
        /// "PasswordTordeRix", which BiometericLogin and IsCredentialSetAsync read.
        /// </summary>
        public bool IsBiometricEnable
        {
            get { return _IsBiometricEnable; }
            set
            {
                SetProperty(ref _IsBiometricEnable, value);
            }
        }

        /// <summary>
        /// Created on first read and reused after that; the lambda awaits ExecuteLoginCommand so
        /// its exceptions reach that method's own catch.
        /// </summary>
        public Command LoginCommand
        {
            get
            {
                return _loginCommand ?? (_loginCommand = new Command(async () => await ExecuteLoginCommand()));
            }
        }
        /// <summary>
        /// Email and password login. The checks run in order: connectivity, blank email, email
        /// format, blank password, and on iOS a missing push token. Each failed check shows an
        /// alert and returns before anything is stored or sent. Only a successful HTTP and body
        /// status reaches the analytics, storage and navigation steps.
        /// </summary>
        async Task ExecuteLoginCommand()
        {
            Rest_Response response = null;
            // Checked before the try block, so this alert is awaited and no loading indicator has
            // been shown yet.
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }
            try
            {
                // IsNullOrWhiteSpace already covers null and empty, so a value like "   " is
                // rejected here as well.
                if (string.IsNullOrEmpty(Email) || string.IsNullOrWhiteSpace(Email))
                {
                    UserDialogs.Instance.Alert("Please insert email address ");
                    return;
                }
                else
                {
                    var match = Regex.IsMatch(Email.ToLower(), @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$");
                    if (!match)
                    {
                        UserDialogs.Instance.Alert("Please insert a valid email address ");
                        return;
                    }
                    else if (string.IsNullOrEmpty(Password) || string.IsNullOrWhiteSpace(Password))
                    {
                        UserDialogs.Instance.Alert("Please insert Password ");
                        return;
                    }
                    else
                    {
                        // On iOS, Constant.DeviceId stays empty when no push token was obtained.
                        // The notice is shown for two seconds and dismissed, and the login stops
                        // without posting anything.
                        if (string.IsNullOrEmpty(Constant.DeviceId) && Device.RuntimePlatform == "iOS")
                        {
                            AlertConfig confg = new AlertConfig();
                            confg.Message = "This application uses notification services to improve your experience. Please enable it for a better experience. Go to the Settings App -> TordeRix -> Allow notification -> Restart TordeRix";
                            var dlg = UserDialogs.Instance.Alert(confg);
                            await Task.Delay(2000);
                            dlg.Dispose();
                            return;
                        }
                        else
                        {
                            // Runs before the network call, so the remember-me choice is saved or
                            // cleared even if the login then fails.
                            if (IsRemember)
                            {

                                Application.Current.Properties["IsRemember"] = true;
                                Application.Current.Properties["Email"] = Email;
                                // The password goes to SecureStorage, while the non-secret keys go
                                // to Application.Current.Properties and are written out by
                                // SavePropertiesAsync.
                                await SecureStorage.SetAsync("Password", Password);

                                await Application.Current.SavePropertiesAsync();
                            }
                            else
                            {
                                // Removes the "Password" application property key. It does not
                                // touch the SecureStorage "Password" entry written in the branch
                                // above.
                                Application.Current.Properties.Remove("IsRemember");
                                Application.Current.Properties.Remove("Email");
                                Application.Current.Properties.Remove("Password");
                                await Application.Current.SavePropertiesAsync();
                            }
                            // From here on every branch, including the catch, calls HideLoading so
                            // the indicator is not left on screen.
                            UserDialogs.Instance.ShowLoading();
                            if (Device.RuntimePlatform == "Android")
                            {
                                // On Android the push token is read from the "Fcmtocken" property,
                                // and the OS tag is set to "gcm" before it is copied into the
                                // request.
                                if (Application.Current.Properties.Count() > 0)
                                {
                                    if (Application.Current.Properties.ContainsKey("Fcmtocken"))
                                    {
                                        Constant.DeviceId = Application.Current.Properties["Fcmtocken"].ToString();
                                    }
                                }
                                Constant.DeviceOS = "gcm";
                            }
                            // Produces "user/login?IsEMR=False&userRole=LITE", because
                            // string.Format writes the bool as "False".
                            string url = string.Format("user/login?IsEMR={0}&userRole={1}", false, "LITE");
                            var loginData = new LoginModel()
                            {
                                deviceId = Constant.DeviceId,
                                deviceOs = Constant.DeviceOS,
                                email = Email,
                                password = Password
                            };
                            response = await WebService.PostData(loginData, url, false);
                            if (response != null)
                            {
                                // Two layers of status are checked: the HTTP status of the
                                // response, then the statusCode inside the JSON body. A 200 with a
                                // failing body status goes to the responseMessage alert.
                                if (response.status_code == (int)System.Net.HttpStatusCode.OK)
                                {
                                    SubResponseModel<LoginModel> loginResponseModel = JsonConvert.DeserializeObject<SubResponseModel<LoginModel>>(response.response_body);

                                    if (loginResponseModel.statusCode == (int)System.Net.HttpStatusCode.OK)
                                    {
                                        if (loginResponseModel != null)
                                        {
                                            // The App Center event is sent only if analytics is
                                            // enabled; the Firebase event below is logged either
                                            // way.
                                            if (await Analytics.IsEnabledAsync())
                                            {
                                                Analytics.TrackEvent("user login", new Dictionary<string, string>
                                                                {
                                                                { "userid", Email }
                                                                 });
                                            }

                                            // DeviceOS is "gcm" on Android after the step above,
                                            // so any value other than "ios" logs the Android event
                                            // name.
                                            if (Constant.DeviceOS == "ios")
                                            {
                                                DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("user_login_ios", "userid", Email);
                                            }
                                            else
                                            {
                                                DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("user_login_android", "userid", Email);
                                            }

                                            // Biometric credentials are stored only after the
                                            // server accepts them, so BiometericLogin later
                                            // replays a known-good pair.
                                            if (IsBiometricEnable)
                                            {

                                                Application.Current.Properties["IsBiometricEnable"] = true;
                                                await SecureStorage.SetAsync("EmailTordeRix", Email);
                                                await SecureStorage.SetAsync("PasswordTordeRix", Password);

                                                await Application.Current.SavePropertiesAsync();
                                            }
                                            else
                                            {
                                                // RemoveAll clears every SecureStorage entry,
                                                // including the remember-me "Password" stored
                                                // earlier in this same call.
                                                SecureStorage.RemoveAll();
                                                Application.Current.Properties.Remove("IsBiometricEnable");
                                                await Application.Current.SavePropertiesAsync();
                                            }
                                            // Onboarding is shown when the stored CurrentFeature
                                            // is missing or lower than LatestFeature. For example,
                                            // CurrentFeature 3 and LatestFeature 4 stores 4 and
                                            // sets OnBoarding to "true". The next login compares 4
                                            // with 4 and sets "false".
                                            Application.Current.Properties["LatestFeature"] = Constant.LatestFeature;
                                            if (!Application.Current.Properties.ContainsKey("CurrentFeature") || Convert.ToInt32(Application.Current.Properties["CurrentFeature"]) < Convert.ToInt32(Application.Current.Properties["LatestFeature"]))
                                            {
                                                Application.Current.Properties["CurrentFeature"] = Convert.ToInt32(Application.Current.Properties["LatestFeature"]);
                                                Application.Current.Properties["OnBoarding"] = "true";
                                            }
                                            else
                                            {
                                                Application.Current.Properties["OnBoarding"] = "false";
                                            }

                                            // Constant holds the session for the rest of the app:
                                            // the bearer token, the full login result, and its
                                            // password set to the typed one.
                                            Constant.Token = loginResponseModel.result.token;
                                            Constant.LoginModel = loginResponseModel.result;
                                            Constant.LoginModel.password = Password;

                                            // userPermission comes back as a JSON string inside
                                            // the result, so it is deserialized a second time into
                                            // UserPermission.
                                            if (loginResponseModel.result.userPermission != null)
                                            {
                                                Constant.userPermission = JsonConvert.DeserializeObject<UserPermission>(loginResponseModel.result.userPermission);
                                            }                                        
                                            // Replacing MainPage with a new NavigationPage drops
                                            // the login page from the stack, so Back cannot return
                                            // to it.
                                            Device.BeginInvokeOnMainThread(() =>
                                            {
                                                Application.Current.MainPage = new NavigationPage(new MainPage());
                                            });
                                            // Returning false from the timer callback makes it
                                            // fire only once, three seconds after login, and then
                                            // queue App.ConnectHub on the UI thread.
                                            Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(3), () =>
                                            {
                                                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                                                {
                                                    await App.ConnectHub();
                                                });
                                                return false;
                                            });
                                            UserDialogs.Instance.HideLoading();
                                        }
                                        else
                                        {
                                            UserDialogs.Instance.Alert(loginResponseModel.responseMessage);
                                            UserDialogs.Instance.HideLoading();
                                        }
                                    }
                                    else
                                    {
                                        UserDialogs.Instance.Alert(loginResponseModel.responseMessage);
                                        UserDialogs.Instance.HideLoading();
                                    }
                                }
                                else
                                {
                                    // A non-200 HTTP status and a null response both end in this
                                    // same credentials message, whatever the actual cause.
                                    UserDialogs.Instance.Alert("Password and email do not match? Please fill the correct username and password?");
                                    UserDialogs.Instance.HideLoading();
                                }
                            }
                            else
                            {
                               
                                    UserDialogs.Instance.Alert("Password and email do not match? Please fill the correct username and password?");
                                    UserDialogs.Instance.HideLoading();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from validation, storage, the request or deserialization ends
                // here: the loading indicator is hidden and no alert is shown.
                UserDialogs.Instance.HideLoading();               
            }
        }

        /// <summary>
        /// async void, because it is the handler for LoginCommandwithOpenId; any exception thrown
        /// in it is not caught here.
        /// </summary>
        async void EMRLogin()
        {
            // The toast is shown, and after the two-second delay the method still goes on to
            // launch the OAuth presenter.
            UserDialogs.Instance.Toast("You have not configured TordeRix for EMR access. " +
                "Please contact support");
            await Task.Delay(TimeSpan.FromSeconds(2));
            string clientId = null, redirectUri = null;
            // Picks the OAuth client id and redirect URI for the running platform and clears
            // cookies first. On UWP the cookie service is optional, so it is called through ?.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    clientId = OAuthConstants.iOSClientId;
                    redirectUri = OAuthConstants.iOSRedirectUrl;
                    DependencyService.Get<IClearCookies>().ClearAllCookies();
                    break;

                case Device.Android:
                    clientId = OAuthConstants.AndroidClientId;
                    redirectUri = OAuthConstants.AndroidRedirectUrl;
                    DependencyService.Get<IClearCookies>().ClearAllCookies();
                    break;

                case Device.UWP:
                    clientId = OAuthConstants.UWPClientId;
                    redirectUri = OAuthConstants.UWPRedirectUrl;
                    var clearCookiesService = DependencyService.Get<IClearCookies>();
                    clearCookiesService?.ClearAllCookies();
                    break;
            }

            // The second argument, the client secret, is passed as null. The scope, the authorize
            // and token URLs and the audience come from OAuthConstants.
            FHIRAuthenticator authenticator = new FHIRAuthenticator(
                clientId,
                null,
                OAuthConstants.Scope,
                new Uri(OAuthConstants.AuthorizeUrl),
                new Uri(redirectUri),
                new Uri(OAuthConstants.AccessTokenUrl),
                OAuthConstants.AudienceUrl
            );
            // The handlers are attached before Login is called. Both handlers detach themselves,
            // so reusing an authenticator does not raise them twice.
            authenticator.Completed += OnAuthCompleted;
            authenticator.Error += OnAuthError;
            // The scope is passed into the authorize URL as is, not escaped.
            authenticator.DoNotEscapeScope = true;

            // Kept in AuthenticationState so other code can reach the authenticator that is
            // running, for example when a redirect comes back into the app.
            AuthenticationState.Authenticator = authenticator;
            var presenter = new OAuthLoginPresenter();
            // Opens the platform login UI; the result comes back later through OnAuthCompleted or
            // OnAuthError.
            presenter.Login(authenticator);
        }
        /// <summary>
        /// Handles the OAuth result. On success it logs into the backend with IsEMR=true, using the
        /// account's Username as email, password, first and last name. Unlike the email path it
        /// does not save credentials, send analytics, set onboarding or connect the hub.
        /// </summary>
        async void OnAuthCompleted(object sender, AuthenticatorCompletedEventArgs e)
        {
            try
            {
                // The sender is cast to OAuth2Authenticator, FHIRAuthenticator's base type as used
                // here, and both handlers are removed before anything else.
                var authenticator = sender as OAuth2Authenticator;
                if (authenticator != null)
                {
                    authenticator.Completed -= OnAuthCompleted;
                    authenticator.Error -= OnAuthError;
                }

                // A cancelled or unauthenticated result only hides the loading indicator; no alert
                // is shown.
                if (e.IsAuthenticated)
                {
                    Rest_Response response = null;
                    UserDialogs.Instance.ShowLoading();
                    // Here "gcm" is set only when application properties exist, inside the count
                    // check.
                    if (Device.RuntimePlatform == "Android")
                    {
                        if (Application.Current.Properties.Count() > 0)
                        {
                            if (Application.Current.Properties.ContainsKey("Fcmtocken"))
                            {
                                Constant.DeviceId = Application.Current.Properties["Fcmtocken"].ToString();
                            }
                            Constant.DeviceOS = "gcm";
                        }
                    }

                    // The URL has no userRole parameter, unlike the email and biometric requests.
                    string url = "user/login?IsEMR=true";
                    var loginData = new LoginModel()
                    {
                        deviceId = Constant.DeviceId,
                        deviceOs = Constant.DeviceOS,
                        email = e.Account.Username,
                        password = e.Account.Username,
                        firstName = e.Account.Username,
                        lastName = e.Account.Username,
                    };
                    response = await WebService.PostData(loginData, url, false);
                    if (response != null)
                    {
                        if (response.status_code == (int)System.Net.HttpStatusCode.OK)
                        {
                            SubResponseModel<LoginModel> loginResponseModel = JsonConvert.DeserializeObject<SubResponseModel<LoginModel>>(response.response_body);

                            if (loginResponseModel.statusCode == (int)System.Net.HttpStatusCode.OK)
                            {
                                if (loginResponseModel != null)
                                {
                                    Constant.Token = loginResponseModel.result.token;
                                    Constant.LoginModel = loginResponseModel.result;
                                    // Set directly, not through BeginInvokeOnMainThread as in the
                                    // other two paths.
                                    App.Current.MainPage = new NavigationPage(new MainPage());
                                }
                                else
                                {
                                    UserDialogs.Instance.Alert(loginResponseModel.responseMessage);
                                }
                            }
                            else
                            {
                                UserDialogs.Instance.Alert(loginResponseModel.responseMessage);
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert("Password and email do not match? Please fill the correct username and password?");
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Password and email do not match? Please fill the correct username and password?");
                    }
                    // Hidden once after all the inner branches, rather than in each branch.
                    UserDialogs.Instance.HideLoading();
                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception e1)
            {
                UserDialogs.Instance.HideLoading();
            }

        }

        /// <summary>
        /// Removes both handlers from the authenticator and hides the loading indicator; the error
        /// is not shown to the user.
        /// </summary>
        void OnAuthError(object sender, AuthenticatorErrorEventArgs e)
        {
            var authenticator = sender as OAuth2Authenticator;
            if (authenticator != null)
            {
                authenticator.Completed -= OnAuthCompleted;
                authenticator.Error -= OnAuthError;
            }
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Public entry point that logs in again with the credentials the email path saved under
        /// "EmailTordeRix" and "PasswordTordeRix". It has the same connectivity check, request,
        /// onboarding and navigation steps as ExecuteLoginCommand, but does no input checks and
        /// changes no stored preferences.
        /// </summary>
        public async Task BiometericLogin()
        {
            Rest_Response response = null;
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }
            try
            {
                UserDialogs.Instance.ShowLoading();
                // Same Android push-token refresh as in ExecuteLoginCommand, so the server
                // receives the current device id on each login.
                if (Device.RuntimePlatform == "Android")
                {
                    if (Application.Current.Properties.Count() > 0)
                    {
                        if (Application.Current.Properties.ContainsKey("Fcmtocken"))
                        {
                            Constant.DeviceId = Application.Current.Properties["Fcmtocken"].ToString();
                        }
                    }
                    Constant.DeviceOS = "gcm";
                }
                
                string url = string.Format("user/login?IsEMR={0}&userRole={1}", false, "LITE");
                // Both values are read from SecureStorage; if either was never saved, GetAsync
                // returns null and that null is sent.
                var loginData = new LoginModel()
                {
                    deviceId = Constant.DeviceId,
                    deviceOs = Constant.DeviceOS,
                    email = await SecureStorage.GetAsync("EmailTordeRix"),
                    password = await SecureStorage.GetAsync("PasswordTordeRix"),
                };
                response = await WebService.PostData(loginData, url, false);
                if (response != null)
                {
                    if (response.status_code == (int)System.Net.HttpStatusCode.OK)
                    {
                        SubResponseModel<LoginModel> loginResponseModel = JsonConvert.DeserializeObject<SubResponseModel<LoginModel>>(response.response_body);

                        if (loginResponseModel.statusCode == (int)System.Net.HttpStatusCode.OK)
                        {
                            if (await Analytics.IsEnabledAsync())
                            {
                                // The analytics events use the Email property, not the email read
                                // from SecureStorage.
                                Analytics.TrackEvent("user login", new Dictionary<string, string>
                                                                {
                                                                { "userid", Email }
                                                                 });
                            }

                            if (Constant.DeviceOS == "ios")
                            {
                                DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("user_login_ios", "userid", Email);
                            }
                            else
                            {
                                DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("user_login_android", "userid", Email);
                            }

                            Application.Current.Properties["LatestFeature"] = Constant.LatestFeature;
                            if (!Application.Current.Properties.ContainsKey("CurrentFeature") || Convert.ToInt32(Application.Current.Properties["CurrentFeature"]) < Convert.ToInt32(Application.Current.Properties["LatestFeature"]))
                            {
                                Application.Current.Properties["CurrentFeature"] = Convert.ToInt32(Application.Current.Properties["LatestFeature"]);
                                Application.Current.Properties["OnBoarding"] = "true";
                            }
                            else
                            {
                                Application.Current.Properties["OnBoarding"] = "false";
                            }                            
                            if (loginResponseModel != null)
                            {
                                Constant.Token = loginResponseModel.result.token;
                                Constant.LoginModel = loginResponseModel.result;
                                // The password on the session model is read again from
                                // SecureStorage, since the typed Password may be empty on this
                                // path.
                                Constant.LoginModel.password = await SecureStorage.GetAsync("PasswordTordeRix"); /* Store password from iOS/Android Keychain */

                                if (loginResponseModel.result.userPermission != null)
                                {
                                    Constant.userPermission = JsonConvert.DeserializeObject<UserPermission>(loginResponseModel.result.userPermission);
                                }
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    Application.Current.MainPage = new NavigationPage(new MainPage());
                                });

                                Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(3), () =>
                                {
                                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        await App.ConnectHub();
                                    });
                                    return false;
                                });
                                UserDialogs.Instance.HideLoading();
                            }
                            else
                            {
                                UserDialogs.Instance.Alert(loginResponseModel.responseMessage);
                                UserDialogs.Instance.HideLoading();
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(loginResponseModel.responseMessage);
                            UserDialogs.Instance.HideLoading();
                        }
                    }
                    else
                    {
                        // Unlike the email path, failures show response.ErrorMessage from the
                        // transport layer, not a fixed credentials message.
                        UserDialogs.Instance.Alert(response.ErrorMessage);
                        UserDialogs.Instance.HideLoading();
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert(response.ErrorMessage);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception e)
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Reports whether biometric credentials exist: true only when both the "PasswordTordeRix"
        /// and "EmailTordeRix" entries come back non-null from SecureStorage.
        /// </summary>
        async Task<bool> IsCredentialSetAsync()
        {
            var isPasswordSaved = await SecureStorage.GetAsync("PasswordTordeRix");
            var savedEmail = await SecureStorage.GetAsync("EmailTordeRix");
            if (isPasswordSaved != null && savedEmail != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
