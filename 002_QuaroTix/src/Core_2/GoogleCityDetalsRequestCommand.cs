namespace Core_2 {
    /// <summary>
    /// Property names of the classes below mirror the JSON keys of a Google geocoding result, e.g.
    /// results[0].geometry.location.lat.
    /// </summary>
    public class GoogleCityDetalsRequestCommand : INetworkRequestCommand {

        private ResponseResult m_rrResponseResult;


        public GoogleCityDetalsRequestCommand () { }
    }

	public class GoogleCityDetailsResponseResult : ResponseResult {
		public System.Collections.Generic.List <GoogleCityDetailsData> results {
			get;
			set;
		}
	}
}
