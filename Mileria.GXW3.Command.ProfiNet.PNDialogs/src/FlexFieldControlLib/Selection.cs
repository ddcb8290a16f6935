namespace FlexFieldControlLib {
	/// <summary>
	/// Tells FlexField how much to select when the Select method is called.
	/// </summary>
	internal enum Selection {
		/// <summary>
		/// The field is not selected at all.
		/// </summary>
		None,

		/// <summary>
		/// The entire field is selected.
		/// </summary>
		All
	}
}
