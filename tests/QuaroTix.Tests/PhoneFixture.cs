using System;
using System.Collections.Generic;
using Device;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// One phone for the jobs' tests, started as a new user's: the app from its launcher, on the
	/// tests' data folder, against the tests' backend stand-in.
	/// </summary>
	public sealed class PhoneFixture : IDisposable
	{
		public readonly Phone Phone = Phone.Start(TestSetup.DataFolder);
		List<string> m_ConfigurationScreens;

		/// <summary>
		/// A new user's first configuration and the tutorial, done once: the screens after each step.
		/// </summary>
		public List<string> Configure()
		{
			if (m_ConfigurationScreens == null)
			{
				m_ConfigurationScreens = new List<string> { Phone.Screen() };
				foreach (string step in new[] { "tap Comune", "type SearchEntry Valm", "item ListView 0", "tap NextButton", "item SelectCategoriesListView 1",
					"check checkPrivacy1", "check checkPrivacy2", "tap Conferma", "dialog Conferma", "tap PROCEDI", "tap PROCEDI", "tap PROCEDI", "tap Chiudi" })
					m_ConfigurationScreens.Add(Phone.Do(step));
			}
			return m_ConfigurationScreens;
		}

		/// <summary>
		/// The home screen of a configured app.
		/// </summary>
		public string Home()
		{
			Configure();
			return Phone.Do("start HomeMainActivity");
		}

		/// <summary>
		/// Runs the steps in order: the screen after the last one.
		/// </summary>
		public string Steps(params string[] iSteps)
		{
			string screen = null;
			foreach (string step in iSteps)
				screen = Phone.Do(step);
			return screen;
		}

		public void Dispose()
		{
			Phone.Dispose();
		}
	}

	[CollectionDefinition("Phone")]
	public class PhoneCollection : ICollectionFixture<PhoneFixture>
	{
	}
}
