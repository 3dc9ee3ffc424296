/*
 * Shows the new notifications read from the local App.Database and chooses between the list and an
 * empty message. The constructor starts GetNotificationList on a background task without waiting
 * for it; until that finishes, the list flag is true and the empty-message flag false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TordeRix.Models;
using TordeRix.Views;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class NotificationViewModel : BaseViewModel
    {
        #region constructor
        public NotificationViewModel()
        {
            Task.Run(async () =>
            {
                await GetNotificationList();
            });
        }
        #endregion
         
        #region property

        /// <summary>
        /// property: notificationList
        /// declare: private
        /// type: List<NotificationModel>
        /// default: new List<NotificationModel>()
        /// set: notificationList
        /// </summary>
        private List<NotificationModel> _notificationModels = new List<NotificationModel>();
        /// <summary>
        /// The setter raises the change itself, so replacing the list refreshes bindings while
        /// adding items to the existing List does not.
        /// </summary>
        public List<NotificationModel> notificationList {
            get
            {
                return _notificationModels;
            }
            set
            {
                _notificationModels = value;
                OnPropertyChanged("notificationList");
            }
        }
        /// <summary>
        /// property: IsShowNotificationList
        /// declare: private
        /// type: bool
        /// default: true
        /// set: IsShowNotificationList
        /// </summary>
        
        public bool IsShowNotificationList
        {
            get { return isShowNotificationlist; }
            set
            {
                SetProperty(ref isShowNotificationlist, value);
            }
        }
        private bool isShowNotificationlist = true;

        /// <summary>
        /// property: IsShowEmptyMessage
        /// declare: private
        /// type: bool
        /// default: false
        /// set: IsShowEmptyMessage
        /// </summary>
        public bool IsShowEmptyMessage
        {
            get { return isShowEmptyMessage; }
            set
            {
                SetProperty(ref isShowEmptyMessage, value);
            }
        }
        private bool isShowEmptyMessage;
        #endregion

        #region Private function 
        /// <summary>
        /// GetNotificationList
        /// </summary>
        public async Task GetNotificationList()
        {
            // Assigning through the property raises notificationList's change notification before
            // the flags are set.
            notificationList = await App.Database.GetAllNewNotification();
            // A null result and an empty list both hide the list and show the empty message; only
            // a non-empty list shows the list.
            if (notificationList == null)
            {
                IsShowNotificationList = false;
                IsShowEmptyMessage = true;
            }
            else
            {
                if (notificationList.Count == 0)
                {
                    IsShowNotificationList = false;
                    IsShowEmptyMessage = true;
                }
                else
                {
                    IsShowNotificationList = true;
                    IsShowEmptyMessage = false;
                }
            }
        }
        #endregion
    }
}
