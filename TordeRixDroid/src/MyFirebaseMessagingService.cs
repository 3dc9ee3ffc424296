/*
 * Receives Firebase push messages and turns them into local notifications, and registers the
 * device's token with an Azure Notification Hub. OnMessageReceived splits the body on semicolons
 * and uses the first field to pick a layout, then may call SendLocalNotification.
 * SendLocalNotification posts the alert and passes the same text to SaveNewNotification, which
 * stores it in App.Database and announces it over MessagingCenter. OnNewToken registers the token
 * under App.SubscriptionTags and keeps it in the Forms application properties.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Tasks;
using Android.OS;
using Xamarin.Forms;
using Android.Util;
using Android.Media;
using Android.Graphics;
using Firebase.Messaging;
using System.Linq;
using WindowsAzure.Messaging;
using AndroidX.Core.App;
using NotificationCompat = AndroidX.Core.App.NotificationCompat;
using TordeRix.Models;

namespace TordeRix.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]

    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);

            try
            {

                var body = string.Empty;
                // The notification payload's body is used when present; otherwise the first value
                // of the data dictionary is used, which is where the hub's template message
                // arrives.
                if (message.GetNotification() != null)
                    body = message.GetNotification().Body;
                else
                    body = message.Data.Values.First();

                // Fields are read by fixed position, and the meaning of each field depends on the
                // number in field 0.
                String[] str = body.Split(";");
                int taskQty;
                // A body whose first field is not an integer is shown whole. An integer other than
                // 1, 2 or 3 shows nothing.
                if (int.TryParse(str[0], out taskQty))
                {
                    // Example: "3;A;B;hi;G;42" shows "G-AB: hi", but only when App.groupID is "0"
                    // and the logged-in user id is 42.
                    if (taskQty == 3)
                    {
                        var testuserid = str[5];
                        if (App.groupID == 0.ToString())
                        {
                            if (testuserid == Global.Constant.LoginModel.userId.ToString())
                            {
                                SendLocalNotification(str[4] + "-" + str[1] + str[2] + ": " + str[3]);
                            }
                        }

                        // The group chat refresh message is sent whether or not an alert was
                        // shown.
                        MessagingCenter.Send<string>("GroupChat", "RefreashedChatList");
                    }
                    else if (taskQty == 2)
                    {
                        // Example: "2;A;B;hi;42" shows "AB: hi", but only when App.chatuserid is
                        // "0" and the logged-in user id is 42.
                        var testuserid = str[4];
                        if (App.chatuserid == 0.ToString())
                        {

                            if (testuserid == Global.Constant.LoginModel.userId.ToString())
                            {
                                SendLocalNotification(str[1] + str[2] + ": " + str[3]);
                            }

                        }

                        MessagingCenter.Send<string>("UserChat", "RefreashedChatList");
                    }
                    else if (taskQty == 1)
                    {
                        // Only field 1 is shown, and any later fields are ignored.
                        SendLocalNotification(str[1]);
                    }
                }
                else
                {
                    SendLocalNotification(body);

                }


            }
            catch (Exception ex)
            {
            }
        }
        public void SendLocalNotification(string body)
        {
            try
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTop reuses a running MainActivity and removes any activities above it, so
                // tapping the alert does not stack new copies.
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("message", body);

                // Request code 0 with OneShot means the pending intent can be sent only once.
                // UpdateCurrent puts the new message into one still pending from an earlier alert.
                var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

                // BigTextStyle lets a long body expand instead of being cut to one line.
                var notificationBuilder = new NotificationCompat.Builder(this, "qiiqnotify")
                                                    .SetContentText(body)
                                                    .SetStyle(new NotificationCompat.BigTextStyle().BigText(body))
                                                     .SetAutoCancel(true)
                                                     .SetContentIntent(pendingIntent);
                notificationBuilder.SetColorized(true);
                notificationBuilder.SetSmallIcon(Resource.Drawable.qiiqicon);
                // Android 8.0 (API 26) and later post notifications through a channel.
                if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                {
                    notificationBuilder.SetChannelId("qiiqnotify");
                }
                var notificationManager = NotificationManager.FromContext(this);

                // Every alert uses id 0, so each new one replaces the previous one in the tray,
                // while the text is still saved to the database below.
                notificationManager.Notify(0, notificationBuilder.Build());
                SaveNewNotification(body);
            }
            catch (Exception ex)
            {
            }

        }
        public override void OnNewToken(string token)
        {
            SendRegistrationToServer1(token);
        }

        private void SendRegistrationToServer1(string token)
        {
            try
            {
                // Hub name and listen-only connection string for the device registration.
                NotificationHub hub = new NotificationHub("qiiqnotify", "Endpoint=sb://notificationhub.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_LISTEN_ACCESS_KEY", this);
                // The PNSHandle of the native registration is passed as the registration id for
                // the template registration that follows.
                var regID = hub.Register(token, App.SubscriptionTags).PNSHandle;
                // The template puts messageParam under data.message, so template pushes reach
                // OnMessageReceived with no notification payload.
                hub.RegisterTemplate(regID, "defaultTemplate",

              "{\"data\":{\"message\":\"$(messageParam)\"}}", App.SubscriptionTags);


                // The token is kept under the "Fcmtocken" key and persisted.
                Xamarin.Forms.Application.Current.Properties["Fcmtocken"] = token;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("qiiqnotify", "Error registering device: " + ex.Message);
            }
        }

        // Static, and it stores each message with a bell icon and the local creation time before
        // it signals "AlertNotification" subscribers.
        public static void SaveNewNotification(string message)
        {
            try
            {
                var newNotification = new NotificationModel();
                newNotification.Icon = "Iconbell.png";
                newNotification.Notification = message;
                newNotification.Createdate = DateTime.Now;

                App.Database.SaveNewNotificationAsync(newNotification);
                MessagingCenter.Send<object>("AlertNotification", "AlertNotification");
            }
            catch (Exception ex)
            {
            }

        }
    }
}
