/*
 * Request body whose only field, os, is always set to Config.ANDROID_OS_CODE.
 */
using Core;
using Newtonsoft.Json;

namespace Core
{
	public class GetGarbageTypeData
	{
		[JsonProperty(PropertyName = "os")]
		public int os { get; set; }

		public GetGarbageTypeData()
		{
			os = Config.ANDROID_OS_CODE;
		}
	}
}
