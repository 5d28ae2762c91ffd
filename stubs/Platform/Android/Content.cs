// Stand-in for Android.Content (Context, Intent, shared preferences, dialog callbacks) and
// Android.Content.PM / Android.Content.Res: a context reaches the app's resources (Resources/ beside
// the app), its private data folder (Android.App.Application.DataDirectory) and the activity stack.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm", LocationService = "location", NotificationService = "notification",
			SearchService = "search", TelephonyService = "phone", WindowService = "window";

		public virtual Resources Resources => Resources.System;
		public virtual Context ApplicationContext => Application.Context;
		public virtual Context BaseContext => this;
		public virtual string PackageName => Application.PackageNameValue;
		public virtual PackageManager PackageManager { get; } = new PackageManager();
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
		public virtual Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
		public virtual Android.Views.LayoutInflater LayoutInflater => Android.Views.LayoutInflater.From(this);
		public string GetString(int resId) => Resources.GetString(resId);
		public string GetString(int resId, params Java.Lang.Object[] args) => Resources.GetString(resId, args);
		public string GetText(int resId) => GetString(resId);
		public virtual Permission CheckSelfPermission(string permission) => ActivityStack.IsGranted(permission) ? Permission.Granted : Permission.Denied;
		public virtual Java.IO.File GetExternalFilesDir(string type)
		{
			var dir = Path.Combine(Application.DataDirectory, "external", type ?? "");
			Directory.CreateDirectory(dir);
			return new Java.IO.File(dir);
		}
		public virtual object GetSystemService(string name) => Application.GetService(name);
		/// <summary>
		/// Empty in this stub, so no receiver gets the intent, unlike Android, which delivers it to
		/// every matching registered receiver.
		/// </summary>
		public virtual void SendBroadcast(Intent intent) { }
		public virtual void StartActivity(Intent intent) => ActivityStack.Launch(intent, null, -1);
		public void StartActivity(Type type) => StartActivity(new Intent(this, type));
		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
	}

	public enum FileCreationMode { Private = 0 }

	public class ContextWrapper : Context { }

	public class ContentResolver : Java.Lang.Object { }

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException(string message) : base(message) { }
	}

	[Flags]
	public enum ActivityFlags { ClearTop = 0x4000000, NewTask = 0x10000000, SingleTop = 0x20000000, GrantReadUriPermission = 1 }

	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN", ActionView = "android.intent.action.VIEW",
			ActionPick = "android.intent.action.PICK", ActionGetContent = "android.intent.action.GET_CONTENT",
			ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE",
			CategoryDefault = "android.intent.category.DEFAULT", CategoryHome = "android.intent.category.HOME",
			CategoryBrowsable = "android.intent.category.BROWSABLE", CategoryLauncher = "android.intent.category.LAUNCHER";

		readonly Bundle m_Extras = new Bundle();
		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		/// <summary>
		/// The context is ignored and only the type is kept, whereas Android's constructor also
		/// records the context's package in the component name.
		/// </summary>
		public Intent(Context context, Type type) { Component = type; }
		public Intent(Intent other) { Action = other.Action; Data = other.Data; Component = other.Component; ComponentClassName = other.ComponentClassName; Flags = other.Flags; m_Extras.PutAll(other.m_Extras); Categories.AddRange(other.Categories); }

		public Type Component { get; set; }
		public string ComponentClassName { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public List<string> Categories { get; } = new List<string>();
		public Bundle Extras => m_Extras.m_Map.Count == 0 ? null : new Bundle(m_Extras);

		public Intent SetAction(string action) { Action = action; return this; }
		/// <summary>
		/// Unlike Android, where setting the data clears any MIME type set before, this leaves Type
		/// as it was.
		/// </summary>
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		/// <summary>
		/// The package name is dropped and only the class name is kept, whereas Android stores both
		/// in the component name.
		/// </summary>
		public Intent SetClassName(string packageName, string className) { ComponentClassName = className; return this; }
		public Intent SetClassName(Context c, string className) => SetClassName("", className);
		public Intent AddCategory(string c) { Categories.Add(c); return this; }
		public Intent AddFlags(ActivityFlags f) { Flags |= f; return this; }
		public Intent SetFlags(ActivityFlags f) { Flags = f; return this; }

		public Intent PutExtra(string k, string v) { m_Extras.PutString(k, v); return this; }
		public Intent PutExtra(string k, int v) { m_Extras.PutInt(k, v); return this; }
		public Intent PutExtra(string k, bool v) { m_Extras.PutBoolean(k, v); return this; }
		public Intent PutExtra(string k, double v) { m_Extras.PutDouble(k, v); return this; }
		public Intent PutExtra(string k, int[] v) { m_Extras.PutIntArray(k, v); return this; }
		public Intent PutExtra(string k, Bundle v) { m_Extras.PutBundle(k, v); return this; }
		public Intent PutExtra(string k, Java.Lang.Object v) { m_Extras.Put(k, v); return this; }
		public Intent PutExtras(Bundle b) { if (b != null) m_Extras.PutAll(b); return this; }
		public bool HasExtra(string k) => m_Extras.ContainsKey(k);
		public string GetStringExtra(string k) => m_Extras.GetString(k);
		public int GetIntExtra(string k, int def) => m_Extras.GetInt(k, def);
		public bool GetBooleanExtra(string k, bool def) => m_Extras.GetBoolean(k, def);
		public double GetDoubleExtra(string k, double def) => m_Extras.GetDouble(k, def);
		public Bundle GetBundleExtra(string k) => m_Extras.GetBundle(k);
		public Java.Lang.Object GetParcelableExtra(string k) => Java.Lang.Object.Wrap(m_Extras.Get(k));
		public override string ToString() => "Intent(" + (Component?.Name ?? ComponentClassName ?? Action) + (Data != null ? " " + Data : "") + " " + m_Extras + ")";
	}

	public interface IDialogInterface { void Dismiss(); void Cancel(); }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public interface ISharedPreferences
	{
		ISharedPreferencesEditor Edit();
		bool GetBoolean(string key, bool def);
		string GetString(string key, string def);
		int GetInt(string key, int def);
		bool Contains(string key);
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor Remove(string key);
		ISharedPreferencesEditor Clear();
		void Apply();
		bool Commit();
	}

	// Preferences kept in <data>/shared_prefs/<name>.json so a kept data folder keeps them.
	class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		static readonly Dictionary<string, SharedPreferences> s_All = new Dictionary<string, SharedPreferences>();
		readonly string m_File;
		readonly Dictionary<string, System.Text.Json.JsonElement> m_Values;
		internal static SharedPreferences Get(string name)
		{
			lock (s_All)
			{
				var file = Path.Combine(Application.DataDirectory, "shared_prefs", name + ".json");
				if (!s_All.TryGetValue(file, out var p)) s_All[file] = p = new SharedPreferences(file);
				return p;
			}
		}
		SharedPreferences(string file)
		{
			m_File = file;
			m_Values = File.Exists(file) ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, System.Text.Json.JsonElement>>(File.ReadAllText(file)) : new Dictionary<string, System.Text.Json.JsonElement>();
		}
		ISharedPreferencesEditor Put(string k, object v) { lock (m_Values) m_Values[k] = System.Text.Json.JsonSerializer.SerializeToElement(v); return this; }
		/// <summary>
		/// Edit hands back the preferences object itself, so each Put, Remove or Clear is seen by
		/// readers at once, unlike Android, where an editor's changes show only after Apply or
		/// Commit and where Clear runs before the puts whatever the call order.
		/// </summary>
		public ISharedPreferencesEditor Edit() => this;
		public bool Contains(string key) { lock (m_Values) return m_Values.ContainsKey(key); }
		public bool GetBoolean(string key, bool def) { lock (m_Values) return m_Values.TryGetValue(key, out var v) ? v.GetBoolean() : def; }
		public string GetString(string key, string def) { lock (m_Values) return m_Values.TryGetValue(key, out var v) ? v.GetString() : def; }
		public int GetInt(string key, int def) { lock (m_Values) return m_Values.TryGetValue(key, out var v) ? v.GetInt32() : def; }
		public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
		public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
		public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
		public ISharedPreferencesEditor Remove(string key) { lock (m_Values) m_Values.Remove(key); return this; }
		public ISharedPreferencesEditor Clear() { lock (m_Values) m_Values.Clear(); return this; }
		/// <summary>
		/// Writes to disk before returning, while Android's Apply updates memory at once and writes
		/// to disk in the background.
		/// </summary>
		public void Apply() => Commit();
		public bool Commit()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(m_File));
			lock (m_Values) File.WriteAllText(m_File, System.Text.Json.JsonSerializer.Serialize(m_Values));
			return true;
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }
	public enum ScreenOrientation { Portrait = 1 }
	[Flags] public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
	public enum LaunchMode { Multiple = 0, SingleTop = 1 }
	[Flags] public enum PackageInfoFlags { MatchDefaultOnly = 0x10000 }

	public class PackageInfo : Java.Lang.Object
	{
		public int VersionCode = 1;
		public string VersionName = "1.0";
	}

	public class ResolveInfo : Java.Lang.Object { }

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// Any package name yields version 1 and "1.0" here, whereas Android throws
		/// NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo();
		public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo();
		// The camera and the gallery are always there.
		public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => new List<ResolveInfo> { new ResolveInfo() };
	}
}
