// Stand-in for Google Play services (Android.Gms.Maps, Android.Gms.Analytics), the map clustering
// library (Com.Google.Maps.Android.Clustering) and Firebase.Analytics: a map that keeps its markers
// and camera and hears taps the phone makes (GoogleMap.Tap); analytics only record (Analytics.Hits).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback { void OnMapReady(GoogleMap googleMap); }

	public class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;
		readonly List<Marker> m_Markers = new List<Marker>();
		IInfoWindowAdapter m_InfoAdapter;
		IOnMarkerClickListener m_MarkerClick;
		IOnCameraIdleListener m_CameraIdle;
		// The shown map is the newest one created.
		public static GoogleMap Shown { get; private set; }
		public GoogleMap() { Shown = this; }
		public IReadOnlyList<Marker> Markers => m_Markers.ToList();
		public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);
		public UiSettings UiSettings { get; } = new UiSettings();
		public bool MyLocationEnabled { get; set; }
		public Android.Locations.Location MyLocation => MyLocationEnabled ? Android.Locations.LocationManager.Position : null;
		public event EventHandler<MapClickEventArgs> MapClick;
		public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd;
		public event EventHandler<MyLocationButtonClickEventArgs> MyLocationButtonClick;
		public Marker AddMarker(MarkerOptions o) { var m = new Marker(this, o); m_Markers.Add(m); return m; }
		internal void Remove(Marker m) => m_Markers.Remove(m);
		public void Clear() => m_Markers.Clear();
		/// <summary>
		/// The idle listener is called at once, inside MoveCamera, while on Android it is called
		/// later, once the camera has stopped moving.
		/// </summary>
		public void MoveCamera(CameraUpdate u) { CameraPosition = u.Apply(CameraPosition); m_CameraIdle?.OnCameraIdle(); }
		public void SetInfoWindowAdapter(IInfoWindowAdapter a) => m_InfoAdapter = a;
		public void SetOnMarkerClickListener(IOnMarkerClickListener l) => m_MarkerClick = l;
		public void SetOnCameraIdleListener(IOnCameraIdleListener l) => m_CameraIdle = l;

		// The phone: a tap on the map, a marker dragged, the my-location button, a marker tapped.
		public void Tap(double latitude, double longitude) => MapClick?.Invoke(this, new MapClickEventArgs(new LatLng(latitude, longitude)));
		public void Drag(Marker m, double latitude, double longitude) { m.Position = new LatLng(latitude, longitude); MarkerDragEnd?.Invoke(this, new MarkerDragEndEventArgs(m)); }
		public void PressMyLocationButton() => MyLocationButtonClick?.Invoke(this, new MyLocationButtonClickEventArgs());
		/// <summary>
		/// A marker tap the listener does not consume only shows the info window here; on Android
		/// the camera also moves to the marker.
		/// </summary>
		public void TapMarker(Marker m) { if (m_MarkerClick?.OnMarkerClick(m) != true) m.ShowInfoWindow(); }
		internal View InfoWindowOf(Marker m) => m_InfoAdapter?.GetInfoWindow(m) ?? m_InfoAdapter?.GetInfoContents(m);

		public interface IInfoWindowAdapter { View GetInfoContents(Marker marker); View GetInfoWindow(Marker marker); }
		public interface IOnMarkerClickListener { bool OnMarkerClick(Marker marker); }
		public interface IOnCameraIdleListener { void OnCameraIdle(); }
		public class MapClickEventArgs : EventArgs { public MapClickEventArgs(LatLng p) { Point = p; } public LatLng Point { get; } }
		public class MarkerDragEndEventArgs : EventArgs { public MarkerDragEndEventArgs(Marker m) { Marker = m; } public Marker Marker { get; } }
		public class MyLocationButtonClickEventArgs : EventArgs { public bool Handled { get; set; } }
	}

	public class UiSettings : Java.Lang.Object
	{
		public bool MyLocationButtonEnabled { get; set; }
	}

	public class GoogleMapOptions : Java.Lang.Object
	{
		/// <summary>
		/// The values given to these builder methods are ignored in this stub, whereas Google Play
		/// services applies them to the map.
		/// </summary>
		public GoogleMapOptions InvokeMapType(int t) => this;
		public GoogleMapOptions InvokeZoomControlsEnabled(bool b) => this;
		public GoogleMapOptions InvokeMapToolbarEnabled(bool b) => this;
		public GoogleMapOptions InvokeZoomGesturesEnabled(bool b) => this;
		public GoogleMapOptions InvokeRotateGesturesEnabled(bool b) => this;
		public GoogleMapOptions InvokeCompassEnabled(bool b) => this;
	}

	public class CameraUpdate : Java.Lang.Object
	{
		internal Func<CameraPosition, CameraPosition> Apply;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewCameraPosition(CameraPosition p) => new CameraUpdate { Apply = _ => p };
		public static CameraUpdate NewLatLngZoom(LatLng l, float zoom) => new CameraUpdate { Apply = _ => new CameraPosition(l, zoom) };
	}

	// A map fragment (<fragment class="com.google.android.gms.maps.MapFragment"> or code).
	public class MapFragment : Android.App.Fragment
	{
		readonly GoogleMap m_Map = new GoogleMap();
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => new MapView(Activity, m_Map);
		public void GetMapAsync(IOnMapReadyCallback callback) => MainQueue.Post(() => callback.OnMapReady(m_Map));
	}

	public class MapView : Android.Widget.FrameLayout
	{
		readonly GoogleMap m_Map;
		public MapView(Context context) : this(context, new GoogleMap()) { }
		internal MapView(Context context, GoogleMap map) : base(context) { m_Map = map; }
		public GoogleMap Map => m_Map;
		public void GetMapAsync(IOnMapReadyCallback callback) => MainQueue.Post(() => callback.OnMapReady(m_Map));
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public override string ToString() => FormattableString.Invariant($"lat/lng: ({Latitude},{Longitude})");
	}

	public class BitmapDescriptor : Java.Lang.Object { internal int ResourceId; }

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromResource(int id) => new BitmapDescriptor { ResourceId = id };
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng m_Position; internal string m_Title, m_Snippet; internal bool m_Draggable; internal BitmapDescriptor m_Icon;
		public MarkerOptions SetPosition(LatLng p) { m_Position = p; return this; }
		public MarkerOptions SetTitle(string t) { m_Title = t; return this; }
		public MarkerOptions SetSnippet(string s) { m_Snippet = s; return this; }
		public MarkerOptions SetIcon(BitmapDescriptor i) { m_Icon = i; return this; }
		public MarkerOptions Draggable(bool d) { m_Draggable = d; return this; }
		public string Title => m_Title;
		public string Snippet => m_Snippet;
		public LatLng Position => m_Position;
	}

	public class Marker : Java.Lang.Object
	{
		readonly GoogleMap m_Map;
		/// <summary>
		/// The icon from the options is not kept, so markers here carry none, unlike Android, where
		/// the marker draws it.
		/// </summary>
		internal Marker(GoogleMap map, MarkerOptions o) { m_Map = map; Position = o.m_Position; Title = o.m_Title; Snippet = o.m_Snippet; Draggable = o.m_Draggable; }
		public LatLng Position { get; set; }
		public string Title { get; set; }
		public string Snippet { get; set; }
		public bool Draggable { get; set; }
		public bool IsInfoWindowShown { get; private set; }
		// The view the info window adapter made for it, when shown.
		public View InfoWindow { get; private set; }
		public void ShowInfoWindow() { IsInfoWindowShown = true; InfoWindow = m_Map.InfoWindowOf(this); }
		public void Remove() => m_Map.Remove(this);
	}

	public class CameraPosition : Java.Lang.Object
	{
		public CameraPosition(LatLng target, float zoom) { Target = target; Zoom = zoom; }
		public LatLng Target { get; }
		public float Zoom { get; }
		public static Builder InvokeBuilder() => new Builder();
		public class Builder : Java.Lang.Object
		{
			LatLng m_Target = new LatLng(0, 0); float m_Zoom = 2;
			public Builder Target(LatLng t) { m_Target = t; return this; }
			public Builder Zoom(float z) { m_Zoom = z; return this; }
			public CameraPosition Build() => new CameraPosition(m_Target, m_Zoom);
		}
	}
}

namespace Com.Google.Maps.Android.Clustering
{
	public interface IClusterItem
	{
		LatLng Position { get; }
		string Title { get; }
		string Snippet { get; }
	}

	public interface ICluster
	{
		LatLng Position { get; }
		int Size { get; }
		ICollection<IClusterItem> Items { get; }
	}

	// Items are drawn through the renderer as one marker each (no grouping).
	public class ClusterManager : Java.Lang.Object, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnCameraIdleListener
	{
		readonly GoogleMap m_Map;
		readonly List<IClusterItem> m_Items = new List<IClusterItem>();
		readonly Dictionary<Marker, IClusterItem> m_Markers = new Dictionary<Marker, IClusterItem>();
		IOnClusterClickListener m_ClusterClick;
		IOnClusterItemClickListener m_ItemClick;
		View.DefaultClusterRenderer m_Renderer;
		/// <summary>
		/// No renderer is made here, so Renderer stays null until set; the library's ClusterManager
		/// creates a default renderer itself.
		/// </summary>
		public ClusterManager(Context context, GoogleMap map) { m_Map = map; }
		public IReadOnlyList<IClusterItem> Items => m_Items.ToList();
		public View.DefaultClusterRenderer Renderer { get => m_Renderer; set { m_Renderer = value; Cluster(); } }
		public void AddItem(IClusterItem item) => m_Items.Add(item);
		public void ClearItems() { m_Items.Clear(); foreach (var m in m_Markers.Keys) m.Remove(); m_Markers.Clear(); }
		public void Cluster()
		{
			foreach (var m in m_Markers.Keys) m.Remove();
			m_Markers.Clear();
			foreach (var item in m_Items)
			{
				var o = new MarkerOptions().SetPosition(item.Position).SetTitle(item.Title).SetSnippet(item.Snippet);
				m_Renderer?.BeforeItem((Java.Lang.Object)item, o);
				m_Markers[m_Map.AddMarker(o)] = item;
			}
		}
		/// <summary>
		/// Markers here are never grouped, so this listener is kept but never called, unlike the
		/// library, which calls it when a cluster marker is tapped.
		/// </summary>
		public void SetOnClusterClickListener(IOnClusterClickListener l) => m_ClusterClick = l;
		public void SetOnClusterItemClickListener(IOnClusterItemClickListener l) => m_ItemClick = l;
		public bool OnMarkerClick(Marker marker) => m_Markers.TryGetValue(marker, out var item) && m_ItemClick != null && m_ItemClick.OnClusterItemClick((Java.Lang.Object)item);
		public void OnCameraIdle() => Cluster();

		public interface IOnClusterClickListener { bool OnClusterClick(ICluster cluster); }
		public interface IOnClusterItemClickListener { bool OnClusterItemClick(Java.Lang.Object item); }
	}
}

namespace Com.Google.Maps.Android.Clustering.View
{
	public class DefaultClusterRenderer : Java.Lang.Object
	{
		public DefaultClusterRenderer(Context context, GoogleMap map, ClusterManager manager) { }
		internal void BeforeItem(Java.Lang.Object item, MarkerOptions o) => OnBeforeClusterItemRendered(item, o);
		protected virtual void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions) { }
		protected virtual void OnBeforeClusterRendered(ICluster cluster, MarkerOptions markerOptions) { }
		/// <summary>
		/// Fixed false here; the library's renderer answers true once a cluster reaches its minimum
		/// size.
		/// </summary>
		protected virtual bool ShouldRenderAsCluster(ICluster cluster) => false;
	}
}

namespace Android.Gms.Analytics
{
	// What the app sent, newest last.
	public static class Analytics
	{
		public static readonly List<IDictionary<string, string>> Hits = new List<IDictionary<string, string>>();
		internal static void Record(IDictionary<string, string> hit) { lock (Hits) Hits.Add(hit); }
	}

	public class GoogleAnalytics : Java.Lang.Object
	{
		/// <summary>
		/// Each call returns a new instance in this stub, while the real GetInstance returns one
		/// shared instance.
		/// </summary>
		public static GoogleAnalytics GetInstance(Context c) => new GoogleAnalytics();
		public Tracker NewTracker(string trackingId) => new Tracker();
		/// <summary>
		/// Ignored here: hits are recorded at Send, with no dispatch period.
		/// </summary>
		public void SetLocalDispatchPeriod(int seconds) { }
	}

	public class Tracker : Java.Lang.Object
	{
		string m_Screen;
		/// <summary>
		/// These switches are ignored; the real tracker reports uncaught exceptions and activity
		/// starts when they are enabled.
		/// </summary>
		public void EnableExceptionReporting(bool b) { }
		public void EnableAdvertisingIdCollection(bool b) { }
		public void EnableAutoActivityTracking(bool b) { }
		public void SetScreenName(string name) => m_Screen = name;
		public void Send(IDictionary<string, string> hit) { var h = new Dictionary<string, string>(hit); if (m_Screen != null) h["&cd"] = m_Screen; Analytics.Record(h); }
	}
}

namespace Android.Gms.Analytics.HitBuilders
{
	public class HitBuilder<T> : Java.Lang.Object where T : HitBuilder<T>
	{
		protected readonly Dictionary<string, string> m_Hit = new Dictionary<string, string>();
		protected T Set(string k, string v) { m_Hit[k] = v; return (T)this; }
		public IDictionary<string, string> Build() => new Dictionary<string, string>(m_Hit);
	}
	public class ScreenViewBuilder : HitBuilder<ScreenViewBuilder> { public ScreenViewBuilder() { Set("&t", "screenview"); } }
	public class EventBuilder : HitBuilder<EventBuilder>
	{
		public EventBuilder() { Set("&t", "event"); }
		public EventBuilder SetCategory(string c) => Set("&ec", c);
		public EventBuilder SetAction(string a) => Set("&ea", a);
		public EventBuilder SetLabel(string l) => Set("&el", l);
	}
	public class ExceptionBuilder : HitBuilder<ExceptionBuilder>
	{
		public ExceptionBuilder() { Set("&t", "exception"); }
		public ExceptionBuilder SetDescription(string d) => Set("&exd", d);
		public ExceptionBuilder SetFatal(bool f) => Set("&exf", f ? "1" : "0");
	}
}

namespace Firebase.Analytics
{
	public class FirebaseAnalytics : Java.Lang.Object
	{
		public static readonly List<(string Name, Bundle Parameters)> Events = new List<(string, Bundle)>();
		/// <summary>
		/// A new instance per call, unlike Firebase, which returns one shared instance.
		/// </summary>
		public static FirebaseAnalytics GetInstance(Context c) => new FirebaseAnalytics();
		public void LogEvent(string name, Bundle parameters) { lock (Events) Events.Add((name, parameters)); }
	}
}
