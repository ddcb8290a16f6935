namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
	/// <summary>
	/// Zero-based column positions of the settings grid. Max is derived from Comment, so a new
	/// column must go before Comment or Max must follow it; All and None share -1 and cannot be
	/// told apart by value.
	/// </summary>
	internal static class SimpleCPUColType
	{
		/// <summary>
		/// 全部
		/// </summary>
		public const int All = -1;
		/// <summary>
		/// 编辑不可
		/// </summary>
		public const int None = -1;

        /// <summary>
        /// No.
        /// </summary>
        public const int SettingNo = 0;

		/// <summary>
		/// 连接构成
		/// </summary>
		public const int ConnectPattern = 1;
		/// <summary>
		/// 通信设置
		/// </summary>
		public const int CommSettingType = 2;
		/// <summary>
		/// 通信设置值
		/// </summary>
		public const int CommSettingValue = 3;
		/// <summary>
		/// 通信对象转送源
		/// </summary>
		public const int CommTargetSrcTrans = 4;
		/// <summary>
		/// 通信对象箭头
		/// </summary>
		public const int CommTargetSeparator = 5;
		/// <summary>
		/// 通信对象转送对象
		/// </summary>
		public const int CommTargetDstTrans = 6;
		/// <summary>
		/// PLC No.
		/// </summary>
		public const int PLCNo = 7;
		/// <summary>
		/// Bit点数
		/// </summary>
		public const int BitDevicePoint = 8;
		/// <summary>
		/// Bit转送源类型
		/// </summary>
		public const int BitDeviceSrcTransType = 9;
		/// <summary>
		/// Bit开始No
		/// </summary>
		public const int BitDeviceSrcTransTopNo = 10;
		/// <summary>
		/// Bit结束No
		/// </summary>
		public const int BitDeviceSrcTransLastNo = 11;
		/// <summary>
		/// Column between the bit source range and the bit destination range; it sits inside the
		/// editable span EditBeginCol..EditLastCol.
		/// </summary>
		public const int BitDeviceSeparator = 12;
		/// <summary>
		/// Bit转送对象类型
		/// </summary>
		public const int BitDeviceDstTransType = 13;
		/// <summary>
		/// Bit转送对象开始No
		/// </summary>
		public const int BitDeviceDstTransTopNo = 14;
		/// <summary>
		/// Bit转送对象结束No
		/// </summary>
		public const int BitDeviceDstTransLastNo = 15;
		/// <summary>
		/// Word点数
		/// </summary>
		public const int WordDevicePoint = 16;
		/// <summary>
		/// Word转送源类型
		/// </summary>
		public const int WordDeviceSrcTransType = 17;
		/// <summary>
		/// Word开始No
		/// </summary>
		public const int WordDeviceSrcTransTopNo = 18;
		/// <summary>
		/// Word结束No
		/// </summary>
		public const int WordDeviceSrcTransLastNo = 19;
		/// <summary>
		/// Column between the word source range and the word destination range, laid out like the
		/// bit group: points, then source type, top and last numbers, separator, then destination
		/// type, top and last numbers.
		/// </summary>
		public const int WordDeviceSeparator = 20;
		/// <summary>
		/// Word转送对象类型
		/// </summary>
		public const int WordDeviceDstTransType = 21;
		/// <summary>
		/// Word转送对象开始No
		/// </summary>
		public const int WordDeviceDstTransTopNo = 22;
		/// <summary>
		/// Word转送对象结束No
		/// </summary>
		public const int WordDeviceDstTransLastNo = 23;

        /// <summary>
        /// 通信超时时间
        /// </summary>
        public const int CommTimeOutTime = 24;

        /// <summary>
        /// 重试次数
        /// </summary>
        public const int CommRetryCount = 25;

        /// <summary>
        /// Error listen时间
        /// </summary>
        public const int ErrorListenTime = 26;

        /// <summary>
        /// 备注
        /// </summary>
        public const int Comment = 27;

        /// <summary>
        /// 共计列数
        /// </summary>
        public const int Max = Comment + 1;

        /// <summary>
        /// 可编辑列开始
        /// </summary>
        public const int EditBeginCol = ConnectPattern;
        /// <summary>
        /// 可编辑列结束
        /// </summary>
        public const int EditLastCol = Comment;
	}
}
