/*
 * Request body for an email about a wall item, sending its id as idPost and the text as emailText.
 */
using Newtonsoft.Json;

namespace Core
{
    public class SendWallEmailData
    {
        [JsonProperty(PropertyName ="idPost" )]
        public int id {get;set;}
        [JsonProperty(PropertyName ="emailText" )]
        public string text {get;set;}

        public SendWallEmailData (int i_Id, string i_Text)
        {
            id = i_Id;
            text = i_Text;
        }
    }
}
