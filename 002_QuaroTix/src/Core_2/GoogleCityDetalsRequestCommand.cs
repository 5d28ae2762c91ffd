namespace Core_2 {
    /// <summary>
    /// Property names of the classes below mirror the JSON keys of a Google geocoding result, e.g.
    /// results[0].geometry.location.lat.
    /// </summary>
    public class GoogleCityDetalsRequestCommand : INetworkRequestCommand {

        private ResponseResult m_rrResponseResult;


        public GoogleCityDetalsRequestCommand () { }
    }

	public class GoogleCityLatLngData {
		public double lat {
			get;
			set;
		}
		public double lng {
			get;
			set;
		}
	}
	public class GoogleCityGeometryData {
		public GoogleCityLatLngData location {
			get;
			set;
		}
	}
	public class GoogleCityDetailsData {
		public GoogleCityGeometryData geometry {
			get;
			set;
		}
		public string place_id {
			get;
			set;
		}
		public string formatted_address {
			get;
			set;
		}
	}
	public class GoogleCityDetailsResponseResult : ResponseResult {
		public System.Collections.Generic.List <GoogleCityDetailsData> results {
			get;
			set;
		}
	}
}
