using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Xamarin.Forms;

namespace CoreForms
{
	/// <summary>
	/// Reads and writes the XML user profile at the path the platform's IFilePathManager gives.
	/// </summary>
	public static class ObjectSerializer
	{
		/// <summary>
		/// The saved XML, or null when nothing has been saved yet.
		/// </summary>
		public static async Task<string> LoadFromDisk()
		{
			string l_Path = DependencyService.Get<IFilePathManager>().GetFilePathComplete();
			if (!File.Exists(l_Path))
				return null;
			using (StreamReader l_Reader = new StreamReader(l_Path, Encoding.UTF8))
			{
				return await l_Reader.ReadToEndAsync().ConfigureAwait(false);
			}
		}

		public static async Task SaveOnDisk(string iXml)
		{
			IFilePathManager l_PathManager = DependencyService.Get<IFilePathManager>();
			Directory.CreateDirectory(l_PathManager.GetPathFolder());
			// Written beside the profile, then moved over it whole (the native side reads it too).
			string l_Path = l_PathManager.GetFilePathComplete();
			using (StreamWriter l_Writer = new StreamWriter(l_Path + ".forms.part", false, new UTF8Encoding(false)))
			{
				await l_Writer.WriteAsync(iXml).ConfigureAwait(false);
			}
			File.Move(l_Path + ".forms.part", l_Path, true);
		}

		public static T XmlDeserializeFromString<T>(string iXml)
		{
			using (StringReader l_Reader = new StringReader(iXml))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(l_Reader);
			}
		}

		public static string XmlSerializeToString(object iObject)
		{
			StringBuilder l_Builder = new StringBuilder();
			using (EncodingStringWriter l_Writer = new EncodingStringWriter(l_Builder, Encoding.UTF8))
			{
				new XmlSerializer(iObject.GetType()).Serialize(l_Writer, iObject);
			}
			return l_Builder.ToString();
		}
	}
}
