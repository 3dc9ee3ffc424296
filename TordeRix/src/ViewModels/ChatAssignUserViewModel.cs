/*
 * Lets the user see and change who belongs to one chat group. It loads the group's members from
 * the web service, searches users by name, and merges both lists into the two-section
 * GroupedResult that the page binds to. GetAllAssignedUsers and the search command each refresh
 * their own list (AssinedUserList or UserSearchList) and then call UpdateListData, which rebuilds
 * the sections from whatever both lists hold at that moment. UpdateListData sets the IsCreated and
 * ChatType flags on every row, and those flags decide which rows the add and remove commands will
 * act on. Adding or removing a member calls GetAllAssignedUsers again on success, so the sections
 * redraw from fresh server data. Deleting the whole group pops the page through Navigation.
 */
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Webservice;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Acr.UserDialogs;
using Newtonsoft.Json;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// Built with the group to edit, but the constructor loads nothing. The lists stay empty until
    /// the page calls GetAllAssignedUsers or runs a search.
    /// </summary>
    public class ChatAssignUserViewModel : BaseViewModel
    {
        UserAndGroupModel _Group;
        /// <summary>
        /// The group being edited. Its Id is the query for GetAssignedUser, the ChatGroupId in add
        /// requests and the Id sent to RemoveGroup. Its IsCreated and ChatType flags decide whether
        /// the group may be deleted.
        /// </summary>
        public UserAndGroupModel Group
        {
            get { return _Group; }
            set { SetProperty(ref _Group, value); }
        }

        /// <summary>
        /// Set by the page. RemoveGroupTGRCommandExicute pops the current page with it after the
        /// group is deleted, so it must be assigned before that command can succeed.
        /// </summary>
        public Xamarin.Forms.INavigation Navigation { get; set; }

        ObservableCollection<GroupByUserAndGroupModel> _GroupedResult = new ObservableCollection<GroupByUserAndGroupModel>();
        /// <summary>
        /// Holds at most two sections, "Searched Users" first and "Assigned Users" second, and a
        /// section is left out when it would be empty. The setter raises PropertyChanged every
        /// time, so each rebuild replaces the whole bound collection rather than editing it in
        /// place.
        /// </summary>
        public ObservableCollection<GroupByUserAndGroupModel> GroupedResult
        {
            get
            {
                return _GroupedResult;
            }
            set
            {
                _GroupedResult = value;
                OnPropertyChanged(nameof(GroupedResult));
            }
        }

        UserAndGroupModel _SelectedItem;
        public UserAndGroupModel SelectedItem
        {
            get { return _SelectedItem; }
            set { SetProperty(ref _SelectedItem, value); }
        }

        ObservableCollection<LoginModel> _UserSearchList;
        /// <summary>
        /// The latest result from Chat/SearchUser. It stays null until the first successful search,
        /// and UpdateListData treats null and empty the same way.
        /// </summary>
        public ObservableCollection<LoginModel> UserSearchList
        {
            get { return _UserSearchList; }
            set { SetProperty(ref _UserSearchList, value); }
        }

        ObservableCollection<UserChatGroupModel> _AssinedUserList;
        /// <summary>
        /// Assignment rows for Group from Chat/GetAssignedUser. UserId is the member's user id,
        /// while ChatUserGroupId identifies the assignment row itself, and the remove request uses
        /// ChatUserGroupId.
        /// </summary>
        public ObservableCollection<UserChatGroupModel> AssinedUserList
        {
            get { return _AssinedUserList; }
            set
            {
                _AssinedUserList = value;
                OnPropertyChanged(nameof(AssinedUserList));
            }
        }

        string _SearchUserText;
        /// <summary>
        /// Bound to the search box and sent as searchTerm. A null or empty value stops the search
        /// with an alert before any request is made.
        /// </summary>
        public string SearchUserText
        {
            get { return _SearchUserText; }
            set { SetProperty(ref _SearchUserText, value); }
        }

        #region Constructor
        public ChatAssignUserViewModel(UserAndGroupModel userAndGroupModel)
        {
            Group = userAndGroupModel;
        }
        #endregion

        #region Method
        /// <summary>
        /// Loads the group's members and redraws the sections. When offline it alerts and returns
        /// before the loading indicator is shown. A transport-level non-200 shows the raw response
        /// body, a body-level non-200 shows responseMessage, and a null response does nothing; in
        /// all three cases the lists keep their previous contents.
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
                // ConfigureAwait(true) resumes on the captured context, so the property setters
                // and dialogs below run back on the UI thread.
                rest_Response = await WebService.GetData($"Chat/GetAssignedUser?Id={Group.Id.ToString()}", true).ConfigureAwait(true);
                if (rest_Response != null)
                {
                    if (rest_Response.status_code == 200)
                    {
                        var response = JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<UserChatGroupModel>>>(rest_Response.response_body);
                        if (response.statusCode == 200)
                        {
                            // The assigned list must be replaced before UpdateListData runs,
                            // because the rebuild reads it both to filter the search results and
                            // to fill the Assigned section.
                            AssinedUserList = response.result;
                            await UpdateListData();
                            return;
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(response.responseMessage);
                            return;
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert(rest_Response.response_body);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions from the request or from deserialization are absorbed here. The
                // finally block also hides the indicator, which covers the early returns above.
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Builds a new section list from UserSearchList and AssinedUserList. Example: assigned
        /// user ids are 5 and 7, and the search returned users 5 and 9. The Searched section then
        /// holds only 9, and the Assigned section holds 5 and 7.
        /// </summary>
        public async Task UpdateListData()
        {
            ObservableCollection<GroupByUserAndGroupModel> results = new ObservableCollection<GroupByUserAndGroupModel>();

            if (UserSearchList != null && UserSearchList.Count > 0)
            {
                // With no assigned list loaded yet, the id list is empty, so every search result
                // is kept.
                var AssinedIds = AssinedUserList?.Select(x => x.UserId).ToList() ?? new List<long>();

                // Users who are already members are filtered out, so a user is never shown in both
                // sections at once.
                var searchUser = UserSearchList.Where(x => !AssinedIds.Contains(x.userId)).Distinct().ToList();
                if (searchUser.Count > 0)
                {
                    var search = new GroupByUserAndGroupModel("Searched Users");
                    foreach (var item in searchUser)
                    {
                        // Search rows carry the user id with ChatType true and IsCreated false.
                        // That is the only combination AddUserTGRCommandExicute accepts, and
                        // RemoveUserTGRCommandExicute rejects it.
                        search.Add(new UserAndGroupModel
                        {
                            Id = item.userId,
                            Name = item.fullName,
                            ChatType = true,
                            IsCreated = false
                        });
                    }
                    results.Add(search);
                }
            }

            if (AssinedUserList != null && AssinedUserList.Count > 0)
            {
                var Assigned = new GroupByUserAndGroupModel("Assigned Users");
                foreach (var item in AssinedUserList)
                {
                    // The logged-in user's own row gets IsCreated false, so
                    // RemoveUserTGRCommandExicute ignores it; every other member gets IsCreated
                    // true and can be removed. Both kinds of row use the assignment id, not the
                    // user id, as Id.
                    if (item.UserId == Constant.LoginModel.userId)
                    {
                        Assigned.Add(new UserAndGroupModel
                        {
                            Id = item.ChatUserGroupId,
                            Name = item.User.fullName,
                            ChatType = false,
                            IsCreated = false
                        });
                    }
                    else
                    {
                        Assigned.Add(new UserAndGroupModel
                        {
                            Id = item.ChatUserGroupId,
                            Name = item.User.fullName,
                            ChatType = false,
                            IsCreated = true
                        });
                    }
                }
                results.Add(Assigned);
            }

            // Assigning a new collection raises PropertyChanged, so the page rebinds to the
            // complete new set of sections.
            GroupedResult = results;
        }
        #endregion

        #region Command
        Command _SearchUserCommand;
        /// <summary>
        /// Created once on first access and then reused. The lambda does not await the returned
        /// task, so Execute returns at once while the search goes on asynchronously.
        /// </summary>
        public Command SearchUserCommand => _SearchUserCommand ??
            (_SearchUserCommand = new Command(() =>
            {
                SearchUserCommandExicute();
            }));

        /// <summary>
        /// Searches users by SearchUserText and merges the result into the sections. A body-level
        /// statusCode other than 200 leaves the lists as they were and shows no alert. A
        /// transport-level non-200 or a null response shows "Bad Request".
        /// </summary>
        private async Task SearchUserCommandExicute()
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }
            string Url = string.Empty;
            Rest_Response rest_Response = null;
            try
            {
                // This check sits inside the try block, so the finally block still calls
                // HideLoading even though ShowLoading has not run yet.
                if (string.IsNullOrEmpty(SearchUserText))
                {
                    UserDialogs.Instance.Alert("Please Enter User Name");
                    return;
                }
                UserDialogs.Instance.ShowLoading();
                rest_Response = await WebService.GetData($"Chat/SearchUser?searchTerm={SearchUserText}", true).ConfigureAwait(true);
                if (rest_Response != null)
                {
                    if (rest_Response.status_code == 200)
                    {
                        var response = JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<LoginModel>>>(rest_Response.response_body);
                        if (response.statusCode == 200)
                        {
                            // A fresh collection is built from the result, so earlier search
                            // results are replaced rather than added to. UpdateListData then drops
                            // anyone who is already assigned.
                            UserSearchList = new ObservableCollection<LoginModel>(response.result.ToList());
                            await UpdateListData();
                            return;
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Bad Request");
                        return;
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert("Bad Request");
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

        Command _RemoveUserTGRCommand;
        /// <summary>
        /// Created once. The command parameter is the tapped row, typed as UserAndGroupModel, and
        /// the returned task is not awaited.
        /// </summary>
        public Command RemoveUserTGRCommand => _RemoveUserTGRCommand ??
            (_RemoveUserTGRCommand = new Command<UserAndGroupModel>((UserAndGroupModel model) =>
            {
                RemoveUserTGRCommandExicute(model);
            }));

        /// <summary>
        /// Removes one member after the user answers Yes in the confirmation dialog. Only rows with
        /// IsCreated true and ChatType false pass the guard, which means assigned members other
        /// than the logged-in user; search rows and null do nothing. The connection check comes
        /// after the confirmation, so the dialog still appears when offline.
        /// </summary>
        private async Task RemoveUserTGRCommandExicute(UserAndGroupModel userAndGroupModel)
        {
            if (userAndGroupModel != null && userAndGroupModel.IsCreated && !userAndGroupModel.ChatType)
            {
                if (await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
                {
                    Title = "Confirm",
                    Message = $"Are you sure you want to remove {userAndGroupModel.Name} User ?",
                    OkText = "Yes",
                    CancelText = "No"
                }))
                {
                    if (!Constant.IsConnected)
                    {
                        await UserDialogs.Instance.AlertAsync("Internet not available");
                        return;
                    }
                    string Url = string.Empty;
                    Rest_Response rest_Response = null;
                    try
                    {
                        UserDialogs.Instance.ShowLoading();
                        // Id here is the ChatUserGroupId that UpdateListData put on assigned rows,
                        // so the request names the assignment row rather than the user.
                        Url = $"Chat/RemoveAssignedUser?Id={userAndGroupModel.Id}";
                        rest_Response = await WebService.DeleteData(null, Url, true).ConfigureAwait(true);
                        if (rest_Response != null)
                        {
                            if (rest_Response.status_code == 200)
                            {

                                var ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<string>>(rest_Response.response_body);
                                if (ResponseModel.statusCode == 200)
                                {
                                    // The members are reloaded before the alert, so both sections
                                    // redraw. A removed user who matched the last search reappears
                                    // under Searched Users, because UpdateListData no longer finds
                                    // that user's id among the assigned ids.
                                    await GetAllAssignedUsers();
                                    UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                                }
                                else
                                {
                                    UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                                }
                            }
                            else
                            {
                                UserDialogs.Instance.Alert("Bad Request");
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert("Bad Request");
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
            }
        }

        Command _AddUserTGRCommand;
        /// <summary>
        /// Created once. The parameter is the tapped row, and the returned task is not awaited.
        /// </summary>
        public Command AddUserTGRCommand => _AddUserTGRCommand ??
            (_AddUserTGRCommand = new Command<UserAndGroupModel>((UserAndGroupModel model) =>
            {
                AddUserTGRCommandExicute(model);
            }));

        /// <summary>
        /// Adds one searched user to Group. Only rows with ChatType true and IsCreated false pass,
        /// and UpdateListData gives that combination to search rows alone; assigned rows and null
        /// are ignored. The request body is a list that holds a single entry.
        /// </summary>
        private async Task AddUserTGRCommandExicute(UserAndGroupModel userAndGroupModel)
        {
            if (userAndGroupModel != null && !userAndGroupModel.IsCreated && userAndGroupModel.ChatType)
            {
                if (!Constant.IsConnected)
                {
                    await UserDialogs.Instance.AlertAsync("Internet not available");
                    return;
                }
                string Url = string.Empty;
                Rest_Response rest_Response = null;
                try
                {
                    var reqModel = new List<UserChatGroupModel>();

                    // On a search row Id is the user id, so it goes into UserId, while Group.Id
                    // supplies ChatGroupId.
                    reqModel.Add(new UserChatGroupModel
                    {
                        ChatGroupId = Group.Id,
                        UserId = userAndGroupModel.Id,
                    });
                    UserDialogs.Instance.ShowLoading();
                    Url = $"Chat/AssignedGroup";
                    rest_Response = await WebService.PostData(reqModel, Url, true).ConfigureAwait(true);
                    if (rest_Response != null)
                    {
                        if (rest_Response.status_code == 200)
                        {

                            var ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<string>>(rest_Response.response_body);
                            if (ResponseModel.statusCode == 200)
                            {
                                // After the reload, the added user's id is among the assigned ids,
                                // so UpdateListData moves that user from Searched Users to
                                // Assigned Users.
                                await GetAllAssignedUsers();
                                UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                            }
                            else
                            {
                                UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert("Bad Request");
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Bad Request");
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
        }

        Command _RemoveGroupTGRCommand;
        /// <summary>
        /// Created once. It takes no parameter because it always acts on Group.
        /// </summary>
        public Command RemoveGroupTGRCommand => _RemoveGroupTGRCommand ??
            (_RemoveGroupTGRCommand = new Command(() =>
            {
                RemoveGroupTGRCommandExicute();
            }));

        /// <summary>
        /// Deletes the whole group after confirmation. It runs only when Group is non-null,
        /// IsCreated is true and ChatType is false; otherwise nothing happens.
        /// </summary>
        private async Task RemoveGroupTGRCommandExicute()
        {
            if (Group != null && Group.IsCreated && !Group.ChatType)
            {
                if (await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
                {
                    Title = "Confirm",
                    Message = $"Are you sure you want to remove {Group.Name} Group ?",
                    OkText = "Yes",
                    CancelText = "No"
                }))
                {
                    if (!Constant.IsConnected)
                    {
                        await UserDialogs.Instance.AlertAsync("Internet not available");
                        return;
                    }
                    string Url = string.Empty;
                    Rest_Response rest_Response = null;
                    try
                    {
                        UserDialogs.Instance.ShowLoading();
                        Url = $"Chat/RemoveGroup?Id={Group.Id}";
                        rest_Response = await WebService.DeleteData(null, Url, true).ConfigureAwait(true);
                        if (rest_Response != null)
                        {
                            if (rest_Response.status_code == 200)
                            {

                                var ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<string>>(rest_Response.response_body);
                                if (ResponseModel.statusCode == 200)
                                {
                                    // The page is popped first. The server's message is then shown
                                    // through a call dispatched to the main thread.
                                    await Navigation.PopAsync();
                                    await Device.InvokeOnMainThreadAsync(() =>
                                    {
                                        UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                                    });

                                }
                                else
                                {
                                    UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                                }
                            }
                            else
                            {
                                UserDialogs.Instance.Alert("Bad Request");
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert("Bad Request");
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
            }
        }
        #endregion
    }
}
