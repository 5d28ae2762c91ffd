/*
 * Holds request payloads that Newtonsoft writes inside the ToServer envelope. With no
 * [JsonProperty] attributes, each property name is the exact JSON key, so renaming a property
 * renames what the server receives.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Core
{
	/// <summary>
	/// The payloads RestClientManager puts in ToServer.data, under the JSON names the server reads.
	/// </summary>
	public class SignUpData
	{
		/// <summary>
		/// These values are set only through the constructor. Each is serialized as written, so
		/// pushState goes out as a number and pushCode as text.
		/// </summary>
		public int idTown { get; set; }
		public int idZone { get; set; }
		public int idCategory { get; set; }
		public string pushCode { get; set; }
		public int pushState { get; set; }

		public SignUpData(int i_IdTown, int i_IdZone, int i_IdCategory, string i_PushCode, int i_PushState)
		{
			idTown = i_IdTown;
			idZone = i_IdZone;
			idCategory = i_IdCategory;
			pushCode = i_PushCode;
			pushState = i_PushState;
		}
	}

	public class GetAllGarbageData
	{
		public int updateCode { get; set; }

		public GetAllGarbageData(int i_UpdateCode)
		{
			updateCode = i_UpdateCode;
		}
	}

	public class SendGarbageReportMissingData
	{
		public string name { get; set; }

		public SendGarbageReportMissingData(string i_Name)
		{
			name = i_Name;
		}
	}

	/// <summary>
	/// Sends the platform code under "os", as GetGarbageTypeData does.
	/// </summary>
	public class GetGamesData : GetGarbageTypeData
	{
	}

	public class GetPushMessageData
	{
		public int id { get; set; }

		public GetPushMessageData(int i_Id)
		{
			id = i_Id;
		}
	}

	/// <summary>
	/// The empty warning classes serialize as {}, which sends an empty object rather than the ""
	/// that CreateToServer uses.
	/// </summary>
	public class SendWarningData
	{
	}

	public class SendBulkyWarningData
	{
	}

	public class SendPruningWarning
	{
	}

	public class SendExtraordinaryWarningData
	{
	}

	public class SendCompostRequestData
	{
		public string name { get; set; }
		public string surname { get; set; }
		public string tel { get; set; }
		public string email { get; set; }
		public string description { get; set; }
		public bool isLoggedIn { get; set; }
		public string wintarifUserId { get; set; }
	}

	/// <summary>
	/// A report sends every contact field of SendCompostRequestData plus period and answers, all in
	/// one flat JSON object.
	/// </summary>
	public class SendCompostReportData : SendCompostRequestData
	{
		public int period { get; set; }
		/// <summary>
		/// A null list is written as null, and an empty list as [].
		/// </summary>
		public List<FormAnswerData> answers { get; set; }
	}

	public class FormAnswerData
	{
		public int idQuestion { get; set; }
		public int idAnswer { get; set; }
	}
}
