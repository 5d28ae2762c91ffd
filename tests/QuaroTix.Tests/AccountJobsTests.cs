/*
 * Runs the account section end to end on the shared phone fixture: each test taps and types
 * through named screens and widgets, then matches the screen text it gets back. Some tests also
 * read the backend's kept state through TestSetup.BackendState, whose "D" and "Received" keys
 * match the object that State.Save writes. All tests share one app and one backend, so changes
 * carry over between them. The password test puts the old password back, and Dispose signs out
 * after every test.
 */
using System;
using System.IO;
using Core_2;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The account ("I miei contratti"): login and the next start's automatic one, registration, the
	/// password and username recovery, a password change, the account home and logout, the invoices
	/// with their instalments and PDF, the contract selection and the contract's lists.
	/// </summary>
	[Collection("Phone")]
	public class AccountJobsTests : IDisposable
	{
		/// <summary>
		/// Shared through the "Phone" collection, so these tests reuse one app and one backend and
		/// do not run in parallel with others in that collection.
		/// </summary>
		readonly PhoneFixture m_Phone;

		public AccountJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		/// <summary>
		/// Starts from Home and signs in as mario.rossetti, choosing the first town in the list. It
		/// returns the text produced by the last step, the tap on BtnAccess.
		/// </summary>
		string SignIn()
		{
			m_Phone.Home();
			return m_Phone.Steps("tap I miei contratti", "tap txtCity", "item FullList 0", "type txtUsername mario.rossetti", "type txtPassword Recycle1!", "tap BtnAccess");
		}

		/// <summary>
		/// After each test, also one that stopped half-way, the account is signed out.
		/// </summary>
		public void Dispose()
		{
			// Signs out only when the core reports a logged-in user, so a test that never signed
			// in, or that already logged out, leaves nothing to undo. "dialog Accetta" confirms
			// the logout prompt.
			if (FrontController.Instance.IsUserLoggedInQuanefen())
			{
				m_Phone.Home();
				m_Phone.Steps("tap I miei contratti", "menu Esci", "dialog Accetta");
			}
		}

		[Fact]
		public void Login_AGoodOne_OpensTheAccountHome_AndTheNextStartSignsInByItself()
		{
			m_Phone.Home();
			// With no saved login, opening the account shows the login button.
			Assert.Contains("BtnAccess Button \"Accedi\"", m_Phone.Phone.Do("tap I miei contratti"));
			// The same credentials as SignIn, written out so the login screen above can be checked
			// first.
			string account = m_Phone.Steps("tap txtCity", "item FullList 0", "type txtUsername mario.rossetti", "type txtPassword Recycle1!", "tap BtnAccess");
			Assert.StartsWith("== QuanefenHomeActivity", account);
			Assert.Contains("txtNameComplete TextView \"Mario Rossetti\"", account);

			// The login is saved; the next start of the account signs in by itself.
			Assert.Contains("<Username>mario.rossetti</Username>", File.ReadAllText(Path.Combine(TestSetup.DataFolder, "Documents", "userinfo.xml")));
			m_Phone.Home();
			// No fields are typed this time: the home screen with the user's name appears only if
			// the saved login is used.
			string again = m_Phone.Phone.Do("tap I miei contratti");
			Assert.StartsWith("== QuanefenHomeActivity", again);
			Assert.Contains("txtNameComplete TextView \"Mario Rossetti\"", again);
		}

		[Fact]
		public void Registration_ANewUser_Registers_ThenSignsIn()
		{
			m_Phone.Home();
			// The user picks town list item 1, not 0, and the test logs in with the same index
			// further down.
			string sent = m_Phone.Steps("tap I miei contratti", "tap TxtSectionRegister", "type regIDValue C1002", "type regUserValue lucia.bianchetti",
				"type regPasswordValue Compost22!", "type regPasswordConfirmValue Compost22!", "type regEmailValue lucia.bianchetti@example.org",
				"tap regCityValue", "item FullList 1", "type regFiscalCodeValue BNCLCU85M41F205T", "tap regSignUpBtn");
			Assert.Contains("dialog \"Registrazione completata. Ora puoi accedere.\"", sent);
			// Confirms the backend stored the new user with the username, e-mail and id_consumer
			// that were typed.
			Assert.Contains(TestSetup.BackendState()["D"]["users"].AsArray(),
				u => (string)u["username"] == "lucia.bianchetti" && (string)u["email"] == "lucia.bianchetti@example.org" && (string)u["id_consumer"] == "C1002");

			// "dialog OK" closes the confirmation, and the login screen is used again with the new
			// user's credentials.
			string account = m_Phone.Steps("dialog OK", "tap txtCity", "item FullList 1", "type txtUsername lucia.bianchetti", "type txtPassword Compost22!", "tap BtnAccess");
			Assert.StartsWith("== QuanefenHomeActivity", account);
			Assert.Contains("txtNameComplete TextView \"Lucia Bianchetti\"", account);
			// The address shown comes from the backend's data for C1002, not from anything typed
			// here.
			Assert.Contains("txtAddress TextView \"Corso Po 7 Castelbrio\"", account);
		}

		[Fact]
		public void Recovery_OfAKnownUser_SendsThePasswordAndTheUsername()
		{
			m_Phone.Home();
			// The password recovery needs the town, the username and the e-mail together.
			string password = m_Phone.Steps("tap I miei contratti", "tap Hai dimenticato la password?", "tap regCityValue", "item FullList 0",
				"type regUserValue mario.rossetti", "type regEmailValue mario.rossetti@example.org", "tap buttonSendRP");
			Assert.Contains("dialog \"Una nuova password è stata inviata al tuo indirizzo email.\"", password);

			string username = m_Phone.Steps("dialog OK", "tap Hai dimenticato il nome utente?", "tap recoverusername_txtCity", "item FullList 0",
				"type recoverusername_txtEmail mario.rossetti@example.org", "tap recoverusername_btnSend");
			Assert.Contains("dialog \"Il tuo nome utente è stato inviato al tuo indirizzo email.\"", username);
			// Closing the dialog leads back to the login screen, QuanefenActivity.
			Assert.StartsWith("== QuanefenActivity", m_Phone.Phone.Do("dialog OK"));
			// The recovery replies are read back from the backend's Received store under
			// recoveryEmails.
			var mails = TestSetup.BackendState()["Received"]["recoveryEmails"].AsArray();
			Assert.Contains(mails, m => (string)m["about"] == "password" && (string)m["to"] == "mario.rossetti@example.org");
			Assert.Contains(mails, m => (string)m["about"] == "username" && (string)m["to"] == "mario.rossetti@example.org");
		}

		[Fact]
		public void ChangePassword_TheNewOneSignsIn_AndTheOldOneNoLonger()
		{
			SignIn();
			// The confirmation differs from the new password by one character, so only the confirm
			// field shows an error.
			string mismatch = m_Phone.Steps("tap Cambia password", "type editTextOldPasswordValue Recycle1!", "type editTextNewPasswordValue Compost22!",
				"type editTextNewPasswordConfirmValue Compost23!", "tap buttonChangePasswordSend");
			Assert.Contains("editTextNewPasswordConfirmError TextView \"Le due nuove password non coincidono.\"", mismatch);
			// Only the confirmation is typed again; the old and new password fields keep their
			// text.
			string changed = m_Phone.Steps("type editTextNewPasswordConfirmValue Compost22!", "tap buttonChangePasswordSend");
			m_Phone.Phone.Do("dialog OK");
			// The account's next automatic login sends the new password.
			m_Phone.Home();
			string again = m_Phone.Phone.Do("tap I miei contratti");
			// Signs out, then tries the old password, which must fail now.
			string oldOne = m_Phone.Steps("menu Esci", "dialog Accetta", "tap txtCity", "item FullList 0", "type txtUsername mario.rossetti", "type txtPassword Recycle1!", "tap BtnAccess");
			// Username and town are kept from the attempt above, so only the password is typed
			// again.
			string newOne = m_Phone.Steps("type txtPassword Compost22!", "tap BtnAccess");

			// The old password is put back (through the app's command, as the phone has just shown that path) before
			// anything is checked, for the tests that sign in after this one.
			InformationData l_Data = new InformationData();
			l_Data.AddParam(ParamsInfo.PK_USEROLDPASSWORD, "Compost22!");
			l_Data.AddParam(ParamsInfo.PK_USERNEWPASSWORD, "Recycle1!");
			l_Data.AddParam(ParamsInfo.PK_USERNEWPASSWORDCONFIRM, "Recycle1!");
			// Goes through FrontController directly, not the screens, while the phone is signed in
			// with Compost22!.
			ResponseResult l_PutBack = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_CHANGEPASSWORD, l_Data);
			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_SUCCESS, l_PutBack.Status);
			// The checks come last because a failing Assert throws, and the restore above would
			// then be skipped.
			Assert.Contains("dialog \"La tua password è stata cambiata.\"", changed);
			Assert.StartsWith("== QuanefenHomeActivity", again);
			Assert.StartsWith("== QuanefenActivity", oldOne);
			Assert.Contains("TxtSectionUsernameError TextView \"Nome utente o password errati.\"", oldOne);
			Assert.StartsWith("== QuanefenHomeActivity", newOne);
		}

		[Fact]
		public void AccountHome_ShowsTheSignedInUsersData_AndLogoutLeadsToTheLoginScreen()
		{
			string account = SignIn();
			Assert.Contains("txtCF TextView \"RSSMRA80A01H501U\"", account);
			Assert.Contains("txtAddress TextView \"Via Roma 10 Valmora\"", account);
			// Points, invoice count and pick-up count come from the backend data for
			// mario.rossetti.
			Assert.Contains("txtPoints TextView \"49\"", account);
			Assert.Contains("txtBillsCount TextView \"3\"", account);
			// "\n  " separates widgets in the screen text, so the label lblCount must come right
			// after txtCount's value.
			Assert.Contains("txtCount TextView \"4\"\n  lblCount TextView \"Pick-ups\"", account);
			Assert.Contains("txtBtn1 TextView \"Pagamenti\"", account);
			Assert.Contains("txtBtn5 TextView \"Distributori automatici\"", account);

			string loggedOut = m_Phone.Steps("menu Esci", "dialog Accetta");
			Assert.StartsWith("== QuanefenActivity", loggedOut);
			Assert.Contains("BtnAccess Button \"Accedi\"", loggedOut);
			// The session is gone: the account asks for the login again.
			m_Phone.Home();
			Assert.StartsWith("== QuanefenActivity", m_Phone.Phone.Do("tap I miei contratti"));
		}

		[Fact]
		public void Invoices_PaidAndToPay_TheInstalmentsAndThePdf()
		{
			SignIn();
			// Opens the paid invoices of the first contract; 2026/0978 is an unpaid invoice and
			// must not appear here.
			string paid = m_Phone.Steps("tap Pagamenti", "item FullList 0 activeContractClickableArea");
			Assert.Contains("\"Fatture pagate\"", paid);
			Assert.Contains("[0] Fattura n. 2026/0451 | 15/02/2026 | C1001 |", paid);
			Assert.Contains("[1] Fattura n. 2025/1102 | 15/09/2025 | C1001 |", paid);
			Assert.DoesNotContain("2026/0978", paid);

			// "back" returns to the account home before the unpaid list is opened.
			string toPay = m_Phone.Steps("back", "tap txtBtnBillsList");
			Assert.Contains("\"Fatture da pagare\"", toPay);
			Assert.Contains("[0] Fattura n. 2026/0978 | 15/09/2026 | C1001 | 1 di 3 |", toPay);
			Assert.Contains("[1] Fattura n. 2026/1203 | 20/11/2026 | C1001 | Non pagata |", toPay);
			Assert.DoesNotContain("2026/0451", toPay);
			Assert.DoesNotContain("2026/0979", toPay);
			// Scrolling to the end loads no more rows, so the list stays at 2.
			Assert.Contains("FullList ListView (2 rows)", m_Phone.Phone.Do("scroll FullList"));

			// A paid instalment has no pay link; an open one is expired or due by its date.
			string instalments = m_Phone.Phone.Do("item FullList 0 Mostra le rate");
			Assert.Contains("PaymentNumber TextView \"Fattura n. 2026/0978\"", instalments);
			// Status followed directly by Number shows that the paid instalment has no BuyNow
			// widget.
			Assert.Contains("\"Rata n. 1\"\n  Date TextView \"31/10/2026\"\n  Total TextView \"55.50 €\"\n  Status TextView \"Pagata\"\n  Number", instalments);
			// The expected label depends on the day the test runs: run on 01/03/2027, 28/02/2027
			// is before today and the label is "Scaduta"; on 27/02/2027 it is "In scadenza".
			Assert.Contains("\"Rata n. 3\"\n  Date TextView \"28/02/2027\"\n  Total TextView \"55.50 €\"\n  Status TextView \""
				+ (new DateTime(2027, 2, 28) < DateTime.Today ? "Scaduta" : "In scadenza") + "\"\n  BuyNow TextView \"Paga ora\"", instalments);

			string pdf = m_Phone.Steps("back", "item FullList 0 DownloadBills");
			// The PDF opens in another app through a VIEW intent on the backend's documents
			// address.
			Assert.Contains("-- other app: android.intent.action.VIEW \"" + TestSetup.Backend + "/documents/pdf-9002.pdf\"", pdf);
		}

		[Fact]
		public void ContractSelection_ChangesTheList_FromAnEmptyOneToAFullOne()
		{
			SignIn();
			string contracts = m_Phone.Phone.Do("tap Distributori automatici");
			Assert.StartsWith("== QuanefenActiveContractsActivity", contracts);
			// The garage contract is row 1, and the tests below open it by that index.
			Assert.Contains("[1] Garage - Via Piave 3 | Non-residential tariff", contracts);
			// The contracts come in one reply: a scroll to the list's end leaves the two.
			Assert.Contains("FullList ListView (2 rows)", m_Phone.Phone.Do("scroll FullList"));

			// The garage's contract has no distributor pick-ups, the home's has two.
			string empty = m_Phone.Phone.Do("item FullList 1 activeContractClickableArea");
			// A contract without distributor pick-ups still opens the list screen, showing its
			// empty message.
			Assert.StartsWith("== MelvorixAutoDistributorListActivity", empty);
			Assert.Contains("\"Non c'è nulla da mostrare.\"", empty);

			// "menu Contratti" returns to the contract list so the other contract can be opened.
			string full = m_Phone.Steps("menu Contratti", "item FullList 0 activeContractClickableArea");
			Assert.Contains("[0] Bag dispenser Piazza Grande | Organic bags, 1 roll | Piazza Grande 1 Valmora | 02/11/2026 | C1001 | 1", full);
			Assert.Contains("[1] Bag dispenser Via Roma | Yellow bags, 2 rolls | Via Roma 30 Valmora | 15/09/2026 | C1001 | 2", full);
			Assert.DoesNotContain("Non c'è nulla da mostrare.", full);
		}

		[Fact]
		public void ContractLists_PickupsToolsAndEcoIslands_ShowTheContractsRows()
		{
			SignIn();
			// Pick-ups list the first contract's rows, three in all.
			string pickups = m_Phone.Steps("tap Ritiri porta a porta", "item FullList 0 activeContractClickableArea");
			Assert.Contains("FullList ListView (3 rows)", pickups);
			Assert.Contains("[0] Residual waste | Rossetti Mario (C1001)", pickups);
			Assert.Contains("[2] Organic waste | Rossetti Mario (C1001) \nVia Roma 10 | 10/12/2026 | TB-000145 | 1", pickups);
			// After a scroll, another contract lists its own rows from its first page, and so does the first one again.
			string garage = m_Phone.Steps("scroll FullList", "menu Contratti", "item FullList 1 activeContractClickableArea");
			// The garage contract has a single row, even though the list before it had been
			// scrolled.
			Assert.Contains("FullList ListView (1 rows)", garage);
			Assert.Contains("| 07/12/2026 | TB-000877 | 2", garage);
			// Opening the first contract again shows its three rows, not rows added to the
			// garage's list.
			Assert.Contains("FullList ListView (3 rows)", m_Phone.Steps("menu Contratti", "item FullList 0 activeContractClickableArea"));

			// Each list is opened from the account home, reached through "back".
			string tools = m_Phone.Steps("back", "tap Attrezzature a noleggio");
			Assert.Contains("[0] Brown organic bin 25 l | Rossetti Mario\nVia Roma 10 | 02/03/2025 | TB-000145 | C1001", tools);
			Assert.Contains("[1] Home composter 300 l |", tools);
			Assert.DoesNotContain("Grey residual bin", tools);

			string islands = m_Phone.Steps("back", "tap Isole ecologiche");
			// An eco-island row shows its address on two lines, then type, date, quantity and
			// points.
			Assert.Contains("[0] Via delle Industrie 40\nValmora | Glass | 14/11/2026 | Quantità | 12 kg | Punti | 24", islands);
			Assert.Contains("[1] Via delle Industrie 40\nValmora | Cooking oil |", islands);
			Assert.DoesNotContain("Cardboard", islands);
		}
	}
}
