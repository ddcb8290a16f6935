/*
 * Supplies message text and message boxes for the performance monitor dialog through one shared
 * instance created on first use. GetString loads the string table on its first call. SetFont
 * reuses that table's font name, so it changes fonts only after some string has been fetched.
 * Every message box is titled with the application-name string. ShowMessage(Exception) picks its
 * text by looking up the exception's exact type in a small map and falls back to a generic
 * exception message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    // The common IDs of the string table; this dialog's own StringID (one namespace up) would hide them.
    using StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

    internal class PerformanceMonitorMsg
    {
        /// <summary>
        /// Holds the single instance, built the first time Instance is read.
        /// </summary>
        private static PerformanceMonitorMsg m_me;
        /// <summary>
        /// Stays null until GetString first runs; SetFont checks it but never creates it.
        /// </summary>
        private StringTable m_stringTable;

        public static PerformanceMonitorMsg Instance
        {
            get
            {
                if (m_me == null)
                {
                    m_me = new PerformanceMonitorMsg();
                }

                return m_me;
            }
        }

        /// <summary>
        /// Add an entry here to give an exception type its own text. Matching is by exact type, so
        /// a subclass of a listed exception gets the generic message instead.
        /// </summary>
        private PerformanceMonitorMsg()
        {
            // 各例外に対応する表示メッセージを追記
            m_listMessage = new List<MessageMap>()
            {
                 new MessageMap(typeof(OutOfMemoryException), StringID.IDS_COMMON_MEMORY_NOT_ENOUGH)
                ,
            };
        }

        /// <summary>
        /// Pairs an exception type with the string ID shown for it.
        /// </summary>
        private struct MessageMap
        {
            public Type exception;
            public GXW3StringID id;

            public MessageMap(Type type, GXW3StringID id)
            {
                exception = type;
                this.id = id;
            }
        }

        private readonly List<MessageMap> m_listMessage;

        /// <summary>
        /// The first call creates the table with this class as the generic argument; later calls
        /// reuse it.
        /// </summary>
        public string GetString(GXW3StringID id)
        {
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable<PerformanceMonitorMsg>(this);
            }

            return m_stringTable.GetString(id);
        }

        public void SetFont(Form cFormControl)
        {
            // When no string has been fetched yet the table is still null and the call does
            // nothing.
            if (m_stringTable != null)
            {
                Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
            }
        }

        /// <summary>
        /// システムメッセージだけ表示する
        /// </summary>
        /// <param name="id">Messageリソースからの取得ID</param>
        public void ShowMessage(GXW3StringID id)
        {
            ShowMessage(GetString(id));
        }

        /// <summary>
        /// システムメッセージだけ表示する
        /// </summary>
        /// <param name="messageStr">表示メッセージ</param>
        public void ShowMessage(string messageStr)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
            MessageBox.Show(messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
        }

        /// <summary>
        /// OKCancelのシステムメッセージを表示する
        /// </summary>
        /// <param name="id">Messageリソースからの取得ID</param>
        public DialogResult ShowOKCancelDialog(GXW3StringID id)
        {
            return ShowOKCancelDialog(GetString(id));
        }

        /// <summary>
        /// OKCancelのシステムメッセージを表示する
        /// </summary>
        /// <param name="messageStr">表示メッセージ</param>
        public DialogResult ShowOKCancelDialog(string messageStr)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            // Button2 is Cancel here, so pressing Enter cancels.
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
            return MessageBox.Show(messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
        }

        /// <summary>
        /// The defaults give Yes and No buttons with Yes preselected.
        /// </summary>
        public DialogResult ShowSelectDialog(GXW3StringID id, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return ShowSelectDialog(GetString(id), buttons, defaultButton);
        }

        public DialogResult ShowSelectDialog(string messageStr, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // Unlike the other boxes, choice prompts use the exclamation icon.
            MessageBoxIcon icon = MessageBoxIcon.Exclamation;
            return MessageBox.Show(messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
        }

        /// <summary>
        /// システムメッセージだけ表示する
        /// </summary>
        /// <param name="messageStr">表示メッセージ</param>
        /// <param name="owner">メッセージボックスの親オブジェクト　既定値はnull</param>
        public void ShowMessage(string messageStr, IWin32Window owner = null)
        {
            // A call with only a string binds to the one-argument overload above, because C#
            // prefers the candidate that fills in no default. This body runs only when an owner
            // argument is written, even if that argument is null.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            if (owner == null)
            {
                MessageBox.Show(messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
            }
            else
            {
                MessageBox.Show(owner, messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
            }
        }

        /// <summary>
        /// システムメッセージだけ表示する
        /// </summary>
        /// <param name="ex">例外</param>
        public void ShowMessage(System.Exception ex)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            string strMessage = "";

            // The loop does not stop at a match, so if a type were listed twice, the later entry's
            // text would win.
            foreach (MessageMap map in m_listMessage)
            {
                // Type.Equals compares the exact runtime type, so an
                // InsufficientExecutionStackException does not match an OutOfMemoryException
                // entry.
                if (ex.GetType().Equals(map.exception))
                {
                    strMessage = GetString(map.id);
                }
            }

            // An empty string means no entry matched, or the matched ID gave empty text. For
            // example, an InvalidOperationException ends up with IDS_COMMON_MSG_EXCEPTION.
            if (strMessage.Length == 0)
            {
                strMessage = GetString(StringID.IDS_COMMON_MSG_EXCEPTION);
            }

            MessageBox.Show(strMessage, GetString(StringID.IDS_COMMON_APPNAME), buttons, icon, defaultButton);
        }
    }
}
