namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/// <summary>
	/// Result Code Definition
	/// </summary>
	public enum Results
	{
		/// <summary>
		/// No error
		/// </summary>
		Success = 0,

		/// <summary>
		/// Error Other than any of the following
		/// </summary>
		Failed = 1,
	};
}
