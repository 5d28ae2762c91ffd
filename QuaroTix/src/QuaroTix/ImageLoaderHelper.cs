/*
 * Configures the Universal Image Loader singleton once and supplies the default display options it
 * uses. InitImageLoader does nothing when the loader is already initialized, so repeated calls
 * leave the first configuration in place.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Java.Net;
using Android.Graphics;

using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Listener;
using Com.Nostra13.Universalimageloader.Utils;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Cache.Memory.Impl;

namespace QuaroTix
{
    public static class ImageLoaderHelper
    {
        
        public static void InitImageLoader(Activity i_Context)
        {
            if (!ImageLoader.Instance.IsInited)
            {
                DisplayImageOptions options = BuildDisplayImageOption();

                // Three loading threads and a disk cache of 50 × 1024 × 1024 = 52,428,800 bytes;
                // only one size of each image is kept in memory.
                ImageLoaderConfiguration config = new ImageLoaderConfiguration.Builder(i_Context.ApplicationContext)
                .ThreadPoolSize(3).DenyCacheImageMultipleSizesInMemory()
                .DiskCacheSize(50 * 1024 * 1024) // 50 Mb        
                .DefaultDisplayImageOptions(options).Build();
                ImageLoader.Instance.Init(config);
            }
        }



        public static DisplayImageOptions BuildDisplayImageOption()
        {
            // Images are cached on disk only, faded in over 1000 ms behind a loading placeholder,
            // and decoded as RGB 565, which uses two bytes per pixel instead of four for ARGB
            // 8888.
            DisplayImageOptions options = new DisplayImageOptions.Builder()
                .CacheInMemory(false)
            .CacheOnDisk(true)
            .Displayer(new FadeInBitmapDisplayer(1000))
            .ShowImageOnLoading(Resource.Drawable.loading_picture)
            .ImageScaleType(ImageScaleType.InSampleInt) //Differente solution for optimization
            .ResetViewBeforeLoading(true)

            .BitmapConfig(Bitmap.Config.Rgb565)//For optimization Rgb565
            .Build();
            return options;
        }

    }
}
