using System;

namespace Core
{
	/// <summary>
	/// Observable interface
	/// </summary>
	public interface IObservable
	{
		/// <summary>
		/// Registers the observer.
		/// </summary>
		/// <param name="iObserver">I observer.</param>
		void RegisterObserver(IObserver iObserver);

		/// <summary>
		/// Notifies the observers.
		/// </summary>
		void NotifyObservers();

	}

	/// <summary>
	/// Observer interface
	/// </summary>
	public interface IObserver
	{
		/// <summary> 
		/// Update this instance.
		/// </summary>
		void Update();
	}

	/// <summary>
	/// Push message interface.
	/// </summary>
	public interface IPushMessage
	{
        /// <summary>
        /// Properties a push notification exposes; Type decides which content IdContent refers to.
        /// </summary>
        int    IdNotification { get; }
        PUSH_TYPE Type { get; }
        int    IdContent { get; }
		string Message { get; }

        int Badge { get; }
	}

    /// <summary>
    /// Kinds of push notification. The numeric values are explicit, so keep existing numbers
    /// unchanged when adding kinds, as they may be sent or stored as integers.
    /// </summary>
    public enum PUSH_TYPE
    {
        GARBAGE                 = 0,
        WARNING                 = 1,
        CALLSERVICE             = 2,
        MYCONTRACTS             = 3,
        NEWSWEBVIEW             = 4,
        NEWSRSS                 = 5,
        DICTIONARYAPPROVE       = 6,
        WALLITEM                = 7,
        NEW_SURVEY              = 8,
        SEGNALATION_FEEDBACK    = 9,
        GARBAGE_RESERVATION     = 10,
        NEW_BARCODE_PRODUCT_ADDED  = 11,
    }
}
