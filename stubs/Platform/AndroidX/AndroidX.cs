// Stand-in for AndroidX (AppCompat, Fragment, Core, ViewPager): AppCompatActivity with its support
// action bar (title, tabs the phone can select), the AppCompat AlertDialog and SearchView, support
// fragments (sharing Android.App.FragmentCore's lifecycle), permission requests (granted),
// notifications (posted to NotificationManager) and FileProvider (a file: URI).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace AndroidX.Fragment.App
{
	public class FragmentActivity : Activity
	{
		FragmentManager m_Support;
		public FragmentManager SupportFragmentManager => m_Support ??= new FragmentManager(this);
	}

	public class Fragment : FragmentCore
	{
		public FragmentActivity Activity => (FragmentActivity)m_Host;
		public FragmentManager FragmentManager => Activity?.SupportFragmentManager;
		public Intent Intent => m_Host?.Intent;
		public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
		internal override void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, (int)resultCode, data);
	}

	public class DialogFragment : Fragment
	{
		public Dialog Dialog => m_Dialog;
		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
		internal override Dialog CreateDialog(Bundle b) => OnCreateDialog(b);
		public virtual void Show(FragmentManager manager, string tag) { var t = manager.BeginTransaction(); t.ShowDialog(this, tag); t.Commit(); }
		public virtual int Show(FragmentTransaction transaction, string tag) { transaction.ShowDialog(this, tag); return transaction.Commit(); }
		public virtual void Dismiss() => MainQueue.Post(Remove);
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity m_Host;
		internal FragmentManager(Activity host) { m_Host = host; }
		public FragmentTransaction BeginTransaction() => new FragmentTransaction(m_Host);
		public Fragment FindFragmentById(int id) => FragmentTransactionCore.Find(m_Host, id) as Fragment;
	}

	public class FragmentTransaction : FragmentTransactionCore
	{
		internal FragmentTransaction(Activity host) : base(host) { }
		public FragmentTransaction Add(int containerId, Fragment f) { AddCore(containerId, f, null); return this; }
		public FragmentTransaction Add(int containerId, Fragment f, string tag) { AddCore(containerId, f, tag); return this; }
		public FragmentTransaction Add(Fragment f, string tag) { AddCore(0, f, tag); return this; }
		public FragmentTransaction Replace(int containerId, Fragment f) { ReplaceCore(containerId, f, null); return this; }
		public FragmentTransaction Replace(int containerId, Fragment f, string tag) { ReplaceCore(containerId, f, tag); return this; }
		public FragmentTransaction Remove(Fragment f) { RemoveCore(f); return this; }
		public FragmentTransaction Detach(Fragment f) { DetachCore(f); return this; }
	}
}

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		ActionBar m_ActionBar;
		public ActionBar SupportActionBar => m_ActionBar ??= new ActionBar(this);
	}

	public class ActionBar : Java.Lang.Object
	{
		public const int NavigationModeTabs = 2;
		readonly AppCompatActivity m_Activity;
		readonly List<Tab> m_Tabs = new List<Tab>();
		internal ActionBar(AppCompatActivity a) { m_Activity = a; }
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public bool IsShowing { get; private set; } = true;
		public int NavigationMode { get; set; }
		public IReadOnlyList<Tab> Tabs => m_Tabs.ToList();
		public Tab SelectedTab { get; private set; }
		string S(int id) => m_Activity.GetString(id);
		public void SetTitle(string t) => Title = t;
		public void SetTitle(int id) => Title = S(id);
		public void SetSubtitle(string t) => Subtitle = t;
		public void SetSubtitle(int id) => Subtitle = S(id);
		/// <summary>
		/// Does nothing here, while AppCompat shows the up arrow on the action bar when this is
		/// true.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled(bool b) { }
		public void Hide() => IsShowing = false;
		public void Show() => IsShowing = true;
		public Tab NewTab() => new Tab(m_Activity) { };
		// Adding the first tab selects it, as on Android.
		public void AddTab(Tab tab) { tab.Position = m_Tabs.Count; m_Tabs.Add(tab); if (SelectedTab == null) SelectTab(tab); }
		// The tab listener's calls, with a support transaction committed after them.
		public void SelectTab(Tab tab)
		{
			var ft = m_Activity.SupportFragmentManager.BeginTransaction();
			if (SelectedTab == tab) tab.Listener?.OnTabReselected(tab, ft);
			else
			{
				var old = SelectedTab;
				SelectedTab = tab;
				if (old != null) old.Listener?.OnTabUnselected(old, ft);
				tab.Listener?.OnTabSelected(tab, ft);
			}
			ft.Commit();
		}

		public interface ITabListener
		{
			void OnTabReselected(Tab tab, AndroidX.Fragment.App.FragmentTransaction ft);
			void OnTabSelected(Tab tab, AndroidX.Fragment.App.FragmentTransaction ft);
			void OnTabUnselected(Tab tab, AndroidX.Fragment.App.FragmentTransaction ft);
		}

		public class Tab : Java.Lang.Object
		{
			readonly Context m_Context;
			internal Tab(Context c) { m_Context = c; }
			internal ITabListener Listener;
			public int Position { get; internal set; } = -1;
			public string Text { get; private set; }
			public Java.Lang.Object Tag { get; private set; }
			public Tab SetText(string t) { Text = t; return this; }
			public Tab SetText(int id) { Text = m_Context.GetString(id); return this; }
			public Tab SetTag(Java.Lang.Object tag) { Tag = tag; return this; }
			/// <summary>
			/// The icon id is ignored here, while AppCompat puts that icon on the tab.
			/// </summary>
			public Tab SetIcon(int id) => this;
			public Tab SetTabListener(ITabListener l) { Listener = l; return this; }
		}
	}

	public class AlertDialog : Android.App.AlertDialog
	{
		public AlertDialog(Context context) : base(context) { }
		public new class Builder : AlertDialogBuilder<Builder, AlertDialog>
		{
			public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
			/// <summary>
			/// The theme is ignored here, unlike AppCompat, which styles the dialog with it.
			/// </summary>
			public Builder(Context context, int theme) : this(context) { }
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	public class SearchView : Android.Widget.SearchView
	{
		public SearchView(Context context) : base(context) { }
		public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Toolbar : Android.Views.ViewGroup
	{
		public Toolbar(Context context) : base(context) { }
		public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public string Title { get; set; }
	}
}

namespace AndroidX.Core.App
{
	public static class ActivityCompat
	{
		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
	}

	public class NotificationCompat : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			readonly Notification m_N = new Notification();
			/// <summary>
			/// The context and channel id are ignored here, while the real builder keeps the
			/// channel id for the notification it builds.
			/// </summary>
			public Builder(Context c) { }
			public Builder(Context c, string channelId) { }
			/// <summary>
			/// Auto-cancel, the small icon and the sound are dropped here, while NotificationCompat
			/// stores each of them on the notification it builds.
			/// </summary>
			public Builder SetAutoCancel(bool b) => this;
			public Builder SetContentIntent(PendingIntent p) { m_N.ContentIntent = p; return this; }
			public Builder SetContentTitle(string t) { m_N.Title = t; return this; }
			public Builder SetContentText(string t) { m_N.Text = t; return this; }
			public Builder SetSmallIcon(int id) => this;
			public Builder SetSound(Android.Net.Uri uri) => this;
			public Notification Build() => m_N;
		}
	}

	public class TaskStackBuilder : Java.Lang.Object
	{
		Intent m_Last;
		public static TaskStackBuilder Create(Context c) => new TaskStackBuilder();
		public TaskStackBuilder AddParentStack(Java.Lang.Class c) => this;
		public TaskStackBuilder AddNextIntent(Intent i) { m_Last = i; return this; }
		/// <summary>
		/// Only the last intent added is used, with a null context, and the parent stack is
		/// ignored, while the real builder makes one pending intent for the whole back stack.
		/// </summary>
		public PendingIntent GetPendingIntent(int requestCode, int flags) => PendingIntent.GetActivity(null, requestCode, m_Last, (PendingIntentFlags)flags);
	}
}

namespace AndroidX.Core.Content
{
	public class FileProvider : Java.Lang.Object
	{
		/// <summary>
		/// Returns a file: URI and ignores the authority, unlike AndroidX's FileProvider, which
		/// gives a content: URI under that authority.
		/// </summary>
		public static Android.Net.Uri GetUriForFile(Context c, string authority, Java.IO.File file) => Android.Net.Uri.FromFile(file);
	}
}

namespace AndroidX.Core.View
{
	public static class MenuItemCompat
	{
		public static Android.Views.View GetActionView(IMenuItem item) => item?.ActionView;
	}
}

namespace AndroidX.ViewPager.Widget
{
	public class ViewPager : Android.Views.ViewGroup
	{
		public ViewPager(Context context) : base(context) { }
		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}
}
