// Stand-in for Xam.Plugin.ExternalMaps: navigation to a place is handed to the phone's maps app
// (an intent with a geo: URI, which the activity stack records as a hand-over to another app).
using System.Globalization;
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
	}

	class ExternalMapsImplementation : IExternalMaps
	{
		public Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default)
		{
			string place = latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
			Android.App.Application.Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("geo:" + place + "?q=" + place + "(" + System.Uri.EscapeDataString(name ?? "") + ")")));
			return Task.FromResult(true);
		}
	}
}
