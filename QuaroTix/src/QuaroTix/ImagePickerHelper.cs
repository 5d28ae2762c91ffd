/*
 * Lets an activity get one image per picker id, either chosen from the gallery or taken with the
 * camera, and keep it as a downscaled bitmap. The activity calls the gallery or camera Open
 * method, then forwards its activity result to OnActivityResult (one picker) or
 * OnMultiPickerActivityResult (several pickers sharing one handler). Either path resizes the image
 * with LoadAndResizeBitmap and stores it in the static PickedImage tables under the picker id.
 * Because those tables are static they outlive a recreated activity, so OnRestart or
 * OnBundleRestore can put the bitmap back into an ImageView, and ConvertImageViewToBase64 turns it
 * into JPEG Base64. OnSubmit clears the tables of every picker at once.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Widget;
using Java.IO;
using static Android.App.ActionBar;
using static AndroidX.Core.Content.FileProvider;
using static Android.Content.PM.PackageInfoFlags;

namespace QuaroTix
{
    public class ImagePickerHelper
    {
        #region Picked image

        /// <summary>
        /// Process-wide storage shared by every helper instance and keyed by picker id: the
        /// pictures directory, the camera output file and the resized bitmap for each picker.
        /// </summary>
        private static class PickedImage
        {
            public static Dictionary<int, Java.IO.File> m_File;
            public static Dictionary<int, Java.IO.File> m_Dir;
            public static Dictionary<int, Bitmap> m_Bitmap;

            /// <summary>
            /// Replaces all three tables with empty ones, dropping the entries of every picker, not
            /// only the current one.
            /// </summary>
            public static void Reset()
            {
                m_Dir = new Dictionary<int, Java.IO.File>();
                m_File = new Dictionary<int, Java.IO.File>();
                m_Bitmap = new Dictionary<int, Bitmap>();
            }

            /// <summary>
            /// Creates only the tables that are still null, so entries stored by an earlier helper
            /// survive when a new helper is built for a recreated activity.
            /// </summary>
            public static void Init()
            {
                if (m_Dir == null)
                {
                    m_Dir = new Dictionary<int, Java.IO.File>();
                }
                if (m_File == null)
                {
                    m_File = new Dictionary<int, Java.IO.File>();
                }
                if (m_Bitmap == null)
                {
                    m_Bitmap = new Dictionary<int, Bitmap>();
                }
            }
        }

        #endregion Picked image

        /// <summary>
        /// Key into the PickedImage tables; the multi-picker result handler overwrites it with the
        /// id decoded from the request code.
        /// </summary>
        public int m_PickerId;
        public int m_PickImageId;
        public int m_CameraImageId;
        public Activity m_Context;
   
        public int PickImageId
        {
            get { return m_PickImageId; }
            set { m_PickImageId = value; }
        }

        /// <summary>
        /// Camera request codes are the picker id plus this offset, so one activity can tell
        /// gallery and camera results apart for each picker.
        /// </summary>
        private int m_CameraIdOffSet = Core.Config.IMAGE_PICKER_CAMERA_ID_OFFSET;

        public int CameraImageId
        {
            get { return m_CameraImageId; }
            // The setter adds the offset: with an offset of 1000, setting CameraImageId to 3
            // stores 1003.
            set { m_CameraImageId = value + m_CameraIdOffSet; }
        }

        /// <summary>
        /// Uses the picker id directly as the gallery request code and as the base of the camera
        /// request code.
        /// </summary>
        public ImagePickerHelper(Activity i_Context, int i_PickerId)
        {
            PickedImage.Init();

            m_Context = i_Context;
            PickImageId = i_PickerId;
            CameraImageId = i_PickerId;
            m_PickerId = i_PickerId;
        }

        /// <summary>
        /// Sets only the context; the id fields stay 0, and PickedImage.Init is not called here.
        /// </summary>
        public ImagePickerHelper(Activity i_Context)
        {
            m_Context = i_Context;
        }

        /// <summary>
        /// Prepares the pictures directory only when some app can handle an image-capture intent.
        /// </summary>
        public void OnCreate()
        {
            if (IsThereAnAppToTakePictures(m_Context))
            {
                CreateDirectoryForPictures();
            }
        }

        /// <summary>
        /// Clears the stored images of every picker, not only this one.
        /// </summary>
        public void OnSubmit()
        {
            PickedImage.Reset();
        }

        /// <summary>
        /// Returns true only when a Result.Ok result produced a stored bitmap. A gallery result
        /// needs non-null data and a path resolved from its URI. A camera result carries no image
        /// in data; it reads the file that OpenCameraActivity registered for this picker, so a
        /// camera code without that earlier call throws KeyNotFoundException.
        /// </summary>
        public bool OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            bool picked = false;

            if (resultCode == Result.Ok)
            {
                if (requestCode == PickImageId && data != null)
                {
                    Android.Net.Uri currentImageUri = data.Data;
                    String path = GetPathToImage(currentImageUri);
                    if (path != null)
                    {
                        PickedImage.m_Bitmap[m_PickerId] = LoadAndResizeBitmap(path, Core.Config.WALL_MAX_IMAGE_WIDTH, Core.Config.WALL_MAX_IMAGE_HEIGHT);
                        picked = true;
                    }
                }
                else if (requestCode == CameraImageId)
                {
                    // Make it available in the gallery
                    Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                    // Broadcasting a media-scan request for the saved file makes the new photo
                    // show up in the device gallery.
                    Android.Net.Uri contentUri = Android.Net.Uri.FromFile(PickedImage.m_File[m_PickerId]);
                    mediaScanIntent.SetData(contentUri);
                    m_Context.SendBroadcast(mediaScanIntent);

                    // Resize the bitmap: loading the full sized image will consume too much memory
                    // and cause the application to crash.
                    PickedImage.m_Bitmap[m_PickerId] = LoadAndResizeBitmap(PickedImage.m_File[m_PickerId].Path, Core.Config.WALL_MAX_IMAGE_WIDTH, Core.Config.WALL_MAX_IMAGE_HEIGHT);
                    picked = true;
                }
            }

            return picked;
        }

        /// <summary>
        /// Decodes the picker from the request code instead of using m_PickerId. Codes up to the
        /// offset are gallery picks whose code is the picker id. Larger codes are camera shots
        /// whose picker id is the code minus the offset; with an offset of 1000, code 1003 means
        /// picker 3. The decoded id stays in m_PickerId, so later calls on this helper act on that
        /// picker.
        /// </summary>
        public bool OnMultiPickerActivityResult(int requestCode, Result resultCode, Intent data)
        {
            bool picked = false;

            if (resultCode == Result.Ok)
            {
                // pick by picker
                if ((requestCode <= m_CameraIdOffSet) && data != null)
                {
                    m_PickerId = requestCode;

                    Android.Net.Uri currentImageUri = data.Data;
                    String path = GetPathToImage(currentImageUri);
                    if (path != null)
                    {
                        PickedImage.m_Bitmap[m_PickerId] = LoadAndResizeBitmap(path, Core.Config.WALL_MAX_IMAGE_WIDTH, Core.Config.WALL_MAX_IMAGE_HEIGHT);
                        picked = true;
                    }
                }
                else if (requestCode > m_CameraIdOffSet)
                {
                    m_PickerId = requestCode - m_CameraIdOffSet;

                    // Make it available in the gallery
                    Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                    Android.Net.Uri contentUri = Android.Net.Uri.FromFile(PickedImage.m_File[m_PickerId]);
                    mediaScanIntent.SetData(contentUri);
                    m_Context.SendBroadcast(mediaScanIntent);

                    // Resize the bitmap: loading the full sized image will consume too much memory
                    // and cause the application to crash.
                    string source = PickedImage.m_File[m_PickerId].Path;
                    PickedImage.m_Bitmap[m_PickerId] = LoadAndResizeBitmap(source, Core.Config.WALL_MAX_IMAGE_WIDTH, Core.Config.WALL_MAX_IMAGE_HEIGHT);
                    picked = true;
                }
            }

            return picked;
        }

        /// <summary>
        /// Shows the stored bitmap for this picker and returns true; returns false when there is no
        /// entry or it is null, and leaves the view unchanged.
        /// </summary>
        public bool OnRestart(ImageView i_ImageView)
        {
            if (PickedImage.m_Bitmap.ContainsKey(m_PickerId) && PickedImage.m_Bitmap[m_PickerId] != null)
            {
                i_ImageView.SetImageBitmap(PickedImage.m_Bitmap[m_PickerId]);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same as OnRestart; restoring from a saved bundle needs nothing more because the bitmap
        /// lives in the static tables.
        /// </summary>
        public bool OnBundleRestore(ImageView i_ImageView)
        {
            return OnRestart(i_ImageView);
        }

        /// <summary>
        /// Checks only that a key exists, so a null bitmap stored after a failed decode still
        /// counts as set.
        /// </summary>
        public bool IsSetImage()
        {
            return PickedImage.m_Bitmap.ContainsKey(m_PickerId);
        }

        /// <summary>
        /// Returns an empty string when no image is set or the copy is null. Otherwise returns the
        /// JPEG at quality 80, Base64 encoded with default flags, which insert line breaks.
        /// </summary>
        public string ConvertImageViewToBase64()
        {
            string bitmapBase64 = "";

            if (IsSetImage())
            {
                // Android's Bitmap.createBitmap(source) may return the source itself, so the copy
                // is disposed below only when it is a distinct object; disposing the source would
                // destroy the stored bitmap.
                Bitmap bitmap = Android.Graphics.Bitmap.CreateBitmap(PickedImage.m_Bitmap[m_PickerId]);
                
                if (bitmap != null)
                {
                    MemoryStream memStream = new MemoryStream();
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, memStream);
                    byte[] imageArr = memStream.ToArray();
                    if (!ReferenceEquals(bitmap, PickedImage.m_Bitmap[m_PickerId]))
                        bitmap.Dispose();
                    bitmapBase64 = Android.Util.Base64.EncodeToString(imageArr, Android.Util.Base64Flags.Default);
                }
            }

            return bitmapBase64;
        }

        /// <summary>
        /// Launches the gallery picker; its result comes back with PickImageId as the request code.
        /// </summary>
        public void OpenSelectPictureActivity()
        {
            Intent intent = new Intent(Intent.ActionPick, Android.Provider.MediaStore.Images.Media.ExternalContentUri);
            m_Context.StartActivityForResult(intent, PickImageId);
        }

        /// <summary>
        /// Makes sure the directory exists, creates a uniquely named JPEG file in it from a Guid,
        /// and hands the camera app a FileProvider URI for that file. The photo is written to that
        /// file rather than returned in the result intent, which is why the file is remembered in
        /// PickedImage.m_File.
        /// </summary>
        public void OpenCameraActivity()
        {
            CreateDirectoryForPictures();

            Intent intent = new Intent(MediaStore.ActionImageCapture);
            PickedImage.m_File[m_PickerId] = new Java.IO.File(PickedImage.m_Dir[m_PickerId], String.Format("ricPhoto_{0}.jpg", Guid.NewGuid()));
            // The authority must match a FileProvider declared for this package under that name,
            // or GetUriForFile throws.
            Android.Net.Uri photoURI = GetUriForFile(m_Context, m_Context.ApplicationContext.PackageName + ".fileprovider", PickedImage.m_File[m_PickerId]);
            intent.PutExtra(MediaStore.ExtraOutput, photoURI);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            m_Context.StartActivityForResult(intent, CameraImageId);
        }

        /// <summary>
        /// Replaces the stored bitmap with a filtered copy rotated by 90 degrees, so width and
        /// height swap, and shows it; later Base64 conversion uses the rotated copy.
        /// </summary>
        public void RotateBitmap(ImageView i_ImageView)
        {
            if (PickedImage.m_Bitmap.ContainsKey(m_PickerId) && PickedImage.m_Bitmap[m_PickerId] != null)
            {
                Matrix matrix = new Matrix();
                matrix.PostRotate(90);
                Bitmap btmp = Bitmap.CreateBitmap(PickedImage.m_Bitmap[m_PickerId], 0, 0, PickedImage.m_Bitmap[m_PickerId].Width, PickedImage.m_Bitmap[m_PickerId].Height, matrix, true);
                PickedImage.m_Bitmap[m_PickerId] = btmp;
                i_ImageView.SetImageBitmap(PickedImage.m_Bitmap[m_PickerId]);
            }
        }

        /// <summary>
        /// Clears the view and drops the bitmap, directory and file entries for this picker; does
        /// nothing when no bitmap is stored.
        /// </summary>
        public void RemoveBitmap(ImageView i_ImageView)
        {
            if (PickedImage.m_Bitmap.ContainsKey(m_PickerId) && PickedImage.m_Bitmap[m_PickerId] != null)
            {
                i_ImageView.SetImageDrawable(null);
                PickedImage.m_Bitmap.Remove(m_PickerId);
                PickedImage.m_Dir.Remove(m_PickerId);
                PickedImage.m_File.Remove(m_PickerId);
            }
        }

        /// <summary>
        /// True when at least one activity can handle an image-capture intent, counting only
        /// activities in the default category.
        /// </summary>
        public static bool IsThereAnAppToTakePictures(Activity i_Context)
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            IList<Android.Content.PM.ResolveInfo> availableActivities = i_Context.PackageManager.QueryIntentActivities(intent, MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }

        /// <summary>
        /// Builds the app-specific external Pictures directory plus a subfolder named by a string
        /// resource, and creates it along with any missing parents; the entry is rewritten on each
        /// call.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            PickedImage.m_Dir[m_PickerId] = new Java.IO.File(
                m_Context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures), m_Context.GetString(Resource.String.app_image_directory));
            if (!PickedImage.m_Dir[m_PickerId].Exists())
            {
                PickedImage.m_Dir[m_PickerId].Mkdirs();
            }
        }

        /// <summary>
        /// Resolves a content URI to a file path by reading the MediaStore data column of the first
        /// row; returns null when the query gives no cursor.
        /// </summary>
        private String GetPathToImage(Android.Net.Uri uri)
        {
            String path = null;
            // The projection contains the columns we want to return in our query.
            String[] projection = new String[] { Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data };
            using (Android.Database.ICursor imageCursor = m_Context.ManagedQuery(uri, projection, null, null, null))
            {
                if (imageCursor != null)
                {
                    int columnIndex = imageCursor.GetColumnIndexOrThrow(Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data);
                    imageCursor.MoveToFirst();
                    path = imageCursor.GetString(columnIndex);
                }
            }

            return path;
        }

        // Resize the bitmap
        public Bitmap LoadAndResizeBitmap(string fileName, int width, int height)
        {
            // First we get the the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            // With InJustDecodeBounds set, this call allocates no pixels and only fills OutWidth
            // and OutHeight.
            BitmapFactory.DecodeFile(fileName, options);

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            if (outHeight > height || outWidth > width)
            {
                // Uses the ratio of the shorter side to its limit: a 4000 x 3000 photo with a
                // height limit of 600 gives 3000 / 600 = 5. Images within both limits keep a
                // sample size of 1 and load at full size.
                inSampleSize = outWidth > outHeight ? outHeight / height : outWidth / width;
            }

            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            // BitmapFactory treats sample sizes of 1 or less as 1 and rounds larger ones down to a
            // power of two, so 5 decodes at 1/4 (1000 x 750). The result is null if the file
            // cannot be decoded.
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

            return resizedBitmap;
        }
    }
}
