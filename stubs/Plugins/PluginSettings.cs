// Stands in for the namespace Plugin.Settings, which the app only imports (nothing of it is used).
namespace Plugin.Settings
{
    static class NamespaceMarker { }
}
