// Stand-in for Xam.Plugin.Media: the camera and the gallery give a blank picture, written to a
// file as the real plug-in does.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
	/// <summary>
	/// Every shot and pick writes the blank bytes under the temp folder's media directory, named
	/// from the options or a new GUID, and returns that file.
	/// </summary>
	public enum PhotoSize { Small, Medium, Large, Full }

	public class StoreCameraMediaOptions
	{
		public string Directory { get; set; }
		public string Name { get; set; }
		public PhotoSize PhotoSize { get; set; }
	}

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; }
	}

	public class MediaPermissionException : Exception
	{
	}

	public class MediaFile
	{
		public MediaFile(string iPath)
		{
			Path = iPath;
		}

		public string Path { get; }

		public Stream GetStream() => File.OpenRead(Path);

		public Stream GetStreamWithImageRotatedForExternalStorage() => GetStream();
	}

	public interface IMedia
	{
		Task<bool> Initialize();
		bool IsCameraAvailable { get; }
		bool IsTakePhotoSupported { get; }
		bool IsPickPhotoSupported { get; }
		Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
		Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
	}
}

namespace Plugin.Media
{
	using Plugin.Media.Abstractions;

	public static class CrossMedia
	{
		public static IMedia Current { get; } = new MediaImplementation();
	}

	class MediaImplementation : IMedia
	{
		/// <summary>A 1×1 white PNG: the blank picture every shot and pick gives.</summary>
		static readonly byte[] s_BlankPicture = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

		public Task<bool> Initialize() => Task.FromResult(true);
		/// <summary>
		/// Always true here, unlike the plug-in, which reports whether the device has a camera.
		/// </summary>
		public bool IsCameraAvailable => true;
		public bool IsTakePhotoSupported => true;
		public bool IsPickPhotoSupported => true;

		public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(WriteBlank(options?.Directory, options?.Name));

		public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(WriteBlank(null, null));

		static MediaFile WriteBlank(string iDirectory, string iName)
		{
			string lName = string.IsNullOrEmpty(iName) ? Guid.NewGuid().ToString("N") + ".jpg" : iName;
			string lFolder = Path.Combine(Path.GetTempPath(), "media", iDirectory ?? string.Empty);
			Directory.CreateDirectory(lFolder);
			string lPath = Path.Combine(lFolder, lName);
			File.WriteAllBytes(lPath, s_BlankPicture);
			return new MediaFile(lPath);
		}
	}
}
