// Stands in for Syncfusion.Licensing (SyncfusionLicenseProvider.RegisterLicense).
// No licence key is made here: the stand-in only records what is registered and accepts no key as valid.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>The key last registered (recorded, never validated).</summary>
        public static string RegisteredKey { get; private set; }

        public static void RegisterLicense(string licenseKey) => RegisteredKey = licenseKey;
    }
}
