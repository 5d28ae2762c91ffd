/*
 * Holds an image address and a caption for one scrolling item, and gives the address as an image
 * source with caching turned off, built anew on every read.
 */
using System;
using System.Runtime;


namespace Norratia.Forms
{
    public class SLScrollableItemModel
    {
        public string ImgUrl { get; set; }
        public string Text { get; set; }

        public Xamarin.Forms.UriImageSource NoCachedImgUrl
        {
            get
            {
                return new Xamarin.Forms.UriImageSource
                {
                    CachingEnabled = false,
                    Uri = new Uri(this.ImgUrl)
                };
            }
        }
    }
}
