/*
 * Holds a report's data and its photos. The ReportsModel constructor gives every string empty text
 * and creates the position and both lists, so none of them starts null. PhotoModel wraps a
 * Plugin.Media MediaFile and can return its image as Base64.
 */
using System;
using System.Collections.Generic;

namespace Norratia.Forms
{
	public class ReportsModel
	{
		public string Description { get; set; }

		public string TypeId { get; set; }

		public POIsItemListModel Position { get; set; }

        public List<PhotoModel> PhotosList { get; set; }

        public List<string> ImageDescriptionsList { get; set; }

		public string FirstName { get; set; }

        public string SecondName { get; set; }

		public string Telephone { get; set; }

		public string Email { get; set; }

        public string UserCode { get; set; }

		// only for deposit
		public string Bundles { get; set; }
		public string Bags { get; set; }

		public ReportsModel()
		{
			TypeId = string.Empty;

			Description = string.Empty;

			Position = new POIsItemListModel();

			PhotosList = new List<PhotoModel>();

			ImageDescriptionsList = new List<string>();

			FirstName = string.Empty;
			SecondName = string.Empty;

			Telephone = string.Empty;

			Email = string.Empty;

            UserCode = string.Empty;

			Bundles = string.Empty;
			Bags = string.Empty;
		}
    }

    public class PhotoModel
    {
        public enum PhotoOrigin { PK_PHOTO_ORIGIN_CAMERA = 0, PK_PHOTO_ORIGIN_GALLERY = 1 };

        public string Source
        {
            get;
            private set;
        }

        public Plugin.Media.Abstractions.MediaFile ImageFile
        {
            get;
            private set;
        }

        public bool IsSetted
        {
            get;
            private set;
        }

        /// <summary>
        /// An empty slot: IsSetted stays false, and Source and ImageFile stay null.
        /// </summary>
        public PhotoModel()
        {
            IsSetted = false;
        }

        /// <summary>
        /// Marks the slot as filled and keeps the file's path as Source; iFile must not be null,
        /// since its Path is read.
        /// </summary>
        public PhotoModel(Plugin.Media.Abstractions.MediaFile iFile)
        {
            Source = iFile.Path;
            ImageFile = iFile;
            IsSetted = true;
        }

        /// <summary>
        /// Needs an instance built from a MediaFile. It copies the stream from
        /// GetStreamWithImageRotatedForExternalStorage into memory and encodes all of its bytes as
        /// one Base64 string.
        /// </summary>
        public string GetBase64FromImage()
        {
            using (System.IO.MemoryStream mStream = new System.IO.MemoryStream())
            {
                ImageFile.GetStreamWithImageRotatedForExternalStorage().CopyTo(mStream);
                string image = Convert.ToBase64String(mStream.ToArray());

                return image;
            }
        }
    }
}
