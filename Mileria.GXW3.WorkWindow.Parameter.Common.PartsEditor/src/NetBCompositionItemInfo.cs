/*
 * Holds a window-info record passed to SetWndStructInfo and exposes its dwConfigModeID as the item
 * ID.
 */
using System;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetBCompositionItemInfo
    {
        private ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM m_stWndStructInfo;

        // コンストラクタ
        public NetBCompositionItemInfo()
        {
        }

        // 画面項目情報設定処理
        public void SetWndStructInfo(ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo)
        {
            // Each call replaces the stored record, so ItemID reflects the most recent call.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM(stWndInfo);
        }

        // 項目IDアクセス
        public UInt32 ItemID
        {
            get { return m_stWndStructInfo.dwConfigModeID; }
        }
    }
}
