namespace FlexFieldControlLib {
	/// <summary>
	/// Indicates what action should be taken after the KeyPreview method has executed.  The user-defined
	/// Format event handler assigns this value in the FormatHandlerEventArgs object.
	/// </summary>
	internal enum Action {
		/// <summary>
		/// No action should be taken, so the keystroke will be ignored.
		/// </summary>
		None,

		/// <summary>
		/// The entire field should be truncated to its longest valid value.
		/// </summary>
		Trim,

		/// <summary>
		/// The cursor should jump to the beginning of the field.
		/// </summary>
		Home,

		/// <summary>
		/// The cursor should jump to the end of the field.
		/// </summary>
		End
	}
}
