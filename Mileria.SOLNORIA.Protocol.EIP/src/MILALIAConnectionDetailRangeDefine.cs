/*
 * Holds the fixed limits for connection detail settings: minimum and maximum pairs wrapped in
 * MILALIARangeDefine, plus single limits, offsets and defaults as plain numbers. Each pair is
 * built once, when the class is first used, and its bounds are read-only from outside.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System;

    /// <summary>
    /// SOLNORIA(EIP用)の接続詳細情報の範囲定義情報クラス
    /// </summary>
    static class MILALIAConnectionDetailRangeDefine
    {
        /// <summary>
        /// SOLNORIA(EIP用)の範囲設定用クラス
        /// </summary>
        public class MILALIARangeDefine<Type>
        {
            /// <summary>
            /// 最小値
            /// </summary>
            public Type MIN { get; private set; }
            /// <summary>
            /// 最大値
            /// </summary>
            public Type MAX { get; private set; }
            /// <summary>
            /// MILALIARangeDefine
            /// </summary>
            /// <param name="minValue"></param>
            /// <param name="maxValue"></param>
            public MILALIARangeDefine(Type minValue, Type maxValue)
            {
                // Type here is the generic parameter, not System.Type; both bounds are stored as
                // given, and nothing compares them.
                this.MIN = minValue;
                this.MAX = maxValue;
            }
        }

        public static MILALIARangeDefine<UInt16> ATTRIBUTE_ID = new MILALIARangeDefine<UInt16>(0x0000, 0xFFFF);
        public static MILALIARangeDefine<UInt16> CLASS_ID     = new MILALIARangeDefine<UInt16>(0x0000, 0xFFFF);
        public static UInt16 COMMENT_MAX_LENGTH = 32;
        public static MILALIARangeDefine<UInt16> CONFIGURATION_INSTANCE_DEFAULT = new MILALIARangeDefine<UInt16>(0x0000, 0xFFFF);
        /// <summary>
        /// 001 is the decimal literal 1, since C# has no octal literals, so this range is 1 to 256.
        /// </summary>
        public static MILALIARangeDefine<UInt16> CONNECTION_NO      = new MILALIARangeDefine<UInt16>(001, 256);

        /// <summary>
        /// 0x5A4 is 1444, and 0x57C in DATA_SIZE_4 is 1404.
        /// </summary>
        public static MILALIARangeDefine<UInt16> DATA_SIZE_1   = new MILALIARangeDefine<UInt16>(0x0000, 0x5A4);

        public static MILALIARangeDefine<UInt16> DATA_SIZE_4   = new MILALIARangeDefine<UInt16>(0x0000, 0x57C);

        /// <summary>
        /// The 0 to 0 range of INHIBIT_TIME_UN_ACTIVE and the 1 to 255 range of INHIBIT_TIME_CUSTOM
        /// together cover exactly this 0x00 to 0xFF range.
        /// </summary>
        public static MILALIARangeDefine<UInt16> INHIBIT_TIME_DEFAULT = new MILALIARangeDefine<UInt16>(0x0000, 0x00FF);
        public static MILALIARangeDefine<UInt16> INHIBIT_TIME_UN_ACTIVE = new MILALIARangeDefine<UInt16>(0, 0);
        public static MILALIARangeDefine<UInt16> INHIBIT_TIME_CUSTOM = new MILALIARangeDefine<UInt16>(1, 255);

        public static MILALIARangeDefine<UInt16> INSTANCE_ID_1_DEFAULT = new MILALIARangeDefine<UInt16>(0x0000, 0xFFFF);
        public static MILALIARangeDefine<UInt16> INSTANCE_ID_2_DEFAULT = new MILALIARangeDefine<UInt16>(0x0000, 0xFFFF);
        public static MILALIARangeDefine<UInt16> INSTANCE_ID_3 = new MILALIARangeDefine<UInt16>(0x0000, 0xFFFF);
        /// <summary>
        /// 0x0300 is 768 and the 0x0400 below is 1024; both are single values, not ranges.
        /// </summary>
        public static UInt16 INSTANCE_ID_4_OFFSET = 0x0300;
        public static UInt16 INSTANCE_ID_5_OFFSET = 0x0400;

        public static MILALIARangeDefine<byte> LINK_ADDRESS    = new MILALIARangeDefine<byte>(0x00, 0xFF);

        public static MILALIARangeDefine<UInt32> RPI_1_DEFAULT        = new MILALIARangeDefine<UInt32>(500, 60000000);
        /// <summary>
        /// Same upper bound as the other RPI ranges, but the lower bound is 200000 instead of 500.
        /// </summary>
        public static MILALIARangeDefine<UInt32> RPI_2                = new MILALIARangeDefine<UInt32>(200000, 60000000);
        public static MILALIARangeDefine<UInt32> RPI_3_DEFAULT        = new MILALIARangeDefine<UInt32>(500, 60000000);

        /// <summary>
        /// Equals the lower bound of RPI_1_DEFAULT and RPI_3_DEFAULT; the defaults 30000 and 100000
        /// below are 60 and 200 times this value.
        /// </summary>
        public static UInt32 RIP_INTERVAL = 500;
        public static UInt32 RPI_TO_DEFAULT = 30000;
        public static UInt32 RPI_OT_DEFAULT = 100000;

        public static MILALIARangeDefine<UInt16> SERVICE_1     = new MILALIARangeDefine<UInt16>(0, 255);

        /// <summary>
        /// Each DINT limit is half the matching INT limit, rounded down: 249/2 gives 124, 248/2
        /// gives 124 and 246/2 gives 123.
        /// </summary>
        public static MILALIARangeDefine<UInt16> SIZE_TAG_INT     = new MILALIARangeDefine<UInt16>(1, 249);
        public static MILALIARangeDefine<UInt16> SIZE_TAG_DINT    = new MILALIARangeDefine<UInt16>(1, 124);
        public static MILALIARangeDefine<UInt16> SIZE_SCANNER_INT_READ      = new MILALIARangeDefine<UInt16>(1, 248);
        public static MILALIARangeDefine<UInt16> SIZE_SCANNER_INT_WRITE     = new MILALIARangeDefine<UInt16>(1, 246);
        public static MILALIARangeDefine<UInt16> SIZE_SCANNER_DINT_READ     = new MILALIARangeDefine<UInt16>(1, 124);
        public static MILALIARangeDefine<UInt16> SIZE_SCANNER_DINT_WRITE    = new MILALIARangeDefine<UInt16>(1, 123);

        public static UInt16 TAG_MIN_LENGTH = 1;
        public static UInt16 TAG_MAX_LENGTH = 255;
    }
}
