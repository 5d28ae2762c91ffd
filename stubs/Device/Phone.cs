// Stands in for the phone: starts the backend stand-in (unless QUAROTIX_BACKEND is set) and the app's
// launcher activity with a private data folder, runs each command on the main thread, waits until the
// app is idle and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.OS;
using Environment = System.Environment;
using Android.Views;
using Android.Widget;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;

namespace Device
{
	public sealed class Phone : IDisposable
	{
		const int QUIET_MILLIS = 1000;
		WebApplication m_Server;

		public string Backend { get; private set; }
		public string DataFolder { get; private set; }

		/// <summary>
		/// iDataFolder keeps the app's private files between starts; without it a fresh one is made.
		/// </summary>
		public static Phone Start(string iDataFolder = null)
		{
			Phone phone = new Phone();
			phone.DataFolder = Path.GetFullPath(iDataFolder ?? Path.Combine(Path.GetTempPath(), "quarotix-phone-" + Guid.NewGuid().ToString("N")));
			Directory.CreateDirectory(phone.DataFolder);
			phone.Backend = Environment.GetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME);
			if (string.IsNullOrEmpty(phone.Backend))
			{
				phone.m_Server = Server.BackendServer.Start("http://127.0.0.1:0", null, Path.Combine(phone.DataFolder, "backend-state.json"));
				phone.Backend = Server.BackendServer.Address(phone.m_Server);
				Environment.SetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME, phone.Backend);
			}
			// The app's private files: SpecialFolder.Personal is HOME/Documents here.
			Environment.SetEnvironmentVariable("HOME", phone.DataFolder);
			Directory.CreateDirectory(Path.Combine(phone.DataFolder, "Documents"));
			Application.DataDirectory = phone.DataFolder;
			// An Italian phone: the device's locale, the profile's default language.
			Android.Content.Res.Resources.System.Configuration.Locale = new Java.Util.Locale("it", "IT");
			Android.Content.Res.Resources.System.UpdateConfiguration(Android.Content.Res.Resources.System.Configuration, null);
			MainQueue.BecomeMainThread();
			ActivityStack.StartLauncher(typeof(QuaroTix.MainActivity).Assembly);
			phone.Idle();
			return phone;
		}

		public void Dispose()
		{
			ActivityStack.FinishAll();
			Idle();
			if (m_Server != null)
				System.Threading.Tasks.Task.Run(() => m_Server.StopAsync()).Wait();
		}

		/// <summary>
		/// Until the main queue has been quiet a while, no background work waits in the thread pool
		/// and the backend answers no request.
		/// </summary>
		void Idle()
		{
			DateTime end = DateTime.UtcNow.AddSeconds(60);
			do
				MainQueue.RunUntilIdle(QUIET_MILLIS, 60000);
			while ((ThreadPool.PendingWorkItemCount > 0 || Server.BackendServer.Open > 0) && DateTime.UtcNow < end);
		}

		public string Screen()
		{
			return ScreenText.Render();
		}

		/// <summary>
		/// Runs one command (see the README) and returns the screen after it, or what went wrong.
		/// </summary>
		public string Do(string iCommand)
		{
			string[] words = iCommand.Trim().Split(' ', 2);
			string verb = words[0].ToLowerInvariant();
			string rest = words.Length > 1 ? words[1].Trim() : "";
			string error = null;
			try
			{
				// Time passes: what the app has timed for then runs.
				if (verb == "wait" && double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
					for (DateTime until = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < until;)
						MainQueue.RunUntilIdle(100, 1000);
				else
					MainQueue.Post(() => error = Run(verb, rest));
				Idle();
			}
			catch (Exception e)
			{
				error = e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
				Idle();
			}
			return (error != null ? "!! " + error + "\n" : "") + Screen();
		}

		static string Run(string iVerb, string iRest)
		{
			string target = iRest;
			string argument = "";
			switch (iVerb)
			{
				case "screen":
					return null;
				case "tap":
					return Targets.Find(iRest)?.Tap() == true ? null : "nothing to tap: " + iRest;
				case "type":
				case "check":
				case "item":
					Targets.Target found = null;
					// The target may hold spaces: the longest leading part that names one wins.
					string[] parts = iRest.Split(' ');
					for (int n = iVerb == "item" ? parts.Length - 1 : parts.Length; n >= 1 && found == null; n--)
					{
						found = Targets.Find(string.Join(" ", parts.Take(n)));
						if (found != null)
						{
							target = string.Join(" ", parts.Take(n));
							argument = string.Join(" ", parts.Skip(n));
						}
					}
					if (found == null)
						return "no such view: " + iRest;
					if (iVerb == "type")
						return found.Type(argument) ? null : target + " takes no text";
					if (iVerb == "check")
						return found.Check() ? null : target + " is not a check box or switch";
					string[] rowAndView = argument.Split(' ', 2);
					return int.TryParse(rowAndView[0], out int row) && found.Item(row, rowAndView.Length > 1 ? rowAndView[1] : "") ? null : target + " has no row " + argument;
				case "scroll":
					return Targets.Find(iRest)?.Scroll() == true ? null : "no list to scroll: " + iRest;
				case "pull":
					return Targets.Find(iRest)?.Pull() == true ? null : "no list to pull: " + iRest;
				case "menu":
					return Targets.Menu(iRest) ? null : "no menu item " + iRest;
				case "dialog":
					Dialog dialog = Android.App.Screen.Dialogs.LastOrDefault();
					return dialog != null && dialog.Choose(iRest) ? null : "no dialog answer " + iRest;
				case "back":
					if (ScreenText.TopPage() is Rg.Plugins.Popup.Pages.PopupPage)
						Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
					else
						ActivityStack.Back();
					return null;
				case "push":
					JObject json = JObject.Parse(iRest);
					Com.OneSignal.Abstractions.OSNotification notification = new Com.OneSignal.Abstractions.OSNotification();
					notification.payload.title = (string)json["title"];
					notification.payload.body = (string)json["body"] ?? notification.payload.title;
					foreach (JProperty p in (json["additionalData"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
						notification.payload.additionalData[p.Name] = ((JValue)p.Value).Value;
					Com.OneSignal.OneSignal.Deliver(notification, true);
					return null;
				case "scan":
					ZXing.Net.Mobile.Forms.ZXingScannerPage scanner = ScreenText.FormsPages().OfType<ZXing.Net.Mobile.Forms.ZXingScannerPage>().LastOrDefault();
					if (scanner == null)
						return "no scanner open";
					scanner.RaiseScanResult(new ZXing.Result(iRest, null, null, ZXing.BarcodeFormat.EAN_13));
					return null;
				case "mylocation":
					// The native map's my-location button shows while its my-location layer is on.
					Android.Gms.Maps.GoogleMap shown = Android.Gms.Maps.GoogleMap.Shown;
					if (shown == null || !shown.MyLocationEnabled || !shown.UiSettings.MyLocationButtonEnabled)
						return "no my-location button shown";
					shown.PressMyLocationButton();
					return null;
				case "gps":
				case "map":
				case "drag":
					string[] point = iRest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					if (point.Length != 2 || !double.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat)
						|| !double.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lon))
						return "give latitude and longitude";
					if (iVerb == "gps")
					{
						Android.Locations.LocationManager.SetPosition(lat, lon);
						Plugin.Geolocator.CrossGeolocator.Position = new Plugin.Geolocator.Abstractions.Position(lat, lon);
						return null;
					}
					if (iVerb == "drag")
					{
						// The native map's draggable marker, dropped at the point.
						Android.Gms.Maps.Model.Marker marker = Android.Gms.Maps.GoogleMap.Shown?.Markers.LastOrDefault(m => m.Draggable);
						if (marker == null)
							return "no marker to drag";
						Android.Gms.Maps.GoogleMap.Shown.Drag(marker, lat, lon);
						return null;
					}
					return Targets.MapTap(lat, lon) ? null : "no map shown";
				case "start":
					string[] words = iRest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					if (words.Length == 0)
						return "start which activity?";
					Android.Content.Intent intent = new Android.Content.Intent { ComponentClassName = words[0] };
					foreach (string pair in words.Skip(1))
					{
						string[] kv = pair.Split('=', 2);
						string value = kv.Length > 1 ? kv[1] : "";
						// data=<uri>: the intent's data, as a link delivers it.
						if (kv[0] == "data")
						{
							intent.SetData(Android.Net.Uri.Parse(value));
							continue;
						}
						object typed = value;
						if (int.TryParse(value, out int i)) typed = i;
						else if (bool.TryParse(value, out bool b)) typed = b;
						else if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) typed = d;
						// A dotted key (bundle.key=value) puts the value in that bundle extra, as the starters pass their arguments.
						string[] path = kv[0].Split('.', 2);
						Bundle extras = path.Length == 2 ? intent.GetBundleExtra(path[0]) ?? new Bundle() : new Bundle();
						extras.Put(path[path.Length - 1], typed);
						if (path.Length == 2) intent.PutExtra(path[0], extras);
						else intent.PutExtras(extras);
					}
					ActivityStack.Start(intent);
					return null;
				default:
					return "unknown command: " + iVerb;
			}
		}
	}
}
