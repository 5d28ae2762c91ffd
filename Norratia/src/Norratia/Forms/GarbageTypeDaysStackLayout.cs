/*
 * Shows a horizontal strip of seven day views and marks each one active or inactive through its
 * ModelView. Setting GarbageColorString recolours every day and clears every active flag, so Days
 * must be set after the colour or its marks are wiped. The strip's HeightRequest is copied to each
 * day's side size.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Norratia.Forms
{
	public class GarbageTypeDaysStackLayout : StackLayout
	{
		public List<GarbageTypeDayView> DaysViewList;

		public GarbageTypeDaysStackLayout ()
		{
			this.Orientation = StackOrientation.Horizontal;

			DaysViewList = new List<GarbageTypeDayView> ();
			// Each entry's position in this list (0 to 6) is the index that values in Days refer
			// to.
			DaysViewList.Add (new GarbageTypeDayView ("L"));
			DaysViewList.Add (new GarbageTypeDayView ("M"));
			DaysViewList.Add (new GarbageTypeDayView ("M"));
			DaysViewList.Add (new GarbageTypeDayView ("G"));
			DaysViewList.Add (new GarbageTypeDayView ("V"));
			DaysViewList.Add (new GarbageTypeDayView ("S"));
			DaysViewList.Add (new GarbageTypeDayView ("D"));

			foreach (GarbageTypeDayView gtdView in DaysViewList)
				this.Children.Add (gtdView);

			// Listens for every property change, but acts only when HeightRequest changes.
			this.PropertyChanged += this.PropertyChangedHandler;
		}

		void PropertyChangedHandler (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Handles only an explicit HeightRequest and not the measured height; for example,
			// setting HeightRequest to 30 sets SideSize to 30 on all seven days.
			if (e.PropertyName == "HeightRequest") {
				foreach (GarbageTypeDayView gtdView in DaysViewList) {
					gtdView.ModelView.SideSize = this.HeightRequest;
				}
			}
		}

		#region Binding

		/// <summary>
		/// Defaults to white; each change gives every day the new colour hex and resets it to
		/// inactive.
		/// </summary>
		public static readonly BindableProperty GarbageColorStringProperty = BindableProperty.Create<GarbageTypeDaysStackLayout, string> (p => p.GarbageColorString, "#ffffff", BindingMode.OneWay, null, (bindable, oldValue, newValue) => {
			foreach(GarbageTypeDayView gtdView in ((GarbageTypeDaysStackLayout)bindable).DaysViewList)
			{
				gtdView.ModelView.ColorHex = newValue.ToString();
				gtdView.ModelView.Active = false;
			}
		});

		public string GarbageColorString {
			get { return (string)GetValue(GarbageColorStringProperty); }
			set { SetValue(GarbageColorStringProperty, value); }
		}

		/// <summary>
		/// A null list is ignored.
		/// </summary>
		public static readonly BindableProperty DaysProperty = BindableProperty.Create<GarbageTypeDaysStackLayout, List<int>> (p => p.Days, null, BindingMode.OneWay, null, (bindable, oldValue, newValue) => {
			if(((bindable != null)) && (newValue != null))
			{
				List<int> lNewValue = newValue as List<int>;
				// Activation only adds: days missing from the list keep their current flag, so
				// only the colour reset clears them. Every value must be 0 to 6 or the indexer
				// throws; for example, [0, 3] activates the first and fourth views. An empty list
				// hides the whole strip.
				if(lNewValue.Count > 0)
				{
					foreach (int i in lNewValue) { // colocar como activo los dias que corresponda
						((GarbageTypeDaysStackLayout)bindable).DaysViewList[i].ModelView.Active = true;
					}
				}
				else
					((GarbageTypeDaysStackLayout)bindable).IsVisible = false;
			}
		});

		public List<int> Days {
			get { return (List<int>)GetValue(DaysProperty); }
			set { SetValue(DaysProperty, value); }
		}
		#endregion
	}
}
