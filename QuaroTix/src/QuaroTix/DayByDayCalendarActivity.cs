/*
 * Shows a weekly collection calendar for the category held in the Core_2 front controller.
 * OnCreate picks a phone or tablet layout, hides the main container and requests the day-by-day
 * data through GetAndFillInformations. PerformRequestResult then reveals the container and fills
 * one box per weekday. Each entry becomes an inflated row with its garbage type, a week-of-month
 * description and a coloured circle. Tapping a row opens the Forms host activity on the
 * garbage-type list for that entry's ID.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Core_2;
using System;
using System.Collections.Generic;
using Google.Android.Material.AppBar;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name" ,Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class DayByDayCalendarActivity : SLAppCompatActivity
	{
		/// <summary>
		/// One container per weekday. m_llThu receives the Tuesday entries and m_llThur the
		/// Thursday entries, as wired in PerformRequestResult.
		/// </summary>
		private LinearLayout m_llMon, m_llThu, m_llWed, m_llThur, m_llFri, m_llSat, m_llSun;
		private LinearLayout m_llMain;
		private TextView m_txtTitle;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			if (!Quanefen_ScreenUtility.IsTablet (this)) 
				this.SetContentView (Resource.Layout.dbdlayout);
			else 
				this.SetContentView (Resource.Layout.tablet_dbdlayout);

            SetHeader(Core_2.FrontController.Instance.CategoryName, true, true);

            m_llMain = FindViewById<LinearLayout>(Resource.Id.dbdlayoutlinearlayout);

			m_llMon = FindViewById<LinearLayout>(Resource.Id.dbdmonlayout);
			m_llThu = FindViewById<LinearLayout>(Resource.Id.dbdthulayout);
			m_llWed = FindViewById<LinearLayout>(Resource.Id.dbdwedlayout);
			m_llThur = FindViewById<LinearLayout>(Resource.Id.dbdthulayoutt);
			m_llFri = FindViewById<LinearLayout>(Resource.Id.dbdfrilayout);
			m_llSat = FindViewById<LinearLayout>(Resource.Id.dbdsatlayout);
			m_llSun = FindViewById<LinearLayout>(Resource.Id.dbdsunlayout);

			m_txtTitle = FindViewById<TextView>(Resource.Id.dbdcalendarname);

			// Stays invisible until PerformRequestResult runs, so on an error response the
			// container is never shown.
			m_llMain.Visibility =  ViewStates.Invisible;

			m_txtTitle.Text = Core_2.FrontController.Instance.CategoryName;

			GetAndFillInformations(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_GETDAYBYDAYCALENDAR, null);
		}

		protected override void PerformRequestResult(ResponseResult iResponseResult)
		{
			m_llMain.Visibility = ViewStates.Visible;

			// An explicit cast, so a response of any other type throws InvalidCastException here.
			DayByDayCalendarResponseResult dbdiResponse = (DayByDayCalendarResponseResult)iResponseResult;

			FillDayByDayBoxes(dbdiResponse.data.DayByDayMondayEntries, m_llMon);
			FillDayByDayBoxes(dbdiResponse.data.DayByDayTuesdayEntries, m_llThu);
			FillDayByDayBoxes(dbdiResponse.data.DayByDayWednesdayEntries, m_llWed);
			FillDayByDayBoxes(dbdiResponse.data.DayByDayThursEntries, m_llThur);
			FillDayByDayBoxes(dbdiResponse.data.DayByDayFridayEntries, m_llFri);
			FillDayByDayBoxes(dbdiResponse.data.DayByDaySaturdayEntries, m_llSat);
			FillDayByDayBoxes(dbdiResponse.data.DayByDaySundayEntries, m_llSun);
		}

		/// <summary>
		/// Rows are appended to iLayout on the UI thread. A null or empty list leaves the box
		/// unchanged.
		/// </summary>
		private void FillDayByDayBoxes(List<DayByDayEntry> iListEntries, LinearLayout iLayout) {
			RunOnUiThread(() => {
				if (iListEntries != null && iListEntries.Count > 0) {
					View vw = null;
					foreach(DayByDayEntry entry in iListEntries) {
						if (!Quanefen_ScreenUtility.IsTablet (this))
							vw = LayoutInflater.Inflate (Resource.Layout.days_calendar_row, null);
						else
							vw = LayoutInflater.Inflate (Resource.Layout.tablet_row_days_cal, null);

						iLayout.AddView(vw);

						TextView txTitle = vw.FindViewById<TextView> (Resource.Id.dbdtitle);
						TextView txDescr = vw.FindViewById<TextView> (Resource.Id.dbddescription);
						ImageView imgIcon = vw.FindViewById<ImageView> (Resource.Id.dbdicon);
						LinearLayout ll = vw.FindViewById<LinearLayout> (Resource.Id.dbdlinearlayoutrow);
						txTitle.Text = entry.GarbageType;
						txDescr.Text = "";
						// With no weeks the row shows the every-Monday text. Otherwise the weeks
						// are joined with the localised "and" and followed by "of month". For
						// example, Weeks [1, 3] gives "1° and 3° of month".
						if (entry.Weeks.Count == 0)
							txDescr.Text = Resources.GetString (Resource.String.every_monday);
						else {
							for (int i = 0; i < entry.Weeks.Count; i++) {
								if (i > 0) {
									txDescr.Text = txDescr.Text + " " + Resources.GetString (Resource.String.and) + " ";
								}
								txDescr.Text = txDescr.Text + entry.Weeks [i].ToString () + "°";
							}
							txDescr.Text = txDescr.Text + " " + Resources.GetString (Resource.String.of_month);
						}

						// Mutate gives this row its own drawable state, so colouring one circle
						// does not recolour other rows that use the same resource.
						GradientDrawable shape =  (GradientDrawable) Resources.GetDrawable (Resource.Drawable.circle_flag).Mutate ();
						shape.SetColor(Color.ParseColor(entry.BoxColorSharp));
						shape.SetStroke (5, Color.ParseColor(entry.BoxColorSharp));
						shape.SetSize (35, 35);
						imgIcon.SetImageDrawable (shape);

						// The handler captures this iteration's entry. GarbageTypeID must parse as
						// an int, or int.Parse throws when the row is tapped.
						ll.Click += delegate {
							Android.Content.Intent _intOpenGarbageTypesList = new Android.Content.Intent(this, typeof(XamarinFormsShowerActivity));
							Bundle _BundleArgs = new Bundle();
							_BundleArgs.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);
							_intOpenGarbageTypesList.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, _BundleArgs);
							int[] GarbageTypeToOpen = new int[1] { int.Parse(entry.GarbageTypeID) };
							_BundleArgs.PutIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, GarbageTypeToOpen);

							StartActivity(_intOpenGarbageTypesList);
						};
					}
				}
			});
		}

		protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
		{
		}

		protected override void OnSearchDone(string iTextSearch)
		{
		}
	}
}
