// Stand-in for Xam.Plugin.Geolocator: the position is the one the phone was told
// (CrossGeolocator.Position); with none told there is no fix.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
	public class Position
	{
		public Position()
		{
		}

		public Position(double iLatitude, double iLongitude)
		{
			Latitude = iLatitude;
			Longitude = iLongitude;
		}

		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public interface IGeolocator
	{
		double DesiredAccuracy { get; set; }
		bool IsGeolocationAvailable { get; }
		bool IsGeolocationEnabled { get; }
		Task<Position> GetLastKnownLocationAsync();
		Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
	}
}

namespace Plugin.Geolocator
{
	using Plugin.Geolocator.Abstractions;

	public static class CrossGeolocator
	{
		public static IGeolocator Current { get; } = new GeolocatorImplementation();

		/// <summary>The phone's position; null while the phone has none.</summary>
		public static Position Position { get; set; }
	}

	class GeolocatorImplementation : IGeolocator
	{
		public double DesiredAccuracy { get; set; } = 100;
		public bool IsGeolocationAvailable => true;
		public bool IsGeolocationEnabled => true;

		public Task<Position> GetLastKnownLocationAsync() => Task.FromResult(Copy(CrossGeolocator.Position));

		/// <summary>With no position told, the request times out as a real one without a fix.</summary>
		public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
		{
			Position lPosition = Copy(CrossGeolocator.Position);
			return lPosition != null ? Task.FromResult(lPosition) : Task.FromCanceled<Position>(new CancellationToken(true));
		}

		static Position Copy(Position iPosition) => iPosition == null ? null : new Position(iPosition.Latitude, iPosition.Longitude);
	}
}
