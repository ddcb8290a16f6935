/*
 * Defines named constants; each nonzero value occupies one distinct bit.
 */
namespace Mileria.GXW3.Domain.Managed.Mil
{
	public enum MilSfcOperatorType
	{
		/// <summary>
		/// Zero, so an unassigned field of this type reads as this.
		/// </summary>
		Undefined = 0x00, 
		Unavailable = 0x01, 
		NormalOperation = 0x02,
		SfcOperation = 0x04,
		ZoomAction = 0x08,
		ZoomTransition = 0x10,
	}
}
