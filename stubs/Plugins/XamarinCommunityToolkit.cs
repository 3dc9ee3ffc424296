// Stands in for the Xamarin.CommunityToolkit namespaces the app only imports (nothing of them is used).
namespace Xamarin.CommunityToolkit.Extensions { static class NamespaceMarker { } }
namespace Xamarin.CommunityToolkit.UI.Views { static class NamespaceMarker { } }
namespace Xamarin.CommunityToolkit.UI.Views.Options { static class NamespaceMarker { } }
namespace Xamarin.CommunityToolkit.Effects { static class NamespaceMarker { } }
namespace Xamarin.CommunityToolkit.Helpers { static class NamespaceMarker { } }
