/*
 * Rebuilds one tappable item view per bin whenever Items is set. Each tap runs the bound Command
 * with that bin when the command reports it can execute.
 */
using System.Collections.Generic;

using Xamarin.Forms;

namespace Norratia.Forms
{
	public class GarbageTypeStreetBinStackLayout : StackLayout
	{
		public List<StreetGarbageBinItemData> Items {
			get { return (List<StreetGarbageBinItemData>)GetValue (ItemsProperty); }
			set { SetValue (ItemsProperty, value); }
		}

		public Command<StreetGarbageBinItemData> Command {
			get { return (Command<StreetGarbageBinItemData>)GetValue (CommandProperty); }
			set { SetValue (CommandProperty, value); }
		}

		public GarbageTypeStreetBinStackLayout ()
		{
		}

		#region Binding
		/// <summary>
		/// Setting Items clears every existing child first, so the layout always shows exactly the
		/// latest list in list order.
		/// </summary>
		public static readonly BindableProperty ItemsProperty = BindableProperty.Create<GarbageTypeStreetBinStackLayout, List<StreetGarbageBinItemData>> (p => p.Items, null, BindingMode.OneWay, null, (bindable, oldValue, newValue) => {
			GarbageTypeStreetBinStackLayout currentLayout = bindable as GarbageTypeStreetBinStackLayout;
			List<StreetGarbageBinItemData> activities = newValue as List<StreetGarbageBinItemData>;

			// Remove current views.
			currentLayout.Children.Clear ();

			// Populate the view panel with styled activities.
			foreach (var item in activities) {

				// Gesture recognizer to handle taps on activities.
				TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer ();
				// The handler reads Command when the tap happens, so a command bound after Items
				// still takes effect. The captured loop variable gives each handler its own item.
				tapGestureRecognizer.Tapped += (s, e) => {
					// CanExecute is checked with null and not with the tapped item.
					if (currentLayout.Command != null && currentLayout.Command.CanExecute (null))
						currentLayout.Command.Execute (item);			
				};

				var itemView = new GarbageTypeStreetBinItemView (item);
				itemView.GestureRecognizers.Add (tapGestureRecognizer);
				(bindable as GarbageTypeStreetBinStackLayout).Children.Add (itemView);
			}
		});

		public static readonly BindableProperty CommandProperty = BindableProperty.Create<GarbageTypeStreetBinStackLayout, Command<StreetGarbageBinItemData>> (p => p.Command, null);
		#endregion
	}
}
