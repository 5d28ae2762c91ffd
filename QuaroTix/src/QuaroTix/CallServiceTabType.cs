/*
 * Holds an action bar tab together with its fragment and a name; the constructor sets none of
 * them.
 */
using Android.Content;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Core_2;

namespace QuaroTix
{
    public class CallServiceTabType
    {
        public ActionBar.Tab CallServiceTab;
        public Fragment CallServiceFragment;
        public string CallServiceName;

        public CallServiceTabType()
        {

        }
    }
}
