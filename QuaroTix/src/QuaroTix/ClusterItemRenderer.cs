/*
 * Customizes how the map clustering library draws markers. A single item gets its title, snippet
 * and a mipmap icon from its ClusterItem's Pin, while groups keep the library's default cluster
 * look. ShouldRenderAsCluster picks between the two: a group is drawn as a cluster only when it
 * holds more than one item. The library calls these hooks with a MarkerOptions before adding each
 * marker, so whatever is set on that options object is what appears on the map.
 */
using System;
using Com.Google.Maps.Android.Clustering.View;
using Android.Content;
using Android.Gms.Maps;
using Com.Google.Maps.Android.Clustering;
using Android.Gms.Maps.Model;

namespace QuaroTix
{
	public class ClusterItemRenderer : DefaultClusterRenderer
	{
		/// <summary>
		/// p0 is the clustered item and p1 the marker options being built for it. The base call
		/// runs first so its defaults are in place, and then the settings below overwrite them.
		/// </summary>
		protected override void OnBeforeClusterItemRendered (Java.Lang.Object p0, MarkerOptions p1)
		{
			base.OnBeforeClusterItemRendered (p0, p1);

			// Every item given to the cluster manager must be a ClusterItem; any other type makes
			// this cast throw InvalidCastException.
			ClusterItem cluster_item = (ClusterItem)p0;

			//// Title & Description
			p1.SetTitle(cluster_item.Pin.Title);
			// The snippet comes from Pin.Description, not from ClusterItem.Snippet.
			p1.SetSnippet(cluster_item.Pin.Description);

			//// Icon
			string my_icon = cluster_item.Pin.Icon;

			// Icon names map one to one onto mipmap resources with the same number, so "icon_7"
			// becomes mp_icon_7. Only icon_1 through icon_48 are recognized.
			switch(my_icon)
			{
			case "icon_1": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_1)); break;
			case "icon_2": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_2)); break;
			case "icon_3": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_3)); break;
			case "icon_4": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_4)); break;
			case "icon_5": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_5)); break;
			case "icon_6": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_6)); break;
			case "icon_7": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_7)); break;
			case "icon_8": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_8)); break;
			case "icon_9": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_9)); break;
			case "icon_10": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_10)); break;
			case "icon_11": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_11)); break;
			case "icon_12": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_12)); break;
			case "icon_13": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_13)); break;
			case "icon_14": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_14)); break;
			case "icon_15": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_15)); break;
			case "icon_16": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_16)); break;
			case "icon_17": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_17)); break;
			case "icon_18": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_18)); break;
			case "icon_19": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_19)); break;
			case "icon_20": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_20)); break;
			case "icon_21": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_21)); break;
			case "icon_22": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_22)); break;
			case "icon_23": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_23)); break;
			case "icon_24": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_24)); break;
			case "icon_25": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_25)); break;
			case "icon_26": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_26)); break;
			case "icon_27": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_27)); break;
			case "icon_28": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_28)); break;
			case "icon_29": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_29)); break;
			case "icon_30": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_30)); break;
			case "icon_31": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_31)); break;
			case "icon_32": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_32)); break;
			case "icon_33": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_33)); break;
			case "icon_34": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_34)); break;
			case "icon_35": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_35)); break;
			case "icon_36": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_36)); break;
			case "icon_37": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_37)); break;
			case "icon_38": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_38)); break;
			case "icon_39": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_39)); break;
			case "icon_40": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_40)); break;
			case "icon_41": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_41)); break;
			case "icon_42": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_42)); break;
			case "icon_43": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_43)); break;
			case "icon_44": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_44)); break;
			case "icon_45": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_45)); break;
			case "icon_46": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_46)); break;
			case "icon_47": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_47)); break;
			case "icon_48": p1.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.mp_icon_48)); break;
			// Any other name, including null, leaves the icon chosen by the base renderer.
			default: break;
			}
		}

		/// <summary>
		/// Only delegates to the base, so clusters keep the library's default bubble and count.
		/// </summary>
		protected override void OnBeforeClusterRendered (ICluster p0, MarkerOptions p1)
		{
			base.OnBeforeClusterRendered (p0, p1);
		}

		protected override bool ShouldRenderAsCluster (ICluster cluster)
		{
			// A group of 1 is drawn as a plain item marker, while a group of 2 or more is drawn as
			// a cluster, so even two nearby points merge.
			return cluster.Size > 1;
		}

		/// <summary>
		/// Passes the context, map and cluster manager straight through to the library renderer.
		/// </summary>
		public ClusterItemRenderer(Context iContext, GoogleMap iMap, ClusterManager iClusterMgr) : base(iContext, iMap, iClusterMgr)
		{
		}
	}
}
