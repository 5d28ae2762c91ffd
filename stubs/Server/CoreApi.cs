// Stands in for the app's backend paths that Core's RestClientManager calls (POST /v9/api/v0/..., toServer = {"data": payload}): garbages, contents, forms, the noticeboard (walls).
using System.Globalization;
using System.Text.Json.Nodes;
using static Server.Json;

namespace Server
{
	/// <summary>
	/// Map fills the shared route table with handlers keyed by path, each taking a Req and
	/// returning an object. Every handler closes over the same State, so wall posts, reservations,
	/// suggestions, form submissions and device settings written by one call are seen by later
	/// calls. Replies go through Parsed, which takes an optional status word such as "ERROR" or
	/// "INPUT_ERROR" and an optional extra object. The noticeboard calls depend on each other:
	/// walls/insert creates a post marked Mine with status 1. Cash and remove accept only such
	/// posts. walls/book refuses own or already booked posts and records a reservation.
	/// walls/reservations and walls/email then look that reservation up. New post and reservation
	/// ids are the current maximum plus one, so an empty list starts at 1. WallList and walls/mine
	/// order by the Inserted text, newest first, and page with a default limit of 20.
	/// </summary>
	public static class CoreApi
	{
		const string V = "v9/api/v0/";

		public static void Map(Dictionary<string, Func<Req, object>> r, State s)
		{
			// The connection check posts to the base path itself.
			r["v9/api/v0"] = q => Parsed();

			// ---- town setup, garbage types, dictionary ----
			r[V + "towns"] = q => Parsed(Json.Array(s.Towns.Where(t => t.B("Supported"))));
			r[V + "users"] = q =>
			{
				if (s.Town(q.S("idTown")) == null) return Parsed(null, "ERROR");
				var c = s.LastDevice ?? (s.LastDevice = s.Devices[""] = new JsonObject());
				foreach (var k in new[] { "idTown", "idZone", "idCategory", "pushCode", "pushState" }) c[k] = q.S(k);
				return Parsed();
			};
			r[V + "garbages/listWithoutPushRegistration"] = q => Parsed(s.GarbageTypes.Select(g => new { Id = g.I("Id"), Name = g.S("Name"), Color = g.S("Color"), Mode = new { Days = g.Ints("Days") } }).ToList(), iExtra: Options(s, q));
			r[V + "garbages/login"] = q => Parsed(null, iExtra: Options(s, q));
			r[V + "garbages/dictionary2"] = q => Parsed(s.D.Objs("dictionary").Select(d => new
			{
				Id = d.I("Id"), Name = d.S("Name"), GtName = string.Join(", ", d.Ints("GarbageTypeList").Select(id => s.GarbageType(id)?.S("Name"))), Image = "",
				Description = d.S("Description"), GarbageTypeList = d.Ints("GarbageTypeList"),
			}).ToList());
			r[V + "garbages/suggest"] = q =>
			{
				if (string.IsNullOrWhiteSpace(q.S("name"))) return Parsed(null, "INPUT_ERROR");
				s.Keep("suggestions", new JsonObject { ["name"] = q.S("name") });
				return Parsed();
			};
			r[V + "garbages/calendar"] = q => Parsed(s.GarbageTypes.Where(g => g.Ints("Days").Count > 0).Select(g => new { Id = g.I("Id"), Name = g.S("Name"), Color = g.S("Color"), Days = g.Ints("Days"), Weeks = g.Ints("Weeks") }).ToList());
			r[V + "towns/center"] = q => Parsed(Json.Array(s.D.Objs("centres")));

			// ---- contents ----
			foreach (var page in new[] { "usemode", "infoprivacy" }) r[V + "chtmls/" + page] = q => Parsed(s.D["chtmls"].S(page));
			r[V + "chtmls/infocompost"] = q => Parsed(s.D["chtmls"].S("infocompost"), iExtra: new JsonObject { ["Img"] = s.D.S("compostImg") });
			r[V + "ecoadvices"] = q => Parsed(Json.Array(s.D.Objs("ecoAdvices")));
			r[V + "games"] = q => Parsed(Json.Array(s.D.Objs("games")));
			r[V + "pushmessages/html"] = q => s.D.Objs("pushMessages").FirstOrDefault(m => m.I("id") == q.I("id")) is JsonObject m ? Parsed(m.S("html")) : Parsed(null, "ERROR");

			// ---- forms: warnings, compost ----
			foreach (var (path, form) in new[] { ("warnings/get/warnings", "warnings"), ("warnings/get/extraordinary", "extraordinary"), ("composts/get", "composts") })
				r[V + path] = q => Parsed(Copy(s.D["forms"][form]["Data"]), iExtra: new JsonObject { ["Types"] = Copy(s.D["forms"][form]["Types"]) });
			foreach (var kind in new[] { "warnings/disservice", "warnings/bulky", "warnings/pruning", "warnings/extraordinary", "composts/request", "composts/report" })
				r[V + kind] = q =>
				{
					var item = q.P.DeepClone().AsObject();
					item["Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
					s.Keep(kind, item);
					return Parsed();
				};
			r[V + "users/notistat"] = q =>
			{
				(s.LastDevice ?? (s.LastDevice = s.Devices[""] = new JsonObject()))["pushState"] = q.I("newstate");
				return Parsed();
			};

			// ---- noticeboard ----
			r[V + "walls/categories"] = q => Parsed(Json.Array(s.D.Objs("wallCategories")));
			r[V + "walls/select"] = q => Parsed(WallList(s, q, null));
			r[V + "walls/search"] = q => Parsed(WallList(s, q, q.S("keyWord") ?? ""));
			r[V + "walls/item"] = q =>
			{
				var w = Wall(s, q.I("id"));
				if (w == null) return Parsed(null, "ERROR");
				return Parsed(new
				{
					Id = w.I("Id"), Title = w.S("Title"), CategoryName = Category(s, w), Description = w.S("Description"), Img = w.S("Img"), IsMine = w.B("Mine"),
					Advertiser = w.S("Advertiser"), Email = w.S("Email"), Town = w.S("Town"), Address = w.S("Address"), Phone = w.S("Phone"),
					InsertTime = new { WDay = w.S("Inserted").Split(' ')[0], WTime = w.S("Inserted").Split(' ').Skip(1).FirstOrDefault() ?? "" }, Booked = w.B("Booked"),
				});
			};
			r[V + "walls/insert"] = q =>
			{
				if (string.IsNullOrWhiteSpace(q.S("title")) || !s.D.Objs("wallCategories").Any(c => c.I("Id") == q.I("idCategory"))) return Parsed(null, "INPUT_ERROR");
				var ids = s.Arr("wallItems").OfType<JsonObject>().Select(w => w.I("Id")).DefaultIfEmpty(0);
				s.Arr("wallItems").Add(new JsonObject
				{
					["Id"] = ids.Max() + 1, ["idCategory"] = q.I("idCategory"), ["Title"] = q.S("title"), ["Description"] = q.S("description"), ["Img"] = string.IsNullOrEmpty(q.S("img_upload")) ? "" : "upload.jpg",
					["Advertiser"] = (q.S("name") + " " + q.S("surname")).Trim(), ["Email"] = q.S("email"), ["Phone"] = q.S("tel"), ["Town"] = q.S("city"), ["Address"] = q.S("address"),
					["Latitude"] = Json.Num(q.S("latitude")) is double la && !double.IsNaN(la) ? la : 0, ["Longitude"] = Json.Num(q.S("longitude")) is double lo && !double.IsNaN(lo) ? lo : 0,
					["Inserted"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), ["Expire"] = State.Today.AddDays(30).ToString("yyyy-MM-dd"), ["Status"] = 1, ["Mine"] = true, ["Booked"] = false,
				});
				return Parsed();
			};
			r[V + "walls/book"] = q =>
			{
				var w = Wall(s, q.I("id"));
				if (w == null || w.B("Booked") || w.B("Mine") || string.IsNullOrWhiteSpace(q.S("buyer"))) return Parsed(null, "ERROR");
				w["Booked"] = true;
				var ids = s.Arr("wallReservations").OfType<JsonObject>().Select(x => x.I("Id")).DefaultIfEmpty(0);
				s.Arr("wallReservations").Add(new JsonObject { ["Id"] = ids.Max() + 1, ["idPost"] = w.I("Id"), ["Buyer"] = q.S("buyer"), ["Email"] = q.S("email"), ["Phone"] = q.S("phone"), ["BookingTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm") });
				return Parsed();
			};
			r[V + "walls/mine"] = q => Parsed(Req.Page(s.Arr("wallItems").OfType<JsonObject>().Where(w => w.B("Mine") && !w.B("Cashed")).OrderByDescending(w => w.S("Inserted")), q.I("page"), Limit(q)).Select(w => new
			{
				Id = w.I("Id"), Img = w.S("Img"), Title = w.S("Title"), CategoryName = Category(s, w), Town = w.S("Town"), Address = w.S("Address"), InsertTime = w.S("Inserted"), VoidListItem = false,
				Status = w.I("Status"), ExpireTime = w.S("Expire"), Reservations = Reservations(s, w.I("Id")).Count(), isExpired = string.Compare(w.S("Expire"), State.Today.ToString("yyyy-MM-dd")) < 0,
			}).ToList());
			// Removing a post: the client sends it to "walls/bulky " (sic); "walls/remove" is accepted too.
			foreach (var path in new[] { "walls/bulky", "walls/remove" })
				r[V + path] = q =>
				{
					var w = Wall(s, q.I("id"));
					if (w == null || !w.B("Mine")) return Parsed(null, "ERROR");
					s.Arr("wallItems").Remove(w);
					return Parsed();
				};
			// "Cashed": the owner marks the post as given away, so it leaves the public list and the owner's.
			r[V + "walls/cash"] = q =>
			{
				var w = Wall(s, q.I("id"));
				if (w == null || !w.B("Mine")) return Parsed(null, "ERROR");
				w["Cashed"] = true;
				return Parsed();
			};
			r[V + "walls/reservations"] = q => Parsed(Req.Page(Reservations(s, q.I("idPost", q.I("id"))), q.I("page"), Limit(q)).Select(x => new
			{
				Id = x.I("Id"), Buyer = x.S("Buyer"), Email = x.S("Email"), Phone = x.S("Phone"), BookingTime = x.S("BookingTime"), VoidListItem = false,
			}).ToList());
			// The app sends a reservation's id under "idPost": the message goes to that reservation's buyer.
			r[V + "walls/email"] = q =>
			{
				var x = s.Arr("wallReservations").OfType<JsonObject>().FirstOrDefault(v => v.I("Id") == q.I("idPost", q.I("id")));
				string text = q.S("emailText") ?? q.S("text");
				if (x == null || string.IsNullOrWhiteSpace(text)) return Parsed(null, "ERROR");
				s.Keep("wallEmails", new JsonObject { ["idPost"] = x.I("idPost"), ["idReservation"] = x.I("Id"), ["to"] = x.S("Email"), ["text"] = text });
				return Parsed();
			};
		}

		// ---- helpers ----

		/// <summary>{"Options": {"Category": ...}} for the configured category.</summary>
		static JsonObject Options(State s, Req q) => new JsonObject { ["Options"] = new JsonObject { ["Category"] = s.Place(q).category?.S("Name") } };

		static int Limit(Req q) => q.I("limit", 20) is int l && l > 0 ? l : 20;

		static JsonObject Wall(State s, int iId) => s.Arr("wallItems").OfType<JsonObject>().FirstOrDefault(w => w.I("Id") == iId);

		static string Category(State s, JsonObject w) => s.D.Objs("wallCategories").FirstOrDefault(c => c.I("Id") == w.I("idCategory"))?.S("Answer");

		static IEnumerable<JsonObject> Reservations(State s, int iPost) => s.Arr("wallReservations").OfType<JsonObject>().Where(x => x.I("idPost") == iPost).OrderByDescending(x => x.S("BookingTime"));

		/// <summary>Approved posts not yet given away (cashed): of a category (0 = all), within MaxRay metres of the point when both are set, matching a keyword; newest first, paged.</summary>
		static List<object> WallList(State s, Req q, string iKeyword)
		{
			int cat = q.I("idCategory");
			double lat = q.D("Latitude"), lng = q.D("Longitude"), ray = q.D("MaxRay");
			var list = s.Arr("wallItems").OfType<JsonObject>()
				.Where(w => w.I("Status") == 1 && !w.B("Cashed") && (cat <= 0 || w.I("idCategory") == cat))
				.Where(w => double.IsNaN(ray) || ray <= 0 || double.IsNaN(lat) || (lat == 0 && lng == 0) || State.Metres(lat, lng, w.D("Latitude"), w.D("Longitude")) <= ray)
				.Where(w => string.IsNullOrEmpty(iKeyword) || (w.S("Title") + " " + w.S("Description")).Contains(iKeyword, StringComparison.OrdinalIgnoreCase))
				.OrderByDescending(w => w.S("Inserted"));
			return Req.Page(list, q.I("page"), Limit(q)).Select(w => (object)new
			{
				Id = w.I("Id"), Img = w.S("Img"), Title = w.S("Title"), CategoryName = Category(s, w), Town = w.S("Town"), Address = w.S("Address"), InsertTime = w.S("Inserted"), VoidListItem = false,
			}).ToList();
		}
	}
}
