namespace Core
{
	/// <summary>
	/// The older controller: one RestClientManager and the noticeboard state, shared by the screens
	/// that use the RestClientManager calls.
	/// </summary>
	public class FrontController
	{
		static FrontController m_fcInstance = null;

		public string DeviceHardwareID { get; private set; }

		public string Language { get; private set; }

		public RestClientManager _RestClientManager { get; set; }

		public WallManager m_WallManager = new WallManager();

		public static FrontController Instance
		{
			get
			{
				if (m_fcInstance == null)
					m_fcInstance = new FrontController();
				return m_fcInstance;
			}
		}

		/// <summary>
		/// Keeps the device id and language and sets up the client the calls go through.
		/// </summary>
		public void Init(string iDeviceHardwareID, string iLanguage)
		{
			DeviceHardwareID = iDeviceHardwareID;
			Language = iLanguage;
			if (_RestClientManager == null)
				_RestClientManager = new RestClientManager();
		}
	}
}
