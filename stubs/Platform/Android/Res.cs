// Stand-in for Android.Content.Res: the app's resources. Names and numbers come from the app's
// Resource class (found through [assembly: Android.Runtime.ResourceDesigner]); values come from the
// Resources/ folder beside the app's assembly (values*/strings.xml, colors.xml, dimens.xml; layout/,
// menu/ are read by LayoutInflater and MenuInflater). Drawables are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
	public static class AppResources
	{
		static Type s_Designer;
		static string s_Folder;
		static readonly Dictionary<string, Dictionary<string, int>> s_Numbers = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Dictionary<int, string>> s_Names = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Dictionary<string, string>> s_Values = new Dictionary<string, Dictionary<string, string>>();
		static int s_NextNumber = 0x7f990000;

		// The app's Resource class; set it, or it is found through the ResourceDesigner attribute.
		public static Type Designer
		{
			get
			{
				if (s_Designer == null)
					foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
					{
						var attr = a.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
						if (attr != null && attr.IsApplication && a.GetType(attr.FullName) is Type t) { Designer = t; break; }
					}
				return s_Designer;
			}
			set
			{
				lock (s_Numbers)
				{
					s_Designer = value; s_Numbers.Clear(); s_Names.Clear(); s_Values.Clear();
					foreach (var nested in value.GetNestedTypes())
					{
						var byName = s_Numbers[nested.Name] = new Dictionary<string, int>();
						var byNumber = s_Names[nested.Name] = new Dictionary<int, string>();
						foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
						{
							var n = (int)f.GetValue(null);
							byName[f.Name] = n;
							byNumber.TryAdd(n, f.Name);
						}
					}
				}
			}
		}

		// The Resources/ folder (default: beside the assembly that holds the Resource class).
		public static string Folder
		{
			get => s_Folder ?? (Designer == null ? null : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Designer.Assembly.Location), "Resources"));
			set { s_Folder = value; lock (s_Numbers) s_Values.Clear(); }
		}

		// kind is the Resource nested class name: "Id", "Layout", "String", "Menu", "Drawable"...
		public static string NameOf(string kind, int number)
		{
			if (Designer == null) { }
			lock (s_Numbers) return s_Names.TryGetValue(kind, out var m) && m.TryGetValue(number, out var n) ? n : null;
		}

		// The number of a name; a name the Resource class lacks (an id only in a layout) gets a new one.
		public static int NumberOf(string kind, string name)
		{
			if (Designer == null) { }
			lock (s_Numbers)
			{
				if (!s_Numbers.TryGetValue(kind, out var m)) { s_Numbers[kind] = m = new Dictionary<string, int>(); s_Names[kind] = new Dictionary<int, string>(); }
				if (m.TryGetValue(name, out var n)) return n;
				n = s_NextNumber++;
				m[name] = n; s_Names[kind][n] = name;
				return n;
			}
		}

		// "@string/x", "@+id/x", "@android:id/x" → (kind, name); null for a literal.
		internal static (string Kind, string Name)? ParseReference(string value)
		{
			if (value == null || !value.StartsWith("@") || !value.Contains("/")) return null;
			var v = value.TrimStart('@', '+');
			if (v.StartsWith("android:")) v = v.Substring(8);
			var kind = v.Substring(0, v.IndexOf('/'));
			var name = v.Substring(v.IndexOf('/') + 1);
			kind = kind == "dimen" ? "Dimension" : char.ToUpperInvariant(kind[0]) + kind.Substring(1);
			return (kind, name);
		}

		// The file of a resource: Resources/<folder>/<name>.(axml|xml), matched without letter case.
		public static string FileOf(string folder, string name)
		{
			var dir = Folder == null ? null : System.IO.Path.Combine(Folder, folder);
			if (name == null || dir == null || !Directory.Exists(dir)) return null;
			return Directory.EnumerateFiles(dir).FirstOrDefault(f => string.Equals(System.IO.Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
		}

		// A value of values[-lang]/*.xml: kind "string", "color", "dimen", "bool", "integer".
		internal static string Value(string kind, string name)
		{
			var lang = Resources.System.Locale?.Language;
			return Values(kind, "values-" + lang).TryGetValue(name, out var v) || Values(kind, "values").TryGetValue(name, out v) ? v : null;
		}

		static Dictionary<string, string> Values(string kind, string folder)
		{
			lock (s_Numbers)
			{
				if (s_Values.TryGetValue(kind + "|" + folder, out var d)) return d;
				d = s_Values[kind + "|" + folder] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				var dir = Folder == null ? null : System.IO.Path.Combine(Folder, folder);
				if (dir != null && Directory.Exists(dir))
					foreach (var file in Directory.EnumerateFiles(dir, "*.xml"))
						foreach (var e in XDocument.Load(file).Root.Elements())
							if ((e.Name.LocalName == kind || (e.Name.LocalName == "item" && (string)e.Attribute("type") == kind)) && e.Attribute("name") != null)
								d[(string)e.Attribute("name")] = Unescape(string.Concat(e.Nodes().Select(n => n is XText t ? t.Value : n.ToString())));
				return d;
			}
		}

		static string Unescape(string s)
		{
			s = s.Trim();
			if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
			return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\t", "\t");
		}

		// An attribute value with @string/... resolved.
		internal static string Text(string value)
		{
			var r = ParseReference(value);
			return r == null ? value : r.Value.Kind == "String" ? Value("string", r.Value.Name) ?? r.Value.Name : value;
		}
	}

	public class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources();
		public Configuration Configuration { get; } = new Configuration();
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
		// The locale the values are read in: the configuration's, once UpdateConfiguration applies it.
		internal Java.Util.Locale Locale { get; private set; } = Java.Util.Locale.Default;
		/// <summary>
		/// Only the locale and screen layout are copied and the metrics are ignored, where Android
		/// applies both in full.
		/// </summary>
		public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
		{
			if (config != null && config != Configuration) { Configuration.Locale = config.Locale; Configuration.ScreenLayout = config.ScreenLayout; }
			// The app's language becomes the default locale.
			if (config?.Locale != null) Java.Util.Locale.Default = Locale = config.Locale;
		}

		public string GetString(int id)
		{
			var name = AppResources.NameOf("String", id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
			// A known name with no value in any values folder gives the name itself here, where
			// Android throws NotFoundException.
			return AppResources.Value("string", name) ?? name;
		}
		public string GetString(int id, params Java.Lang.Object[] args) => Format(GetString(id), args);

		// Java format strings: %s, %d, %1$s, %.2f...
		internal static string Format(string format, Java.Lang.Object[] args)
		{
			// Width and flags are ignored, %S is not upper-cased, and a missing argument gives an
			// empty string. Java's formatter pads, upper-cases and throws in those cases. For
			// example, "%S" with "ab" gives "ab" here.
			int next = 0;
			return global::System.Text.RegularExpressions.Regex.Replace(format, @"%(?:(\d+)\$)?([-#+ 0,(]*\d*(?:\.(\d+))?)([sdfS%])", m =>
			{
				if (m.Groups[4].Value == "%") return "%";
				int i = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
				var v = i < args.Length ? Java.Lang.Object.Unwrap(args[i]) : null;
				if (m.Groups[4].Value == "f" && v != null)
					return Convert.ToDouble(v).ToString("F" + (m.Groups[3].Success ? m.Groups[3].Value : "6"), CultureInfo.InvariantCulture);
				return Convert.ToString(v, CultureInfo.InvariantCulture);
			});
		}

		public Color GetColor(int id)
		{
			var v = AppResources.Value("color", AppResources.NameOf("Color", id) ?? "");
			while (v != null && AppResources.ParseReference(v) is var r && r != null) v = AppResources.Value("color", r.Value.Name);
			// An unknown id gives black here, where Android throws NotFoundException.
			return v == null ? Color.Black : Color.ParseColor(v);
		}
		public float GetDimension(int id)
		{
			var v = AppResources.Value("dimen", AppResources.NameOf("Dimension", id) ?? "");
			var m = v == null ? null : global::System.Text.RegularExpressions.Regex.Match(v, @"^\s*(-?[\d.]+)\s*(dp|dip|sp|px|pt)?");
			// sp and pt are both multiplied by Density here, and an unknown id gives 0. Android
			// scales sp by the font scale and pt by 1/72 inch, and throws on an unknown id. For
			// example, "12pt" at density 3 gives 36 here.
			return m != null && m.Success ? float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * (m.Groups[2].Value == "px" ? 1 : DisplayMetrics.Density) : 0;
		}
		/// <summary>
		/// Android also makes any non-zero size at least one pixel, so 0.4 gives 1 there, but it
		/// rounds to 0 here.
		/// </summary>
		public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
		/// <summary>
		/// Always a blank GradientDrawable, where Android builds the drawable the resource
		/// describes and throws on an unknown id.
		/// </summary>
		public Drawable GetDrawable(int id) => new GradientDrawable { ResourceName = AppResources.NameOf("Drawable", id) ?? AppResources.NameOf("Mipmap", id) };

		public class NotFoundException : Exception { public NotFoundException(string m) : base(m) { } }
	}

	public enum ScreenLayout { SizeMask = 0x0f, SizeNormal = 2, SizeLarge = 3 }

	public class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
		public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
	}

	public class ColorStateList : Java.Lang.Object
	{
		public static ColorStateList ValueOf(Color c) => new ColorStateList();
	}

	public class AssetManager : Java.Lang.Object { }
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 3;
	}
}
