/*
 * Login reply result whose data carries the string fields iduser, ws and jwt as deserialized from
 * the response.
 */
using RestSharp;
using Core_2;
using System.Security.Cryptography;

namespace Core_2
{
	public class LoginResponseData
	{
		public string iduser {get;set;}
		public string ws { get; set; }
		public string jwt { get; set; }
	}

	public class LoginResponseResult : ResponseResult
	{
		public 	LoginResponseData data { get; set; }
	}
}
