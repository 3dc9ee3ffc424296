// Stands in for Acr.UserDialogs (the IUserDialogs members the app calls).
// What the dialogs show is kept in UserDialogs.Shown for a test to read. The device user's part:
// UserDialogs.ConfirmAnswer (default false: the confirm is cancelled) answers confirms;
// an alert stays open until its ShownDialog.TapOk() is called, or is answered Ok at once while
// UserDialogs.AlertOk is true (default false: the user leaves it alone).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        static readonly List<ShownDialog> shown = new List<ShownDialog>();

        public static IUserDialogs Instance { get; set; } = new HeadlessUserDialogs();

        /// <summary>The user's answer to every confirm (true: Ok/Yes). Default: cancelled.</summary>
        public static bool ConfirmAnswer { get; set; }

        /// <summary>True: the user taps Ok on each alert as it is shown.</summary>
        public static bool AlertOk { get; set; }

        /// <summary>Every alert, confirm, toast and loading shown, oldest first.</summary>
        public static ShownDialog[] Shown { get { lock (shown) return shown.ToArray(); } }

        public static bool IsLoading { get { lock (shown) return shown.Any(d => d.Kind == "Loading" && d.IsOpen); } }

        internal static ShownDialog Show(string kind, string title, string message, string okText, string cancelText, Action<bool> onClose)
        {
            var dialog = new ShownDialog(kind, title, message, okText, cancelText, onClose);
            lock (shown) shown.Add(dialog);
            return dialog;
        }
    }

    /// <summary>One dialog as it was shown.</summary>
    public class ShownDialog : IDisposable
    {
        readonly Action<bool> onClose;

        internal ShownDialog(string kind, string title, string message, string okText, string cancelText, Action<bool> onClose)
        {
            Kind = kind; Title = title; Message = message; OkText = okText; CancelText = cancelText;
            this.onClose = onClose;
            IsOpen = true;
        }

        public string Kind { get; }
        public string Title { get; }
        public string Message { get; }
        public string OkText { get; }
        public string CancelText { get; }
        public bool IsOpen { get; private set; }
        /// <summary>The user's answer, once answered (true: Ok/Yes).</summary>
        public bool? Answer { get; private set; }

        /// <summary>The user taps Ok.</summary>
        public void TapOk() => Close(true);

        internal void Close(bool answer)
        {
            lock (this)
            {
                if (!IsOpen) return;
                IsOpen = false;
                Answer = answer;
            }
            onClose?.Invoke(answer);
        }

        /// <summary>The app closes the dialog: no answer.</summary>
        public void Dispose() => IsOpen = false;
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message);
        IDisposable Alert(AlertConfig config);
        Task AlertAsync(string message);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IDisposable Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText);
        IDisposable Toast(string message);
    }

    class HeadlessUserDialogs : IUserDialogs
    {
        public IDisposable Alert(string message) => Alert(new AlertConfig { Message = message });

        public IDisposable Alert(AlertConfig config)
        {
            var dialog = UserDialogs.Show("Alert", null, config.Message, config.OkText, null, ok => config.OnAction?.Invoke());
            if (UserDialogs.AlertOk) dialog.TapOk();
            return dialog;
        }

        public Task AlertAsync(string message)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Alert(new AlertConfig { Message = message, OnAction = () => done.TrySetResult(true) });
            return done.Task;
        }

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            HideLoading();
            UserDialogs.Show("Loading", title, null, null, null, null);
        }

        public void HideLoading()
        {
            foreach (var dialog in UserDialogs.Shown.Where(d => d.Kind == "Loading" && d.IsOpen))
                dialog.Dispose();
        }

        public IDisposable Confirm(ConfirmConfig config)
        {
            var dialog = UserDialogs.Show("Confirm", config.Title, config.Message, config.OkText, config.CancelText, answer => config.OnAction?.Invoke(answer));
            // The confirm is answered before Confirm returns, with ConfirmAnswer, so OnAction runs
            // synchronously on the caller's thread; the real library shows the dialog and calls
            // OnAction only when the user taps a button.
            dialog.Close(UserDialogs.ConfirmAnswer);
            return dialog;
        }

        public Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var action = config.OnAction;
            config.OnAction = answer => { action?.Invoke(answer); done.TrySetResult(answer); };
            Confirm(config);
            return done.Task;
        }

        public Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText) =>
            ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText, CancelText = cancelText });

        /// <summary>
        /// The toast is recorded as a dialog that never closes by itself, so it stays IsOpen; real
        /// Acr.UserDialogs toasts disappear after their display duration.
        /// </summary>
        public IDisposable Toast(string message) => UserDialogs.Show("Toast", null, message, null, null, null);
    }

    public class AlertConfig
    {
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public Action OnAction { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public Action<bool> OnAction { get; set; }

        public ConfirmConfig UseYesNo()
        {
            OkText = "Yes";
            CancelText = "No";
            return this;
        }

        public ConfirmConfig SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public class ToastConfig
    {
        public static ToastPosition DefaultPosition { get; set; } = ToastPosition.Bottom;
    }

    public enum ToastPosition { Top, Bottom }

    public enum MaskType { Black }
}
