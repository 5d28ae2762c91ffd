// Stand-in for Xamarin.Forms.Maps.Android (Xamarin.Forms.Maps.Android): the map renderer the app
// derives from; its native control is a MapView whose GoogleMap reaches OnMapReady. It names the
// Forms-side Xamarin.Forms.Maps.Map, so Platform.csproj compiles it only beside Maps/Maps.cs.
using System.ComponentModel;
using Android.Content;
using Android.Gms.Maps;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms.Maps.Android
{
	public class MapRenderer : ViewRenderer<Map, MapView>, IOnMapReadyCallback
	{
		public MapRenderer(Context context) : base(context) { }
		[System.Obsolete("This constructor is obsolete as of version 2.5. Please use MapRenderer(Context) instead.")]
		public MapRenderer() : base(null) { }
		protected GoogleMap NativeMap { get; set; }
		protected override MapView CreateNativeControl() => new MapView(Context);
		protected override void OnElementChanged(ElementChangedEventArgs<Map> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null) Control.GetMapAsync(this);
		}
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
		void IOnMapReadyCallback.OnMapReady(GoogleMap map) => OnMapReady(map);
		protected virtual void OnMapReady(GoogleMap map) => NativeMap = map;
	}
}
