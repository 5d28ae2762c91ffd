using Newtonsoft.Json;

namespace Core
{
	/// <summary>
	/// Base of every RestClientManager reply: the server's "Status". A reply without one counts as
	/// a success, so a typed reply only has to carry its data.
	/// </summary>
	public class Parsed
	{
		public enum RequestStatus
		{
			SUCCESS,
			ERROR,
			REQUEST_ERROR,
			CONNECTION_ERROR,
			INPUT_ERROR,
			TIMEOUTERROR,
			SERVER_ERROR,
			SERVER_DATABASE_ERROR,
			ERROR_CONNECTION,
			ERROR_ILLEGAL_ARGUMENT,
			ERROR_SERVER,
			FAILED_CONNECTION,
			INVALID_REQUEST,
			NO_INTERNET_CONNECTION,
			UNKNOWN,
			USER_NOT_FOUND
		}

		[JsonProperty(PropertyName = "Status")]
		public RequestStatus Status { get; set; }

		public override string ToString()
		{
			return string.Format("[Parsed: Status={0}]", Status);
		}
	}
}
