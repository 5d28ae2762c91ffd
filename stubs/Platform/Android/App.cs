// Stand-in for Android.App: activities on one stack with the real lifecycle calls, fragments added to
// their container views, dialogs/toasts held on the screen until dismissed, and the host API the
// phone uses (ActivityStack, Screen). Everything runs on MainQueue.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public string Name { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
	}

	public enum Result { Canceled = 0, Ok = -1 }

	public class Application : ContextWrapper
	{
		internal const string PackageNameValue = "it.riciclario.app";
		static string s_DataDirectory;
		static readonly Dictionary<string, object> s_Services = new Dictionary<string, object>();
		public static Context Context { get; } = new Application();
		// The app's private data folder (the phone sets it; default a fresh temporary folder).
		public static string DataDirectory
		{
			get { if (s_DataDirectory == null) { s_DataDirectory = Path.Combine(Path.GetTempPath(), "android-data-" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(s_DataDirectory); } return s_DataDirectory; }
			set { s_DataDirectory = value; Directory.CreateDirectory(value); }
		}
		internal static object GetService(string name)
		{
			lock (s_Services)
			{
				if (!s_Services.TryGetValue(name, out var s))
					s_Services[name] = s = name switch
					{
						LocationService => new Android.Locations.LocationManager(),
						NotificationService => new NotificationManager(),
						AlarmService => new AlarmManager(),
						SearchService => new SearchManager(),
						TelephonyService => new Android.Telephony.TelephonyManager(),
						WindowService => new WindowManagerImpl(),
						_ => null,
					};
				return s;
			}
		}
	}

	class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}

	public class ContextThemeWrapper : ContextWrapper { }

	public class Activity : ContextThemeWrapper
	{
		internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
		internal State m_State;
		internal bool m_Finishing;
		internal Activity m_Caller;
		internal FragmentCore m_CallerFragment;
		internal int m_RequestCode = -1;
		internal Result m_ResultCode = Result.Canceled;
		internal Intent m_ResultData;
		internal IMenu m_Menu;
		internal readonly FrameLayout m_Decor;
		internal readonly List<FragmentCore> m_Fragments = new List<FragmentCore>();
		FragmentManager m_FragmentManager;

		public Activity()
		{
			m_Decor = new FrameLayout(this) { IdName = "content" };
			Window = new Window(this);
		}

		public Intent Intent { get; set; }
		public Window Window { get; }
		public IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);
		public virtual MenuInflater MenuInflater => new MenuInflater(this);
		public virtual FragmentManager FragmentManager => m_FragmentManager ??= new FragmentManager(this);
		/// <summary>
		/// Each activity gets its own non-null bar whatever its theme. On Android this is null when
		/// the theme has no action bar.
		/// </summary>
		public virtual ActionBar ActionBar { get; } = new ActionBar();
		public ComponentName ComponentName => new ComponentName(PackageName, GetType().FullName);
		public virtual string Title { get => TitleFormatted?.ToString(); set => TitleFormatted = value == null ? null : new Java.Lang.String(value); }
		public Java.Lang.ICharSequence TitleFormatted { get; set; }
		public void SetTitle(int resId) => Title = GetString(resId);
		public override Android.Views.LayoutInflater LayoutInflater => Android.Views.LayoutInflater.From(this);
		// The phone reads: the activity's view tree and its options menu.
		public ViewGroup ContentView => m_Decor;
		public IMenu OptionsMenu
		{
			get
			{
				if (m_Menu == null) { var m = new Menu(this); m_Menu = m; OnCreateOptionsMenu(m); OnPrepareOptionsMenu(m); }
				return m_Menu;
			}
		}

		public void SetContentView(int layoutResId) { m_Decor.RemoveAllViews(); LayoutInflater.Inflate(layoutResId, m_Decor, true); }
		public void SetContentView(View view) { m_Decor.RemoveAllViews(); m_Decor.AddView(view); }
		public View FindViewById(int id) => m_Decor.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => m_Decor.FindViewById<T>(id);
		/// <summary>
		/// Every feature is reported as granted, and the window does not change. On Android the
		/// call returns false for a feature the window cannot use.
		/// </summary>
		public bool RequestWindowFeature(WindowFeatures f) => true;
		public void RunOnUiThread(Action a) { if (MainQueue.IsMainThread) a(); else MainQueue.Post(a); }

		public override void StartActivity(Intent intent) => ActivityStack.Launch(intent, this, -1);
		public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityStack.Launch(intent, this, requestCode);
		public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);
		public void SetResult(Result resultCode) { m_ResultCode = resultCode; }
		public void SetResult(Result resultCode, Intent data) { m_ResultCode = resultCode; m_ResultData = data; }
		public virtual void Finish() => ActivityStack.Finish(this);
		/// <summary>
		/// Each permission asked for is granted at once, with no prompt, and the result that
		/// follows lists every one as Granted. On Android the user is asked and may deny any of
		/// them.
		/// </summary>
		public void RequestPermissions(string[] permissions, int requestCode) => ActivityStack.GrantPermissions(this, permissions, requestCode);
		/// <summary>
		/// The projection, selection, arguments and sort order are ignored, and the cursor only
		/// answers with the URI's path. Android queries the content provider behind the URI
		/// instead.
		/// </summary>
		public Android.Database.ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] args, string sort) => new Android.Database.UriCursor(uri);

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnRestart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPostResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnNewIntent(Intent intent) { }
		protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
		protected virtual void OnSaveInstanceState(Bundle outState) { }
		protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults) { }
		public virtual void OnBackPressed() => Finish();
		public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
		public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

		internal void Create(Bundle b) { m_State = State.Created; OnCreate(b); }
		internal void Start(bool restart)
		{
			if (restart) OnRestart();
			m_State = State.Started; OnStart();
			foreach (var f in m_Fragments.ToList()) f.Start();
		}
		internal void Resume()
		{
			m_State = State.Resumed; OnResume(); OnPostResume();
			foreach (var f in m_Fragments.ToList()) f.Resume();
		}
		internal void Pause() { if (m_State != State.Resumed) return; m_State = State.Paused; foreach (var f in m_Fragments.ToList()) f.Pause(); OnPause(); }
		internal void Stop() { if (m_State != State.Paused && m_State != State.Started) return; m_State = State.Stopped; foreach (var f in m_Fragments.ToList()) f.Stop(); OnStop(); }
		internal void Destroy()
		{
			if (m_State == State.Destroyed) return;
			foreach (var f in m_Fragments.ToList()) f.Remove();
			m_State = State.Destroyed; OnDestroy();
			Screen.DismissOwnedBy(this);
		}
		internal void DeliverResult(int requestCode, Result result, Intent data, FragmentCore fragment)
		{
			if (fragment != null) fragment.DeliverResult(requestCode, result, data);
			else OnActivityResult(requestCode, result, data);
		}
		internal void NewIntent(Intent i) { Intent = i; OnNewIntent(i); }
		public override string ToString() => GetType().Name;
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	// The activity stack, as the phone drives it. All calls belong on the main thread; the work they
	// start runs when the phone pumps MainQueue.
	public static class ActivityStack
	{
		static readonly List<Activity> s_Stack = new List<Activity>();
		static readonly List<Intent> s_External = new List<Intent>();

		public static IReadOnlyList<Activity> Activities => s_Stack.ToList();
		public static Activity Top => s_Stack.LastOrDefault(a => !a.m_Finishing) ?? s_Stack.LastOrDefault();
		// Intents no activity of the app handles (browser, dialer, mail, camera...), oldest first.
		public static IReadOnlyList<Intent> ExternalIntents => s_External.ToList();

		// Starts the class marked [Activity(MainLauncher = true)] in the app assembly.
		public static Activity StartLauncher(Assembly app, Intent intent = null)
		{
			var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
				?? throw new InvalidOperationException("no [Activity(MainLauncher = true)] in " + app.GetName().Name);
			intent ??= new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
			intent.Component = type;
			Start(intent);
			return Top;
		}

		// Starts an explicit intent as Android would deliver it (on the main queue).
		public static void Start(Intent intent) => Launch(intent, null, -1);

		// The back button: the open dialog is cancelled, else the top activity's OnBackPressed.
		public static void Back()
		{
			MainQueue.Post(() =>
			{
				var d = Screen.Dialogs.LastOrDefault();
				if (d != null) { if (d.Cancelable) d.Cancel(); return; }
				Top?.OnBackPressed();
			});
		}

		// Another app answers the top activity's StartActivityForResult (it pauses, hears the result, resumes).
		public static void DeliverResult(int requestCode, Result result, Intent data) => Answer(Top, requestCode, result, data, null);

		static void Answer(Activity a, int requestCode, Result result, Intent data, FragmentCore fragment) => MainQueue.Post(() =>
		{
			if (a == null || a.m_State == Activity.State.Destroyed) return;
			a.Pause(); a.DeliverResult(requestCode, result, data, fragment); a.Resume();
		});

		public static void FinishAll() { foreach (var a in s_Stack.ToList()) a.Finish(); }

		internal static void RecordExternal(Intent i) { lock (s_External) s_External.Add(i); }

		static Type Resolve(Intent intent)
		{
			if (intent.Component != null) return intent.Component;
			if (intent.ComponentClassName == null) return null;
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(intent.ComponentClassName, false, true)).FirstOrDefault(t => t != null)
				?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return Type.EmptyTypes; } })
					.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.Name == intent.ComponentClassName || t.GetCustomAttribute<ActivityAttribute>()?.Name == intent.ComponentClassName));
		}

		internal static void Launch(Intent intent, Activity caller, int requestCode, FragmentCore fragment = null)
		{
			var type = Resolve(intent);
			if (type == null)
			{
				if (intent.Component == null && intent.ComponentClassName != null) throw new ActivityNotFoundException("No Activity found to handle " + intent);
				Implicit(intent, caller, requestCode, fragment);
				return;
			}
			MainQueue.Post(() =>
			{
				var prev = Top;
				var attr = type.GetCustomAttribute<ActivityAttribute>();
				if (intent.Flags.HasFlag(ActivityFlags.ClearTop) && s_Stack.FirstOrDefault(a => a.GetType() == type && !a.m_Finishing) is Activity existing)
				{
					foreach (var above in s_Stack.Skip(s_Stack.IndexOf(existing) + 1).ToList()) { above.m_Finishing = true; above.Pause(); above.Stop(); above.Destroy(); s_Stack.Remove(above); }
					if (attr?.LaunchMode == LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop)) { existing.NewIntent(intent); Show(existing, true); return; }
					existing.m_Finishing = true; existing.Pause(); existing.Stop(); existing.Destroy(); s_Stack.Remove(existing);
					prev = Top;
				}
				else if (prev != null && prev.GetType() == type && (attr?.LaunchMode == LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop)))
				{
					prev.Pause(); prev.NewIntent(intent); prev.Resume(); return;
				}
				var a = (Activity)Activator.CreateInstance(type, true);
				a.Intent = intent; a.m_Caller = caller; a.m_RequestCode = requestCode; a.m_CallerFragment = fragment;
				prev?.Pause();
				s_Stack.Add(a);
				a.Create(null);
				if (!a.m_Finishing) { a.Start(false); if (!a.m_Finishing) a.Resume(); }
				if (prev != null && prev.m_State != Activity.State.Destroyed && !a.m_Finishing)
				{
					prev.Stop();
					if (prev.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true && !prev.m_Finishing) { prev.m_Finishing = true; prev.Destroy(); s_Stack.Remove(prev); }
				}
			});
		}

		static void Show(Activity a, bool restart)
		{
			if (a.m_State == Activity.State.Resumed) return;
			if (a.m_State == Activity.State.Stopped) a.Start(restart);
			a.Resume();
		}

		// Intents for other apps: the camera and the gallery give a blank picture; the rest is recorded.
		static void Implicit(Intent intent, Activity caller, int requestCode, FragmentCore fragment)
		{
			RecordExternal(intent);
			Intent data = null;
			if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
			{
				var output = intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
				if (output?.Path != null) Android.Graphics.Bitmap.WriteBlank(output.Path);
				data = new Intent();
			}
			else if (intent.Action == Intent.ActionPick || intent.Action == Intent.ActionGetContent)
			{
				var file = Path.Combine(Application.DataDirectory, "gallery", Guid.NewGuid().ToString("N") + ".jpg");
				Android.Graphics.Bitmap.WriteBlank(file);
				data = new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(file)));
			}
			if (caller != null && requestCode >= 0) Answer(caller, requestCode, data != null ? Result.Ok : Result.Canceled, data, fragment);
		}

		internal static void Finish(Activity a)
		{
			if (a.m_Finishing) return;
			a.m_Finishing = true;
			MainQueue.Post(() =>
			{
				if (!s_Stack.Contains(a)) return;
				var wasTop = s_Stack.LastOrDefault() == a;
				a.Pause();
				s_Stack.Remove(a);
				if (a.m_Caller != null && a.m_RequestCode >= 0 && s_Stack.Contains(a.m_Caller))
					a.m_Caller.DeliverResult(a.m_RequestCode, a.m_ResultCode, a.m_ResultData, a.m_CallerFragment);
				if (wasTop && Top is Activity next) Show(next, true);
				a.Stop();
				a.Destroy();
				
			});
		}

		// The user allows what the app asks for; until then a permission is not granted, as on a new phone.
		static readonly HashSet<string> s_Granted = new HashSet<string>();
		internal static bool IsGranted(string permission) { lock (s_Granted) return s_Granted.Contains(permission); }
		internal static void GrantPermissions(Activity a, string[] permissions, int requestCode)
		{
			lock (s_Granted) s_Granted.UnionWith(permissions);
			MainQueue.Post(() => a.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
		}
	}

	// What is on the screen over the activities: dialogs (oldest first), toasts, the HUD.
	public static class Screen
	{
		static readonly List<Dialog> s_Dialogs = new List<Dialog>();
		static readonly List<string> s_Toasts = new List<string>();
		// A dialog shows over its own activity only: one of an activity covered by another is not seen.
		public static IReadOnlyList<Dialog> Dialogs { get { lock (s_Dialogs) return s_Dialogs.Where(d => !(d.Context is Activity a) || a == ActivityStack.Top).ToList(); } }
		// Toasts shown since the phone last took them.
		public static IReadOnlyList<string> TakeToasts() { lock (s_Toasts) { var l = s_Toasts.ToList(); s_Toasts.Clear(); return l; } }
		// The HUD's text and kind ("progress", "toast", "success", "error"), or null when none shows.
		public static string Hud { get; internal set; }
		public static string HudKind { get; internal set; }
		internal static void AddToast(string text) { lock (s_Toasts) s_Toasts.Add(text); }
		internal static void Add(Dialog d) { lock (s_Dialogs) if (!s_Dialogs.Contains(d)) s_Dialogs.Add(d); }
		internal static void Remove(Dialog d) { lock (s_Dialogs) s_Dialogs.Remove(d); }
		internal static void DismissOwnedBy(Activity a) { Dialog[] owned; lock (s_Dialogs) owned = s_Dialogs.Where(d => d.Context == a).ToArray(); foreach (var d in owned) d.Dismiss(); }
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		protected readonly FrameLayout m_Content;
		public Dialog(Context context) { Context = context; m_Content = new FrameLayout(context); Window = new Window(context); }
		/// <summary>
		/// The theme argument is dropped here, while Android styles the dialog with it.
		/// </summary>
		public Dialog(Context context, int theme) : this(context) { }
		public Context Context { get; }
		public Window Window { get; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;
		public virtual string Title { get; set; }
		public ViewGroup ContentView => m_Content;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;
		public void SetTitle(string title) => Title = title;
		public void SetTitle(int resId) => Title = Context.GetString(resId);
		public void SetCancelable(bool c) => Cancelable = c;
		public void SetContentView(int layoutResId) { m_Content.RemoveAllViews(); Android.Views.LayoutInflater.From(Context).Inflate(layoutResId, m_Content, true); }
		public void SetContentView(View v) { m_Content.RemoveAllViews(); m_Content.AddView(v); }
		public T FindViewById<T>(int id) where T : View => m_Content.FindViewById<T>(id);
		public virtual void Show() { IsShowing = true; Screen.Add(this); }
		public virtual void Dismiss() { if (!IsShowing) return; IsShowing = false; Screen.Remove(this); DismissEvent?.Invoke(this, EventArgs.Empty); }
		public virtual void Cancel() { CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }
		// The phone: the answers this dialog offers (button texts, list items), and choosing one by
		// its text or its number in that list.
		public virtual IReadOnlyList<string> Choices => Array.Empty<string>();
		public virtual bool Choose(string choice) => false;
		public virtual string Message => null;
	}

	public class AlertDialog : Dialog
	{
		public AlertDialog(Context context) : base(context) { }
		internal string m_Message;
		internal string[] m_Items;
		internal int m_Checked = -1;
		internal bool m_SingleChoice;
		internal EventHandler<DialogClickEventArgs> m_ItemHandler;
		internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> m_Buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
		internal View m_View;
		public override string Message => m_Message;
		public void SetMessage(string m) => m_Message = m;
		public override IReadOnlyList<string> Choices => (m_Items ?? Array.Empty<string>()).Concat(m_Buttons.Values.Select(b => b.Text)).ToList();
		public override bool Choose(string choice)
		{
			if (m_Items != null)
			{
				int i = Array.IndexOf(m_Items, choice);
				if (i < 0 && int.TryParse(choice, out var n) && n >= 0 && n < m_Items.Length) i = n;
				if (i >= 0)
				{
					m_Checked = i;
					m_ItemHandler?.Invoke(this, new DialogClickEventArgs(i));
					if (!m_SingleChoice) Dismiss();
					return true;
				}
			}
			foreach (var b in m_Buttons)
				if (string.Equals(b.Value.Text, choice, StringComparison.OrdinalIgnoreCase))
				{
					b.Value.Handler?.Invoke(this, new DialogClickEventArgs(b.Key));
					Dismiss();
					return true;
				}
			return false;
		}
		public override void Show()
		{
			if (m_View != null && m_Content.ChildCount == 0) m_Content.AddView(m_View);
			base.Show();
		}

		public class Builder : AlertDialogBuilder<Builder, AlertDialog>
		{
			public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
			/// <summary>
			/// The theme argument is dropped here, while Android styles the built dialog with it.
			/// </summary>
			public Builder(Context context, int theme) : this(context) { }
		}
	}

	// The builder both AlertDialog flavours share (Android.App and AndroidX.AppCompat.App).
	public abstract class AlertDialogBuilder<TBuilder, TDialog> : Java.Lang.Object where TBuilder : AlertDialogBuilder<TBuilder, TDialog> where TDialog : AlertDialog
	{
		readonly Context m_Context;
		readonly Func<Context, TDialog> m_Create;
		readonly List<Action<TDialog>> m_Steps = new List<Action<TDialog>>();
		protected AlertDialogBuilder(Context context, Func<Context, TDialog> create) { m_Context = context; m_Create = create; }
		public Context Context => m_Context;
		TBuilder Step(Action<TDialog> s) { m_Steps.Add(s); return (TBuilder)this; }
		string S(int id) => m_Context.GetString(id);
		public TBuilder SetTitle(string t) => Step(d => d.Title = t);
		public TBuilder SetTitle(int id) => SetTitle(S(id));
		public TBuilder SetTitle(Java.Lang.ICharSequence t) => SetTitle(t?.ToString());
		public TBuilder SetMessage(string m) => Step(d => d.m_Message = m);
		public TBuilder SetMessage(int id) => SetMessage(S(id));
		public TBuilder SetMessage(Java.Lang.ICharSequence m) => SetMessage(m?.ToString());
		/// <summary>
		/// The icon is ignored and no step is recorded, so the built dialog has none. Android shows
		/// it beside the title.
		/// </summary>
		public TBuilder SetIcon(int id) => (TBuilder)this;
		public TBuilder SetCancelable(bool c) => Step(d => d.SetCancelable(c));
		public TBuilder SetView(View v) => Step(d => d.m_View = v);
		public TBuilder SetView(int layoutResId) => Step(d => d.m_View = Android.Views.LayoutInflater.From(m_Context).Inflate(layoutResId, null));
		TBuilder Button(int which, string text, EventHandler<DialogClickEventArgs> h) => Step(d => d.m_Buttons[which] = (text, h));
		public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> h) => Button(-1, text, h);
		public TBuilder SetPositiveButton(int id, EventHandler<DialogClickEventArgs> h) => Button(-1, S(id), h);
		public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> h) => Button(-2, text, h);
		public TBuilder SetNegativeButton(int id, EventHandler<DialogClickEventArgs> h) => Button(-2, S(id), h);
		public TBuilder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> h) => Button(-3, text, h);
		public TBuilder SetNeutralButton(int id, EventHandler<DialogClickEventArgs> h) => Button(-3, S(id), h);
		public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> h) => Step(d => { d.m_Items = items; d.m_ItemHandler = h; });
		public TBuilder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> h) =>
			Step(d => { d.m_Items = items; d.m_Checked = checkedItem; d.m_ItemHandler = h; d.m_SingleChoice = true; });
		public TBuilder SetSingleChoiceItems(IListAdapter adapter, int checkedItem, EventHandler<DialogClickEventArgs> h) =>
			// Each row as the adapter makes it: the text its view shows.
			SetSingleChoiceItems(Enumerable.Range(0, adapter.Count).Select(i => (adapter.GetView(i, null, null)?.FindView(v => !string.IsNullOrEmpty((v as TextView)?.Text)) as TextView)?.Text ?? adapter.GetItem(i)?.ToString()).ToArray(), checkedItem, h);
		public TDialog Create() { var d = m_Create(m_Context); foreach (var s in m_Steps) s(d); return d; }
		public TDialog Show() { var d = Create(); d.Show(); return d; }
	}


	public class TimePickerDialog : AlertDialog
	{
		readonly EventHandler<TimeSetEventArgs> m_Handler;
		public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callback, int hourOfDay, int minute, bool is24HourView) : base(context)
		{
			m_Handler = callback; Hour = hourOfDay; Minute = minute; Title = "time";
			// No clock is shown: the title is fixed, is24HourView is ignored, and the dialog only
			// offers an OK button whose handler reports the stored hour and minute. On Android the
			// user sets the time on a picker.
			m_Buttons[-1] = ("OK", (s, e) => m_Handler?.Invoke(this, new TimeSetEventArgs(Hour, Minute)));
		}
		public int Hour { get; set; }
		public int Minute { get; set; }
		public override IReadOnlyList<string> Choices => new[] { "OK", "HH:MM" };
		// Answered with "HH:MM" (the time set) or "OK".
		public override bool Choose(string choice)
		{
			if (TimeSpan.TryParse(choice, out var t) && choice.Contains(':')) { Hour = t.Hours; Minute = t.Minutes; choice = "OK"; }
			return base.Choose(choice);
		}
		public class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs(int h, int m) { HourOfDay = h; Minute = m; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}

	public class ActionBar : Java.Lang.Object
	{
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public bool IsShowing { get; private set; } = true;
		/// <summary>
		/// Does nothing, so whether the up arrow shows is not tracked. On Android this shows the up
		/// affordance in the bar.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled(bool b) { }
		public void SetTitle(int id) => Title = Application.Context.GetString(id);
		public void Hide() => IsShowing = false;
		public void Show() => IsShowing = true;
	}

	public enum ActionBarNavigationMode { Standard = 0, Normal = 0, List = 1, Tabs = 2 }
	public enum PendingIntentFlags { UpdateCurrent = 0x8000000 }
	public enum AlarmType { Rtc = 1 }

	public class PendingIntent : Java.Lang.Object
	{
		public Intent Intent { get; private set; }
		/// <summary>
		/// The context, request code and flags are ignored, and a new object wraps the intent on
		/// every call. On Android, with UpdateCurrent, a matching pending intent is reused and its
		/// extras are updated.
		/// </summary>
		public static PendingIntent GetActivity(Context c, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
	}

	public class Notification : Java.Lang.Object
	{
		public string Title, Text;
		public PendingIntent ContentIntent;
	}

	// Posted notifications stay here; the phone may open one (its content intent starts).
	public class NotificationManager : Java.Lang.Object
	{
		public static readonly List<Notification> Posted = new List<Notification>();
		/// <summary>
		/// The id is ignored and every call appends another entry. On Android, posting again with
		/// the same id replaces the earlier notification.
		/// </summary>
		public void Notify(int id, Notification n) { lock (Posted) Posted.Add(n); }
	}

	public class AlarmManager : Java.Lang.Object
	{
		public static readonly List<(long At, PendingIntent Intent)> Alarms = new List<(long, PendingIntent)>();
		/// <summary>
		/// This only records the trigger time and the intent, ignoring the alarm type, and
		/// schedules nothing. Android delivers the pending intent when the time comes.
		/// </summary>
		public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) { lock (Alarms) Alarms.Add((triggerAtMillis, operation)); }
	}

	public class SearchableInfo : Java.Lang.Object { }

	public class SearchManager : Java.Lang.Object
	{
		/// <summary>
		/// Any component gets a new, empty searchable info. On Android the result is null for an
		/// activity with no searchable configuration.
		/// </summary>
		public SearchableInfo GetSearchableInfo(ComponentName c) => new SearchableInfo();
	}
}

namespace Android.Database
{
	public interface ICursor : IDisposable
	{
		int GetColumnIndexOrThrow(string column);
		bool MoveToFirst();
		string GetString(int column);
	}

	// A query about a picked image: its file path.
	class UriCursor : Java.Lang.Object, ICursor
	{
		readonly Android.Net.Uri m_Uri;
		public UriCursor(Android.Net.Uri uri) { m_Uri = uri; }
		/// <summary>
		/// Every column name gives index 0, and none throws. On Android an unknown column throws
		/// IllegalArgumentException.
		/// </summary>
		public int GetColumnIndexOrThrow(string column) => 0;
		/// <summary>
		/// Always true, as if one row were there. On Android it is false for an empty cursor.
		/// </summary>
		public bool MoveToFirst() => true;
		/// <summary>
		/// Any column reads as the URI's path, or as null when the URI is null. On Android each
		/// column holds its own value.
		/// </summary>
		public string GetString(int column) => m_Uri?.Path;
	}
}
