// The phone stand-in's fingers: finds the view a command names on the screen (a dialog first, then
// the Forms page or the activity) by id name, x:Name or visible text, and acts on it as a touch would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using NativeView = Android.Views.View;
using ListView = Xamarin.Forms.ListView;
using Switch = Xamarin.Forms.Switch;
using Button = Xamarin.Forms.Button;
using CheckBox = Xamarin.Forms.CheckBox;
using SearchView = Android.Widget.SearchView;

namespace Device
{
	static class Targets
	{
		public abstract class Target
		{
			public abstract bool Tap();
			public abstract bool Type(string iText);
			public abstract bool Check();
			// Row n of a list, or the view of that row that iView names.
			public abstract bool Item(int iRow, string iView);
			// A list scrolled to its end, or pulled down to refresh.
			public virtual bool Scroll() => false;
			public virtual bool Pull() => false;
		}

		public static Target Find(string iName)
		{
			// The HUD by its text.
			if (Android.App.Screen.Hud != null && (iName == "HUD" || iName == Android.App.Screen.Hud))
				return new ActionTarget { Action = AndroidHUD.AndHUD.Shared.Tap };
			// A tab by its text.
			Action select = ScreenText.Tabs().FirstOrDefault(t => string.Equals(t.Text, iName, StringComparison.OrdinalIgnoreCase)).Select;
			if (select != null && Android.App.Screen.Dialogs.Count == 0)
				return new ActionTarget { Action = select };
			List<NativeView> natives = Android.App.Screen.Dialogs.Reverse().SelectMany(d => ScreenText.Walk(d.ContentView)).ToList();
			Page page = ScreenText.TopPage();
			if (natives.Count == 0 && page == null && ActivityStack.Top != null)
			{
				// An action view of the options menu (the action bar's search view) by its item's title or id.
				IMenuItem action = ScreenText.MenuItems(ActivityStack.Top).FirstOrDefault(i => i.ActionView != null && (string.Equals(i.Title, iName, StringComparison.OrdinalIgnoreCase) || ((Android.Views.MenuItem)i).IdName == iName));
				if (action != null)
					return new NativeTarget { View = action.ActionView };
				natives = ScreenText.Walk(ActivityStack.Top.ContentView).ToList();
			}
			// The views of list rows come after the screen's own: a row by its visible text.
			natives = natives.Concat(natives.OfType<AdapterView>().SelectMany(l => l.Rows).SelectMany(ScreenText.Walk)).ToList();
			NativeView native = natives.FirstOrDefault(v => v.IdName == iName)
				?? natives.FirstOrDefault(v => (v as TextView)?.Text == iName)
				?? natives.FirstOrDefault(v => string.Equals((v as TextView)?.Text, iName, StringComparison.OrdinalIgnoreCase));
			if (native != null)
				return new NativeTarget { View = native };
			if (page == null || Android.App.Screen.Dialogs.Count > 0)
				return null;
			List<Element> elements = ScreenText.Walk(page).ToList();
			Element element = elements.FirstOrDefault(e => Names.Of(e) == iName)
				// An entry by the hint it shows.
				?? elements.FirstOrDefault(e => e is InputView input && input.Placeholder == iName)
				?? elements.FirstOrDefault(e => ScreenText.Text(e) == iName && !(e is Entry) && !(e is Editor))
				?? elements.FirstOrDefault(e => string.Equals(ScreenText.Text(e), iName, StringComparison.OrdinalIgnoreCase))
				// An unnamed entry or picker: its type names the first one.
				?? elements.FirstOrDefault(e => e.GetType().Name == iName);
			if (element != null)
				return new FormsTarget { Element = element };
			// A row's text names the row.
			foreach (ListView list in elements.OfType<ListView>())
			{
				IReadOnlyList<Cell> rows = ScreenText.Rows(list);
				int row = rows.ToList().FindIndex(c => ScreenText.CellText(c).Split(" | ").Contains(iName));
				if (row >= 0)
					return new RowTarget { List = list, Row = row };
			}
			return null;
		}

		public static bool Menu(string iName)
		{
			Page page = ScreenText.TopPage();
			if (page != null)
			{
				ToolbarItem tool = ScreenText.ToolbarItems().FirstOrDefault(t => string.Equals(t.Text, iName, StringComparison.OrdinalIgnoreCase));
				((IMenuItemController)tool)?.Activate();
				return tool != null;
			}
			Activity top = ActivityStack.Top;
			if (top == null)
				return false;
			IMenuItem item = string.Equals(iName, "home", StringComparison.OrdinalIgnoreCase) || iName == "up"
				? new Android.Views.MenuItem(Android.Resource.Id.Home, "home")
				: ScreenText.MenuItems(top).FirstOrDefault(i => string.Equals(i.Title?.ToString(), iName, StringComparison.OrdinalIgnoreCase) || (i as Android.Views.MenuItem)?.IdName == iName);
			if (item == null)
				return false;
			top.OnOptionsItemSelected(item);
			return true;
		}

		public static bool MapTap(double iLatitude, double iLongitude)
		{
			Page page = ScreenText.TopPage();
			Xamarin.Forms.Maps.Map map = page == null ? null : ScreenText.Walk(page).OfType<Xamarin.Forms.Maps.Map>().FirstOrDefault();
			if (map is Norratia.Forms.SlCustomMap custom)
			{
				// A tap on a shown point of interest (within about 20 m) is a tap on its marker.
				Norratia.Forms.POIsItemListModel pin = custom.CustomPins?.FirstOrDefault(p => Math.Abs(p.Latitude - iLatitude) < 0.0002 && Math.Abs(p.Longitude - iLongitude) < 0.0002);
				if (pin != null)
					custom.OnClusterItemTapOnMap(pin);
				else
					custom.OnMapUserClick(new Norratia.Forms.POIsItemListModel { Latitude = iLatitude, Longitude = iLongitude });
			}
			else if (map != null)
				map.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(iLatitude, iLongitude), Xamarin.Forms.Maps.Distance.FromKilometers(1)));
			else if (Android.Gms.Maps.GoogleMap.Shown != null)
				Android.Gms.Maps.GoogleMap.Shown.Tap(iLatitude, iLongitude);
			else
				return false;
			return true;
		}

		class NativeTarget : Target
		{
			public NativeView View;

			// A touch lands on the view or the nearest one around it that listens for clicks; in a list row
			// where none does, on the row.
			public override bool Tap()
			{
				for (NativeView v = View; v != null; v = v.Parent)
					if (v.HasClickHandler || v is CompoundButton)
						return v.PerformClick();
					else if (v.Parent is AdapterView list)
						return list.ClickRow(v);
				return View.PerformClick();
			}

			public override bool Type(string iText)
			{
				if (View is SearchView search)
					search.SetQuery(iText, true);
				else if (View is EditText edit)
					edit.Text = iText;
				else if (View is SeekBar seek && int.TryParse(iText, out int progress))
					seek.Drag(progress);
				else
					return false;
				return true;
			}

			public override bool Check()
			{
				return View is CompoundButton && View.PerformClick();
			}

			public override bool Item(int iRow, string iView)
			{
				if (!(View is AdapterView list))
					return false;
				if (iView == "")
					return list.PerformItemClick(iRow);
				NativeView part = list.Rows.ElementAtOrDefault(iRow) is NativeView row ? ScreenText.Walk(row).FirstOrDefault(v => v.IdName == iView || (v as TextView)?.Text == iView) : null;
				return part != null && new NativeTarget { View = part }.Tap();
			}

			public override bool Scroll()
			{
				(View as AbsListView)?.ScrollToEnd();
				return View is AbsListView;
			}

			public override bool Pull()
			{
				(View as PullToRefresharp.Android.Widget.ListView)?.PullToRefresh();
				return View is PullToRefresharp.Android.Widget.ListView;
			}
		}

		// What a tap on the HUD or on a tab does.
		class ActionTarget : Target
		{
			public Action Action;

			public override bool Tap()
			{
				Action();
				return true;
			}

			public override bool Type(string iText) => false;
			public override bool Check() => false;
			public override bool Item(int iRow, string iView) => false;
		}

		class FormsTarget : Target
		{
			public Element Element;

			public override bool Tap()
			{
				// A Button or an ImageButton.
				if (Element is IButtonController button && ((VisualElement)Element).IsEnabled)
				{
					button.SendClicked();
					return true;
				}
				// The tap lands on the element or the nearest one that listens for taps.
				for (Element e = Element; e is Xamarin.Forms.View view; e = e.Parent)
				{
					TapGestureRecognizer tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
					if (tap != null)
					{
						tap.SendTapped(view);
						return true;
					}
				}
				if (Element.Parent is ViewCell cell && cell.Parent is ListView list)
					return new RowTarget { List = list, Row = ScreenText.Rows(list).ToList().IndexOf(cell) }.Tap();
				return false;
			}

			public override bool Type(string iText)
			{
				switch (Element)
				{
					case SearchBar search:
						search.Text = iText;
						((ISearchBarController)search).OnSearchButtonPressed();
						return true;
					case Entry entry:
						entry.Text = iText;
						entry.SendCompleted();
						return true;
					case Editor editor:
						editor.Text = iText;
						return true;
					default:
						return false;
				}
			}

			public override bool Check()
			{
				if (Element is Switch toggle)
					toggle.IsToggled = !toggle.IsToggled;
				else if (Element is CheckBox box)
					box.IsChecked = !box.IsChecked;
				else
					return false;
				return true;
			}

			// A Forms list's rows come into view down to the last one (a paging list then asks for its next page).
			public override bool Scroll()
			{
				if (!(Element is ListView list))
					return false;
				foreach (Cell cell in ScreenText.Rows(list))
					list.SendCellAppearing(cell);
				return true;
			}

			public override bool Item(int iRow, string iView)
			{
				if (iView != "")
					return false;
				if (Element is ListView list)
					return new RowTarget { List = list, Row = iRow }.Tap();
				if (Element is SelectableItemsView items && items.ItemsSource != null)
				{
					object item = items.ItemsSource.Cast<object>().ElementAtOrDefault(iRow);
					items.SelectedItem = item;
					return item != null;
				}
				if (Element is Picker picker && iRow >= 0 && iRow < picker.Items.Count)
				{
					picker.SelectedIndex = iRow;
					return true;
				}
				return false;
			}
		}

		class RowTarget : Target
		{
			public ListView List;
			public int Row;

			public override bool Tap()
			{
				IReadOnlyList<Cell> rows = ScreenText.Rows(List);
				if (Row < 0 || Row >= rows.Count)
					return false;
				List.NotifyRowTapped(Row, rows[Row]);
				return true;
			}

			public override bool Type(string iText) => false;
			public override bool Check() => false;
			public override bool Item(int iRow, string iView) => false;
		}
	}
}
