/*
 * Request body that turns an on/off flag into newstate 1 or 0, sent under the property's own name.
 */
using Newtonsoft.Json;

namespace Core
{
    public class PushStateData
    {
        public int newstate {get;set;}
        
        public PushStateData (bool i_PushState)
        {
			newstate = i_PushState ? 1 : 0;
        }
    }
}
