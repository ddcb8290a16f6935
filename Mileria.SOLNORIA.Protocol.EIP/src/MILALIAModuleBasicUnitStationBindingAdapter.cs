/*
 * Wraps the station data of a unit hung under a basic unit so a module station list can show and
 * edit it. Type flags are fixed: module and basic unit, never master and never an empty slot.
 * Name, icon, occupied slot count and device codes come from the unit catalog when there is one.
 * Without a catalog they fall back to a default icon, an empty name, one slot, or the codes read
 * back into the station data. The slot label pairs iSlotNo with a rule table, and
 * SetSlotDisplayRuleList can replace that table later without rebuilding the adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using System.Drawing;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 下掛Unit的電機站資料
    /// </summary>
    public class MILALIAModuleBasicUnitStationBindingAdapter : IMNCEIPModuleStationBindingAdapter, IMNCEIPStationAdapterForConnectionSetting
    {
        /// <summary>
        /// 下掛Unit的電機站資料
        /// </summary>
        private MILALIALocalStationData m_cBasicUnitStationData;

        /// <summary>
        /// Slot編號顯示規則表
        /// </summary>
        [NonSerialized]
        private Dictionary<int, string> m_cSlotDisplayRuleList;

        /// <summary>
        /// 下掛Unit的電機站資料
        /// </summary>
        [Browsable(false)]
        public MILALIALocalStationData cBasicUnitStationData
        {
            get { return m_cBasicUnitStationData; }
        }

        /// <summary>
        /// Unit需要的目錄
        /// </summary>
        public MILALIAUnitCatalogData cUnitCatalogData 
        {
            get
            {
                // Has no null check, so the station data passed to the constructor must not be
                // null; cIcon, strUnitName, iOccupiedSlot and the three code properties all read
                // through here.
                return m_cBasicUnitStationData.cUnitCatalogData;
            }
        }

        /// <summary>
        /// Unit icon
        /// </summary>
        public Image cIcon
        {
            get
            {
                // Without a catalog entry the generic no-profile icon is returned, converted to a
                // new bitmap on each call.
                if (cUnitCatalogData == null)
                    return Mileria.SOLNORIA.Common.Properties.Resources.NON_PROFILE_ICO.ToBitmap();
                return cUnitCatalogData.IconImage;
            }
        }

        /// <summary>
        /// 佔用槽的起始編號
        /// </summary>
        [Browsable(false)]
        public int iSlotNo
        {
            // Set from outside; it is both the number shown in strSlot and the key looked up in
            // the rule table.
            get;
            set;
        }

        /// <summary>
        /// IP位址
        /// </summary>
        [Browsable(false)]
        public IPAddress cIPAddress
        {
            get 
            {
                if (cBasicUnitStationData == null)
                {
                    return null;
                }

                return cBasicUnitStationData.cIPAddress; 
            }
        }

        /// <summary>
        /// 顯示編號
        /// </summary>
        public string strSlot
        {
            get
            {
                // Falls back to the bare zero-padded number when the table is null, empty, or has
                // no entry for this slot, so slot 3 shows as "003".
                if (cSlotDisplayRuleList == null ||
                    cSlotDisplayRuleList.Count == 0 ||
                    !cSlotDisplayRuleList.ContainsKey(iSlotNo)) //Rule為null (介面不會更新)、Rule為empty (檔案未包含)
                {
                    return iSlotNo.ToString("000", SOLNORIACultureInfo.CurrentCulture);
                }
                // With a rule entry, slot 12 passes "012" and the rule text into the
                // MODULE_STATIONLIST_SLOTNUMBER template.
                return string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.MODULE_STATIONLIST_SLOTNUMBER, iSlotNo.ToString("000", SOLNORIACultureInfo.CurrentCulture), cSlotDisplayRuleList[iSlotNo]);
            }
        }

        /// <summary>
        /// 目錄中的Unit名字
        /// </summary>
        public string strUnitName
        {
            get
            {
                if (cUnitCatalogData != null)
                {
                    return cUnitCatalogData.strUnitName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 站型是否為module
        /// </summary>
        [Browsable(false)]
        public bool bIsModule
        {
            // These three flags are constants that mark this adapter as a basic-unit module entry
            // rather than a master station.
            get { return true; }
        }

        /// <summary>
        /// 站型是否為Master
        /// </summary>
        [Browsable(false)]
        public bool bIsMasterStation
        {
            get { return false; }
        }

        /// <summary>
        /// 站型是否為BasicUnit
        /// </summary>
        [Browsable(false)]
        public bool bIsBasicUnit
        {
            get { return true; }
        }

        /// <summary>
        /// 佔用槽數
        /// </summary>
        public int iOccupiedSlot
        {
            get
            {
                //for empty slot section, in this condition, cUnitCatalogData is null, need return 1.
                if (cUnitCatalogData == null)
                    return 1;
                // A unit that spans several slots reports its width here, taken from its catalog
                // entry.
                return cUnitCatalogData.iOccupiedSlot;
            }
        }

        /// <summary>
        /// 用戶分配的ID(給Drive用的)
        /// </summary>
        public string strCustomDeviceName
        {
            get 
            { 
                // Reads give an empty string and writes are dropped when there is no station data.
                if (cBasicUnitStationData != null)
                {
                    return cBasicUnitStationData.strCustomDeviceName;
                }

                return string.Empty;
            }
            set 
            {
                if (cBasicUnitStationData != null)
                {
                    cBasicUnitStationData.strCustomDeviceName = value;
                }
            }
        }

        /// <summary>
        /// Slot編號顯示規則表
        /// </summary>
        public Dictionary<int, string> cSlotDisplayRuleList 
        {
            get { return m_cSlotDisplayRuleList; }
        }

        
        /// <summary>
        /// 基本單元電機站名
        /// </summary>
        public string strBasicUnitName
        {
            get
            {
                // Always empty for this adapter.
                return string.Empty;
            }
        }

        /// <summary>
        /// 連線樹節點類型
        /// </summary>
        public ConnectionTreeNodeType eConnectionTreeNodeType
        {
            // The node type in the connection tree is fixed for this adapter.
            get { return ConnectionTreeNodeType.LOCALSTAION; }
        }

        /// <summary>
        /// 將實際的電機站資料暴露出來，以便在介面上進行操作
        /// </summary>
        public object cStationData
        {
            // Returns the same object as cBasicUnitStationData, so edits made through this
            // reference change the wrapped station data directly.
            get { return m_cBasicUnitStationData; }
        }

        /// <summary>
        /// 是否為空槽
        /// </summary>
        public bool isEmptySlot
        {
            get { return false; }
        }

        /// <summary>
        /// Unit的VendorCode
        /// </summary>
        public ushort usVendCode
        {
            get 
            {
                // Catalog values take priority; without a catalog the code read back into the
                // station data is used. usProdType and usProdCode follow the same order.
                if (cUnitCatalogData != null)
                {
                    return cUnitCatalogData.DeviceInfo.VendCode;
                }
                else
                {
                    return m_cBasicUnitStationData.usVendCodeReadout.Value;
                }
            }
        }

        /// <summary>
        /// Unit的VendorProdTypeCode
        /// </summary>
        public ushort usProdType
        {
            get 
            {
                if (cUnitCatalogData != null)
                {
                    return cUnitCatalogData.DeviceInfo.ProdType;
                }
                else
                {
                    return m_cBasicUnitStationData.usProdTypeReadout.Value;
                }
            }
        }
       
        /// <summary>
        /// Unit的VendorProdCode
        /// </summary>
        public ushort usProdCode
        {
            get 
            {
                if (cUnitCatalogData != null)
                {
                    return cUnitCatalogData.DeviceInfo.ProdCode;
                }
                else
                {
                    return m_cBasicUnitStationData.usProdCodeReadout.Value;
                }
            }
        }


        /// <summary>
        /// 構造函數
        /// </summary>
        /// <param name="cLocalStationData">下掛Unit的電機站資料</param>
        /// <param name="cSlotDisplayRuleList">Slot顯示規則</param>
        public MILALIAModuleBasicUnitStationBindingAdapter(MILALIALocalStationData cLocalStationData, Dictionary<int, string> cSlotDisplayRuleList)
        {
            // The station data is stored as given and is never replaced after construction.
            m_cBasicUnitStationData = cLocalStationData;
            SetSlotDisplayRuleList(cSlotDisplayRuleList);
        }

        /// <summary>
        /// 有選擇Chassis目錄後，不需要移動Unit，只需要更行Slot的顯示規則，從該Chassis對應的Rack目錄中獲得。
        /// </summary>
        /// <param name="cSlotDisplayRuleList">Slot編號顯示規則表</param>
        public void SetSlotDisplayRuleList(Dictionary<int, string> cSlotDisplayRuleList)
        {
            // Only the reference is kept, so strSlot uses the new table on its next read, and
            // later changes the caller makes to the same dictionary show up too.
            m_cSlotDisplayRuleList = cSlotDisplayRuleList;
        }
    }
}
