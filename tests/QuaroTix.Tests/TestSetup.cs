using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;

namespace QuaroTix.Tests
{
	/// <summary>
	/// Runs before any test: the app's private folder is a fresh temporary one, and every server
	/// URL points at the backend stand-in on a free loopback port, so no test reaches a host the
	/// code names. The backend keeps its state in the tests' folder, where a test reads what it
	/// received, and it can be stopped and started again on the same address.
	/// </summary>
	static class TestSetup
	{
		public static string Backend { get; private set; }

		public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "quarotix-tests-" + Guid.NewGuid().ToString("N"));

		static readonly string s_StateFile = Path.Combine(DataFolder, "backend-state.json");
		static WebApplication s_Server;

		[ModuleInitializer]
		internal static void Init()
		{
			// The app's private files go to SpecialFolder.Personal, which is HOME/Documents here.
			Directory.CreateDirectory(Path.Combine(DataFolder, "Documents"));
			Environment.SetEnvironmentVariable("HOME", DataFolder);
			StartBackend("http://127.0.0.1:0");
			Environment.SetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME, Backend);
		}

		/// <summary>
		/// What the backend holds now: its data ("D") and what it received ("Received").
		/// </summary>
		public static JsonObject BackendState()
		{
			return JsonNode.Parse(File.ReadAllText(s_StateFile)).AsObject();
		}

		/// <summary>
		/// The backend goes away: the app's calls are refused.
		/// </summary>
		public static void StopBackend()
		{
			// Off the phone's main thread, whose queue nobody runs while this waits.
			System.Threading.Tasks.Task.Run(() => s_Server.StopAsync()).Wait();
		}

		/// <summary>
		/// The backend answers again on its address, from the state it kept, changed by iChange.
		/// </summary>
		public static void StartBackend(Action<JsonObject> iChange)
		{
			JsonObject l_State = BackendState();
			iChange?.Invoke(l_State);
			File.WriteAllText(s_StateFile, l_State.ToJsonString());
			StartBackend(Backend);
		}

		static void StartBackend(string iUrl)
		{
			s_Server = Server.BackendServer.Start(iUrl, null, s_StateFile);
			Backend = Server.BackendServer.Address(s_Server);
		}
	}
}
