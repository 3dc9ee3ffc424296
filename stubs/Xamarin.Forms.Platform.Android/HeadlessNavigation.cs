// Stand-in for the Android platform's global navigation (Application.NavigationProxy.Inner): it keeps the modal stack and,
// like Android, accepts no PushAsync/PopAsync outside a NavigationPage.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms.Platform.Android
{
	sealed class HeadlessNavigation : INavigation
	{
		readonly HeadlessDevice device;
		readonly List<Page> modals = new List<Page> ();

		public HeadlessNavigation (HeadlessDevice device) { this.device = device; }

		public IReadOnlyList<Page> ModalStack => modals.ToArray ();

		public IReadOnlyList<Page> NavigationStack => Array.Empty<Page> ();

		internal void Clear () => modals.Clear ();

		public Task PushModalAsync (Page modal) => PushModalAsync (modal, true);

		/// <summary>
		/// The animated argument is ignored: the page is added and the screen refreshed at once,
		/// where Android animates the modal page in when it is true.
		/// </summary>
		public Task PushModalAsync (Page modal, bool animated) => device.InvokeAsync (() => {
			modals.Add (modal);
			device.Changed ();
		});

		public Task<Page> PopModalAsync () => PopModalAsync (true);

		public Task<Page> PopModalAsync (bool animated) => device.InvokeAsync (() => {
			if (modals.Count == 0)
				throw new InvalidOperationException ("The modal stack is empty.");
			var page = modals [modals.Count - 1];
			modals.RemoveAt (modals.Count - 1);
			device.Changed ();
			return page;
		});

		static Exception NotGlobal (string method) => new InvalidOperationException ($"{method} is not supported globally on Android, please use a NavigationPage.");

		public Task PushAsync (Page page) => throw NotGlobal ("PushAsync");
		public Task PushAsync (Page page, bool animated) => throw NotGlobal ("PushAsync");
		public Task<Page> PopAsync () => throw NotGlobal ("PopAsync");
		public Task<Page> PopAsync (bool animated) => throw NotGlobal ("PopAsync");
		public Task PopToRootAsync () => throw NotGlobal ("PopToRootAsync");
		public Task PopToRootAsync (bool animated) => throw NotGlobal ("PopToRootAsync");
		public void InsertPageBefore (Page page, Page before) => throw NotGlobal ("InsertPageBefore");
		public void RemovePage (Page page) => throw NotGlobal ("RemovePage");
	}
}
