using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace QuaroTix.Tests
{
	/// <summary>
	/// Runs before any test: the app's private folder is a fresh temporary one, and every server
	/// URL points at a loopback port where nothing listens, so no test reaches a host the code names.
	/// </summary>
	static class TestSetup
	{
		public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "quarotix-tests-" + Guid.NewGuid().ToString("N"));

		[ModuleInitializer]
		internal static void Init()
		{
			Directory.CreateDirectory(DataFolder);
			Environment.SetEnvironmentVariable("HOME", DataFolder);
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME)))
				Environment.SetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME, "http://127.0.0.1:9");
		}
	}
}
