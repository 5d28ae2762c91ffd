// Stand-in for Android.Widget: text, buttons, check boxes, images, layouts, lists that ask their
// adapter for rows (rows are built when the phone or the app reads them, and rebuilt after
// NotifyDataSetChanged), adapters, filters, search view, seek bar, toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ToastLength { Short = 0 }
	public enum ScrollState { Idle = 0, TouchScroll = 1 }
	public enum LayoutRules { AlignParentBottom = 12 }

	public class Toast : Java.Lang.Object
	{
		public string Text { get; private set; }
		public static Toast MakeText(Context c, string text, ToastLength length) => new Toast { Text = text };
		public static Toast MakeText(Context c, int resId, ToastLength length) => new Toast { Text = c.GetString(resId) };
		public static Toast MakeText(Context c, Java.Lang.ICharSequence text, ToastLength length) => new Toast { Text = text?.ToString() };
		public void Show() => Screen.AddToast(Text);
	}

	public class TextView : View
	{
		string m_Text = "";
		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
		public virtual string Text
		{
			get => m_Text;
			set
			{
				var old = m_Text; m_Text = value ?? ""; m_Formatted = null;
				// Unlike Android, which tells its listeners on every SetText, setting the same
				// text raises no TextChanged.
				if (old == m_Text) return;
				TextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(m_Text), 0, old.Length, m_Text.Length));
			}
		}
		Java.Lang.ICharSequence m_Formatted;
		public Java.Lang.ICharSequence TextFormatted { get => m_Formatted ?? new Java.Lang.String(Text); set { Text = value?.ToString(); m_Formatted = value; } }
		// A tap on text with a clickable span (a link in a sentence) reaches the span when the view
		// itself has no click handler.
		public override bool PerformClick()
		{
			if (HasClickHandler || !(m_Formatted is SpannableStringBuilder s) || !(s.Spans.Select(x => x.Span).OfType<Android.Text.Style.ClickableSpan>().FirstOrDefault() is var span) || span == null)
				return base.PerformClick();
			span.OnClick(this);
			return true;
		}
		public string Hint { get; set; }
		public float TextSize { get; set; } = 14;
		public GravityFlags Gravity { get; set; }
		public Typeface Typeface { get; set; }
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public int CompoundDrawablePadding { get; set; }
		public int MaxLines { get; set; }
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public void SetText(string text) => Text = text;
		public void SetText(int resId) => Text = Context.GetString(resId);
		/// <summary>
		/// Text color, hint color and compound drawables are dropped: nothing is stored.
		/// </summary>
		public void SetTextColor(Color c) { }
				public void SetHintTextColor(Color c) { }
		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
		public void SetMaxLines(int n) => MaxLines = n;
		public void SetCompoundDrawablesWithIntrinsicBounds(Drawable l, Drawable t, Drawable r, Drawable b) { }
		public void SetCompoundDrawablesWithIntrinsicBounds(int l, int t, int r, int b) { }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class CompoundButton : Button
	{
		bool m_Checked;
		public CompoundButton(Context context) : base(context) { }
		public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool Checked
		{
			get => m_Checked;
			set { if (m_Checked == value) return; m_Checked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
		}
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public void Toggle() => Checked = !Checked;
		// A tap toggles, then raises Click, as on Android.
		public override bool PerformClick() { if (!Enabled) return false; Toggle(); base.PerformClick(); return true; }
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Switch : CompoundButton
	{
		public Switch(Context context) : base(context) { }
		public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class CheckedTextView : TextView
	{
		public CheckedTextView(Context context) : base(context) { }
		public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool Checked { get; set; }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public Drawable Drawable { get; private set; }
		// What the image shows: a drawable's name, "bitmap", or the URL an image loader put in.
		public string ImageSource { get; set; }
		public void SetImageResource(int resId) { Drawable = Resources.GetDrawable(resId); ImageSource = (Drawable as GradientDrawable)?.ResourceName; }
		public void SetImageBitmap(Bitmap b) { Drawable = new BitmapDrawable(b); ImageSource = "bitmap"; }
		public void SetImageDrawable(Drawable d) { Drawable = d; ImageSource = (d as GradientDrawable)?.ResourceName ?? "drawable"; }
		public void SetColorFilter(Color c) { }
		public void SetColorFilter(Color c, PorterDuff.Mode mode) { }
	}


	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context) : base(context) { }
		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public virtual int Progress { get; set; }
	}

	public class SeekBar : ProgressBar
	{
		public SeekBar(Context context) : base(context) { }
		public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public override int Progress
		{
			get => base.Progress;
			// Unlike Android, the value is neither clamped to the bar's range nor checked for a
			// change, so setting the same progress raises ProgressChanged again.
			set { base.Progress = value; ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, false)); }
		}
		// A user's drag to a value: the change comes from the user.
		public void Drag(int progress) { base.Progress = progress; ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, progress, true)); }
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs(SeekBar s, int p, bool fromUser) { SeekBar = s; Progress = p; FromUser = fromUser; }
			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
			public void AddRule(LayoutRules verb) { }
			public void AddRule(LayoutRules verb, int anchor) { }
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		/// <summary>
		/// Scrolls nothing and always reports true.
		/// </summary>
		public bool FullScroll(FocusSearchDirection direction) => true;
	}

	// Shows one child at a time (the phone sees only DisplayedChild).
	public class ViewAnimator : FrameLayout
	{
		public ViewAnimator(Context context) : base(context) { }
		public ViewAnimator(Context context, IAttributeSet attrs) : base(context, attrs) { }
		/// <summary>
		/// Stored as given, unlike Android, which wraps values past either end; an index outside
		/// the children leaves Children empty.
		/// </summary>
		public int DisplayedChild { get; set; }
		public override IReadOnlyList<View> Children => base.Children.Skip(DisplayedChild).Take(1).ToList();
		public void ShowNext() => DisplayedChild = ChildCount == 0 ? 0 : (DisplayedChild + 1) % ChildCount;
		/// <summary>
		/// The animation is ignored.
		/// </summary>
		public void SetInAnimation(Context c, int resId) { }
	}

	public interface IAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}
	public interface IListAdapter : IAdapter { }
	public interface ISpinnerAdapter : IAdapter { }
	public interface IFilterable { Filter Filter { get; } }
	public interface ISectionIndexer
	{
		int GetPositionForSection(int section);
		int GetSectionForPosition(int position);
		Java.Lang.Object[] GetSections();
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		internal event Action Changed;
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
		public void NotifyDataSetChanged() => Changed?.Invoke();
		internal static void Watch(IAdapter a, Action onChange) { if (a is BaseAdapter b) b.Changed += onChange; }
		internal static void Unwatch(IAdapter a, Action onChange) { if (a is BaseAdapter b) b.Changed -= onChange; }
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
		public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(this[position]);
	}

	public class ArrayAdapter<T> : BaseAdapter<T>
	{
		readonly Context m_Context;
		readonly int m_Resource;
		readonly List<T> m_Items;
		/// <summary>
		/// The items are copied, unlike Android, which keeps the caller's list, so later changes to
		/// that list are not seen even after NotifyDataSetChanged.
		/// </summary>
		public ArrayAdapter(Context context, int resource, IList<T> items) { m_Context = context; m_Resource = resource; m_Items = items.ToList(); }
		public ArrayAdapter(Context context, int resource, T[] items) : this(context, resource, (IList<T>)items) { }
		public override T this[int position] => m_Items[position];
		public override int Count => m_Items.Count;
		public override long GetItemId(int position) => position;
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var v = convertView ?? LayoutInflater.From(m_Context).Inflate(m_Resource, parent, false);
			// A row with no TextView is returned with its text left unset, unlike Android, which
			// throws an IllegalStateException.
			var tv = v as TextView ?? v.FindViewById<TextView>(Android.Resource.Id.Text1);
			if (tv != null) tv.Text = m_Items[position]?.ToString();
			return v;
		}
	}

	public abstract class Filter : Java.Lang.Object
	{
		protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
		protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);
		public void InvokeFilter(string constraint) => InvokeFilter(constraint == null ? null : new Java.Lang.String(constraint));
		// Filters on the main queue, then publishes there, as Android's filter thread hands back.
		public void InvokeFilter(Java.Lang.ICharSequence constraint) => MainQueue.Post(() => PublishResults(constraint, PerformFiltering(constraint)));
		public class FilterResults : Java.Lang.Object
		{
			public Java.Lang.Object Values { get; set; }
			public int Count { get; set; }
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		IAdapter m_Adapter;
		readonly List<View> m_Rows = new List<View>();
		bool m_Dirty = true;
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		internal IAdapter RawAdapter
		{
			get => m_Adapter;
			// A new adapter makes its own rows: none of the old ones is handed to it for reuse.
			set { BaseAdapter.Unwatch(m_Adapter, MarkDirty); m_Adapter = value; BaseAdapter.Watch(value, MarkDirty); MarkDirty(); foreach (var r in m_Rows) r.Parent = null; m_Rows.Clear(); }
		}
		void MarkDirty() => m_Dirty = true;
		public View EmptyView { get; set; }
		/// <summary>
		/// Every row counts as shown, so this is always Count - 1 (-1 for an empty list), whatever
		/// would fit on the screen.
		/// </summary>
		public int LastVisiblePosition => (m_Adapter?.Count ?? 0) - 1;
		public int Count => m_Adapter?.Count ?? 0;
		public event EventHandler<ItemClickEventArgs> ItemClick;

		// The rows, asked from the adapter (Count, GetView) whenever it has changed.
		public IReadOnlyList<View> Rows
		{
			get
			{
				if (m_Dirty)
				{
					m_Dirty = false;
					var old = m_Rows.ToList();
					foreach (var r in old) r.Parent = null;
					m_Rows.Clear();
					int n = m_Adapter?.Count ?? 0;
					for (int i = 0; i < n; i++)
					{
						// A row is offered back to the adapter by position, so row i is reused for
						// item i after a change.
						var row = m_Adapter.GetView(i, i < old.Count ? old[i] : null, this);
						if (row == null) continue;
						if (row.Parent != null && row.Parent != this) row.Parent.RemoveView(row);
						row.Parent = this;
						m_Rows.Add(row);
					}
				}
				return m_Rows.ToList();
			}
		}
		public override IReadOnlyList<View> Children => Count == 0 && EmptyView != null ? Array.Empty<View>() : Rows;

		// A tap on row n: a view of the row that listens for clicks (the row itself first) takes it,
		// else the list's ItemClick.
		public virtual bool PerformItemClick(int position)
		{
			var rows = Rows;
			if (position < 0 || position >= rows.Count) return false;
			// Unlike Android, whose PerformItemClick calls the item-click listener directly, a row
			// view with its own Click handler takes the tap first.
			var clickable = rows[position].FindView(v => v.HasClickHandler && v.IsShown);
			if (clickable != null) return clickable.PerformClick();
			return ClickRow(rows[position]);
		}

		// A tap on a row where no view of it listens for clicks: the list's ItemClick.
		public bool ClickRow(View row)
		{
			int position = Rows.ToList().IndexOf(row);
			if (position < 0) return false;
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, m_Adapter.GetItemId(position)));
			return true;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract class AdapterView<T> : AdapterView where T : IAdapter
	{
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public virtual T Adapter { get => (T)RawAdapter; set => RawAdapter = value; }
	}

	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView(Context context) : base(context) { }
		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
		public event EventHandler<ScrollEventArgs> Scroll;
		// The phone scrolls to the end of the list (paging lists load more then).
		public void ScrollToEnd()
		{
			ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, ScrollState.TouchScroll));
			Scroll?.Invoke(this, new ScrollEventArgs(this, 0, Count, Count));
			ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, ScrollState.Idle));
		}
		public class ScrollStateChangedEventArgs : EventArgs
		{
			public ScrollStateChangedEventArgs(AbsListView view, ScrollState state) { View = view; ScrollState = state; }
			public AbsListView View { get; }
			public ScrollState ScrollState { get; }
		}
		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs(AbsListView view, int first, int visible, int total) { View = view; FirstVisibleItem = first; VisibleItemCount = visible; TotalItemCount = total; }
			public AbsListView View { get; }
			public int FirstVisibleItem { get; }
			public int VisibleItemCount { get; }
			public int TotalItemCount { get; }
		}
	}

	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public Drawable Divider { get; set; } = new ColorDrawable(Color.Gray);
		public int DividerHeight { get; set; } = 1;
	}


	public class GridView : AbsListView
	{
		public GridView(Context context) : base(context) { }
		public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	// Shows its selected row only; a tap on row n (PerformItemClick) selects it.
	public class Spinner : AdapterView<ISpinnerAdapter>
	{
		int m_Selected;
		public Spinner(Context context) : base(context) { }
		public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public int SelectedItemPosition => Count == 0 ? -1 : Math.Min(m_Selected, Count - 1);
		public override IReadOnlyList<View> Children => SelectedItemPosition < 0 ? Array.Empty<View>() : new[] { Rows[SelectedItemPosition] };
		/// <summary>
		/// Choosing a row raises ItemClick and no ItemSelected, unlike Android, where a spinner
		/// reports ItemSelected and refuses an item-click listener.
		/// </summary>
		public override bool PerformItemClick(int position) { if (position < 0 || position >= Count) return false; m_Selected = position; return base.PerformItemClick(position); }
	}

	public class SearchView : LinearLayout
	{
		string m_Query = "";
		public SearchView(Context context) : base(context) { }
		public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public string Query => m_Query;
		public bool Iconified { get; set; } = true;
		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
		public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
		public void SetIconifiedByDefault(bool b) { }
		public void SetSearchableInfo(SearchableInfo info) { }
		public void SetQuery(string query, bool submit)
		{
			m_Query = query ?? "";
			// QueryTextChange is raised even when the query is unchanged, unlike Android, which
			// skips it then.
			QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(m_Query));
			if (submit && m_Query != "") QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(m_Query));
		}
		public class QueryTextChangeEventArgs : EventArgs { public QueryTextChangeEventArgs(string t) { NewText = t; } public string NewText { get; } public bool Handled { get; set; } }
		public class QueryTextSubmitEventArgs : EventArgs { public QueryTextSubmitEventArgs(string t) { Query = t; } public string Query { get; } public string NewText => Query; public bool Handled { get; set; } }
	}
}
