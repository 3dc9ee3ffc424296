// Stand-in for Xamarin.Forms.Platform.Android's Forms class and platform services: Forms.Init puts the headless device into
// Device.PlatformServices (main thread, timers, RuntimePlatform "Android", assemblies, named sizes ...), sets the phone idiom,
// registers the system resources provider and the exported renderers.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }

		/// <summary>The activity given to Init.</summary>
		public static Context Context { get; private set; }

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new HeadlessPlatformServices (HeadlessDevice.Current);
			Device.Info = new HeadlessDeviceInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, HeadlessResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			IsInitialized = true;
		}
	}

	sealed class HeadlessResourcesProvider : ISystemResourcesProvider
	{
		/// <summary>
		/// An empty dictionary, so the Device.Styles keys (such as TitleStyle) that Xamarin.Forms'
		/// Android resources provider fills are not found here.
		/// </summary>
		public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
	}

	sealed class HeadlessDeviceInfo : DeviceInfo
	{
		/// <summary>
		/// A fixed 1080 by 1920 screen at scale 1, where Xamarin.Forms on Android reads the
		/// device's display metrics.
		/// </summary>
		public override Size PixelScreenSize => new Size (1080, 1920);
		public override Size ScaledScreenSize => new Size (1080, 1920);
		public override double ScalingFactor => 1;
	}

	sealed class HeadlessTicker : Ticker
	{
		readonly HeadlessDevice device;
		Timer timer;

		public HeadlessTicker (HeadlessDevice device) { this.device = device; }

		protected override void EnableTimer () => timer = new Timer (_ => device.BeginInvokeOnMainThread (() => SendSignals ()), null, 16, 16);

		protected override void DisableTimer ()
		{
			timer?.Dispose ();
			timer = null;
		}
	}

	sealed class HeadlessPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();
		readonly HeadlessDevice device;

		public HeadlessPlatformServices (HeadlessDevice device) { this.device = device; }

		public bool IsInvokeRequired => !device.IsMainThread;

		public string RuntimePlatform => Device.Android;

		/// <summary>
		/// Always Light, where Xamarin.Forms on Android follows the system's night mode.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action) => device.BeginInvokeOnMainThread (action);

		public Ticker CreateTicker () => new HeadlessTicker (device);

		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

		public string GetHash (string input) => GetMD5Hash (input);

		public string GetMD5Hash (string input) => Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (input))).ToLowerInvariant ();

		/// <summary>Text sizes in sp, from Material Design's type scale.</summary>
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 12;
			case NamedSize.Medium: return 16;
			case NamedSize.Large: return 20;
			case NamedSize.Body: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Header: return 96;
			case NamedSize.Subtitle: return 16;
			case NamedSize.Title: return 24;
			default: return 14;
			}
		}

		public Color GetNamedColor (string name) => Color.Default;

		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			var response = await http.GetAsync (uri, cancellationToken).ConfigureAwait (false);
			response.EnsureSuccessStatusCode ();
			return await response.Content.ReadAsStreamAsync (cancellationToken).ConfigureAwait (false);
		}

		public IIsolatedStorageFile GetUserStoreForApplication () => new HeadlessStorage ();

		public void OpenUriAction (Uri uri) => device.OpenUri (uri);

		public void StartTimer (TimeSpan interval, Func<bool> callback) => device.StartTimer (interval, callback);

		/// <summary>Ends the activity, as the back button on the last page would.</summary>
		public void QuitApplication () => (Forms.Context as global::Android.App.Activity)?.Finish ();

		/// <summary>No native views here: a view has no size of its own.</summary>
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);
	}

	/// <summary>The app's private storage: a folder under the temp directory.</summary>
	sealed class HeadlessStorage : IIsolatedStorageFile
	{
		static readonly string root = Path.Combine (Path.GetTempPath (), "TordeRix.Droid", "files");

		static string Full (string path) => Path.Combine (root, path);

		public Task CreateDirectoryAsync (string path)
		{
			Directory.CreateDirectory (Full (path));
			return Task.CompletedTask;
		}

		public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));

		public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));

		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share)
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Full (path)));
			return Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
		}
	}
}
