/*
 * An info-window adapter for Google Maps markers that fills a single inflated InfoWindow layout
 * with the marker's title and snippet. Because GetInfoWindow returns null, the map draws its
 * default frame and asks GetInfoContents for the inner view. The same view instance is refilled
 * for each marker.
 */
using System;

using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Core;

namespace QuaroTix
{
    public class MapMarkerInfoWindowAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
        private View m_View;

        public MapMarkerInfoWindowAdapter(Activity i_Activity) : base()
        {
            m_View = i_Activity.LayoutInflater.Inflate(Resource.Layout.InfoWindow, null);
        }

        public View GetInfoContents(Marker i_Marker)
        {
            //find components
            TextView nTitleTextView = m_View.FindViewById<TextView>(Resource.Id.infoWindowTitleTextView);

            TextView nSnippetTextView = m_View.FindViewById<TextView>(Resource.Id.infoWindowDescriptionTextView);

            //copy map info
            nTitleTextView.Text = i_Marker.Title;

            nSnippetTextView.Text = i_Marker.Snippet;

            return m_View;
        }

        public View GetInfoWindow(Marker p0)
        {
            return null;
        }
    }
}
