/*
 * Lazily created singleton that holds the current user's stored model and passes command requests
 * to a network command manager. On first access the constructor tries to restore the model from
 * the serialized file, falls back to a fresh default model if that fails, then creates and
 * initializes the manager. The read-only properties pass straight through to whichever model
 * object is current, so after a restore they read the newly loaded object. Execute hands the
 * listed request types, with the model by reference, to the manager, which may update or replace
 * it. Any other type is logged and gives null.
 */
using System;
using Core_2;
using RestSharp.Serializers;

namespace Core_2
{
	public class FrontController
	{
		/// <summary>
		/// The one shared instance, created on the first read of Instance.
		/// </summary>
		private static FrontController						m_fcInstance;
		/// <summary>
		/// The current user model. It is replaced by the loaded object each time
		/// LoadUserInfoDataForRestore succeeds, and a command can replace it because Execute passes
		/// it by ref.
		/// </summary>
		private UserInfoModel								m_uimUserInfoModel;
		private NetworkCommandsManager  					m_ncmNetworkCommandMgr;

		public static FrontController Instance
		{
			get {
				// The first reader of Instance pays for the disk restore and the manager's Init,
				// since both run in the constructor.
				if (m_fcInstance == null)
					m_fcInstance = new FrontController ();
				return m_fcInstance;
			}
		}

		public string PUSHTOKEN_ELIMINARE;

		public string ContractCodeSelected
        {
            // The constructor always leaves a model set, so these pass-through getters read it
            // directly without a null check.
            get { return m_uimUserInfoModel.ContractCodeSelected; }
        }

		public string Username
		{
			get { return m_uimUserInfoModel.Username; }
		}

		public string UserID
		{
			get { return m_uimUserInfoModel.UserID; }
		}

		public string Password {
			get { return m_uimUserInfoModel.Password; }
		}

		public string WintarifSignupCityId
		{
			get{ return m_uimUserInfoModel.WintarifCityID; }
		}

		public string UserPushCode {
			get { return m_uimUserInfoModel.UserPushCode; }
		}

		public string JWT
		{
			get { return m_uimUserInfoModel.JWT;  }
		}

		public string WebSession
		{
			get { return  m_uimUserInfoModel.WebSession; }
		}

		public string Language
		{
			get { return m_uimUserInfoModel.Language; }
			// This changes only the in-memory model; it reaches disk only if SaveOnDisk later runs
			// on this same model.
			set { m_uimUserInfoModel.Language = value;  }
		}

		public string TownName
		{
			get { return m_uimUserInfoModel.TownName; }
		}

		public string TownID
		{
			get { return m_uimUserInfoModel.TownID; }
		}

		public string ZoneID
		{
			get { return m_uimUserInfoModel.ZoneID;  }
		}

		public string ZoneName
		{
			get { return m_uimUserInfoModel.ZoneName; }
		}

		public double Latitude
		{
			get { return m_uimUserInfoModel.Latitude; }
		}

		public double Longitude
		{
			get { return m_uimUserInfoModel.Longitude; }
		}

		public string CategoryID
		{
			get { return m_uimUserInfoModel.CategoryID; }
		}

		public string CategoryName
		{
			get { return m_uimUserInfoModel.CategoryName; }
		}

		public bool GenericTown
		{
			get { return m_uimUserInfoModel.GenericTown; }
		}

		public bool NotificationDoorToDoor
		{
			get { return m_uimUserInfoModel.NotificationDoorToDoor; }
		}

		public bool NotificationNews
		{
			get { return m_uimUserInfoModel.NotificationNews; }
		}

		public string Name
		{
			get { return m_uimUserInfoModel.Name; }
		}

		public string Surname
		{
			get { return m_uimUserInfoModel.Surname; }
		}

		public string Email
		{
			get { return m_uimUserInfoModel.Email; }
		}

		public string Address
		{
			get { return m_uimUserInfoModel.Address; }
		}

		public string Telephone
		{
			get { return m_uimUserInfoModel.Telephone; }
		}

		public string WintarifName
		{
			get { return m_uimUserInfoModel.WintarifName; }
		}

		public string WintarifSurname
		{
			get { return m_uimUserInfoModel.WintarifSurname; }
		}

		public string WintarifAddress
		{
			get { return m_uimUserInfoModel.WintarifAddress; }
		}

		public string WintarifTownName
		{
			get { return m_uimUserInfoModel.WintarifTownName; }
		}

		public string DeviceHardwareID
		{
			get { 
				// An empty ID is logged and the model is reloaded from disk. The value returned is
				// whatever the reloaded model holds. It can still be empty if the file is missing,
				// fails to load, or has no ID, because a failed load keeps the old model.
				if (String.IsNullOrEmpty(m_uimUserInfoModel.DeviceID)) {
					System.Console.WriteLine ("\n\n\n\n !!!!!!> ERRORE <!!!!! \n\nSi sta tentando di prendere il DEVICE ID senza che questo sia stato inizializzato!!\n\n\n\n\n");
					LoadUserInfoDataForRestore ();
					return m_uimUserInfoModel.DeviceID;
				}
				return m_uimUserInfoModel.DeviceID; 
			}
			set { 
				// The whole model is written, not only the ID. The reload then swaps in the
				// deserialized copy of what was just saved, which includes any TutorialCompleted
				// mark that SaveOnDisk kept.
				m_uimUserInfoModel.DeviceID = value;
				m_uimUserInfoModel.SaveOnDisk ();
				LoadUserInfoDataForRestore ();
			}
		}

		private FrontController ()
		{
			// If the file is missing or unreadable, the controller starts from a default model
			// rather than a null one.
			if (!LoadUserInfoDataForRestore ()) {
				m_uimUserInfoModel = new UserInfoModel ();
			}
			// The manager is built only after a model exists, so nothing in its setup sees a null
			// model here.
			m_ncmNetworkCommandMgr = new NetworkCommandsManager ();
			m_ncmNetworkCommandMgr.Init ();
		}

		public bool IsUserLoggedInQuanefen()
		{

			// "Logged in" means only that Username is non-empty; UserID, JWT and WebSession are
			// not checked.
			if (m_uimUserInfoModel != null)
			{
				if (!String.IsNullOrEmpty(m_uimUserInfoModel.Username))
				{
					return true;
				}
			}

			return false;
		}

		public bool IsUserConfigurationAlreadySet()
        {
			// Reads the model's ConfigDone flag, which is false on a fresh default model.
			return m_uimUserInfoModel.ConfigDone;
        }

		public ResponseResult Execute(CommandType.COMMANDREQUEST iType, InformationData iArgs)
		{

            // Every listed case falls through to the same manager call. A request type with no
            // case here is logged by default and Execute returns null, so each new type must be
            // added to this list.
            switch (iType)
            {
                case CommandType.COMMANDREQUEST.CR_ASYNC_CHECKSERVERSTATUS:
              	case CommandType.COMMANDREQUEST.CR_ASYNC_LOGIN:
                case CommandType.COMMANDREQUEST.CR_ASYNC_LOGOUT:
                case CommandType.COMMANDREQUEST.CR_ASYNC_REGISTRATION:
                case CommandType.COMMANDREQUEST.CR_ASYNC_PASSWORDRECOVERY:
                case CommandType.COMMANDREQUEST.CR_ASYNC_USERNAMERECOVERY:
                case CommandType.COMMANDREQUEST.CR_ASYNC_HOMEINFORMATION:
                case CommandType.COMMANDREQUEST.CR_ASYNC_TOOLSFORRENTINFO:
                case CommandType.COMMANDREQUEST.CR_ASYNC_ACTIVECONTRACTS:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GARBAGELIST:
                case CommandType.COMMANDREQUEST.CR_ASYNC_ECOISLANDLIST:
				case CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTDONE:
				case CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTRATES:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETAUTODISTRIBUTORS:
                case CommandType.COMMANDREQUEST.CR_ASYNC_UPDATECONTRACTSELECTION:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETCITYLIST:
                case CommandType.COMMANDREQUEST.CR_ASYNC_CHANGEPASSWORD:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTPDF:

                case CommandType.COMMANDREQUEST.CR_ASYNC_GETHOMEGARBAGEINFO:
					case CommandType.COMMANDREQUEST.CR_ASYNC_GETREMINDERNEWSLIST:
					case CommandType.COMMANDREQUEST.CR_ASYNC_SEARCHREMINDERNEWSLIST:
					case CommandType.COMMANDREQUEST.CR_ASYNC_GETWEBVIEW:
					case CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTASREAD:
					case CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTONOFF:
					case CommandType.COMMANDREQUEST.CR_ASYNC_SETLANGUAGE:
					case CommandType.COMMANDREQUEST.CR_ASYNC_GETCITYZONE:
					case CommandType.COMMANDREQUEST.CR_ASYNC_GETCATFROMCITY:
					case CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG:

                //Eco isle

                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDGARBAGESUGGESTION:

                    //Junker
                case CommandType.COMMANDREQUEST.CR_ASYNC_SETREGISTERDEVICE:

				    //Dizionario
				case CommandType.COMMANDREQUEST.CR_ASYNC_GETDYNAMICSTRING:

				    //Nuova richiesta getPushCode;
				case CommandType.COMMANDREQUEST.CR_ASYNC_SETPUSHCODE:

					case CommandType.COMMANDREQUEST.CR_ASYNC_GETCITIESCONFIG:
                    case CommandType.COMMANDREQUEST.CR_ASYNC_GETDAYBYDAYCALENDAR:
					case CommandType.COMMANDREQUEST.CR_ASYNC_GETMYSEGNALATIONSLIST:

					case CommandType.COMMANDREQUEST.CR_ASYNC_GETSENGLATIONDETAIL:

					case CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS:
                        // The model goes by ref, so a command that assigns a new UserInfoModel
                        // changes what every property of this controller reads from then on.
                        return m_ncmNetworkCommandMgr.ExecuteRequest(iType, iArgs, ref m_uimUserInfoModel);

					default:
						System.Console.WriteLine("\n\n [ FrontController Error ] : " + iType.ToString() + " non corrisponde a nessun Command! \n\n");
						break;
			}

			// Reached only through the default branch; callers must expect null for unlisted
			// types.
			return null;
		}

		#region Serialize & Deserialize methods.

		private bool LoadUserInfoDataForRestore()
		{
			// Returns true only when the file exists and deserializes without throwing. On an
			// exception the message is dropped and the previous model stays in place.
			if (UtilsSerializer.FileExists ()) {
				try {
					m_uimUserInfoModel = UtilsSerializer.GetDeserializedObject ();
				} catch (Exception ex) {
					var temp = ex.Message;
					return false;
				}
				return true;
			}
			return false;
		}

		#endregion
	}
}
