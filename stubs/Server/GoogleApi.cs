// Stands in for the two Google Maps web services the app calls (geocode, place autocomplete), answered from the towns in the data file.
using System.Text.Json.Nodes;

namespace Server
{
	public static class GoogleApi
	{
		public static void Map(Dictionary<string, Func<Req, object>> r, State s)
		{
			// address = a town name (or text naming one), or "lat lon" for the nearest town.
			r["maps/api/geocode/json"] = q =>
			{
				string address = (q.S("address") ?? q.S("latlng") ?? "").Trim();
				var parts = address.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length != 2) parts = address.Split(',', StringSplitOptions.TrimEntries);
				if (parts.Length == 2 && !double.IsNaN(Json.Num(parts[0])) && !double.IsNaN(Json.Num(parts[1])))
				{
					double lat = Json.Num(parts[0]), lng = Json.Num(parts[1]);
					var (town, zone) = s.Nearest(lat, lng);
					if (town == null) return Results(null);
					// A known address within 150 m names the street; else the zone does.
					var known = new[] { "pois", "centres", "addresses" }.SelectMany(k => s.D.Objs(k))
						.Select(a => (a, m: State.Metres(lat, lng, a.D("Latitude"), a.D("Longitude")))).Where(x => x.m <= 150).OrderBy(x => x.m).Select(x => x.a.S("Address")).FirstOrDefault();
					return Results(Result((known?.Split(',')[0] ?? zone.S("Name")) + ", " + Label(town), "place-" + town.S("Id"), lat, lng));
				}
				var t = s.Towns.FirstOrDefault(x => string.Equals(x.S("Name"), address.Split(',')[0].Trim(), StringComparison.OrdinalIgnoreCase))
					?? s.Towns.FirstOrDefault(x => address.Contains(x.S("Name"), StringComparison.OrdinalIgnoreCase))
					?? (address.Length > 1 ? s.Towns.FirstOrDefault(x => x.S("Name").StartsWith(address, StringComparison.OrdinalIgnoreCase)) : null);
				if (t == null) return Results(null);
				bool street = !string.Equals(address, t.S("Name"), StringComparison.OrdinalIgnoreCase) && address.Contains(',');
				return Results(Result(street ? address.Split(',')[0].Trim() + ", " + Label(t) : Label(t), "place-" + t.S("Id"), t.D("Lat"), t.D("Lng")));
			};
			r["maps/api/place/autocomplete/json"] = q =>
			{
				string input = (q.S("input") ?? "").Trim();
				var list = input == "" ? new List<JsonObject>() : s.Towns.Where(t => t.S("Name").StartsWith(input, StringComparison.OrdinalIgnoreCase)).ToList();
				return new
				{
					predictions = list.Select(t => new { description = Label(t), place_id = "place-" + t.S("Id"), structured_formatting = new { main_text = t.S("Name"), secondary_text = "Italy" } }).ToList(),
				};
			};
		}

		static string Label(JsonObject t) => t.S("Name") + " " + t.S("Province") + ", Italy";

		static object Result(string iAddress, string iPlaceId, double iLat, double iLng) =>
			new { formatted_address = iAddress, place_id = iPlaceId, geometry = new { location = new { lat = iLat, lng = iLng } } };

		// No "status" field: Core_2 reads this reply with RestSharp, which would put it into its
		// ResponseResult.Status enum and fail on "OK". An empty list tells "not found".
		static object Results(object iResult) => new { results = iResult == null ? new object[0] : new[] { iResult } };
	}
}
