/*
 * An activity that downloads a garbage list through the garbage manager and shows it in a
 * pull-to-refresh list view, with pulling turned off. OnCreate calls InitUI directly, or, when
 * restoring from a saved bundle, only after UIStarter.Restore fires its callback. The list is
 * bound to GarbageListAdapter2. The GarbageListAdapter defined below keeps the full Items list
 * next to the MatchItems currently shown, and builds alphabetical fast-scroll sections from
 * MatchItems. Its GarbageListFilter rebuilds MatchItems and the sections on the UI thread, then
 * PublishResults redraws the list. When a search finds nothing, a single placeholder row with a
 * no-result message is shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Core;
using static Core.Parsed;

using PullToRefresharp.Android.Widget;

using Core_2;
using FrontController = Core.FrontController;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
    public class GarbageListActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Seeded in the constructor; loads are appended with ContinueWith, and UIStarter receives
        /// this task when the activity is restored.
        /// </summary>
        private Task m_DownloadTask;
        private bool m_ItemsLoaded;
        private GarbageListAdapter2 m_Adapter;
        private AndroidX.AppCompat.Widget.SearchView m_SearchView;
        private PullToRefresharp.Android.Widget.ListView m_lListView;

        public GarbageListActivity()
            : base()
        {
            m_DownloadTask = Task.Factory.StartNew(() =>
            {

            });

            m_ItemsLoaded = false;
        }

        private void InitUI()
        {
            this.SetContentView(Resource.Layout.GarbageListActivity);

            m_lListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.garbageRefreshableListView);
            // Zero divider height combined with a Clear color filter on the divider drawable keeps
            // dividers from showing.
            m_lListView.DividerHeight = 0;
            m_lListView.Divider.SetColorFilter(Android.Graphics.Color.Green, Android.Graphics.PorterDuff.Mode.Clear);
            m_lListView.PullToRefreshEnabled = false;

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // m_ItemsLoaded is set only on a SUCCESS result, so until then every InitUI call
            // starts another load.
            if (!m_ItemsLoaded)
            {
                LoadGarbageListAsync();
            }
        }

        private void ShowGargageTypeView(Garbage i_Garbage)
        {
            // Copies the type ids into an int array because they travel to the next activity as an
            // int[] extra.
            int[] nItemsId = new int[i_Garbage.GarbageTypeList.Count];
            for(int i = 0; i < i_Garbage.GarbageTypeList.Count; ++i)
            {
                nItemsId[i] = i_Garbage.GarbageTypeList[i];
            }

            Intent nGarbageTypeActivity = new Intent(this, typeof(FragmentShowerWrapperActivity));
            // The wrapper activity chooses its content from PK_ACTIVITY_TO_OPEN; this opens the
            // garbage type screen with the ids and the garbage name as title.
            nGarbageTypeActivity.PutExtra(ParamsInfo.PK_ACTIVITY_TO_OPEN, ParamsInfo.PK_BUTTONTYPE_GARBAGE_TYPE);
            nGarbageTypeActivity.PutExtra(ParamsInfo.PK_LIST_IDS, nItemsId);
            nGarbageTypeActivity.PutExtra(ParamsInfo.PK_GARBAGE_TITLE, i_Garbage.Name);
            StartActivity(nGarbageTypeActivity);
        }

        private void LoadGarbageListAsync()
        {
            ProgressHUD.Show(this, true);

            //update the dataset off the main thread
            m_DownloadTask = m_DownloadTask.ContinueWith(t =>
            {
                // Called from the background task; the returned value is used only for its Status,
                // and on success the list itself is read from the manager's GarbageList property.
                Parsed nparsed = FrontController.Instance._GarbageManager.LoadGarbageListAsync();

                RunOnUiThread(() =>
                {
                    switch (nparsed.Status)
                    {
                        case RequestStatus.REQUEST_ERROR:
                            {
                                ConnectionErrorActivity.Show(this);
                                break;
                            }
                        case RequestStatus.SUCCESS:
                            {
                                List<Garbage> nList = FrontController.Instance._GarbageManager.GarbageList;

                                m_Adapter = new GarbageListAdapter2(this, nList);
                                m_lListView.Adapter = m_Adapter;

                                m_ItemsLoaded = true;

                                break;
                            }
                        default:
                            {
                                ErrorDialog.ShowServerErrorDialog(this);
                                break;
                            }
                    }

                    ProgressHUD.Hide(this);
                });
            });
        }

        private void OpenSendSuggestionActivity(string iQuery)
        {
            // The search text is passed to SuggestGarbageActivity under PK_SUGGEST_NAME.
            Intent nSuggestGarbageActivity = new Intent(this, typeof(SuggestGarbageActivity));
            nSuggestGarbageActivity.PutExtra(ParamsInfo.PK_SUGGEST_NAME, iQuery);
            StartActivity(nSuggestGarbageActivity);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // A non-null bundle means the activity is being recreated; UIStarter gets the pending
            // task, and InitUI runs only when Restore calls back.
            if (bundle != null)
            {
                UIStarter nUIStarter = new UIStarter(this, m_DownloadTask);
                nUIStarter.Restore((object s, EventArgs e) =>
                {
                    InitUI();
                });
            }
            else
            {
                InitUI();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (AnalyticsStaticConfig.DICTIONARY_ENABLED)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.DICTIONARY);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu i_Menu)
        {
            MenuInflater.Inflate(Resource.Menu.GarbageMenu, i_Menu);

            return base.OnCreateOptionsMenu(i_Menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The up arrow enabled in InitUI arrives as Android.Resource.Id.Home and just
                // closes the activity.
                case global::Android.Resource.Id.Home:
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnPause()
        {
            // Hides any HUD still showing from a running load when the activity leaves the
            // foreground.
            ProgressHUD.Hide(this);
            base.OnPause();
        }
    }


    public class GarbageListAdapter : BaseAdapter<Garbage>, IFilterable, ISectionIndexer
    {
        /// <summary>
        /// The full, unfiltered list; the filter always searches this one.
        /// </summary>
        private List<Garbage> m_Items;
        public List<Garbage> Items
        {
            get
            {
                return this.m_Items;
            }
        }


        /// <summary>
        /// The list currently displayed; it starts as the same list instance as m_Items and is
        /// replaced as a whole by the filter.
        /// </summary>
        private List<Garbage> m_MatchItems;
        public List<Garbage> MatchItems
        {
            get
            {
                return this.m_MatchItems;
            }
            set
            {
                m_MatchItems = value;
            }
        }


        private Activity m_Context;
        public Activity Context
        {
            get
            {
                return this.m_Context;
            }
        }

        private Android.Widget.Filter m_Filter;

        /// <summary>
        /// True while MatchItems holds only the placeholder from a search with no hits; GetView and
        /// Indexes both change behaviour on it.
        /// </summary>
        private bool m_NoFilterResult;
        public bool NoFilterRisult
        {
            get
            {
                return m_NoFilterResult;
            }
            set
            {
                m_NoFilterResult = value;
            }
        }


        public GarbageListAdapter(Activity i_Context, List<Garbage> i_Items) : base()
        {
            m_Context = i_Context;
            m_Filter = new GarbageListFilter(this);
            m_Items = i_Items;
            m_MatchItems = i_Items;
            m_NoFilterResult = false;
            // Builds the sections from the initial list; an empty list gives zero sections.
            this.Indexes();
        }

        public override View GetView(int i_Position, View i_ConvertView, ViewGroup i_Parent)
        {
            var nRow = i_ConvertView;
            GarbageRowHolder nHolder;

            if (nRow == null)
            {
                nRow = m_Context.LayoutInflater.Inflate(Resource.Layout.GarbageListRow, null);
                nHolder = new GarbageRowHolder();
                nHolder.Title = nRow.FindViewById<TextView>(Resource.Id.garbageListRowTitleTextView);
                nHolder.Subtitle = nRow.FindViewById<TextView>(Resource.Id.garbageListRowStTitleTextView);
                nHolder.Image = nRow.FindViewById<ImageView>(Resource.Id.garbageListrowImageView);

                nRow.Tag = nHolder;
            }
            else
            {
                nHolder = (GarbageRowHolder)nRow.Tag;
            }


            try
            {
                // In no-result mode the placeholder at this position is fetched, but fixed
                // no-result strings and the not-found icon are shown instead of its fields.
                var nItem = m_MatchItems[i_Position];
                if(m_NoFilterResult)
                {
                    nHolder.Title.Text = Context.GetString(Resource.String.garbagelist_noresult);
                    nHolder.Subtitle.Text = Context.GetString(Resource.String.garbagelist_noresult_suggestion);
                    nHolder.Image.SetImageResource(Resource.Drawable.ic_notfound);
                }
                else
                {
                    nHolder.Title.Text = nItem.Name;
                    nHolder.Subtitle.Text = nItem.GtName;
                    Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(nItem.Image, nHolder.Image);
                }
            }
            catch (IndexOutOfRangeException e)
            {
                System.Console.WriteLine("GarbageListAdapter IndexOutOfRangeException: " + e.Message);
            }
            return nRow;
        }


        public override Garbage this[int position]
        {
            get { return m_MatchItems[position]; }
        }

        public override int Count
        {
            get { return m_MatchItems.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        Java.Lang.Object[] m_SectionsObjects;
        string[] m_Sections;
        /// <summary>
        /// Maps each upper-cased first letter to the first position in MatchItems where it occurs.
        /// </summary>
        Dictionary<string, int> m_AlphaIndex;
        public void Indexes()
        {
            // In no-result mode the previous sections are kept, so the placeholder is never
            // indexed.
            if(!m_NoFilterResult)
            {
                m_AlphaIndex = new Dictionary<string, int>();
                // create list of ALL sections
                for (int i = 0; i < m_MatchItems.Count; ++i)
                {
                    // Name[0] requires every name to have at least one character. For example,
                    // "apple", "Avocado", "bread" give A→0 and B→2.
                    var nSection = m_MatchItems[i].Name[0].ToString().ToUpper();
                    if (!m_AlphaIndex.ContainsKey(nSection))
                    {
                        m_AlphaIndex.Add(nSection, i);
                    }
                }
                // convert to obnjects
                m_Sections = new String[m_AlphaIndex.Keys.Count];
                // m_Sections and m_AlphaIndex come from the same pass, which GetPositionForSection
                // relies on, so they are always rebuilt together.
                m_AlphaIndex.Keys.CopyTo(m_Sections, 0);
                m_SectionsObjects = new Java.Lang.Object[m_Sections.Length];
                for (int i = 0; i < m_Sections.Length; ++i)
                {
                    // Wrapped as Java strings because GetSections hands Java objects to the
                    // fast-scroll UI.
                    m_SectionsObjects[i] = new Java.Lang.String(m_Sections[i]);
                }
            }
        }



        public Android.Widget.Filter Filter
        {
            get
            {
                return m_Filter;
            }
        }

        // interface for fast scoll index
        public int GetPositionForSection(int i_Section)
        {
            // Maps a section number back to its first position; with the example above, section 1
            // ("B") gives 2.
            return m_AlphaIndex[m_Sections[i_Section]];
        }

        public int GetSectionForPosition(int i_Position)
        {
            // Walks the sections in order and keeps the last one whose start is at or before the
            // position. With starts A→0 and B→2, position 3 gives section 1 and position 1 gives
            // section 0.
            int kRange = 0;
            for (int i = 0; i < m_Sections.Length; ++i)
            {
                if (GetPositionForSection(i) > i_Position)
                {
                    break;
                }
                kRange = i; 
            }
            return kRange;
        }

        public Java.Lang.Object[] GetSections()
        {
            return m_SectionsObjects;
        }
    }


    public class GarbageRowHolder : Java.Lang.Object
    {
        public TextView Title;
        public TextView Subtitle;
        public ImageView Image;
    }

    public class GarbageListFilter : Android.Widget.Filter
    {
        private GarbageListAdapter m_Adapter;

        public GarbageListFilter(GarbageListAdapter i_Adapter)
            : base()
        {
            m_Adapter = i_Adapter;
        }

        protected override FilterResults PerformFiltering(Java.Lang.ICharSequence i_Constraint)
        {

            FilterResults nFiltered = new FilterResults();
            // A null constraint leaves MatchItems unchanged; PublishResults still triggers a
            // redraw.
            if (i_Constraint != null)
            {
                // Case-insensitive substring match: query "ott" matches "Bottle" because both
                // sides are lower-cased.
                string kQuery = i_Constraint.ToString().ToLower();
                List<Garbage> nFilteredList = new List<Garbage>();
                foreach (Garbage item in m_Adapter.Items)
                {
                    if(item.Name.ToLower().IndexOf(kQuery) >= 0)
                    {
                        nFilteredList.Add(item);
                    }
                }
                bool kNoResult;
                // With no hits, one empty Garbage from CreateVoidGarbage keeps Count at 1, so the
                // no-result row can be drawn.
                if(nFilteredList.Count == 0)
                {
                    kNoResult = true;
                    nFilteredList.Add(Garbage.CreateVoidGarbage());
                }
                else
                {
                    kNoResult = false;
                }
                // PerformFiltering runs on a worker thread, so the list swap and re-index are
                // posted to the UI thread; the returned FilterResults carries nothing.
                m_Adapter.Context.RunOnUiThread(() =>
                {
                    m_Adapter.NoFilterRisult = kNoResult;
                    m_Adapter.MatchItems = nFilteredList;
                    m_Adapter.Indexes();
                });
                Console.WriteLine("resultCount:" + nFilteredList.Count.ToString());
            }
            return nFiltered;
        }

        protected override void PublishResults(Java.Lang.ICharSequence i_Constraint, FilterResults i_Results)
        {
            // i_Results is not read; this only tells the list to redraw from the MatchItems set
            // above.
            m_Adapter.Context.RunOnUiThread(() =>
            {
                m_Adapter.NotifyDataSetChanged();
            });
        }
    }

}
