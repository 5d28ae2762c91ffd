/*
 * Resolves where the locally stored user info file lives by joining the personal special folder
 * with the configured file name, and is registered as the Xamarin.Forms dependency-service
 * implementation of the shared interface.
 */
using System;
using System.IO;
using Core_2;

[assembly: Xamarin.Forms.Dependency(typeof(QuaroTix.Android_FilePathManager))]

namespace QuaroTix
{
    public class Android_FilePathManager : CoreForms.IFilePathManager
    {
        public Android_FilePathManager()
        {

        }
        public string GetFileName ()
        {
            return LocalRequestStaticConfig.LOCAL_USERINFO_FILENAME;
        }
        public string GetFilePathComplete()
        {
            // Same folder that GetPathFolder returns, joined with the name that GetFileName
            // returns.
            return Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), LocalRequestStaticConfig.LOCAL_USERINFO_FILENAME);
        }
        public string GetPathFolder()
        {

            return System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
        }
    }
}
