/*
 * Wraps a chassis catalog entry as an item of a module dropdown list. ToString supplies the
 * visible text, built from the rack's defined slot count and the unit name, or an empty string
 * when no catalog entry is held.
 */
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Module的ComboBox中項目類
    /// </summary>
    internal class MILALIAModuleComboBoxChassisItem
    {
        /// <summary>
        /// Chassis目錄
        /// </summary>
        private MILALIAUnitCatalogData m_cChassisCatalogData; 

        /// <summary>
        /// chassis目錄
        /// </summary>
        public MILALIAUnitCatalogData cChassisCatalogData
        {
            get
            {
                return m_cChassisCatalogData;
            }
        }

        

        /// <summary>
        /// 構造函數
        /// </summary>
        /// <param name="cCatalogData">Chassis目錄數據</param>
        public MILALIAModuleComboBoxChassisItem(MILALIAUnitCatalogData cCatalogData)
        {
            m_cChassisCatalogData = cCatalogData;
        }

        /// <summary>
        /// 覆寫為下拉選單的顯示文字
        /// </summary>
        /// <returns>顯示文字</returns>
        public override string ToString()
        {
            // Formats the slot count and unit name into the MODULE_DROPDOWNLIST_DISP template; a
            // null catalog gives an empty item text.
            if (m_cChassisCatalogData != null)
            {
                return string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.MODULE_DROPDOWNLIST_DISP,
                    m_cChassisCatalogData.DeviceInfo.DefineSlotsInRack, m_cChassisCatalogData.strUnitName);
            }

            return string.Empty;
        }
    }
}
