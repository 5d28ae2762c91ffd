// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init sets Device.PlatformServices (the main
// queue, timers, the loaded assemblies for DependencyService) and Device.Info;
// FormsAppCompatActivity.LoadApplication makes the app current and its MainPage what the phone shows
// (laid out at the screen's size; a ScrollView scrolls where it is asked and raises Scrolled);
// the renderers the app derives from (their native control is a plain view).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }
		static Context s_Context;
		[Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
		public static Context Context => s_Context;

		public static void SetFlags(params string[] flags) => Device.SetFlags(flags);

		public static void Init(Context activity, Bundle bundle)
		{
			s_Context = activity;
			if (IsInitialized) return;
			Device.PlatformServices = new Xamarin.Forms.Platform.Android.AndroidPlatformServices();
			Device.Info = new Xamarin.Forms.Platform.Android.AndroidDeviceInfo();
			// Always Phone here, while Forms chooses Tablet on Android when the screen is wide
			// enough.
			Device.SetIdiom(TargetIdiom.Phone);
			Ticker.SetDefault(new Xamarin.Forms.Platform.Android.AndroidTicker());
			DependencyService.Register<ISystemResourcesProvider, Xamarin.Forms.Platform.Android.SystemResourcesProvider>();
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
	}
}

namespace Xamarin
{
	public static class FormsMaps
	{
		/// <summary>
		/// Empty here, while the real Init prepares the native map support before a map is shown.
		/// </summary>
		public static void Init(Context context, Bundle bundle) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	using global::Android.Views;
	using global::Android.Widget;

	class AndroidPlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => !MainQueue.IsMainThread;
		public string RuntimePlatform => Device.Android;
		/// <summary>
		/// Always Light here, whereas Forms reads the system's dark or light setting.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;
		public void BeginInvokeOnMainThread(Action action) => MainQueue.Post(action);
		public Ticker CreateTicker() => new AndroidTicker();
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
		public string GetHash(string input) => GetMD5Hash(input);
		public string GetMD5Hash(string input) => string.Concat(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
		{
			NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
			NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Header => 14, NamedSize.Subtitle => 16, NamedSize.Title => 24, _ => 14,
		};
		public Color GetNamedColor(string name) => Color.Default;
		public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			using var client = new System.Net.Http.HttpClient();
			var r = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
			return r.IsSuccessStatusCode ? await r.Content.ReadAsStreamAsync().ConfigureAwait(false) : null;
		}
		public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorage(Path.Combine(global::Android.App.Application.DataDirectory, "isolated"));
		public void OpenUriAction(Uri uri) => global::Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			void Tick() { if (callback()) MainQueue.PostDelayed(Tick, (long)interval.TotalMilliseconds); }
			MainQueue.PostDelayed(Tick, (long)interval.TotalMilliseconds);
		}
		public void QuitApplication() => ActivityStack.FinishAll();
		/// <summary>
		/// Every view gets at most 100 by 40 here, without any measuring, while the real service
		/// measures the native view.
		/// </summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 40)));
	}

	// The platform's styles (Device.Styles keys) for the Forms pages: text sizes only.
	class SystemResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources()
		{
			var d = new ResourceDictionary();
			void Add(string key, double size) => d[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
			Add(Device.Styles.TitleStyleKey, 22); Add(Device.Styles.SubtitleStyleKey, 16); Add(Device.Styles.BodyStyleKey, 14);
			Add(Device.Styles.CaptionStyleKey, 12); Add(Device.Styles.ListItemTextStyleKey, 16); Add(Device.Styles.ListItemDetailTextStyleKey, 14);
			return d;
		}
	}

	class AndroidDeviceInfo : DeviceInfo
	{
		/// <summary>
		/// Fixed numbers here: 1080 by 1920 pixels at a scale of 3 gives 360 by 640 device units,
		/// while Forms reads the device's display.
		/// </summary>
		public override Size PixelScreenSize => new Size(1080, 1920);
		public override Size ScaledScreenSize => new Size(360, 640);
		public override double ScalingFactor => 3;
	}

	// Forms animations tick on the main queue while they run.
	class AndroidTicker : Ticker
	{
		bool m_Enabled;
		protected override void EnableTimer()
		{
			if (m_Enabled) return;
			m_Enabled = true;
			void Tick() { if (!m_Enabled) return; SendSignals(); MainQueue.PostDelayed(Tick, 16); }
			MainQueue.PostDelayed(Tick, 16);
		}
		protected override void DisableTimer() => m_Enabled = false;
	}

	class IsolatedStorage : IIsolatedStorageFile
	{
		readonly string m_Root;
		public IsolatedStorage(string root) { m_Root = root; Directory.CreateDirectory(root); }
		string P(string p) => Path.Combine(m_Root, p);
		public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
		public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
		public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
		public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult((DateTimeOffset)File.GetLastWriteTimeUtc(P(path)));
		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(P(path), mode, access));
		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(P(path), mode, access, share));
	}

	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		/// <summary>
		/// Only stored here, while the real activity inflates these layouts for its tabs and
		/// toolbar.
		/// </summary>
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }
		// The Forms application this activity shows (its MainPage is the screen).
		public Application FormsApplication { get; private set; }
		protected override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);
		protected void LoadApplication(Application application)
		{
			FormsApplication = application ?? throw new ArgumentNullException(nameof(application));
			Application.Current = application;
			// The pages' DisplayAlert and DisplayActionSheet show as this activity's dialogs.
			MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (p, a) =>
			{
				var b = new global::Android.App.AlertDialog.Builder(this).SetTitle(a.Title).SetMessage(a.Message);
				if (a.Accept != null) b.SetPositiveButton(a.Accept, (o, e) => a.SetResult(true));
				b.SetNegativeButton(a.Cancel, (o, e) => a.SetResult(false)).Show();
			});
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (p, a) =>
			{
				var items = (a.Destruction == null ? a.Buttons : new[] { a.Destruction }.Concat(a.Buttons)).ToArray();
				var b = new global::Android.App.AlertDialog.Builder(this).SetTitle(a.Title).SetItems(items, (o, e) => a.SetResult(items[e.Which]));
				if (a.Cancel != null) b.SetNegativeButton(a.Cancel, (o, e) => a.SetResult(a.Cancel));
				b.Show();
			});
			application.SendStart();
			// As the page renderers do: the page shown gets Appearing, the one it hides Disappearing.
			application.ModalPushed += (o, e) => MainQueue.Post(ShowTopPage);
			application.ModalPopped += (o, e) => MainQueue.Post(ShowTopPage);
			// Each element added later is heard once on its own (the event comes for every descendant).
			application.DescendantAdded += (o, e) => { Realize(e.Element); MainQueue.Post(ShowTopPage); };
			application.DescendantRemoved += (o, e) => MainQueue.Post(ShowTopPage);
			ShowTopPage();
		}
		// As the scroll view renderer does: a scroll asked for moves the view there, raises Scrolled and ends.
		static void Realize(Element element)
		{
			if (element is Xamarin.Forms.ScrollView scroll) { scroll.ScrollToRequested -= ScrollTo; scroll.ScrollToRequested += ScrollTo; }
		}
		// The shown page's tree, from before this activity heard additions (MainPage, modal pages).
		static void RealizeTree(Element element)
		{
			Realize(element);
			foreach (var child in ((IElementController)element).LogicalChildren) RealizeTree(child);
		}
		static void ScrollTo(object sender, ScrollToRequestedEventArgs e)
		{
			var scroll = (Xamarin.Forms.ScrollView)sender;
			// ShouldAnimate is ignored, so the view jumps at once, unlike the Forms renderer,
			// which can animate the scroll.
			var to = e.Mode == ScrollToMode.Element ? scroll.GetScrollPositionForElement((VisualElement)e.Element, e.Position) : new Point(e.ScrollX, e.ScrollY);
			((IScrollViewController)scroll).SetScrolledPosition(to.X, to.Y);
			((IScrollViewController)scroll).SendScrollFinished();
		}
		Page m_ShownPage;
		void ShowTopPage()
		{
			var outer = FormsApplication.MainPage?.Navigation.ModalStack.LastOrDefault() ?? FormsApplication.MainPage;
			var pages = new System.Collections.Generic.List<Page> { outer };
			while (pages.Last() is IPageContainer<Page> container && container.CurrentPage != null && container.CurrentPage != pages.Last())
				pages.Add(container.CurrentPage);
			if (pages.Last() == m_ShownPage) return;
			m_ShownPage?.SendDisappearing();
			m_ShownPage = pages.Last();
			// The screen's size in device units, as the renderer lays the page out.
			if (pages[0] != null) RealizeTree(pages[0]);
			var metrics = Resources.DisplayMetrics;
			pages[0]?.Layout(new Rectangle(0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density));
			foreach (var page in pages)
			{
				// As a renderer does: the page is on screen, so its pending alerts show.
				if (page == null) continue;
				page.IsPlatformEnabled = true;
				page.SendAppearing();
			}
		}
		protected override void OnDestroy()
		{
			MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
			MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
			base.OnDestroy();
		}
		protected override void OnResume() { base.OnResume(); if (FormsApplication != null && m_Paused) FormsApplication.SendResume(); m_Paused = false; }
		protected override void OnStop() { base.OnStop(); m_Paused = true; FormsApplication?.SendSleep(); }
		bool m_Paused;
		// Back goes to the top modal page first (unhandled, it is popped), then to the Forms page (a
		// NavigationPage pops); unhandled, the activity ends.
		public override void OnBackPressed()
		{
			var page = FormsApplication?.MainPage;
			var modal = page?.Navigation.ModalStack.LastOrDefault();
			if (modal != null) { if (!modal.SendBackButtonPressed()) page.Navigation.PopModalAsync(); return; }
			if (page != null && page.SendBackButtonPressed()) return;
			base.OnBackPressed();
		}
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color c) =>
			c.IsDefault ? global::Android.Graphics.Color.Black : new global::Android.Graphics.Color((int)(c.R * 255), (int)(c.G * 255), (int)(c.B * 255), (int)(c.A * 255));
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	// A renderer: SetElement hands it its Forms element (OnElementChanged), whose property changes
	// then reach OnElementPropertyChanged.
	public abstract class VisualElementRenderer<TElement> : ViewGroup where TElement : VisualElement
	{
		protected VisualElementRenderer(Context context) : base(context ?? global::Android.App.Application.Context) { }
		public TElement Element { get; private set; }
		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (element != null) element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
		}
		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : global::Xamarin.Forms.View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer(Context context) : base(context) { }
		public TNativeView Control { get; private set; }
		protected void SetNativeControl(TNativeView control)
		{
			if (Control != null) RemoveView(Control);
			Control = control;
			if (control != null) AddView(control);
		}
		protected virtual TNativeView CreateNativeControl() => null;
		protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
			if (e.NewElement != null && Control == null) SetNativeControl(CreateNativeControl());
		}
	}

	public class LabelRenderer : ViewRenderer<Label, TextView>
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use LabelRenderer(Context) instead.")]
		public LabelRenderer() : base(null) { }
		public LabelRenderer(Context context) : base(context) { }
		protected override TextView CreateNativeControl() => new TextView(Context);
		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null) Control.Text = e.NewElement.Text;
		}
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only Text is kept in step here, while the Forms label renderer also follows color,
			// font and alignment.
			if (e.PropertyName == Label.TextProperty.PropertyName) Control.Text = Element.Text;
		}
	}

	public class EditorRenderer : ViewRenderer<Editor, EditText>
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use EditorRenderer(Context) instead.")]
		public EditorRenderer() : base(null) { }
		public EditorRenderer(Context context) : base(context) { }
		/// <summary>
		/// Only makes the EditText, while in Forms the Editor's text and settings are copied to and
		/// from it.
		/// </summary>
		protected override EditText CreateNativeControl() => new EditText(Context);
	}

	public class EntryRenderer : ViewRenderer<Entry, EditText>
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use EntryRenderer(Context) instead.")]
		public EntryRenderer() : base(null) { }
		public EntryRenderer(Context context) : base(context) { }
		/// <summary>
		/// As with the editor, the Entry's text is not copied to or from the EditText here, unlike
		/// the Forms renderer.
		/// </summary>
		protected override EditText CreateNativeControl() => new EditText(Context);
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	/// <summary>
	/// An empty renderer here, while the Forms one builds the tab bar and pages for the TabbedPage.
	/// </summary>
	public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
	{
		public TabbedPageRenderer(Context context) : base(context) { }
	}
}
