/*
 * Plain data object for the user's session tokens, location choice, notification switches, profile
 * fields and device ID, kept in one file through UtilsSerializer. State lives in public fields.
 * The defaults are empty strings, language "it_IT", "1" for the town, zone and category IDs, and
 * both notification switches on.
 */
namespace Core_2
{
	public class UserInfoModel
    {		
		public string 	ContractCodeSelected 	= string.Empty;
		public string 	Username                = string.Empty;
        public string   UserID                  = string.Empty;
		public string 	Password               = string.Empty;
		public string 	UserPushCode           = string.Empty;
		public string 	JWT                    = string.Empty;
		public string 	WebSession             = string.Empty;
		public string 	Language               = "it_IT";
		public string 	TownID                 = "1";
		public string 	TownName               = string.Empty;
		public string 	ZoneID                 = "1";
		public string 	ZoneName               = string.Empty;
		public double 	Latitude;
		public double 	Longitude;
		public string 	CategoryID             = "1";
		public string 	CategoryName           = string.Empty;
		public bool 	GenericTown;

		/// <summary>
		/// Read by FrontController.IsUserConfigurationAlreadySet; false until something sets it and
		/// saves.
		/// </summary>
		public bool 	ConfigDone;
		public bool 	TutorialCompleted;

		public bool 	NotificationDoorToDoor = true;
		public bool 	NotificationNews = true;

        //User config

		public string Name       = string.Empty;
        public string Surname    = string.Empty;
        public string Email 	 = string.Empty;
        public string Address    = string.Empty;
        public string Telephone  = string.Empty;
        /// <summary>
        /// An empty value makes FrontController's DeviceHardwareID getter reload this model from
        /// disk.
        /// </summary>
        public string DeviceID   = string.Empty;

        //Wintarif fields
		public string WintarifName     = string.Empty;
        public string WintarifSurname  = string.Empty;
        public string WintarifAddress  = string.Empty;
        public string WintarifTownName = string.Empty;             
        public string WintarifCityID   = string.Empty;

		public UserInfoModel ()
		{
			
		}

		public void SaveOnDisk()
		{
			// The Forms pages mark the tutorial done in this same file; that mark is kept.
			if (UtilsSerializer.FileExists() && UtilsSerializer.GetDeserializedObject().TutorialCompleted)
				TutorialCompleted = true;
			UtilsSerializer.SerializeAndSaveObject(this);
		}
    }
}
