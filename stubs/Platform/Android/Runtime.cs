// Stand-in for Mono.Android's Java bridge (Java.Lang, Java.IO, Java.Util) and Android.Runtime: Java
// objects are plain .NET objects; a boxed value (Tag = 3, (int)Tag) is kept as its .NET value.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		internal object m_Value;
		public void Dispose() { Dispose(true); }
		protected virtual void Dispose(bool disposing) { }
		public override string ToString() => m_Value != null ? m_Value.ToString() : base.ToString();
		public static Object Wrap(object v) => v as Object ?? (v == null ? null : new Object { m_Value = v });
		public static object Unwrap(Object o) => o == null ? null : o.m_Value ?? o;
		public static implicit operator Object(int v) => Wrap(v);
		public static implicit operator Object(long v) => Wrap(v);
		public static implicit operator Object(bool v) => Wrap(v);
		public static implicit operator Object(double v) => Wrap(v);
		public static implicit operator Object(string v) => Wrap(v);
		public static explicit operator int(Object o) => Convert.ToInt32(o.m_Value);
		public static explicit operator long(Object o) => Convert.ToInt64(o.m_Value);
		public static explicit operator bool(Object o) => Convert.ToBoolean(o.m_Value);
		public static explicit operator double(Object o) => Convert.ToDouble(o.m_Value);
		public static explicit operator string(Object o) => o?.ToString();
	}

	public interface ICharSequence { }

	public class String : Object, ICharSequence
	{
		public String(string s) { m_Value = s ?? ""; }
	}

	public class Class : Object
	{
		public Type Type;
		public static Class FromType(Type t) => new Class { Type = t };
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path) { Path = path; }
		public File(File dir, string name) : this(System.IO.Path.Combine(dir.Path, name)) { }
		public File(string dir, string name) : this(System.IO.Path.Combine(dir, name)) { }
		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
		public string Name => System.IO.Path.GetFileName(Path);
		public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
		/// <summary>
		/// Unlike Java, whose mkdirs() returns false when the folder already exists or cannot be
		/// made, this always returns true; a failure surfaces as the exception from
		/// Directory.CreateDirectory.
		/// </summary>
		public bool Mkdirs() { System.IO.Directory.CreateDirectory(Path); return true; }
		public override string ToString() => Path;
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public Locale(string language, string country = "") { m_Value = country == "" ? language : language + "_" + country; }
		static Locale s_Default = FromCulture(System.Globalization.CultureInfo.CurrentCulture);
		// The device's locale; .NET's current culture follows it, as on Mono.Android.
		public static Locale Default
		{
			get => s_Default;
			set
			{
				s_Default = value;
				var culture = System.Globalization.CultureInfo.GetCultureInfo(value.ToString().Replace('_', '-'));
				System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
				System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CurrentUICulture = culture;
			}
		}
		static Locale FromCulture(System.Globalization.CultureInfo c) => c.Name.Contains("-")
			? new Locale(c.TwoLetterISOLanguageName, c.Name.Substring(c.Name.IndexOf('-') + 1)) : new Locale("en", "GB");
		public string Language => ToString().Split('_')[0];
	}
}

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class GeneratedEnumAttribute : Attribute { }

	public static class Extensions
	{
		/// <summary>
		/// A value that is neither a T nor wraps one gives null here, unlike Mono.Android's
		/// JavaCast, which throws InvalidCastException.
		/// </summary>
		public static T JavaCast<T>(this Java.Lang.Object o) where T : class => o as T ?? Java.Lang.Object.Unwrap(o) as T;
	}
}
