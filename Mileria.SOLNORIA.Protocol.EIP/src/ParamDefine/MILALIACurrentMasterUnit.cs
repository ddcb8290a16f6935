namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIACurrentMasterUnit
    /// <summary>
    /// MILALIACurrentMasterUnit
    /// </summary>
    class MILALIACurrentMasterUnit
    {
        #region Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public MILALIACurrentMasterUnit()
        { 
        }
        #endregion

        #region Public Property
        /// <summary>
        /// ユニット名
        /// </summary>
        public static readonly string UnitName = "RJ71GN11-EIP(T+E)";
        /// <summary>
        /// VENDOR_CODE
        /// </summary>
        public static readonly ushort VenderCode = 0x00A1;
        /// <summary>
        /// PRODUCT_CODE
        /// </summary>
        public static readonly ushort ProductCode = 0x000C;
        /// <summary>
        /// PRODUCT_TYPE
        /// </summary>
        public static readonly ushort ProductType = 0x000C;
        /// <summary>
        /// MAJOR_REV
        /// </summary>
        public static readonly byte MajorRev  = 0x03;
        #endregion
    }
    #endregion
}
