// Stand-in for Android.Views: views that keep their state and raise their events, view groups with
// their children, LayoutInflater reading the app's Resources/layout/<name>.axml, menus read from
// Resources/menu/<name>.xml, Window and Display.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	[Flags] public enum GravityFlags { Top = 48, Bottom = 80, Left = 3, Right = 5, CenterVertical = 16, CenterHorizontal = 1, Center = 17 }
	[Flags] public enum SoftInput { StateAlwaysHidden = 3, AdjustResize = 16 }
	public enum WindowFeatures { NoTitle = 1 }
	public enum FocusSearchDirection { Up = 33 }

	public class View : Java.Lang.Object
	{
		ViewStates m_Visibility;
		public View(Context context) { Context = context; }
		public View(Context context, IAttributeSet attrs) : this(context) { }
		public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }

		public Context Context { get; }
		public Resources Resources => Context?.Resources ?? Resources.System;
		public virtual int Id { get; set; } = -1;
		// The id's name (from the layout or the Resource class), for the phone.
		public string IdName { get => m_IdName ?? (Id == -1 ? null : AppResources.NameOf("Id", Id)); set => m_IdName = value; }
		string m_IdName;
		public ViewGroup Parent { get; internal set; }
		public Java.Lang.Object Tag { get; set; }
		public virtual ViewStates Visibility { get => m_Visibility; set => m_Visibility = value; }
		public virtual bool Enabled { get; set; } = true;
		public bool IsShown { get { for (View v = this; v != null; v = v.Parent) if (v.Visibility != ViewStates.Visible) return false; return true; } }
		/// <summary>
		/// Padding is ignored: nothing is stored and nothing reads it back.
		/// </summary>
		public void SetPadding(int l, int t, int r, int b) { }
		/// <summary>
		/// Unlike Android, where Width is the measured size after layout, this is the layout_width
		/// in pixels when it is positive, else 0, so match_parent (-1) and wrap_content (-2) both
		/// give 0.
		/// </summary>
		public int Width => LayoutParameters?.Width > 0 ? LayoutParameters.Width : 0;
		public int Height => LayoutParameters?.Height > 0 ? LayoutParameters.Height : 0;
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Drawable Background { get; set; }
		public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }

		public event EventHandler Click;
		// Nothing lays views out here: a new listener hears one layout pass, on the main queue.
		public event EventHandler<LayoutChangeEventArgs> LayoutChange
		{
			add => MainQueue.Post(() => value(this, new LayoutChangeEventArgs()));
			remove { }
		}
		public bool HasClickHandler => Click != null;

		// A tap: raises Click (nothing when disabled).
		public virtual bool PerformClick()
		{
			if (!Enabled) return false;
			var handled = HasClickHandler;
			Click?.Invoke(this, EventArgs.Empty);
			return handled;
		}

		public View FindViewById(int id) => FindView(v => v.Id == id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
		internal virtual View FindView(Func<View, bool> match) => match(this) ? this : null;

		public void SetBackgroundColor(Color c) => Background = new ColorDrawable(c);
		public void SetBackgroundResource(int resId) => Background = Resources.GetDrawable(resId);
		public void SetBackgroundDrawable(Drawable d) => Background = d;
		public virtual void ClearFocus() { }
		public bool Post(Action a) { MainQueue.Post(a); return true; }
		protected virtual void OnLayout(bool changed, int l, int t, int r, int b) { }
		public override string ToString() => GetType().Name + (IdName != null ? "#" + IdName : "");

		public class LayoutChangeEventArgs : EventArgs { }
	}


	public class ViewGroup : View
	{
		readonly List<View> m_Children = new List<View>();
		public ViewGroup(Context context) : base(context) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public int ChildCount => m_Children.Count;
		public View GetChildAt(int i) => i >= 0 && i < m_Children.Count ? m_Children[i] : null;
		// The children the phone walks (a list's rows included).
		public virtual IReadOnlyList<View> Children => m_Children.ToList();
		public virtual void AddView(View child) => AddView(child, -1);
		public virtual void AddView(View child, int index)
		{
			if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			if (index < 0 || index > m_Children.Count) m_Children.Add(child); else m_Children.Insert(index, child);
		}
		public void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child); }
		public virtual void RemoveView(View child) { if (m_Children.Remove(child)) child.Parent = null; }
		public virtual void RemoveAllViews() { foreach (var c in m_Children) c.Parent = null; m_Children.Clear(); }
		internal override View FindView(Func<View, bool> match)
		{
			if (match(this)) return this;
			foreach (var c in Children) if (c.FindView(match) is View v) return v;
			return null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			public MarginLayoutParams(LayoutParams source) : base(source) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins(int l, int t, int r, int b) { LeftMargin = l; TopMargin = t; RightMargin = r; BottomMargin = b; }
		}
	}

	public class Window : Java.Lang.Object
	{
		readonly Context m_Context;
		internal Window(Context c) { m_Context = c; }
		/// <summary>
		/// Always true and never throws, unlike Android, which reports unsupported features and
		/// throws once content has been set.
		/// </summary>
		public bool RequestFeature(WindowFeatures f) => true;
		public void SetSoftInputMode(SoftInput mode) { }
	}

	public interface IWindowManager { Display DefaultDisplay { get; } }

	public class Display : Java.Lang.Object
	{
		public int Width => Resources.System.DisplayMetrics.WidthPixels;
		public int Height => Resources.System.DisplayMetrics.HeightPixels;
		public void GetSize(Point p) { p.X = Width; p.Y = Height; }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly Context m_Context;
		LayoutInflater(Context c) { m_Context = c; }
		/// <summary>
		/// A null context falls back to Application.Context, where Android would fail on the null.
		/// </summary>
		public static LayoutInflater From(Context c) => new LayoutInflater(c ?? Application.Context);

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
		// Reads Resources/layout/<name>.axml and creates its views; attached to root when attachToRoot.
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var name = AppResources.NameOf("Layout", resource);
			var file = AppResources.FileOf("layout", name);
			View view;
			// Every platform layout (any id whose top byte is 1) becomes one CheckedTextView with
			// the Text1 id, unlike Android, which inflates that layout's own views, so a two-line
			// row has no Text2 here.
			if (resource >> 24 == 1) // a platform layout (android.R.layout): one text row
				view = new CheckedTextView(m_Context) { Id = Android.Resource.Id.Text1 };
			else if (file == null)
				throw new InflateException("Binary XML file: layout resource #0x" + resource.ToString("x") + (name != null ? " (" + name + ")" : "") + " not found in " + AppResources.Folder);
			else
			{
				var rootElement = XDocument.Load(file).Root;
				if (rootElement.Name.LocalName == "merge")
				{
					// Only a null root is refused; with attachToRoot false the merged children are
					// still added to root, unlike Android, which throws in that case too.
					if (root == null) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
					foreach (var e in rootElement.Elements()) AddTo(root, e);
					return root;
				}
				view = Create(rootElement, root);
			}
			if (root != null && attachToRoot) { root.AddView(view); return root; }
			return view;
		}

		void AddTo(ViewGroup parent, XElement e)
		{
			if (e.Name.LocalName == "requestFocus") return;
			if (e.Name.LocalName == "include")
			{
				var r = AppResources.ParseReference((string)e.Attribute("layout"));
				if (r != null)
				{
					var v = Inflate(AppResources.NumberOf("Layout", r.Value.Name), parent, false);
					var id = Attr(e, "id");
					if (id != null && v != parent) SetId(v, id);
					if (v != parent) parent.AddView(v);
				}
				return;
			}
			parent.AddView(Create(e, parent));
		}

		static string Attr(XElement e, string name) => (string)e.Attribute(XName.Get(name, AndroidNs)) ?? (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name);

		static void SetId(View v, string id)
		{
			var r = AppResources.ParseReference(id);
			if (r == null) return;
			v.Id = id.Contains("android:") ? Android.Resource.Id.ByName(r.Value.Name) : AppResources.NumberOf("Id", r.Value.Name);
			v.IdName = r.Value.Name;
		}

		View Create(XElement e, ViewGroup parent)
		{
			var tag = e.Name.LocalName;
			if (tag == "fragment")
			{
				var cls = Attr(e, "name") ?? Attr(e, "class");
				var ft = FindType(cls, typeof(FragmentCore));
				var idRef = AppResources.ParseReference(Attr(e, "id"));
				int fid = idRef == null ? -1 : AppResources.NumberOf("Id", idRef.Value.Name);
				if (ft != null) return FragmentCore.Inflate(ft, m_Context, parent, fid, Attr(e, "tag"));
				tag = "FrameLayout";
			}
			if (tag == "view") tag = Attr(e, "class") ?? "View";
			// An element whose class is not found becomes a LinearLayout when it has children and
			// a plain View when it has none, unlike Android, which throws an InflateException.
			var type = FindType(tag, typeof(View)) ?? (e.HasElements ? typeof(LinearLayout) : typeof(View));
			var attrs = new AttributeSet(e.Attributes().GroupBy(a => a.Name.LocalName).ToDictionary(g => g.Key, g => g.First().Value));
			var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) is ConstructorInfo c2
				? c2.Invoke(new object[] { m_Context, attrs })
				: Activator.CreateInstance(type, m_Context));
			var id = Attr(e, "id");
			if (id != null) SetId(view, id);
			switch (Attr(e, "visibility")) { case "gone": view.Visibility = ViewStates.Gone; break; case "invisible": view.Visibility = ViewStates.Invisible; break; }
			if (Attr(e, "enabled") == "false") view.Enabled = false;
			if (Attr(e, "tag") is string t) view.Tag = AppResources.Text(t);
			if (AppResources.ParseReference(Attr(e, "background")) is var bg && bg != null)
				view.Background = bg.Value.Kind == "Color" ? new ColorDrawable(m_Context.Resources.GetColor(AppResources.NumberOf("Color", bg.Value.Name)))
					: m_Context.Resources.GetDrawable(AppResources.NumberOf(bg.Value.Kind, bg.Value.Name));
			else if (Attr(e, "background") is string bc && bc.StartsWith("#")) view.SetBackgroundColor(Color.ParseColor(bc));
			view.LayoutParameters = new ViewGroup.MarginLayoutParams(Size(Attr(e, "layout_width")), Size(Attr(e, "layout_height")));
			if (view is TextView tv)
			{
				if (Attr(e, "text") is string text) tv.Text = AppResources.Text(text);
				if (Attr(e, "hint") is string hint) tv.Hint = AppResources.Text(hint);
				if (Attr(e, "checked") == "true" && tv is CompoundButton cb) cb.Checked = true;
			}
			if (view is ViewGroup g && !(view is AdapterView))
				foreach (var child in e.Elements()) AddTo(g, child);
			return view;
		}

		int Size(string v)
		{
			if (v == "match_parent" || v == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
			if (v == null || v == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
			var r = AppResources.ParseReference(v);
			if (r != null) return (int)m_Context.Resources.GetDimension(AppResources.NumberOf("Dimension", r.Value.Name));
			var m = System.Text.RegularExpressions.Regex.Match(v, @"^(-?[\d.]+)");
			// Any unit but px is multiplied by Density, so sp ignores the font scale and pt, in
			// and mm are read as dp; "12px" gives 12, and "12dp" at density 2 gives 24.
			return m.Success ? (int)(float.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture) * (v.EndsWith("px") ? 1 : Resources.System.DisplayMetrics.Density)) : ViewGroup.LayoutParams.WrapContent;
		}

		static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
		static readonly string[] s_Packages = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

		// An element name: a short platform name (TextView), or a class name matched without letter
		// case among the loaded assemblies (com.google.android.gms.maps.MapFragment, QuaroTix.CalendarBox).
		internal static Type FindType(string name, Type baseType)
		{
			if (name == null) return null;
			lock (s_Types)
			{
				if (s_Types.TryGetValue(name, out var t)) return t;
				if (!name.Contains('.'))
					t = s_Packages.Select(p => typeof(View).Assembly.GetType(p + name)).FirstOrDefault(x => x != null && baseType.IsAssignableFrom(x));
				else
				{
					t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false, true)).FirstOrDefault(x => x != null && baseType.IsAssignableFrom(x));
					var simple = name.Substring(name.LastIndexOf('.') + 1);
					t ??= AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => { try { return a.GetExportedTypes(); } catch { return Type.EmptyTypes; } })
						.FirstOrDefault(x => x.Name.Equals(simple, StringComparison.OrdinalIgnoreCase) && baseType.IsAssignableFrom(x) && !x.IsAbstract
							&& (x.FullName.Equals(name, StringComparison.OrdinalIgnoreCase) || x.Assembly == typeof(View).Assembly));
				}
				return s_Types[name] = t;
			}
		}
	}

	public class InflateException : Exception { public InflateException(string m) : base(m) { } }

	public interface IMenu
	{
		IMenuItem FindItem(int id);
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		string Title { get; }
		View ActionView { get; }
	}

	// An options menu; the phone reads its items and chooses one with Activity.OnOptionsItemSelected.
	public class Menu : Java.Lang.Object, IMenu
	{
		readonly Context m_Context;
		readonly List<IMenuItem> m_Items = new List<IMenuItem>();
		public Menu(Context c) { m_Context = c; }
		public IReadOnlyList<IMenuItem> Items => m_Items.ToList();
		public IMenuItem FindItem(int id) => m_Items.FirstOrDefault(i => i.ItemId == id);
		internal void Add(MenuItem i) => m_Items.Add(i);
	}

	// A menu item; the phone may also make one (Android.Resource.Id.Home for the up button).
	public class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem(int id, string title) { ItemId = id; Title = title; }
		public int ItemId { get; }
		public string IdName => AppResources.NameOf("Id", ItemId);
		public string Title { get; }
		public bool IsVisible { get; internal set; } = true;
		public View ActionView { get; internal set; }
		public override string ToString() => Title ?? IdName;
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context m_Context;
		public MenuInflater(Context c) { m_Context = c; }
		// Reads Resources/menu/<name>.xml: each <item> with android:id, android:title, android:visible
		// and app:actionViewClass.
		public void Inflate(int menuRes, IMenu menu)
		{
			var file = AppResources.FileOf("menu", AppResources.NameOf("Menu", menuRes));
			if (file == null) throw new InflateException("menu resource #0x" + menuRes.ToString("x") + " not found");
			// Descendants finds items inside a submenu as well, so they land flat in the top menu,
			// unlike Android, which builds a SubMenu for them.
			foreach (var e in XDocument.Load(file).Descendants().Where(x => x.Name.LocalName == "item"))
			{
				string A(string n) => (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == n);
				var id = AppResources.ParseReference(A("id"));
				var item = new MenuItem(id == null ? 0 : AppResources.NumberOf("Id", id.Value.Name), AppResources.Text(A("title"))) { IsVisible = A("visible") != "false" };
				var cls = LayoutInflater.FindType(A("actionViewClass"), typeof(View));
				if (cls != null) item.ActionView = (View)Activator.CreateInstance(cls, m_Context);
				((Menu)menu).Add(item);
			}
		}
	}
}

namespace Android.Util
{
	public interface IAttributeSet
	{
		string GetAttributeValue(string ns, string name);
	}

	class AttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly Dictionary<string, string> m_Values;
		public AttributeSet(Dictionary<string, string> values) { m_Values = values; }
		/// <summary>
		/// The namespace is ignored and attributes are keyed by local name, the first one winning,
		/// unlike Android, where android:id and app:id are distinct.
		/// </summary>
		public string GetAttributeValue(string ns, string name) => m_Values.TryGetValue(name, out var v) ? v : null;
	}
}


