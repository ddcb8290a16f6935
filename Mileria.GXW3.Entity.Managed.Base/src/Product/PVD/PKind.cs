namespace Mileria.GXW3.Entity.Managed.Base.Product.PVD
{
    /// <summary>
    /// プロセス区分
    /// </summary>
    public class PKind
    {
        /// <summary>
        /// NA区分
        /// </summary>
        public static readonly byte PKind_NA = 0x00;
        /// <summary>
        /// PRCST区分
        /// </summary>
        public static readonly byte PKind_PRCST = 0x01;
        /// <summary>
        /// PR区分
        /// </summary>
        public static readonly byte PKind_PR = 0x02;
        /// <summary>
        /// MD区分
        /// </summary>
        public static readonly byte PKind_MD = 0x04;
        /// <summary>
        /// CD区分
        /// </summary>
        public static readonly byte PKind_CD = 0x08;
        /// <summary>
        /// PTECD区分
        /// </summary>
        public static readonly byte PKind_PTECD = 0x10;
        /// <summary>
        /// MDCST区分
        /// </summary>
        public static readonly byte PKind_MDCST = 0x20;
        /// <summary>
        /// デフォルト
        /// </summary>
        public static readonly byte PKind_DEF = (byte)(PKind_PRCST | PKind_PR | PKind_MDCST);
    }
}
