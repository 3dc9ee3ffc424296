// Stands in for Rg.Plugins.Popup: PopupPage, PopupNavigation.Instance (the popup stack, push/pop and
// their four events), the static PopupNavigation.PushAsync, and INavigation.RemovePopupPageAsync.
// Popups are pushed and popped on Xamarin.Forms' main thread, and each gets Appearing when pushed
// and Disappearing when popped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// A popup here is only an entry in a list, and pushing never puts a page on screen. The
    /// animate flag is only carried in the event arguments. Rg.Plugins.Popup shows the pushed page
    /// over the app and plays its animation when animate is true.
    /// </summary>
    public class PopupPage : ContentPage { }
}

namespace Rg.Plugins.Popup.Events
{
    public class PopupNavigationEventArgs : EventArgs
    {
        public PopupNavigationEventArgs(PopupPage page, bool isAnimated)
        {
            Page = page;
            IsAnimated = isAnimated;
        }

        public PopupPage Page { get; }
        public bool IsAnimated { get; }
    }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        event EventHandler<PopupNavigationEventArgs> Pushing;
        event EventHandler<PopupNavigationEventArgs> Pushed;
        event EventHandler<PopupNavigationEventArgs> Popping;
        event EventHandler<PopupNavigationEventArgs> Popped;

        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();

        public static Task PushAsync(PopupPage page, bool animate = true) => Instance.PushAsync(page, animate);
    }

    class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();

        public event EventHandler<PopupNavigationEventArgs> Pushing;
        public event EventHandler<PopupNavigationEventArgs> Pushed;
        public event EventHandler<PopupNavigationEventArgs> Popping;
        public event EventHandler<PopupNavigationEventArgs> Popped;

        public IReadOnlyList<PopupPage> PopupStack { get { lock (stack) return stack.ToArray(); } }

        public Task PushAsync(PopupPage page, bool animate = true) => OnMainThread(() =>
        {
            lock (stack)
                if (stack.Contains(page)) throw new InvalidOperationException("The page has been pushed already.");
            Pushing?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            lock (stack) stack.Add(page);
            page.SendAppearing();
            Pushed?.Invoke(this, new PopupNavigationEventArgs(page, animate));
        });

        public Task PopAsync(bool animate = true) => OnMainThread(() =>
        {
            var page = PopupStack.LastOrDefault() ?? throw new InvalidOperationException("No page in PopupStack.");
            Remove(page, animate);
        });

        public Task PopAllAsync(bool animate = true) => OnMainThread(() =>
        {
            if (PopupStack.Count == 0) throw new InvalidOperationException("No page in PopupStack.");
            foreach (var page in PopupStack.Reverse())
                Remove(page, animate);
        });

        public Task RemovePageAsync(PopupPage page, bool animate = true) => OnMainThread(() =>
        {
            if (!PopupStack.Contains(page)) throw new InvalidOperationException("The page has not been pushed yet or has been removed already.");
            Remove(page, animate);
        });

        static Task OnMainThread(Action action)
        {
            if (Device.IsInvokeRequired) return Device.InvokeOnMainThreadAsync(action);
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception e)
            {
                return Task.FromException(e);
            }
        }

        void Remove(PopupPage page, bool animate)
        {
            Popping?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            lock (stack) stack.Remove(page);
            page.SendDisappearing();
            Popped?.Invoke(this, new PopupNavigationEventArgs(page, animate));
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task RemovePopupPageAsync(this INavigation navigation, PopupPage page, bool animate = true) =>
            Services.PopupNavigation.Instance.RemovePageAsync(page, animate);
    }
}

namespace Rg.Plugins.Popup.Animations
{
    static class NamespaceMarker { }
}
