using System;
using System.ComponentModel;

namespace Widgets.Framework
{
	[TypeConverter(typeof(ThicknessConverter))]
	internal struct Thickness
	{
		#region private fields
		int _left,
			_top,
			_right,
			_bottom;
		#endregion

		#region ctor
		///<summary>
		///Initializes a new instance of the <see cref="Thickness"/> structure with the needed individual thicknesses.
		///</summary>
		///
		///<param name="left">Thickness for the left side.</param>
		///<param name="top">Thickness for the top side.</param>
		///<param name="right">Thickness for the right side.</param>
		///<param name="bottom">Thickness for the bottom side.</param>
		public Thickness(int left, int top, int right, int bottom)
		{
			_left = left;
			_top = top;
			_right = right;
			_bottom = bottom;
		}

		///<summary>
		///Initializes a new instance of the <see cref="Thickness"/> structure with paired dimensions.
		///</summary>
		///<param name="left">Thickness for left and right sides.</param>
		///<param name="top">Thickness for top and bottom sides.</param>
		public Thickness(int left, int top)
			: this(left, top, left, top)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Thickness" /> structure and sets all the sides to specified value.
		/// </summary>
		/// <param name="value">The thickness for all sides.</param>
		public Thickness(int value)
			: this(value, value, value, value)
		{
		}
		#endregion

		#region Static Empty returns zero thicknesses.

		/// <summary>
		/// GetEmpty returns a copy of this value, so callers that change the result cannot alter
		/// the shared zero.
		/// </summary>
		private static Thickness s_empty = new Thickness(0, 0, 0, 0);

		///<summary>
		///Returns a zero-thickness object.
		///</summary>
		public static Thickness GetEmpty()
		{
			return s_empty;
		}

		#endregion

		#region Properties
		///<summary>
		///Gets or sets the thickness for the left side of the rectangle.
		///</summary>
		public int Left { get { return _left; } set { _left = value; } }
		///<summary>
		///Gets or sets the thickness for the top side of the rectangle.
		///</summary>
		public int Top { get { return _top; } set { _top = value; } }
		///<summary>
		///Gets or sets the thickness for the right side of the rectangle.
		///</summary>
		public int Right { get { return _right; } set { _right = value; } }
		///<summary>
		///Gets or sets the thickness for the bottom of the rectangle.
		///</summary>
		public int Bottom { get { return _bottom; } set { _bottom = value; } }
		///<summary>
		///Gets a value indicating whether no side has a positive thickness.
		///</summary>
		public bool IsZero
		{
			get
			{
				// Negative sides count as zero here, so a thickness made only of negative values
				// reports IsZero.
				return _left <= 0 && _right <= 0
					 && _top <= 0 && _bottom <= 0;
			}
		}
		///<summary>
		///Gets the total thickness for top and bottom thickness.
		///</summary>
		public int Vertical
		{
			get { return _bottom + _top; }
		}
		///<summary>
		///Gets the total thickness for left and right thickness.
		///</summary>
		public int Horizontal
		{
			get { return _left + _right; }
		}
		#endregion

		///<summary>
		///Creates a modified copy of this instance with modified thicknesses.
		///</summary>
		///<param name="horizontal">The horizontal offset.</param>
		///<param name="vertical">The vertical offset.</param>
		///<returns>
		///A <see cref="Thickness"/> with new thickness values.
		///</returns>
		public Thickness Inflate(int horizontal, int vertical)
		{
			return new Thickness(this.Left + horizontal, this.Top + vertical, this.Right + horizontal, this.Bottom + vertical);
		}

		///<summary>
		///Creates a modified copy of this instance with modified thicknesses.
		///</summary>
		///<param name="offset">A uniform value by which to offset the thicknesses.</param>
		///<returns>
		///A <see cref="Thickness"/> with new thickness values.
		///</returns>
		public Thickness Inflate(int offset)
		{
			return this.Inflate(offset, offset);
		}

		///<summary>
		///Creates a new <see cref="System.Drawing.Rectangle"/> that is enlarged
		///by this <see cref="Thickness"/> on all sides.
		///</summary>
		///<returns>
		///New <see cref="System.Drawing.Rectangle"/> instance.
		///</returns>
		public System.Drawing.Rectangle InflateRectangle(System.Drawing.Rectangle rect)
		{
			rect.X -= _left;
			rect.Y -= _top;
			rect.Width += _left + _right;
			rect.Height += _top + _bottom;
			return rect;
		}

		///<summary>
		///Creates a new <see cref="System.Drawing.Rectangle"/> that is enlarged
		///by this <see cref="Thickness"/>, taking the horizontal offset from the right side.
		///</summary>
		public System.Drawing.Rectangle InflateRectangleByRight(System.Drawing.Rectangle rect)
		{
			// Unlike InflateRectangle, X moves by the right thickness, while the size grows by the
			// same total.
			rect.X -= _right;
			rect.Y -= _top;
			rect.Width += _left + _right;
			rect.Height += _top + _bottom;
			return rect;
		}

		///<summary>
		///Creates a new <see cref="System.Drawing.Rectangle"/> that is shrunk
		///by this <see cref="Thickness"/> on all sides.
		///</summary>
		///<returns>
		///New <see cref="System.Drawing.Rectangle"/> instance.
		///</returns>
		public System.Drawing.Rectangle DeflateRectangle(System.Drawing.Rectangle rect)
		{
			rect.X += _left;
			rect.Y += _top;
			// Width or Height can become negative if the thickness exceeds the rectangle; no
			// clamping is done.
			rect.Width -= _left + _right;
			rect.Height -= _top + _bottom;
			return rect;
		}

		///<summary>
		///Creates a new <see cref="System.Drawing.Rectangle"/> that is shrunk
		///by this <see cref="Thickness"/>, taking the horizontal offset from the right side.
		///</summary>
		public System.Drawing.Rectangle DeflateRectangleByRight(System.Drawing.Rectangle rect)
		{
			// Mirror of DeflateRectangle: X moves by the right thickness, and the size shrinks by
			// the same total.
			rect.X += _right;
			rect.Y += _top;
			rect.Width -= _left + _right;
			rect.Height -= _top + _bottom;
			return rect;
		}

		///<summary>
		///Creates a new <see cref="Thickness"/> with the same value for all sides.
		///</summary>
		///<param name="margin">The thickness for all sides.</param>
		///<returns>
		///New <see cref="Thickness"/> instance.
		///</returns>
		public static Thickness Uniform(int margin)
		{
			return new Thickness(margin);
		}

		///<summary>
		///Flips the sides so that left becomes right and vice versa.
		///</summary>
		public void SwapHorizontal()
		{
			// Mutates this value in place. Calling it on a copy returned by a property changes
			// only that copy.
			int tmp = _left;
			_left = _right;
			_right = tmp;
		}

		#region Overrides: HashCode, Equals, Equality and Inequality
		///<summary>
		///Gets the hash code for the instance.
		///</summary>
		///<returns>Hash code for the instance.</returns>
		public override int GetHashCode()
		{
			// Each side is shifted by a different amount before the XOR, so equal sides in
			// different positions do not cancel each other out.
			return Left ^ ((((Top << 13) | (Top >> 19))) ^ (((Right << 26)) | (Right >> 6)) ^ ((Bottom << 7) | (Bottom >> 25)));
		}

		///<summary>
		///Compares two instances, typically if they are boxed.
		///</summary>
		///<param name="obj">The object to which this Thickness structure is compared.</param>
		///<returns>
		///Whether the passed object is an equal instance.
		///</returns>
		public override bool Equals(object obj)
		{
			// Only a boxed Thickness can be equal; any other type, including null, gives false.
			if (obj is Thickness)
			{
				Thickness t = (Thickness)obj;
				return (t._left == _left && t._top == _top && t._right == _right && t._bottom == _bottom);
			}
			return false;
		}

		///<summary>
		///Compares two instances.
		///</summary>
		///<param name="t1">A thickness instance.</param>
		///<param name="t2">A thickness instance.</param>
		///<returns>
		///true if the two instances have the same value
		///</returns>
		public static bool IsEqual(Thickness t1, Thickness t2)
		{
			return (t1._left == t2._left
					&& t1._top == t2._top
					&& t1._right == t2._right
					&& t1._bottom == t2._bottom);
		}

		///<summary>
		///Compares two instances.
		///</summary>
		///<param name="t1">A thickness instance.</param>
		///<param name="t2">A thickness instance.</param>
		///<returns>
		///true if the two instances do not have the same value.
		///</returns>
		public static bool IsNotEqual(Thickness t1, Thickness t2)
		{
			return (t1._left != t2._left
					|| t1._top != t2._top
					|| t1._right != t2._right
					|| t1._bottom != t2._bottom);
		}
		#endregion
	}
}
