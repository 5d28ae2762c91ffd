/*
 * Process-wide static slots holding a Java file, directory and bitmap.
 */
using Android.OS;

namespace QuaroTix
{
    public static class App
    {
        public static Java.IO.File _file;
        public static Java.IO.File _dir;
        public static Android.Graphics.Bitmap bitmap;
    }
}
