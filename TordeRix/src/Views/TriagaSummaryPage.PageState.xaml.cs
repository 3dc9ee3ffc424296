/*
 * Declares a private nested holder pairing an object array with a page reference.
 */
using Xamarin.Forms;

namespace TordeRix.Views {
	public partial class TriagaSummaryPage : ContentPage {
		private sealed class PageState {
			internal object[] parentValues;
			internal TriagaSummaryPage root;

			public PageState() {
			}
		}
	}
}
