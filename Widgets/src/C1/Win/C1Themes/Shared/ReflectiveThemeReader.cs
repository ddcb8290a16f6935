/*
 * Gives typed access to a theme object whose type is known only at run time. The constructor looks
 * up named instance methods once, public or not and by exact parameter types, on the object's
 * runtime type. Each accessor invokes the matching MethodInfo with a path and casts the boxed
 * result. Most OrDefault variants first call HasValue and return the supplied default when it is
 * false. GetFontOrDefault instead passes the default to a two-parameter GetFont overload. A lookup
 * that finds nothing leaves its field null. Only GetBackgroundBrushOrDefault, ApplyThemeToObject
 * and ApplyThemeToControlTree check for null; every other accessor throws when its method is
 * absent. Background brushes arrive as strings and are parsed with ThemeBrush.TryParse.
 */
#pragma warning disable 436

#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared.Utils;
using System.Reflection;
using System.Runtime.CompilerServices;

#endregion

namespace C1.Win.C1Themes.Shared
{
	/// <summary>
	/// Wrapper that reads theme values from a theme object through reflection
	/// </summary>
	internal class ReflectiveThemeReader
	{
		#region Fields (private)

		/// <summary>
		/// The target of every Invoke call; it is set once in the constructor.
		/// </summary>
		private object _extendedThemeObject;

		// methods from Extender class
		private MethodInfo _methodHasValue;
		/// <summary>
		/// Each MethodInfo is null when the theme type has no method with that name and exact
		/// parameter list.
		/// </summary>
		private MethodInfo _methodGetBool;
		private MethodInfo _methodGetInt;
		private MethodInfo _methodGetDouble;
		private MethodInfo _methodGetColor;
		private MethodInfo _methodGetImage;
		private MethodInfo _methodGetBlend;
		private MethodInfo _methodGetString;
		private MethodInfo _methodGetPoint;
		private MethodInfo _methodGetEnumStr;
		private MethodInfo _methodGetFont;
		private MethodInfo _methodGetFontStr;
		private MethodInfo _methodGetColorBlend;
		private MethodInfo _methodGetPadding;
		// methods from extended Theme class
		private MethodInfo _methodIsEmpty;
		private MethodInfo _methodIsTreeEmpty;
		private MethodInfo _methodGetBackgroundBrushStr;
		private MethodInfo _methodApplyThemeToObject;
		private MethodInfo _methodApplyThemeToControlTree;
		private MethodInfo _methodIsHidden;

		/// <summary>
		/// The single-string signature used by most lookups, so an overload taking a different
		/// parameter type will not match.
		/// </summary>
		private static readonly Type[] strParam = new Type[] { typeof(string) };
		private Version _formatVersion;

		#endregion

		#region Ctor

		/// <summary>
		/// Calling GetType on a null argument throws, so a theme object is required.
		/// </summary>
		public ReflectiveThemeReader(object extendedThemeObject)
		{
			_extendedThemeObject = extendedThemeObject;

			var thisType = _extendedThemeObject.GetType();
			_methodHasValue = thisType.GetMethod("HasValue", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetBool = thisType.GetMethod("GetBool", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetInt = thisType.GetMethod("GetInt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetDouble = thisType.GetMethod("GetDouble", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetColor = thisType.GetMethod("GetColor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetFont = thisType.GetMethod("GetFont", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			// The (string, Font) overload of GetFont, used only by GetFontOrDefault.
			_methodGetFontStr = thisType.GetMethod("GetFont", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(string), typeof(Font) }, null);
			_methodGetImage = thisType.GetMethod("GetImage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetEnumStr = thisType.GetMethod("GetEnumStr", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetBlend = thisType.GetMethod("GetBlend", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetString = thisType.GetMethod("GetString", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetPoint = thisType.GetMethod("GetPoint", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodGetColorBlend = thisType.GetMethod("GetColorBlend", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);

			_methodGetBackgroundBrushStr = thisType.GetMethod("GetBackgroundBrushStr", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodApplyThemeToObject = thisType.GetMethod("ApplyThemeToObject", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(object) }, null);
			_methodApplyThemeToControlTree = thisType.GetMethod("ApplyThemeToControlTree", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Control), typeof(Predicate<Control>) }, null);

			_methodIsEmpty = thisType.GetMethod("IsEmpty", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodIsTreeEmpty = thisType.GetMethod("IsTreeEmpty", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			// Padding values come from the theme's GetThickness method.
			_methodGetPadding = thisType.GetMethod("GetThickness", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);
			_methodIsHidden = thisType.GetMethod("IsHidden", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, strParam, null);

			// check for Theme.FormatVersion property
			var vi = thisType.GetProperty("FormatVersion", BindingFlags.Static | BindingFlags.Public);
			// Reads a public static FormatVersion property on the theme type; without it the theme
			// is treated as Version10.
			if (vi != null)
				this._formatVersion = (Version)vi.GetValue(null, null);
			else
				this._formatVersion = ThemeVersions.Version10;
		}

		#endregion

		#region Methods (public)

		/// <summary>
		/// Invoke wraps exceptions thrown by the theme method in TargetInvocationException, and
		/// each unboxing cast throws if the method returns another type.
		/// </summary>
		public Boolean IsEmpty(String path) { return (Boolean)_methodIsEmpty.Invoke(_extendedThemeObject, new object[] { path }); }
		public Boolean IsTreeEmpty(String path) { return (Boolean)_methodIsTreeEmpty.Invoke(_extendedThemeObject, new object[] { path }); }
		public Boolean HasValue(String path) { return (Boolean)_methodHasValue.Invoke(_extendedThemeObject, new object[] { path }); }
		public Padding GetThickness(String path) { return (Padding)_methodGetPadding.Invoke(_extendedThemeObject, new object[] { path }); }
		/// <summary>
		/// Calls the MethodInfo directly rather than GetThickness, with the same result.
		/// </summary>
		public Padding GetThicknessOrDefault(String path, Padding def) { if (HasValue(path)) return (Padding)_methodGetPadding.Invoke(_extendedThemeObject, new object[] { path }); else return def; }
		public Boolean GetBool(String path) { return (Boolean)_methodGetBool.Invoke(_extendedThemeObject, new object[] { path }); }
		public Boolean GetBoolOrDefault(String path, Boolean def) { if (HasValue(path)) return GetBool(path); else return def; }
		public Int32 GetInt(String path) { return (Int32)_methodGetInt.Invoke(_extendedThemeObject, new object[] { path }); }
		public Int32 GetIntOrDefault(String path, Int32 def) { if (HasValue(path)) return GetInt(path); else return def; }
		public Double GetDouble(String path) { return (Double)_methodGetDouble.Invoke(_extendedThemeObject, new object[] { path }); }
		public Double GetDoubleOrDefault(String path, Double def) { if (HasValue(path)) return GetDouble(path); else return def; }
		public Color GetColor(String path) { return (Color)_methodGetColor.Invoke(_extendedThemeObject, new object[] { path }); }
		public Color GetColorOrDefault(String path, Color def) { if (HasValue(path)) return GetColor(path); else return def; }
		/// <summary>
		/// Treats Transparent and Empty like a missing value. For example, a path holding
		/// Color.Transparent yields def.
		/// </summary>
		public Color GetNonTransparentColorOrDefault(String path, Color def) { if (!HasValue(path)) return def; var c = GetColor(path); if (c == Color.Transparent || c == Color.Empty) return def; else return c; }
		public String GetEnumString(String path) { return (String)_methodGetEnumStr.Invoke(_extendedThemeObject, new object[] { path }); }
		public String GetEnumStringOrDefault(String path, String def) { if (HasValue(path)) return GetEnumString(path); else return def; }
		/// <summary>
		/// Any failure after HasValue returns def, including a null or unknown name, or a failure
		/// inside GetEnumString itself. Enum.Parse is case-sensitive and also accepts numeric
		/// strings.
		/// </summary>
		public T GetEnumOrDefault<T>(String path, T def)
		{
			if (!HasValue(path)) return def;
			try
			{
				var t = GetEnumString(path);
				return (T)Enum.Parse(typeof(T), t);
			}
			catch
			{
				return def;
			}
		}
		public Font GetFont(String path) { return (Font)_methodGetFont.Invoke(_extendedThemeObject, new object[] { path }); }
		/// <summary>
		/// Skips HasValue, so the handling of a missing value is left to the theme's own overload.
		/// </summary>
		public Font GetFontOrDefault(String path, Font def) { return (Font)_methodGetFontStr.Invoke(_extendedThemeObject, new object[] { path, def }); }
		public Image GetImage(String path) { return (Image)_methodGetImage.Invoke(_extendedThemeObject, new object[] { path }); }
		public Image GetImageOrDefault(String path, Image def) { if (HasValue(path)) return GetImage(path); else return def; }
		public Blend GetBlend(String path) { return (Blend)_methodGetBlend.Invoke(_extendedThemeObject, new object[] { path }); }
		public Blend GetBlendOrDefault(String path, Blend def) { if (HasValue(path)) return GetBlend(path); else return def; }
		public ColorBlend GetColorBlend(String path) { return (ColorBlend)_methodGetColorBlend.Invoke(_extendedThemeObject, new object[] { path }); }
		public ColorBlend GetColorBlendOrDefault(String path, ColorBlend def) { if (HasValue(path)) return GetColorBlend(path); else return def; }
		public String GetString(String path) { return (String)_methodGetString.Invoke(_extendedThemeObject, new object[] { path }); }
		public String GetStringOrDefault(String path, String def) { if (HasValue(path)) return GetString(path); else return def; }
		public Point GetPoint(String path) { return (Point)_methodGetPoint.Invoke(_extendedThemeObject, new object[] { path }); }
		public Point GetPointOrDefault(String path, Point def) { if (HasValue(path)) return GetPoint(path); else return def; }

		/// <summary>
		/// Missing method, null or empty string, or unparsable text all give def. Each call parses
		/// anew and returns a new brush instance.
		/// </summary>
		public ThemeBrush GetBackgroundBrushOrDefault(String path, ThemeBrush def)
		{
			if (this._methodGetBackgroundBrushStr == null)
				return def;

			var s = (String)this._methodGetBackgroundBrushStr.Invoke(_extendedThemeObject, new object[] { path });
			if (String.IsNullOrEmpty(s))
				return def;
			ThemeBrush result;
			if (!ThemeBrush.TryParse(s, out result))
				return def;
			return result;
		}
		public Boolean IsHidden(String path) { return (Boolean)_methodIsHidden.Invoke(_extendedThemeObject, new object[] { path }); }

		/// <summary>
		/// Returns false when the method is absent, which the caller cannot tell apart from the
		/// theme returning false.
		/// </summary>
		public Boolean ApplyThemeToObject(object destObject)
		{
			if (this._methodApplyThemeToObject == null)
				return false;
			else
				return (Boolean)_methodApplyThemeToObject.Invoke(_extendedThemeObject, new object[] { destObject });
		}
		/// <summary>
		/// A null predicate is passed through to the theme method unchanged.
		/// </summary>
		public void ApplyThemeToControlTree(Control ctlRoot) { ApplyThemeToControlTree(ctlRoot, null); }
		public void ApplyThemeToControlTree(Control ctlRoot, Predicate<Control> handling)
		{
			if (this._methodApplyThemeToControlTree == null)
				return;
			else
				_methodApplyThemeToControlTree.Invoke(_extendedThemeObject, new object[] { ctlRoot, handling });
		}

		/// <summary>
		/// Captured once in the constructor.
		/// </summary>
		public Version GetFormatVersion() { return this._formatVersion; }

		#endregion

	} // class ReflectiveThemeReader

} // namespace C1.Win.C1Themes.Shared
