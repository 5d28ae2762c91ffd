// Stand-in for Android.Graphics and Android.Graphics.Drawables: colours are real values; bitmaps and
// drawables are blank placeholders with a size (a written picture is an empty JPEG).
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
	public struct Color
	{
		public Color(int r, int g, int b, int a = 255) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
		public byte R, G, B, A;
		public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
		public static Color FromArgb(int argb) => new Color((argb >> 16) & 255, (argb >> 8) & 255, argb & 255, (argb >> 24) & 255);
		public static implicit operator int(Color c) => c.ToArgb();
		public static Color Black => new Color(0, 0, 0);
		public static Color White => new Color(255, 255, 255);
		public static Color Green => new Color(0, 255, 0);
		public static Color Gray => new Color(136, 136, 136);
		// "#RRGGBB", "#AARRGGBB", "#RGB"
		public static Color ParseColor(string s)
		{
			var h = (s ?? "").Trim().TrimStart('#');
			// Three- and four-digit forms are widened digit by digit here, so "#F0A" reads as
			// FF00AA. Android's ParseColor rejects these short forms and accepts colour names such
			// as "red", which throw here.
			if (h.Length == 3 || h.Length == 4) h = string.Concat(System.Linq.Enumerable.Select(h, c => new string(c, 2)));
			if (h.Length == 6) h = "FF" + h;
			if (h.Length != 8 || !uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) throw new ArgumentException("Unknown color: " + s);
			return FromArgb(unchecked((int)v));
		}
		public override string ToString() => "#" + ((uint)ToArgb()).ToString("X8");
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1 }

	public class Typeface : Java.Lang.Object
	{
		public static Typeface Default { get; } = new Typeface();
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager assets, string path) => new Typeface();
	}

	public class Bitmap : Java.Lang.Object
	{
		static readonly byte[] s_BlankJpeg = { 0xFF, 0xD8, 0xFF, 0xD9 };
		public Bitmap(int width, int height) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
		/// <summary>
		/// Ignores format and quality and always writes the same four-byte empty JPEG, where
		/// Android encodes the bitmap's pixels.
		/// </summary>
		public bool Compress(CompressFormat format, int quality, Stream stream) { stream.Write(s_BlankJpeg, 0, s_BlankJpeg.Length); return true; }
		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);
		public static Bitmap CreateBitmap(Bitmap source) => new Bitmap(source.Width, source.Height);
		public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height);
		/// <summary>
		/// Only a net quarter-turn rotation counts here, swapping width and height, where Android
		/// applies the whole matrix, scaling included.
		/// </summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) =>
			m != null && m.Rotated ? new Bitmap(height, width) : new Bitmap(width, height);
		internal static void WriteBlank(string path)
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
			File.WriteAllBytes(path, s_BlankJpeg);
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			public static readonly CompressFormat Jpeg = new CompressFormat();
		}
		public sealed class Config : Java.Lang.Object
		{
			public static readonly Config Argb8888 = new Config(), Rgb565 = new Config();
		}
	}

	// Every picture decodes to a blank 640x480 bitmap (a missing file or no bytes to null).
	public static class BitmapFactory
	{
		const int W = 640, H = 480;
		static Bitmap Decode(bool any, Options o)
		{
			// Any existing file, or any non-null array with a positive length, decodes to 640x480
			// divided by the sample size, whatever it holds. Android reads the real size and gives
			// null for data that is not an image.
			if (!any) return null;
			int s = Math.Max(1, o?.InSampleSize ?? 1);
			if (o != null) { o.OutWidth = W / s; o.OutHeight = H / s; if (o.InJustDecodeBounds) return null; }
			return new Bitmap(W / s, H / s);
		}
		public static Bitmap DecodeFile(string path) => Decode(File.Exists(path), null);
		public static Bitmap DecodeFile(string path, Options o) => Decode(File.Exists(path), o);
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => Decode(data != null && length > 0, null);
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options o) => Decode(data != null && length > 0, o);
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas() { }
		public Canvas(Bitmap b) { }
		public bool ClipPath(Path p) => true;
		public void DrawBitmap(Bitmap b, Rect src, Rect dst, Paint p) { }
	}

	public class Paint : Java.Lang.Object
	{
	}

	public class Path : Java.Lang.Object
	{
		public void AddCircle(float x, float y, float radius, Direction dir) { }
		public sealed class Direction : Java.Lang.Object { public static readonly Direction Ccw = new Direction(); }
	}

	public class Matrix : Java.Lang.Object
	{
		float m_Degrees;
		internal bool Rotated => ((int)Math.Round(m_Degrees) % 180 + 180) % 180 == 90;
		public bool PostRotate(float degrees) { m_Degrees += degrees; return true; }
	}

	public class Point : Java.Lang.Object
	{
		public Point() { }
		public Point(int x, int y) { X = x; Y = y; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public class Rect : Java.Lang.Object
	{
		public Rect() { }
		public Rect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; }
		public int Left, Top, Right, Bottom;
		public int Width() => Right - Left;
		public int Height() => Bottom - Top;
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object { public static readonly Mode Clear = new Mode(), SrcAtop = new Mode(); }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public int IntrinsicWidth { get; protected set; }
		public int IntrinsicHeight { get; protected set; }
		public Drawable Mutate() => this;
		public void InvalidateSelf() { }
		public void SetColorFilter(Color c, PorterDuff.Mode mode) { }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color c) { Color = c; }
		public Color Color { get; }
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap b) { Bitmap = b; }
		public Bitmap Bitmap { get; }
	}

	// What Resources.GetDrawable gives for any drawable: a shape whose colour and size callers set.
	public class GradientDrawable : Drawable
	{
		public string ResourceName { get; internal set; }
		public Color Color { get; private set; }
		public void SetColor(Color c) => Color = c;
		public void SetColor(int argb) => Color = Color.FromArgb(argb);
		public void SetStroke(int width, Color c) { }
		public void SetSize(int width, int height) { IntrinsicWidth = width; IntrinsicHeight = height; }
	}

}
