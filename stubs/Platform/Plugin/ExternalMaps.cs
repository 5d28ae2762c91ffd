// Stand-in for Xam.Plugin.ExternalMaps: navigation to a place is handed to the phone's maps app,
// which here only keeps the last destination asked for.
using System.Threading.Tasks;

namespace Plugin.ExternalMaps.Abstractions
{
	public enum NavigationType { Default, Driving, Walking }

	public interface IExternalMaps
	{
		Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default);
	}
}

namespace Plugin.ExternalMaps
{
	using Plugin.ExternalMaps.Abstractions;

	public static class CrossExternalMaps
	{
		public static IExternalMaps Current { get; } = new ExternalMapsImplementation();

		/// <summary>The last place navigated to: its name, latitude and longitude.</summary>
		public static (string Name, double Latitude, double Longitude)? LastDestination { get; internal set; }
	}

	class ExternalMapsImplementation : IExternalMaps
	{
		public Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default)
		{
			CrossExternalMaps.LastDestination = (name, latitude, longitude);
			return Task.FromResult(true);
		}
	}
}
