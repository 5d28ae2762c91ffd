/*
 * Wraps one point of interest as a map cluster item. It pairs a LatLng built from the given
 * coordinates with the POIsItemListModel that the renderer later reads for the marker's text and
 * icon.
 */
using System;
using Com.Google.Maps.Android.Clustering;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Java.Lang;
using Android.Gms.Maps;
using Com.Google.Maps.Android.Clustering.View;
using Android.Gms.Maps.Model.Internal;

using Norratia.Forms;

namespace QuaroTix
{
	public class ClusterItem : Java.Lang.Object, IClusterItem
	{
		private POIsItemListModel m_Pin;
		public POIsItemListModel Pin
		{  
			get
			{
				return m_Pin;
			}
		}
			
		public LatLng Position { get; set; }

		public string Snippet { get; set; }

		public string Title { get; set; }

		/// <summary>
		/// Title and Snippet are left unset here; markers take their text from the Pin instead.
		/// </summary>
		public ClusterItem (double lat, double lng, POIsItemListModel iPin)
		{
			this.Position = new LatLng (lat, lng);
			m_Pin = iPin;
		}
	}
}
