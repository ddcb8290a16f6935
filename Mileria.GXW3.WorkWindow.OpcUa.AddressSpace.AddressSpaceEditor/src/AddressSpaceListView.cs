/*
 * A ListView that watches window messages before the normal handling: scrolling by bar or wheel
 * moves keyboard focus to the list, and a double-click on a header column divider sets the public
 * IsAutoResize flag. The flag is only ever set to true here, so nothing in this class clears it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// OPCUA Basic Address Space ウィンドウ上部に配置されるListViewを補強するクラスです。
    /// </summary>
    class AddressSpaceListView : ListView
    {
        #region WMDefine

        // Windowsメッセージ
        const int WM_NOTIFY = 0x004E;			// 通知メッセージ
        const int WM_HSCROLL = 0x0114;          // 水平スクロールバー
        const int WM_VSCROLL = 0x0115;          // 垂直スクロールバー
        const int WM_MOUSEWHEEL = 0x0212;       // マウスホイール

        // ヘッダーコントロールの通知メッセージ
        const int HDN_FIRST = -300;                         // ヘッダー通知コードの先頭値
        /// <summary>
        /// Header notification codes count down from HDN_FIRST, so the ANSI code is -305 and the
        /// Unicode code is -325.
        /// </summary>
        const int HDN_DIVIDERDBLCLICKA = (HDN_FIRST - 5);   // ヘッダーの下部ディバイダーをダブルクリック(ANSI)
        const int HDN_DIVIDERDBLCLICKW = (HDN_FIRST - 25);  // ヘッダーの下部ディバイダーをダブルクリック(UNICODE)

        // 通知ライブラリから構造体をコピー
        [StructLayout(LayoutKind.Sequential)]
        struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public int code;
        }
        #endregion

        public bool IsAutoResize;

        /// <summary>
        /// WndProcをオーバーライドして、ヘッダーの下部ディバイダーをダブルクリック
        /// を補足して処理判定が行えるようにする
        /// </summary>
        /// <param name="msg"></param>
        protected override void WndProc(ref Message msg)
        {
            // Taking focus on every scroll or wheel message means scrolling the list leaves it
            // focused, even if another control held focus before.
            if ((msg.Msg == WM_VSCROLL) || (msg.Msg == WM_HSCROLL) || (msg.Msg == WM_MOUSEWHEEL))
            {
                this.Focus();
            }
            if (msg.Msg == WM_NOTIFY)
            {
                // WM_NOTIFY carries in LParam a pointer to a structure that begins with NMHDR, so
                // reading only these leading fields is enough to get the code.
                NMHDR nm = (NMHDR)Marshal.PtrToStructure(msg.LParam, typeof(NMHDR));
                // 垂直ディバイダーのみ
                if ((nm.code == HDN_DIVIDERDBLCLICKA) || (nm.code == HDN_DIVIDERDBLCLICKW))
                {
                    // The flag is set but the message still goes on to the base procedure, so the
                    // default divider handling runs as well; no message is swallowed here.
                    IsAutoResize = true;
                }
            }

            // 元のプロシージャに処理を移譲
            base.WndProc(ref msg);
        }
    }
}
