/*
 * Ordered list of key/value entries that becomes the single JSON payload of a request. Each new
 * instance reads FrontController.Instance and pre-fills the device ID, an auth key derived from
 * it, and the language. When a user ID exists it also adds the web session, the JWT and the user
 * ID. AddParam keeps keys unique by replacing an entry, and every lookup is a linear scan
 * comparing keys with exact, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using Android.OS;

namespace Core_2
{
    public class InformationData
    {
		public static string CurrentLanguage { get; set;}

		public List<ParamsInfo> parameters { get; set; }

		public InformationData()
        {
            parameters = new List<ParamsInfo>();

            // Building the first InformationData also creates the controller and restores its
            // model. Reading DeviceHardwareID can reload the model from disk when the ID is empty.
            string l_strDeviceHardwareID = FrontController.Instance.DeviceHardwareID;
            string l_strCreateAuthKey = NetworkingUtils.CreateAuthKey(FrontController.Instance.DeviceHardwareID, NetworkRequestStaticConfig.REST_AUTH_PASS);
            AddParam(ParamsInfo.PK_DEVICE_ID, l_strDeviceHardwareID);
            AddParam(ParamsInfo.PK_AUTHKEY, l_strCreateAuthKey);
            AddParam(ParamsInfo.PK_LANG, FrontController.Instance.Language);

            // With an empty UserID, none of ws, jwt or iduser is sent.
            if (!String.IsNullOrEmpty(FrontController.Instance.UserID))
            {
                AddParam(ParamsInfo.PK_KEY_WEBSESSION, FrontController.Instance.WebSession);
                AddParam(ParamsInfo.PK_KEY_JAVAWEBTOKEN, FrontController.Instance.JWT);

            }

            if (!String.IsNullOrEmpty(FrontController.Instance.UserID))
            {
                AddParam(ParamsInfo.PK_USERID, FrontController.Instance.UserID);
            }
        }

        public void AddParam(string iKey, object iObject)
        {
            // Removing inside the foreach is possible only because break leaves the loop at once.
            // At most one entry goes, and the new value is appended at the end. Example:
            // [deviceId, authKey, lang] with AddParam("lang", "en") becomes [deviceId, authKey,
            // lang=en].
            foreach (ParamsInfo tmpParam in parameters)
            {
                if (tmpParam.key == iKey)
                {
                    parameters.Remove(tmpParam);
                    break;
                }
            }

            parameters.Add(new ParamsInfo(iKey, iObject));
        }

		public bool HasParam(string iKey)
        {
            foreach (ParamsInfo tmpParam in parameters)
            {
                if (tmpParam.key == iKey)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes only the first matching entry; an absent key is a no-op.
        /// </summary>
        public void RemoveParam(string iKey)
        {
			foreach (ParamsInfo tmpParam in parameters)
            {
				if (tmpParam.key == iKey)
				{
					parameters.Remove(tmpParam);
					return;
				}
			}	
        }

		/// <summary>
		/// Null is returned both for a missing key and for a key stored with a null value; HasParam
		/// tells the two apart.
		/// </summary>
		public object GetParam(string iKey)
		{
            foreach (ParamsInfo tmpParam in parameters)
            {
                if (tmpParam.key == iKey)
                {
                    return tmpParam.param;
                }
            }
            return null;
		}
	}
}
