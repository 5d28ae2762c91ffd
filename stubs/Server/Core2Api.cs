// Stands in for the app's backend paths that Core_2 calls (POST /v9/wintarif/..., form field toServer): account, town setup, home, notifications, contents.
using System.Globalization;
using System.Text.Json.Nodes;
using static Server.Json;

namespace Server
{
	/// <summary>
	/// Registers the handlers for the Core_2 form-field paths, each a lambda added to the shared
	/// route table under the v9/wintarif/ prefix; each reads the flat request and returns the Ok or
	/// Fail envelope built by Json. Every handler reads and changes one State object: login stores
	/// a new random session key in its Sessions, and logout removes it. The account handlers run
	/// through Account, which fails with the AUTH code when State.User finds no user for the
	/// request, and otherwise hands on the user's customer record and their contracts, narrowed to
	/// one by contract_id. Some paths serve several callers and pick the case by which keys the
	/// request holds, such as SegnalationID or iduser. Lists are paged ten to a page by Req.Page.
	/// </summary>
	public static class Core2Api
	{
		const string W = "v9/wintarif/";
		// Core_2 RESPONDSTATUS numbers the app acts on.
		const int NOT_FOUND = 1, AUTH = 2, REG_GENERIC = 3, USERNAME_EXISTS = 4, CONSUMER_NOT_FOUND = 5, TOWN_MISMATCH = 6, FISCAL_MISMATCH = 7, ALREADY_DONE = 8, MUST_UPDATE = 700;

		public static void Map(Dictionary<string, Func<Req, object>> r, State s)
		{
			// ---- account ----
			r[W + "users/login"] = q =>
			{
				var u = s.Users.FirstOrDefault(x => string.Equals(x.S("username"), q.S("username"), StringComparison.OrdinalIgnoreCase));
				if (u == null) return Fail(NOT_FOUND, "Unknown user");
				if (!State.PasswordMatches(u, q.S("password"))) return Fail(AUTH, "Wrong password");
				// The account belongs to one town's tariff register.
				if (q.S("idTown") is string town && town != "" && town != s.Consumer(u.S("id_consumer"))?.S("idTown")) return Fail(NOT_FOUND, "No such user in this town");
				string ws = Guid.NewGuid().ToString("N");
				s.Sessions[ws] = u.S("iduser");
				return Ok(new { iduser = u.S("iduser"), ws, jwt = "jwt." + ws });
			};
			r[W + "users/logout"] = q =>
			{
				s.Sessions.Remove(q.S("ws") ?? "");
				return Ok();
			};
			r[W + "users/register"] = q =>
			{
				var c = s.Consumer(q.S("id_consumer"));
				if (string.IsNullOrWhiteSpace(q.S("username")) || string.IsNullOrEmpty(q.S("password"))) return Fail(REG_GENERIC, "Missing fields");
				if (s.Users.Any(x => string.Equals(x.S("username"), q.S("username"), StringComparison.OrdinalIgnoreCase))) return Fail(USERNAME_EXISTS);
				if (c == null) return Fail(CONSUMER_NOT_FOUND);
				if (q.S("idTown") is string town && town != "" && town != c.S("idTown")) return Fail(TOWN_MISMATCH);
				if (!string.Equals(q.S("fiscal_code"), c.S("fiscal_code"), StringComparison.OrdinalIgnoreCase)) return Fail(FISCAL_MISMATCH);
				if (s.Users.Any(x => x.S("id_consumer") == c.S("id_consumer"))) return Fail(ALREADY_DONE);
				s.Arr("users").Add(new JsonObject { ["iduser"] = s.NewId(), ["username"] = q.S("username"), ["enc"] = q.S("password"), ["email"] = q.S("email"), ["id_consumer"] = c.S("id_consumer") });
				return Ok();
			};
			r[W + "users/resetpass"] = q =>
				s.Users.Any(u => string.Equals(u.S("username"), q.S("username"), StringComparison.OrdinalIgnoreCase) && string.Equals(u.S("email"), q.S("email"), StringComparison.OrdinalIgnoreCase))
					? Mail(s, q, "password") : Fail(NOT_FOUND);
			r[W + "users/usernamerecovery"] = q =>
				s.Users.Any(u => string.Equals(u.S("email"), q.S("email"), StringComparison.OrdinalIgnoreCase)) ? Mail(s, q, "username") : Fail(NOT_FOUND);
			r[W + "users/updatepass"] = q => Account(s, q, (u, c, contracts) =>
			{
				if (!State.PasswordMatches(u, q.S("oldpsw"))) return Fail(NOT_FOUND, "Old password is wrong");
				u["enc"] = q.S("newpsw");
				return Ok();
			});
			r[W + "users/home"] = q => Account(s, q, (u, c, contracts) =>
			{
				var invoices = Invoices(s, contracts).ToList();
				var takings = Rows(s, "takings", contracts).Count();
				var deliveries = Rows(s, "deliveries", contracts).ToList();
				int points = deliveries.Sum(d => d.I("points"));
				var town = s.Town(c.S("idTown"));
				return Ok(new
				{
					invoices = invoices.Count(i => Paid(i) < i.A("instalments").Count).ToString(),
					points = points.ToString(),
					show_points = deliveries.Count > 0,
					statistics = new
					{
						title = "Your " + State.Today.Year,
						rows = new[]
						{
							new { desc = "Pick-ups", value = takings.ToString(), color = "#6E6E6E" },
							new { desc = "Eco island deliveries", value = deliveries.Count.ToString(), color = "#2E8B57" },
							new { desc = "Points", value = points.ToString(), color = "#1E63B5" },
						},
					},
					user = new { name = c.S("FirstName") + " " + c.S("LastName"), FirstName = c.S("FirstName"), LastName = c.S("LastName"), fiscal_code = c.S("fiscal_code"), address = c.S("address"), town = town?.S("Name") },
					buttons = new
					{
						payments = invoices.Count > 0,
						tools = Rows(s, "tools", contracts).Any(),
						door_to_door = takings > 0,
						eco_island = deliveries.Count > 0,
						distributors = Rows(s, "distributors", contracts).Any(),
					},
				});
			});
			r[W + "contracts/all"] = q => Account(s, q, (u, c, contracts) =>
				Ok(new { contracts = Json.Array(c.Objs("contracts")) }));
			r[W + "tools/all"] = q => Account(s, q, (u, c, contracts) => Ok(new { tools = ConsumerRows(s, q, c, "tools", contracts) }));
			r[W + "garbages/all"] = q => Account(s, q, (u, c, contracts) => Ok(new { takings = ConsumerRows(s, q, c, "takings", contracts) }));
			r[W + "islands/all"] = q => Account(s, q, (u, c, contracts) => Ok(new { deliveries = ConsumerRows(s, q, c, "deliveries", contracts) }));
			// One path, two callers: auto-distributor pick-ups (paged, logged in) and the
			// day-by-day calendar (no arguments). The reply carries both lists; the day-by-day screen
			// reads its weeks of the month counted from 1 (the data counts them from 0).
			r[W + "distributors/all"] = q =>
			{
				var days = new[] { "Monday", "Tuesday", "Wednesday", "Thurs", "Friday", "Saturday", "Sunday" };
				var data = new JsonObject();
				for (int d = 0; d < 7; d++)
					data["DayByDay" + days[d] + "Entries"] = Json.Array(s.GarbageTypes.Where(g => g.Ints("Days").Contains(d)).Select(g => (JsonNode)new JsonObject
					{
						["GarbageType"] = g.S("Name"), ["GarbageTypeID"] = g.S("Id"), ["Weeks"] = new JsonArray(g.Ints("Weeks").Select(w => (JsonNode)(w + 1)).ToArray()), ["BoxColorSharp"] = "#" + g.S("Color"),
					}));
				var user = s.User(q);
				if (user != null) data["containers"] = ConsumerRows(s, q, s.Consumer(user.S("id_consumer")), "distributors", Contracts(s, q, user));
				else if (q.P.ContainsKey("iduser")) return Fail(AUTH);
				else data["containers"] = new JsonArray();
				return Ok(data);
			};
			// One path, three callers: the invoices (logged in, "state" 0 = fully paid, 1 = not yet),
			// "my reports" (no arguments) and one report's detail (SegnalationID). The first two
			// share one reply carrying both lists.
			r[W + "invoices/all"] = q =>
			{
				if (q.S("SegnalationID") is string sid)
				{
					var m = s.Arr("communications").OfType<JsonObject>().FirstOrDefault(x => x.S("IdCommunication") == sid);
					if (m == null) return Fail(NOT_FOUND);
					var notes = m.A("ImageDescriptions").Select(Text).ToList();
					return Ok(new
					{
						Name = m.S("Description"), Code = m.S("RecoveryCode"), RecoveryDate = m.S("RecoveryTime"), Type = FormsApi.KindLabel(s, m), Address = m.S("Address"),
						SegnalationDate = m.S("Date"), Description = m.S("Description"),
						list = m.A("Images").Select((_, i) => new { ImgUrl = q.BaseUrl + "/img/report/" + sid + "_" + i + ".jpg", Description = i < notes.Count ? notes[i] : "" }).ToList(),
					});
				}
				var data = new JsonObject { ["list"] = Json.Array(s.Arr("communications").OfType<JsonObject>().Select(m => (JsonNode)new JsonObject
				{
					["ID"] = m.S("IdCommunication"), ["Title"] = m.S("Description"), ["Date"] = m.S("Date"),
					["StateDescription"] = FormsApi.StateName(m.S("IdState")), ["ImgSource"] = m.S("Kind"), ["State"] = m.S("IdState"),
				})) };
				var user = s.User(q);
				if (user == null)
				{
					if (q.P.ContainsKey("iduser")) return Fail(AUTH);
					data["invoices"] = new JsonArray();
					return Ok(data);
				}
				var c = s.Consumer(user.S("id_consumer"));
				var list = Invoices(s, Contracts(s, q, user)).Where(i => q.S("state") switch
				{
					"0" => Paid(i) == i.A("instalments").Count,
					"1" => Paid(i) < i.A("instalments").Count,
					_ => true,
				});
				data["invoices"] = Json.Array(Req.Page(list, q.I("page")).Select(i => (JsonNode)new JsonObject
				{
					["invoice_number"] = i.S("invoice_number"), ["status"] = Paid(i) == i.A("instalments").Count ? "paid" : "open",
					["issue"] = Day(i.S("issue")), ["customer_code"] = c.S("id_consumer"),
					["payments"] = i.A("instalments").Count.ToString(), ["paid"] = Paid(i).ToString(),
					["pdf_id"] = i.S("pdf_id"), ["invoice_id"] = i.S("invoice_id"),
				}));
				return Ok(data);
			};
			r[W + "invoices/payments"] = q => Account(s, q, (u, c, contracts) =>
			{
				var i = Invoices(s, contracts).FirstOrDefault(x => x.S("invoice_id") == q.S("invoice_id"));
				if (i == null) return Fail(NOT_FOUND);
				int n = 0;
				return Ok(new
				{
					invoice = new { invoice_number = i.S("invoice_number"), invoice_date = Day(i.S("issue")), customer_code = c.S("id_consumer") },
					payments = i.Objs("instalments").Select(p =>
					{
						var due = DateTime.Parse(p.S("expiry"), CultureInfo.InvariantCulture);
						// The app's four codes: 2 paid, 3 forced collection (as the data marks it), 1 expired, 0 not yet due.
						string state = p.B("paid") ? "2" : p.B("forced") ? "3" : due < State.Today ? "1" : "0";
						return new { payment_number = (++n).ToString(), amount = p.D("amount").ToString("0.00", CultureInfo.InvariantCulture) + " €", expiry = State.Date(due), paid = p.B("paid") ? "1" : "0", state, payment_id = p.S("payment_id"), can_pay = !p.B("paid") };
					}).ToList(),
				});
			});
			r[W + "documents/getpdfurl"] = q => Account(s, q, (u, c, contracts) =>
				Invoices(s, contracts).Any(i => i.S("pdf_id") == q.S("pdf_id")) ? Ok(new { pdf = q.BaseUrl + "/documents/" + q.S("pdf_id") + ".pdf" }) : Fail(NOT_FOUND));

			// ---- towns and the device's setup ----
			r[W + "users/towns"] = q => Ok(new { towns = Req.Page(s.Towns.Where(t => t.B("Supported")), q.I("page")).Select(t => new { idtown = t.S("Id"), label = t.S("Name") }).ToList() });
			r[W + "users/townNames"] = q => Ok(new { TownNames = s.Towns.Where(t => t.B("Supported")).Select(t => t.S("Name")).ToList() });
			r[W + "users/geolocate"] = q =>
			{
				if (double.IsNaN(q.D("latitude")) || double.IsNaN(q.D("longitude"))) return Fail(NOT_FOUND);
				var (town, zone) = s.Nearest(q.D("latitude"), q.D("longitude"));
				if (town == null) return Fail(NOT_FOUND);
				return Ok(new { TownID = town.S("Id"), TownName = town.S("Name"), ZoneID = zone.S("Id"), ZoneName = zone.S("Name") });
			};
			r[W + "users/getCategoryList"] = q =>
			{
				var (town, _) = s.Zone(q.S("idZone"));
				town ??= s.Town(q.S("idTown"));
				if (town == null) return Fail(NOT_FOUND);
				return Ok(new { Categories = Json.Array(town.Objs("Categories")) });
			};
			// Also CoreForms CR_SET_USERINFORMATION. Every key sent is kept for the device.
			r[W + "users/setUserConfiguration"] = q =>
			{
				if (q.S("idTown") is string id && id != "" && s.Town(id) == null && !q.B("generic")) return Fail(NOT_FOUND, "Unknown town");
				var c = s.Device(q, true);
				foreach (var kv in q.P) if (kv.Key is not ("deviceId" or "authKey" or "ws" or "jwt")) c[kv.Key] = Copy(kv.Value);
				s.LastDevice = c;
				return Ok();
			};
			r[W + "users/settings"] = q =>
			{
				var c = s.Device(q, true);
				if (q.S("notificationType") is string type) c["notify_" + type] = q.B("enabled");
				foreach (var k in new[] { "garbage", "news" }) if (q.P.ContainsKey(k)) c["notify_" + k] = q.B(k);
				return Ok();
			};
			r[W + "homepages"] = q =>
			{
				var c = s.Device(q);
				// Configured: a known town or zone, or a "generic" (not served) town.
				bool generic = c != null && c.B("generic");
				if (c == null || !generic && s.Town(c.S("idTown")) == null && s.Zone(c.S("idZone")).town == null) return Fail(NOT_FOUND, "Device not configured");
				if (q.I("androidBuildVersion") < s.D.I("minAndroidBuild")) return Fail(MUST_UPDATE);
				var (town, zone, cat) = s.Place(q);
				var today = s.CollectedOn(State.Today).Select(g => g.S("Name")).ToList();
				int unread = Notifications(s, q).Count(n => !n.B("IsRead"));
				return Ok(new
				{
					TownInfo = generic
						? new { TownName = c.S("TownName") ?? "", ZoneName = c.S("ZoneName") ?? "", CategoryName = c.S("CategoryName") ?? "", TownLogoUrl = "", TownCoverUrl = "", IsGenericTown = true }
						: new { TownName = town.S("Name"), ZoneName = zone?.S("Name"), CategoryName = cat?.S("Name"), TownLogoUrl = "", TownCoverUrl = "", IsGenericTown = false },
					GarbageTypePreviewList = s.GarbageTypes.Select(g => new
					{
						Id = g.S("Id"), Title = g.S("Name"),
						Description = State.Next(g, State.Today) is DateTime d ? "Next: " + State.Date(d) : g.B("Bookable") ? "On booking" : "",
						ImgUrl = "", BookingAvailable = g.B("Bookable"),
					}).ToList(),
					Buttons = new
					{
						NotificationsCount = unread, GarbageType = true, Dictionary = true, Wall = !generic, Quanefen = !generic, Junker = true, Warnings = !generic,
						CallService = !generic, Compost = !generic, Notifications = true, MyCommunications = !generic, UseMode = true, Calendar = !generic,
						GarbageCenter = true, Conditions = true, Games = true, PoisMap = true, Documents = true, BookingGarbages = !generic, BarCodeScanner = true,
						InfoCarParking = true, SweepingService = !generic, AchivedResults = true, Bulky = s.D["callServices"].B("Bulky"), Pruning = s.D["callServices"].B("Pruning"),
						Extraordinary = s.D["callServices"].B("Extraordinary"), CompostRequests = !generic, CompostQuestionaries = !generic,
					},
					NotificationsCount = unread,
					TodayGarbageTitle = today.Count > 0 ? "Today: " + string.Join(", ", today) : "No collection today",
					HelpNotificationID = 4,
				});
			};

			// ---- notifications and contents ----
			r[W + "notifications"] = q =>
			{
				string query = q.S("searchQuery")?.Trim() ?? "";
				var list = Notifications(s, q).Where(n => q.S("type") == null || News(n) == (q.I("type") == 1))
					.Where(n => query == "" || (n.S("Title") + " " + n.S("Description")).Contains(query, StringComparison.OrdinalIgnoreCase));
				return Ok(new { NotificationsList = Json.Array(Req.Page(list, q.I("pagecount"))) });
			};
			r[W + "notifications/read"] = q =>
			{
				if (!s.Arr("notifications").OfType<JsonObject>().Any(n => n.S("IdNotification") == q.S("idNotification"))) return Fail(NOT_FOUND);
				s.Read.Add(q.DeviceId + "|" + q.S("idNotification"));
				return Ok();
			};
			r[W + "notifications/pushwoshRegisterDevice"] = q => { s.Device(q, true)["os"] = q.S("os") ?? "3"; return Ok(); };
			r[W + "notifications/savePushCode"] = q =>
			{
				var c = s.Device(q, true);
				c["pushToken"] = q.S("pushToken");
				c["pushPlayerId"] = q.S("pushPlayerId");
				return Ok();
			};
			// Also CoreForms CR_GET_WEBVIEW_HTML_CONTENT.
			r[W + "contents"] = q =>
			{
				var c = s.Arr("contents").OfType<JsonObject>().FirstOrDefault(x => x.S("type") == (q.S("typeContent") ?? "0") && x.S("id") == q.S("idContent"));
				return c == null ? Fail(NOT_FOUND) : Ok(new { HtmlContent = c.S("html") });
			};
			r[W + "contents/changelang"] = q => { s.Device(q, true)["lang"] = q.S("new_lang"); return Ok(); };
			r[W + "contents/getDynamicStrings"] = q =>
			{
				var keys = q.N("StringKeyList") is JsonArray a ? a.Select(Text).ToList() : s.D["strings"].AsObject().Select(kv => kv.Key).ToList();
				return Ok(new { DynamicStrings = keys.Where(k => k != null).Distinct().ToDictionary(k => k, k => s.D["strings"].S(k) ?? "") });
			};
			r[W + "dictionaries/suggest"] = q =>
			{
				if (string.IsNullOrWhiteSpace(q.S("name"))) return Fail(REG_GENERIC, "Missing name");
				s.Keep("suggestions", new JsonObject { ["name"] = q.S("name"), ["image"] = !string.IsNullOrEmpty(q.S("imageBase64")), ["deviceId"] = q.DeviceId });
				return Ok();
			};
			r[W + "server/checkstatus"] = q => Ok(new { serverStatusCode = s.D.S("serverStatus") ?? "0" });
		}

		// ---- helpers ----

		/// <summary>Runs an account handler with the logged-in user, their customer record and the contracts asked for; auth error otherwise.</summary>
		static object Account(State s, Req q, Func<JsonObject, JsonObject, List<string>, object> iHandler)
		{
			var u = s.User(q);
			if (u == null) return Fail(AUTH, "Not logged in");
			return iHandler(u, s.Consumer(u.S("id_consumer")), Contracts(s, q, u));
		}

		/// <summary>The contract asked for (contract_id) when it is the user's, else all of theirs.</summary>
		static List<string> Contracts(State s, Req q, JsonObject iUser)
		{
			var all = s.Consumer(iUser.S("id_consumer")).Objs("contracts").Select(c => c.S("contract_id")).ToList();
			return all.Contains(q.S("contract_id") ?? "") ? new List<string> { q.S("contract_id") } : all;
		}

		/// <summary>A recovery e-mail goes to the address asked for; the stand-in keeps it.</summary>
		static object Mail(State s, Req q, string iAbout)
		{
			s.Keep("recoveryEmails", new JsonObject { ["to"] = q.S("email"), ["about"] = iAbout });
			return Ok();
		}

		static IEnumerable<JsonObject> Rows(State s, string iKind, List<string> iContracts) => s.Arr(iKind).OfType<JsonObject>().Where(x => iContracts.Contains(x.S("contract_id")));

		/// <summary>A page of an account list, each row completed with the customer's name, address and town.</summary>
		static JsonArray ConsumerRows(State s, Req q, JsonObject c, string iKind, List<string> iContracts)
		{
			string town = s.Town(c.S("idTown"))?.S("Name");
			return Json.Array(Req.Page(Rows(s, iKind, iContracts), q.I("page")).Select(x =>
			{
				var row = x.DeepClone().AsObject();
				row["town"] = town;
				row["address"] ??= c.S("address");
				row["id_consumer"] = c.S("id_consumer");
				row["surname_name"] = c.S("LastName") + " " + c.S("FirstName");
				foreach (var k in new[] { "take_date", "delivery", "delivery_date" }) if (row[k] != null) row[k] = Day(row.S(k));
				return (JsonNode)row;
			}));
		}

		static IEnumerable<JsonObject> Invoices(State s, List<string> iContracts) => Rows(s, "invoices", iContracts);
		static int Paid(JsonObject iInvoice) => iInvoice.Objs("instalments").Count(p => p.B("paid"));
		static string Day(string iIso) => DateTime.TryParse(iIso, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? State.Date(d) : iIso;

		/// <summary>News are the web-view and RSS kinds (4, 5); every other kind is a reminder.</summary>
		static bool News(JsonObject n) => n.S("Type") is "4" or "5";

		/// <summary>The notifications, newest first, with IsRead as this device left it.</summary>
		static IEnumerable<JsonObject> Notifications(State s, Req q) =>
			s.Arr("notifications").OfType<JsonObject>().OrderByDescending(n => n.S("DateHour")).Select(n =>
			{
				var c = n.DeepClone().AsObject();
				c["IsRead"] = s.Read.Contains(q.DeviceId + "|" + n.S("IdNotification"));
				return c;
			});
	}
}
