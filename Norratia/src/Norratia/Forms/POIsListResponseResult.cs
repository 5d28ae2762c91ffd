/*
 * Response whose data holds the POIsListModel from which the map reads its pins and its point
 * types.
 */
namespace Norratia.Forms
{
    public class POIsListResponseResult: CoreForms.ResponseResult
    {
		public POIsListModel data { get; set; }

		public POIsListResponseResult() : base()
		{
		}
    }
}
