/*
 * Backs the forgot-password screen by checking an entered email against the server and moving on
 * to password recovery when it is known. SendEmailCommand runs ExecuteSendEmailCommand, which
 * checks connectivity and input, calls user/VerifyEmail, and checks both the HTTP status and the
 * statusCode inside the body. When both are 200 the returned LoginModel is stored globally for
 * PasswordRecoveryPage; otherwise the server's message is alerted. Navigation must be assigned by
 * the page before the command runs.
 */
using System;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    using Acr.UserDialogs;
    using Newtonsoft.Json;
    using TordeRix.Models;
    using TordeRix.Resources;
    using TordeRix.Service;
    using TordeRix.Views;
    using TordeRix.Webservice;
    using Syncfusion.XForms.Buttons;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class ForgetPasswordViewModel : BaseViewModel
    {
        private Command _sendEmailCommand;
        string _email = string.Empty;

        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                // Raises the change notification by hand, since this setter does not use
                // SetProperty.
                OnPropertyChanged("Email");
            }
        }
        public INavigation Navigation { set; get; }
        public Command SendEmailCommand
        {
            get
            {
                // Created lazily on first access and then reused, so bindings always receive the
                // same Command instance.
                return _sendEmailCommand ?? (_sendEmailCommand = new Command(async () => await ExecuteSendEmailCommand()));
            }
        }
        private async Task ExecuteSendEmailCommand()
        {
            if (!Global.Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }

            try
            {
                // IsNullOrWhiteSpace alone already covers null and empty input, so an input of "
                // " is rejected here.
                if (string.IsNullOrEmpty(Email) || string.IsNullOrWhiteSpace(Email))
                {
                    UserDialogs.Instance.Alert("Please insert email address ");
                    return;
                }
                UserDialogs.Instance.ShowLoading();
                

                var response =await WebService.GetData($"user/VerifyEmail?Email={Email}", false);

                if (response != null)
                {
                    // Two status layers are involved: the transport status on response and the
                    // application statusCode in the deserialized body.
                    if (response.status_code == 200)
                    {
                        var result = JsonConvert.DeserializeObject<SubResponseModel<LoginModel>>(response.response_body);

                        if (result.statusCode == 200)
                        {
                            if (result != null)
                            {
                                // Stores the verified account globally so the recovery page pushed
                                // next can read it.
                                Global.Constant.LoginModel = result.result;
                                await Navigation.PushAsync(new PasswordRecoveryPage());

                                UserDialogs.Instance.HideLoading();
                            }
                            else
                            {
                                UserDialogs.Instance.HideLoading();
                            }

                        }
                        else
                        {
                            UserDialogs.Instance.Alert(result.responseMessage);

                            UserDialogs.Instance.HideLoading();
                        }
                    }
                    else
                    {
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
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
    }
}
