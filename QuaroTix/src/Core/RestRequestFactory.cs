using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;

namespace Core
{
	/// <summary>
	/// Builds the envelope and the requests of RestClientManager: every call is a POST whose one
	/// form parameter is the JSON envelope, written and read with Newtonsoft so the
	/// [JsonProperty] names hold both ways.
	/// </summary>
	public static class RestRequestFactory
	{
		public static ToServer CreateToServer()
		{
			return new ToServer { data = "" };
		}

		public static RestRequest CreateRequest(string iRestName)
		{
			return new RestRequest(iRestName, Method.POST) { JsonSerializer = new NewtonsoftRestSerializer() };
		}
	}

	/// <summary>
	/// RestSharp 106 leaves a request's JsonSerializer unset and reads replies with its own
	/// deserializer; this one does both with Newtonsoft.
	/// </summary>
	public class NewtonsoftRestSerializer : IRestSerializer
	{
		public string[] SupportedContentTypes { get; } = { "application/json", "text/json", "text/plain", "text/html" };

		public DataFormat DataFormat { get; } = DataFormat.Json;

		public string ContentType { get; set; } = "application/json";

		public string Serialize(object iObject)
		{
			return JsonConvert.SerializeObject(iObject);
		}

		public string Serialize(Parameter iParameter)
		{
			return Serialize(iParameter.Value);
		}

		public T Deserialize<T>(IRestResponse iResponse)
		{
			return JsonConvert.DeserializeObject<T>(iResponse.Content);
		}
	}
}
