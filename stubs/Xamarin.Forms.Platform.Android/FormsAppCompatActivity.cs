// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication makes the app current, starts it
// and shows its main page on the headless device.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : Activity
	{
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		protected void LoadApplication (Application application)
		{
			Application.Current = application;
			application.SendStart ();
			HeadlessDevice.Current.Show (application);
		}
	}
}
