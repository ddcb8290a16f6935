/*
 * Describes theme brushes as small objects that can be copied, compared, turned into GDI+ brushes
 * and round-tripped through a text form. A static registry maps each registered wrapper type to an
 * id string, and each id string back to a factory. Serialize writes the id first and then the
 * subclass state. TryParse reads the id, builds an empty instance through the matching factory and
 * lets ReadState consume the remaining parts, so ReadState must read parts in the same order
 * WriteState writes them. CreateCopy needs each concrete type to have a public parameterless
 * constructor.
 */
using System;
using System.Drawing.Drawing2D;
using C1.Win.C1Themes.Shared.Utils;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;

namespace C1.Win.C1Themes.Shared
{
	#region BrushWrapper

	/// <summary>
	/// Base class -wrapper for Brush
	/// </summary>
	internal abstract class ThemeBrush : ICloneable
	{
		#region static brush factories

		/// <summary>
		/// Produces a default-state instance; TryParse fills it afterwards through ReadState.
		/// </summary>
		private delegate ThemeBrush BrushFactory();

		/// <summary>
		/// Filled together with s_Str2FactoryFunc in RegisterClass, so the two maps stay inverse:
		/// type to id for Serialize, id to factory for TryParse.
		/// </summary>
		private static Dictionary<Type, String> s_Type2Str;
		private static Dictionary<String, BrushFactory> s_Str2FactoryFunc;

		static ThemeBrush()
		{
			s_Type2Str = new Dictionary<Type, String>();
			s_Str2FactoryFunc = new Dictionary<String, BrushFactory>();

			RegisterClass(typeof(ThemeSolidBrush), "ThemeSolidBrush", delegate() { return new ThemeSolidBrush(); });
			RegisterClass(typeof(LinearGradient), "ThemeTwoColorLinearBrush", delegate() { return new LinearGradient(); });
			RegisterClass(typeof(LinearColorBlendGradient), "ThemeMultiColorLinearBrush", delegate() { return new LinearColorBlendGradient(); });
			RegisterClass(typeof(PathGradient), "ThemeTwoColorRadialBrush", delegate() { return new PathGradient(); });
			RegisterClass(typeof(PathInterpolatedGradient), "ThemeMultiColorRadialBrush", delegate() { return new PathInterpolatedGradient(); });
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated type or id, so each type and each id can be
		/// registered only once.
		/// </summary>
		private static void RegisterClass(Type type, String idString, BrushFactory factoryFunc)
		{
			s_Type2Str.Add(type, idString);
			s_Str2FactoryFunc.Add(idString, factoryFunc);
		}

		#endregion

		#region members

		protected abstract void WriteState(SettingsStream p);
		protected abstract Boolean ReadState(SettingsStream p);
		#endregion

		#region members
		public ThemeBrush CreateCopy()
		{
			// Activator.CreateInstance builds the runtime type through its public parameterless
			// constructor, and CopyFrom then copies the state into it.
			var clone = (ThemeBrush)Activator.CreateInstance(this.GetType());
			clone.CopyFrom(this);
			return clone;
		}

		public abstract void CopyFrom(ThemeBrush source);

		public abstract Brush CreateBrush(Rectangle boundRect);

		/// <summary>
		/// Throws KeyNotFoundException if the runtime type was never registered in the static
		/// constructor.
		/// </summary>
		public String Serialize()
		{
			var p = new SettingsStream();
			p.AddParam(s_Type2Str[this.GetType()]);
			this.WriteState(p);
			return p.ResultString;
		}

		/// <summary>
		/// Returns false with a null result on invalid data, an unknown id or a failing ReadState;
		/// a partly read instance is dropped.
		/// </summary>
		public static bool TryParse(string s, out ThemeBrush result)
		{
			result = null;
			var p = new SettingsStream(s);

			if (!p.IsValidDataWithMorePartsAvailable())
				return false;
			BrushFactory factoryFunc;
			if (!s_Str2FactoryFunc.TryGetValue(p.ReadDataPart(), out factoryFunc))
				return false;
			var back = factoryFunc();
			if (!back.ReadState(p))
				return false;
			result = back;
			return true;
		}
		#endregion

		#region ICloneable implementation
		Object ICloneable.Clone()
		{
			return CreateCopy();
		}
		#endregion

		#region overrides

		/// <summary>
		/// Two nulls are equal and a single null is unequal; otherwise it defers to the subclass
		/// Equals override.
		/// </summary>
		public static Boolean AreEqual(ThemeBrush a, ThemeBrush b)
		{
			if (a == null && b == null)
				return true;
			if (a == null && b != null)
				return false;
			if (a != null && b == null)
				return false;
			return a.Equals(b);
		}

		public abstract Boolean IsGradient();

		#endregion

	} // class ThemeBrush
		#endregion

	#region SolidBrushWrapper

	/// <summary>
	/// Wrapper for Brush - for single solid color background
	/// </summary>
	internal class ThemeSolidBrush : ThemeBrush
	{
		#region const
		private static readonly Color DEFAULT_COLOR = Color.Transparent;
		#endregion

		#region members

		/// <summary>
		/// Transparent by default, which CreateBrush treats as "no brush".
		/// </summary>
		private Color _color = DEFAULT_COLOR;

		public ThemeSolidBrush() { }
		public ThemeSolidBrush(Color color)
		{
			this._color = color;
		}
		#endregion

		#region overrides

		protected override void WriteState(SettingsStream p)
		{
			p.AddParam(SettingsSerializer.ToParsableString(this._color));
		}

		protected override Boolean ReadState(SettingsStream p)
		{
			if (!p.IsValidDataWithMorePartsAvailable())
				return false;

			if (!SettingsSerializer.TryParse(p.ReadDataPart(), out this._color))
				return false;

			return true;
		}

		/// <summary>
		/// A source of another type is ignored, leaving this color unchanged.
		/// </summary>
		public override void CopyFrom(ThemeBrush source)
		{
			var src = source as ThemeSolidBrush;
			if (src == null)
				return;
			this._color = src._color;
		}

		/// <summary>
		/// Returns null for an empty color or for Color.Transparent, so callers must handle a null
		/// brush. Color equality also compares the name, so an unnamed color with zero alpha is not
		/// caught here.
		/// </summary>
		public override Brush CreateBrush(Rectangle boundRect)
		{
			if (_color.IsEmpty || _color == Color.Transparent)
				return null;
			return new SolidBrush(GetSolidColor());
		}

		public override Boolean IsGradient()
		{
			return false;
		}

		public override Int32 GetHashCode()
		{
			return this._color.GetHashCode();
		}

		/// <summary>
		/// Compares ARGB values only, so a named color and an unnamed color with the same ARGB
		/// compare equal.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
			var br = obj as ThemeSolidBrush;
			return br != null && this._color.ToArgb() == br._color.ToArgb();
		}
		#endregion

		#region accessors

		public Color GetSolidColor() { return _color; }
		public void SetSolidColor(Color value) { this._color = value; }

		#endregion
	} // class ThemeSolidBrush
		#endregion

	#region GradientBrushWrapper
	/// <summary>
	/// Base class for gradient brushes.
	/// </summary>
	internal abstract class ThemeGradientBrush : ThemeBrush
	{
		public override Boolean IsGradient() { return true; }
	}
	#endregion

	#region LinearBrushWrapper

	/// <summary>
	/// Base class for brushes - linear gradient
	/// </summary>
	internal abstract class ThemeLinearGradientBrushBase : ThemeGradientBrush
	{
		#region const
		private const Boolean DEFAULT_IS_SCALED = true;
		private const Single DEFAULT_ANGLE = 0f;
		#endregion

		#region members

		private Boolean _isScaled = DEFAULT_IS_SCALED;
		private Single _angle;

		public Boolean GetIsScaled() { return _isScaled; }
		public void SetIsScaled(Boolean value) { _isScaled = value; }
		public Single GetAngle() { return _angle; }
		public void SetAngle(Single value) { _angle = value; }

		/// <summary>
		/// Writes the scaled flag and then the angle in invariant culture, the order ReadState
		/// expects.
		/// </summary>
		protected override void WriteState(SettingsStream p)
		{
			p.AddParam(SettingsSerializer.ToParsableString(this._isScaled));
			p.AddParam(this._angle.ToString(CultureInfo.InvariantCulture));
		}

		protected override Boolean ReadState(SettingsStream p)
		{
			if (!p.IsValidDataWithMorePartsAvailable())
				return false;
			if (!SettingsSerializer.TryParse(p.ReadDataPart(), out this._isScaled))
				return false;
			if (!p.IsValidDataWithMorePartsAvailable())
				return false;
			// Invariant culture matches the form WriteState produces, for example "45.5", whatever
			// the current culture.
			if (!Single.TryParse(p.ReadDataPart(), NumberStyles.Any, CultureInfo.InvariantCulture, out _angle))
				return false;
			return true;
		}
		#endregion

		#region overrides

		/// <summary>
		/// Copies only the two base fields, and only from another linear-gradient wrapper; any
		/// other source is ignored.
		/// </summary>
		public override void CopyFrom(ThemeBrush source)
		{
			var src = source as ThemeLinearGradientBrushBase;
			if (src == null)
				return;
			this._isScaled = src._isScaled;
			this._angle = src._angle;
		}
		#endregion
	} // class ThemeLinearGradientBrushBase
		#endregion
}
