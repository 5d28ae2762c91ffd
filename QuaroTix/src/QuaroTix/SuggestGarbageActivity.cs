/*
 * Lets the user type a suggested name for a garbage item, optionally attach a camera photo, and
 * send both to the server through FrontController. The photo lives in App.bitmap and App._file
 * rather than in the activity, so PerformActivityRestore can show it again after recreation, and
 * cancelling clears it. Taking a picture runs CheckPermissionCamera, then the permission callback
 * when a request is needed, then PerformTakePictureFromCamera. OnActivityResult then decodes the
 * saved file, shrunk to fit the screen, into App.bitmap. Sending appends the network work to
 * m_tTask as a continuation, encodes any bitmap as Base64 JPEG, and reports the outcome back on
 * the UI thread.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.IO;
using Core_2;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using Environment = Android.OS.Environment;
using Debug = System.Diagnostics.Debug;
using Uri = Android.Net.Uri;
using Exception = System.Exception;
using Path = System.IO.Path;
using Android.Graphics;
using Bitmap = Android.Graphics.Bitmap;
using Matrix = Android.Graphics.Matrix;
using Color = Android.Graphics.Color;
using File = Java.IO.File;
using Rect = Android.Graphics.Rect;
using Size = Android.Util.Size;
using AndroidX.Core.Content;
using AndroidHUD;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent", ScreenOrientation = ScreenOrientation.Portrait)] 
    public class SuggestGarbageActivity : AppCompatActivity
    {
        private EditText m_txtSuggestionText;
        private TextView m_txtBtnCancel;
        private TextView m_txtBtnSend;
        private TextView m_txtErrEmptyField;
        private TextView m_txtLabel;

        /// <summary>
        /// Request code that links the permission request to its answer in
        /// OnRequestPermissionsResult.
        /// </summary>
        public int OpenCameraAfterOkPermissions = 1014;

        private ImageView m_imgBtnRotate;
        private ImageView m_imgBtnCancel;
        private ImageView m_imgBtnSelectPhoto;
        private ImageView m_imgPhotoView;
        private RelativeLayout m_rrImgLoaded;

        /// <summary>
        /// Chain of background work. Each send is attached as a continuation, so several sends run
        /// one after another in the order they were made.
        /// </summary>
        private System.Threading.Tasks.Task m_tTask;

        private string m_sSuggestedName;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Restores app-wide state before the layout is built when the system recreates the
            // activity.
            if (savedInstanceState != null)
                AppActivityRestoreManager.InitApp(this, savedInstanceState);

            SetContentView(Resource.Layout.activity_suggestgarbage);
            SupportActionBar.Hide();

            m_txtSuggestionText = FindViewById<EditText>(Resource.Id.txtSuggestionText);
            m_txtBtnCancel = FindViewById<TextView>(Resource.Id.txtBtnCancel);
            m_txtBtnSend = FindViewById<TextView>(Resource.Id.txtBtnSend);
            m_txtLabel = FindViewById<TextView>(Resource.Id.gigi);
            m_txtErrEmptyField = FindViewById<TextView>(Resource.Id.txtErrEmptyField);

            m_imgBtnRotate= FindViewById<ImageView>(Resource.Id.imgBtnRotate);
            m_imgBtnCancel= FindViewById<ImageView>(Resource.Id.imgBtnCancel);
            m_imgBtnSelectPhoto = FindViewById<ImageView>(Resource.Id.imgBtnPickPhoto);
            m_imgPhotoView = FindViewById<ImageView>(Resource.Id.imgPhotoView);
            m_rrImgLoaded = FindViewById<RelativeLayout>(Resource.Id.rrImgLoaded);


            m_tTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
            });

            Typeface m_tfWriting = Typeface.CreateFromAsset(Assets, "fonts/Roboto-Light.ttf");
            TextView lTitle = FindViewById<TextView>(Resource.Id.txtActionBarTitle);
            lTitle.Typeface = m_tfWriting;

            // The photo area starts hidden and is shown once a photo is taken or restored.
            m_rrImgLoaded.Visibility = ViewStates.Gone;
            m_txtErrEmptyField.Visibility = ViewStates.Invisible;

            // This empty task replaces the one started above, and the send chain begins from
            // whichever task is current.
            m_tTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
            });


            m_sSuggestedName = Intent.GetStringExtra(ParamsInfo.PK_SUGGEST_NAME);
            m_txtSuggestionText.Text = m_sSuggestedName;

            // Restoration runs after the views are looked up because it writes into them.
            if (savedInstanceState != null)
                PerformActivityRestore(savedInstanceState);

            m_imgBtnSelectPhoto.Click += delegate
            {
                CheckPermissionCamera();
            };

            m_imgBtnRotate.Click += delegate
            {
                PerformRotateImage();
            };

            m_imgBtnCancel.Click += delegate
            {
                PerformCancelImage();
            };

            m_txtBtnCancel.Click += delegate
            {
                PerformCancelButtonPressed();
            };

            m_txtBtnSend.Click += delegate
            {
                PerformSendInformationsToServer();
            };
        }

        /// <summary>
        /// From Android 6.0 (API level M) permissions are granted at run time. If either camera or
        /// storage read is missing, both are requested and the camera opens later from the result
        /// callback. Older versions open the camera directly.
        /// </summary>
        protected void CheckPermissionCamera()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.Camera) != (Permission.Granted) ||
                    CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != (Permission.Granted))
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage }, OpenCameraAfterOkPermissions);
                    return;
                }
                PerformTakePictureFromCamera();
            }
            else
                PerformTakePictureFromCamera();

        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            
            if (requestCode == OpenCameraAfterOkPermissions)
            {
                // Index 0 is the camera and index 1 is storage, matching the order of the request,
                // and both must be granted. An empty result, as from a cancelled request, falls to
                // the error dialog.
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted &&
                   grantResults[1] == Permission.Granted)
                {                    
                    PerformTakePictureFromCamera();
                }
                else
                {
                    ErrorDialog.ShowErrorAlertDialog(Resource.String.camera_permission_denied_title, Resource.String.camera_permission_denied_message, this);
                }
            }            
        }

        /// <summary>
        /// Shows the bitmap kept on App after recreation; the bundle argument itself is not read.
        /// </summary>
        private void PerformActivityRestore(Bundle iSavedInstance)
        {            
            if (App.bitmap != null)
            {                
                m_rrImgLoaded.Visibility = ViewStates.Visible;
                m_txtLabel.Visibility = ViewStates.Gone;
                m_imgPhotoView.SetImageBitmap(App.bitmap);
            }
        }

        protected override void OnDestroy()
        {
            // Dismisses any HUD still attached to this activity before it goes away.
            AndHUD.Shared.Dismiss(this);
            base.OnDestroy();
        }

        /// <summary>
        /// Drops the photo as well, so no bitmap is left over for the next visit, then closes the
        /// screen.
        /// </summary>
        private void PerformCancelButtonPressed()
        {
            PerformCancelImage();
            Finish();
        }

        private void PerformSendInformationsToServer()
        {
            bool lDataIsCorrect = true;
            // Only emptiness is checked, so text made only of spaces passes.
            if (string.IsNullOrEmpty(m_txtSuggestionText.Text))
            {
                lDataIsCorrect = false;
                m_txtErrEmptyField.Visibility = ViewStates.Visible;
            }

            if (lDataIsCorrect)
            {
                ProgressHUD.Show(this, show: true);
                m_txtErrEmptyField.Visibility = ViewStates.Invisible;

                // Runs after any earlier work on m_tTask has finished and off the UI thread, so
                // the request doesn't freeze the screen. Every view update goes back through
                // RunOnUiThread.
                m_tTask = m_tTask.ContinueWith((t) =>
                {
                    // An empty string is sent when no photo is attached.
                    string lBase64ImageString = "";
                    if (App.bitmap != null)
                    {
                        lBase64ImageString = ConvertImageViewToBase64();
                    }

                    InformationData lInfoData = new InformationData();
                    lInfoData.AddParam(ParamsInfo.PK_SUGGEST_NAME, m_txtSuggestionText.Text);
                    lInfoData.AddParam(ParamsInfo.PK_SUGGEST_IMG_BASE64, lBase64ImageString);

                    ResponseResult rr = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SENDGARBAGESUGGESTION, lInfoData);
                    RunOnUiThread(new Action(() =>
                    {
                        ProgressHUD.Hide(this);
                        // Only connection errors and success get a message; any other status just
                        // hides the progress indicator. On success, both continuing and dismissing
                        // the success HUD clear the photo and close the screen.
                        switch (rr.Status)
                        {
                            case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.error_connection_interrupted), MaskType.Black);
                                break;
                            case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                                AndHUD.Shared.ShowSuccess(this, Resources.GetString(Resource.String.suggest_garbage_sended), MaskType.Black, null, continueAction: () =>
                                {
                                    PerformCancelButtonPressed();
                                }, dismissAction: () =>
                                {
                                    PerformCancelButtonPressed();
                                });
                                break;
                        }
                    }));
                });
            }
        }

        /// <summary>
        /// Decodes Base64 with default flags back into a bitmap, the reverse of
        /// ConvertImageViewToBase64.
        /// </summary>
        public Bitmap Base64ToBitmap(string base64String)
        {
            byte[] decodedString = Android.Util.Base64.Decode(base64String, Android.Util.Base64Flags.Default);
            return BitmapFactory.DecodeByteArray(decodedString, 0, decodedString.Length);
        }

        /// <summary>
        /// Needs App.bitmap to be set. It compresses an ARGB_8888 copy to JPEG at quality 80 and
        /// then encodes it as Base64 with default flags, which break lines every 76 characters. The
        /// copy is disposed after use and the original is untouched. If the copy fails, an empty
        /// string is returned.
        /// </summary>
        public string ConvertImageViewToBase64()
        {
            string lBase64ImageString = "";
            Bitmap lCloneBitmap = App.bitmap.Copy(Bitmap.Config.Argb8888, false);
            if (lCloneBitmap != null)
            {
                MemoryStream lMemoryStream = new MemoryStream();
                lCloneBitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, lMemoryStream);
                byte[] lByteArray = lMemoryStream.ToArray();
                lCloneBitmap.Dispose();
                lBase64ImageString = Android.Util.Base64.EncodeToString(lByteArray, Android.Util.Base64Flags.Default);
            }

            return lBase64ImageString;
        }

        /// <summary>
        /// Clears the photo kept on App, resets the photo area to its empty state and forces a
        /// collection to free bitmap memory.
        /// </summary>
        private void PerformCancelImage()
        {            
            App.bitmap = null;
            m_rrImgLoaded.Visibility = ViewStates.Gone;
            m_txtLabel.Visibility = ViewStates.Visible;
            m_imgPhotoView.SetImageBitmap(null);
            System.GC.Collect();
        }

        /// <summary>
        /// Needs App.bitmap to be set. It builds a new filtered bitmap turned 90 degrees through a
        /// matrix, so width and height swap; for example 1080×1920 becomes 1920×1080.
        /// </summary>
        private void PerformRotateImage()
        {            
            Matrix lMatrix = new Matrix();
            lMatrix.PostRotate(90);
            App.bitmap = Bitmap.CreateBitmap(App.bitmap, 0, 0, App.bitmap.Width, App.bitmap.Height, lMatrix, true);
            m_imgPhotoView.SetImageBitmap(App.bitmap);
        }

        /// <summary>
        /// A GUID in the file name keeps each capture from overwriting earlier ones. The file is
        /// exposed through the app's FileProvider (package name plus ".fileprovider") and the
        /// camera app gets read access to that URI.
        /// </summary>
        private void PerformTakePictureFromCamera()
        {
            CreateDirectoryForPictures();

            Intent intent = new Intent(MediaStore.ActionImageCapture);
            App._file = new File(App._dir, String.Format("myPhoto_{0}.jpg", Guid.NewGuid()));

            Uri photoURI = FileProvider.GetUriForFile(this, ApplicationContext.PackageName + ".fileprovider", App._file);

            intent.PutExtra(MediaStore.ExtraOutput, photoURI);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            StartActivityForResult(intent, 0);
        }

        /// <summary>
        /// Points App._dir at a named folder inside the app-specific external pictures directory
        /// and creates it when absent; this runs before every capture.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            App._dir = new File(GetExternalFilesDir(Environment.DirectoryPictures), GetString(Resource.String.directory_pictures));
            if (!App._dir.Exists())
            {
                App._dir.Mkdirs();
            }
        }

        /// <summary>
        /// True when at least one installed activity can handle an image capture intent.
        /// </summary>
        private bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            var availableActivities = PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }

        /// <summary>
        /// Any OK result is taken as a finished capture, since the camera is the only activity
        /// started for a result here. The request code is not checked.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                RunOnUiThread(new Action(() =>
                {
                    // Make it available in the gallery
                    Intent mediaScanIntent = new Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
                    Uri contentUri = Uri.FromFile(App._file);
                    mediaScanIntent.SetData(contentUri);
                    SendBroadcast(mediaScanIntent);

                    // The screen size in pixels is the bound the photo is shrunk to.
                    int height = Resources.DisplayMetrics.HeightPixels;
                    int width = Resources.DisplayMetrics.WidthPixels;
                    App.bitmap = LoadAndResizeBitmap(App._file.Path, width, height);

                    // The photo area is shown even when decoding returned null, leaving an empty
                    // image view.
                    m_rrImgLoaded.Visibility = ViewStates.Visible;
                    m_txtLabel.Visibility = ViewStates.Gone;

                    if (App.bitmap != null)
                    {
                        m_imgPhotoView.SetImageBitmap(App.bitmap);                           
                    }

                    System.GC.Collect();
                }));
            }
        }

        /// <summary>
        /// Decodes in two passes: first only the image bounds, then the pixels at a reduced sample
        /// size, so a full-size photo is never held in memory.
        /// </summary>
        public Bitmap LoadAndResizeBitmap(string fileName, int width, int height)
        {
            // First we get the the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(fileName, options);

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            // The shorter side of the photo is divided by the matching screen side. Example: a
            // 3000×4000 photo on a 1080×1920 screen is taller than wide, so 3000/1080 = 2 and it
            // decodes at 1500×2000. Integer division can yield 0 or 1, and the decoder treats both
            // as no reduction.
            if (outHeight > height || outWidth > width)
            {
                inSampleSize = outWidth > outHeight
                                   ? outHeight / height
                                   : outWidth / width;
            }

            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

            return resizedBitmap;
        }
    }
}
