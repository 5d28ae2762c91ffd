namespace Core
{
	/// <summary>
	/// The envelope every RestClientManager call sends as its "toServer" parameter: the call's
	/// payload, or "" when it takes none.
	/// </summary>
	public class ToServer
	{
		public object data { get; set; }
	}
}
