/*
 * Round-trips both user profile models, one through its saved file and one through an XML string.
 * It also checks that a request parameter keeps one value per key. Finally it checks that the
 * server setting rewrites only the scheme and host of the app's URLs.
 */
using System;
using Core_2;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The saved profile, the request parameters and the server setting. The profile is the
	/// phone's too, so these run apart from the phone's jobs.
	/// </summary>
	[Collection("Phone")]
	public class ProfileAndSettingTests
	{
		[Fact]
		public void Profile_SavedAndReadBack_KeepsItsFields()
		{
			// The phone's own profile is put back afterwards.
			UserInfoModel l_Phones = UtilsSerializer.FileExists() ? UtilsSerializer.GetDeserializedObject() : null;
			// 45.5 is exact as a double, so Equal on the value read back can hold.
			UserInfoModel l_Model = new UserInfoModel() { TownName = "Borgo Verde", Latitude = 45.5, ConfigDone = true };
			UtilsSerializer.SerializeAndSaveObject(l_Model);

			UserInfoModel l_Read = UtilsSerializer.GetDeserializedObject();
			// The phone's profile is restored before the asserts, so a failing assert still leaves
			// it in place; with no earlier profile, the file is deleted from the Personal folder
			// instead.
			if (l_Phones != null)
				UtilsSerializer.SerializeAndSaveObject(l_Phones);
			else
				System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), LocalRequestStaticConfig.LOCAL_USERINFO_FILENAME));
			Assert.Equal("Borgo Verde", l_Read.TownName);
			Assert.Equal(45.5, l_Read.Latitude);
			Assert.True(l_Read.ConfigDone);
		}

		[Fact]
		public void FormsProfile_ThroughItsXml_KeepsItsFields()
		{
			CoreForms.UserInfoModel l_Model = new CoreForms.UserInfoModel() { Name = "Mario", TutorialCompleted = true };

			// The string is serialized and read back in memory, with no file between.
			string l_Xml = CoreForms.ObjectSerializer.XmlSerializeToString(l_Model);
			CoreForms.UserInfoModel l_Read = CoreForms.ObjectSerializer.XmlDeserializeFromString<CoreForms.UserInfoModel>(l_Xml);

			Assert.Equal("Mario", l_Read.Name);
			Assert.True(l_Read.TutorialCompleted);
		}

		[Fact]
		public void AddParam_ReplacesTheEarlierValue()
		{
			InformationData l_Data = new InformationData();
			l_Data.AddParam(ParamsInfo.PK_USERNAME, "first");
			// The second AddParam on the same key must leave a single entry holding "second", not
			// two.
			l_Data.AddParam(ParamsInfo.PK_USERNAME, "second");

			Assert.Equal("second", l_Data.GetParam(ParamsInfo.PK_USERNAME));
			Assert.Single(l_Data.parameters, p => p.key == ParamsInfo.PK_USERNAME);
			// RemoveParam then takes the key out altogether.
			l_Data.RemoveParam(ParamsInfo.PK_USERNAME);
			Assert.False(l_Data.HasParam(ParamsInfo.PK_USERNAME));
		}

		[Fact]
		public void BackendSetting_ReplacesSchemeAndHostOnly()
		{
			// The expected URLs are built from the variable TestSetup set, so the test holds on
			// whatever port the backend got.
			string l_Backend = Environment.GetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME);
			// Path and query after the host stay as they are, whichever host the URL named.
			Assert.Equal(l_Backend + "/v9/wintarif/", CoreForms.ServerUrlSetting.Apply("https://be1.backend.example/v9/wintarif/"));
			Assert.Equal(l_Backend + "/maps/api/geocode/json?address=Borgo Verde", CoreForms.ServerUrlSetting.Apply("https://maps.google.com/maps/api/geocode/json?address=Borgo Verde"));
			// The app's static REST URLs must carry the setting too.
			Assert.StartsWith(l_Backend + "/v9/", NetworkRequestStaticConfig.REST_SERVICE_URL);
			Assert.StartsWith(l_Backend + "/v9/api/v0/", Core.Config.REST_SERVICE_URL);
		}
	}
}
