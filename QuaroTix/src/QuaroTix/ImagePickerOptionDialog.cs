using Android.App;
using Android.OS;

namespace QuaroTix
{
	/// <summary>
	/// Asks whether the picture comes from the camera or from the gallery, and opens it through an
	/// ImagePickerHelper for the same picker id; the host activity gets the result.
	/// </summary>
	public class ImagePickerOptionDialog : DialogFragment
	{
		int m_PickerId;

		public ImagePickerOptionDialog(int i_PickerId)
		{
			m_PickerId = i_PickerId;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			ImagePickerHelper helper = new ImagePickerHelper(Activity, m_PickerId);
			string[] options = { GetString(Resource.String.image_camera), GetString(Resource.String.image_select) };

			return new AlertDialog.Builder(Activity)
				.SetTitle(Resource.String.image_add)
				.SetItems(options, (s, e) =>
				{
					if (e.Which == 0)
						helper.OpenCameraActivity();
					else
						helper.OpenSelectPictureActivity();
				})
				.Create();
		}
	}
}
