/*
 * Drives a password-recovery screen: four bound digit fields are joined into a one-time code and
 * checked with a GET to the web service, then a new password is validated and posted to reset the
 * account. Both calls identify the user through the shared Constant.LoginModel: the user id for
 * verification and the email for the reset. OTPVerfication records its outcome in IsRestCodeMatch.
 * ExecutePasswordChangeCommand, run through ChangePasswordCommand, clears secure storage and
 * pushes a success page through Navigation once the server confirms the change. A loading dialog
 * is shown around each request and hidden on every exit path.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Resources;
using TordeRix.Views;
using TordeRix.Webservice;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// Holds the bound entry state for code verification and password reset, and raises
    /// property-change notifications so the page can update.
    /// </summary>
    public class PasswordRecoveryViewModel : BaseViewModel
    {
        #region Properties and Declarations

        /// <summary>
        /// Each digit defaults to an empty string, so digits left unset simply drop out of the
        /// joined code: "1", "2", "", "4" produce "124".
        /// </summary>
        public string CodeDigitOne
        {
            get { return _codeDigitOne; }
            set
            {
                _codeDigitOne = value;
                OnPropertyChanged("CodeDigitOne");
            }
        }
        public string CodeDigitTwo
        {
            get { return _codeDigitTwo; }
            set
            {
                _codeDigitTwo = value;
                OnPropertyChanged("CodeDigitTwo");
            }
        }
        public string CodeDigitThree
        {
            get { return _codeDigitThree; }
            set
            {
                _codeDigitThree = value;
                OnPropertyChanged("CodeDigitThree");
            }
        }
        public string CodeDigitFour
        {
            get { return _codeDigitFour; }
            set
            {
                _codeDigitFour = value;
                OnPropertyChanged("CodeDigitFour");
            }
        }

        /// <summary>
        /// Set from the server's boolean result, or to false when either status check fails; an
        /// exception leaves it at its previous value.
        /// </summary>
        public bool IsRestCodeMatch
        {
            get { return _IsRestCodeMatch; }
            set
            {
                _IsRestCodeMatch = value;
                OnPropertyChanged("IsRestCodeMatch");
            }
        }

        public string Password
        {
            get { return _Password; }
            set
            {
                _Password = value;
                OnPropertyChanged("Password");
            }
        }

        public string ConfirmPassword
        {
            get { return _ConfirmPassword; }
            set
            {
                _ConfirmPassword = value;
                OnPropertyChanged("ConfirmPassword");
            }
        }
        
        /// <summary>
        /// A public field with no change notification; it holds the result of the last successful
        /// reset response.
        /// </summary>
        public bool isPasswordChange;

        private string _codeDigitOne = string.Empty;
        private string _codeDigitTwo = string.Empty;
        private string _codeDigitThree = string.Empty;
        private string _codeDigitFour = string.Empty;
        private bool _IsRestCodeMatch;
        private string _Password;
        private string _ConfirmPassword;
        #endregion

        #region Navigations

        /// <summary>
        /// Must be assigned by the hosting page before a successful reset, because the success page
        /// is pushed through it.
        /// </summary>
        public INavigation Navigation { get; set; }
        #endregion

        #region Constructor

        public PasswordRecoveryViewModel()
        {
        }
        #endregion
        #region ChangePasswordCommand

        private Command _ChangePasswordCommand;
        public Command ChangePasswordCommand
        {
            get
            {
                // Created on first access and then reused; the async lambda means Execute returns
                // before the request finishes.
                return _ChangePasswordCommand ?? (_ChangePasswordCommand = new Command(async () => await ExecutePasswordChangeCommand()));
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// Joins the digits, asks the service whether the code matches the current user, and sets
        /// IsRestCodeMatch from the answer.
        /// </summary>
        public async Task OTPVerfication()
        {
            // Checked before ShowLoading, so going offline never leaves a spinner visible.
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }

            try
            {
                string NewOTP = CodeDigitOne + CodeDigitTwo + CodeDigitThree + CodeDigitFour;

                UserDialogs.Instance.ShowLoading();

                // The joined code and the stored user id travel as query parameters; the meaning
                // of the false argument rests with WebService.GetData.
                Rest_Response resultResponse = await WebService.GetData(string.Format($"user/VerifyOTP?otp={NewOTP}&userId={Constant.LoginModel.userId}"), false);
                if (resultResponse != null)
                {
                    // Success needs two checks: the HTTP-level status_code and the statusCode
                    // carried inside the JSON body.
                    if (resultResponse.status_code == 200)
                    {
                        PasswordResetResponseModel ResponseModel = JsonConvert.DeserializeObject<PasswordResetResponseModel>(resultResponse.response_body);

                        if (ResponseModel.statusCode == 200) 
                        {
                            if (ResponseModel != null)
                            {
                                IsRestCodeMatch = ResponseModel.result;

                                UserDialogs.Instance.HideLoading();
                            }
                            else
                                UserDialogs.Instance.HideLoading();
                        }
                        else
                        {
                            IsRestCodeMatch = false;
                            // A body-level status other than 200 is treated as a wrong code and
                            // shows a fixed retry message.
                            UserDialogs.Instance.Alert("OTP is not correct. Please try again.");
                            UserDialogs.Instance.HideLoading();
                        }
                    }
                    else
                    {
                        IsRestCodeMatch = false;
                        // A non-200 transport status shows the error text that the web service
                        // layer supplied instead.
                        UserDialogs.Instance.Alert(resultResponse.ErrorMessage);
                        UserDialogs.Instance.HideLoading();
                    }
                }
                else
                {
                    IsRestCodeMatch = false;
                    UserDialogs.Instance.Alert(resultResponse.ErrorMessage);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                // Runs on every path, so hiding the loader here covers success, failure and
                // exceptions alike.
                UserDialogs.Instance.HideLoading();
            }
        }


        /// <summary>
        /// Checks both password fields, posts the new password for the stored email, and on
        /// confirmed success clears secure storage and navigates to the success page.
        /// </summary>
        public async Task ExecutePasswordChangeCommand()
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }

            try
            {

                // IsNullOrWhiteSpace already covers null and empty, so a password of only spaces
                // is rejected as missing.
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

                // string.Equals(string) compares ordinally and case-sensitively, so "Abc" and
                // "abc" count as different.
                if (!Password.Equals(ConfirmPassword))
                {
                    UserDialogs.Instance.Alert("confirmed password does not match the provided password");
                    return;
                }

                // The validation returns above exit before this point, yet the finally block still
                // calls HideLoading for them.
                UserDialogs.Instance.ShowLoading();

                // Only the stored email and the new password are sent; the email comes from
                // Constant.LoginModel rather than from this view model.
                Rest_Response resultResponse = await WebService.PostData(new LoginModel { email = Constant.LoginModel.email, password = Password }, "user/ResetPassword", false);
                if (resultResponse != null)
                {
                    if (resultResponse.status_code == 200)
                    {
                        PasswordResetResponseModel ResponseModel = JsonConvert.DeserializeObject<PasswordResetResponseModel>(resultResponse.response_body);

                        if (ResponseModel.statusCode == 200)
                        {
                            if (ResponseModel != null)
                            {
                                isPasswordChange = ResponseModel.result;

                                if (isPasswordChange)
                                {
                                    // Every entry in secure storage is removed before the success
                                    // page is pushed.
                                    SecureStorage.RemoveAll();
                                    await Navigation.PushAsync(new PasswordRecoverySuccessPage());
                                }
                                else
                                {
                                    // A 200 response whose result is false still counts as a
                                    // failed reset.
                                    UserDialogs.Instance.Alert("Reset password failed.");
                                }

                               
                                UserDialogs.Instance.HideLoading();
                            }
                            else
                                UserDialogs.Instance.HideLoading();
                        }
                        else
                        {
                            // On a body-level failure, the server's own responseMessage is shown
                            // to the user.
                            UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                            UserDialogs.Instance.HideLoading();
                        }

                    }
                    else
                    {
                        UserDialogs.Instance.Alert(resultResponse.ErrorMessage);
                        UserDialogs.Instance.HideLoading();
                    }

                }
                else
                {
                    UserDialogs.Instance.Alert(resultResponse.ErrorMessage);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        #endregion
    }
}
