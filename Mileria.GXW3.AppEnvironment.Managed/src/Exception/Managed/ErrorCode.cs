/*
 * Integer codes stored in Gxw3Exception.Code; Success is zero and Unknown is the base class
 * default.
 */
namespace Mileria.GXW3.Exception.Managed
{
	public struct ErrorCode
	{
		public const int Success              = 0;
		public const int SystemError          = 1;
		public const int ApplicationError      = 2;
		public const int NotImplementedError   = 3;
		public const int Unknown               = 4;
	}
}
