using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core
{
	/// <summary>
	/// The garbage types sent with the user's options, and the dictionary of items once loaded.
	/// </summary>
	public class GarbageManager
	{
		public List<GarbageType> GarbageTypeList { get; private set; }

		public List<Garbage> GarbageList { get; private set; }

		public GarbageManager(List<GarbageType> i_GarbageTypeList)
		{
			GarbageTypeList = i_GarbageTypeList ?? new List<GarbageType>();
		}

		/// <summary>
		/// Null when no type has that id.
		/// </summary>
		public GarbageType GetGarbageType(int i_Id)
		{
			return GarbageTypeList.Find(t => t.Id == i_Id);
		}

		/// <summary>
		/// Loads the whole dictionary; on success GarbageList holds it. It blocks, so callers run
		/// it off the UI thread.
		/// </summary>
		public Parsed LoadGarbageListAsync()
		{
			GarbageListParsed parsed = FrontController.Instance._RestClientManager.GetAllGarbage(0);
			if (parsed.Status == Parsed.RequestStatus.SUCCESS)
				GarbageList = parsed.GarbageList ?? new List<Garbage>();
			return parsed;
		}
	}

	/// <summary>
	/// The user's options, as the server sent them with the garbage types.
	/// </summary>
	public class UserManager
	{
		public Options _Options { get; private set; }

		public UserManager(Options i_Options)
		{
			_Options = i_Options ?? new Options();
		}
	}

	/// <summary>
	/// The eco advices shown one after another: Next moves to the following one until the list
	/// ends. Observers are told when the list has been loaded.
	/// </summary>
	public class EcoAdviceManager : IObservable
	{
		List<EcoAdvice> m_EcoAdviceList;
		int m_Index = -1;
		List<IObserver> m_Observers = new List<IObserver>();

		public EcoAdvice Current
		{
			get { return (m_EcoAdviceList != null && m_Index >= 0) ? m_EcoAdviceList[m_Index] : null; }
		}

		public EcoAdvice Next
		{
			get { return HasNext() ? m_EcoAdviceList[++m_Index] : null; }
		}

		public bool HasNext()
		{
			return m_EcoAdviceList != null && m_Index + 1 < m_EcoAdviceList.Count;
		}

		public bool IsSetEcoAdviceList()
		{
			return m_EcoAdviceList != null;
		}

		public void LoadEcoAdviceListAsync()
		{
			Task.Run(() =>
			{
				EcoAdviceListParsed parsed = FrontController.Instance._RestClientManager.GetEcoAdvices();
				if (parsed.Status == Parsed.RequestStatus.SUCCESS)
				{
					m_EcoAdviceList = parsed.EcoAdviceList ?? new List<EcoAdvice>();
					m_Index = -1;
					NotifyObservers();
				}
			});
		}

		public void RegisterObserver(IObserver iObserver)
		{
			m_Observers.Add(iObserver);
		}

		public void NotifyObservers()
		{
			foreach (IObserver observer in m_Observers.ToArray())
				observer.Update();
		}
	}
}
