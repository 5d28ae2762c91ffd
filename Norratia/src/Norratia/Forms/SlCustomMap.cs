/*
 * A map that centres itself and reports taps. Setting CenterPosition moves the visible region at
 * once. CustomPins is only stored here for the platform renderer to read. The renderer passes taps
 * in through the three public On... methods, and each one raises a matching event that view models
 * subscribe to.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Norratia.Forms
{
	/// <summary>
	/// Map drawing CustomPins and centring on CenterPosition; the platform renderer reports taps
	/// back through the On...TapOnMap methods, which raise the events the view models listen to.
	/// </summary>
	public class SlCustomMap : Map
	{
		public static readonly BindableProperty CustomPinsProperty = BindableProperty.Create(nameof(CustomPins), typeof(ObservableCollection<POIsItemListModel>), typeof(SlCustomMap), null);

		/// <summary>
		/// Bindable properties run propertyChanged only when the new value differs from the old
		/// one, so re-centring on the same spot needs a new CenterPositionModel instance rather
		/// than the same object reassigned.
		/// </summary>
		public static readonly BindableProperty CenterPositionProperty = BindableProperty.Create(nameof(CenterPosition), typeof(CenterMapPositionModel), typeof(SlCustomMap), null,
			propertyChanged: (bindable, oldValue, newValue) =>
			{
				// "as" turns null, or a value of another type, into null, so clearing
				// CenterPosition leaves the map where it is. For example, 41.88, 12.49 with
				// DistanceInMeters 500 shows a region 500 m in radius around that point.
				var lCenter = newValue as CenterMapPositionModel;
				if (lCenter != null)
					((SlCustomMap)bindable).MoveToRegion(MapSpan.FromCenterAndRadius(new Position(lCenter.Latitude, lCenter.Longitude), Distance.FromMeters(lCenter.DistanceInMeters)));
			});

		/// <summary>
		/// Each event is raised only from its own On... method below, with the position or POI the
		/// renderer passed in.
		/// </summary>
		public event EventHandler<Position> OnMarkerTapCatch;
		public event EventHandler<POIsItemListModel> OnMarkerItemTapCatch;
		public event EventHandler<POIsItemListModel> OnMapClick;

		public ObservableCollection<POIsItemListModel> CustomPins
		{
			get { return (ObservableCollection<POIsItemListModel>)GetValue(CustomPinsProperty); }
			set { SetValue(CustomPinsProperty, value); }
		}

		public CenterMapPositionModel CenterPosition
		{
			get { return (CenterMapPositionModel)GetValue(CenterPositionProperty); }
			set { SetValue(CenterPositionProperty, value); }
		}

		/// <summary>
		/// The null-conditional Invoke makes a tap with no subscriber a no-op rather than an
		/// exception, and the same holds in the two methods below.
		/// </summary>
		public void OnMapUserClick(POIsItemListModel iPoi)
		{
			OnMapClick?.Invoke(this, iPoi);
		}

		public void OnClusterTapOnMap(Position iPosition)
		{
			OnMarkerTapCatch?.Invoke(this, iPosition);
		}

		public void OnClusterItemTapOnMap(POIsItemListModel iPoi)
		{
			OnMarkerItemTapCatch?.Invoke(this, iPoi);
		}
	}
}
