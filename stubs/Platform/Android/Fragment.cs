// Stand-in for Android.App's fragments (Fragment, ListFragment, DialogFragment, FragmentManager,
// FragmentTransaction). FragmentCore holds what they share with AndroidX.Fragment.App: a committed
// fragment gets its lifecycle calls and its OnCreateView view is added to the container view; a
// dialog fragment's view is shown in a Dialog on the Screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public abstract class FragmentCore : Java.Lang.Object
	{
		internal Activity m_Host;
		internal ViewGroup m_Container;
		internal View m_View;
		internal Dialog m_Dialog;
		internal int m_State; // 0 none, 1 created, 2 started, 3 resumed
		public View View => m_View;
		public string Tag { get; internal set; }
		public int Id { get; internal set; }
		public bool IsAdded => m_Host != null && m_State > 0;
		public Context Context => m_Host;
		public Resources Resources => m_Host?.Resources ?? Resources.System;
		public LayoutInflater LayoutInflater => LayoutInflater.From(m_Host);
		public string GetString(int id) => Resources.GetString(id);
		public string GetString(int id, params Java.Lang.Object[] args) => Resources.GetString(id, args);
		public string GetText(int id) => Resources.GetString(id);
		public void StartActivity(Intent i) => m_Host.StartActivity(i);
		public void StartActivity(Type t) => m_Host.StartActivity(new Intent(m_Host, t));
		public void StartActivityForResult(Intent i, int requestCode) => ActivityStack.Launch(i, m_Host, requestCode, this);
		public void RequestPermissions(string[] permissions, int requestCode) => m_Host.RequestPermissions(permissions, requestCode);

		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnStart() { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnStop() { }
		public virtual void OnDestroyView() { }
		public virtual void OnDestroy() { }
		public virtual void OnSaveInstanceState(Bundle outState) { }

		internal virtual Dialog CreateDialog(Bundle b) => null;
		internal abstract void DeliverResult(int requestCode, Result resultCode, Intent data);

		// Added to the activity (with its view in container, or in a dialog when asDialog).
		internal void Add(Activity host, ViewGroup container, int id, string tag, bool asDialog)
		{
			m_Host = host; m_Container = container; Id = id; Tag = tag;
			host.m_Fragments.Add(this);
			// No attach step comes before OnCreate, unlike Android, and every lifecycle call made
			// here gets a null bundle.
			OnCreate(null);
			m_State = 1;
			if (asDialog) m_Dialog = CreateDialog(null) ?? new Dialog(host);
			m_View = OnCreateView(LayoutInflater, asDialog ? null : container, null);
			if (m_View != null)
			{
				if (asDialog) m_Dialog.SetContentView(m_View);
				else if (container != null && m_View.Parent == null) container.AddView(m_View);
				OnViewCreated(m_View, null);
			}
			if (host.m_State >= Activity.State.Started && host.m_State <= Activity.State.Resumed) Start();
			if (asDialog) { m_Dialog.DismissEvent += (s, e) => Remove(); m_Dialog.Show(); }
			if (host.m_State == Activity.State.Resumed) Resume();
		}
		internal void Start() { if (m_State == 1) { m_State = 2; OnStart(); } }
		internal void Resume() { if (m_State == 2) { m_State = 3; OnResume(); } }
		internal void Pause() { if (m_State == 3) { m_State = 2; OnPause(); } }
		internal void Stop() { if (m_State == 2) { m_State = 1; OnStop(); } }
		internal void RemoveView()
		{
			if (m_View == null) return;
			OnDestroyView();
			(m_View.Parent as ViewGroup)?.RemoveView(m_View);
			m_View = null;
		}
		internal void Remove()
		{
			if (m_State == 0) return;
			Pause(); Stop();
			RemoveView();
			m_State = 0;
			OnDestroy();
			m_Host?.m_Fragments.Remove(this);
			var d = m_Dialog; m_Dialog = null; d?.Dismiss();
		}

		// A <fragment android:name="..."> in a layout: created and added where the element stands.
		internal static View Inflate(Type type, Context context, ViewGroup parent, int id, string tag)
		{
			var f = (FragmentCore)Activator.CreateInstance(type, true);
			var host = context as Activity ?? ActivityStack.Top;
			var holder = new FrameLayout(context);
			f.Add(host, holder, id, tag, false);
			return holder;
		}
	}

	// The transaction work both fragment managers share; it runs on the main queue like Commit.
	public abstract class FragmentTransactionCore : Java.Lang.Object
	{
		readonly Activity m_Host;
		readonly List<Action> m_Ops = new List<Action>();
		protected FragmentTransactionCore(Activity host) { m_Host = host; }
		/// <summary>
		/// A container id that is not found in the activity falls back to the decor view here,
		/// whereas Android throws an IllegalArgumentException when no view has the given id.
		/// </summary>
		ViewGroup Container(int id) => m_Host.FindViewById<ViewGroup>(id) ?? m_Host.m_Decor;
		protected void AddCore(int containerId, FragmentCore f, string tag) => m_Ops.Add(() => f.Add(m_Host, containerId == 0 ? null : Container(containerId), containerId, tag, false));
		protected void ReplaceCore(int containerId, FragmentCore f, string tag) => m_Ops.Add(() =>
		{
			var c = Container(containerId);
			foreach (var old in m_Host.m_Fragments.Where(o => o.m_Container == c).ToList()) old.Remove();
			f.Add(m_Host, c, containerId, tag, false);
		});
		protected void RemoveCore(FragmentCore f) => m_Ops.Add(() => f.Remove());
		protected void DetachCore(FragmentCore f) => m_Ops.Add(() => { f.Pause(); f.Stop(); f.RemoveView(); });
		internal void ShowDialog(FragmentCore f, string tag) => m_Ops.Add(() => f.Add(m_Host, null, 0, tag, true));
		/// <summary>
		/// Always returns 0, whereas Android returns the back-stack entry's id after AddToBackStack
		/// and a negative number otherwise.
		/// </summary>
		public int Commit() { var ops = m_Ops.ToList(); MainQueue.Post(() => ops.ForEach(o => o())); return 0; }
		internal static FragmentCore Find(Activity host, int id) => host.m_Fragments.LastOrDefault(f => f.Id == id);
	}

	public class Fragment : FragmentCore
	{
		public Activity Activity => m_Host;
		public FragmentManager FragmentManager => m_Host?.FragmentManager;
		public virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
		internal override void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
	}

	public class ListFragment : Fragment
	{
		IListAdapter m_Adapter;
		public ListView ListView { get; private set; }
		public IListAdapter ListAdapter { get => m_Adapter; set { m_Adapter = value; if (ListView != null) ListView.Adapter = value; } }
		public Intent Intent => Activity?.Intent;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			ListView = new ListView(Activity) { Id = Android.Resource.Id.List, IdName = "list" };
			ListView.Adapter = m_Adapter;
			ListView.ItemClick += (s, e) => OnListItemClick(ListView, e.View, e.Position, e.Id);
			return ListView;
		}
		public virtual void OnListItemClick(ListView l, View v, int position, long id) { }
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
		public Fragment FindFragmentByTag(string tag) => m_Host.m_Fragments.LastOrDefault(f => f.Tag == tag) as Fragment;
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
