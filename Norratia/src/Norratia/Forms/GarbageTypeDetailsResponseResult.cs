/*
 * Response envelope whose data is a single GarbageTypeDetailsModel.
 */
using CoreForms;

namespace Norratia.Forms
{
    public class GarbageTypeDetailsResponseResult : ResponseResult
    {
        public GarbageTypeDetailsModel data { get; set; }
    }
}
