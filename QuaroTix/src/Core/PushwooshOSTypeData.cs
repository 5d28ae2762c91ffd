/*
 * Sends the Android OS code under os. The JSON key sits on the private field and the getter is
 * JsonIgnore, so os is written once and fixed at construction.
 */
using Core;
using Newtonsoft.Json;

namespace Core
{
    public class PushwooshOSTypeData
    {
        [JsonProperty(PropertyName = "os")]
        private int m_os;

        [JsonIgnore]
        public int os
        {
          get
          {
            return m_os;
          }
        }

        public PushwooshOSTypeData ()
        {
            m_os = Config.ANDROID_OS_CODE;
        }
    }
}
