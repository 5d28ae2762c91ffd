// The phone stand-in's terminal: one command a line from standard input, the screen after each.
using System;
using System.IO;

namespace Device
{
	public static class Program
	{
		public static int Main(string[] iArgs)
		{
			int at = Array.IndexOf(iArgs, "--data");
			string data = Path.GetFullPath(at >= 0 && at + 1 < iArgs.Length ? iArgs[at + 1] : Path.Combine(Path.GetTempPath(), "quarotix-phone-" + Guid.NewGuid().ToString("N")));
			Directory.CreateDirectory(data);
			// What the app writes to its console goes to app.log in its data folder; the screen to the terminal.
			TextWriter terminal = Console.Out;
			Console.SetOut(new StreamWriter(Path.Combine(data, "app.log"), true) { AutoFlush = true });
			using (Phone phone = Phone.Start(data))
			{
				terminal.WriteLine("Backend: " + phone.Backend + "   data: " + phone.DataFolder);
				terminal.WriteLine(phone.Screen());
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					if (line.Trim() == "quit")
						break;
					if (line.Trim().Length > 0)
						terminal.WriteLine(phone.Do(line));
				}
			}
			return 0;
		}
	}
}
