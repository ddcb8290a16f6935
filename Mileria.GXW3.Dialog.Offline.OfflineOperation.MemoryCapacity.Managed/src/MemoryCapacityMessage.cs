/*
 * Gives the memory-capacity dialogs a single shared helper that turns string ids into text and
 * shows it in message boxes. The text comes from a string table created on first use. Every box is
 * captioned with the application name. A separate overload picks the message for an exception from
 * a short table of exception types. The same string table supplies the font name applied to a
 * control tree.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
#endregion


namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// トレースメッセージ番号集合クラス（メモリ容量）
    /// </summary>
    internal class MemoryCapacityMessage
    {
        /// <summary>Posted to the dialog itself on a session end query, to show the log-off message
        /// once the query has returned (an application message, WM_APP + 1: Mono's toolkit sends
        /// WM_USER + 1 itself when the mouse enters a window).</summary>
        internal const int USER_MSG_CARD_FORCIBLY_CANCELLED = 0x8000 + 1;
        #region メンバー定義
        static MemoryCapacityMessage m_me = null;
        StringTable m_stringTable = null;
        /// <summary>
        /// インスタンスを返す
        /// </summary>
        /// <value>インスタンス</value>
        public static MemoryCapacityMessage Instance
        {
            get
            {
                // The instance is created on first access and reused for every later call.
                if (m_me == null)
                {
                 m_me = new MemoryCapacityMessage();                   
                }
                return m_me;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MemoryCapacityMessage()
        {
            // OutOfMemoryException is the only type in the map, so any other exception gets the
            // generic message.
            m_listMessage = new List<MessageMap>() {
              new MessageMap(typeof(OutOfMemoryException), (GXW3StringID)StringID.IDS_COMMON_MEMORY_NOT_ENOUGH)  
            };
        }


        /// <summary>
        /// 例外メッセージマップ定義
        /// </summary>
        private struct MessageMap
        {
            public readonly Type exception;
            public readonly GXW3StringID id;

            public MessageMap(Type type, GXW3StringID id)
            {
                this.exception = type;
                this.id = id;
            }
        }
        List<MessageMap> m_listMessage;
        #endregion

        /// <summary>
        /// 指定IDに対する文字列を取得する
        /// </summary>
        /// <param name="id">文字列テーブルの文字列ID</param>
        /// <returns>文字列</returns>
        public string GetString(GXW3StringID id)
        {
            // The table is created on first use. ChangeFontInControl creates it the same way, so
            // either method may run first.
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable<MemoryCapacityMessage>(this);
            }
            return m_stringTable.GetString(id);
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <param name="owner">表示オーナー</param>
        public void ShowMessage(GXW3StringID id, IWin32Window owner = null)
        {
            // 文字列表示処理へ
            ShowMessage(GetString(id), owner);
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="messageStr">メッセージ文字列</param>
        /// <param name="owner">表示オーナー</param>
        public void ShowMessage(string messageStr, IWin32Window owner = null)
        {
            MessageBoxButtons mButton = MessageBoxButtons.OK;
            MessageBoxIcon mIcon = MessageBoxIcon.Information;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            // Without an owner the box uses the overload that takes no owner window.
            if (owner == null)
                MessageBox.Show(messageStr, GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), mButton, mIcon, defaultButton);
            else
                MessageBox.Show(owner, messageStr, GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), mButton, mIcon, defaultButton);

        }

        /// <summary>
        /// 選択ダイアログ表示
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>選択結果</returns>
        public DialogResult ShowSelectDialog(GXW3StringID id, 
            MessageBoxButtons buttons = MessageBoxButtons.YesNo,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // メッセージ文字列表示処理へ
            return ShowSelectDialog(GetString(id), buttons, defaultButton);
        }

        /// <summary>
        /// 選択ダイアログ表示
        /// </summary>
        /// <param name="messageStr">表示メッセージ文字列</param>
        /// <returns>選択結果</returns>
        public DialogResult ShowSelectDialog(string messageStr,
            MessageBoxButtons buttons = MessageBoxButtons.YesNo,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            MessageBoxIcon mIcon = MessageBoxIcon.Question;
            // Unlike ShowMessage, this never takes an owner and always shows the question icon.
            return MessageBox.Show(messageStr, GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                buttons, mIcon, defaultButton);
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="ex">例外インスタンス</param>
        public void ShowMessage(System.Exception ex)
        {
            MessageBoxButtons mButton = MessageBoxButtons.OK;
            MessageBoxIcon mIcon = MessageBoxIcon.Error;
            MessageBoxDefaultButton mDefaultButton = MessageBoxDefaultButton.Button1;

            string message = "";
            // Types are compared exactly, so a subclass does not match its base. For example
            // InsufficientMemoryException gets the generic text. If several entries matched, the
            // last one would win.
            foreach (MessageMap map in m_listMessage)
            {
                if (ex.GetType().Equals(map.exception))
                {
                    message = this.GetString(map.id);
                }
            }

            // When no mapped type matched, the message stays empty and the generic exception text
            // is used.
            if (message.Length == 0)
            {
                message = GetString((GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION);
            }

            MessageBox.Show(message, GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), mButton, mIcon, mDefaultButton);
        }

        /// <summary>
        /// WinFormのフォント名を設定値にそろえる
        /// </summary>
        /// <param name="topcontrol">対象コントロール</param>
        public void ChangeFontInControl(Control topcontrol)
        {
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable<MemoryCapacityMessage>(this);
            }
            // Only the font name comes from the string table. Resizing is left to
            // FontSizeAdjustment.
            FontSizeAdjustment.ChangeFontInControl(topcontrol, m_stringTable.GetFontName());
        }
    }
}
