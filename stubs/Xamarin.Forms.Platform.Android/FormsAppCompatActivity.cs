// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication makes the app current, starts it
// and shows its main page on the headless device; when the activity is stopped the app goes to sleep (SendSleep, which
// saves Application.Properties).
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : Activity
	{
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		Application application;

		protected void LoadApplication (Application application)
		{
			this.application = application;
			Application.Current = application;
			application.SendStart ();
			HeadlessDevice.Current.Show (application);
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			application?.SendSleep ();
		}
	}
}
