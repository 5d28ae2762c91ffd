/*
 * Shows a list of notifications and opens the right screen when one is tapped.
 * ReminderNewsListAdapter binds each NotificationNewsInformation to a row view and picks the row's
 * icon and background from the item's numeric Type and read flag. A tap runs OnNotificationClick,
 * which sends CR_ASYNC_SETNOTASREAD through FrontController.Instance and then starts an activity
 * or Forms page that depends on Type, passing IdContent in the extras. WebViewGenericActivity
 * serves the news-webview type: it reads the content id from its intent, asks for the HTML through
 * GetAndFillInformations and renders the reply in PerformRequestResult.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Core_2;

using Org.Json;

namespace QuaroTix {
    /// <summary>
    /// Per-row view cache kept in View.Tag; it extends Java.Lang.Object because Tag only accepts
    /// Java objects, so a recycled row reuses these lookups instead of calling FindViewById again.
    /// </summary>
    public class ItemReminderNewsHolder : Java.Lang.Object {
        public LinearLayout ClickableArea;
        public ImageView ImgIcon;
        public TextView Title;
        public TextView Description;
        public TextView Date;

        /// <summary>
        /// The three string copies and the item reference below are reassigned on every bind, so
        /// they describe the item currently shown in the row, not the one the row was created for.
        /// </summary>
        public string NotificationID;
        public string NotificationContentID;
        public string NotificationType;

        /// <summary>
        /// Read by the click handler when the tap happens, which keeps a recycled row opening its
        /// current item.
        /// </summary>
        public NotificationNewsInformation NotificationNewsInformation;
    }

    // costruire item dinamicamente con relativo listener per click
    public class ReminderNewsListAdapter : BaseAdapter<NotificationNewsInformation>
    {
        /// <summary>
        /// Held by reference, not copied, so Count and the indexer follow later changes the caller
        /// makes to the same list.
        /// </summary>
        List<NotificationNewsInformation> m_lListItems;
        /// <summary>
        /// Used to inflate rows, read resources and start every activity that a tap opens.
        /// </summary>
        Activity m_aContext;

        public ReminderNewsListAdapter(Activity iContext, List<NotificationNewsInformation> iListItems)
        {
            m_lListItems = iListItems;
            m_aContext = iContext;
        }

        /// <summary>
        /// The row id is just the list position, so ids are not stable when the list is reordered.
        /// </summary>
        public override long GetItemId(int iPosition)
        {
            return iPosition;
        }

        public override NotificationNewsInformation this[int iPosition]
        {
            get { return m_lListItems[iPosition]; }
        }

        public override int Count
        {
            get { return m_lListItems.Count; }
        }

        /// <summary>
        /// Each branch parses Type again with int.Parse, so a null or non-numeric Type throws
        /// before any navigation. A Type that matches no branch opens nothing, but the item is
        /// still reported as read at the end.
        /// </summary>
        private void OnNotificationClick(NotificationNewsInformation iItem)
        {

            // notify server du hai letto la notifica
            if (!iItem.IsRead)
            {
                // Sent only for items not yet marked read; the same request is sent again after
                // the type dispatch below.
                InformationData itemToSet = new InformationData();
                itemToSet.AddParam(ParamsInfo.PK_NOTIFICATION_ID, iItem.IdNotification);
                FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTASREAD, itemToSet);
            }

            // News RSS: the item's Url is handed to the system with ActionView, so whichever app
            // handles that URI scheme opens it, usually a browser.
            if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_NEWSRSS)
            {
      
                Android.Net.Uri uri = Android.Net.Uri.Parse(iItem.Url);
                Intent actionView = new Intent(Intent.ActionView, uri);
                m_aContext.StartActivity(actionView);
            }
            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_NEWSWEBVIEW)
            {
                // News webview: WebViewGenericActivity reads only the title and the integer
                // content id from these extras; IdContent must be numeric or int.Parse throws
                // here.
                Intent i = new Intent(m_aContext, typeof(WebViewGenericActivity));
                i.PutExtra(ParamsInfo.PK_NOTIFICATION_TYPE_NEWS.ToString(), iItem.Type);
                i.PutExtra(ParamsInfo.PK_NOTIFICATION_ID, iItem.IdNotification);
                i.PutExtra(ParamsInfo.PK_NOTIFICATION_ID_CONTENT, int.Parse(iItem.IdContent));
                i.PutExtra(ParamsInfo.PK_NOTIFICATION_TITLE, iItem.Title);
                i.PutExtra(ParamsInfo.PK_WEBVIEWTYPE, ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION);
                m_aContext.StartActivity(i);
            }
            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_GARBAGE)
            {
                // The garbage type is looked up by the numeric IdContent first; a null result
                // means there is nothing to show, and a warning dialog opens instead.
                if (Core.FrontController.Instance._GarbageManager.GetGarbageType(int.Parse(iItem.IdContent)) != null)
                {
                    Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                    Bundle toFormsBundle = new Bundle();
                    // The Forms page to open and its arguments travel inside a nested bundle under
                    // PK_FORMS_ARGS, which XamarinFormsShowerActivity unpacks.
                    toFormsBundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);
                    i.PutExtra(ParamsInfo.PK_FORMS_ARGS, toFormsBundle);
                    // The list page is given a one-element id list, so it shows only the notified
                    // garbage type.
                    int[] idList = { int.Parse(iItem.IdContent) };
                    toFormsBundle.PutIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, idList);
                    m_aContext.StartActivity(i);
                }
                else
                {
                    // Empty title and an OK button whose handler does nothing, so the dialog only
                    // closes.
                    Android.App.AlertDialog.Builder dialog = new AlertDialog.Builder(m_aContext);
                    dialog.SetTitle("");
                    dialog.SetMessage(m_aContext.Resources.GetString(Resource.String.base_warning_marker_missingorinvalid));
                    dialog.SetPositiveButton(Resource.String.ok, (s, ev) =>
                    {
                    });
                    dialog.Show();
                }

            }

            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_MYCONTRACTS)
            {

                // IdContent above zero is treated as an invoice id, for example "42" opens the
                // payment detail for invoice 42; "0" or a negative value falls through to the list
                // of partial payments.
                if (int.Parse(iItem.IdContent) > 0)
                {
                    // contract has been loaded yes
                    Intent i = new Intent(m_aContext, typeof(QuanefenPaymentDetailActivity));
                    i.PutExtra(ParamsInfo.PK_INVOICE_ID, int.Parse(iItem.IdContent));
                    m_aContext.StartActivity(i);
                }
                else
                {
                    // contract has been loaded no : open the contracts done
                    Intent i = new Intent(m_aContext, typeof(QuanefenPaymentDoneListActivity));
                    i.PutExtra(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE, ParamsInfo.PK_PAYMENT_ACTIVITY_PAYPARTIAL);
                    m_aContext.StartActivity(i);
                }
            }

            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_SURVEY)
            {
                // IdContent is passed as the survey id string without parsing, so a non-numeric id
                // still reaches the Forms page.
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_SURVEY);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_SURVEY_ID, iItem.IdContent);
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }

            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_FEEDBACK)
            {
                // Feedback opens the communication detail page with PK_FEEDBACK_OPENDIALOG set to
                // true; garbage reservation and call service open the same page with false, and
                // warning sets no flag at all.
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, iItem.IdContent);
                formsParameters.PutBoolean(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG, true);
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }

            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_WARNING)
            {
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, iItem.IdContent);
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }
            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_SWEEPING)
            {
                // Sweeping and disinfestation open the same web-view page with the HTML content
                // id; only the page title, taken from a string resource, differs between them.
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, iItem.IdContent);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_WEBVIEWTYPE, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, m_aContext.Resources.GetString(Resource.String.CalendarButtonSweeping));
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }
            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_DISINFESTATION)
            {
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, iItem.IdContent);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_WEBVIEWTYPE, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, m_aContext.Resources.GetString(Resource.String.general_month_disinfestation));
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }
            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_GARBAGE_RESERVATION)
            {
                // Same page and arguments as the call-service branch.
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, iItem.IdContent);
                formsParameters.PutBoolean(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG, false);
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }
            else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_CALLSERVICE)
            {
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, iItem.IdContent);
                formsParameters.PutBoolean(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG, false);
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }
			else if (int.Parse(iItem.Type) == ParamsInfo.PK_NOT_TYPE_NEW_BARCODE_PRODUCT_ADDED)
            {
                // Opens the barcode product detail page with IdContent as the product id string.
                Intent i = new Intent(m_aContext, typeof(XamarinFormsShowerActivity));
                Bundle formsParameters = new Bundle();
                formsParameters.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BARCODE_PRODUCTDETAILS);
                formsParameters.PutString(CoreForms.ParamsInfo.PK_BARCODE_PRODUCT_ID, iItem.IdContent);
                i.PutExtra(ParamsInfo.PK_FORMS_ARGS, formsParameters);
                m_aContext.StartActivity(i);
            }
            // Runs after the dispatch for every tapped item, whatever its type or read state.
            InformationData itemToSetAsRead = new InformationData();
            itemToSetAsRead.AddParam(ParamsInfo.PK_NOTIFICATION_ID, iItem.IdNotification);
            FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTASREAD, itemToSetAsRead);
        }

        /// <summary>
        /// Standard holder pattern: a new row is inflated and its holder and click handler are
        /// attached only when Android passes no view to recycle; otherwise the holder comes back
        /// from Tag and only the data below is rebound.
        /// </summary>
        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {
            ItemReminderNewsHolder catHolder;
            // Indexed directly, so a position outside the list throws.
            NotificationNewsInformation item = m_lListItems[iPosition];
            if (iConvertView == null)
            {
                // Tablets get their own row layout; both layouts must contain the same view ids or
                // the FindViewById calls below return null.
                if (! Quanefen_ScreenUtility.IsTablet(m_aContext))
                {
                    // Inflated with a null parent, so the layout params of the row's root element
                    // are not applied.
                    iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.list_notification_news_item, null);
                }
                else
                {
                    iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.list_notification_news_item_tablet, null);
                }
                catHolder = new ItemReminderNewsHolder();
                catHolder.Title = iConvertView.FindViewById<TextView>(Resource.Id.title);
                catHolder.Description = iConvertView.FindViewById<TextView>(Resource.Id.description);
                catHolder.Date = iConvertView.FindViewById<TextView>(Resource.Id.textView5);
                catHolder.ImgIcon = iConvertView.FindViewById<ImageView>(Resource.Id.imageView3);
                catHolder.ClickableArea = iConvertView.FindViewById<LinearLayout>(Resource.Id.reminderRowLayoutClick);

                catHolder.NotificationID = item.IdNotification;
                catHolder.NotificationContentID = item.IdContent;
                catHolder.NotificationType = item.Type;
                catHolder.NotificationNewsInformation = item;
                iConvertView.Tag = catHolder;
                // Subscribed once per inflated row, not per bind, so recycling never stacks
                // handlers on one view.
                catHolder.ClickableArea.Click += delegate
                {
                    OnNotificationClick(catHolder.NotificationNewsInformation);
                    // After a tap the row gets the same background as items whose IsRead is true,
                    // without reloading the list or waiting for the server.
                    catHolder.ClickableArea.SetBackgroundResource(Resource.Drawable.notification_item_backgroundbordernoreaded);
                };
            }
            else
                catHolder = (ItemReminderNewsHolder)iConvertView.Tag;

            catHolder.Title.Text = item.Title;
            catHolder.Description.Text = item.Description;
            catHolder.Date.Text = item.DateHour;
            catHolder.NotificationID = item.IdNotification;
            catHolder.NotificationContentID = item.IdContent;
            catHolder.NotificationType = item.Type;
            catHolder.NotificationNewsInformation = item;

            // Parsed once here for the icon choice; a non-numeric Type throws while the row is
            // being drawn.
            int tipo = int.Parse(item.Type);

            // Background chosen from the read flag alone.
            if (item.IsRead)
            {
                catHolder.ClickableArea.SetBackgroundResource(Resource.Drawable.notification_item_backgroundbordernoreaded);
            }
            else
            {
                catHolder.ClickableArea.SetBackgroundResource(Resource.Drawable.notification_item_backgroundborderreaded);
            }

            // Warning ************************************************************
            if (tipo == ParamsInfo.PK_NOT_TYPE_WARNING)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_warning_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessage_component);

            }
        // News (news rss o news webview) ******************************************
            else if (tipo == ParamsInfo.PK_NOT_TYPE_NEWSRSS)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_info_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessageinfo_component);
            }
            else if (tipo == ParamsInfo.PK_NOT_TYPE_NEWSWEBVIEW)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_info_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessagenews_component);
            }
            // Garbage *************************************************************
            else if (tipo == ParamsInfo.PK_NOT_TYPE_GARBAGE)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_garbage_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessagegarbage_component);
            }
            // Service ************************
            else if (tipo == ParamsInfo.PK_NOT_TYPE_CALLSERVICE)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_callmethis_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessagecallme_component);
            }
            // Contract *************************************
            else if (tipo == ParamsInfo.PK_NOT_TYPE_MYCONTRACTS)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_bill_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessagebill_component);
            }
            // Survey *****************************
            else if (tipo == ParamsInfo.PK_NOT_TYPE_SURVEY)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_document_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessagesurvey_component);
            }
            // Feedback
            else if (tipo == ParamsInfo.PK_NOT_TYPE_FEEDBACK)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_chat_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_notification_cellcontainermessagechat_component);
            }
           // Sweeping
            else if (tipo == ParamsInfo.PK_NOT_TYPE_SWEEPING)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_broom_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_reminder_broom_background);
            }
          // Disinfestation
            else if (tipo == ParamsInfo.PK_NOT_TYPE_DISINFESTATION)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_disinfestation_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_reminder_disinfestation_background);
            }
            // Garbage Reservation
            else if (tipo == ParamsInfo.PK_NOT_TYPE_GARBAGE_RESERVATION)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_date_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_reminder_date_background);
            }
            // Add product to GreenPoint
            else if (tipo == ParamsInfo.PK_NOT_TYPE_NEW_BARCODE_PRODUCT_ADDED)
            {
                catHolder.ImgIcon.SetImageResource(Resource.Drawable.base_reminder_cart_icon);
                catHolder.ImgIcon.SetBackgroundResource(Resource.Drawable.base_reminder_notificationcart_background);
            }
           // Returns the same view that was recycled or just inflated.
           return iConvertView;
        }
    }

        /// <summary>
        /// Portrait-only activity that shows one HTML news item in a WebView.
        /// </summary>
        [Activity(Label = "@string/app_name",
             Theme = "@style/Theme.QuanefenTheme",
            ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
            Icon = "@drawable/trasparent")]
    public class WebViewGenericActivity : SLAppCompatActivity
    {
        /// <summary>
        /// Set in OnCreate and used again when the asynchronous reply arrives.
        /// </summary>
        WebView m_webContentWebView;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A non-null bundle means the activity is being recreated, so app state is restored
            // before the layout is set and any request is sent.
            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }
            SetContentView(Resource.Layout.webview_generic);
            // Falls back to "News" when the intent has no title or an empty one.
            string title = this.Intent.GetStringExtra(ParamsInfo.PK_NOTIFICATION_TITLE);
            if (string.IsNullOrEmpty(title))
                title = "News";

            SetHeader(title, true, true);

            m_webContentWebView = FindViewById<WebView>(Resource.Id.webView1);

            InformationData itemToSet = new InformationData();

            // A missing extra gives 0, which is still sent as the id "0".
            int idContent = this.Intent.GetIntExtra(ParamsInfo.PK_NOTIFICATION_ID_CONTENT, 0);
            itemToSet.AddParam(ParamsInfo.PK_HTML_CONTENT_TYPE, ParamsInfo.PK_HTML_TYPE_NEWS);
            itemToSet.AddParam(ParamsInfo.PK_HTML_CONTENT_ID, idContent.ToString());
            // The request runs asynchronously; its reply comes back through PerformRequestResult
            // or PerformErrorRequestResult.
            GetAndFillInformations(CommandType.COMMANDREQUEST.CR_ASYNC_GETWEBVIEW, itemToSet);
        }

        protected override void PerformRequestResult(ResponseResult iResponseResult)
        {
            // Expects a WebViewCodeResponseResult; any other result type makes the as cast yield
            // null before HtmlContent is read. With a null base URL, relative links in the HTML
            // have no page to resolve against.
            m_webContentWebView.LoadDataWithBaseURL(null, (iResponseResult as WebViewCodeResponseResult).data.HtmlContent, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Errors are swallowed, so the WebView simply stays empty.
        /// </summary>
        protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
        {
            // nessun messaggio di errore
        }

        /// <summary>
        /// Required override; this screen offers no search.
        /// </summary>
        protected override void OnSearchDone(string iTextSearch)
        {
           // nessuna ricerca
        }
    }

}
