namespace FlexFieldControlLib {
	/// <summary>
	/// Indicates the direction for the Step methods to move the cursor.
	/// </summary>
	internal enum Direction {
		/// <summary>
		/// Move the cursor right.
		/// </summary>
		Forward,

		/// <summary>
		/// Move the cursor left.
		/// </summary>
		Reverse
	}
}
