/*
 * Runs the Forms report and call-service screens on the shared phone, checking the text each
 * command returns, and for the bulky request reads the backend's state to see what was sent.
 * Reports, feedback and requests sent here stay in the backend, so list assertions look for a row
 * by its text rather than count the rows.
 */
using System.Linq;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The Forms pages about reports and answers: my reports, a new report's first checks, the
	/// call services, a survey from its notification, answered and sent, a new report and a
	/// call-service request through their pages, feedback on a report.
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
			string list = m_Phone.Phone.Do("tap Le mie segnalazioni");
			Assert.Contains("MySegnalationsListPage", list);
			// Rows read "title | status | date"; the first report is checked up to its date, the
			// second only up to its status.
			Assert.Contains("] " + Norratia.Forms.Strings.WarningsTitle + " | Recupero eseguito | 2026-11-24 08:12", list);
			Assert.Contains("] " + Norratia.Forms.Strings.BulkyTitle + " | Ricevuta dallo staff | ", list);

			string detail = m_Phone.Phone.Do("tap Recupero eseguito");
			Assert.Contains("MySegnalationDetailsPage", detail);
			Assert.Contains("Label \"Bin not emptied on Monday\"", detail);
			Assert.Contains("Label \"Mario Rossetti\"", detail);
		}

		[Fact]
		public void NewReport_WithoutTypeAndDescription_ShowsBothChecks()
		{
			m_Phone.Home();
			string form = m_Phone.Phone.Do("tap Segnala un problema");
			Assert.Contains("NewReportDescriptionAndTypePage", form);
			Assert.DoesNotContain(Norratia.Forms.Strings.ReportTypeError, form);

			// The type error shows only once PROCEDI checks the form, not when the page opens.
			string checkedForm = m_Phone.Phone.Do("tap PROCEDI");
			Assert.Contains("NewReportDescriptionAndTypePage", checkedForm);
			Assert.Contains("Label \"" + Norratia.Forms.Strings.ReportTypeError + "\"", checkedForm);
		}

		[Fact]
		public void CallServices_ShowTheServicesTheServerActivates()
		{
			m_Phone.Home();
			string services = m_Phone.Phone.Do("tap Servizi a chiamata");

			Assert.Contains("CallServiceSelectionPage", services);
			Assert.Contains("Button \"" + Norratia.Forms.Strings.BulkyTitle + "\"", services);
			Assert.Contains("Button \"" + Norratia.Forms.Strings.PruningTitle + "\"", services);
		}

		[Fact]
		public void Survey_FromItsNotification_IsAnsweredAndSent()
		{
			m_Phone.Home();
			// The survey is open for this test: it expires a month from today.
			TestSetup.StopBackend();
			// StartBackend's action edits the state the backend starts from; the expiry becomes
			// today plus one month as yyyy-MM-dd, and AddMonths gives the month's last day when
			// that day does not exist.
			TestSetup.StartBackend(iState => iState["D"]["surveys"][0]["ExpiryDate"] = System.DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd"));
			// A push of type 8 with idContent 1 opens the survey landing page.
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
			// The same push after sending offers the given answers instead of the questions.
			Assert.Contains("Button \"" + Norratia.Forms.Strings.SurveyShowAnswerButton + "\"", again);
		}

		[Fact]
		public void NewReport_ThroughItsPages_IsSentAndListed()
		{
			m_Phone.Home();
			// Picker item 0 takes the first report type, and the description goes in the Editor.
			string personal = m_Phone.Steps("tap Segnala un problema", "item Picker 0", "type Editor Bin left open in the square", "tap PROCEDI");
			Assert.Contains("NewReportPersonalDataPage", personal);

			string address = m_Phone.Steps("type Nome Mario", "type Cognome Rossetti", "type Telefono 3331234567", "type Email mario.rossetti@example.org", "tap PROCEDI");
			Assert.Contains("NewReportAddressPage", address);
			// PROCEDI with no address keeps the page and shows the address error.
			Assert.Contains("Label \"" + Norratia.Forms.Strings.ReportAddressError + "\"", m_Phone.Phone.Do("tap PROCEDI"));

			string map = m_Phone.Steps("tap Seleziona l'indirizzo dalla mappa", "tap Conferma");
			// Confirming the map without tapping it proposes the map's starting position, whose
			// address the dialog shows.
			Assert.Contains("dialog \"Usa questa Posizione\" \"Piazza Grande 1, Valmora VM, Italy\"", map);
			Assert.Contains("Button \"Piazza Grande 1, Valmora VM, Italy\"", m_Phone.Steps("dialog Ok", "wait 2"));

			// INVIA with no photo stays on the images page with the image error.
			string images = m_Phone.Steps("tap PROCEDI", "tap INVIA");
			Assert.Contains("NewReportImagesPage", images);
			Assert.Contains("Label \"" + Norratia.Forms.Strings.ReportImageError + "\"", images);

			string confirm = m_Phone.Steps("tap Aggiungi una foto", "dialog " + Norratia.Forms.Strings.AddPhotoFromCameraButtonText, "type Entry The lid is broken", "tap INVIA");
			Assert.Contains("dialog \"" + Norratia.Forms.Strings.ReportSubmitConfirmTitle + "\"", confirm);
			// The confirm dialog's own INVIA is what sends the report.
			Assert.Contains("dialog \"" + Norratia.Forms.Strings.ReportSendedSuccessAlertTitle + "\"", m_Phone.Phone.Do("dialog INVIA"));
			m_Phone.Phone.Do("dialog Chiudi");

			m_Phone.Home();
			string reports = m_Phone.Phone.Do("tap Le mie segnalazioni");
			// The new report is listed with the status Nuova.
			Assert.Contains("] " + Norratia.Forms.Strings.WarningsTitle + " | Nuova | ", reports);
		}

		[Fact]
		public void ReportFeedback_IsSent_ThenRead()
		{
			m_Phone.Home();
			string popup = m_Phone.Steps("tap Le mie segnalazioni", "tap Recupero eseguito", "tap Inserisci un Feedback", "tap INVIA");
			Assert.Contains("AddSegnalationFeedbackPopupPage", popup);
			// INVIA with no reaction and no text shows the validation error inside the popup.
			Assert.Contains("Label \"" + Norratia.Forms.Strings.AddFeedbackValidationError + "\"", popup);

			// The third reaction icon and a text are sent; the detail page then offers a button to
			// read the feedback.
			string detail = m_Phone.Steps("tap ic_reaction3.png", "type Editor Picked up a day late", "tap INVIA");
			Assert.Contains("MySegnalationDetailsPage", detail);
			Assert.Contains("Button \"Leggi il Feedback\"", detail);
			Assert.Contains("Label \"Picked up a day late\"", m_Phone.Phone.Do("tap Leggi il Feedback"));
		}

		[Fact]
		public void PruningRequest_KeepsToItsLimits_AndIsSent()
		{
			m_Phone.Home();
			string limits = m_Phone.Steps("tap Servizi a chiamata", "tap " + Norratia.Forms.Strings.PruningTitle, "type Numero fascine 9", "tap PROCEDI");
			// Nine bundles are over the limit of five, so the form stays with the limit message.
			Assert.Contains("Label \"Puoi selezionare massimo 5 fascine\"", limits);

			// Four bundles pass the check; "dialog 0" takes the first choice of the photo dialog.
			m_Phone.Steps("type Numero fascine 4", "type Numero sacchi 2", "tap PROCEDI", "type Nome Mario", "type Cognome Rossetti", "type Telefono 3331234567",
				"type Codice utenza U-1001", "tap PROCEDI", "tap Seleziona l'indirizzo dalla mappa", "tap Conferma", "dialog Ok", "wait 2", "tap PROCEDI", "tap Aggiungi una foto", "dialog 0");
			string terms = m_Phone.Phone.Do("tap INVIA");
			Assert.Contains("NewReportSingleImagePage", terms);
			// Without the terms box checked, INVIA stays on the page with the terms error.
			Assert.Contains("Label \"" + Norratia.Forms.Strings.TermsAndConditionCheckError + "\"", terms);

			m_Phone.Steps("tap TermsAndConditionCheck", "tap INVIA");
			Assert.Contains("dialog \"" + Norratia.Forms.Strings.CallServiceSendedSuccessAlertTitle + "\"", m_Phone.Phone.Do("dialog INVIA"));
			m_Phone.Phone.Do("dialog Chiudi");
		}

		[Fact]
		public void BulkyRequest_OffersTheWallFirst_AndIsSentWithItsDescription()
		{
			m_Phone.Home();
			m_Phone.Phone.Do("tap Servizi a chiamata");
			// Cancelling the noticeboard offer goes on to the personal data form.
			Assert.Contains("NewReportPersonalDataPage", m_Phone.Steps("tap " + Norratia.Forms.Strings.BulkyTitle, "dialog " + Norratia.Forms.Strings.OpenWallAlertCancelButton));
			m_Phone.Steps("type Nome Mario", "type Cognome Rossetti", "type Telefono 3331234567", "type Codice utenza U-1001", "tap PROCEDI",
				"tap Seleziona l'indirizzo dalla mappa", "tap Conferma", "dialog Ok", "wait 2", "tap PROCEDI", "tap Aggiungi una foto", "dialog 0",
				"type Entry Armadio vecchio, due ante", "tap TermsAndConditionCheck", "tap INVIA", "dialog INVIA", "dialog Chiudi");
			// The last entry of the backend's communications is the request just sent.
			System.Text.Json.Nodes.JsonNode sent = TestSetup.BackendState()["D"]["communications"].AsArray().Last();
			Assert.Equal("bulky", (string)sent["Kind"]);
			// The JSON text is compared whole, so it must be exactly this one-item array of the
			// typed description.
			Assert.Equal("[\"Armadio vecchio, due ante\"]", sent["ImageDescriptions"].ToJsonString());

			m_Phone.Home();
			m_Phone.Phone.Do("tap Servizi a chiamata");
			// Confirming the offer opens the noticeboard instead of the form.
			Assert.Contains("== WallActivity", m_Phone.Steps("tap " + Norratia.Forms.Strings.BulkyTitle, "dialog " + Norratia.Forms.Strings.OpenWallAlertConfirmButton));
		}
	}
}
