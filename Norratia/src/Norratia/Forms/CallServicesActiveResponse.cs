/*
 * Carries the reply for the active call services request: three flags under data that decide which
 * selection buttons are shown.
 */
namespace Norratia.Forms
{
    using CoreForms;

    public class CallServicesActiveResponseData
    {
        public bool Bulky { get; set; }
        public bool Pruning { get; set; }

        public bool Extraordinary { get; set; }
    }

    public class CallServicesActiveResponseResult : ResponseResult
    {
        public CallServicesActiveResponseData data { get; set; }
    }
}
