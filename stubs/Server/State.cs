// Stands in for the app's backend database and business rules: in-memory state loaded from the data file, sessions, device setups, collection dates.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server
{
	/// <summary>
	/// Everything the server knows. D is the data file as loaded; handlers read and change it in
	/// place, so a later call sees what an earlier one changed. All access runs under lock(state).
	/// </summary>
	public sealed class State
	{
		public readonly JsonObject D;
		/// <summary>Session token (ws) → user id, made at login.</summary>
		public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
		/// <summary>deviceId → the configuration saved by setUserConfiguration and friends.</summary>
		public readonly Dictionary<string, JsonObject> Devices = new Dictionary<string, JsonObject>();
		/// <summary>The device configured last: Core calls carry no device id and use it.</summary>
		public JsonObject LastDevice;
		/// <summary>Ids ("deviceId|notificationId") of notifications a device has read.</summary>
		public readonly HashSet<string> Read = new HashSet<string>();
		/// <summary>Everything sent that has no list of its own (suggestions, reports, requests, e-mails), by kind.</summary>
		public readonly Dictionary<string, JsonArray> Received = new Dictionary<string, JsonArray>();
		private int m_NextId = 1000;

		/// <summary>Where the state is kept between starts (the phone's data folder), or null.</summary>
		private readonly string m_StateFile;

		public State(string iDataFile, string iStateFile = null)
		{
			m_StateFile = iStateFile;
			if (iStateFile != null && File.Exists(iStateFile))
			{
				// A later start goes on from what the last one kept.
				var saved = JsonNode.Parse(File.ReadAllText(iStateFile)).AsObject();
				D = saved["D"].AsObject();
				foreach (var kv in saved["Devices"].AsObject()) Devices[kv.Key] = kv.Value.AsObject();
				foreach (var kv in saved["Sessions"].AsObject()) Sessions[kv.Key] = (string)kv.Value;
				foreach (var id in saved["Read"].AsArray()) Read.Add((string)id);
				foreach (var kv in saved["Received"].AsObject()) Received[kv.Key] = kv.Value.AsArray();
				LastDevice = saved["LastDevice"] is JsonNode last ? Devices[(string)last] : null;
				m_NextId = (int)saved["NextId"];
				return;
			}
			D = JsonNode.Parse(File.ReadAllText(iDataFile), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }).AsObject();
			// The app sends passwords already encoded; keep each user's in that form.
			foreach (var u in Users) u["enc"] = Encrypt(u.S("password"));
		}

		/// <summary>Keeps the state in the state file, if there is one.</summary>
		public void Save()
		{
			if (m_StateFile == null) return;
			string last = Devices.FirstOrDefault(kv => kv.Value == LastDevice).Key;
			File.WriteAllText(m_StateFile, JsonSerializer.Serialize(new { D, Devices, Sessions, Read, Received, LastDevice = LastDevice == null ? null : last, NextId = m_NextId }));
		}

		public string NewId() => (++m_NextId).ToString();

		public JsonArray Arr(string iKey) => D[iKey] as JsonArray ?? (JsonArray)(D[iKey] = new JsonArray());

		public void Keep(string iKind, JsonObject iItem)
		{
			if (!Received.TryGetValue(iKind, out var list)) Received[iKind] = list = new JsonArray();
			list.Add(iItem);
		}

		public int Count(string iKind) => Received.TryGetValue(iKind, out var l) ? l.Count : 0;

		/// <summary>Today as the server sees it (local date).</summary>
		public static DateTime Today => DateTime.Today;

		/// <summary>The years with environmental results: the one before today's and today's (each type's Tons in that order).</summary>
		public static List<int> ResultsYears => new List<int> { Today.Year - 1, Today.Year };

		public static string Date(DateTime iDate) => iDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

		// ---- towns, zones, categories, garbage types ----

		public IEnumerable<JsonObject> Towns => D.Objs("towns");
		public JsonObject Town(string iId) => Towns.FirstOrDefault(t => t.S("Id") == iId);
		/// <summary>The town a text names: "Valmora", or a description such as "Valmora VM, Italy".</summary>
		public JsonObject TownByName(string iName)
		{
			string first = iName?.Split(',')[0].Trim() ?? "";
			return Towns.FirstOrDefault(t => first.Equals(t.S("Name"), StringComparison.OrdinalIgnoreCase) || first.StartsWith(t.S("Name") + " ", StringComparison.OrdinalIgnoreCase));
		}
		public (JsonObject town, JsonObject zone) Zone(string iZoneId)
		{
			foreach (var t in Towns) foreach (var z in t.Objs("Zones")) if (z.S("Id") == iZoneId) return (t, z);
			return (null, null);
		}
		public IEnumerable<JsonObject> GarbageTypes => D.Objs("garbageTypes");
		public JsonObject GarbageType(int iId) => GarbageTypes.FirstOrDefault(g => g.I("Id") == iId);

		/// <summary>Distance in metres between two points.</summary>
		public static double Metres(double iLat1, double iLng1, double iLat2, double iLng2)
		{
			double r = Math.PI / 180, dLat = (iLat2 - iLat1) * r, dLng = (iLng2 - iLng1) * r;
			double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(iLat1 * r) * Math.Cos(iLat2 * r) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
			return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}

		public static string Distance(double iMetres) =>
			double.IsNaN(iMetres) ? "" : iMetres < 1000 ? Math.Round(iMetres) + " m" : (iMetres / 1000).ToString("0.0", CultureInfo.InvariantCulture) + " km";

		/// <summary>The supported town (and its zone) nearest to a point.</summary>
		public (JsonObject town, JsonObject zone) Nearest(double iLat, double iLng)
		{
			var best = Towns.SelectMany(t => t.Objs("Zones").Select(z => (t, z)))
				.OrderBy(p => Metres(iLat, iLng, p.z.D("Lat"), p.z.D("Lng"))).FirstOrDefault();
			return best;
		}

		// ---- device configuration ----

		/// <summary>The device's saved configuration, or null when it never configured.</summary>
		public JsonObject Device(Req iReq, bool iCreate = false)
		{
			string id = iReq.DeviceId;
			if (Devices.TryGetValue(id, out var c)) return c;
			if (!iCreate) return id == "" ? LastDevice : null;
			return Devices[id] = new JsonObject();
		}

		/// <summary>Town, zone and category the device chose, or the first of each when none.</summary>
		public (JsonObject town, JsonObject zone, JsonObject category) Place(Req iReq)
		{
			var c = Device(iReq) ?? LastDevice;
			var (town, zone) = Zone(c.S("idZone"));
			town ??= Town(c.S("idTown")) ?? Towns.First();
			zone ??= town.Objs("Zones").FirstOrDefault();
			var cat = town.Objs("Categories").FirstOrDefault(k => k.S("Id") == c.S("idCategory")) ?? town.Objs("Categories").FirstOrDefault();
			return (town, zone, cat);
		}

		// ---- collection dates ----

		/// <summary>0 = Monday ... 6 = Sunday.</summary>
		public static int Weekday(DateTime iDate) => ((int)iDate.DayOfWeek + 6) % 7;

		/// <summary>
		/// Whether a garbage type is active in the week of iDate (alternate-week types: every other week, counted from
		/// Monday 5 January 2026, the first of 2026's even ISO weeks, so no week is skipped across a 53-week year).
		/// </summary>
		public static bool ActiveWeek(JsonObject iType, DateTime iDate) => !iType.B("AlternateWeeks") || Math.Floor((iDate.Date - new DateTime(2026, 1, 5)).TotalDays / 7) % 2 == 0;

		/// <summary>Whether a garbage type is collected on a date: its weekdays, its weeks of the month (0 = first), alternate weeks.</summary>
		public static bool Collected(JsonObject iType, DateTime iDate)
		{
			var weeks = iType.Ints("Weeks");
			return iType.Ints("Days").Contains(Weekday(iDate)) && (weeks.Count == 0 || weeks.Contains((iDate.Day - 1) / 7)) && ActiveWeek(iType, iDate);
		}

		/// <summary>The first collection on or after iFrom, within a year.</summary>
		public static DateTime? Next(JsonObject iType, DateTime iFrom)
		{
			for (int i = 0; i < 366; i++) if (Collected(iType, iFrom.AddDays(i))) return iFrom.AddDays(i);
			return null;
		}

		public IEnumerable<JsonObject> CollectedOn(DateTime iDate) => GarbageTypes.Where(g => Collected(g, iDate));

		/// <summary>Seven booleans, Monday first: the weekdays the type is collected on.</summary>
		public static List<bool> WeekBools(JsonObject iType)
		{
			var days = iType.Ints("Days");
			return Enumerable.Range(0, 7).Select(days.Contains).ToList();
		}

		// ---- users, sessions ----

		public IEnumerable<JsonObject> Users => D.Objs("users");
		public JsonObject Consumer(string iId) => D.Objs("consumers").FirstOrDefault(c => c.S("id_consumer") == iId);

		/// <summary>The logged-in user of a request (iduser with a live ws session), else null.</summary>
		public JsonObject User(Req iReq)
		{
			string ws = iReq.S("ws") ?? "";
			if (!Sessions.TryGetValue(ws, out var id) || id != iReq.S("iduser")) return null;
			return Users.FirstOrDefault(u => u.S("iduser") == id);
		}

		/// <summary>
		/// The app's client-side password encoding (Core_2 ConsistencyUtils.CustomEncrypt): lower-case
		/// hex SHA-256 of the UTF-8 text. The server compares what is sent with this.
		/// </summary>
		public static string Encrypt(string iPlain) =>
			Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(iPlain ?? ""))).ToLowerInvariant();

		public static bool PasswordMatches(JsonObject iUser, string iSent) => iSent != null && iSent == iUser.S("enc");
	}
}
