// Stand-in for the smaller Mono.Android namespaces the app calls: Android.Net.Uri, Android.Text
// (spans keep their clickable parts), Android.Util, Android.Locations (the position is what the phone
// sets with LocationManager.SetPosition), Android.Provider, Android.Manifest, Android.Media,
// Android.Preferences, Android.Telephony, Android.Accounts, Android.Webkit, Android.Resource.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		Uri(string v) { m_Value = v ?? ""; }
		string Value => (string)m_Value;
		public static Uri Parse(string s) => new Uri(s);
		public static Uri FromFile(Java.IO.File f) => new Uri("file://" + f.AbsolutePath);
		public string Scheme => Value.Contains(':') ? Value.Substring(0, Value.IndexOf(':')) : null;
		public string Path => Scheme == "file" ? Value.Substring(7) : System.Uri.TryCreate(Value, UriKind.Absolute, out var u) ? u.AbsolutePath : Value;
	}
}

namespace Android.Text
{
	public enum SpanTypes { ExclusiveExclusive = 33, InclusiveInclusive = 18 }

	public interface IEditable : Java.Lang.ICharSequence { }

	class Editable : Java.Lang.String, IEditable { public Editable(string s) : base(s) { } }

	public class SpannableStringBuilder : Java.Lang.Object, IEditable
	{
		public SpannableStringBuilder(string text) { m_Value = text ?? ""; }
		public List<(Java.Lang.Object Span, int Start, int End)> Spans { get; } = new List<(Java.Lang.Object, int, int)>();
		/// <summary>
		/// The flags are ignored and spans are only listed in the order they are set, where Android
		/// applies the flags when text around a span is edited.
		/// </summary>
		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));
		public int Length() => ToString().Length;
	}


	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public Java.Lang.ICharSequence Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(IEditable e) { Editable = e; }
		public IEditable Editable { get; }
	}

	public static class TextUtils
	{
		public enum TruncateAt { None = -1, Start = 0, Middle = 1, End = 2, Marquee = 3 }
	}

}

namespace Android.Text.Method
{
	public interface IMovementMethod { }
	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static IMovementMethod Instance { get; } = new LinkMovementMethod();
	}
}

namespace Android.Text.Style
{
	public abstract class ClickableSpan : Java.Lang.Object
	{
		public abstract void OnClick(Android.Views.View widget);
	}
	public class StyleSpan : Java.Lang.Object { public StyleSpan(Android.Graphics.TypefaceStyle style) { } }
	public class ForegroundColorSpan : Java.Lang.Object { public ForegroundColorSpan(Android.Graphics.Color color) { } }
}

namespace Android.Util
{
	public enum ComplexUnitType { Sp = 2 }
	[Flags] public enum Base64Flags { Default = 0 }

	public static class Base64
	{
		/// <summary>
		/// The flags are ignored, so Default gives one unbroken line, where Android's Default wraps
		/// the output with line breaks.
		/// </summary>
		public static string EncodeToString(byte[] input, Base64Flags flags) => Convert.ToBase64String(input);
		public static byte[] Decode(string s, Base64Flags flags) => Convert.FromBase64String(s);
	}

	public class Size : Java.Lang.Object
	{
		public Size(int w, int h) { Width = w; Height = h; }
		public int Width { get; }
		public int Height { get; }
	}
}

namespace Android.Locations
{
	public enum Accuracy { NoRequirement = 0 }
	public enum Power { NoRequirement = 0 }
	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

	public class Criteria : Java.Lang.Object
	{
		public Accuracy Accuracy { get; set; }
		public Power PowerRequirement { get; set; }
	}

	public class Location : Java.Lang.Object
	{
		public Location(string provider) { Provider = provider; }
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public interface ILocationListener
	{
		void OnLocationChanged(Location location);
		void OnProviderDisabled(string provider);
		void OnProviderEnabled(string provider);
		void OnStatusChanged(string provider, [Android.Runtime.GeneratedEnum] Availability status, Bundle extras);
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string NetworkProvider = "network";
		static readonly List<ILocationListener> s_Listeners = new List<ILocationListener>();
		// The phone's position (null until the phone sets one) and whether location is switched on.
		public static Location Position { get; private set; }
		public static bool Enabled { get; set; } = true;
		public static event Action<Location> PositionChanged;

		// The phone is at (lat, lon): listeners hear it on the main queue.
		public static void SetPosition(double latitude, double longitude)
		{
			var l = new Location(NetworkProvider) { Latitude = latitude, Longitude = longitude };
			Position = l;
			List<ILocationListener> listeners;
			lock (s_Listeners) listeners = s_Listeners.ToList();
			MainQueue.Post(() => { foreach (var li in listeners) li.OnLocationChanged(l); PositionChanged?.Invoke(l); });
		}

		/// <summary>
		/// Answers alike for every provider name, where Android checks the named provider.
		/// </summary>
		public bool IsProviderEnabled(string provider) => Enabled;
		/// <summary>
		/// minTime and minDistance are ignored here, where Android uses them to space out updates.
		/// A listener that is already registered is kept only once.
		/// </summary>
		public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
		{
			lock (s_Listeners) if (!s_Listeners.Contains(listener)) s_Listeners.Add(listener);
			var p = Position;
			if (p != null) MainQueue.Post(() => listener.OnLocationChanged(p));
		}
		public void RemoveUpdates(ILocationListener listener) { lock (s_Listeners) s_Listeners.Remove(listener); }
	}
}

namespace Android.Provider
{
	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE", ExtraOutput = "output";
		public static class Images
		{
			public static class Media
			{
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
				public static class InterfaceConsts { public const string Data = "_data"; }
			}
		}
	}

	public static class Settings
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public static class Secure
		{
			public const string AndroidId = "android_id";
			/// <summary>
			/// Gives one fixed ID for AndroidId and null for every other name, where Android reads
			/// the device's settings.
			/// </summary>
			public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? "5f2b7e0c9a1d4e36" : null;
		}
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION", AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION",
				Camera = "android.permission.CAMERA", ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
		}
	}

	// The platform's own resource numbers.
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332, Text1 = 16908308, List = 16908298;
			internal static int ByName(string name) =>
				typeof(Id).GetFields().FirstOrDefault(f => f.Name.Equals(name.Replace("_", ""), StringComparison.OrdinalIgnoreCase)) is System.Reflection.FieldInfo f ? (int)f.GetValue(null) : 0;
		}
		public static class Layout
		{
			public const int SimpleListItemSingleChoice = 17367055, SelectDialogSingleChoice = 17367058, SimpleSpinnerItem = 17367048;
		}
		public static class Animation
		{
			public const int SlideInLeft = 17432578;
		}
	}
}

namespace Android.Media
{
	public enum RingtoneType { Notification = 2 }
	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences(Context c) => c.GetSharedPreferences(Android.App.Application.PackageNameValue + "_preferences", FileCreationMode.Private);
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		public string Line1Number => "";
	}
}

namespace Android.Accounts
{
	public class Account : Java.Lang.Object
	{
		public Account(string name, string type) { Name = name; Type = type; }
		public string Name { get; }
		public string Type { get; }
	}

	public class AccountManager : Java.Lang.Object
	{
		public static AccountManager Get(Context c) => new AccountManager();
		/// <summary>
		/// Always an empty array, where Android lists the device's accounts of that type.
		/// </summary>
		public Account[] GetAccountsByType(string type) => new Account[0];
	}
}

namespace Android.Webkit
{
	// Keeps what it was told to show: a URL or an HTML text (HtmlText has the tags taken out).
	public class WebView : Android.Views.ViewGroup
	{
		public WebView(Context context) : base(context) { }
		public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
		public string Url { get; private set; }
		public string Html { get; private set; }
		public string HtmlText => Html == null ? null : TextOf(Html);
		// An HTML text as a reader sees it: the tags taken out, the entities decoded.
		public static string TextOf(string iHtml) => System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(iHtml, "<[^>]+>", " ")).Trim();
		public void LoadUrl(string url) { Url = url; Html = null; }
		public void LoadData(string data, string mimeType, string encoding) { Html = data; Url = null; }
		/// <summary>
		/// The base and history URLs are ignored, where Android resolves relative links in the data
		/// against baseUrl.
		/// </summary>
		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => LoadData(data, mimeType, encoding);
	}

}
