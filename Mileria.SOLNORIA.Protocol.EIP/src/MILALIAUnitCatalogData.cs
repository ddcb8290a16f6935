/*
 * Wraps a parsed device description (DeviceInfo) together with two icons and vendor and
 * product-type ordering codes, so that a device browser can list, label and classify units. The
 * display properties return names given to the constructor, or fall back to DeviceInfo fields.
 * Revision and slot text is formatted with the culture from SOLNORIACultureInfo. The
 * classification properties call static predicates that look at the EtherNet/IP class flag, the
 * modular-section flag, DefineSlotsInRack, Width and the rack entry list; each predicate reports
 * through an out flag plus a return code, and the properties turn any code other than SUCCESS into
 * false. A derived class stands for an unconnected position, using resource names, empty revision
 * and slot text, and a fixed width of one.
 */
using System;
using System.Drawing;
using System.Linq;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// デバイスブラウザ表示用情報クラス
    /// </summary>
    public class MILALIAUnitCatalogData : SOLNORIAUnitCatalogData
    {
        #region #Member
        /// <summary>ベンダコード</summary>
        private uint m_uiOrderVendCode;
        /// <summary>プロダクトタイプ</summary>
        private uint m_uiOrderProdType;
        /// <summary>ベンダ名</summary>
        private readonly string m_strVendName;
        /// <summary>プロダクトタイプ名</summary>
        private readonly string m_strProdTypeName;
        /// <summary>アイコンイメージ</summary>
        private Image m_cIconImage = null;
        /// <summary>ツリー用アイコンイメージ</summary>
        private Image m_cFigureIconImage = null;
        /// <summary>デバイスデータ情報</summary>
        private DeviceInfo m_cDeviceInfo = null;
        /// <summary>スロット数</summary>
        private string m_strSlotCount = null;
        #endregion

        #region #Properties
        /// <summary>
        /// アイコンイメージを取得します。
        /// </summary>
        public Image IconImage
        {
            get { return this.m_cIconImage; }
        }

        /// <summary>
        /// ツリー用アイコンイメージを取得します。
        /// </summary>
        public Image FigureIconImage
        {
            get { return this.m_cFigureIconImage; }
        }

        /// <summary>
        /// デバイスデータ情報を取得します。
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get { return this.m_cDeviceInfo; }
        }
        /// <summary>
        /// ベンダコードを取得します。
        /// </summary>
        public uint uiOrderVendCode
        {
            get { return this.m_uiOrderVendCode; }
        }
        /// <summary>
        /// プロダクトタイプを取得します。
        /// </summary>
        public uint uiOrderProdType
        {
            get { return this.m_uiOrderProdType; }
        }
        /// <summary>
        /// ベンダ名を取得します。
        /// </summary>
        public virtual string strVendName
        {
            get 
            {
                // A null vendor name from the constructor makes this property read the name from
                // DeviceInfo instead; an empty string is not null, so it is returned as is and
                // hides the DeviceInfo name.
                if (null != this.m_strVendName)
                {
                    return this.m_strVendName;
                }
                return this.m_cDeviceInfo.VendName;
            }
        }
        /// <summary>
        /// プロダクトタイプ名を取得します。
        /// </summary>
        public virtual string strProdTypeName
        {
            get
            {
                // Same fallback as strVendName: only a null constructor argument switches to the
                // product type string held in DeviceInfo.
                if (null != this.m_strProdTypeName)
                {
                    return this.m_strProdTypeName;
                }
                return m_cDeviceInfo.ProdTypeStr;
            }
        }
        /// <summary>
        /// ユニット名を取得します。
        /// </summary>
        public virtual string strUnitName
        {
            get
            {
                // Catalog項目が空白ならば、Product Nameの値を使用
                if (!string.IsNullOrEmpty(this.m_cDeviceInfo.Catalog))
                {
                    return this.m_cDeviceInfo.Catalog;
                }
                // Reached for both a null and an empty Catalog, so a description with an empty
                // catalog number is shown under its product name.
                return this.m_cDeviceInfo.ProdName;
            }
        }
        /// <summary>Identity Object情報 Revision</summary>
        public virtual string strRevision
        {
            // Joins the identity object's major and minor revision with a dot; numeric values 2
            // and 10 give "2.10", with no padding of the minor part.
            get { return string.Format(SOLNORIACultureInfo.CurrentCulture, "{0}.{1}", this.m_cDeviceInfo.MajRev, this.m_cDeviceInfo.MinRev); }
        }
        /// <summary>ファイル情報 Revision</summary>
        public virtual string strFileRevision
        {
            // Uses the same dot-joined format as strRevision, but takes the file's major and minor
            // revision, so the two strings can differ for the same unit.
            get { return string.Format(SOLNORIACultureInfo.CurrentCulture, "{0}.{1}", this.m_cDeviceInfo.FileMajRev, this.m_cDeviceInfo.FileMinRev); }
        }
        /// <summary>スロット数</summary>
        public virtual string strSlotCount
        {
            get 
            {
                // A slot string set on the instance takes priority over the count derived from
                // DeviceInfo.
                if (null != this.m_strSlotCount)
                {
                    return this.m_strSlotCount;
                }
                string strSlotCount = null;
                // Zero slots means the description defines no rack, so the property returns null
                // rather than "0"; DefineSlotsInRack 8 gives "8".
                if (0 != m_cDeviceInfo.DefineSlotsInRack)
                {
                    strSlotCount = m_cDeviceInfo.DefineSlotsInRack.ToString(SOLNORIACultureInfo.CurrentCulture);
                }

                return strSlotCount;
            }
        }

        /// <summary>
        /// ユニットを配置する時の占有スロット数を返却する。
        /// </summary>
        public virtual int iOccupiedSlot
        {
            get
            {
                // The description's Width is used as the number of slots the unit takes when
                // placed; the empty-unit subclass overrides this, because it has no DeviceInfo.
                return DeviceInfo.Width;
            }
        }

        /// <summary>
        /// ユニットがシャーシであるかどうか情報を取得します。
        /// </summary>
        public bool bIsChassis
        {
            get
            {
                // A missing description reports false before IsChassis is called, though IsChassis
                // would also return SUCCESS with false for null.
                if (null == DeviceInfo)
                {
                    return false;
                }

                bool bIsChassis = false;

                // A SYSTEM_ERROR from the predicate is turned into false, so callers cannot tell a
                // failed check from a unit that is not a chassis.
                if (SOLNORIAReturnCode.SUCCESS != IsChassis(this.DeviceInfo, out bIsChassis))
                {
                    return false;
                }
               
                return bIsChassis;
            }
        }
        /// <summary>
        /// ユニットがモジュール型ローカルステーションであるかどうか情報を取得します。
        /// </summary>
        public bool bIsModuleLocalStation
        {
            get
            {
                bool bIsModuleLocalStation = false;

                // No null check is needed here, because IsModuleLocalStation returns SUCCESS with
                // false when the description is null.
                if (SOLNORIAReturnCode.SUCCESS != IsModuleLocalStation(this.DeviceInfo, out bIsModuleLocalStation))
                {
                    return false;
                }

                return bIsModuleLocalStation;

            }
        }
        /// <summary>
        /// ユニットがEIP対応かつ配線情報がなしであるかどうかを取得します。
        /// </summary>
        public bool bIsEIPSupportAndNoModule
        {
            get 
            {
                bool bIsEIPSupportAndNoModule = false;

                // Same pattern as the other flags: a null description or an error both end up as
                // false.
                if (SOLNORIAReturnCode.SUCCESS != IsEIPSupportAndNoModule(this.DeviceInfo, out bIsEIPSupportAndNoModule))
                {
                    return false;
                }

                return bIsEIPSupportAndNoModule;
            
            }
        }

        /// <summary>
        /// 本ユニットをメインコントロールウィンドウで使用できるかどうか。
        /// 使用できるならTrue
        /// </summary>
        public bool bIsSupport
        {
            get
            {
                bool bIsSupport = true;

                // IsSupport sets its own out flag to true first, so a null description counts as
                // supported, and only an explicit rejection rule or an error yields false.
                if (SOLNORIAReturnCode.SUCCESS != IsSupport(this.DeviceInfo, out bIsSupport))
                {
                    return false;
                }

                return bIsSupport;
            }
        }
        #endregion

        /// <summary>
        /// デバイスブラウザ表示用情報クラスのコンストラクタです。
        /// </summary>
        public MILALIAUnitCatalogData(DeviceInfo cDeviceInfo, Image cIconImage, Image cFigureIconImage,
            uint uiOrderVendCode, string strVendName, uint uiOrderProdType, string strProdType)
        {
            // The images and DeviceInfo may be null, as in the empty-unit subclass; null name
            // arguments make the name properties fall back to DeviceInfo.
            this.m_cDeviceInfo = cDeviceInfo;
            this.m_cIconImage = cIconImage;
            this.m_cFigureIconImage = cFigureIconImage;
            this.m_uiOrderVendCode = uiOrderVendCode;
            this.m_strVendName = strVendName;
            this.m_uiOrderProdType = uiOrderProdType;
            this.m_strProdTypeName = strProdType;
        }
        #region #Method
        /// <summary>
        /// ブラウザ表示用情報をドラック可能かどうかを返却します。
        /// </summary>
        public bool IsDraggable()
        {
            // Only chassis units are blocked from dragging; every other unit can be dragged,
            // including one with no DeviceInfo, since bIsChassis is then false.
            bool bResult = true;

            if (this.bIsChassis)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// モジュール型ローカルステーションかどうかを判定します。
        /// </summary>
        /// <param name="cDeviceInfo">指定されたデバイス情報</param>
        /// <param name="bModuleLocalStation">モジュール型ローカルステーションならTrue、そうでないならFalse</param>
        /// <returns>SUCCESS</returns> 
        /// <returns>SYSTEM_ERROR</returns>
        public static uint IsModuleLocalStation(DeviceInfo cDeviceInfo, out bool bModuleLocalStation)
        {
            // All six conditions must hold. For example, no EtherNet/IP class, a modular section,
            // DefineSlotsInRack 0, Width 1 and two rack entries give true, while Width 0 or an
            // empty entry list gives false.
            bModuleLocalStation = false;

            try
            {
                if (null == cDeviceInfo)
                {
                    bModuleLocalStation = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ※モジュール型ローカルステーションかの判定
                // 以下の条件を満たす場合は、モジュール型ローカルステーション
                if (!cDeviceInfo.IsEtherNetIPClassSupported
                    && cDeviceInfo.ModularSectionIsExists
                    && 0 == cDeviceInfo.DefineSlotsInRack
                    && 0 < cDeviceInfo.Width
                    && null != cDeviceInfo.RackEntryList
                    && 0 < cDeviceInfo.RackEntryList.Count)
                {
                    bModuleLocalStation = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // 上記以外
                bModuleLocalStation = false;
            }
            catch
            {
                // An exception while reading the description is reported as SYSTEM_ERROR, with the
                // flag left false.
                bModuleLocalStation = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ユニットがEIP対応かつ配線情報がモジュール情報がないかどうかを判定します。
        /// </summary>        
        /// <param name="cDeviceInfo">指定されたデバイス情報</param>
        /// <param name="bIsEIPSupportAndNoModule">EIP対応かつ配線情報がなしならTrue、EIP対応かつ配線情報がなしでないならFalse</param>
        /// <returns>SUCCESS</returns> 
        /// <returns>SYSTEM_ERROR</returns>
        public static uint IsEIPSupportAndNoModule(DeviceInfo cDeviceInfo, out bool bIsEIPSupportAndNoModule)
        {
            // Only the EtherNet/IP class flag and the modular-section flag decide this result;
            // slot count, width and rack entries are ignored.
            bIsEIPSupportAndNoModule = false;

            try
            {
                if (null == cDeviceInfo)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ※EIP対応かつ配線情報がないかの判定
                // EIP対応(EtherNet/IP情報の記載あり)
                // かつ、配線情報がない
                if (cDeviceInfo.IsEtherNetIPClassSupported
                    && !cDeviceInfo.ModularSectionIsExists)
                {
                    bIsEIPSupportAndNoModule = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                bIsEIPSupportAndNoModule = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }


        /// <summary>
        /// 本ユニットをメインコントロールウィンドウで使用できるかどうか。
        /// </summary>
        /// <param name="cDeviceInfo">指定されたデバイス情報</param>
        /// <param name="bIsSupport">使用できるならTrue</param>
        /// <returns>SYSTEM_ERROR</returns> 
        /// <returns>SUCCESS</returns> 
        public static uint IsSupport(DeviceInfo cDeviceInfo, out bool bIsSupport)
        {
            // Supported is the default: a null description, and any combination not caught by the
            // two rejection rules below, leave the flag true.
            bIsSupport = true;

            try
            {
                if (null == cDeviceInfo)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ※メインコントロールウィンドウで使用できるかの判定
                // EIPクラスが記載ない
                // かつ、ModularSectionがない
                if (!cDeviceInfo.IsEtherNetIPClassSupported
                    && !cDeviceInfo.ModularSectionIsExists)
                {
                    // A description with neither the EtherNet/IP class nor a modular section is
                    // rejected, whatever its slots or width.
                    bIsSupport = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // EIPクラスが記載あり
                // かつModularSectionがあり
                // かつDefineSlotsInRack != 0
                // かつWidth == 0
                if (cDeviceInfo.IsEtherNetIPClassSupported
                    && cDeviceInfo.ModularSectionIsExists
                    && 0 < cDeviceInfo.DefineSlotsInRack
                    && 0 == cDeviceInfo.Width)
                {
                    // かつRackEntryList.Count== 0 or RackEntryList == null
                    if (cDeviceInfo.RackEntryList == null || cDeviceInfo.RackEntryList.Count == 0)
                    {
                        // This shape has rack slots, no width and no rack entries, which is the
                        // chassis shape tested in IsChassis, except that here the EtherNet/IP
                        // class is declared.
                        bIsSupport = false;
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                // On an exception the flag becomes false, unlike the null case, so a failed check
                // never counts as supported.
                bIsSupport = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// ユニットがシャーシであるかどうかを判定します。
        /// </summary>
        /// <param name="cDeviceInfo">指定されたデバイス情報</param>
        /// <param name="bIsChassis">シャーシならTrue、シャーシでないならFalse</param>
        /// <returns>SUCCESS</returns>
        /// <returns>SYSTEM_ERROR</returns>
        public static uint IsChassis(DeviceInfo cDeviceInfo, out bool bIsChassis)
        {
            // A chassis has no EtherNet/IP class, a modular section, DefineSlotsInRack above zero,
            // Width 0, and a null or empty entry list. So DefineSlotsInRack 8 and Width 0 with no
            // entries give true, and a single rack entry turns the result false.
            bIsChassis = false;

            try
            {
                if (null == cDeviceInfo)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ※シャーシであるかの判定
                // EIPクラスが記載ない
                // ModularSectionがあり
                // DefineSlotsInRack != 0
                // Width == 0
                // （ RackEntryList.Count== 0 or RackEntryList == null も条件に加える。）
                if (!cDeviceInfo.IsEtherNetIPClassSupported
                    && cDeviceInfo.ModularSectionIsExists
                    && 0 < cDeviceInfo.DefineSlotsInRack
                    && 0 == cDeviceInfo.Width)
                {
                    if (cDeviceInfo.RackEntryList == null || cDeviceInfo.RackEntryList.Count == 0)
                    {
                        bIsChassis = true;
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                bIsChassis = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// 引き数で与えられたカタログ情報とVendCode,ProdType,ProdCode,MajRevが一致しているかを判定する。
        /// </summary>
        public uint IsMatchCatalog(MILALIAUnitCatalogData cCatalogData, out bool bIsMatchCatalog)
        {
            // Only VendCode, ProdType, ProdCode and MajRev are compared, so revisions 2.1 and 2.5
            // of the same product count as the same catalog entry.
            bIsMatchCatalog = false;

            try
            {
                if (null == DeviceInfo)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // A null argument gives false with SUCCESS. An argument whose DeviceInfo is null
                // throws inside the try and is reported as SYSTEM_ERROR.
                if ((null != cCatalogData)
                    && cCatalogData.DeviceInfo.VendCode == DeviceInfo.VendCode
                    && cCatalogData.DeviceInfo.ProdType == DeviceInfo.ProdType
                    && cCatalogData.DeviceInfo.ProdCode == DeviceInfo.ProdCode
                    && cCatalogData.DeviceInfo.MajRev == DeviceInfo.MajRev)
                {
                    bIsMatchCatalog = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                bIsMatchCatalog = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        #endregion
    }
    #region #Class MILALIAEmptyUnitCatalogData
    /// <summary>
    /// ユニットが未接続の場合用
    /// </summary>
    public class MILALIAEmptyUnitCatalogData : MILALIAUnitCatalogData
    {
        /// <summary>
        /// The base gets no description, no images, zero ordering codes and empty names. Every base
        /// member that reads DeviceInfo without a null check is overridden below, and the
        /// classification flags give false for the null description.
        /// </summary>
        public MILALIAEmptyUnitCatalogData()
            : base(null, null, null, 0, string.Empty, 0, string.Empty)
        {
        }

        /// <summary>
        /// ベンダ名を取得します。
        /// </summary>
        public override string strVendName
        {
            // The name is taken from the assembly's resources rather than the empty string passed
            // to the base, so the text follows the resource culture.
            get { return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_UNITCATALOG_EMPTYMODULE_VENDNAME; }
        }
        /// <summary>
        /// プロダクトタイプ名を取得します。
        /// </summary>
        public override string strProdTypeName
        {
            get { return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_UNITCATALOG_EMPTYMODULE_PRODTYPENAME; }
        }
        /// <summary>
        /// ユニット名を取得します。
        /// </summary>
        public override string strUnitName
        {
            get { return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_UNITCATALOG_EMPTYMODULE_UNITNAME; }
        }
        /// <summary>Identity Object情報 Revision</summary>
        public override string strRevision
        {
            // There is no description to read revision numbers from, so the revision is empty
            // rather than a dot-joined pair.
            get { return string.Empty; }
        }
        /// <summary>ファイル情報 Revision</summary>
        public override string strFileRevision
        {
            get { return string.Empty; }
        }
        /// <summary>スロット数</summary>
        public override string strSlotCount
        {
            // An empty string rather than null, unlike the base, which returns null when no rack
            // slots are defined.
            get { return string.Empty; }
        }

        /// <summary>
        /// ユニットを配置する時の占有スロット数を返却する。
        /// 未接続のため1固定で返却する。
        /// </summary>
        public override int iOccupiedSlot
        {
            // A fixed single slot, so an unconnected position still takes up exactly one slot when
            // placed, independent of any Width.
            get { return 1; }
        }
    }
    #endregion


}
