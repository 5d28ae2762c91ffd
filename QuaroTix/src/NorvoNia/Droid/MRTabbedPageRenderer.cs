/*
 * Android renderer, registered by the assembly attribute, that shows MRTabbedPage with its tab
 * strip hidden. When the element changes, it stores the page and finds the TabLayout and ViewPager
 * among its own child views. Every layout pass then sets the tab strip to Gone before the base
 * layout runs, so the pager gets the space. The tab listener callbacks do nothing.
 */
using Android.Content;
using Android.Views;
using Google.Android.Material.Tabs;
using AndroidX.ViewPager.Widget;
using Norratia.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: Xamarin.Forms.ExportRenderer(typeof(MRTabbedPage), typeof(NorvoNia.Droid.MRTabbedPageRenderer))]

namespace NorvoNia.Droid
{
    public class MRTabbedPageRenderer : TabbedPageRenderer, TabLayout.IOnTabSelectedListener
    {
        TabLayout TabsLayout { get; set; }
        ViewPager PagerLayout { get; set; }

        MRTabbedPage CurrentTabbedPage { get; set; }

        public MRTabbedPageRenderer(Context context)
             : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TabbedPage> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                CurrentTabbedPage = (MRTabbedPage)e.NewElement;
            }
            else
            {
                // When the element is being detached, the outgoing page is kept instead.
                CurrentTabbedPage = (MRTabbedPage)e.OldElement;
            }


            // Only direct children are scanned, and a later match of the same kind replaces an
            // earlier one.
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child is TabLayout) TabsLayout = (TabLayout)child;
                else if (child is ViewPager) PagerLayout = (ViewPager)child;
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Relies on OnElementChanged having found a TabLayout child. Hiding it before
            // base.OnLayout means the strip takes no space in this same pass.
            TabsLayout.Visibility = ViewStates.Gone;
            base.OnLayout(changed, l, t, r, b);
        }

        public void OnTabReselected(TabLayout.Tab tab)
        {
        }

        public void OnTabSelected(TabLayout.Tab tab)
        {
            
        }

        public void OnTabUnselected(TabLayout.Tab tab)
        {
            
        }
    }
}
