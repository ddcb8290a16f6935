/*
 * Holds the settings of one module slot: its slot number, a user device name, a dirty flag, and
 * either a reference to unit catalog data or nullable readout values recording the unit's vendor
 * code, product type, product code, major revision and unit name. The catalog reference and the
 * parent are not serialized, so a serialized instance keeps the unit's identity only through the
 * readout values. Changing the slot number or device name marks the object dirty, and a
 * false-to-true dirty change is relayed to the parent node. CopyForClipboard produces a detached
 * copy that carries the catalog identity as readout values.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// モジュール局情報クラス
    /// </summary>
    [Serializable]
    public class MILALIAModuleLocalStationData : IMNCDirtyRelay
    {
        #region メンバ変数

        /// <summary>
        /// ダーティフラグ
        /// </summary>
        private bool m_bIsDirty;

        /// <summary>
        /// 親ノードの参照
        /// </summary>
        [NonSerialized]
        private IMNCDirtyRelay m_cParent = null;

        /// <summary>
        /// ユニットデータ
        /// </summary>
        [NonSerialized]
        private MILALIAUnitCatalogData m_cUnitCatalogData = null;

        /// <summary>
        /// カスタム デバイス名
        /// </summary>
        private string m_strCustomDeviceName;

        /// <summary>
        /// モジュールスロット番号
        /// </summary>
        private int m_iSlotNo;

        #endregion


        #region プロパティ

        /// <summary>
        /// ダーティフラグ取得/設定
        /// </summary>
        public bool bIsDirty
        {
            get { return m_bIsDirty; }
            // Only a rise from false to true is passed to the parent; clearing the flag, or
            // setting true when it is already true, leaves the parent untouched.
            set
            {
                // 親ノードが設定されている場合
                if (cParent != null)
                {
                    // 変更されている場合
                    if (value == true && m_bIsDirty != value)
                    {
                        // 親ノードにダーティをたてる
                        cParent.bIsDirty = true;
                    }
                }
                // The local flag is stored after the relay check, because that check compares
                // against the old value.
                m_bIsDirty = value;
            }
        }

        /// <summary>
        /// 親ノードの参照
        /// </summary>
        public IMNCDirtyRelay cParent
        {
            get { return m_cParent; }
            set { m_cParent = value; }
        }

        /// <summary>
        /// ユニットデータ
        /// </summary>
        public MILALIAUnitCatalogData cUnitCatalogData
        {
            get { return m_cUnitCatalogData; }
            set
            {
                // Replacing the catalog data does not mark the object dirty and leaves the readout
                // values as they are.
                m_cUnitCatalogData = value;
            }
        }
        /// <summary>
        /// ベンダコード格納用
        /// </summary>
        public ushort? usVendCodeReadout { get;  set; }
        /// <summary>
        /// プロダクトタイプ格納用
        /// </summary>
        public ushort? usProdTypeReadout { get; set; }
        /// <summary>
        /// プロダクトコード格納用
        /// </summary>
        public ushort? usProdCodeReadout { get; set; }

        /// <summary>
        /// メジャーレビジョン格納用
        /// </summary>
        public byte? byteMajRevReadout { get; set; }

        /// <summary>
        /// ユニット名格納用
        /// </summary>
        public string strUnitNameReadout { get;  set; }

        /// <summary>
        /// カスタム デバイス名
        /// </summary>
        public string strCustomDeviceName
        {
            get { return m_strCustomDeviceName; }
            // String inequality here compares by value, so assigning an equal string does nothing,
            // while null and the empty string count as different.
            set
            {
                // 前回と異なる場合
                if (m_strCustomDeviceName != value)
                {
                    // ダーティ
                    bIsDirty = true;

                    m_strCustomDeviceName = value;
                }
            }
        }

        /// <summary>
        /// モジュールスロット番号
        /// </summary>
        public int iSlotNo
        {
            get { return m_iSlotNo; }
            // Example: with the slot at 2, setting 2 again changes nothing, while setting 5 marks
            // the object dirty (relaying to the parent if it was clean) and then stores 5.
            set
            {
                // 前回と異なる番号が設定された場合
                if (m_iSlotNo != value)
                {
                    // ダーティ
                    bIsDirty = true;

                    // 番号更新
                    m_iSlotNo = value;
                }
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUnitCatalogData">ユニットカタログ情報</param>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="cParnt">親ノードの参照</param>
        /// <param name="bIsDirty">ダーティフラグ</param>
        public MILALIAModuleLocalStationData(MILALIAUnitCatalogData cUnitCatalogData, int iSlotNo, string sDeviceName, IMNCDirtyRelay cParnt, bool bIsDirty)
        {
            // Catalog-based form: the readout values start as null because identity comes from the
            // attached catalog data.
            m_cUnitCatalogData = cUnitCatalogData;
            usVendCodeReadout = null;
            usProdTypeReadout = null;
            usProdCodeReadout = null;
            byteMajRevReadout = null;
            strUnitNameReadout = null;
            m_iSlotNo = iSlotNo;
            m_strCustomDeviceName = sDeviceName;
            // Both constructors assign the parent and the dirty field directly, so building an
            // object never relays dirtiness to the parent and the resulting flag is exactly the
            // bIsDirty argument.
            this.cParent = cParnt;
            m_bIsDirty = bIsDirty;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="cParnt">親ノードの参照</param>
        /// <param name="bIsDirty">ダーティフラグ</param>
        public MILALIAModuleLocalStationData(
            ushort? usVendCode, //ベンダコード
            ushort? usProdType, //プロダクトタイプ
            ushort? usProdCode, //プロダクトコード
            byte? byMajRev,     //メジャーレビジョン
            string strUnitName, //ユニット名
            int iSlotNo, 
            string sDeviceName, 
            IMNCDirtyRelay cParnt, 
            bool bIsDirty)
        {
            // Readout-based form: with no catalog data, the binding adapter reads the vendor code,
            // product type and product code from these readout values.
            m_cUnitCatalogData = null;
            usVendCodeReadout = usVendCode;
            usProdTypeReadout = usProdType;
            usProdCodeReadout = usProdCode;
            byteMajRevReadout = byMajRev;
            strUnitNameReadout = strUnitName;
            m_iSlotNo = iSlotNo;
            m_strCustomDeviceName = sDeviceName;
            this.cParent = cParnt;
            m_bIsDirty = bIsDirty;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// クリップボードコピー用データ複製処理
        /// </summary>
        /// <param name="cCopyData">複製データ</param>
        /// <returns>
        /// 戻り値は下記の通りです。<br />
        /// 0x00000000 : 処理成功<br />
        /// 上記以外   : 異常終了<br />
        /// </returns>
        /// <retval name="cCopyData">
        /// 複製データ<br />
        /// 異常終了 　時は null が格納されます。<br />
        /// </retval>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public uint CopyForClipboard(out MILALIAModuleLocalStationData cCopyData)
        {
            // 初期化
            cCopyData = null;
            // Any exception while copying is caught below and reported as SYSTEM_ERROR with a null
            // copy.
            try
            {
                // シャローコピー
                cCopyData = (MILALIAModuleLocalStationData)MemberwiseClone();

                // コピーに成功している場合
                if (cCopyData != null)
                {
                    // パラメータ情報の設定
                    if (cCopyData.cUnitCatalogData != null)
                    {
                        // If the source has no catalog data, the readout values inherited by the
                        // clone are kept; otherwise the catalog's current identity replaces them,
                        // and a catalog without DeviceInfo leaves all five readouts null, unit
                        // name included.
                        if (cCopyData.cUnitCatalogData.DeviceInfo == null)
                        {
                            cCopyData.usVendCodeReadout = null;
                            cCopyData.usProdTypeReadout = null;
                            cCopyData.usProdCodeReadout = null;
                            cCopyData.byteMajRevReadout = null;
                            cCopyData.strUnitNameReadout = null;
                        }
                        else
                        {
                            cCopyData.usVendCodeReadout = cCopyData.cUnitCatalogData.DeviceInfo.VendCode;
                            cCopyData.usProdTypeReadout = cCopyData.cUnitCatalogData.DeviceInfo.ProdType;
                            cCopyData.usProdCodeReadout = cCopyData.cUnitCatalogData.DeviceInfo.ProdCode;
                            cCopyData.byteMajRevReadout = cCopyData.cUnitCatalogData.DeviceInfo.MajRev;
                            cCopyData.strUnitNameReadout = cCopyData.cUnitCatalogData.strUnitName;
                        }
                        
                    }
                    // The copy is cut loose from the catalog and the parent, so its remaining
                    // state is all in serialized fields and edits to it cannot relay dirtiness
                    // into the source's parent.
                    cCopyData.cUnitCatalogData = null;
                    cCopyData.cParent = null;
                    // The copy is always returned dirty whatever the source's flag was; writing
                    // the field skips the relay logic.
                    cCopyData.m_bIsDirty = true;
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch  // エラー発生
            {
                // クリップボードへのデータを無しにする
                cCopyData = null;

                // システムエラー
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // 戻り値 : 処理成功
            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

    }
}
