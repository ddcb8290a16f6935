/*
 * Holds the window information for one network composition item and exposes two of its values as
 * read-only properties. SetWndStructInfo stores the structure, and ItemID and
 * IsConnMonitoringTimerVisible read from whatever structure it stored last.
 */
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetECompositionItemInfo
    {
        /// <summary>ST_PARAM_WNDINFO_NETECOMPOSITION_ITEMクラスのインスタンス</summary>
        private ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM m_stWndStructInfo;

        /// <summary>NetECompositionItemInfoのデフォルトコンストラクタです。</summary>
        public NetECompositionItemInfo()
        {
        }

        /// <summary>
        /// 構成項目ごとのWindow情報を保持します。
        /// </summary>
        /// <param name="stWndInfo">ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo)
        {
            // Stores a new structure built from the argument instead of the caller's object,
            // replacing any earlier one.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM(stWndInfo);
        }

        #region プロパティ
        /// <summary>構成項目のIDを取得します。</summary>
        public uint ItemID
        {
            get
            {
                // The item ID comes from the structure's dwConfigModeID field.
                return m_stWndStructInfo.dwConfigModeID;
            }
        }
		    /// <summary>接続監視タイマーが表示されるかを取得します。</summary>
        public bool IsConnMonitoringTimerVisible
        {
            get
            {
                return m_stWndStructInfo.IsConnMonitoringTimerVisible;
            }
        }
        #endregion
    }
}
