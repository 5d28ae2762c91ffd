/*
 * Connects a screen's image picker views to an ImagePickerHelper: the picture view, a rotate
 * button and a remove button. One of the two setup methods must run first, because they look up
 * the views and reset both the helper and the stored Base64 text that the other methods use.
 * Tapping the picture checks the camera and storage permissions, then opens the dialog for
 * choosing an image source. The outcome of that dialog comes back through OnActivityResult to the
 * helper. The rotate and remove buttons are shown or hidden to match whether the helper reports an
 * image.
 */
using System;

using QuaroTix;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Provider;
using Android.Util;
using Java.IO;

using Core;
using Core_2;
using RestSharp;

using PullToRefresharp;
using Android.Locations;
using AndroidX.Core.App;

namespace QuaroTix
{
    public class ImagePickerUIHelper
    {
        int m_PickerId;
        Activity m_Context;
        FragmentManager m_SupportFragmentManager;

        ImagePickerHelper m_ImagePickerHelper;

        string m_Base64Image;

        ImageView m_ImageView;
        ImageView m_RotateBitmapButton;
        ImageView m_RemoveBitmapButton;
        ImagePickerOptionDialog m_ImagePickerDialog;
        int m_ResultCode;

        /// <summary>
        /// The picker id goes to both the helper and the option dialog. The result code is used as
        /// the permission request code.
        /// </summary>
        public ImagePickerUIHelper(Activity i_Context, FragmentManager i_SupportFragmentManager, int i_PickerId,int iResultCode)
        {
            m_ImagePickerHelper = new ImagePickerHelper(i_Context, i_PickerId);
            m_PickerId = i_PickerId;
            m_Context = i_Context;
            m_SupportFragmentManager = i_SupportFragmentManager;
            m_ResultCode = iResultCode;
        }

        /// <summary>
        /// Setup for a fragment. The views are found inside the inflated view, and the buttons keep
        /// the visibility defined in the layout.
        /// </summary>
        public void OnCreateView(View i_View)
        {
            m_ImagePickerHelper.OnCreate();
            m_Base64Image = string.Empty;

            m_ImageView = i_View.FindViewById<ImageView>(Resource.Id.im_selected_pic);
            m_RotateBitmapButton = i_View.FindViewById<ImageView>(Resource.Id.b_bitmap_rotate);
            m_RemoveBitmapButton = i_View.FindViewById<ImageView>(Resource.Id.b_bitmap_remove);


            m_ImageView.Click += (b, e) => { CheckPermissionCamera(); };
            m_RotateBitmapButton.Click += (b, e) => { m_ImagePickerHelper.RotateBitmap(m_ImageView); };
            m_RemoveBitmapButton.Click += RemoveImage;
        }

        protected void CheckPermissionCamera() 
        {
            // Below API level 23 there is no runtime permission check, so the dialog opens
            // directly.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {
                // If either permission is missing, both are requested and the dialog is not opened
                // here. The permission result goes back to the activity under m_ResultCode.
                if (m_Context.CheckSelfPermission(Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted || m_Context.CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(m_Context, new String[] { Android.Manifest.Permission.Camera,Android.Manifest.Permission.ReadExternalStorage }, m_ResultCode);
                }
                else
                    OpenImagePickerOptionsDialog();
            }
            else
                OpenImagePickerOptionsDialog();
        }

        /// <summary>
        /// Setup for an activity. The views are found in the activity layout, and the rotate and
        /// remove buttons start hidden.
        /// </summary>
        public void OnCreateActivity()
        {
            m_ImagePickerHelper.OnCreate();
            m_Base64Image = string.Empty;

            m_ImageView = m_Context.FindViewById<ImageView>(Resource.Id.im_selected_pic);
            m_RotateBitmapButton = m_Context.FindViewById<ImageView>(Resource.Id.b_bitmap_rotate);
            m_RemoveBitmapButton = m_Context.FindViewById<ImageView>(Resource.Id.b_bitmap_remove);

            m_RotateBitmapButton.Visibility = ViewStates.Invisible;
            m_RemoveBitmapButton.Visibility = ViewStates.Invisible;

            m_ImageView.Click += (b, e) => { CheckPermissionCamera(); };
            m_RotateBitmapButton.Click += (b, e) => { m_ImagePickerHelper.RotateBitmap(m_ImageView); };
            m_RemoveBitmapButton.Click += RemoveImage;
        }

        /// <summary>
        /// Caches the helper's current encoding of the shown image and returns it.
        /// </summary>
        public string ConvertImageToBase64()
        {
            m_Base64Image = m_ImagePickerHelper.ConvertImageViewToBase64();
            return m_Base64Image;
        }

        /// <summary>
        /// Clears the image and hides both buttons, then lets the helper run its submit step.
        /// </summary>
        public void ResetImagePicker()
        {
            m_ImagePickerHelper.RemoveBitmap(m_ImageView);
            m_RotateBitmapButton.Visibility = ViewStates.Invisible;
            m_RemoveBitmapButton.Visibility = ViewStates.Invisible;

            m_ImagePickerHelper.OnSubmit();
        }

        /// <summary>
        /// The buttons appear only when the helper reports that it restored an image into the view.
        /// </summary>
        public void OnBundleRestore()
        {
            bool succeeded = m_ImagePickerHelper.OnBundleRestore(m_ImageView);

            m_RotateBitmapButton.Visibility = succeeded ? ViewStates.Visible : ViewStates.Invisible;
            m_RemoveBitmapButton.Visibility = succeeded ? ViewStates.Visible : ViewStates.Invisible;
        }

        public void OnRestart()
        {
            bool succeeded = m_ImagePickerHelper.OnRestart(m_ImageView);

            m_RotateBitmapButton.Visibility = succeeded ? ViewStates.Visible : ViewStates.Invisible;
            m_RemoveBitmapButton.Visibility = succeeded ? ViewStates.Visible : ViewStates.Invisible;
        }

        void RemoveImage(object s, EventArgs e)
        {
            m_ImagePickerHelper.RemoveBitmap(m_ImageView);
            m_RemoveBitmapButton.Visibility = ViewStates.Invisible;
            m_RotateBitmapButton.Visibility = ViewStates.Invisible;
        }

        public void OpenImagePickerOptionsDialog()
        {
            FragmentTransaction transaction = m_SupportFragmentManager.BeginTransaction();

            m_ImagePickerDialog = new ImagePickerOptionDialog(m_PickerId);
            // The tag names this dialog inside the fragment manager.
            m_ImagePickerDialog.Show(transaction, "opt_dialog_fragment");
            
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            m_ImagePickerHelper.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
