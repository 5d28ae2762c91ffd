using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The Forms pages about reports and answers: my reports, a new report's first checks, the
	/// call services, a survey from its notification, answered and sent.
	/// </summary>
	[Collection("Phone")]
	public class FormsReportJobsTests
	{
		readonly PhoneFixture m_Phone;

		public FormsReportJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		[Fact]
		public void MyReports_ListTheServersReports_AndOneOpensItsDetail()
		{
			m_Phone.Home();
			string list = m_Phone.Phone.Do("tap My reports");
			Assert.Contains("MySegnalationsListPage", list);
			Assert.Contains("[1] " + Norratia.Forms.Strings.WarningsTitle + " | Recupero eseguito | 2026-11-24 08:12", list);
			Assert.Contains("[0] " + Norratia.Forms.Strings.BulkyTitle + " | ", list);

			string detail = m_Phone.Phone.Do("item SLListView 1");
			Assert.Contains("MySegnalationDetailsPage", detail);
			Assert.Contains("Label \"Bin not emptied on Monday\"", detail);
			Assert.Contains("Label \"Mario Rossetti\"", detail);
		}

		[Fact]
		public void NewReport_WithoutTypeAndDescription_ShowsBothChecks()
		{
			m_Phone.Home();
			string form = m_Phone.Phone.Do("tap Report a problem");
			Assert.Contains("NewReportDescriptionAndTypePage", form);
			Assert.DoesNotContain(Norratia.Forms.Strings.ReportTypeError, form);

			string checkedForm = m_Phone.Phone.Do("tap PROCEDI");
			Assert.Contains("NewReportDescriptionAndTypePage", checkedForm);
			Assert.Contains("Label \"" + Norratia.Forms.Strings.ReportTypeError + "\"", checkedForm);
		}

		[Fact]
		public void CallServices_ShowTheServicesTheServerActivates()
		{
			m_Phone.Home();
			string services = m_Phone.Phone.Do("tap Special collections");

			Assert.Contains("CallServiceSelectionPage", services);
			Assert.Contains("Button \"" + Norratia.Forms.Strings.BulkyTitle + "\"", services);
			Assert.Contains("Button \"" + Norratia.Forms.Strings.PruningTitle + "\"", services);
		}

		[Fact]
		public void Survey_FromItsNotification_IsAnsweredAndSent()
		{
			m_Phone.Home();
			string landing = m_Phone.Phone.Do("push {\"title\":\"Survey\",\"additionalData\":{\"type\":8,\"idContent\":1,\"idNotification\":1}}");
			Assert.Contains("SurveyLandingPage", landing);
			Assert.Contains("Label \"The new calendar\"", landing);

			m_Phone.Phone.Do("tap PROCEDI");
			m_Phone.Phone.Do("tap Yes");
			Assert.Contains("Label \"How do you read it?\"", m_Phone.Phone.Do("tap PROCEDI"));
			m_Phone.Phone.Do("tap On paper");
			string answers = m_Phone.Phone.Do("tap PROCEDI");
			Assert.Contains("QuestionsAnsweredListPage", answers);
			Assert.Contains("How do you read it? | On paper", answers);

			Assert.Contains(Norratia.Forms.Strings.SurveySendSuccessMessage, m_Phone.Phone.Do("tap " + Norratia.Forms.Strings.Send));
			m_Phone.Phone.Do("dialog " + Norratia.Forms.Strings.CloseButton);
			string again = m_Phone.Phone.Do("push {\"title\":\"Survey\",\"additionalData\":{\"type\":8,\"idContent\":1,\"idNotification\":1}}");
			Assert.Contains("Button \"" + Norratia.Forms.Strings.SurveyShowAnswerButton + "\"", again);
		}
	}
}
