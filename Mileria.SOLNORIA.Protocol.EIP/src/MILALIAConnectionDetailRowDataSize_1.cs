using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP {
    /// <summary>
    /// 設定条件詳細データビュワーの行クラスのデータサイズ領域1用クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowDataSize_1 : MILALIAConnectionDetailRowDataSizeWithoutEDSBase {
        /// <summary>コンストラクタ</summary>
        /// <param name="cTarget">ターゲット</param>
        public MILALIAConnectionDetailRowDataSize_1(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget,
                new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN,
                                (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                DISPLAY_FORMAT),
                Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_1) {
        }
    }
}
