using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// One street bin in the garbage type detail: its address, description and distance.
	/// </summary>
	public partial class GarbageTypeStreetBinItemView : ContentView
	{
		public GarbageTypeStreetBinItemView(StreetGarbageBinItemData iItem)
		{
			InitializeComponent();
			BindingContext = iItem;
		}
	}
}
