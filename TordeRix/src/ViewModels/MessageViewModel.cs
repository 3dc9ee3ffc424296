/*
 * Backs the chat list screen: it loads the signed-in user's groups and direct-chat users from the
 * Chat web service into two headed sections, lets the user create a group through a popup, and
 * searches users by name in a separate panel. Each server call follows the same path: check
 * Constant.IsConnected, show the loading dialog, call WebService, and accept the result only when
 * both the HTTP status and the statusCode inside the deserialised SubResponseModel are 200, then
 * hide the dialog in finally. Picking a row in either list pushes a ChatMessageDetailPage through
 * Navigation, which the owning page must assign before any selection or command that navigates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Views;
using TordeRix.Webservice;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class MessageViewModel : BaseViewModel
    {
        /// <summary>
        /// Toggles the search panel and clears any earlier search, so reopening it starts with an
        /// empty term, an empty result list and the no-result message hidden.
        /// </summary>
        public Command GotoSearchCommand
        {
            get
            {
                return _GotoSearchCommand ?? (_GotoSearchCommand = new Command(() =>
                        {
                            IsVisibleMsg = false;
                            SearchUserText = string.Empty;
                            UserSearchList = new ObservableCollection<LoginModel>();
                            // Writing through the property raises change notifications for both
                            // IsVisibleSearchControl and IsVisibleGroupedResult.
                            IsVisibleSearchControl = !_IsVisibleSearchControl;
                        }));
            }
        }
        /// <summary>
        /// Opens or closes the add-group popup; the name is cleared both ways, so text typed before
        /// cancelling does not reappear.
        /// </summary>
        public Command OpenAndClosedPopupAddGroupComand
        {
            get
            {
                return _OpenAndClosedPopupAddGroupComand ?? (_OpenAndClosedPopupAddGroupComand = new Command(() =>
                        {
                            AddGroupViewIsVisible = !_AddGroupViewIsVisible;
                            GroupNameText = string.Empty;
                        }));
            }
        }

        /// <summary>
        /// The Task returned by AddGroupCommandExicute is not awaited, so the command returns at
        /// once and the request completes later.
        /// </summary>
        public Command AddGroupCommand
        {
            get
            {
                return _AddGroupCommand ?? (_AddGroupCommand = new Command(() =>
                        {
                            AddGroupCommandExicute();
                        }));
            }
        }

        /// <summary>
        /// Creates a group named GroupNameText owned by the signed-in user. On success it reloads
        /// the grouped list first, so the new group is present when the server's message is shown,
        /// then closes the popup; on a server-side failure the popup stays open with the entered
        /// name.
        /// </summary>
        private async Task AddGroupCommandExicute()
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }

            string URL = string.Empty;
            Rest_Response resultResponse = null;
            try
            {
                // Checked inside try, so this early return still runs the finally that hides the
                // loading dialog, which has not been shown yet at this point.
                if (string.IsNullOrEmpty(GroupNameText))
                {
                    UserDialogs.Instance.Alert("Please Enter Group Name");
                    return;
                }

                UserDialogs.Instance.ShowLoading();

                ChatGroupModel chatGroupModel = new ChatGroupModel();
                chatGroupModel.CreatedBy = Constant.LoginModel.userId;
                chatGroupModel.GroupName = GroupNameText;

                URL = "Chat/CreateGroup";

                resultResponse = await WebService.PostData(chatGroupModel, URL, true);

                if (resultResponse != null)
                {
                    if (resultResponse.status_code == 200)
                    {
                        // The HTTP status and the envelope's statusCode are separate: a 200
                        // response can still carry a failure statusCode, whose responseMessage is
                        // shown instead.
                        SubResponseModel<string> ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<string>>(resultResponse.response_body);
                        if (ResponseModel.statusCode == 200)
                        {
                            // GetAssignGroupAndUsers shows and hides the loading dialog itself, so
                            // the dialog is already hidden when the alert below appears.
                            await GetAssignGroupAndUsers(true);
                            UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                            AddGroupViewIsVisible = false;
                        }
                        else
                            UserDialogs.Instance.Alert(ResponseModel.responseMessage);


                    }
                    else
                        UserDialogs.Instance.Alert("Bad Request");

                }
                else
                    UserDialogs.Instance.Alert("Bad Request");
            }
            catch (Exception EX)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        public Command SearchUserCommand
        {
            get
            {
                return _SearchUserCommand ?? (_SearchUserCommand = new Command(() =>
                        {
                            SearchUserCommandExicute();
                        }));
            }
        }

        /// <summary>
        /// Searches users by SearchUserText and fills UserSearchList without the signed-in user. An
        /// empty term is rejected with an alert before any request is made.
        /// </summary>
        private async Task SearchUserCommandExicute()
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }

            string URL = string.Empty;
            Rest_Response resultResponse = null;
            try
            {
                if (string.IsNullOrEmpty(SearchUserText))
                {
                    UserDialogs.Instance.Alert("Please Enter User Name");
                    return;
                }

                UserDialogs.Instance.ShowLoading();

                // EscapeDataString keeps the term inside one query parameter: for example "ann &
                // co" becomes "ann%20%26%20co", so the ampersand cannot start a new parameter.
                URL = "Chat/SearchUser?searchTerm=" + Uri.EscapeDataString(SearchUserText);

                resultResponse = await WebService.GetData(URL, true);

                if (resultResponse != null)
                {
                    if (resultResponse.status_code == 200)
                    {
                        SubResponseModel<ObservableCollection<LoginModel>> ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<LoginModel>>>(resultResponse.response_body);
                        if (ResponseModel.statusCode == 200)
                        {
                            // IsVisibleMsg is set true only when the server returns zero users,
                            // and the list is then left as it was. If the only match is the
                            // signed-in user, the filtered list is empty but IsVisibleMsg stays
                            // false.
                            if (ResponseModel.result.Count > 0)
                            {
                                IsVisibleMsg = false;

                                UserSearchList = new ObservableCollection<LoginModel>(ResponseModel.result.Where(x => x.userId != Constant.LoginModel.userId).ToList());
                            }
                            else
                                IsVisibleMsg = true;

                        }


                    }
                    else
                        UserDialogs.Instance.Alert("Bad Request");

                }
                else
                    UserDialogs.Instance.Alert("Bad Request");
            }
            catch (Exception EX)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Opens ChatAssignUserPage for a tapped entry only when it is a group (ChatType false, as
        /// sorted under the Groups header below), has IsCreated set, and the user holds the
        /// messaging permission; any other entry, or a null parameter, does nothing.
        /// </summary>
        public Command AssignUserTGRCommand
        {
            get
            {
                return _AssignUserTGRCommand ?? (_AssignUserTGRCommand = new Command<UserAndGroupModel>((model) =>
                            {
                                if (model != null && model.IsCreated && !model.ChatType && PermissionExtension.HasAccess(Constant.userPermission.messaging))
                                    Navigation.PushAsync(new ChatAssignUserPage(model));
                            }));
            }
        }

        /// <summary>
        /// Fetches every group and user chat for the signed-in user and rebuilds GroupedResult as
        /// up to two sections, groups first, then users. A section is added only when it has
        /// entries, so an empty result yields an empty collection and clears the previous list. A
        /// non-200 HTTP status shows the raw response body, and a null response shows nothing.
        /// </summary>
        public async Task GetAssignGroupAndUsers(bool withLoading)
        {
            Rest_Response resultResponse = null;
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }

            try
            {
                UserDialogs.Instance.ShowLoading();

                resultResponse = await WebService.GetData(string.Format($"Chat/UserAndGroups?userId={Constant.LoginModel.userId.ToString()}"), true);

                if (resultResponse != null)
                {
                    if (resultResponse.status_code == 200)
                    {
                        SubResponseModel<ObservableCollection<UserAndGroupModel>> ResponseModel =
                            JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<UserAndGroupModel>>>(resultResponse.response_body);
                        if (ResponseModel.statusCode == 200)
                        {
                            // Built in a temporary collection and assigned once, so the bound list
                            // sees one replacement instead of one change per section.
                            ObservableCollection<GroupByUserAndGroupModel> tempGroupedResult = new ObservableCollection<GroupByUserAndGroupModel>();
                            if (ResponseModel.result.Count > 0)
                            {
                                // Distinct relies on UserAndGroupModel's Equals and GetHashCode,
                                // so what counts as a duplicate is decided by that type.
                                List<UserAndGroupModel> ArrAssignedGroups = ResponseModel.result.Where(x => x.ChatType == false).Distinct().ToList();
                                List<UserAndGroupModel> ArrAssignedUsers;
                                if (ArrAssignedGroups.Count > 0)
                                {
                                    GroupByUserAndGroupModel groupByUserAndGroupModel = new GroupByUserAndGroupModel("Groups.....");
                                    foreach (var item in ArrAssignedGroups)
                                    {
                                        groupByUserAndGroupModel.Add(item);
                                    }
                                    tempGroupedResult.Add(groupByUserAndGroupModel);
                                }

                                ArrAssignedUsers = ResponseModel.result.Where(x => x.ChatType == true).Distinct().ToList();
                                if (ArrAssignedUsers.Count > 0)
                                {
                                    GroupByUserAndGroupModel groupByUserAndGroupModel = new GroupByUserAndGroupModel("Users.....");
                                    foreach (var item in ArrAssignedUsers)
                                    {
                                        groupByUserAndGroupModel.Add(item);
                                    }
                                    tempGroupedResult.Add(groupByUserAndGroupModel);
                                }
                            }

                            // Assigning through the property raises GroupedResult's change
                            // notification; a 200 envelope with no results clears the list here.
                            GroupedResult = tempGroupedResult;

                        }
                        else
                            UserDialogs.Instance.Alert(ResponseModel.responseMessage);


                    }
                    else
                        UserDialogs.Instance.Alert(resultResponse.response_body);

                }
            }
            catch (Exception EX)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Loads nothing; GroupedResult stays empty until GetAssignGroupAndUsers is called, and
        /// Navigation stays null until the owner assigns it.
        /// </summary>
        public MessageViewModel()
        {
        }
        #region Declaration
        /// <summary>
        /// Starts as an empty collection, so a bound list has a non-null source before the first
        /// load.
        /// </summary>
        private ObservableCollection<GroupByUserAndGroupModel> _GroupedResult = new ObservableCollection<GroupByUserAndGroupModel>();

        private ObservableCollection<LoginModel> _UserSearchList;
        private bool _AddGroupViewIsVisible;
        private bool _IsVisibleSearchControl;
        private string _GroupNameText = string.Empty;
        private string _SearchUserText;
        private bool _IsVisibleMsg;
        private UserAndGroupModel _SelectedItem;

        private LoginModel _SelectedUser;

        private Command _GotoSearchCommand;
        private Command _OpenAndClosedPopupAddGroupComand;
        private Command _AddGroupCommand;
        private Command _AssignUserTGRCommand;
        private Command _SearchUserCommand;
        #endregion

        #region Properties
        public ObservableCollection<GroupByUserAndGroupModel> GroupedResult
        {
            get { return _GroupedResult; }
            set
            {
                _GroupedResult = value;
                OnPropertyChanged("GroupedResult");
            }
        }
        public ObservableCollection<LoginModel> UserSearchList
        {
            get
            {
                return _UserSearchList;
            }
            set
            {
                SetProperty(ref _UserSearchList, value);
            }
        }

        public bool AddGroupViewIsVisible
        {
            get
            {
                return _AddGroupViewIsVisible;
            }
            set
            {
                SetProperty(ref _AddGroupViewIsVisible, value);
            }
        }

        public string GroupNameText
        {
            get
            {
                return _GroupNameText;
            }
            set
            {
                SetProperty( ref _GroupNameText, value);
            }
        }
        public bool IsVisibleSearchControl
        {
            get
            {
                return _IsVisibleSearchControl;
            }
            set
            {
                SetProperty(ref _IsVisibleSearchControl, value);
                // IsVisibleGroupedResult has no setter and is derived from this flag, so its
                // change must be raised here for bindings to update.
                OnPropertyChanged(nameof(IsVisibleGroupedResult));
            }
        }
        public bool IsVisibleGroupedResult
        {
            get
            {
                return !IsVisibleSearchControl;
            }
        }
        public string SearchUserText
        {
            get
            {
                return _SearchUserText;
            }
            set
            {
                SetProperty(ref _SearchUserText, value);
            }
        }

        public bool IsVisibleMsg
        {
            get
            {
                return _IsVisibleMsg;
            }
            set
            {
                SetProperty(ref _IsVisibleMsg, value);
            }
        }
        /// <summary>
        /// Selecting a row opens the chat for that group or user, then resets the selection to null
        /// so the same row can be picked again; the reset re-enters this setter and stops at the
        /// null check.
        /// </summary>
        public UserAndGroupModel SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                SetProperty(ref _SelectedItem, value);
                if (value == null)
                    return;
                // ChatType is passed through unchanged: false for entries sorted under Groups,
                // true for those under Users.
                Navigation.PushAsync(new ChatMessageDetailPage(value.Id.ToString(), value.Name, value.ChatType));

                SelectedItem = null;
            }
        }
        /// <summary>
        /// Same select, open and reset pattern as SelectedItem, for search results; a searched user
        /// always opens a direct chat, hence chaType true.
        /// </summary>
        public LoginModel SelectedUser
        {
            get
            {
                return _SelectedUser;
            }
            set
            {
                SetProperty(ref _SelectedUser, value);
                if (value == null)
                    return;

                if (value != null)
                {
                    Navigation.PushAsync(new ChatMessageDetailPage(value.userId.ToString(), value.fullName, chaType: true));
                    SelectedUser = null;
                }
            }
        }
        /// <summary>
        /// Set by the owning page; every navigation in this class goes through it.
        /// </summary>
        public INavigation Navigation { get; set; }
        #endregion

    }
}
