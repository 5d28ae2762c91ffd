// Stands in for the app's backend: starts the stand-in, reads the three request envelopes, routes each path to its handler.
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
	/// <summary>
	/// The backend stand-in. Start it in-process with <see cref="Start"/>; each start loads a fresh
	/// state from the data file. Paths: /v9/wintarif/* (Core_2 and CoreForms), /v9/api/v0/* (Core),
	/// /maps/api/* (Google).
	/// </summary>
	public static class BackendServer
	{
		/// <summary>
		/// Starts the server on iUrl (e.g. "http://127.0.0.1:0" for a free port; read the bound
		/// address with <see cref="Address"/>). The caller stops and disposes the returned app.
		/// With iStateFile, the state is kept there after each call and a later start goes on from it.
		/// </summary>
		public static WebApplication Start(string iUrl, string iDataFile = null, string iStateFile = null)
		{
			var builder = WebApplication.CreateSlimBuilder();
			builder.Logging.ClearProviders();
			builder.WebHost.UseUrls(iUrl);
			// Leave Ctrl+C and SIGTERM to the host process: in-process, the phone owns them.
			builder.Services.AddSingleton<IHostLifetime, PlainLifetime>();
			var app = builder.Build();
			var state = new State(iDataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json"), iStateFile);
			var routes = new Dictionary<string, Func<Req, object>>(StringComparer.OrdinalIgnoreCase);
			Core2Api.Map(routes, state);
			FormsApi.Map(routes, state);
			CoreApi.Map(routes, state);
			GoogleApi.Map(routes, state);
			app.Run(async ctx =>
			{
				Interlocked.Increment(ref s_Open);
				try { await Answer(ctx, routes, state); }
				finally { Interlocked.Decrement(ref s_Open); }
			});
			app.Start();
			return app;
		}

		static int s_Open;

		/// <summary>Requests being answered now, by every server started in this process.</summary>
		public static int Open => Volatile.Read(ref s_Open);

		static async Task Answer(HttpContext ctx, Dictionary<string, Func<Req, object>> routes, State state)
		{
			var req = await Req.Read(ctx);
			if (!routes.TryGetValue(req.Route, out var handler))
			{
				ctx.Response.StatusCode = 404;
				await ctx.Response.WriteAsync("Not found: " + req.Route);
				return;
			}
			object reply;
			try { lock (state) { reply = handler(req); state.Save(); } }
			catch (Exception e)
			{
				// A fault of the stand-in still answers in the caller's envelope.
				ctx.Response.StatusCode = 500;
				reply = req.Route.StartsWith("v9/api/") ? Json.Parsed(null, "SERVER_ERROR") : Json.Fail(500, e.Message);
			}
			if (reply is byte[] file)
			{
				// A document: its bytes as they are.
				ctx.Response.ContentType = "application/pdf";
				await ctx.Response.Body.WriteAsync(file);
				return;
			}
			ctx.Response.ContentType = "application/json; charset=utf-8";
			await ctx.Response.WriteAsync(JsonSerializer.Serialize(reply, Json.Options));
		}

		/// <summary>The first address the started app listens on, with the real port.</summary>
		public static string Address(WebApplication iApp) => iApp.Urls.First();

		public static void Main(string[] iArgs)
		{
			int at = Array.IndexOf(iArgs, "--urls");
			string url = at >= 0 && at + 1 < iArgs.Length ? iArgs[at + 1] : "http://127.0.0.1:5080";
			int dataAt = Array.IndexOf(iArgs, "--data");
			var app = Start(url, dataAt >= 0 && dataAt + 1 < iArgs.Length ? iArgs[dataAt + 1] : null);
			Console.WriteLine("Backend stand-in listening on " + Address(app));
			// Runs until Ctrl+C or SIGTERM.
			var stop = new ManualResetEventSlim();
			using var onInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => stop.Set());
			using var onTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => stop.Set());
			stop.Wait();
			app.StopAsync().Wait();
		}

		private sealed class PlainLifetime : IHostLifetime
		{
			public Task WaitForStartAsync(CancellationToken iToken) => Task.CompletedTask;
			public Task StopAsync(CancellationToken iToken) => Task.CompletedTask;
		}
	}

	/// <summary>JSON writing and the reply envelopes of the three client layers.</summary>
	public static class Json
	{
		public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
		{
			PropertyNamingPolicy = null,
			Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
		};

		/// <summary>Core_2 / CoreForms success: {success, errCode, errMess, data}.</summary>
		public static object Ok(object iData = null) => new { success = true, errCode = "0", errMess = "", data = iData ?? new JsonObject() };

		/// <summary>Core_2 / CoreForms failure; iCode is a Core_2 RESPONDSTATUS or CoreForms ERR_* number.</summary>
		public static object Fail(int iCode, string iMessage = "") => new { success = false, errCode = iCode.ToString(), errMess = iMessage };

		/// <summary>Core (RestClientManager) reply: {"Status": "SUCCESS", "Data": ...} plus any extra fields.</summary>
		public static object Parsed(object iData = null, string iStatus = "SUCCESS", JsonObject iExtra = null)
		{
			var o = iExtra ?? new JsonObject();
			o["Status"] = iStatus;
			if (iData != null) o["Data"] = iData as JsonNode ?? JsonSerializer.SerializeToNode(iData, Options);
			return o;
		}

		/// <summary>Any reply object as a JSON node.</summary>
		public static JsonNode Node(object iValue) => JsonSerializer.SerializeToNode(iValue, Options);

		/// <summary>A copy of a state node, to put in a reply or to store.</summary>
		public static JsonNode Copy(JsonNode iNode) => iNode?.DeepClone();

		public static JsonArray Array(IEnumerable<JsonNode> iItems) => new JsonArray(iItems.Select(i => i?.DeepClone()).ToArray());

		public static string S(this JsonNode iNode, string iKey) => Text(iNode?[iKey]);
		public static int I(this JsonNode iNode, string iKey) => int.TryParse(Text(iNode?[iKey]), out var i) ? i : 0;
		public static double D(this JsonNode iNode, string iKey) => Num(Text(iNode?[iKey]));
		public static bool B(this JsonNode iNode, string iKey) => Text(iNode?[iKey]) is string s && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1");
		public static JsonArray A(this JsonNode iNode, string iKey) => iNode?[iKey] as JsonArray ?? new JsonArray();
		public static IEnumerable<JsonObject> Objs(this JsonNode iNode, string iKey) => iNode.A(iKey).OfType<JsonObject>();
		public static List<int> Ints(this JsonNode iNode, string iKey) => iNode.A(iKey).Select(n => int.TryParse(Text(n), out var i) ? i : 0).ToList();

		/// <summary>A value as text: strings as they are, numbers and booleans as JSON writes them.</summary>
		public static string Text(JsonNode iNode)
		{
			if (iNode is JsonValue v) return v.TryGetValue<string>(out var s) ? s : v.ToJsonString();
			return iNode?.ToJsonString();
		}

		/// <summary>A number from text; accepts a decimal comma. NaN when absent.</summary>
		public static double Num(string iText) =>
			double.TryParse(iText?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : double.NaN;
	}

	/// <summary>
	/// One request, whatever its envelope: the form field toServer holding {"parameters":[{key,param}]}
	/// (Core_2, CoreForms FORM_DATA) or {"data": payload} (Core), a flat JSON body (CoreForms JSON),
	/// or the query string (Google). P holds the keys flat.
	/// </summary>
	public sealed class Req
	{
		public string Route;
		public JsonObject P = new JsonObject();
		public HttpContext Ctx;

		public string S(string iKey) => P.S(iKey);
		public int I(string iKey, int iDefault = 0) => int.TryParse(S(iKey), out var i) ? i : iDefault;
		public double D(string iKey) => P.D(iKey);
		public bool B(string iKey) => P.B(iKey);
		public JsonNode N(string iKey) => P[iKey];
		public string DeviceId => S("deviceId") ?? "";

		/// <summary>The base address this request came to, for URLs the app opens later.</summary>
		public string BaseUrl => Ctx.Request.Scheme + "://" + Ctx.Request.Host;

		/// <summary>Zero-based page iPage of iItems, iLimit long.</summary>
		public static IEnumerable<T> Page<T>(IEnumerable<T> iItems, int iPage, int iLimit = 10) => iItems.Skip(Math.Max(0, iPage) * iLimit).Take(iLimit);

		public static async Task<Req> Read(HttpContext iCtx)
		{
			var r = new Req { Ctx = iCtx };
			// Route key: layer prefix + path, with a stray trailing space (sent as %20) dropped.
			string path = Uri.UnescapeDataString(iCtx.Request.Path.Value ?? "").Trim().Trim('/');
			foreach (var prefix in new[] { "v9/wintarif/", "v9/api/v0/", "maps/api/" })
				if (path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
				{
					r.Route = prefix + path.Substring(prefix.Length).Trim();
					break;
				}
			r.Route ??= path;
			foreach (var q in iCtx.Request.Query) r.P[q.Key] = q.Value.ToString();
			try
			{
				if (iCtx.Request.HasFormContentType)
				{
					var form = await iCtx.Request.ReadFormAsync();
					foreach (var f in form) if (f.Key != "toServer") r.P[f.Key] = f.Value.ToString();
					if (form.TryGetValue("toServer", out var toServer)) r.Add(JsonNode.Parse(toServer.ToString()));
				}
				else if (iCtx.Request.ContentLength > 0 || iCtx.Request.ContentType?.Contains("json") == true)
				{
					string body = await new StreamReader(iCtx.Request.Body).ReadToEndAsync();
					if (body.Trim().Length > 0) r.Add(JsonNode.Parse(body));
				}
			}
			catch (Exception) { /* an unreadable body leaves only what was read */ }
			return r;
		}

		private void Add(JsonNode iBody)
		{
			if (iBody is not JsonObject o) return;
			if (o["parameters"] is JsonArray list)
			{
				foreach (var p in list.OfType<JsonObject>())
					if (p.S("key") is string k) P[k] = p["param"]?.DeepClone();
				return;
			}
			foreach (var kv in o)
			{
				if (kv.Key == "data" && kv.Value is JsonObject data)
					foreach (var d in data) P[d.Key] = d.Value?.DeepClone();
				else P[kv.Key] = kv.Value?.DeepClone();
			}
		}
	}
}
