// Stand-in for android.content.res of Mono.Android: the app's resources and assets on the headless
// device. They are the files the app ships, copied beside the program: res/ (values, layouts,
// drawables, fonts) and assets/. A resource id is mapped to its type and name through the app's
// Resource class (the one its ResourceDesigner attribute names), as aapt's table does on a device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources ();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		/// <summary>
		/// defPackage is ignored and only the app's own Resource class is searched, so a framework
		/// resource name gives 0 here, where Android would find its id.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage) => ResourceTable.IdOf (defType, name);

		public int GetDimensionPixelSize (int id)
		{
			var value = ResourceTable.Value (id, "dimen");
			// Math.Round rounds halves to even and lets a small positive size become 0, while
			// Android rounds halves up and gives at least 1 for any nonzero size, so 2.5 gives 2
			// here but 3 on Android.
			return (int) Math.Round (ResourceTable.ToPixels (value, DisplayMetrics));
		}

		public Color GetColor (int id) => ResourceTable.ParseColor (ResourceTable.Value (id, "color"));

		/// <summary>A drawable resource: a colour, or the shape or image file the app ships.</summary>
		public Drawable GetDrawable (int id)
		{
			if (id == Android.Resource.Color.Transparent)
				return new ColorDrawable (Color.Transparent);
			var (type, name) = ResourceTable.NameOf (id);
			if (type == "color")
				return new ColorDrawable (GetColor (id));
			var file = ResourceTable.File (type, name) ?? throw new NotFoundException ($"Resource ID #0x{id:x}");
			return new ResourceDrawable (file);
		}

		internal Typeface GetFont (int id)
		{
			var (type, name) = ResourceTable.NameOf (id);
			return new Typeface (ResourceTable.File (type, name) ?? throw new NotFoundException ($"Font resource ID #0x{id:x} could not be retrieved."));
		}

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public partial class NotFoundException : Java.Lang.Exception
		{
			public NotFoundException (string name)
				: base (name)
			{
			}
		}

		/// <summary>A drawable file of the app (a shape, a selector, an image); nothing draws it.</summary>
		sealed class ResourceDrawable : Drawable
		{
			public ResourceDrawable (string file)
			{
				File = file;
			}

			public string File { get; }

			public override int Opacity => -3;

			public override void Draw (Canvas canvas)
			{
			}

			public override void SetAlpha (int alpha)
			{
			}

			public override void SetColorFilter (ColorFilter colorFilter)
			{
			}
		}
	}

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public partial class ColorStateList : Java.Lang.Object
	{
		ColorStateList (Color color)
		{
			DefaultColor = color;
		}

		public Color DefaultColor { get; }

		public static ColorStateList ValueOf (Color color) => new ColorStateList (color);
	}

	/// <summary>The app's resource table: ids from its Resource class, values and files from res/.</summary>
	static class ResourceTable
	{
		static readonly string root = Path.Combine (AppContext.BaseDirectory, "res");
		static Dictionary<int, (string type, string name)> names;
		static Dictionary<(string type, string name), string> values;

		static readonly Dictionary<string, string> types = new Dictionary<string, string> {
			["Color"] = "color", ["Dimension"] = "dimen", ["Drawable"] = "drawable", ["Font"] = "font",
			["Id"] = "id", ["Layout"] = "layout", ["String"] = "string", ["Style"] = "style",
		};

		static Dictionary<int, (string type, string name)> Names {
			get {
				if (names != null)
					return names;
				var table = new Dictionary<int, (string, string)> ();
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute> ();
					if (designer == null || !designer.IsApplication)
						continue;
					foreach (var nested in assembly.GetType (designer.FullName, true).GetNestedTypes ()) {
						if (!types.TryGetValue (nested.Name, out var type))
							continue;
						foreach (var field in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral && f.FieldType == typeof (int)))
							table [(int) field.GetRawConstantValue ()] = (type, field.Name);
					}
				}
				return names = table;
			}
		}

		public static (string type, string name) NameOf (int id)
		{
			if (!Names.TryGetValue (id, out var name))
				throw new Resources.NotFoundException ($"Resource ID #0x{id:x}");
			return name;
		}

		public static int IdOf (string type, string name)
		{
			foreach (var entry in Names)
				if (entry.Value == (type, name))
					return entry.Key;
			return 0;
		}

		/// <summary>The file of a resource (res/type/name.*), or null.</summary>
		public static string File (string type, string name)
		{
			// Only the plain res/type folder and res/values are read, never qualified folders such
			// as drawable-hdpi or values-fr, so no variant is chosen by density or locale as on a
			// device.
			var folder = Path.Combine (root, type);
			return Directory.Exists (folder) ? Directory.EnumerateFiles (folder, name + ".*").FirstOrDefault () : null;
		}

		/// <summary>A value resource (colour, dimension, string) from res/values, references followed.</summary>
		public static string Value (int id, string expectedType)
		{
			var (type, name) = NameOf (id);
			if (type != expectedType)
				throw new Resources.NotFoundException ($"Resource ID #0x{id:x} type #{type} is not valid");
			return Value (type, name);
		}

		static string Value (string type, string name)
		{
			if (values == null) {
				var table = new Dictionary<(string, string), string> ();
				var folder = Path.Combine (root, "values");
				if (Directory.Exists (folder))
					foreach (var file in Directory.EnumerateFiles (folder, "*.xml"))
						foreach (var element in XDocument.Load (file).Root.Elements ())
							table [(element.Name.LocalName, (string) element.Attribute ("name"))] = element.Value.Trim ();
				values = table;
			}
			if (!values.TryGetValue ((type, name), out var value))
				throw new Resources.NotFoundException ($"{type}/{name}");
			return Resolve (value);
		}

		/// <summary>Follows a reference such as @string/name or @color/name to its value.</summary>
		public static string Resolve (string value)
		{
			if (value == null || !value.StartsWith ("@", StringComparison.Ordinal) || !value.Contains ('/'))
				return value;
			var parts = value.Substring (1).Split ('/');
			return Value (parts [0], parts [1]);
		}

		public static Color ParseColor (string value)
		{
			var hex = value.TrimStart ('#');
			// Short #RGB and #ARGB forms, which Android accepts, are not expanded here.
			if (hex.Length == 6)
				hex = "FF" + hex;
			return new Color (unchecked ((int) uint.Parse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture)));
		}

		/// <summary>A dimension (12dp, 14sp, 3px) in pixels.</summary>
		public static float ToPixels (string value, DisplayMetrics metrics)
		{
			var unit = new string (value.SkipWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			var number = float.Parse (value.Substring (0, value.Length - unit.Length), CultureInfo.InvariantCulture);
			switch (unit) {
			case "dp":
			case "dip":
				return number * metrics.Density;
			case "sp":
				return number * metrics.ScaledDensity;
			case "px":
			case "":
				return number;
			// The pt, in and mm units, which Android accepts, throw here.
			default:
				throw new FormatException ("Unsupported dimension " + value);
			}
		}
	}
}

namespace Android
{
	/// <summary>The framework's own resource ids (android.R).</summary>
	public sealed partial class Resource
	{
		public sealed partial class Color
		{
			public const int Transparent = 17170445;
		}

		public sealed partial class Id
		{
			public const int Button1 = 16908313;
			public const int Button2 = 16908314;
			public const int List = 16908298;
			public const int Message = 16908299;
			public const int Title = 16908310;
		}
	}

	public sealed partial class Manifest
	{
		public sealed partial class Permission
		{
			public const string Camera = "android.permission.CAMERA";
		}
	}
}
