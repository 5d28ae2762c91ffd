/*
 * Bundles the text, image and layout views of one payment row so an adapter can look them up once;
 * it extends Java.Lang.Object because only such objects can be stored in an Android View's Tag.
 */
using System;

using Android.App;
using Android.Content;
using Com.Nostra13.Universalimageloader.Core;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using QuaroTix;
using Core_2;
using Java.Lang;
using ZXing.Common;
using ZXing;
using Android.Views.InputMethods;
using AndroidHUD;
using Android.Content.PM;
using Android.Content.Res;

namespace QuaroTix
{
	public class ItemPaymentHolder : Java.Lang.Object
	{
		public TextView Date;
		public TextView PaymentNumber;
		public TextView ClientCode;
		public TextView BuyNow;
		public TextView DownloadBills;
		public TextView TextStatus;
		public ImageView Status;
		public LinearLayout SpanVis;
	}
}
