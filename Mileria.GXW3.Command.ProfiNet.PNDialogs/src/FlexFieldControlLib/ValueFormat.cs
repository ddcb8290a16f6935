using System;

namespace FlexFieldControlLib {
	/// <summary>
	/// Indicates what kind of format the integer portion of the field uses.
	/// </summary>
	public enum ValueFormat {
		/// <summary>
		/// Indicates that the value should be interpreted and displayed in base 10 (decimal).
		/// </summary>
		Decimal,

		/// <summary>
		/// Indicates that the value should be interpreted and displayed in base 16 (hexadecimal).  Only
		/// the integer portion of the field is interpreted in this manner.
		/// </summary>
		Hexadecimal
	}
}
