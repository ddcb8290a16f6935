/*
 * Holds the module configuration of a chassis: chassis identity as catalog data or nullable
 * readout values, the number of connected slots, a dirty flag that relays to a parent, and the
 * list of per-slot station data. GetCountUsedSlot and GetCountConfiguredSlot both walk that list
 * through GetCountSlot, starting from the slots taken by the basic unit and adding each station's
 * occupied slots, with the configured count also taking in unconnected slots. CopyForClipboard
 * clones the setting, copies each station through its own CopyForClipboard, moves the chassis
 * identity into readout values and detaches the result from its parent and catalog data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// EIPモジュール接続情報設定情報クラス
    /// </summary>
    [Serializable]
    public class MILALIAModuleSetting : IMNCDirtyRelay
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
        /// 筐体ユニットデータ
        /// </summary>
        [NonSerialized]
        private MILALIAUnitCatalogData m_cChassisCatalogData = null;

        /// <summary>
        /// 接続スロット数
        /// </summary>
        private int m_iConnectSlotNum;

        /// <summary>
        /// モジュール固定局情報リスト
        /// </summary>
        private List<MILALIAModuleLocalStationData> m_cModuleLocalStationDataList;

        #endregion

        #region プロパティ

        /// <summary>
        /// ダーティフラグ取得/設定
        /// </summary>
        public bool bIsDirty
        {
            get { return m_bIsDirty; }
            // Same relay rule as the station data: only a change from false to true reaches the
            // parent.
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
        public MILALIAUnitCatalogData cChassisCatalogData
        {
            get { return m_cChassisCatalogData; }
            set
            {
                // Setting the chassis catalog leaves the chassis readout values unchanged; they
                // are refreshed from it only by CopyForClipboard.
                m_cChassisCatalogData = value;
            }
        }

        /// <summary>
        /// ベンダコード格納用
        /// </summary>
        public ushort? usChassisVendCodeReadout { get; set; }
        /// <summary>
        /// プロダクトタイプ格納用
        /// </summary>
        public ushort? usChassisProdTypeReadout { get; set; }
        /// <summary>
        /// プロダクトコード格納用
        /// </summary>
        public ushort? usChassisProdCodeReadout { get; set; }

        /// <summary>
        /// メジャーレビジョン格納用
        /// </summary>
        public byte? byteChassisMajRevReadout { get; set; }

        /// <summary>
        /// ユニット名格納用
        /// </summary>
        public string strChassisNameReadout { get; set; }

        /// <summary>
        /// 接続スロット数
        /// </summary>
        public int iConnectSlotNum
        {
            get { return m_iConnectSlotNum; }
            set
            {
                // Example: going from 4 to 6 marks the object dirty and then stores 6; setting 6
                // again does nothing.
                if (!m_iConnectSlotNum.Equals(value))
                {
                    bIsDirty = true;
                    m_iConnectSlotNum = value;
                }
            }
        }

        /// <summary>
        /// モジュール未接続スロット報告機能タスク
        /// モジュール存在有無フラグプロパティ
        /// </summary>
        public bool bIsExistModule
        {
            get
            {
                // True when at least one station either has no catalog data (a readout-only
                // station) or has catalog data with DeviceInfo, that is, when any slot is not an
                // unconnected one; an empty list gives false.
                return this.cModuleLocalStationDataList.Any(data => data.cUnitCatalogData == null || data.cUnitCatalogData.DeviceInfo != null);
            }
        }

        /// <summary>
        /// モジュール固定局情報リスト
        /// </summary>
        public List<MILALIAModuleLocalStationData> cModuleLocalStationDataList { get { return m_cModuleLocalStationDataList; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cCatalogData">筐体ユニットデータ</param>
        /// <param name="iConnectNum">接続数</param>
        /// <param name="cParnt">親ノードの参照</param>
        /// <param name="bIsDirty">ダーティフラグ</param>
        public MILALIAModuleSetting(MILALIAUnitCatalogData cCatalogData, int iConnectNum, IMNCDirtyRelay cParnt, bool bIsDirty)
        {
            // The list starts empty; stations can be added through the exposed list, or the whole
            // list replaced via SetModuleLocalStationDataList.
            m_cModuleLocalStationDataList = new List<MILALIAModuleLocalStationData>();
            usChassisVendCodeReadout = null;
            usChassisProdTypeReadout = null;
            usChassisProdCodeReadout = null;
            byteChassisMajRevReadout = null;
            strChassisNameReadout = null;
            cChassisCatalogData = cCatalogData;
            // Going through the property marks the object dirty whenever iConnectNum is not 0, but
            // the parent is not assigned yet so nothing is relayed, and the final assignment
            // overwrites the flag with the bIsDirty argument.
            iConnectSlotNum = iConnectNum;
            this.cParent = cParnt;
            m_bIsDirty = bIsDirty;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iConnectNum">接続数</param>
        /// <param name="cParnt">親ノードの参照</param>
        /// <param name="bIsDirty">ダーティフラグ</param>
        public MILALIAModuleSetting(
            ushort? usVendCode, 
            ushort? usProdType, 
            ushort? usProdCode, 
            byte? byMajRev,     
            string strUnitName, 
            int iConnectNum, 
            IMNCDirtyRelay cParnt, 
            bool bIsDirty)
        {
            m_cModuleLocalStationDataList = new List<MILALIAModuleLocalStationData>();
            usChassisVendCodeReadout = usVendCode;
            usChassisProdTypeReadout = usProdType;
            usChassisProdCodeReadout = usProdCode;
            byteChassisMajRevReadout = byMajRev;
            cChassisCatalogData = null;
            // As in the other constructor, this runs before the parent is set and before the dirty
            // flag is overwritten, so it cannot affect the parent or the final flag.
            iConnectSlotNum = iConnectNum;
            strChassisNameReadout = strUnitName;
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
        public uint CopyForClipboard(out MILALIAModuleSetting cCopyData)
        {
            cCopyData = null;
            // Any exception, including one from a station copy or a chassis identity read, ends in
            // the catch block with a null copy and SYSTEM_ERROR.
            try
            {
                // シャローコピー
                cCopyData = (MILALIAModuleSetting)MemberwiseClone();

                // パラメータ情報の設定
                if (cCopyData != null)
                {
                    // モジュール固定局情報リスト
                    List<MILALIAModuleLocalStationData> cList = new List<MILALIAModuleLocalStationData>();

                    MILALIAModuleLocalStationData cModuleLocalStationData;
                    // MemberwiseClone copies only the list reference, so the clone would share the
                    // source's station objects; each station is copied into a new list instead,
                    // and the first failed station copy discards the whole result.
                    foreach (MILALIAModuleLocalStationData cData in cModuleLocalStationDataList)
                    {
                        cModuleLocalStationData = null;
                        // クリップボードコピー用データ複製処理失敗
                        if (SOLNORIAReturnCode.SUCCESS != cData.CopyForClipboard(out cModuleLocalStationData))
                        {
                            // クリップボードへのデータを無しにする
                            cCopyData = null;
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        else
                        {
                            // リストに追加
                            cList.Add(cModuleLocalStationData);
                        }
                    }

                    // Setting the list after the loop gives the clone its own list of detached
                    // station copies, in the same order as the source.
                    cCopyData.SetModuleLocalStationDataList(cList);

                    // Chassis identity is taken from the catalog's DeviceInfo when catalog data is
                    // present; otherwise the readout values copied by the clone are kept.
                    if (cCopyData.cChassisCatalogData != null)
                    {
                        cCopyData.usChassisVendCodeReadout = cCopyData.cChassisCatalogData.DeviceInfo.VendCode;
                        cCopyData.usChassisProdTypeReadout = cCopyData.cChassisCatalogData.DeviceInfo.ProdType;
                        cCopyData.usChassisProdCodeReadout = cCopyData.cChassisCatalogData.DeviceInfo.ProdCode;
                        cCopyData.byteChassisMajRevReadout = cCopyData.cChassisCatalogData.DeviceInfo.MajRev;
                        cCopyData.strChassisNameReadout = cCopyData.cChassisCatalogData.strUnitName;
                    }
                    // As with the stations, the copy keeps no catalog or parent reference and is
                    // always marked dirty, written to the field so nothing is relayed.
                    cCopyData.cChassisCatalogData = null;
                    cCopyData.cParent = null;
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

        /// <summary>
        /// スロット占有数（引数：false）または配置済みスロット数（引数：true）の判定
        /// </summary>
        /// <param name="iBasicUnitSlot">基本ユニットで占有しているスロット数</param>
        /// <param name="bInEmptySlot">配置済みスロット数判定(false時は使用スロット数)</param>
        /// <returns>
        /// 戻り値は下記の通りです。<br />
        /// 0x00000000 : 処理成功<br />
        /// 上記以外   : 異常終了<br />
        /// </returns>
        /// <retval name="iCountSlot">
        /// 数<br />
        /// -1：エラー発生時
        /// </retval>
        private uint GetCountSlot(int iBasicUnitSlot, out int iCountSlot, bool bInEmptySlot = false)
        {
            // Counting starts at the basic unit's slots and adds each station's iOccupiedSlot:
            // with bInEmptySlot false only stations whose catalog has DeviceInfo count, with true
            // every station with catalog data does. Example: basic unit 2, one connected station
            // occupying 1 and one unconnected station occupying 2 gives 3 used and 5 configured.
            iCountSlot = 0;

            try
            {
                // 初期値は基本ユニット分
                iCountSlot += iBasicUnitSlot;

                // リストを１件ずつ見る
                foreach (MILALIAModuleLocalStationData cModuleLocalStationData in cModuleLocalStationDataList)
                {
                    // カタログデータが設定されていない場合
                    if (cModuleLocalStationData.cUnitCatalogData == null)
                    {
                        // A station with no catalog data stops the count at once and yields -1
                        // while still returning SUCCESS, so callers must check the value as well
                        // as the return code.
                        iCountSlot = -1;
                        // 処理成功
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    // デバイス情報がある場合
                    if (cModuleLocalStationData.cUnitCatalogData.DeviceInfo != null)
                    {
                        // 占有スロット数を加算
                        iCountSlot += cModuleLocalStationData.cUnitCatalogData.iOccupiedSlot;
                    }
                    // モジュール配置済みスロット数判定の場合
                    else if (bInEmptySlot)
                    {
                        // 占有スロット数を加算
                        iCountSlot += cModuleLocalStationData.cUnitCatalogData.iOccupiedSlot;
                    }
                }
            }
            catch  // エラー発生
            {
                // 取得失敗値(-1)を格納する
                iCountSlot = -1;
                // システムエラー
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // 処理成功
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// スロット占有数の判定
        /// </summary>
        /// <param name="iBasicUnitSlot">基本ユニットで専有しているスロット数</param>
        /// <retval name="iUsedSolt">
        /// 占有スロット数<br />
        /// -1：エラー発生時
        /// </retval>
        /// <returns>
        /// 戻り値は下記の通りです。<br />
        /// 0x00000000 : 処理成功<br />
        /// 上記以外   : 異常終了<br />
        /// </returns>
        public uint GetCountUsedSlot(int iBasicUnitSlot, out int iUsedSolt)
        {
            // Counts only connected stations via GetCountSlot; a -1 produced for a station without
            // catalog data passes through together with SUCCESS.
            iUsedSolt = 0;

            try
            {
                // スロット占有数(引数:false)判定
                if (SOLNORIAReturnCode.SUCCESS != GetCountSlot(iBasicUnitSlot, out iUsedSolt))
                {
                    // 取得失敗値(-1)を格納する
                    iUsedSolt = -1;
                    // On a non-success return the count is forced to -1 so the out value matches
                    // the error code.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch  // エラー発生
            {
                // 取得失敗値(-1)を格納する
                iUsedSolt = -1;
                // システムエラー
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // 処理成功
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュール配置済みスロット数の判定
        /// </summary>
        /// <param name="iBasicUnitSlot">基本ユニットで専有しているスロット数</param>
        /// <retval name="iConfiguredSlot">
        /// 配置済みスロット数<br />
        /// -1：エラー発生時
        /// </retval>
        /// <returns>
        /// 戻り値は下記の通りです。<br />
        /// 0x00000000 : 処理成功<br />
        /// 上記以外   : 異常終了<br />
        /// </returns>
        public uint GetCountConfiguredSlot(int iBasicUnitSlot, out int iConfiguredSlot)
        {
            // Same as GetCountUsedSlot, but GetCountSlot is told to include unconnected stations,
            // so their occupied slots are added as well.
            iConfiguredSlot = 0;

            try
            {
                // 配置済みスロット数(引数:true)判定
                if (SOLNORIAReturnCode.SUCCESS != GetCountSlot(iBasicUnitSlot, out iConfiguredSlot, true))
                {
                    // 取得失敗値(-1)を格納する
                    iConfiguredSlot = -1;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch  // エラー発生
            {
                // 取得失敗値(-1)を格納する
                iConfiguredSlot = -1;
                // システムエラー
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // 処理成功
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュール固定局情報リストを設定する
        /// </summary>
        /// <param name="cModuleLocalStationDataList">モジュール固定局情報リスト</param>
        public void SetModuleLocalStationDataList(List<MILALIAModuleLocalStationData> cModuleLocalStationDataList)
        {
            // Does not mark the object dirty and does not copy the list, so the caller and this
            // object share it afterwards.
            m_cModuleLocalStationDataList = cModuleLocalStationDataList;
        }

        #endregion

    }
}
