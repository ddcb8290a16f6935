/*
 * Holds one unit's settings for a write operation: its name, a progress percentage, a type name,
 * and flags for skipping the unit reset and for including symbol information. The name is a public
 * field, set directly or through the one-argument constructor. The other four values go through
 * properties that store what they are given, so nothing here keeps iProgress within 0 to 100.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    public class ProfibusUnitSetting
    {
        /// <summary>
        /// A public field, unlike the others; it stays null after the parameterless constructor.
        /// </summary>
        public string m_szUnitName = null;
        /// <summary>
        /// Stored as given by the iProgress setter; a value outside 0 to 100 is not rejected or
        /// clamped.
        /// </summary>
        private int m_iProgress = 0;                    // 書込み進捗率(0～100[%])
        private string m_szUnitTypeName = null;         // ユニット名
        private bool m_boWithoutReset = false;          // ユニットリセット
        private bool m_boIncludeSymInfo = false;

        #region プロパティ

        /// <summary>
        /// 書込み進捗率(0～100[%])
        /// </summary>
        public int iProgress
        {
            get { return m_iProgress; }
            set { m_iProgress = value; }
        }

        /// <summary>
        /// ユニット名
        /// </summary>
        public string szUnitTypeName
        {
            get { return m_szUnitTypeName; }
            set { m_szUnitTypeName = value; }
        }

        /// <summary>
        /// ユニットリセット
        /// </summary>
        public bool boWithoutReset
        {
            get { return m_boWithoutReset; }
            set { m_boWithoutReset = value; }
        }

        /// <summary>
        /// シンボルコメントフラグ
        /// </summary>
        public bool boIncludeSymInfo
        {
            get { return m_boIncludeSymInfo; }
            set { m_boIncludeSymInfo = value; }
        }

        #endregion

        #region コンストラクタ

        public ProfibusUnitSetting()
        {
        }

        public ProfibusUnitSetting(string szUnitName)
        {
            m_szUnitName = szUnitName;
        }

        #endregion
    }
}
