namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
	/// <summary>
	/// 进制类
	/// </summary>
	internal static class Radix
	{
		/// <summary>
		/// 8	
		/// </summary>
        public const int Radix_8 = 8;

		/// <summary>
		/// 10
		/// </summary>
        public const int Radix_10 = 10;

		/// <summary>
		/// 16
		/// </summary>
        public const int Radix_16 = 16;
	}
}
