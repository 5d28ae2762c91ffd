// Stand-in for third-party namespaces the app imports but takes no type from.
namespace Android.Gms.Maps.Model.Internal { internal static class NamespaceMarker { } }
namespace Com.Google.Maps.Android.UI { internal static class NamespaceMarker { } }
namespace Com.Nostra13.Universalimageloader.Cache.Memory.Impl { internal static class NamespaceMarker { } }
namespace Com.Nostra13.Universalimageloader.Utils { internal static class NamespaceMarker { } }
namespace Com.Onesignal { internal static class NamespaceMarker { } }
namespace FFImageLoading.Views { internal static class NamespaceMarker { } }
namespace Google.Android.Material.AppBar { internal static class NamespaceMarker { } }
namespace Google.Android.Material.Card { internal static class NamespaceMarker { } }
namespace GoogleMaps.Utility { internal static class NamespaceMarker { } }
namespace GoogleMaps.Utility.Model { internal static class NamespaceMarker { } }
namespace SuaveControls.FloatingActionButton { internal static class NamespaceMarker { } }
namespace ZXing { internal static class NamespaceMarker { } }
namespace ZXing.Common { internal static class NamespaceMarker { } }
namespace ZXing.Net.Mobile.Android { internal static class NamespaceMarker { } }
