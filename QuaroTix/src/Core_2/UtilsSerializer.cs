using System;
using System.IO;
using System.Xml.Serialization;
using System.Security;

namespace Core_2
{
	/// <summary>
	/// Utility for object serialization.
	/// </summary>
	public static class UtilsSerializer
	{
		/// <summary>
		/// The profile file lives in the app's personal folder; the path is worked out once, when
		/// the class is first used.
		/// </summary>
		private static string m_sFilePath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), LocalRequestStaticConfig.LOCAL_USERINFO_FILENAME);
		
		public static bool FileExists ()
		{
			return (File.Exists (m_sFilePath));
		}

		/// <summary>
		/// The profile is first serialized in memory and then written in one go; Write overwrites
		/// any earlier file.
		/// </summary>
		public static void SerializeAndSaveObject (UserInfoModel iObject)
		{
			using (MemoryStream ms = new MemoryStream ()) {
				XmlSerializer serializer = new XmlSerializer (typeof(UserInfoModel));
				serializer.Serialize (ms, iObject);
				Write (ms, m_sFilePath);
			}
		}

		/// <summary>
		/// Read returns null when the file doesn't exist, so check FileExists before calling this
		/// method.
		/// </summary>
		public static UserInfoModel GetDeserializedObject ()
		{
			using (MemoryStream ms = new MemoryStream (Read (m_sFilePath))) {
				XmlSerializer serializer = new XmlSerializer (typeof(UserInfoModel));
				return (UserInfoModel)serializer.Deserialize (ms);
			}
		}

		/// <summary>
		/// Write content of ms into filename, overwriting if existing
		/// </summary>
		public static void Write (MemoryStream ms, string filename)
		{
			// The Forms pages read and write the same profile from other threads, so the new file
			// is written beside it and then replaces it whole: a reader never sees it half written.
			FileStream outputFileStream = new FileStream (Path.Combine (filename) + ".part", FileMode.Create, FileAccess.Write);
			byte[] bytes = ms.ToArray ();    // creates a copy
			outputFileStream.Write (bytes, 0, bytes.Length);
			outputFileStream.Close ();
			File.Move (Path.Combine (filename) + ".part", Path.Combine (filename), true);
			// Closes the caller's stream, so the stream must not be used after Write.
			ms.Close ();
			string s = System.Text.Encoding.UTF8.GetString (bytes, 0, bytes.Length);
		}

		public static byte[] Read (string filename)
		{
			string filepath = Path.Combine (filename);
			// A missing file gives null instead of throwing.
			if (!File.Exists (filepath)) {
				return null;
			}

			FileStream inputFileStream = new FileStream (filepath, FileMode.Open, FileAccess.Read);
			byte[] bytes = new byte[inputFileStream.Length];
			// The cast to int limits reads to files below 2 GB; the whole file is loaded into
			// memory.
			inputFileStream.Read (bytes, 0, (int)inputFileStream.Length);

			// you now have the file contents in bytes
			MemoryStream ms = new MemoryStream ();
			ms.Write (bytes, 0, (int)inputFileStream.Length);
			inputFileStream.Close ();
			ms.Close ();
			return bytes;
		}
	}
}
