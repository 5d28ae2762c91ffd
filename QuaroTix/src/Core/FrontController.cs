using System.Collections.Generic;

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

		public GarbageManager _GarbageManager { get; set; }

		public EcoAdviceManager _EcoAdviceManager { get; set; }

		public UserManager _UserManager { get; set; }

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
		/// Keeps the device id and language and sets up the client the calls go through and the
		/// eco advices.
		/// </summary>
		public void Init(string iDeviceHardwareID, string iLanguage)
		{
			DeviceHardwareID = iDeviceHardwareID;
			Language = iLanguage;
			if (_RestClientManager == null)
				_RestClientManager = new RestClientManager();
			if (_EcoAdviceManager == null)
				_EcoAdviceManager = new EcoAdviceManager();
		}

		/// <summary>
		/// Keeps the user's options and the garbage types the server sent.
		/// </summary>
		public void Setup(Options iOptions, List<GarbageType> iGarbageTypeList)
		{
			_UserManager = new UserManager(iOptions);
			_GarbageManager = new GarbageManager(iGarbageTypeList);
		}
	}
}
