using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;

namespace QuaroTix
{
	/// <summary>
	/// Used by screens that Android recreates after it removed the process: the controllers are
	/// initialised again, as at start, before the screen builds itself. Restart starts the app
	/// again from its launcher.
	/// </summary>
	public class UIStarter
	{
		Activity m_Activity;
		Task m_Task;

		public UIStarter(Activity i_Activity) : this(i_Activity, Task.CompletedTask)
		{
		}

		public UIStarter(Activity i_Activity, Task i_Task)
		{
			m_Activity = i_Activity;
			m_Task = i_Task ?? Task.CompletedTask;
		}

		public void init()
		{
			AppActivityRestoreManager.InitApp(m_Activity, null);
		}

		/// <summary>
		/// After the pending task, initialises the app on the UI thread and then raises i_Restored.
		/// </summary>
		public void Restore(EventHandler i_Restored)
		{
			m_Task.ContinueWith(t => m_Activity.RunOnUiThread(() =>
			{
				init();
				i_Restored?.Invoke(this, EventArgs.Empty);
			}));
		}

		public void Restart()
		{
			Intent intent = new Intent(m_Activity, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
			m_Activity.StartActivity(intent);
			m_Activity.Finish();
		}
	}
}
