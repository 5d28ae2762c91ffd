/*
 * Android renderer for SlCustomMap that draws pins on a Google map, groups them with the
 * clustering manager and reports taps back to the Forms element. OnElementChanged keeps the
 * element and requests the map asynchronously. OnMapReady then creates the cluster manager, routes
 * marker-click and camera-idle events to it, and applies any centre and pins already set. Later
 * changes to CustomPins or CenterPosition redraw the pins or recentre the map.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Com.Google.Maps.Android.Clustering.View;
using Norratia.Forms;
using System.Linq;
using System;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.UI;
using Android.Content;

[assembly: Xamarin.Forms.ExportRenderer(typeof(SlCustomMap), typeof(QuaroTix.SLCustomMapRenderer))]

namespace QuaroTix
{
    public class SLCustomMapRenderer : MapRenderer, IOnMapReadyCallback, ClusterManager.IOnClusterClickListener, ClusterManager.IOnClusterItemClickListener
    {
        /// <summary>
        /// Created in OnMapReady; it holds the clustered pins and receives the map's marker-click
        /// and camera-idle events.
        /// </summary>
        ClusterManager m_ClusteringMgr;

        public SLCustomMapRenderer()
        {
            
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
        {
            base.OnElementChanged(e);

            var oldMapView = e.OldElement;

            if (e.NewElement != null)
            {
                m_SLCustomMap = (SlCustomMap)e.NewElement;
                // The map arrives later in OnMapReady, with this renderer acting as the callback.
                Control.GetMapAsync(this);
            }

            GoogleMapOptions opts = new GoogleMapOptions();
            opts.InvokeMapType(GoogleMap.MapTypeNormal)
                .InvokeZoomControlsEnabled(true)
                .InvokeMapToolbarEnabled(true)
                .InvokeZoomGesturesEnabled(true)
                .InvokeRotateGesturesEnabled(true)
                .InvokeCompassEnabled(false);
        }

        /// <summary>
        /// A map tap becomes a POIsItemListModel that carries only the coordinates and is handed to
        /// the Forms element.
        /// </summary>
        private void OnMapClick(object iSender, GoogleMap.MapClickEventArgs iClickArgs)
        {
            POIsItemListModel l_ClickLocation = new POIsItemListModel();
            l_ClickLocation.Latitude = iClickArgs.Point.Latitude;
            l_ClickLocation.Longitude = iClickArgs.Point.Longitude;
            m_SLCustomMap.OnMapUserClick(l_ClickLocation);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == SlCustomMap.CustomPinsProperty.PropertyName)
            {
                UpdateMapPins(((SlCustomMap)Element).CustomPins);
                m_PinsAlreadyMarked = true;
            }

            if (e.PropertyName == SlCustomMap.CenterPositionProperty.PropertyName)
            {
                // The position is stored first, so a change that arrives before the map is ready
                // can still be applied from OnMapReady.
                m_CenterMapPosition = ((SlCustomMap)Element).CenterPosition;
                UpdateCenterMapPosition();
            }
        }

        SlCustomMap m_SLCustomMap;
        /// <summary>
        /// m_MapIsReady turns true in OnMapReady and gates recentring.
        /// </summary>
        bool m_PinsAlreadyMarked, m_MapIsReady;
        CenterMapPositionModel m_CenterMapPosition;

        private void UpdateMapPins(System.Collections.ObjectModel.ObservableCollection<POIsItemListModel> iPins)
        {
            // Nothing is drawn until the native map exists. Plain markers and clustered items are
            // both cleared, so each call fully replaces the previous pins, and an empty list
            // leaves the map empty.
            if (NativeMap != null)
            {
                // 1. Clear current map pins
                NativeMap.Clear();
		m_ClusteringMgr.ClearItems();

                // 2. Draw the new pins
                if (iPins.Count > 1)
                {
                    // Title and Description are blanked on the caller's own pin models before the
                    // models are added as cluster items.
                    for (int i = 0; i < iPins.Count; i++)
                    {
                        iPins[i].Description = "";
                        iPins[i].Title = "";
                        m_ClusteringMgr.AddItem(new ClusterItem(iPins[i].Latitude, iPins[i].Longitude, iPins[i]));
                    }
                    
                    // A new ClusterItemRenderer is attached after the items on every redraw.
                    ClusterItemRenderer mIconRenderer = new ClusterItemRenderer(Context, NativeMap, m_ClusteringMgr);
                    m_ClusteringMgr.Renderer = mIconRenderer;

				} else if (iPins.Count == 1) {
                    // A lone pin whose Icon contains "icon_" goes through the clustering path like
                    // a group. Any other lone pin becomes a plain marker with the default
                    // drawable, its title and snippet, and an open info window.
                    if (iPins[0].Icon != null && iPins[0].Icon.Contains("icon_"))
                    {
                        POIsItemListModel pinItem = iPins[0];
                        pinItem.Description = "";
                        pinItem.Title = "";
                        m_ClusteringMgr.AddItem(new ClusterItem(pinItem.Latitude, pinItem.Longitude, pinItem));
                        ClusterItemRenderer mIconRenderer = new ClusterItemRenderer(Context, NativeMap, m_ClusteringMgr);
                        m_ClusteringMgr.Renderer = mIconRenderer;
                    }
                    else {
                        MarkerOptions marker = new MarkerOptions();
                        marker.SetPosition(new LatLng(iPins[0].Latitude, iPins[0].Longitude));
                        marker.SetTitle(iPins[0].Title);
                        marker.SetSnippet(iPins[0].Description);
                        marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.map_marker_icon));

                        Marker mapMarker = NativeMap.AddMarker(marker);
                        mapMarker.ShowInfoWindow();
                    }
                }
            }
        }

        private void UpdateCenterMapPosition()
        {
            // Runs only once the map is ready and a centre has been set, and frames a 400-metre
            // radius around that centre.
            if (m_MapIsReady && m_CenterMapPosition != null)
                m_SLCustomMap.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position (m_CenterMapPosition.Latitude, m_CenterMapPosition.Longitude), Xamarin.Forms.Maps.Distance.FromMeters(400)));
        }

        protected override  void OnMapReady(GoogleMap map)
        {
            NativeMap = map;
	        m_ClusteringMgr = new ClusterManager(Context, NativeMap);
            m_ClusteringMgr.SetOnClusterClickListener(this);
            m_ClusteringMgr.SetOnClusterItemClickListener(this);
            NativeMap.SetOnMarkerClickListener(m_ClusteringMgr);
            NativeMap.SetOnCameraIdleListener(m_ClusteringMgr);
            m_MapIsReady = true;
            // A centre and pins that were set before the map existed are applied now.
            UpdateCenterMapPosition();
            if (m_SLCustomMap != null && m_SLCustomMap.CustomPins != null)
            {
                UpdateMapPins(m_SLCustomMap.CustomPins);
                m_PinsAlreadyMarked = true;
            }
            NativeMap.MapClick += OnMapClick;
        }

        public bool OnClusterClick(ICluster cluster)
        {
            // Above zoom 20 the tap is reported to the Forms element with the cluster's position.
            // Otherwise the camera moves half a zoom level closer, so 15 becomes 15.5, provided
            // the element has a visible region.
            float maxZoom = NativeMap.CameraPosition.Zoom;
            if (maxZoom > 20)
            {
                m_SLCustomMap.OnClusterTapOnMap(new Xamarin.Forms.Maps.Position(cluster.Position.Latitude, cluster.Position.Longitude));
            }
            else
            {
                if (m_SLCustomMap.VisibleRegion != null)
                {
                    NativeMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(cluster.Position.Latitude, cluster.Position.Longitude), maxZoom + 0.5f));
                }
            }
            // Returning true marks the click as handled by this listener.
            return true;
        }

        public bool OnClusterItemClick(Java.Lang.Object marker)
        {
            // The marker is wrapped in a new JavaHolder and unwrapped at once, which casts it to
            // ClusterItem and disposes the temporary holder.
            var pin = ObjectExtensions.ToNetObject<ClusterItem>(new JavaHolder(marker));
            m_SLCustomMap.OnClusterItemTapOnMap(pin.Pin);

            return true;
        }
    }
}
