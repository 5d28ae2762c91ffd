using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// JSON envelope for the calendar request; the payload sits under the lowercase "data"
	/// property.
	/// </summary>
	public class GarbagesCalendarListResponseResult : CoreForms.ResponseResult
	{
		//  ************* Fields Begin

		//  ************* Fields End

		//  ************* Properties Begin
		public GarbagesCalendarListModel data { get; set; }
		//  ************* Properties End

		//  ************* Public Begin
		//  ************* Public End

		//  ************* Protected Begin
		//  ************* Protected End

		//  ************* Private Begin 
		//  ************* Private End
	}

	/// <summary>
	/// One row of the calendar list, which may be a day header or a collection entry; which fields
	/// are shown is decided by the view through the boolean flags.
	/// </summary>
	public class GarbagesCanledarListItemData
    {
        //  ************* Fields Begin

        //  ************* Fields End

        //  ************* Properties Begin
        public string GarbageId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImgUrl { get; set; }
        public string ContentType { get; set; }
        
        /// <summary>
        /// Only the view's bindings read these flags; the list logic shown here leaves them alone.
        /// </summary>
        public bool Empty { get; set; }
        public bool ShowGarbagesList { get; set; }
        public string Label { get; set; }
        
        /// <summary>
        /// Today changes both title colours at once: green with white text for the current day,
        /// white with the content colour otherwise.
        /// </summary>
        public bool Today { get; set; }
        public string Week { get; set; }
        
        public bool ShowTitle { get; set; }
        
        /// <summary>
        /// Computed from Today with no change notification, so it is read when the row is bound and
        /// does not change afterwards.
        /// </summary>
        public Color TitleBackgroundColor
        {
            get
            {
                if (!Today)
                {
                    return Color.White;
                }
                else
                {
                    return Colors.BackgroundGreen;
                }
            }
        }
        
        public Color TitleTextColor
        {
            get
            {
                if (!Today)
                {
                    return Colors.ContentText;
                }
                else
                {
                    return Color.White;
                }
            }
        }
        //  ************* Properties End

        //  ************* Public Begin

        //  ************* Public End

        //  ************* Protected Begin

        //  ************* Protected End

        //  ************* Private Begin 
        //  ************* Private End
    }

    /// <summary>
    /// Preview of one collection entry, with the same fields as a list row plus BookingAvailable.
    /// </summary>
    public class GarbagesCalendarPreviewData
    {
        //  ************* Fields Begin

        //  ************* Fields End

        //  ************* Properties Begin
        public string GarbageId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImgUrl { get; set; }
        public string ContentType { get; set; }
        public bool BookingAvailable { get; set; }
        //  ************* Properties End

        //  ************* Public Begin

        //  ************* Public End

        //  ************* Protected Begin

        //  ************* Protected End

        //  ************* Private Begin 
        //  ************* Private End
    }
}
