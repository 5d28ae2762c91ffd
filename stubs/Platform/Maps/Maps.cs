// Stand-in for Xamarin.Forms.Maps: a map view that keeps its pins and the region it was moved to,
// with the position, span and distance values the pages compute with.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Forms.Maps
{
	public struct Position
	{
		public Position(double iLatitude, double iLongitude)
		{
			Latitude = iLatitude;
			Longitude = iLongitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public struct Distance
	{
		public Distance(double iMeters)
		{
			Meters = iMeters;
		}

		public double Meters { get; }
		public double Kilometers => Meters / 1000d;

		public static Distance FromMeters(double iMeters) => new Distance(iMeters);
		public static Distance FromKilometers(double iKilometers) => new Distance(iKilometers * 1000d);
		public static Distance FromMiles(double iMiles) => new Distance(iMiles * 1609.344d);
	}

	public class MapSpan
	{
		public MapSpan(Position iCenter, Distance iRadius)
		{
			Center = iCenter;
			Radius = iRadius;
		}

		public Position Center { get; }
		public Distance Radius { get; }

		public static MapSpan FromCenterAndRadius(Position iCenter, Distance iRadius) => new MapSpan(iCenter, iRadius);
	}

	public class Pin
	{
		public string Label { get; set; }
		public string Address { get; set; }
		public Position Position { get; set; }
	}

	public class Map : View
	{
		public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

		/// <summary>Null until the map is first moved, as on a map not yet shown.</summary>
		public MapSpan VisibleRegion { get; private set; }

		public void MoveToRegion(MapSpan iMapSpan)
		{
			VisibleRegion = iMapSpan ?? throw new ArgumentNullException(nameof(iMapSpan));
			OnPropertyChanged(nameof(VisibleRegion));
		}
	}

	public class Geocoder
	{
	}
}
