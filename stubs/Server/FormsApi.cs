// Stands in for the app's backend paths that CoreForms calls (POST /v9/wintarif/..., toServer form field or flat JSON): garbage types, calendars, maps, reports, bookings, surveys, settings, results.
using System.Globalization;
using System.Text.Json.Nodes;
using static Server.Json;

namespace Server
{
	public static class FormsApi
	{
		const string W = "v9/wintarif/";
		// CoreForms ResponseResult error codes.
		const int NOT_FOUND = 1, PARAM_NOT_FOUND = 600;

		public static string StateName(string iState) => iState switch
		{
			"0" => "Sent", "1" => "Taken in charge", "2" => "Scheduled", "3" => "In progress", "4" => "Done", "5" => "Closed", "6" => "Rejected", "7" => "Cancelled", _ => "",
		};

		public static void Map(Dictionary<string, Func<Req, object>> r, State s)
		{
			// ---- garbage types ----
			r[W + "garbageTypes"] = q =>
			{
				var filter = q.N("GarbageIdFilter") is JsonArray f ? f.Select(x => int.TryParse(Text(x), out var i) ? i : -1).ToList() : null;
				return Ok(new { GarbageTypeList = s.GarbageTypes.Where(g => filter == null || filter.Count == 0 || filter.Contains(g.I("Id"))).Select(g => TypeItem(s, q, g)).ToList() });
			};
			r[W + "garbageTypes/get"] = q =>
			{
				var g = s.GarbageType(q.I("GarbageId"));
				if (g == null) return Fail(NOT_FOUND);
				var (town, _, cat) = s.Place(q);
				var next = Dates(g, 5);
				var place = NearestCentre(s, q);
				return Ok(new
				{
					GarbageId = g.I("Id"), Kind = g.S("Kind"), Name = g.S("Name"), Icon = g.S("Kind"), Color = "#" + g.S("Color"),
					TownName = town.S("Name"), UserCategory = cat?.S("Name"), HeaderDays = State.WeekBools(g),
					How = new { Descr = g.S("How"), Img = "" }, YesList = Copy(g["Yes"]), NoList = Copy(g["No"]),
					Modes = g.Ints("Days").Count == 0 ? new List<object>() : new List<object> { new
					{
						Days = g.Ints("Days"), BDays = State.WeekBools(g), Weeks = g.Ints("Weeks"), HourFrom = g.S("HourFrom"), HourTo = g.S("HourTo"),
						DayBefore = g.B("DayBefore"), RetractFrom = g.S("RetractFrom"), AlternateWeeks = g.B("AlternateWeeks"), ActiveThisWeek = State.ActiveWeek(g, State.Today),
					} },
					Warning = g.A("Warning").Count > 0 ? new { Descr = string.Join("\n", g.A("Warning").Select(Text)), WarnList = Copy(g["Warning"]) } : null,
					DateList = next.Select(State.Date).ToList(),
					DatePlace = next.Count > 0 && place != null ? new { Date = State.Date(next[0]), Place = place.S("Title"), Latitude = place.D("Latitude"), Longitude = place.D("Longitude") } : null,
					StreetGarbageBins = Bins(s, q, g.I("Id")).Take(3).ToList(),
					BookingRequestDetails = g.B("Bookable") && Booking(s, q, g) is var b ? new { b.Status, b.MinutesLeft, Date = b.Date.ToString("yyyy-MM-ddTHH:mm:ss"), HoursLeft = b.MinutesLeft / 60 } : null,
					IsABookableGarbageType = g.B("Bookable"),
				});
			};
			r[W + "garbageTypes/garbageBins"] = q => Ok(new { StreetGarbageBins = Req.Page(Bins(s, q, q.I("GarbageId")), q.I("page")).ToList() });
			r[W + "garbageTypes/garbageDates"] = q =>
			{
				var g = s.GarbageType(q.I("GarbageId"));
				return g == null ? Fail(NOT_FOUND) : Ok(Req.Page(Dates(g, 366).Select(State.Date), q.I("page")).ToList());
			};
			r[W + "garbageTypes/floatingIslands"] = q =>
			{
				var g = s.GarbageType(q.I("GarbageId"));
				if (g == null) return Fail(NOT_FOUND);
				// The collection moves round the centres, one per collection day.
				var centres = InTown(s, q, "centres").ToList();
				return Ok(Req.Page(Dates(g, centres.Count > 0 ? 366 : 0).Select((d, i) => new { Date = State.Date(d), Place = centres[i % centres.Count].S("Title"), Latitude = centres[i % centres.Count].D("Latitude"), Longitude = centres[i % centres.Count].D("Longitude") }), q.I("page")).ToList());
			};

			// ---- calendars ----
			// With "Week" (an offset from this week) the weekly list; without, three months.
			r[W + "NewCalendars"] = q =>
			{
				if (q.P.ContainsKey("Week"))
				{
					var monday = State.Today.AddDays(-State.Weekday(State.Today) + 7 * q.I("Week"));
					return Ok(new
					{
						Head = State.Date(monday) + " - " + State.Date(monday.AddDays(6)),
						DaysSequential = Enumerable.Range(0, 7).Select(i => monday.AddDays(i)).SelectMany(d =>
						{
							var types = s.CollectedOn(d).ToList();
							var label = new { GarbageId = "", Title = d.ToString("dddd dd/MM", CultureInfo.InvariantCulture), Description = "", ImgUrl = "", ContentType = "", Empty = types.Count == 0, ShowGarbagesList = types.Count > 0, Label = d.ToString("ddd", CultureInfo.InvariantCulture), Today = d == State.Today, Week = q.S("Week"), ShowTitle = true };
							return new[] { label }.Concat(types.Select(g => new { GarbageId = g.S("Id"), Title = g.S("Name"), Description = "From " + g.S("HourFrom") + ":00", ImgUrl = "", ContentType = "garbage", Empty = false, ShowGarbagesList = true, Label = "", Today = d == State.Today, Week = q.S("Week"), ShowTitle = false }));
						}).ToList(),
					});
				}
				var first = new DateTime(State.Today.Year, State.Today.Month, 1);
				return new JsonObject
				{
					["success"] = true, ["errCode"] = "0", ["errMess"] = "",
					["Data"] = Json.Array(Enumerable.Range(0, 3).Select(m => first.AddMonths(m)).Select(m => (JsonNode)new JsonObject
					{
						["Month"] = m.ToString("MMMM", CultureInfo.InvariantCulture), ["Year"] = m.Year.ToString(),
						["GarbagesDateItem"] = Json.Array(Enumerable.Range(0, DateTime.DaysInMonth(m.Year, m.Month)).Select(i => Node(CalendarDay(s, m.AddDays(i))))),
					})),
				};
			};
			r[W + "NewCalendars/day"] = q =>
			{
				if (!DateTime.TryParse(q.S("Date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return Fail(PARAM_NOT_FOUND);
				return Ok(CalendarDay(s, d));
			};

			// ---- centres, points of interest ----
			r[W + "wastecenters"] = q => Ok(Req.Page(InTown(s, q, "centres").OrderBy(c => Metres(q, c)), q.I("page")).Select(c => Centre(q, c)).ToList());
			r[W + "wastecenters/get"] = q =>
			{
				var c = s.D.Objs("centres").FirstOrDefault(x => x.S("CenterId") == q.S("CenterId"));
				return c == null ? Fail(NOT_FOUND) : Ok(Centre(q, c));
			};
			r[W + "pois/map"] = q =>
			{
				string type = q.S("PoiType") ?? "all";
				var pois = InTown(s, q, "pois").Where(p => type == "all" || p.S("PoiType") == type).Select(Poi).ToList();
				return Ok(new { Pois = pois, PoiTypes = type == "all" ? s.D.Objs("poiTypes").Select(t => new { PoiType = t.S("PoiType"), Title = t.S("Title"), Icon = t.S("Icon"), Description = "", IsSelected = false }).ToList<object>() : new List<object>() });
			};
			// A tap on a cluster (no PoiType): the points within a kilometre of it; on one pin (with
			// the filter's PoiType): the points of that type standing there.
			r[W + "pois/garbages"] = q =>
			{
				string type = q.S("PoiType");
				double radius = type == null ? 1000 : 50;
				return Ok(InTown(s, q, "pois").Where(p => type == null || type == "all" || p.S("PoiType") == type)
					.Select(p => (p, m: State.Metres(q.D("Latitude"), q.D("Longitude"), p.D("Latitude"), p.D("Longitude"))))
					.Where(x => double.IsNaN(x.m) || x.m <= radius).OrderBy(x => x.m).Select(x => Poi(x.p)).ToList());
			};

			// ---- dictionary, symbols, barcodes ----
			r[W + "Dictionaries/all"] = q => Ok(new { GarbageList = Json.Array(s.D.Objs("dictionary")) });
			r[W + "Dictionaries/symbols"] = q => Ok(s.D.Objs("symbols").Select(y => new { Name = y.S("Code") + " - " + y.S("Name"), Description = y.S("Description"), Icon = y.S("Code"), GarbageTypeList = y.Ints("GarbageTypeList") }).ToList());
			r[W + "BarCodeScanners/detail"] = q =>
			{
				var p = s.D.Objs("products").FirstOrDefault(x => (q.S("BarCode") != null && x.S("BarCode") == q.S("BarCode")) || (q.S("BarCodeProductId") != null && x.S("Id") == q.S("BarCodeProductId")));
				if (p == null) return Fail(NOT_FOUND, "Product not found");
				return Ok(new
				{
					Id = p.S("Id"), BarCode = p.S("BarCode"), Name = p.S("Name"), Description = p.S("Description"), ImgUrl = p.S("Img"), NoCachedImgUrl = p.S("Img"), EcoRate = p.I("EcoRate"), StoreUrl = p.S("StoreUrl"), StoreLabel = p.S("StoreLabel"),
					AllergenList = Copy(p["AllergenList"]), ThingFreeList = Copy(p["ThingFreeList"]),
					PackageComponents = p.Objs("Components").Select(c => new
					{
						Title = c.S("Title"),
						GarbageTypePreviewList = c.Ints("GarbageTypes").Select(s.GarbageType).Where(g => g != null).Select(g => new { Id = g.I("Id"), Name = g.S("Name"), Icon = g.S("Kind"), Color = "#" + g.S("Color") }).ToList(),
					}).ToList(),
				});
			};
			r[W + "BarCodeScanners/suggest"] = q =>
			{
				if (string.IsNullOrWhiteSpace(q.S("BarCode"))) return Fail(PARAM_NOT_FOUND);
				s.Keep("barcodeSuggestions", new JsonObject { ["BarCode"] = q.S("BarCode"), ["Description"] = q.S("Description"), ["Image"] = !string.IsNullOrEmpty(q.S("ImgBase64")) });
				return Ok();
			};
			r[W + "users/isRiciclarioTowns"] = q =>
			{
				var t = s.TownByName(q.S("SelectedTown")) ?? s.Towns.FirstOrDefault(x => "place-" + x.S("Id") == q.S("PlaceId"));
				return Ok(new { Label = t?.S("Name") ?? q.S("SelectedTown"), IsRiciclarioTown = t != null && t.B("Supported") });
			};
			r[W + "Documents"] = q => Ok(Req.Page(s.D.Objs("documents"), q.I("page")).Select(d => new { Id = d.S("Id"), Title = d.S("Title"), Description = d.S("Description"), Url = q.BaseUrl + "/documents/" + d.S("File") }).ToList());
			// Each listed document at its URL: a one-page PDF of its title and description.
			foreach (var doc in s.D.Objs("documents"))
				r["documents/" + doc.S("File")] = q => Pdf(doc.S("Title"), doc.S("Description"));

			// ---- bookings ----
			r[W + "BookingGarbages"] = q =>
			{
				var items = s.GarbageTypes.Select(g => new { g, b = Booking(s, q, g) }).Select(x => new
				{
					GarbageId = x.g.I("Id"), Icon = x.g.S("Kind"), Name = x.g.S("Name"),
					NextTime = x.b.Status == "BookingAlreadyRequired" ? "Booked for " + State.Date(x.b.Date) : x.b.Status == "BookingAvailableSoon" ? "Bookable from " + State.Date(x.b.Date) : x.g.B("Bookable") ? "Bookable now" : NextText(x.g),
					BookingAvailable = x.b.Status is "BookingAvailableNow" or "BookingAlreadyRequired", IsReserved = x.b.Status == "BookingAlreadyRequired",
				}).ToList();
				return Ok(new[] { new { BookingGarbageTypeList = items.Where(i => i.BookingAvailable || i.IsReserved).ToList() }, new { BookingGarbageTypeList = items.Where(i => !i.BookingAvailable && !i.IsReserved).ToList() } });
			};
			r[W + "BookingGarbages/reserve"] = q =>
			{
				var g = s.GarbageType(q.I("GarbageId"));
				if (g == null) return Fail(NOT_FOUND);
				if (Booking(s, q, g).Status != "BookingAvailableNow") return Fail(PARAM_NOT_FOUND, "Not bookable now");
				var date = PickUpDay(g);
				s.Arr("bookings").Add(new JsonObject
				{
					["deviceId"] = q.DeviceId, ["GarbageId"] = g.I("Id"), ["Date"] = date.ToString("yyyy-MM-dd"), ["Name"] = q.S("UserName"), ["Surname"] = q.S("UserSecondName"),
					["Address"] = q.S("UserAddress"), ["Phone"] = q.S("Phone"), ["wintarifUserId"] = q.S("wintarifUserId"), ["isLoggedIn"] = q.B("isLoggedIn"),
				});
				return Ok();
			};

			// ---- reports (warnings, call services) ----
			foreach (var kind in new[] { "disservice", "bulky", "pruning", "other" })
			{
				r[W + "Warnings/getConfigData/" + kind] = q => Ok(Copy(s.D["reportForms"][kind]));
				r[W + "Warnings/" + kind] = q =>
				{
					var form = s.D["reportForms"][kind];
					var type = form.Objs("Types").FirstOrDefault(t => t.S("Id") == q.S("IdKind"));
					// Bulky and pruning requests have no type page, so they send no kind.
					if (type == null && (kind == "disservice" || kind == "other")) return Fail(PARAM_NOT_FOUND, "Unknown kind");
					if (string.IsNullOrWhiteSpace(q.S("Address")) && double.IsNaN(q.D("Latitude"))) return Fail(PARAM_NOT_FOUND, "Missing position");
					var c = new JsonObject { ["IdCommunication"] = s.NewId(), ["ListType"] = kind == "disservice" ? "warnings" : kind == "other" ? "extraordinary" : kind, ["IdState"] = "0", ["Kind"] = kind, ["Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), ["deviceId"] = q.DeviceId };
					foreach (var k in new[] { "IdKind", "Description", "Address", "Latitude", "Longitude", "Name", "Surname", "Phone", "Email", "UserCode", "Bags", "Bundles", "Images", "ImageDescriptions", "QuanefenUserId" })
						c[k] = Copy(q.N(k));
					s.Arr("communications").Add(c);
					return Ok(new { IdCommunication = c.S("IdCommunication") });
				};
			}
			r[W + "Warnings/kinds/warnings"] = q => new { success = true, errCode = "0", errMess = "", Data = Copy(s.D["reportForms"]["disservice"]["Types"]) };
			r[W + "Warnings/getActivedCallServices"] = q => Ok(Copy(s.D["callServices"]));
			// The same labels as Core_2's contents/getDynamicStrings (mapped before this).
			r[W + "Contents/getDynamicLabels"] = r[W + "contents/getDynamicStrings"];
			r[W + "myCommunications"] = q => Ok(new
			{
				CommunicationsList = Req.Page(s.Arr("communications").OfType<JsonObject>().OrderByDescending(c => c.S("Date")), q.I("page")).Select(c => new
				{
					IdCommunication = c.S("IdCommunication"), ListType = c.S("ListType"), IdState = c.S("IdState"), Smile = c["Feedback"]?.S("Id") ?? "", Date = c.S("Date"), Feedback = c["Feedback"] != null,
				}).ToList(),
			});
			r[W + "myCommunications/detail"] = q =>
			{
				var c = s.Arr("communications").OfType<JsonObject>().FirstOrDefault(x => x.S("IdCommunication") == q.S("IdCommunication"));
				if (c == null) return Fail(NOT_FOUND);
				var images = c.A("Images").Select(Text).ToList();
				var descriptions = c.A("ImageDescriptions").Select(Text).ToList();

				return Ok(new
				{
					IdCommunication = c.S("IdCommunication"), ListType = c.S("ListType"),
					Sender = new { Name = c.S("Name"), Surname = c.S("Surname"), Address = c.S("Address"), Phone = c.S("Phone"), Email = c.S("Email"), SendingTime = c.S("Date"), LastUpdate = c.S("LastUpdate") ?? c.S("Date") },
					State = new { Id = c.S("IdState"), RecoveryCode = c.S("RecoveryCode"), RecoveryTime = c.S("RecoveryTime") },
					ComTypeSelected = KindLabel(s, c),
					Garbages = images.Select((img, i) => new { Description = i < descriptions.Count ? descriptions[i] : c.S("Description"), Image = q.BaseUrl + "/img/report/" + c.S("IdCommunication") + "_" + i + ".jpg" }).DefaultIfEmpty(new { Description = c.S("Description"), Image = "" }).ToList(),
					LotsNumber = c.S("Bags") ?? "0", BundleNumber = c.S("Bundles") ?? "0",
					Feedback = Copy(c["Feedback"]),
					BookingGarbage = (object)null,
				});
			};
			r[W + "feedbacks/send"] = q =>
			{
				var c = s.Arr("communications").OfType<JsonObject>().FirstOrDefault(x => x.S("IdCommunication") == q.S("IdCommunication"));
				if (c == null) return Fail(NOT_FOUND);
				c["Feedback"] = new JsonObject { ["Id"] = q.S("IdFeedback"), ["Message"] = q.S("Message") };
				c["LastUpdate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
				return Ok();
			};

			// ---- surveys ----
			r[W + "surveys/get"] = q =>
			{
				var sv = s.D.Objs("surveys").FirstOrDefault(x => x.S("SurveyID") == q.S("SurveyID"));
				if (sv == null) return Fail(NOT_FOUND);
				var answers = s.Arr("surveyAnswers").OfType<JsonObject>().LastOrDefault(a => a.S("SurveyID") == sv.S("SurveyID") && a.S("deviceId") == q.DeviceId);
				var chosen = answers?.A("Answers").Select(Text).ToList() ?? new List<string>();
				var reply = sv.DeepClone().AsObject();
				reply["Expired"] = DateTime.Parse(sv.S("ExpiryDate"), CultureInfo.InvariantCulture) < State.Today;
				reply["Answered"] = answers != null;
				foreach (var a in reply.Objs("QuestionList").SelectMany(x => x.Objs("AnswerList"))) a["Selected"] = chosen.Contains(a.S("AnswerID"));
				return Ok(reply);
			};
			r[W + "surveys/put"] = q =>
			{
				var sv = s.D.Objs("surveys").FirstOrDefault(x => x.S("SurveyID") == q.S("SurveyID"));
				if (sv == null) return Fail(NOT_FOUND);
				if (q.N("Answers") is not JsonArray answers || answers.Count == 0) return Fail(PARAM_NOT_FOUND, "No answers");
				s.Arr("surveyAnswers").Add(new JsonObject { ["SurveyID"] = sv.S("SurveyID"), ["deviceId"] = q.DeviceId, ["Answers"] = answers.DeepClone() });
				return Ok();
			};

			// ---- favourite addresses ----
			r[W + "FavouriteAddresses/all/parking"] = q => Ok(Json.Array(s.Arr("addresses").OfType<JsonObject>().Where(a => a.I("Type") == 0)));
			r[W + "FavouriteAddresses/all/address"] = q => Ok(Addresses(s));
			r[W + "FavouriteAddresses/add"] = q =>
			{
				if (string.IsNullOrWhiteSpace(q.S("Title")) || string.IsNullOrWhiteSpace(q.S("Address"))) return Fail(PARAM_NOT_FOUND);
				// A sweeping address (not a parked car) gets its next sweeping day, and a news about it.
				DateTime sweeping = Enumerable.Range(0, 7).Select(d => State.Today.AddDays(d)).First(d => s.D.Ints("sweepingDays").Contains(State.Weekday(d)));
				string news = q.I("Type") == 0 ? "" : s.NewId();
				if (news != "")
					s.Arr("contents").Add(new JsonObject { ["type"] = "0", ["id"] = news, ["html"] = "<h1>Street sweeping</h1><p>" + System.Net.WebUtility.HtmlEncode(q.S("Address"))
						+ " is swept on " + sweeping.ToString("dddd d MMMM", CultureInfo.InvariantCulture) + ".</p>" });
				s.Arr("addresses").Add(new JsonObject
				{
					["Id"] = s.NewId(), ["Title"] = q.S("Title"), ["Description"] = q.S("Description") ?? "", ["Address"] = q.S("Address"),
					["Latitude"] = q.D("Latitude") is double la && !double.IsNaN(la) ? la : 0, ["Longitude"] = q.D("Longitude") is double lo && !double.IsNaN(lo) ? lo : 0,
					["Type"] = q.I("Type"), ["IDNews"] = news, ["NextEvent"] = news == "" ? null : "Sweeping on " + sweeping.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
				});
				return Ok(Addresses(s));
			};
			r[W + "FavouriteAddresses/remove"] = q =>
			{
				var a = s.Arr("addresses").OfType<JsonObject>().FirstOrDefault(x => x.S("Id") == q.S("Id"));
				if (a == null) return Fail(NOT_FOUND);
				s.Arr("addresses").Remove(a);
				return Ok();
			};

			// ---- push settings ----
			r[W + "Settings/getAllGarbagesNotifications"] = q =>
			{
				var set = s.Device(q)?["notifyset"];
				bool On(string id) => set?[id] is JsonNode n ? n.GetValue<bool>() : true;
				return new
				{
					success = true, errCode = "0", errMess = "",
					Data = new
					{
						Reminders = new { Id = "reminders", Name = "Collection reminders", Activated = On("reminders") },
						News = new { Id = "news", Name = "News", Activated = On("news") },
						Garbages = s.GarbageTypes.Select(g => new { Id = g.S("Id"), Name = g.S("Name"), Activated = On(g.S("Id")) }).ToList(),
					},
				};
			};
			r[W + "Settings/setGarbagesNotifications"] = q =>
			{
				if (q.S("Id") == null) return Fail(PARAM_NOT_FOUND);
				var c = s.Device(q, true);
				var set = c["notifyset"] as JsonObject ?? (JsonObject)(c["notifyset"] = new JsonObject());
				set[q.S("Id")] = q.B("Activated");
				return Ok();
			};

			// ---- achieved results ----
			r[W + "AchivedResults/summary"] = q => Results(s, q);
			r[W + "AchivedResults/storagefacility"] = q =>
			{
				var years = State.ResultsYears;
				int year = q.I("Year", years.Last()), at = years.IndexOf(year);
				var g = s.GarbageType(q.I("GarbageId"));
				if (g == null || at < 0) return Fail(NOT_FOUND);
				double tons = g.A("Tons")[at].GetValue<double>(), co2 = s.D["co2PerTon"].D(g.S("Id"));
				return new
				{
					success = true, errCode = "0", errMess = "",
					Data = new
					{
						Garbage = new { GarbageName = g.S("Name"), Id = g.S("Id"), GarbageColor = "#" + g.S("Color") },
						StorageFacilitySummaries = s.D.Objs("facilities").Where(f => f.Ints("GarbageTypes").Contains(g.I("Id"))).Select(f => new
						{
							Id = f.S("Id"), Name = f.S("Name"), Description = f.S("Description"), Latitude = f.D("Latitude"), Longitude = f.D("Longitude"),
							Tons = new { Value = Fmt(tons * f.D("Share")), Unit = "t" }, Co2 = new { Value = Fmt(tons * f.D("Share") * (double.IsNaN(co2) ? 0 : co2)), Unit = "t CO2" },
						}).ToList(),
					},
				};
			};
		}

		// ---- helpers ----

		/// <summary>The label of a report's kind, from its form's types.</summary>
		public static string KindLabel(State s, JsonObject iReport) =>
			s.D["reportForms"][iReport.S("Kind")]?.Objs("Types").FirstOrDefault(t => t.S("Id") == iReport.S("IdKind"))?.S("Label") ?? "";

		/// <summary>A one-page PDF showing the lines, one under the other.</summary>
		static byte[] Pdf(params string[] iLines)
		{
			string text = "BT /F1 14 Tf 50 780 Td " + string.Join(" 0 -22 Td ", iLines.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj")) + " ET";
			var objects = new[]
			{
				"<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
				"<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
			};
			var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
			foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			return System.Text.Encoding.Latin1.GetBytes(pdf.ToString());
		}

		static string Fmt(double iValue) => iValue.ToString("0.00", CultureInfo.InvariantCulture);

		/// <summary>The next iCount collection dates of a type from today.</summary>
		static List<DateTime> Dates(JsonObject g, int iCount)
		{
			var list = new List<DateTime>();
			for (var d = State.Today; list.Count < iCount && d < State.Today.AddDays(366); d = d.AddDays(1)) if (State.Collected(g, d)) list.Add(d);
			return list;
		}

		static string NextText(JsonObject g) => State.Next(g, State.Today) is DateTime d ? State.Date(d) + " from " + g.S("HourFrom") + ":00" : "";

		static object TypeItem(State s, Req q, JsonObject g) => new
		{
			GarbageId = g.I("Id"), Kind = g.S("Kind"), Name = g.S("Name"), Icon = g.S("Kind"), Color = "#" + g.S("Color"),
			Days = g.Ints("Days"), BDays = State.WeekBools(g), NextTime = NextText(g), NextPlace = "",
			AlternateWeeks = g.B("AlternateWeeks"), ActiveThisWeek = State.ActiveWeek(g, State.Today), BookingAvailable = Booking(s, q, g).Status == "BookingAvailableNow",
		};

		/// <summary>A bookable type's state for this device: already booked, bookable now, or from a later date.</summary>
		static (string Status, DateTime Date, int MinutesLeft) Booking(State s, Req q, JsonObject g)
		{
			var mine = s.Arr("bookings").OfType<JsonObject>().LastOrDefault(b => b.I("GarbageId") == g.I("Id") && b.S("deviceId") == q.DeviceId && string.Compare(b.S("Date"), State.Today.ToString("yyyy-MM-dd")) >= 0);
			if (mine != null) return ("BookingAlreadyRequired", DateTime.Parse(mine.S("Date"), CultureInfo.InvariantCulture), 0);
			if (!g.B("Bookable")) return ("BookingNotAvailable", State.Today, 0);
			int wait = g.I("BookingWaitDays");
			return wait > 0 ? ("BookingAvailableSoon", State.Today.AddDays(wait), (int)(State.Today.AddDays(wait) - DateTime.Now).TotalMinutes) : ("BookingAvailableNow", PickUpDay(g), (int)(Closing(g, PickUpDay(g)) - DateTime.Now).TotalMinutes);
		}

		/// <summary>When bookings for a pick-up day close: at the type's BookingCloseHour the day before.</summary>
		static DateTime Closing(JsonObject g, DateTime iPickUp) => iPickUp.AddDays(-1).AddHours(g.I("BookingCloseHour"));

		/// <summary>The pick-up a booking made now gets: the first weekday from tomorrow whose bookings are still open.</summary>
		static DateTime PickUpDay(JsonObject g)
		{
			var date = State.Today.AddDays(1);
			while (State.Weekday(date) > 4 || DateTime.Now >= Closing(g, date)) date = date.AddDays(1);
			return date;
		}

		static object CalendarDay(State s, DateTime d)
		{
			var types = s.CollectedOn(d).ToList();
			return new
			{
				SqlDate = d.ToString("yyyy-MM-dd"), DayName = d.ToString("ddd", CultureInfo.InvariantCulture), DayNumber = d.Day.ToString(),
				GarbageList = types.Select(g => new { GarbageId = g.S("Id"), Title = g.S("Name"), Description = "From " + g.S("HourFrom") + ":00", ImgUrl = "", ContentType = "garbage", BookingAvailable = g.B("Bookable") }).ToList(),
			};
		}

		/// <summary>Metres from the request's Latitude/Longitude to a place; 0 when the request has no position.</summary>
		static double Metres(Req q, JsonObject iPlace) =>
			State.Metres(q.D("Latitude"), q.D("Longitude"), iPlace.D("Latitude"), iPlace.D("Longitude")) is double m && !double.IsNaN(m) ? m : 0;

		static JsonObject NearestCentre(State s, Req q) => InTown(s, q, "centres").OrderBy(c => Metres(q, c)).FirstOrDefault();

		static JsonObject Centre(Req q, JsonObject c)
		{
			var o = c.DeepClone().AsObject();
			o["Distance"] = State.Distance(State.Metres(q.D("Latitude"), q.D("Longitude"), c.D("Latitude"), c.D("Longitude")));
			return o;
		}

		static object Poi(JsonObject p) => new
		{
			PoiType = p.S("PoiType"), Longitude = p.D("Longitude"), Latitude = p.D("Latitude"), Icon = p.S("PoiType"), Description = p.S("Description") + " - " + p.S("Address"), Title = p.S("Title"), GarbageTypeId = p.S("GarbageTypeId"),
		};

		/// <summary>The places of a data list (pois, centres) in the town the request's device chose; all of them when it names no known town.</summary>
		static IEnumerable<JsonObject> InTown(State s, Req q, string iList)
		{
			var c = s.Device(q);
			string town = s.Zone(c.S("idZone")).town?.S("Id") ?? s.Town(c.S("idTown"))?.S("Id");
			return s.D.Objs(iList).Where(p => town == null || p.S("idTown") == town);
		}

		/// <summary>Street bins of a garbage type, nearest first.</summary>
		static IEnumerable<object> Bins(State s, Req q, int iGarbageId) =>
			InTown(s, q, "pois").Where(p => p.S("PoiType") == "bins" && p.I("GarbageTypeId") == iGarbageId)
				.Select(p => (p, m: State.Metres(q.D("Latitude"), q.D("Longitude"), p.D("Latitude"), p.D("Longitude"))))
				.OrderBy(x => Metres(q, x.p))
				.Select(x => (object)new { IconCode = "bin", Address = x.p.S("Address"), Description = x.p.S("Description"), Distance = State.Distance(x.m), Latitude = x.p.D("Latitude"), Longitude = x.p.D("Longitude") });

		/// <summary>Saved addresses in two groups: the home address(es) first, then the others (parking excluded).</summary>
		static JsonArray Addresses(State s)
		{
			var all = s.Arr("addresses").OfType<JsonObject>().Where(a => a.I("Type") != 0).ToList();
			var home = all.Where(a => a.B("Home")).ToList();
			return new JsonArray(
				new JsonObject { ["Type"] = "home", ["Addresses"] = Json.Array(home) },
				new JsonObject { ["Type"] = "other", ["Addresses"] = Json.Array(all.Except(home)) });
		}

		/// <summary>Tons, CO2 saved and share sorted for a year, from each type's yearly tons.</summary>
		static object Results(State s, Req q)
		{
			var years = State.ResultsYears;
			int year = q.I("Year", years.Last()), at = years.IndexOf(year);
			if (at < 0) return Fail(NOT_FOUND, "No results for " + year);
			var types = s.GarbageTypes.Select(g => (g, t: g.A("Tons")[at].GetValue<double>(), co2: s.D["co2PerTon"].D(g.S("Id")))).ToList();
			double total = types.Sum(x => x.t), sorted = types.Where(x => x.g.S("Kind") != "residual").Sum(x => x.t);
			// Months weighted a little heavier in summer, so the line is not flat.
			double[] season = { 0.07, 0.07, 0.08, 0.08, 0.09, 0.095, 0.095, 0.09, 0.085, 0.08, 0.08, 0.07 };
			object Block(Func<(JsonObject g, double t, double co2), double> value, double sum, string unit) => new
			{
				YearSummary = new { Value = Fmt(sum), Unit = unit },
				CakeChart = types.Select(x => new { Label = x.g.S("Name"), Value = (float)value(x), Unit = unit, Color = "#" + x.g.S("Color") }).ToList(),
				LineChart = season.Select((f, m) => new { XAxis = new DateTime(year, m + 1, 1).ToString("MMM", CultureInfo.InvariantCulture), YAxis = (float)(sum * (unit == "%" ? 1 : f)) }).ToList(),
			};
			return Ok(new
			{
				Year = year.ToString(), ExistsNextYear = at < years.Count - 1, ExistsPrevYear = at > 0,
				Tons = Block(x => x.t, total, "t"),
				Co2s = Block(x => x.t * (double.IsNaN(x.co2) ? 0 : x.co2), types.Sum(x => x.t * (double.IsNaN(x.co2) ? 0 : x.co2)), "t"),
				Percentages = Block(x => total == 0 ? 0 : 100 * x.t / total, total == 0 ? 0 : 100 * sorted / total, "%"),
				GarbageLegends = types.Select(x => new { Id = x.g.S("Id"), GarbageName = x.g.S("Name"), GarbageColor = "#" + x.g.S("Color"), Image = "", Value = (float)x.t, FormattedValue = Fmt(x.t) + " t" }).ToList(),
			});
		}
	}
}
