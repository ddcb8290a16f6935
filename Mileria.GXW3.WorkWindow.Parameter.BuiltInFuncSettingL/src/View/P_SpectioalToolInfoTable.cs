/*
 * Holds one display row of label text, data text and a referenced part-info object, all fixed when
 * the row is built.
 */
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// データの最小単位
    /// </summary>
    public class P_SpectioalToolInfoTable
    {
        /// <summary>
        /// 表示label文字列
        /// </summary>
        private string m_label;

        /// <summary>
        /// 表示data文字列
        /// </summary>
        private string m_data;
        
        /// <summary>
        /// 参照パーツ情報
        /// </summary>
        private ClrMSF_Profile_PartInfo m_refPartInfo;

        public string Label
        {
            get
            {
                return this.m_label;
            }
        }

        public string Data
        {
            get
            {
                return this.m_data;
            }
        }

        /// <summary>
        /// Returns the stored reference itself, not a copy.
        /// </summary>
        public ClrMSF_Profile_PartInfo RefPartInfo
        {
            get
            {
                return this.m_refPartInfo;
            }
        }

        /// <summary>
        /// Values are stored as given, with no null checks, and are exposed through getters only,
        /// so changing a row means building a new instance.
        /// </summary>
        public P_SpectioalToolInfoTable(string label, string data, ClrMSF_Profile_PartInfo refPartInfo)
        {
            this.m_label = label;
            this.m_data = data;
            this.m_refPartInfo = refPartInfo;
        }
    }
}
