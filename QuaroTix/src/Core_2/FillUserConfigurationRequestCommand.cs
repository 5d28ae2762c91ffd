/*
 * Saves the user's configuration on the server, then copies it into the local profile. The request
 * is sent first. Only on a success status is each given parameter with a listed key written
 * through PROFILE_FIELDS, after which ConfigDone is set and the profile is saved to disk. Unlisted
 * keys are still sent to the server but never touch the profile.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Saves the user configuration on the server and, once that succeeds, writes each key it was
	/// given into the profile, marks the configuration done and saves the profile.
	/// </summary>
	public class FillUserConfigurationRequestCommand : INetworkRequestCommand
	{
		/// <summary>
		/// Maps a parameter key to the setter for its profile field. Numbers and booleans are
		/// converted with the invariant culture, so "41.88" becomes 41.88 whatever the phone's
		/// language. An unparsable value throws a FormatException during the copy, which is after
		/// the server has already accepted the data.
		/// </summary>
		static readonly Dictionary<string, Action<UserInfoModel, object>> PROFILE_FIELDS = new Dictionary<string, Action<UserInfoModel, object>>
		{
			{ ParamsInfo.PK_CONFIG_LAT, (m, v) => m.Latitude = Convert.ToDouble (v, CultureInfo.InvariantCulture) },
			{ ParamsInfo.PK_CONFIG_LONG, (m, v) => m.Longitude = Convert.ToDouble (v, CultureInfo.InvariantCulture) },
			{ ParamsInfo.PK_CONFIG_CITY_ID, (m, v) => m.TownID = Text (v) },
			{ ParamsInfo.PK_CONFIG_CITY_NAME, (m, v) => m.TownName = Text (v) },
			{ ParamsInfo.PK_CONFIG_ZONE_ID, (m, v) => m.ZoneID = Text (v) },
			{ ParamsInfo.PK_CONFIG_ZONE_NAME, (m, v) => m.ZoneName = Text (v) },
			{ ParamsInfo.PK_CONFIG_CATEGORY_ID, (m, v) => m.CategoryID = Text (v) },
			{ ParamsInfo.PK_CONFIG_CATEGORY_NAME, (m, v) => m.CategoryName = Text (v) },
			{ ParamsInfo.PK_CONFIG_GENERIC, (m, v) => m.GenericTown = Convert.ToBoolean (v, CultureInfo.InvariantCulture) },
			{ ParamsInfo.PK_CONFIG_NAME, (m, v) => m.Name = Text (v) },
			{ ParamsInfo.PK_CONFIG_SURNAME, (m, v) => m.Surname = Text (v) },
			{ ParamsInfo.PK_CONFIG_EMAIL, (m, v) => m.Email = Text (v) },
			{ ParamsInfo.PK_CONFIG_TELEPHONE, (m, v) => m.Telephone = Text (v) },
			{ ParamsInfo.PK_CONFIG_ADDRESS, (m, v) => m.Address = Text (v) },
			{ ParamsInfo.PK_CONFIG_WINTARIF_NAME, (m, v) => m.WintarifName = Text (v) },
			{ ParamsInfo.PK_CONFIG_WINTARIF_SURNAME, (m, v) => m.WintarifSurname = Text (v) },
			{ ParamsInfo.PK_CONFIG_WINTARIF_ADRESS, (m, v) => m.WintarifAddress = Text (v) },
			{ ParamsInfo.PK_CONFIG_WINTARIF_TOWNNAME, (m, v) => m.WintarifTownName = Text (v) },
			{ ParamsInfo.PK_PUSH_CODE, (m, v) => m.UserPushCode = Text (v) },
		};

		public FillUserConfigurationRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_FILLUSERINFO);
		}

		/// <summary>
		/// The profile is changed in place through the reference, and the method never replaces the
		/// model itself.
		/// </summary>
		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			ResponseResult ret = ExecuteAndFill<ResponseResult> (iArgs);
			// On any other status the profile is neither changed nor saved, and the server's
			// result is returned as it is.
			if (ret.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
			{
				// Parameters are applied in list order, so if a key appears twice, the later value
				// wins.
				foreach (ParamsInfo l_Param in iArgs.parameters)
				{
					// A null value is skipped, so it leaves the stored field as it was instead of
					// clearing it.
					if (PROFILE_FIELDS.ContainsKey (l_Param.key) && l_Param.param != null)
						PROFILE_FIELDS[l_Param.key] (iUserInfoModel, l_Param.param);
				}
				// The flag is set even when no parameter matched a listed key.
				iUserInfoModel.ConfigDone = true;
				iUserInfoModel.SaveOnDisk ();
			}
			return ret;
		}

		/// <summary>
		/// Turns any value into invariant text; for example, a bool true becomes "True".
		/// </summary>
		static string Text (object iValue)
		{
			return Convert.ToString (iValue, CultureInfo.InvariantCulture);
		}
	}
}
