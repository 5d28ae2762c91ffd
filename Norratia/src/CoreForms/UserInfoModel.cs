/*
 * Holds one user's identity and settings as public fields, and is passed to network commands
 * wrapped in a CustomRef. String fields start as string.Empty, so an unset field reads as empty
 * rather than null.
 */
using Xamarin.Forms;
using Newtonsoft.Json;

//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    public class UserInfoModel
    {
        public string ContractCodeSelected = string.Empty;
        public string Username = string.Empty;
        public string UserID = string.Empty;
        public string Password = string.Empty;
        public string UserPushCode = string.Empty;
        public string JWT = string.Empty;
        public string WebSession = string.Empty;
        public string Language = "it_IT";
        /// <summary>
        /// TownID, ZoneID and CategoryID default to "1" rather than empty, so a fresh model already
        /// carries an ID for each of them.
        /// </summary>
        public string TownID = "1";
        public string TownName = string.Empty;
        public string ZoneID = "1";
        public string ZoneName = string.Empty;
        public string CategoryID = "1";
        public string CategoryName = string.Empty;
   

        public bool GenericTown;
        /// <summary>
        /// Both notification flags start true; the other bools start false.
        /// </summary>
        public bool NotificationDoorToDoor = true;
        public bool NotificationNews = true;
        public string Name = string.Empty;
        public string Surname = string.Empty;
        public string Email = string.Empty;
        public string Address = string.Empty;
        public string Telephone = string.Empty;
        public string DeviceID = string.Empty;
        public string WintarifName = string.Empty;
        public string WintarifSurname = string.Empty;
        public string WintarifAddress = string.Empty;
        public string WintarifTownName = string.Empty;
        public string WintarifCityID = string.Empty;
        /// <summary>
        /// Latitude and Longitude stay at 0 until they are assigned.
        /// </summary>
        public double Latitude;
        public double Longitude;
        public bool ConfigDone;
        public bool TutorialCompleted;
    }
}
