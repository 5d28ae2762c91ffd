using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace QuaroTix.Tests
{
	/// <summary>
	/// Runs before any test: the app's private folder is a fresh temporary one, and every server
	/// URL points at the backend stand-in on a free loopback port, so no test reaches a host the
	/// code names.
	/// </summary>
	static class TestSetup
	{
		public static string Backend { get; private set; }

		public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "quarotix-tests-" + Guid.NewGuid().ToString("N"));

		[ModuleInitializer]
		internal static void Init()
		{
			// The app's private files go to SpecialFolder.Personal, which is HOME/Documents here.
			Directory.CreateDirectory(Path.Combine(DataFolder, "Documents"));
			Environment.SetEnvironmentVariable("HOME", DataFolder);
			Backend = Server.BackendServer.Address(Server.BackendServer.Start("http://127.0.0.1:0"));
			Environment.SetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME, Backend);
		}
	}
}
