/*
 * Shows message boxes and supplies localized strings and fonts for the connection-setting dialog
 * through one shared instance. Every text goes through GetString, which creates the string table
 * on first use and reuses it, so SetFont and every ShowMessage or ShowOKCancelDialog overload draw
 * on the same table. The string-ID overloads resolve the text and forward to the string overloads,
 * and every box takes its caption from the common application-name string. The exception overload
 * maps the exception's exact type to a message ID and falls back to a generic exception text.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using System.Collections.Generic;
using Mileria.GXW3.Resource.Common;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting
{
    /// <summary>
    /// LCSConnectionSetting専用でのメッセージ表示用メソッドを提供するクラス。
    /// </summary>
    internal class LCSConnectionSettingMsg
    {
        private static LCSConnectionSettingMsg m_me;
        /// <summary>
        /// Created lazily on the first get and returned on every later call; the constructor is
        /// private, so this property is the only way to obtain an instance.
        /// </summary>
        public static LCSConnectionSettingMsg Instance
        {
            get
            {
                if (m_me == null)
                {
                    m_me = new LCSConnectionSettingMsg();
                }
                return m_me;
            }
        }

        /// <summary>
        /// Exception types with a dedicated message; ShowMessage(Exception) searches this list, and
        /// a type absent from it gets the common exception text.
        /// </summary>
        private readonly List<MessageMap> m_listMessage = new List<MessageMap>
        {
            new MessageMap(typeof(OutOfMemoryException), (GXW3StringID)CommonStringID.IDS_COMMON_MEMORY_NOT_ENOUGH)
        };
        struct MessageMap
        {
            public Type exception;
            public GXW3StringID id;
            public MessageMap(Type type, GXW3StringID id) { exception = type; this.id = id; }
        };

        /// <summary>
        /// Null until GetString or SetFont first needs it; both create it the same way, so either
        /// may be called first.
        /// </summary>
        private StringTable m_stringTable;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private LCSConnectionSettingMsg()
        {
        }
        #region ShowMessage メッセージ表示用メソッド
        /// <summary>
        /// 指定IDの文字列を取得する。
        /// </summary>
        /// <param name="id">メッセージID</param>
        public String GetString(GXW3StringID id)
        {
            if (null == m_stringTable)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }

            return m_stringTable.GetString(id);
        }
        /// <summary>
        /// windowのFont設定を行う。
        /// </summary>
        /// <param name="cFormControl"></param>
        public void SetFont(System.Windows.Forms.Form cFormControl)
        {
            if (null == m_stringTable)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }

            FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
        }


        /// <summary>
        /// 指定条件のメッセージを表示する。
        /// この方法で表示するメッセージはメインウインドウがアクティブにならない。
        /// </summary>
        /// <param name="id">メッセージID</param>
        public void ShowMessage(GXW3StringID id)
        {
            ShowMessage(GetString(id));
        }
        /// <summary>
        /// 指定条件のメッセージを表示する。
        /// この方法で表示するメッセージはメインウインドウがアクティブにならない。
        /// </summary>
        /// <param name="messageStr">メッセージ文字列</param>
        public void ShowMessage(String messageStr)
        {
            MessageBoxButtons msgButtons = MessageBoxButtons.OK;
            MessageBoxIcon msgIcon = MessageBoxIcon.Information;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            // The caption is looked up on every call, through the same shared table as the message
            // text.
            MessageBox.Show(
                messageStr,
                GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                msgButtons,
                msgIcon,
                defaultButton);
        }

        /// <summary>
        /// 指定条件のメッセージを表示する。
        /// この方法で表示するメッセージはメインウインドウがアクティブにならない。
        /// </summary>
        /// <param name="id">メッセージID</param>
        public DialogResult ShowOKCancelDialog(GXW3StringID id)
        {
            return ShowOKCancelDialog(GetString(id));
        }
        /// <summary>
        /// 指定条件のメッセージを表示する。
        /// この方法で表示するメッセージはメインウインドウがアクティブにならない。
        /// </summary>
        /// <param name="messageStr">メッセージ文字列</param>
        public DialogResult ShowOKCancelDialog(String messageStr)
        {
            MessageBoxButtons msgButtons = MessageBoxButtons.OKCancel;
            MessageBoxIcon msgIcon = MessageBoxIcon.Information;
            // Button2 is Cancel here, so pressing Enter without choosing answers Cancel; the
            // caller receives the DialogResult of whichever button was pressed.
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(
                messageStr,
                GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                msgButtons,
                msgIcon,
                defaultButton);
        }
        /// <summary>
        /// 指定条件のメッセージを表示する。
        /// この方法で表示するメッセージはメインウインドウがアクティブにならない。
        /// </summary>
        /// <param name="ex">例外</param>
        public void ShowMessage(System.Exception ex)
        {
            MessageBoxButtons msgButtons = MessageBoxButtons.OK;
            MessageBoxIcon msgIcon = MessageBoxIcon.Error;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
            String msg = "";
            foreach (MessageMap map in m_listMessage)
            {
                // Type equality is exact: a subclass of a mapped exception type does not match and
                // falls through to the generic text. Every entry is checked, so a later match
                // would overwrite an earlier one.
                if (ex.GetType().Equals(map.exception))
                {
                    msg = GetString(map.id);
                }
            }
            // msg starts empty and stays empty when no entry matched, which selects the generic
            // exception message; a mapped string that itself comes back empty also ends up here.
            if (0 == msg.Length)
            {
                msg = GetString((GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION);
            }

            MessageBox.Show(
                msg,
                GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                msgButtons,
                msgIcon,
                defaultButton);
        }
        #endregion
    }
}
