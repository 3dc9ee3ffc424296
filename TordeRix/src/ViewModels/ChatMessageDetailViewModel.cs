/*
 * Runs one chat screen, either a one-to-one chat (ChaType true) or a group chat (ChaType false),
 * using a SignalR hub for live messages and the REST web service for history and members. The
 * constructor starts Initialize, which connects to the hub, registers a handler for incoming
 * messages and loads the history into Messages. For a group it first loads the members into the
 * shared Constant.SelectedGroupUsers, so that incoming and past messages can be labeled with the
 * sender's name. OnSendCommand sends through the hub and then appends the sent message locally.
 * Every append path ends by sending the "RefreshChat" MessagingCenter message.
 */
using Acr.UserDialogs;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Resources;
using TordeRix.Webservice;
using Syncfusion.XForms.Chat;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// A text message that also records the chat kind and the sender id as text; history rows fill
    /// both, a sent message fills the sender id.
    /// </summary>
    public class CustomTextMessage : TextMessage
    {
        /// <summary>
        /// Set from ChaType on history rows. It stays false on rows built from incoming hub
        /// messages and on sent ones.
        /// </summary>
        public bool ChatType { get; set; }
        /// <summary>
        /// The sender's user id as decimal text. Rows built from incoming hub messages leave it
        /// null.
        /// </summary>
        public string senderID { get; set; }
    }
    /// <summary>
    /// Built with the peer or group Id, the display Name and ChaType. Id goes to the server as
    /// receiverId or group id, and to the hub as the target.
    /// </summary>
    public class ChatMessageDetailViewModel : BaseViewModel
    {
        string _Name;
        /// <summary>
        /// The peer's user id in a one-to-one chat, or the group id in a group chat. It is kept as
        /// text and placed into URLs and hub calls as it is.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// True selects the one-to-one path (the sendToUser handler, no group passed to Connect).
        /// False selects the group path with member name lookups.
        /// </summary>
        public bool ChaType { get; set; }
        /// <summary>
        /// The partner's or group's name. In a one-to-one chat it is also the author name on every
        /// message from the other side.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                SetProperty(ref _Name, value);
            }
        }
        /// <summary>
        /// Public, and the history loop appends to it directly. It is the same collection that
        /// Messages returns, so bound views see those appends.
        /// </summary>
        public ObservableCollection<object> _Messages = new ObservableCollection<object>();
        public ObservableCollection<object> Messages
        {
            get
            {
                return this._Messages;
            }
            set
            {
                SetProperty(ref _Messages, value);
            }
        }
        /// <summary>
        /// Chat area height as a share of the main page height at construction time: 77% on iOS and
        /// 82% elsewhere. Example: an 800-unit page gives 800 - 184 = 616 on iOS and 800 - 144 =
        /// 656 elsewhere. Application.Current.MainPage must exist when the view model is created.
        /// </summary>
        private double _heightS = Device.RuntimePlatform == "iOS" ? (Application.Current.MainPage.Height - Application.Current.MainPage.Height * 23 / 100) : (Application.Current.MainPage.Height - Application.Current.MainPage.Height * 18 / 100);
        public double HeightS
        {
            get { return _heightS; }
            set { SetProperty(ref _heightS, value); }
        }
        /// <summary>
        /// Author for the logged-in user. It is built once in the constructor and reused on the
        /// user's own history messages.
        /// </summary>
        private Author currentUser;
        public Author CurrentUser
        {
            get
            {
                return currentUser;
            }
            set
            {
                currentUser = value;
                OnPropertyChanged(nameof(CurrentUser));
            }
        }

        private bool receiverId;

        /// <summary>
        /// Incoming author names are shown only in group chats, where ChaType is false.
        /// </summary>
        public bool ShowIncomingAuthorName
        {
            get
            {
                return !(ChaType);
            }
        }

        /// <summary>
        /// Initialize is started without being awaited, so the constructor returns while the hub
        /// connection and the history load are still running. Constant.LoginModel must already be
        /// set.
        /// </summary>
        public ChatMessageDetailViewModel(string id, string name, bool chaType)
        {
            Id = id;
            ChaType = chaType;
            Name = name;
            CurrentUser = new Author { Name = Constant.LoginModel.fullName };
            Initialize();
        }

        /// <summary>
        /// Connects to the hub and loads the history. When offline it alerts and returns before the
        /// loading indicator appears. Any exception in the sequence is absorbed, and only the
        /// indicator is hidden.
        /// </summary>
        public async Task Initialize()
        {
            Rest_Response rest_Response = null;
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }
            UserDialogs.Instance.ShowLoading();
            try
            {
                string HubToken = string.Empty;
                // App.ConnectHub must finish before InvokeAsync, since both Connect calls below go
                // through App.hubConnection.
                await App.ConnectHub();
                if (ChaType)
                {
                    // A one-to-one chat has no member list, so the shared members left over from
                    // an earlier group screen are cleared.
                    Constant.SelectedGroupUsers = null;
                    // Connect receives an empty group id here. The returned string is kept as the
                    // hub token further down.
                    HubToken = await App.hubConnection.InvokeAsync<string>("Connect", Constant.LoginModel.userId.ToString(), "");
                    // Hub callbacks can arrive off the UI thread, so the append is marshalled with
                    // BeginInvokeOnMainThread. Each incoming message is credited to Name, the
                    // other party.
                    App.hubConnection.On<string>("sendToUser", (message) =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            Messages.Add(new CustomTextMessage()
                            {
                                Author = new Author { Name = Name },
                                Text = message,
                                DateTime = DateTime.Now
                            });
                            MessagingCenter.Send<object, string>("RefreshChat", "RefreshChat", "refresh");
                        });
                    });
                }
                else
                {
                    // Members are loaded before Connect and before the history request. That way
                    // SelectedGroupUsers is filled when the sendToGroup handler and the history
                    // loop look up names.
                    await GetAllAssignedUsers();
                    HubToken = await App.hubConnection.InvokeAsync<string>("Connect", Constant.LoginModel.userId.ToString(), Id);
                    // The second argument is a user id in text form and is compared with the
                    // logged-in user. Matching messages are dropped, since OnSendCommand already
                    // appended them locally. An id not found among the members gives an empty
                    // author name.
                    App.hubConnection.On<string, string>("sendToGroup", (message, receiverId) =>
                    {
                        if (Convert.ToInt32(receiverId) != Constant.LoginModel.userId)
                        {
                            string UserName = string.Empty;
                            var Uname = Constant.SelectedGroupUsers.Where(x => x.UserId == Convert.ToInt32(receiverId)).FirstOrDefault();
                            if (Uname != null)
                            {
                                UserName = Uname.User.fullName;
                            }

                            Device.BeginInvokeOnMainThread(() =>
                            {
                                Messages.Add(new CustomTextMessage()
                                {
                                    Author = new Author { Name = UserName },
                                    Text = message,
                                    DateTime = DateTime.Now
                                });
                                MessagingCenter.Send<object, string>("RefreshChat", "RefreshChat", "refresh");
                            });
                        }

                    });
                }

                // An empty token leaves any earlier Constant.HubToken in place.
                if (!string.IsNullOrEmpty(HubToken))
                {
                    Constant.HubToken = HubToken;
                }


                // chatType carries ChaType as the bool's text form, True or False.
                rest_Response = await WebService.GetData($"Chat/ChatHistory?senderId={Constant.LoginModel.userId.ToString()}&receiverId={Id}&chatType={ChaType}", true).ConfigureAwait(true);
                if (rest_Response != null)
                {
                    if (rest_Response.status_code == 200)
                    {
                        var response = JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<ChatMessageDetailModel>>>(rest_Response.response_body);
                        if (response.statusCode == 200)
                        {
                            if (response.result != null)
                            {
                                foreach (var item in response.result)
                                {
                                    // Rows are split three ways. Own messages use CurrentUser,
                                    // one-to-one partner messages use Name, and group messages
                                    // look up the sender's full name in SelectedGroupUsers,
                                    // falling back to an empty name.
                                    if (item.SenderId == Constant.LoginModel.userId)
                                    {
                                        _Messages.Add(new CustomTextMessage()
                                        {
                                            Author = CurrentUser,
                                            Text = item.Message,
                                            DateTime = item.CreatedDate,
                                            ChatType = ChaType,
                                            senderID=item.SenderId.ToString()
                                        });
                                    }
                                    else
                                    {
                                        if (ChaType)
                                        {
                                            _Messages.Add(new CustomTextMessage()
                                            {
                                                Author = new Author { Name = Name },
                                                Text = item.Message,
                                                DateTime = item.CreatedDate,
                                                ChatType = ChaType,
                                                senderID = item.SenderId.ToString()
                                            });
                                        }
                                        else
                                        {
                                            string UserName = string.Empty;
                                            var Uname = Constant.SelectedGroupUsers.Where(x => x.UserId == item.SenderId).FirstOrDefault();
                                            if (Uname != null)
                                            {
                                                UserName = Uname.User.fullName;
                                            }

                                            _Messages.Add(new CustomTextMessage()
                                            {
                                                Author = new Author { Name = UserName },
                                                Text = item.Message,
                                                DateTime = item.CreatedDate,
                                                ChatType = ChaType,
                                                senderID = item.SenderId.ToString()
                                            });
                                        }
                                    }
                                }

                                // Messages and _Messages are already the same collection here, so
                                // this assignment changes no contents; the rows were added in the
                                // loop above.
                                Messages = _Messages;

                                if (Messages != null)
                                {
                                    // A single notification follows the whole history batch rather
                                    // than one per row.
                                    MessagingCenter.Send<object, string>("RefreshChat", "RefreshChat", "refresh");
                                }
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(response.responseMessage);
                        }

                    }
                    else
                    {
                        UserDialogs.Instance.Alert(rest_Response.response_body);
                    }
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Fills the shared Constant.SelectedGroupUsers with the members of group Id, which the
        /// sendToGroup handler and group history rows read. It shows and hides its own loading
        /// indicator. On any failure the shared list keeps its earlier value, which is null after a
        /// one-to-one chat screen has cleared it.
        /// </summary>
        public async Task GetAllAssignedUsers()
        {
            Rest_Response rest_Response = null;
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }
            try
            {
                UserDialogs.Instance.ShowLoading();
                rest_Response = await WebService.GetData($"Chat/GetAssignedUser?Id={Id.ToString()}", true).ConfigureAwait(true);
                if (rest_Response != null)
                {
                    if (rest_Response.status_code == 200)
                    {
                        var response = JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<UserChatGroupModel>>>(rest_Response.response_body);
                        if (response.statusCode == 200)
                        {
                            Constant.SelectedGroupUsers = response.result.ToList();
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(response.responseMessage);
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert(rest_Response.response_body);
                    }
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        Command _OnSendCommand;
        /// <summary>
        /// Created once, and the parameter is the typed text. Null or empty text sends nothing. The
        /// hub receives the sender id, Id, the inverse of ChaType and the text, in that order, and
        /// any hub error shows the localized connection message.
        /// </summary>
        public Command OnSendCommand => _OnSendCommand ??
            (_OnSendCommand = new Command<string>(async (string Msg) =>
            {
                try
                {
                    if (!string.IsNullOrEmpty(Msg))
                    {
                        await App.hubConnection.InvokeAsync(
                                    "SendMessageToUser",
                                    Constant.LoginModel.userId.ToString(),
                                    Id,
                                    !(ChaType),
                                    Msg
                                       );

                        // Shown on screen only after the hub call finishes without error; if the
                        // call throws, the message is not shown and the user is told.
                        Messages.Add(new CustomTextMessage()
                        {
                            Author = new Author { Name = CurrentUser.Name },
                            Text = Msg,
                            DateTime = DateTime.Now,
                            senderID = Constant.LoginModel.userId.ToString()
                        });
                        MessagingCenter.Send<object, string>("RefreshChat", "RefreshChat", "refresh");
                    }
                }
                catch (Exception)
                {
                    UserDialogs.Instance.Alert(LocalizationEnglishResources.ServerWasUnableToConnectText);
                }
            }));
    }
}
