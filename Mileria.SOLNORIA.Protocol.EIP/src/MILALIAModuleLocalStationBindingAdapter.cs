/*
 * Wraps one module station data object so a station-list grid can bind to it, exposing display
 * values such as the icon, formatted slot text, unit name, occupied slot count and editable device
 * name. Most values come from the station's unit catalog data when it is present, and fall back to
 * defaults or to the station's stored readout values when it is null. Writes to the slot number
 * and device name go straight through to the station data, which raises its own dirty flag on
 * change. The slot display rule dictionary is held by reference and can be swapped with
 * SetSlotDisplayRuleList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// モジュール（EIP局）を局一覧DataGridViewにバインドするBindingAdapterクラス。<br />
    /// プロジェクト切り出し機能タスク
    /// </summary>
    [Serializable]
    public class MILALIAModuleLocalStationBindingAdapter : IMNCEIPModuleStationBindingAdapter, IMNCEIPStationAdapterForConnectionSetting
    {
        #region メンバ変数

        /// <summary>
        /// 局データ
        /// </summary>
        private MILALIAModuleLocalStationData m_cModuleLocalStationData = null;
        /// <summary>
        /// スロット毎の表示ルールリスト
        /// </summary>
        [NonSerialized]
        private Dictionary<int, string> m_cSlotDisplayRuleList = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// モジュール局データ
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public MILALIAModuleLocalStationData cModuleLocalStationData { get { return m_cModuleLocalStationData; } }

        #region IMNCEIPModuleStationの型に合わせた以下のプロパティ追加する

        /// <summary>ユニットカタログデータ</summary>
        public MILALIAUnitCatalogData cUnitCatalogData { get { return cModuleLocalStationData.cUnitCatalogData; } }

        /// <summary>グリッド表示用ユニットアイコン画像</summary>
        public Image cIcon { get { return (cUnitCatalogData == null) ? Mileria.SOLNORIA.Common.Properties.Resources.NON_PROFILE_ICO.ToBitmap() : cUnitCatalogData.IconImage; } }

        /// <summary>スロット番号</summary>
        [System.ComponentModel.Browsable(false)]
        public int iSlotNo { get { return cModuleLocalStationData.iSlotNo; } set { cModuleLocalStationData.iSlotNo = value; } }

        /// <summary>IPアドレス</summary>
        [System.ComponentModel.Browsable(false)]
        public System.Net.IPAddress cIPAddress
        {
            // Unlike the slot number and device name, the IP address is kept only in this adapter
            // and is never written to the station data.
            get;
            set;
        }

        /// <summary>グリッド表示用スロット番号</summary>
        public string strSlot
        {
            // When the rule dictionary is null, empty or has no entry for the current slot, only
            // the zero-padded number is shown.
            get
            {
                // スロットの番号リストが未設定or，要素の数が0or，引数の番号がリスト内に存在しない場合
                if (cSlotDisplayRuleList == null || cSlotDisplayRuleList.Count == 0 ||
                    !(cSlotDisplayRuleList.ContainsKey(iSlotNo)))
                {
                    // The "000" format pads to at least three digits, so slot 12 becomes "012"
                    // while 1234 stays "1234".
                    return iSlotNo.ToString("000", SOLNORIACultureInfo.CurrentCulture);
                }

                // Example: slot 3 with a rule entry for 3 passes the padded "003" and that entry's
                // text as the two arguments of the MODULE_STATIONLIST_SLOTNUMBER resource format.
                return String.Format(SOLNORIACultureInfo.CurrentCulture, Resources.MODULE_STATIONLIST_SLOTNUMBER,
                    iSlotNo.ToString("000", SOLNORIACultureInfo.CurrentCulture), cSlotDisplayRuleList[iSlotNo]);
            }
        }

        /// <summary>ユニット名（短縮名）</summary>
        public string strUnitName { get { return (cUnitCatalogData != null) ? cUnitCatalogData.strUnitName : string.Empty; } }

        /// <summary>モジュール判定</summary>
        [System.ComponentModel.Browsable(false)]
        public bool bIsModule { get { return true; } }

        /// <summary>マスタモジュール判定</summary>
        [System.ComponentModel.Browsable(false)]
        public bool bIsMasterStation { get { return false; } }

        /// <summary>基本ユニット判定</summary>
        [System.ComponentModel.Browsable(false)]
        public bool bIsBasicUnit { get { return false; } }

        /// <summary>占有スロット数</summary>
        public int iOccupiedSlot { get { return (cUnitCatalogData == null) ? 1 : cUnitCatalogData.iOccupiedSlot; } }

        /// <summary>デバイス名称</summary>
        public string strCustomDeviceName { get { return (cModuleLocalStationData != null) ? cModuleLocalStationData.strCustomDeviceName : string.Empty; } set { if (cModuleLocalStationData != null) cModuleLocalStationData.strCustomDeviceName = value; } }

        /// <summary>スロットリストの番号に対する表示ルールプロパティ</summary>
        public Dictionary<int, string> cSlotDisplayRuleList { get { return m_cSlotDisplayRuleList; } }

        /// <summary>基本ユニット名</summary>
        public string strBasicUnitName
        {
            // Like the IP address, this is held only by the adapter; the station data class has no
            // matching field.
            get;
            set;
        }
        #endregion
        #region IMNCEIPModuleStationBindingAdapterのプロパティ
        /// <summary>
        /// 接続先ノードのタイプを取得するプロパティ
        /// </summary>
        public ParamDefine.ConnectionTreeNodeType eConnectionTreeNodeType
        {
            // Fixed at MODULE whatever the station data holds.
            get { return ParamDefine.ConnectionTreeNodeType.MODULE; }
        }

        /// <summary>
        /// 子要素を持つデータの参照を取得する
        /// </summary>
        public object cStationData
        {
            get
            {
                // Returns the wrapped station data object itself rather than a copy, so changes
                // made through it are seen by this adapter too.
                return m_cModuleLocalStationData;
            }
        }
        #endregion

        #region IEIPStationDataForEIPModuleListのプロパティ


        /// <summary>
        /// 未接続判定
        /// </summary>
        public bool isEmptySlot
        {
            // Only a station whose catalog data exists but has a null DeviceInfo counts as empty;
            // a station built from readout values alone has no catalog data and so reads as not
            // empty.
            get
            {
                // ユニットカタログデータがあり，デバイス情報が空の場合
                if (cUnitCatalogData != null && cUnitCatalogData.DeviceInfo == null)
                {
                    // 未接続
                    return true;
                }

                // 接続
                return false;
            }
        }

        /// <summary>
        /// ベンダコード
        /// </summary>
        public ushort usVendCode
        {
            get
            {
                // With catalog data present this reads DeviceInfo and returns the default value for
                // an unconnected slot whose DeviceInfo is null. Without catalog data a null readout
                // cast to ushort throws InvalidOperationException.
                return (cUnitCatalogData != null) ? ((cUnitCatalogData.DeviceInfo != null) ? cUnitCatalogData.DeviceInfo.VendCode : default(ushort)) : (ushort)m_cModuleLocalStationData.usVendCodeReadout;
            }
        }

        /// <summary>
        /// プロダクトタイプ
        /// </summary>
        public ushort usProdType
        {
            get
            {
                // Same three-way choice as the vendor code: the catalog's DeviceInfo value, zero
                // when DeviceInfo is null, or the stored readout when there is no catalog data.
                return (cUnitCatalogData != null) ? ((cUnitCatalogData.DeviceInfo != null) ? cUnitCatalogData.DeviceInfo.ProdType : default(ushort)) : (ushort)m_cModuleLocalStationData.usProdTypeReadout;
            }
        }

        /// <summary>
        /// プロダクトコード
        /// </summary>
        public ushort usProdCode
        {
            get
            {
                // Follows the same rule as the product type, reading ProdCode or
                // usProdCodeReadout.
                return (cUnitCatalogData != null) ? ((cUnitCatalogData.DeviceInfo != null) ? cUnitCatalogData.DeviceInfo.ProdCode : default(ushort)) : (ushort)m_cModuleLocalStationData.usProdCodeReadout;
            }
        }

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>プロジェクト切り出し機能タスク
        /// コンストラクタ
        /// </summary>
        /// <param name="cModuleStationData">モジュール局データ本体への参照</param>
        public MILALIAModuleLocalStationBindingAdapter(MILALIAModuleLocalStationData cModuleStationData, Dictionary<int, string> cSlotDisplayRuleList)
        {
            // The station data is kept by reference, so slot and device name edits through this
            // adapter change that object directly.
            m_cModuleLocalStationData = cModuleStationData;
            // A null dictionary is accepted here; strSlot then shows only the padded slot number.
            this.SetSlotDisplayRuleList(cSlotDisplayRuleList);
        }

        #endregion

        #region メソッド

        /// <summary>プロジェクト切り出し機能タスク
        /// スロットリストの番号に対する表示ルールリストを更新する
        /// </summary>
        /// <param name="cSlotDisplayRuleList">スロットリストの番号に対する表示ルールリスト</param>
        public void SetSlotDisplayRuleList(Dictionary<int, string> cSlotDisplayRuleList)
        {
            // Replaces the reference without copying, so later changes to the caller's dictionary
            // show up in strSlot on its next read.
            this.m_cSlotDisplayRuleList = cSlotDisplayRuleList;
        }

        #endregion
    }
}
