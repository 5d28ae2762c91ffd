// The phone stand-in's screen: what the top activity, Forms page, popup or dialog shows, as text, and
// the views a command names (an id name, a Forms x:Name or a visible text).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using NativeView = Android.Views.View;
using FormsView = Xamarin.Forms.View;
using ListView = Xamarin.Forms.ListView;
using Switch = Xamarin.Forms.Switch;
using Button = Xamarin.Forms.Button;
using CheckBox = Xamarin.Forms.CheckBox;
using SearchView = Android.Widget.SearchView;

namespace Device
{
	static class ScreenText
	{
		public static string Render()
		{
			StringBuilder text = new StringBuilder();
			Activity top = ActivityStack.Top;
			Page page = TopPage();
			if (top == null)
				text.AppendLine("== (no app on screen)");
			else if (page != null)
			{
				text.AppendLine("== " + top.GetType().Name + " > " + page.GetType().Name + Quote(page.Title));
				foreach (Element e in Walk(page))
					Line(text, e);
				IEnumerable<string> tools = ToolbarItems().Select(t => t.Text);
				if (tools.Any())
					text.AppendLine("  menu: " + string.Join(" | ", tools));
			}
			else
			{
				AndroidX.AppCompat.App.ActionBar bar = (top as AndroidX.AppCompat.App.AppCompatActivity)?.SupportActionBar;
				text.AppendLine("== " + top.GetType().Name + Quote(bar?.Title ?? top.Title) + Quote(bar?.Subtitle));
				foreach (NativeView v in Walk(top.ContentView))
					Line(text, v, "  ");
				// A search view in the action bar shows what is typed in it.
				IEnumerable<string> items = MenuItems(top).Select(i => (i.Title?.ToString() ?? "") + (i.ActionView is SearchView search && search.Query != "" ? Quote(search.Query) : ""));
				if (items.Any())
					text.AppendLine("  menu: " + string.Join(" | ", items));
			}
			List<(string Text, bool Selected, Action Select)> tabs = top == null ? null : Tabs().ToList();
			if (tabs?.Count > 0)
				text.AppendLine("  tabs: " + string.Join(" | ", tabs.Select(t => t.Selected ? "[" + t.Text + "]" : t.Text)));
			foreach (Dialog dialog in Android.App.Screen.Dialogs)
			{
				text.AppendLine("-- dialog" + Quote(dialog.Title) + Quote(dialog.Message) + (dialog.Choices.Count > 0 ? " [" + string.Join(" | ", dialog.Choices) + "]" : ""));
				foreach (NativeView v in Walk(dialog.ContentView))
					Line(text, v, "   ");
			}
			if (Android.App.Screen.Hud != null)
				text.AppendLine("-- HUD " + Android.App.Screen.HudKind + Quote(Android.App.Screen.Hud));
			foreach (string toast in Android.App.Screen.TakeToasts())
				text.AppendLine("-- toast" + Quote(toast));
			// Another app opened since the screen was last shown: the last intent handed over.
			IReadOnlyList<Android.Content.Intent> handed = ActivityStack.ExternalIntents;
			if (handed.Count > s_HandedOver)
				text.AppendLine("-- other app: " + handed.Last().Action + Quote(handed.Last().Data));
			s_HandedOver = handed.Count;
			return text.ToString().TrimEnd();
		}

		static int s_HandedOver;

		/// <summary>
		/// The visible items of the activity's options menu.
		/// </summary>
		public static IEnumerable<IMenuItem> MenuItems(Activity iActivity)
		{
			return ((iActivity.OptionsMenu as Android.Views.Menu)?.Items ?? new List<IMenuItem>()).Where(i => (i as Android.Views.MenuItem)?.IsVisible != false);
		}

		static string Quote(object iText)
		{
			string s = iText?.ToString();
			return string.IsNullOrEmpty(s) ? "" : " \"" + s.Replace("\n", " / ") + "\"";
		}

		// --- native views ---

		public static IEnumerable<NativeView> Walk(NativeView iRoot)
		{
			if (iRoot == null || iRoot.Visibility != ViewStates.Visible)
				yield break;
			yield return iRoot;
			if (iRoot is AdapterView)
				yield break;
			if (iRoot is ViewGroup group)
				foreach (NativeView child in group.Children)
					foreach (NativeView v in Walk(child))
						yield return v;
		}

		static void Line(StringBuilder iText, NativeView iView, string iIndent)
		{
			if (iView is AdapterView list)
			{
				iText.AppendLine(iIndent + (iView.IdName ?? "") + " " + iView.GetType().Name + " (" + list.Rows.Count + " rows)");
				for (int i = 0; i < list.Rows.Count; i++)
					iText.AppendLine(iIndent + "  [" + i + "] " + string.Join(" | ", Walk(list.Rows[i]).OfType<TextView>().Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t))));
				return;
			}
			string what = iView switch
			{
				CompoundButton c => (c.Checked ? "[x]" : "[ ]") + Quote(c.Text),
				EditText e => Quote(e.Text) + (string.IsNullOrEmpty(e.Text) && !string.IsNullOrEmpty(e.Hint) ? " (" + e.Hint + ")" : ""),
				Android.Webkit.WebView w => Quote(w.HtmlText ?? w.Url),
				// A native map shows its markers.
				Android.Gms.Maps.MapView m => Quote(string.Join(", ", m.Map.Markers.Select(k => k.Position))),
				TextView t => Quote(t.Text),
				SeekBar s => " [" + s.Progress + "]",
				_ => null
			};
			if (iView.IdName == null && string.IsNullOrEmpty(what))
				return;
			if (what == null && !(iView is ImageView && iView.HasClickHandler || iView is Android.Webkit.WebView))
				return;
			iText.AppendLine(iIndent + (iView.IdName ?? "") + " " + iView.GetType().Name + (what ?? "") + (iView.Enabled ? "" : " (disabled)"));
		}

		// --- Forms ---

		/// <summary>
		/// The pages of the Forms app on screen, the one shown last.
		/// </summary>
		public static IEnumerable<Page> FormsPages()
		{
			Page main = (ActivityStack.Top as FormsAppCompatActivity)?.FormsApplication?.MainPage;
			if (main == null)
				yield break;
			foreach (Page p in new[] { main }.Concat(main.Navigation.NavigationStack).Concat(main.Navigation.ModalStack))
				yield return p;
			// Popups show over the activity whose app opened them.
			foreach (Page p in Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Where(p => p.Parent == main.Parent))
				yield return p;
		}

		public static Page TopPage()
		{
			return ShownPages().LastOrDefault();
		}

		/// <summary>
		/// The page shown last and, inside it, each container's current page (a navigation page's top, a
		/// tabbed page's selected tab).
		/// </summary>
		public static IEnumerable<Page> ShownPages()
		{
			Page page = FormsPages().LastOrDefault();
			if (page == null)
				yield break;
			yield return page;
			while (page is IPageContainer<Page> container && container.CurrentPage != null && container.CurrentPage != page)
				yield return page = container.CurrentPage;
		}

		/// <summary>
		/// The toolbar items the shown pages give, the outer page's first.
		/// </summary>
		public static IEnumerable<ToolbarItem> ToolbarItems()
		{
			return ShownPages().SelectMany(p => p.ToolbarItems);
		}

		/// <summary>
		/// The tabs on screen: the shown tabbed page's children, or the action bar's tabs; the selected one marked.
		/// </summary>
		public static IEnumerable<(string Text, bool Selected, Action Select)> Tabs()
		{
			TabbedPage tabbed = ShownPages().OfType<TabbedPage>().LastOrDefault();
			if (tabbed != null)
				return tabbed.Children.Select(p => (p.Title, p == tabbed.CurrentPage, (Action)(() => tabbed.CurrentPage = p))).ToList();
			AndroidX.AppCompat.App.ActionBar bar = (ActivityStack.Top as AndroidX.AppCompat.App.AppCompatActivity)?.SupportActionBar;
			return (bar?.Tabs ?? new List<AndroidX.AppCompat.App.ActionBar.Tab>()).Select(t => (t.Text, t == bar.SelectedTab, (Action)(() => bar.SelectTab(t)))).ToList();
		}

		public static IEnumerable<Element> Walk(Element iRoot)
		{
			if (iRoot is VisualElement visual && !visual.IsVisible)
				yield break;
			yield return iRoot;
			if (iRoot is ListView)
				yield break;
			IEnumerable<Element> children = iRoot is ItemsView items ? ItemViews(items) : ((IElementController)iRoot).LogicalChildren;
			foreach (Element child in children.ToList())
				foreach (Element e in Walk(child))
					yield return e;
		}

		/// <summary>
		/// A CollectionView or CarouselView's items, each made from its template.
		/// </summary>
		static IEnumerable<Element> ItemViews(ItemsView iItems)
		{
			foreach (object item in (iItems.ItemsSource as IEnumerable) ?? new object[0])
			{
				DataTemplate template = iItems.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, iItems) : iItems.ItemTemplate;
				if (template?.CreateContent() is FormsView view)
				{
					view.BindingContext = item;
					yield return view;
				}
			}
		}

		/// <summary>
		/// A ListView's rows, as its cells show them.
		/// </summary>
		public static IReadOnlyList<Cell> Rows(ListView iList)
		{
			return Groups(iList).SelectMany(g => g.Cells).ToList();
		}

		/// <summary>
		/// A ListView's cells by group: each group's heading and its cells; a list without groups is one cell a group, with no heading.
		/// </summary>
		static IEnumerable<(Cell Heading, IEnumerable<Cell> Cells)> Groups(ListView iList)
		{
			return ((ITemplatedItemsView<Cell>)iList).TemplatedItems.Select(c => iList.IsGroupingEnabled ? (c, GroupCells(iList, c)) : ((Cell)null, (IEnumerable<Cell>)new[] { c }));
		}

		static IEnumerable<Cell> GroupCells(ListView iList, Cell iHeader)
		{
			ITemplatedItemsList<Cell> group = ((ITemplatedItemsView<Cell>)iList).TemplatedItems.GetGroup(((ITemplatedItemsView<Cell>)iList).TemplatedItems.IndexOf(iHeader));
			return group ?? Enumerable.Empty<Cell>();
		}

		public static string CellText(Cell iCell)
		{
			switch (iCell)
			{
				case TextCell t:
					return string.Join(" | ", new[] { t.Text, t.Detail }.Where(s => !string.IsNullOrEmpty(s)));
				case SwitchCell s:
					return (s.On ? "[x] " : "[ ] ") + s.Text;
				case ViewCell v:
					return string.Join(" | ", Walk(v.View).Select(Text).Where(s => !string.IsNullOrEmpty(s)));
				default:
					return "";
			}
		}

		public static string Text(Element iElement)
		{
			switch (iElement)
			{
				case Label l: return l.FormattedText?.ToString() ?? l.Text;
				case Button b: return b.Text;
				// An image button shows its image: the file names it.
				case Xamarin.Forms.ImageButton i: return (i.Source as FileImageSource)?.File;
				// A web view shows its page's text, or its address.
				case WebView w: return w.Source is HtmlWebViewSource html ? Android.Webkit.WebView.TextOf(html.Html ?? "") : (w.Source as UrlWebViewSource)?.Url;
				// A map shows its points of interest.
				case Norratia.Forms.SlCustomMap m: return string.Join(", ", (m.CustomPins ?? Enumerable.Empty<Norratia.Forms.POIsItemListModel>()).Select(p => p.Title + " (" + p.Latitude.ToString(CultureInfo.InvariantCulture) + " " + p.Longitude.ToString(CultureInfo.InvariantCulture) + ")"));
				case Entry e: return e.Text ?? "";
				case Editor e: return e.Text ?? "";
				case SearchBar s: return s.Text;
				case Switch s: return s.IsToggled ? "[x]" : "[ ]";
				case CheckBox c: return c.IsChecked ? "[x]" : "[ ]";
				case Picker p: return p.SelectedItem?.ToString() ?? p.Title;
				case DatePicker d: return d.Date.ToString("d");
				default: return null;
			}
		}

		static void Line(StringBuilder iText, Element iElement)
		{
			string name = Names.Of(iElement);
			if (iElement is ListView list)
			{
				iText.AppendLine("  " + (name ?? "") + " ListView (" + Rows(list).Count + " rows)");
				// A grouped list shows each group's heading before its rows.
				int i = 0;
				foreach ((Cell heading, IEnumerable<Cell> cells) in Groups(list))
				{
					if (heading != null)
						iText.AppendLine("    # " + CellText(heading));
					foreach (Cell cell in cells)
						iText.AppendLine("    [" + i++ + "] " + CellText(cell));
				}
				return;
			}
			string text = Text(iElement);
			string hint = (iElement as InputView) is Entry entry && string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : (iElement as SearchBar)?.Placeholder;
			if (text == null && name == null)
				return;
			if (text == null && !(iElement is FormsView) )
				return;
			iText.AppendLine("  " + (name ?? "") + " " + iElement.GetType().Name + Quote(text) + (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(hint) ? " (" + hint + ")" : "")
				+ (iElement is VisualElement v && !v.IsEnabled ? " (disabled)" : ""));
		}
	}

	/// <summary>
	/// The x:Names the XAML gave: each page and template keeps them in its name scope.
	/// </summary>
	static class Names
	{
		static readonly FieldInfo s_NamesField = typeof(NameScope).GetField("_names", BindingFlags.Instance | BindingFlags.NonPublic);

		public static string Of(Element iElement)
		{
			for (Element e = iElement; e != null; e = e.Parent)
			{
				if (NameScope.GetNameScope(e) is NameScope scope && s_NamesField?.GetValue(scope) is Dictionary<string, object> names)
				{
					foreach (KeyValuePair<string, object> pair in names)
						if (pair.Value == iElement)
							return pair.Key;
				}
			}
			return null;
		}
	}
}
