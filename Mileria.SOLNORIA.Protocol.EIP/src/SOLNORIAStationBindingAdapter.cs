/*
 * Presents station data to a connection tree or grid through a shared binding interface. The
 * master adapter returns mostly fixed values: count 0, empty strings, int.MinValue for the reserve
 * setting and true for the master flag. It takes its identity codes from ParamDefine constants and
 * ignores every write. The local adapter forwards reads and writes to its wrapped
 * MILALIALocalStationData, so writes go through that class's change checks and dirty relay. When
 * the local station has no unit catalog, the adapter falls back to a no-profile icon, a formatted
 * readout unit name and the readout identity codes. ChangeLocalStationData swaps the wrapped
 * instance without changing the adapter.
 */
using System;

using System.Drawing;
using System.Linq;

using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// A read-only view of master station data. The setters the interfaces require drop the values
    /// they are given.
    /// </summary>
    internal class MILALIAMasterStationBindingAdapter : IMNCEIPStationBindingAdapter, IMNCEIPStationAdapterForConnectionSetting
    {
        /**********************************************************************
         *                               アクセサ
         **********************************************************************/
        #region アクセサ

        public MILALIAMasterStationData cMasterStationData
        {
            get
            {
                return m_cMasterStationData;
            }
        }

        #endregion

        /**********************************************************************
        *                               フィールド
        **********************************************************************/
        #region フィールド

        private MILALIAMasterStationData m_cMasterStationData;

        #endregion

        /**********************************************************************
        *                               IMNCEIPStationBindingAdapterの実装
        **********************************************************************/
        #region IMNCEIPStationBindingAdapterの実装
        /// <summary>
        /// アイコン画像
        /// </summary>
        public Image cIcon
        {
            get
            {
                // With no catalog, the no-profile resource is converted to a bitmap and returned,
                // on each read.
                if (null == cMasterStationData.cUnitCatalogData)
                {
                    return (Image)global::Mileria.SOLNORIA.Common.Properties.Resources.NON_PROFILE_ICO.ToBitmap();
                }

                // With a catalog, the icon comes from the master station data itself, not from the
                // catalog's IconImage as in the local adapter.
                return cMasterStationData.cIcon;
            }
        }

        /// <summary>
        /// 台数
        /// </summary>
        public int iNo
        {
            get
            {
                // The master is always reported as count 0, and writes are dropped, so the
                // master's count can never be changed through the grid.
                return 0;
            }
            set
            {
                //無視
            }
        }

        /// <summary>
        /// ユニット名
        /// </summary>
        public string strUnitName
        {
            get
            {
                return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MASTERSTATION_NAME;
            }
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string strCustomDeviceName
        {
            get
            {
                return String.Empty;
            }
            set
            {
                //無視
            }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public System.Net.IPAddress cIPAddress
        {
            get
            {
                return cMasterStationData.cIPAddress;
            }
            set
            {
                //無視
            }
        }

        /// <summary>
        /// 予約設定
        /// </summary>
        public int iReserveStation
        {
            get
            {
                // The master has no reserve setting of its own here. int.MinValue is returned
                // every time, and writes are dropped.
                return int.MinValue;
            }
            set
            {
                //無視
            }
        }

        /// <summary>
        /// 接続設定
        /// </summary>
        public string strConnectionSetting
        {
            get
            {
                return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.DETAILED_SETTING_CELL;
            }
        }

        /// <summary>
        /// モジュール設定
        /// </summary>
        public string strModuleSetting
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// モジュール設定存在
        /// </summary>
        public bool isSetUpModuleSetting
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 使用スロット数
        /// </summary>
        public string strUsingSlotCounter
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// マスタステーションか
        /// </summary>
        public bool bIsMasterStation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// スロット位置(接続機器構成ツリー設定情報使用)
        /// </summary>
        public string strSlot
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// モジュールか
        /// </summary>
        public bool bIsModule
        {
            get
            {
                return false;
            }
        }

        public MILALIAUnitCatalogData cUnitCatalogData
        {
            get
            {
                // The catalog is read straight from the wrapped master data with no null check on
                // that data, so the constructor argument must not be null.
                return m_cMasterStationData.cUnitCatalogData;
            }
        }

        public string strBasicUnitName
        {
            get 
            { 
                return String.Empty; 
            }
        }

        public ConnectionTreeNodeType eConnectionTreeNodeType
        {
            get
            {
                // This node type tag is what tells a master row apart from a local-station row in
                // the connection tree.
                return ConnectionTreeNodeType.MASTERSTATION;
            }
        }

        public object cStationData
        {
            get
            {
                return m_cMasterStationData;
            }
        }

        /// <summary>
        /// 空きスロット
        /// </summary>
        public bool isEmptySlot
        {
            get
            {
                return false;
            }
        }
        #endregion

        /**********************************************************************
        *                               IMNCEIPStationAdapterForRegistDataの実装
        **********************************************************************/
        #region IMNCEIPStationAdapterForRegistDataの実装

        public ushort usVendCode
        {
            // The master's identity codes come from fixed ParamDefine values, not from the master
            // station data or its catalog.
            get { return ParamDefine.MILALIACurrentMasterUnit.VenderCode; }
        }

        public ushort usProdType
        {
            get { return ParamDefine.MILALIACurrentMasterUnit.ProductType; }
        }

        public ushort usProdCode
        {
            get { return ParamDefine.MILALIACurrentMasterUnit.ProductCode; }
        }
        #endregion

        /**********************************************************************
         *                               パブリック メソッド
         **********************************************************************/
        public MILALIAMasterStationBindingAdapter(MILALIAMasterStationData masterStationData)
        {
            // The master data is stored as given. Every getter that reads from it dereferences it
            // later.
            m_cMasterStationData = masterStationData;
        }
    }

    /// <summary>
    /// A serializable adapter over one local station. Reads and writes of count, device name, IP
    /// address and reserve setting go straight to the wrapped data.
    /// </summary>
    [Serializable()]
    public class MILALIALocalStationBindingAdapter : IMNCEIPStationBindingAdapter, IMNCEIPStationAdapterForConnectionSetting
    {

        /**********************************************************************
         *                               アクセサ
         **********************************************************************/
        #region アクセサ

        public MILALIALocalStationData cLocalStationData
        {
            get
            {
                return m_cLocalStationData;
            }
        }

        #endregion

        /**********************************************************************
        *                               フィールド
        **********************************************************************/
        #region フィールド

        private MILALIALocalStationData m_cLocalStationData;

        #endregion

        /**********************************************************************
        *                               IMNCEIPStationBindingAdapterの実装
        **********************************************************************/
        #region IMNCEIPStationBindingAdapterの実装

        /// <summary>
        /// アイコン画像
        /// </summary>
        public Image cIcon
        {
            get
            {
                // The catalog is null for stations loaded without a profile and for clipboard
                // copies, so those rows show the no-profile icon.
                if (null == cLocalStationData.cUnitCatalogData)
                {
                    return (Image)global::Mileria.SOLNORIA.Common.Properties.Resources.NON_PROFILE_ICO.ToBitmap();
                }

                return cLocalStationData.cUnitCatalogData.IconImage;
            }
        }

        /// <summary>
        /// 台数
        /// </summary>
        public int iNo
        {
            get
            {
                return cLocalStationData.iNo;
            }
            set
            {
                // The write goes through the station's iNo setter, so an unchanged value marks
                // nothing dirty.
                cLocalStationData.iNo = value;
            }
        }

        /// <summary>
        /// ユニット名
        /// </summary>
        public string strUnitName
        {
            get
            {
                if (null == cLocalStationData.cUnitCatalogData)
                {
                    // With no catalog, the readout unit name is put into the NONPROFILE_CELLTEXT
                    // format. A null readout name is formatted as an empty string.
                    return String.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.NONPROFILE_CELLTEXT, cLocalStationData.strUnitNameReadout);
                }

                return cLocalStationData.cUnitCatalogData.strUnitName;
            }
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string strCustomDeviceName
        {
            get
            {
                return cLocalStationData.strCustomDeviceName;
            }
            set
            {
                cLocalStationData.strCustomDeviceName = value;
            }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public System.Net.IPAddress cIPAddress
        {
            get
            {
                return cLocalStationData.cIPAddress;
            }
            set
            {
                cLocalStationData.cIPAddress = value;
            }
        }

        /// <summary>
        /// 予約設定
        /// </summary>
        public int iReserveStation
        {
            get
            {
                return cLocalStationData.iReserveStation;
            }
            set
            {
                cLocalStationData.iReserveStation = value;
            }
        }

        /// <summary>
        /// 接続設定
        /// </summary>
        public string strConnectionSetting
        {
            get
            {
                return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.DETAILED_SETTING_CELL;
            }
        }

        /// <summary>
        /// モジュール設定
        /// </summary>
        public string strModuleSetting
        {
            get
            {
                if (null == cLocalStationData.cModuleSetting)
                {
                    // With no module setting, the cell stays blank, so the detailed-setting link
                    // appears only for stations that have one.
                    return String.Empty;
                }

                return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.DETAILED_SETTING_CELL;
            }
        }

        /// <summary>
        /// モジュール設定存在
        /// </summary>
        public bool isSetUpModuleSetting
        {
            get
            {
                if (null == cLocalStationData.cModuleSetting)
                {
                    return false;
                }
                // Having a module setting object is not enough. The result follows that setting's
                // own bIsExistModule.
                return cLocalStationData.cModuleSetting.bIsExistModule;
            }
        }

        /// <summary>
        /// 使用スロット数
        /// </summary>
        public string strUsingSlotCounter
        {
            get
            {
                // The slot count needs the station catalog, the module setting and the chassis
                // catalog. If any of them is missing, the cell is blank.
                if ((null == cLocalStationData.cUnitCatalogData) ||
                    (null == cLocalStationData.cModuleSetting) ||
                    (null == cLocalStationData.cModuleSetting.cChassisCatalogData))
                {
                    return String.Empty;
                }

                // If any module entry has no catalog, the count is not shown at all, rather than
                // counting only some of the modules.
                if (cLocalStationData.cModuleSetting.cModuleLocalStationDataList.Any((data) => null == data.cUnitCatalogData))
                {
                    return String.Empty;
                }

                try
                {
                    int iUsingSlot = 0;

                    // GetCountUsedSlot gets this unit's width from its catalog. Only SYSTEM_ERROR
                    // counts as failure, so any other return code still formats a result. The used
                    // count and the rack's defined slot count, for example 3 and 8, are the two
                    // arguments to MODULE_SLOTNUMBER_LABEL.
                    if (SOLNORIAReturnCode.SYSTEM_ERROR != cLocalStationData.cModuleSetting.GetCountUsedSlot(cLocalStationData.cUnitCatalogData.DeviceInfo.Width, out iUsingSlot))
                    {
                        return String.Format(SOLNORIACultureInfo.CurrentCulture,
                                             Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_SLOTNUMBER_LABEL,
                                             iUsingSlot,
                                             cLocalStationData.cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack);
                    }
                }
                catch
                {
                    //不正なカタログ値
                    return String.Empty;
                }

                // This point is reached only when GetCountUsedSlot returned SYSTEM_ERROR.
                return String.Empty;
            }
        }

        /// <summary>
        /// マスタステーションか
        /// </summary>
        public bool bIsMasterStation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// スロット位置(接続機器構成ツリー設定情報使用)
        /// </summary>
        public string strSlot
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// モジュールか
        /// </summary>
        public bool bIsModule
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// カタログクラス
        /// </summary>
        public MILALIAUnitCatalogData cUnitCatalogData
        {
            get
            {
                return cLocalStationData.cUnitCatalogData;
            }
        }

        public string strBasicUnitName
        {
            get 
            { 
                return String.Empty;
            }
        }

        public ConnectionTreeNodeType eConnectionTreeNodeType
        {
            get
            {
                return ConnectionTreeNodeType.LOCALSTAION;
            }
        }

        public object cStationData
        {
            get
            {
                return m_cLocalStationData;
            }
        }

        /// <summary>
        /// 空きスロット
        /// </summary>
        public bool isEmptySlot
        {
            get
            {
                // A slot counts as empty only when a catalog exists but has no DeviceInfo. A
                // station with no catalog at all is not an empty slot.
                if ((null != cUnitCatalogData) && (null == cUnitCatalogData.DeviceInfo))
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        /**********************************************************************
        *                               IMNCEIPStationAdapterForRegistDataの実装
        **********************************************************************/
        #region IMNCEIPStationAdapterForRegistDataの実装

        public ushort usVendCode
        {
            get
            {
                if (null != cUnitCatalogData)
                {
                    // With a catalog, the code comes from DeviceInfo, or is 0 when DeviceInfo is
                    // null, as for an empty slot. With no catalog, the nullable readout is cast to
                    // ushort. The readout must therefore be set, because casting a null ushort?
                    // throws InvalidOperationException.
                    return (cUnitCatalogData.DeviceInfo != null) ? cUnitCatalogData.DeviceInfo.VendCode : default(ushort);
                }
                else
                {
                    //Readout
                    return (ushort)m_cLocalStationData.usVendCodeReadout;
                }
            }
        }
        
        public ushort usProdType
        {
            get
            {
                if (null != cUnitCatalogData)
                {
                    // This follows the same catalog-or-readout choice as usVendCode. A missing
                    // catalog requires a non-null product type readout.
                    return (cUnitCatalogData.DeviceInfo != null) ? cUnitCatalogData.DeviceInfo.ProdType : default(ushort);
                }
                else
                {
                    //Readout
                    return (ushort)m_cLocalStationData.usProdTypeReadout;
                }
            }
        }

        public ushort usProdCode
        {
            get
            {
                if (null != cUnitCatalogData)
                {
                    // This follows the same catalog-or-readout choice as usVendCode. A missing
                    // catalog requires a non-null product code readout.
                    return (cUnitCatalogData.DeviceInfo != null) ? cUnitCatalogData.DeviceInfo.ProdCode : default(ushort);
                }
                else
                {
                    //Readout
                    return (ushort)m_cLocalStationData.usProdCodeReadout;
                }
            }
        }

        #endregion

        /**********************************************************************
         *                               パブリック メソッド
         **********************************************************************/
        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MILALIALocalStationBindingAdapter(MILALIALocalStationData localStationData)
        {
            // The station data is stored without a null check. Almost every member dereferences it
            // later.
            m_cLocalStationData = localStationData;
        }

        /// <summary>
        /// ユーザデバイス情報差し替え
        /// </summary>
        /// <param name="localStationData">ユーザデバイス情報</param>
        public void ChangeLocalStationData(MILALIALocalStationData localStationData)
        {
            // Only the reference is swapped. Dirty flags and parent links of both the old and the
            // new station data are left as they are, so the adapter's later reads and writes reach
            // only the new instance.
            m_cLocalStationData = localStationData;
        }
        #endregion

    }
}
