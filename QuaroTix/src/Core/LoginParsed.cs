/*
 * Login response that maps its Options JSON object onto Options; ToString includes that object's
 * own ToString.
 */
using Core;
using Newtonsoft.Json;

namespace Core
{
    public class LoginParsed : Parsed
    {
        [JsonProperty(PropertyName = "Options")]
        public Options Options { get; set; }

        public override string ToString ()
        {
            return string.Format ("[LoginParsed: Options={0}]", Options);
        }

    }
}
