/*
 * Binds a list of category models to list rows, reusing row views through a holder kept in each
 * view's Tag. Each newly inflated row gets one click handler. A tap clears every check mark,
 * checks the tapped row and notifies the hosting CategoriesSelectListActivity. It then adds the
 * chosen category id and name to the bundle handed in by the caller and starts
 * TermsAndPrivacyActivity with that bundle. Binding marks the row whose id matches the active
 * category, taken from FrontController at construction. When the controller's category id is "1",
 * the first row's id becomes the active one instead.
 */
using System;
using System.Collections.Generic;
using Core_2;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace QuaroTix
{
    public class CategoriesGarbageListAdapter : BaseAdapter<CategoryGarbageModel>
    {
        /// <summary>
        /// Gets one holder for every view inflated in GetView, so its size follows the number of
        /// distinct row views, not the item count. Recycled rows reuse their holder and never add
        /// another.
        /// </summary>
        public List<ItemGarbageCategoryHolder> m_aItemGarbageCategoryHolder;
        /// <summary>
        /// Set by a tap, or during binding when a row matches the active category. The click
        /// handler reads it to fill the bundle.
        /// </summary>
        public CategoryGarbageModel SelectedItem;
        private List<CategoryGarbageModel> m_lListItems;
        private Activity m_aContext;
        /// <summary>
        /// Id of the category whose row shows a check. It starts as the controller's CategoryID and
        /// becomes the first item's id when that CategoryID is "1".
        /// </summary>
        private string m_sActiveCategorySelected;
        /// <summary>
        /// Changed in place by the click handler, which adds category id and name. Any entries
        /// already in it are forwarded to the next activity as well.
        /// </summary>
        private Bundle m_bBundleToFill;

        public CategoriesGarbageListAdapter(Activity iContext, List<CategoryGarbageModel> iListItems, Bundle iBundleToFill)
        {
            m_lListItems = iListItems;
            m_aContext = iContext;
            m_sActiveCategorySelected = FrontController.Instance.CategoryID;
            m_bBundleToFill = iBundleToFill;
            m_aItemGarbageCategoryHolder = new List<ItemGarbageCategoryHolder>();
        }

        /// <summary>
        /// The position doubles as the id, so an id stays tied to an item only while the list order
        /// does not change.
        /// </summary>
        public override long GetItemId(int iPosition)
        {
            return iPosition;
        }

        public override CategoryGarbageModel this[int iPosition]
        {
            get { return m_lListItems[iPosition]; }
        }

        public override int Count
        {
            get { return m_lListItems.Count; }
        }

        /// <summary>
        /// Hides the check on every holder created so far, including rows scrolled off screen, so
        /// that only the tapped row stays checked afterwards.
        /// </summary>
        private void CleanAllCheck()
        {
            for (int i = 0; i < m_aItemGarbageCategoryHolder.Count; i++)
            {
                m_aItemGarbageCategoryHolder[i].ImgCheck.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Inflates a row and builds its holder only when no recycled view is given; otherwise the
        /// holder comes back from the view's Tag. In both cases the name, the position tag and the
        /// check mark are rebound for the current item.
        /// </summary>
        public override Android.Views.View GetView(int iPosition, Android.Views.View iConvertView, ViewGroup iParent)
        {
            CategoryGarbageModel item = m_lListItems[iPosition];
            ItemGarbageCategoryHolder catHolder;
            if (iConvertView == null)
            {
                if (!Quanefen_ScreenUtility.IsTablet(m_aContext))
                {
                    iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.item_category_list_layout, null);
                }
                else
                {
                    iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.item_category_list_layout, null);
                }

                catHolder = new ItemGarbageCategoryHolder();
                catHolder.CategoryName = iConvertView.FindViewById<TextView>(Resource.Id.txtCategoryName);
                catHolder.ImgCheck = iConvertView.FindViewById<ImageView>(Resource.Id.imgCheck);
                catHolder.ClickableArea = iConvertView.FindViewById<LinearLayout>(Resource.Id.clickable_area);
                iConvertView.Tag = catHolder;
                // Registering the holder here lets CleanAllCheck reach rows other than the one
                // tapped.
                m_aItemGarbageCategoryHolder.Add(catHolder);

                // The lambda reads the position stored on the clickable area at the latest bind, so
                // a tap selects the item the row now shows.
                catHolder.ClickableArea.Click += (object sender, EventArgs e) =>
                {
                    SelectedItem = m_lListItems[(int)catHolder.ClickableArea.Tag];
                    CleanAllCheck();
                    catHolder.ImgCheck.Visibility = ViewStates.Visible;
                    (m_aContext as CategoriesSelectListActivity).OnListItemClick();
                    // The shared bundle is overwritten on each tap, so tapping again replaces the
                    // previous category id and name before the next page starts.
                    Intent nextPage = new Intent(m_aContext, typeof(TermsAndPrivacyActivity));
                    m_bBundleToFill.PutString(ParamsInfo.PK_CONFIG_CATEGORY_ID, SelectedItem.Id);
                    m_bBundleToFill.PutString(ParamsInfo.PK_CONFIG_CATEGORY_NAME, SelectedItem.Name);
                    nextPage.PutExtra(ParamsInfo.PK_BUNDLETOFILL, m_bBundleToFill);
                    m_aContext.StartActivity(nextPage);
                };
            }
            else
            {
                catHolder = (ItemGarbageCategoryHolder)iConvertView.Tag;
            }

            catHolder.CategoryName.Text = item.Name;
            // This must run on every bind, not only at inflation, because the click handler
            // attached once looks up its item through this tag.
            catHolder.ClickableArea.Tag = iPosition;

            // While the controller's category is "1", binding row 0 makes it the selection every
            // time it is shown. Example: first item id "7" makes the active category "7", so the
            // check below also matches and keeps row 0 marked.
            if (FrontController.Instance.CategoryID == "1" && iPosition == 0)
            {
                SelectedItem = item;
                catHolder.ImgCheck.Visibility = ViewStates.Visible;
                m_sActiveCategorySelected = SelectedItem.Id;
            }

            // A matching row notifies the host on every bind, for example when it scrolls back
            // into view, not only on a tap. Rows that don't match are hidden explicitly because a
            // recycled view keeps its previous check state.
            if (item.Id == m_sActiveCategorySelected)
            {
                SelectedItem = item;
                catHolder.ImgCheck.Visibility = ViewStates.Visible;
                (m_aContext as CategoriesSelectListActivity).OnListItemClick();
            }
            else
            {
                catHolder.ImgCheck.Visibility = ViewStates.Invisible;
            }

            return iConvertView;

        }


    }

  

}
