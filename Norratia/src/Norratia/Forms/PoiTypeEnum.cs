/*
 * Plain point-of-interest data holder. Icon maps Type to an image name: HOME_ADDRESS gives
 * ic_HomeAddress, SWEEPING gives ic_SweepingService, and every other type falls back to
 * ic_CarParking.
 */
using System;
namespace Norratia.Forms
{
    public class PoiModel
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public string Address { get; set; }
        public string NextEvent { get; set; }
        public PoiType Type { get; set; }

        public string IDNews { get; set; }

		public string Icon
		{
			get
			{
				if (Type == PoiType.HOME_ADDRESS)
					return "ic_HomeAddress";
                if (Type == PoiType.SWEEPING)
                    return "ic_SweepingService";
				return "ic_CarParking";
			}
		}
    }
}
