// Stand-in for Android.OS: Bundle (values kept as they are put), Handler and the one main-thread
// queue (MainQueue) that RunOnUiThread, Handler.Post, Forms' BeginInvokeOnMainThread, timers and
// awaits on the main thread all go through; the phone pumps it with MainQueue.RunUntilIdle.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> m_Map = new Dictionary<string, object>();
		public Bundle() { }
		public Bundle(Bundle b) { if (b != null) PutAll(b); }
		public IReadOnlyDictionary<string, object> Values => m_Map;
		public bool ContainsKey(string k) => k != null && m_Map.ContainsKey(k);
		public void PutAll(Bundle b) { foreach (var kv in b.m_Map) m_Map[kv.Key] = kv.Value; }
		public void Put(string k, object v) => m_Map[k] = v;
		public void PutString(string k, string v) => m_Map[k] = v;
		public void PutInt(string k, int v) => m_Map[k] = v;
		public void PutBoolean(string k, bool v) => m_Map[k] = v;
		public void PutDouble(string k, double v) => m_Map[k] = v;
		public void PutIntArray(string k, int[] v) => m_Map[k] = v;
		public void PutBundle(string k, Bundle v) => m_Map[k] = v;
		T Get<T>(string k, T def)
		{
			if (k == null || !m_Map.TryGetValue(k, out var v) || v == null) return def;
			if (v is T t) return t;
			try { return (T)Convert.ChangeType(v, typeof(T), System.Globalization.CultureInfo.InvariantCulture); } catch { return def; }
		}
		public object Get(string k) => k != null && m_Map.TryGetValue(k, out var v) ? v : null;
		public string GetString(string k) => Get<string>(k, null);
		public string GetString(string k, string def) => Get(k, def);
		public int GetInt(string k, int def = 0) => Get(k, def);
		public bool GetBoolean(string k, bool def = false) => Get(k, def);
		public double GetDouble(string k, double def = 0) => Get(k, def);
		public int[] GetIntArray(string k) => Get<int[]>(k, null);
		public Bundle GetBundle(string k) => Get<Bundle>(k, null);
		public override string ToString() => "Bundle[" + string.Join(", ", System.Linq.Enumerable.Select(m_Map, kv => kv.Key + "=" + kv.Value)) + "]";
	}

	public static class MainQueue
	{
		class Item { public Action Work; public DateTime Due; public long Seq; }
		static readonly object s_Lock = new object();
		static readonly List<Item> s_Items = new List<Item>();
		static long s_Seq;
		static Thread s_MainThread;
		static readonly SyncContext s_Context = new SyncContext();

		public static bool IsMainThread => s_MainThread == null || Thread.CurrentThread == s_MainThread;
		public static event Action<Exception> UnhandledException;

		public static void Post(Action a) => PostDelayed(a, 0);
		public static void PostDelayed(Action a, long delayMillis)
		{
			lock (s_Lock) { s_Items.Add(new Item { Work = a, Due = DateTime.UtcNow.AddMilliseconds(delayMillis), Seq = s_Seq++ }); Monitor.PulseAll(s_Lock); }
		}

		// Makes the calling thread the main thread (the one RunOnUiThread work runs on).
		public static void BecomeMainThread()
		{
			s_MainThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(s_Context);
		}

		// Runs one due item; false when none is due.
		public static bool RunOne()
		{
			// The main thread's work always runs with the main queue as its context.
			if (s_MainThread != Thread.CurrentThread || SynchronizationContext.Current != s_Context) BecomeMainThread();
			Item next = null;
			lock (s_Lock)
			{
				var now = DateTime.UtcNow;
				foreach (var i in s_Items)
					if (i.Due <= now && (next == null || i.Due < next.Due || (i.Due == next.Due && i.Seq < next.Seq))) next = i;
				if (next == null) return false;
				s_Items.Remove(next);
			}
			try { next.Work(); }
			catch (Exception e) { if (UnhandledException == null) throw; UnhandledException(e); }
			return true;
		}

		// Runs queued work until nothing has been due for quietMillis (work from background tasks
		// arrives in that time) or timeoutMillis has passed; true when it went idle.
		public static bool RunUntilIdle(int quietMillis = 600, int timeoutMillis = 30000)
		{
			var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
			var quietSince = DateTime.UtcNow;
			while (DateTime.UtcNow < end)
			{
				if (RunOne()) { quietSince = DateTime.UtcNow; continue; }
				if ((DateTime.UtcNow - quietSince).TotalMilliseconds >= quietMillis) return true;
				lock (s_Lock) Monitor.Wait(s_Lock, 10);
			}
			return false;
		}

		class SyncContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => MainQueue.Post(() => d(state));
			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsMainThread) { d(state); return; }
				using (var done = new ManualResetEventSlim()) { MainQueue.Post(() => { try { d(state); } finally { done.Set(); } }); done.Wait(); }
			}
		}
	}

	public class Handler : Java.Lang.Object
	{
		public Handler() { }
		public bool Post(Action a) { MainQueue.Post(a); return true; }
	}

	public enum BuildVersionCodes { M = 23, Q = 29 }

	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
		}
	}

	public static class Environment
	{
		public static string DirectoryPictures => "Pictures";
	}

	public static class Process
	{
		public static int MyPid() => System.Environment.ProcessId;
		public static void KillProcess(int pid) => Android.App.ActivityStack.FinishAll();
	}
}
