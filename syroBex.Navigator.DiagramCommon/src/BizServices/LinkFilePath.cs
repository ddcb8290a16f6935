namespace syroBex.Navigator.DiagramCommon.BizServices
{
	public enum LinkFilePath
	{
		/// <summary>
		/// None is zero, so it is the default for an unset field.
		/// </summary>
		None		= 0,
		Reference	= 1,
		Import		= 2,
		Invalid, // used by 324-327
		CLASSLIBRARY, // used by 324-327
	}
}
