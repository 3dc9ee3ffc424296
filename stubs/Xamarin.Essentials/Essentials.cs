// Stands in for Xamarin.Essentials (the served reference assembly throws on plain .NET): the members the app
// calls of DeviceInfo, SecureStorage, DeviceDisplay, AppInfo and MainThread, and the Permissions class that is
// imported with `using static`. SecureStorage keeps its values in memory for the life of the process.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum DeviceType { Unknown, Physical, Virtual }

    public static class DeviceInfo
    {
        public static DeviceType DeviceType => DeviceType.Physical;
    }

    public static class SecureStorage
    {
        static readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

        public static Task<string> GetAsync(string key) => Task.FromResult(values.TryGetValue(key, out var value) ? value : null);

        public static Task SetAsync(string key, string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            values[key] = value;
            return Task.CompletedTask;
        }

        public static void RemoveAll() => values.Clear();
    }

    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { get; set; }
    }

    /// <summary>The app's version and build, read from the app assembly ("TordeRix").</summary>
    public static class AppInfo
    {
        static Assembly App =>
            AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "TordeRix") ?? Assembly.GetEntryAssembly();

        public static string VersionString =>
            App.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion.Split('+')[0] ?? App.GetName().Version.ToString(3);

        public static string BuildString => App.GetName().Version.Build.ToString();
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => Xamarin.Forms.Device.BeginInvokeOnMainThread(action);
    }

    public static class Permissions { }
}
