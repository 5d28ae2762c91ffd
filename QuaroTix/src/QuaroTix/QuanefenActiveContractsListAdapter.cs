/*
 * Binds active contracts to list rows, inflating a phone or tablet layout, and ticks the row whose
 * contract_id equals the contract that was selected when the adapter was built. Tapping a row does
 * three things: it sends an asynchronous selection-update command, it hands the chosen contract_id
 * back to the calling activity as an Ok result, and it closes that activity.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using QuaroTix;
using Core_2;
using Java.Lang;
using ZXing.Common;
using Android.Views.InputMethods;
using AndroidHUD;
using Android.Content.PM;
using Android.Content.Res;

namespace QuaroTix
{
	public class QuanefenActiveContractsListAdapter : BaseAdapter<ActiveContractInformation>
	{
		List<ActiveContractInformation> m_lListItems;
		Activity m_aContext;
		string m_sActiveContractID;
		public QuanefenActiveContractsListAdapter(Activity iContext, List<ActiveContractInformation> iListItems)
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
			// Read once here, so the tick shows the selection as it was at construction time; a
			// later change appears only after a new adapter is made.
			m_sActiveContractID = FrontController.Instance.ContractCodeSelected;
		}
		public override long GetItemId(int iPosition)
		{
			return iPosition;
		}
		public override ActiveContractInformation this[int iPosition]
		{
			get { return m_lListItems[iPosition]; }
		}
		public override int Count
		{
			get { return m_lListItems.Count; }
		}
		public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
		{
			var item = m_lListItems[iPosition];
			ItemActiveContractHolder holder;
			if (iConvertView == null)
			{
				if (!Quanefen_ScreenUtility.IsTablet(m_aContext))
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ActiveContractListRow, null);
				}
				else
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ActiveContractListRowTablet, null);
				}
				holder = new ItemActiveContractHolder();
				holder.Descr = iConvertView.FindViewById<TextView>(Resource.Id.descr);
				holder.Address = iConvertView.FindViewById<TextView>(Resource.Id.address);
				holder.ClickableArea = iConvertView.FindViewById<LinearLayout>(Resource.Id.activeContractClickableArea);
				holder.ImgCheck = iConvertView.FindViewById<ImageView>(Resource.Id.activeContractImgCheck);

				iConvertView.Tag = holder;

				// Subscribed only when a row is first inflated, so a recycled row keeps a single
				// handler. The position it acts on comes from the Tag that is set on every bind
				// below.
				holder.ClickableArea.Click += (object b, System.EventArgs e) =>
				{
					var selected = m_lListItems[(int)((View)b).Tag];
					InformationData iData = new InformationData();
					iData.AddParam(ParamsInfo.PK_CONTRACT_ID, selected.contract_id);
					FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_UPDATECONTRACTSELECTION, iData);

					Intent retIntent = new Intent();
					retIntent.PutExtra(ParamsInfo.PK_CONTRACT_ACTIVE, selected.contract_id);
					m_aContext.SetResult(Result.Ok, retIntent);
					m_aContext.Finish();
				};
			}
			else
			{
				holder = (ItemActiveContractHolder)iConvertView.Tag;
			}
			// Refreshed on every bind, including recycled rows, so the click handler reads the
			// item now shown rather than the one the row was first built for.
			holder.ClickableArea.Tag = iPosition;
			holder.Address.Text = item.description;
			holder.Descr.Text = item.title;
			if (item.contract_id == m_sActiveContractID)
			{
				holder.ImgCheck.Visibility = ViewStates.Visible;
			}
			else {
				// Invisible rather than Gone keeps the image's space, so ticked and unticked rows
				// line up.
				holder.ImgCheck.Visibility = ViewStates.Invisible;
			}
			return iConvertView;
		}

	}
}
