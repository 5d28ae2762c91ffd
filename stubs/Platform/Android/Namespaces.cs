// Stand-in for Mono.Android: the namespaces Core_2 imports. Their types are added where the app calls them.
namespace Android.App { internal static class NamespaceMarker { } }
namespace Android.Content { internal static class NamespaceMarker { } }
namespace Android.Content.PM { internal static class NamespaceMarker { } }
namespace Android.OS { internal static class NamespaceMarker { } }
namespace Android.Util { internal static class NamespaceMarker { } }
