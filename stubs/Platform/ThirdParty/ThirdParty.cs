// Stand-in for the Android-side plug-ins the app calls: AndroidHUD (the HUD shows on Screen until
// dismissed or timed out; toasts, successes and errors are also kept as toasts), Universal Image Loader
// (an image view keeps the URL it was given; loads answer a blank bitmap), PullToRefresharp's list,
// Rivets' app-link parser, Material's TabLayout, and the Init calls of ZXing.Net.Mobile.Forms,
// FFImageLoading.Forms, Rg.Plugins.Popup and Plugin.CurrentActivity.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidHUD
{
	public enum MaskType { None = 1, Clear = 2, Black = 3 }

	public class AndHUD
	{
		public static AndHUD Shared { get; } = new AndHUD();
		Action m_Click, m_Dismissed;
		int m_Shown;

		void Set(string text, string kind, TimeSpan? timeout, Action click, Action dismissed)
		{
			Screen.Hud = text ?? ""; Screen.HudKind = kind; m_Click = click; m_Dismissed = dismissed;
			if (kind != "progress") Screen.AddToast(text);
			int shown = ++m_Shown;
			if (timeout.HasValue) MainQueue.PostDelayed(() => { if (shown == m_Shown) Dismiss(); }, (long)timeout.Value.TotalMilliseconds);
		}
		/// <summary>
		/// Progress, mask type and centering are ignored here, whereas AndHUD draws them.
		/// </summary>
		public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null,
			Action clickCallback = null, bool centered = true, Action cancelCallback = null, Action prepareDialogCallback = null, Action dialogShownCallback = null)
			=> Set(status, "progress", timeout, clickCallback, cancelCallback);
		public void ShowToast(Context context, string status, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, bool centered = true,
			Action clickCallback = null, Action cancelCallback = null)
			=> Set(status, "toast", timeout ?? TimeSpan.FromSeconds(2), clickCallback, cancelCallback);
		public void ShowSuccess(Context context, string status = null, MaskType maskType = MaskType.Black, TimeSpan? timeout = null,
			Action continueAction = null, Action dismissAction = null)
			=> Set(status, "success", timeout, continueAction, dismissAction);
		public void ShowSuccessWithStatus(Context context, string status, MaskType maskType = MaskType.Black, TimeSpan? timeout = null,
			Action clickCallback = null, Action cancelCallback = null)
			=> Set(status, "success", timeout, clickCallback, cancelCallback);
		public void ShowErrorWithStatus(Context context, string status, MaskType maskType = MaskType.Black, TimeSpan? timeout = null,
			Action clickCallback = null, Action cancelCallback = null)
			=> Set(status, "error", timeout, clickCallback, cancelCallback);
		public void Dismiss(Context context = null)
		{
			if (Screen.Hud == null) return;
			var d = m_Dismissed;
			Screen.Hud = null; Screen.HudKind = null; m_Click = null; m_Dismissed = null; m_Shown++;
			d?.Invoke();
		}
		// The phone taps the HUD: its click callback runs (a success HUD's continue action).
		public void Tap()
		{
			var c = m_Click;
			if (c == null) return;
			m_Dismissed = null;
			Dismiss();
			c();
		}
	}
}

namespace Com.Nostra13.Universalimageloader.Core
{
	using Com.Nostra13.Universalimageloader.Core.Listener;

	public class ImageLoader : Java.Lang.Object
	{
		public static ImageLoader Instance { get; } = new ImageLoader();
		public bool IsInited { get; private set; }
		public void Init(ImageLoaderConfiguration config) => IsInited = true;
		public void DisplayImage(string uri, ImageView view)
		{
			// The blank bitmap is set at once, before DisplayImage returns, while the library
			// loads the image from the URI in the background.
			view.SetImageBitmap(new Bitmap(640, 480));
			view.ImageSource = uri;
		}
		public void LoadImage(string uri, IImageLoadingListener listener) => MainQueue.Post(() =>
		{
			listener.OnLoadingStarted(uri, null);
			listener.OnLoadingComplete(uri, null, new Bitmap(640, 480));
		});
	}

	public class ImageLoaderConfiguration : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public Builder(Context c) { }
			/// <summary>
			/// Every setting on this builder is ignored, and Build returns an empty configuration.
			/// </summary>
			public Builder ThreadPoolSize(int n) => this;
			public Builder DenyCacheImageMultipleSizesInMemory() => this;
			public Builder DiskCacheSize(int bytes) => this;
			public Builder DefaultDisplayImageOptions(DisplayImageOptions o) => this;
			public ImageLoaderConfiguration Build() => new ImageLoaderConfiguration();
		}
	}

	public class DisplayImageOptions : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public Builder CacheInMemory(bool b) => this;
			public Builder CacheOnDisk(bool b) => this;
			public Builder Displayer(Display.FadeInBitmapDisplayer d) => this;
			public Builder ShowImageOnLoading(int resId) => this;
			public Builder ImageScaleType(Assist.ImageScaleType t) => this;
			public Builder ResetViewBeforeLoading(bool b) => this;
			public Builder BitmapConfig(Bitmap.Config c) => this;
			public DisplayImageOptions Build() => new DisplayImageOptions();
		}
	}
}

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
	public sealed class ImageScaleType : Java.Lang.Object { public static readonly ImageScaleType InSampleInt = new ImageScaleType(), Exactly = new ImageScaleType(); }
	public class FailReason : Java.Lang.Object { }
}

namespace Com.Nostra13.Universalimageloader.Core.Display
{
	public class FadeInBitmapDisplayer : Java.Lang.Object { public FadeInBitmapDisplayer(int durationMillis) { } }
}

namespace Com.Nostra13.Universalimageloader.Core.Listener
{
	public interface IImageLoadingListener
	{
		void OnLoadingStarted(string imageUri, View view);
		void OnLoadingFailed(string imageUri, View view, Assist.FailReason failReason);
		void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage);
		void OnLoadingCancelled(string imageUri, View view);
	}
}

namespace PullToRefresharp.Android.Widget
{
	// A list the user pulls down to refresh (the phone: PullToRefresh()).
	public class ListView : global::Android.Widget.ListView
	{
		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool PullToRefreshEnabled { get; set; } = true;
		public bool IsRefreshing { get; private set; }
		public event EventHandler RefreshActivated;
		public void PullToRefresh() { if (!PullToRefreshEnabled || IsRefreshing) return; IsRefreshing = true; RefreshActivated?.Invoke(this, EventArgs.Empty); }
		public void OnRefreshCompleted() => IsRefreshing = false;
	}
}

namespace Rivets
{
	public class AppLinkUrl
	{
		public AppLinkUrl(string url)
		{
			var q = System.Web.HttpUtility.ParseQueryString(new Uri(url).Query);
			foreach (string k in q) if (k != null) InputQueryParameters[k] = q[k];
		}
		public IDictionary<string, string> InputQueryParameters { get; } = new Dictionary<string, string>();
	}
}

namespace Google.Android.Material.Tabs
{
	public class TabLayout : global::Android.Widget.FrameLayout
	{
		public TabLayout(Context context) : base(context) { }
		public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public interface IOnTabSelectedListener { void OnTabReselected(Tab tab); void OnTabSelected(Tab tab); void OnTabUnselected(Tab tab); }
		public class Tab : Java.Lang.Object { }
	}
}

namespace ZXing.Net.Mobile.Forms.Android
{
	public static class Platform
	{
		public static void Init() { }
	}
}

namespace FFImageLoading.Forms.Droid
{
	public class CachedImageRenderer
	{
		public static void Init(bool? enableFastRenderer) { }
	}
}

namespace Rg.Plugins.Popup
{
	public static class Popup
	{
		/// <summary>
		/// Empty here; the plugin sets up its popup platform in Init.
		/// </summary>
		public static void Init(Context context, Bundle bundle) { }
	}
}

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		void Init(Activity activity, Bundle bundle);
	}

	public static class CrossCurrentActivity
	{
		public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
		class CurrentActivityImplementation : ICurrentActivity
		{
			/// <summary>
			/// No activity is kept here, unlike the plugin, which tracks the given activity as the
			/// current one.
			/// </summary>
			public void Init(Activity activity, Bundle bundle) { }
		}
	}
}
