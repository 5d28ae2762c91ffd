// Stand-in for platform namespaces (and `using static` classes) the app imports but takes nothing from.
namespace Android.Hardware { internal static class NamespaceMarker { } }
namespace Android.OS.Storage { internal static class NamespaceMarker { } }
namespace Android.Views.Animations { internal static class NamespaceMarker { } }
namespace Android.Views.InputMethods { internal static class NamespaceMarker { } }
namespace Android.Renderscripts { public static class Sampler { } }
namespace Android.Net.Http { public static class SslCertificate { } }
namespace Java.Interop { internal static class NamespaceMarker { } }
namespace Java.Net { internal static class NamespaceMarker { } }
namespace Java.Security { internal static class NamespaceMarker { } }
namespace Javax.Crypto.Interfaces { internal static class NamespaceMarker { } }
namespace Org.Json { internal static class NamespaceMarker { } }
