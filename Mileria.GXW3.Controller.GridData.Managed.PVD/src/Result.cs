namespace Mileria.GXW3.Controller.GridData.Managed.PVD
{
	/// <summary>
	/// Result of every PVD grid-data framework call. Succeed is 0; the warnings still count as
	/// success for the work windows, every InputError names why an entered value was refused.
	/// </summary>
	public enum Result
	{
		Succeed = 0,
		Warning,
		Warning_DataIsNone,
		Failed_Internal,
		InputErrorDataIsNone,
		InputErrorDataIsInvalidChar,
		InputErrorDataIsInvalidChar_Label,
		InputErrorDataIsInvalidChar_Device,
		InputErrorDataIsInvalidLength,
		InputErrorDataIsInvalidRange,
		InputErrorDataIsInvalidRange_BITSTRING,
		InputErrorDataTypeIsDifferet,
		InputErrorDataTypeIsInvalid,
		InputErrorDataTypeIsInvalidVersion,
	}
}
