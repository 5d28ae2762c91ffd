namespace Norratia.Forms
{
	/// <summary>
	/// One waste item of a report: its description and picture. Nothing changes after
	/// construction.
	/// </summary>
	public class MySEgnalationGarbageViewModel
	{
		public string Description { get; private set; }
		public string Image { get; private set; }

		public MySEgnalationGarbageViewModel(string iDescription, string iImage)
		{
			Description = iDescription;
			Image = iImage;
		}
	}
}
