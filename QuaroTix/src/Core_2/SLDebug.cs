namespace Core_2
{
	/// <summary>
	/// Writes the network trace to the console.
	/// </summary>
	public static class SLDebug
	{
		public static void Log(object iMessage)
		{
			System.Console.WriteLine(iMessage);
		}
	}
}
