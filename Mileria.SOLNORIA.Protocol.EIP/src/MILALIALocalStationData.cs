/*
 * Holds the settings of one local station: its count number, custom device name, IP address,
 * reserve setting and module setting. When no unit catalog is attached, it also keeps device
 * identity values read from the device. Each setter marks the object dirty only when the stored
 * value really changes. The first change from clean to dirty is passed once to cParent, so dirty
 * state climbs a chain of IMNCDirtyRelay objects. Both constructors write the backing fields
 * directly, so building an object raises no notifications, and they make this instance the parent
 * of the module setting. CopyForClipboard makes a detached copy whose catalog identity is kept in
 * the readout values.
 */
using System;
using System.Net;
using System.Diagnostics.CodeAnalysis;

using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ユーザデバイス情報クラス
    /// </summary>
    [Serializable()]
    public class MILALIALocalStationData : IMNCDirtyRelay
    {
        /// <summary>
        /// Backing flag for bIsDirty. The constructors and CopyForClipboard write it directly,
        /// which skips the relay to the parent.
        /// </summary>
        private bool m_bIsDirty;
        
        /// <summary>
        /// 汚れ通知
        /// </summary>
        public bool bIsDirty
        {
            get
            {
                return m_bIsDirty;
            }
            set
            {
                if (cParent != null)
                {
                    // The parent is told only when the flag goes from false to true. For example,
                    // two property changes in a row send one notification, and no more are sent
                    // until something sets the flag back to false. Clearing the flag is never
                    // passed upward.
                    if (true == value && false == m_bIsDirty)
                    {
                        cParent.bIsDirty = true;
                    }
                }

                // The flag is stored whether or not a parent exists, so an object with no parent
                // still tracks its own changes.
                m_bIsDirty = value;
            }
        }

        /// <summary>
        /// 親
        /// </summary>
        [NonSerialized]
        private IMNCDirtyRelay m_cParent;

        /// <summary>
        /// 親（汚れ通知の伝達用）
        /// </summary>
        public IMNCDirtyRelay cParent
        {
            get
            {
                return m_cParent;
            }
            set
            {
                m_cParent = value;
            }
        }
        
        /// <summary>
        /// ユニットカタログクラス
        /// </summary>
        [NonSerialized]
        private MILALIAUnitCatalogData m_cUnitCatalogData;
        
        /// <summary>
        /// ユニットカタログクラス
        /// </summary>
        public MILALIAUnitCatalogData cUnitCatalogData
        {
            get
            {
                // The backing field is not serialized, so after deserialization, and in every
                // clipboard copy, this is null. The binding adapter then uses the readout values
                // and the no-profile display instead.
                return m_cUnitCatalogData;
            }
            set
            {
                m_cUnitCatalogData = value;
            }
        }
        
        /// <summary>
        /// Phase1: ベンダーコード_デバイス情報読出し時
        /// </summary>
        public ushort? usVendCodeReadout
        {
            // The readout identity values are null when the catalog constructor is used. They are
            // filled by the readout constructor, or by CopyForClipboard from the catalog before
            // the catalog is dropped.
            get;
            set;
        }
        
        /// <summary>
        /// Phase1: 製品タイプ_デバイス情報読出し時
        /// </summary>
        public ushort? usProdTypeReadout
        {
            get;
            set;
        }
        
        /// <summary>
        /// Phase1: 製品コード_デバイス情報読出し時
        /// </summary>
        public ushort? usProdCodeReadout
        {
            get;
            set;
        }
        
        /// <summary>
        /// Phase1: メジャーリビジョン_デバイス情報読出し時
        /// </summary>
        public byte? byteMajRevReadout
        {
            get;
            set;
        }
        
        /// <summary>
        /// Phase1: ユニット名(ベースユニット名_プロファイル指定時、指定値が不正時、未指定時)_デバイス情報読出し時
        /// </summary>
        public string strUnitNameReadout
        {
            get;
            set;
        }

        /// <summary>
        /// 台数
        /// </summary>
        private int m_iNo;

        /// <summary>
        /// 台数
        /// </summary>
        public int iNo
        {
            get
            {
                return m_iNo;
            }
            
            set
            {
                // A write of the same value leaves the dirty flag alone, so setting a field to its
                // current value raises no notification.
                if (false == m_iNo.Equals(value))
                {
                    bIsDirty = true;
                    m_iNo = value;
                }
            }
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        private string m_strCustomDeviceName;

        /// <summary>
        /// デバイス名
        /// </summary>
        public string strCustomDeviceName
        {
            get
            {
                return m_strCustomDeviceName;
            }
            set
            {
                // String inequality compares contents, so assigning equal text from another string
                // instance does not mark the object dirty.
                if (m_strCustomDeviceName != value)
                {
                    bIsDirty = true;
                    m_strCustomDeviceName = value;
                }
            }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        private IPAddress m_cIPAddress;

        /// <summary>
        /// IPアドレス
        /// </summary>
        public IPAddress cIPAddress
        {
            get
            {
                return m_cIPAddress;
            }
            set
            {
                // There are two cases. Going from null to an address always counts as a change.
                // Going from an address to anything unequal, including null, also counts, because
                // IPAddress.Equals returns false for null. Setting null when the value is already
                // null does nothing, and an equal address in a new IPAddress object is not a
                // change.
                if ((null == m_cIPAddress) &&
                    (null != value))
                {
                    bIsDirty = true;
                    m_cIPAddress = value;
                }
                else if ((null != m_cIPAddress) &&
                         (false == m_cIPAddress.Equals(value)))
                {
                    bIsDirty = true;
                    m_cIPAddress = value;
                }
            }
        }

        /// <summary>
        /// 予約設定
        /// </summary>
        private int m_iReserveStation;

        /// <summary>
        /// 予約設定
        /// </summary>
        public int iReserveStation
        {
            get
            {
                return m_iReserveStation;
            }
            set
            {
                if (false == m_iReserveStation.Equals(value))
                {
                    bIsDirty = true;
                    m_iReserveStation = value;
                }
            }
        }

        /// <summary>
        /// モジュール設定クラス
        /// </summary>
        private MILALIAModuleSetting m_cModuleSetting;
        
        /// <summary>
        /// モジュール設定クラス
        /// </summary>
        public MILALIAModuleSetting cModuleSetting
        {
            get
            {
                return m_cModuleSetting;
            }
            set
            {
                // Replacing the module setting marks this object dirty and relays the change to
                // the parent.
                if (value != m_cModuleSetting)
                {
                    bIsDirty = true;
                    m_cModuleSetting = value;
                }
            }
        }

        /// <summary>
        /// ノードクラスコンストラクタ
        /// </summary>
        /// <param name="cUnitCatalogData">ユニットカタログクラス</param>
        /// <param name="iNo">台数</param>
        /// <param name="sDeviceName">デバイス名</param>
        /// <param name="cIPAddress">IPアドレス</param>
        /// <param name="iReservedStation">予約ステーション番号</param>
        /// <param name="cModuleSetting">モジュール設定クラス</param> 
        /// <param name="cParnt">親（汚れ通知の伝達用）</param>
        /// <param name="bIsDirty">汚れ</param>
        public MILALIALocalStationData(MILALIAUnitCatalogData cUnitCatalogData, int iNo, string sDeviceName, IPAddress cIPAddress, int iReservedStation, MILALIAModuleSetting cModuleSetting, IMNCDirtyRelay cParnt, bool bIsDirty)
        {
            // This constructor is for a station with a catalog. All readout values start as null
            // (new ushort?() is null), so identity comes from the catalog.
            this.cUnitCatalogData = cUnitCatalogData;
            this.usVendCodeReadout = new ushort?();
            this.usProdTypeReadout = new ushort?();
            this.usProdCodeReadout = new ushort?();
            this.byteMajRevReadout = new byte?();
            this.strUnitNameReadout = null;

            // The backing fields are assigned directly, not through the properties, so
            // construction marks nothing dirty and notifies no parent.
            m_iNo = iNo;
            m_strCustomDeviceName = sDeviceName;
            m_cIPAddress = cIPAddress;
            m_iReserveStation = iReservedStation;

            if (null != cModuleSetting)
            {
                // The module setting gets this instance as its parent, so its own dirty changes
                // come up through this object to cParent.
                cModuleSetting.cParent = this;
            }
            m_cModuleSetting = cModuleSetting;

            // The parent is set first, and the flag is then written to the field. An object
            // created already dirty therefore does not notify its parent.
            cParent = cParnt;
            m_bIsDirty = bIsDirty;
        }

        /// <summary>
        /// ノードクラスコンストラクタ
        /// </summary>
        /// <param name="usVendCode">Phase1: ベンダーコード_デバイス情報読出し時</param>
        /// <param name="usProdType">Phase1: 製品タイプ_デバイス情報読出し時</param>
        /// <param name="usProdCode">Phase1: 製品コード_デバイス情報読出し時</param>
        /// <param name="byMajRev">Phase1: メジャーリビジョン_デバイス情報読出し時</param>
        /// <param name="strUnitName">Phase1: ユニット名(ベースユニット名_プロファイル指定時、指定値が不正時、未指定時)_デバイス情報読出し時</param>
        /// <param name="iNo">台数</param>
        /// <param name="sDeviceName">デバイス名</param>
        /// <param name="cIPAddress">IPアドレス</param>
        /// <param name="iReservedStation">予約ステーション番号</param>
        /// <param name="cModuleSetting">モジュール設定クラス</param> 
        /// <param name="cParnt">親（汚れ通知の伝達用）</param>
        /// <param name="bIsDirty">汚れ</param>
        public MILALIALocalStationData(ushort? usVendCode, ushort? usProdType, ushort? usProdCode, byte? byMajRev, string strUnitName, int iNo, string sDeviceName, IPAddress cIPAddress, int iReservedStation, MILALIAModuleSetting cModuleSetting, IMNCDirtyRelay cParnt, bool bIsDirty)
        {
            // This constructor is for a station with no catalog. The given readout values carry
            // the device identity that the adapter reports instead.
            this.cUnitCatalogData = null;
            this.usVendCodeReadout = usVendCode;
            this.usProdTypeReadout = usProdType;
            this.usProdCodeReadout = usProdCode;
            this.byteMajRevReadout = byMajRev;
            this.strUnitNameReadout = strUnitName;

            m_iNo = iNo;
            m_strCustomDeviceName = sDeviceName;
            m_cIPAddress = cIPAddress;
            m_iReserveStation = iReservedStation;

            if (null != cModuleSetting)
            {
                cModuleSetting.cParent = this;
            }
            m_cModuleSetting = cModuleSetting;

            cParent = cParnt;
            m_bIsDirty = bIsDirty;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="cCopyData">セット先</param>
        /// <returns>SOLNORIAReturnCode</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public UInt32 CopyForClipboard(out MILALIALocalStationData cCopyData)
        {
            // The out value is null on every failure path, so callers must check the return code
            // before using it.
            cCopyData = null;

            try
            {
                // MemberwiseClone makes a shallow copy. The catalog, module setting and IP address
                // objects stay shared with the original until they are replaced or cleared below.
                cCopyData = (MILALIALocalStationData)MemberwiseClone();

                if (null != cCopyData)
                {
                    /* Phase1: デバイス情報読出し復元対応 */
                    if (null != cCopyData.cUnitCatalogData)
                    {
                        // Catalog identity is copied into the readout values before the catalog
                        // reference is cleared below, so the copy can still report vendor, product
                        // type, product code and unit name. If DeviceInfo is null, an exception is
                        // thrown and the catch returns SYSTEM_ERROR.
                        cCopyData.usVendCodeReadout = cCopyData.cUnitCatalogData.DeviceInfo.VendCode;
                        cCopyData.usProdTypeReadout = cCopyData.cUnitCatalogData.DeviceInfo.ProdType;
                        cCopyData.usProdCodeReadout = cCopyData.cUnitCatalogData.DeviceInfo.ProdCode;
                        cCopyData.byteMajRevReadout = cCopyData.cUnitCatalogData.DeviceInfo.MajRev;
                        cCopyData.strUnitNameReadout = cCopyData.cUnitCatalogData.strUnitName;
                    }

                    if (null != cCopyData.cModuleSetting)
                    {
                        MILALIAModuleSetting copyModuleSettingData;
                        // The module setting is deep-copied through its own CopyForClipboard. If
                        // that fails, the whole copy is thrown away and SYSTEM_ERROR is returned.
                        if (SOLNORIAReturnCode.SUCCESS != cCopyData.cModuleSetting.CopyForClipboard(out copyModuleSettingData))
                        {
                            cCopyData = null;
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // The copy gets its own module setting, so later edits on either side do
                        // not reach the other.
                        cCopyData.cModuleSetting = copyModuleSettingData;
                    }

                    // The copy is detached: its catalog and parent are cleared, and it is marked
                    // dirty through the field, which skips the parent relay.
                    cCopyData.cUnitCatalogData = null;
                    cCopyData.cParent = null;
                    cCopyData.m_bIsDirty = true;
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                // Any exception, such as a null DeviceInfo on the catalog, ends in a null copy and
                // SYSTEM_ERROR.
                cCopyData = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
