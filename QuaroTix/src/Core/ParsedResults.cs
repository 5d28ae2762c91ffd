/*
 * Holds the reply shapes RestClientManager reads with Newtonsoft, each mapped by its
 * [JsonProperty] name. A key missing from the reply leaves its property null, which is why callers
 * such as GarbageManager replace a null list with an empty one.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Core
{
	/// <summary>
	/// The typed replies of RestClientManager. Each reads its list or text from "Data", as the
	/// wall replies do.
	/// </summary>
	public class TownListParsed : Parsed
	{
	}

	/// <summary>
	/// Like TownListParsed, this reply carries nothing beyond the inherited Status.
	/// </summary>
	public class GarbageCenterParsed : Parsed
	{
	}

	public class GarbageTypeListParsed : Parsed
	{
		/// <summary>
		/// Options and the garbage types arrive in one reply, the two values FrontController.Setup
		/// takes together.
		/// </summary>
		[JsonProperty(PropertyName = "Options")]
		public Options Options { get; set; }

		[JsonProperty(PropertyName = "Data")]
		public List<GarbageType> GarbageTypeList { get; set; }
	}

	public class GarbageListParsed : Parsed
	{
		[JsonProperty(PropertyName = "Data")]
		public List<Garbage> GarbageList { get; set; }
	}

	public class CalendarParsed : Parsed
	{
		[JsonProperty(PropertyName = "Data")]
		public List<CalendarGarbageType> Calendar { get; set; }
	}

	public class HtmlConentParsed : Parsed
	{
		[JsonProperty(PropertyName = "Data")]
		public string Content { get; set; }
	}

	/// <summary>
	/// Inherits Content from "Data" and adds "Img". URLImg appends Img to
	/// Config.COMPOST_INFO_IMG_URL; for example, an Img of "a.png" gives that base URL followed by
	/// a.png. A null Img gives the base URL alone, because string concatenation treats null as
	/// empty.
	/// </summary>
	public class CompostInfoParser : HtmlConentParsed
	{
		[JsonProperty(PropertyName = "Img")]
		public string Img { get; set; }

		public string URLImg()
		{
			return Config.COMPOST_INFO_IMG_URL + Img;
		}
	}

	public class EcoAdviceListParsed : Parsed
	{
		[JsonProperty(PropertyName = "Data")]
		public List<EcoAdvice> EcoAdviceList { get; set; }
	}

	public class GameListParsed : Parsed
	{
		[JsonProperty(PropertyName = "Data")]
		public List<Game> GameList { get; set; }
	}

	/// <summary>
	/// A form's type choices ("Types") and its questions ("Data").
	/// </summary>
	public class FormDataListParsed : Parsed
	{
		[JsonProperty(PropertyName = "Types")]
		public List<FormAnswer> FormDataList { get; set; }

		[JsonProperty(PropertyName = "Data")]
		public List<FormQuestion> FormQuestionList { get; set; }
	}
}
