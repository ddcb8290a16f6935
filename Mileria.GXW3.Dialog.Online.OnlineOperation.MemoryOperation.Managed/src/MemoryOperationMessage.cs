/*
 * Shows the application's message boxes, with the text looked up by string ID and the application
 * name as the caption. One shared instance, made on first use of Instance, holds a string table
 * that is created on the first lookup and then reused. Exceptions are turned into text through a
 * small table from exception type to string ID, with a generic exception message as fallback.
 * SetFont only acts once that string table exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    // The string IDs by name, as the string table numbers them (Resource.Common's StringID holds them as ints).
    using StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

    class MemoryOperationMessage
    {
        //メッセージを扱うことが多いので、シングルトンにしておく
        private static MemoryOperationMessage m_me = null;
        /// <summary>
        /// Returns the single shared instance, creating it on the first access; every later call
        /// gets the same object.
        /// </summary>
        public static MemoryOperationMessage Instance
        {
            get
            {
                if (m_me == null)
                {
                    m_me = new MemoryOperationMessage();
                }
                return m_me;
            }
        }

        /// <summary>
        /// Private, so instances come only through Instance; fills the exception-to-message table,
        /// which here holds one entry.
        /// </summary>
        private MemoryOperationMessage()
        {
            m_listMessage = new List<MessageMap>() { 
               new MessageMap(typeof(OutOfMemoryException), StringID.IDS_COMMON_MEMORY_NOT_ENOUGH),
            };
        }


        private StringTable m_stringTable = null;
         

        /// <summary>
        /// Pairs an exception type with the string ID that ShowMessage(Exception) shows for it.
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
        private List<MessageMap> m_listMessage;
 
        public string GetString(GXW3StringID id)
        {
            if (m_stringTable == null)
            {
                // Built on the first lookup and kept for all later calls.
                m_stringTable = StringTable.CreateStringTable(this);
            }
            return m_stringTable.GetString(id);
        }

       

        /// <summary>
        /// Does nothing until at least one GetString call has created the string table.
        /// </summary>
        public void SetFont(Form cFormControl)
        {
            if (m_stringTable != null)
            {
                FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
            }
        }

 
        public void ShowMessage(GXW3StringID id)
        {
            ShowMessage(GetString(id));
        }

        public DialogResult ShowSelectDialog(GXW3StringID id, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return ShowSelectDialog( GetString(id),  buttons,  defaultButton);
        }

        /// <summary>
        /// Uses an exclamation icon; with the defaults the box has Yes and No buttons, and Yes is
        /// preselected.
        /// </summary>
        public DialogResult ShowSelectDialog(String messageStr, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            MessageBoxIcon messageIcon = MessageBoxIcon.Exclamation;
            return MessageBox.Show(messageStr, GetString(StringID.IDS_COMMON_APPNAME), buttons, messageIcon, defaultButton);
        }

        public void ShowMessage(String messageStr)
        {
            MessageBoxButtons messageButton = MessageBoxButtons.OK;
            MessageBoxIcon messageIcon = MessageBoxIcon.Information;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            MessageBox.Show(messageStr, GetString(StringID.IDS_COMMON_APPNAME), messageButton, messageIcon, defaultButton);
        }


        public void ShowMessage(System.Exception ex)
        {
            MessageBoxButtons messageButton = MessageBoxButtons.OK;
            MessageBoxIcon messageIcon = MessageBoxIcon.Error;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
            string str = "";
            foreach (var item in m_listMessage)
            {
                // Matches the exact runtime type only: an InsufficientMemoryException, which
                // derives from OutOfMemoryException, does not match here and gets the generic
                // message. If several entries match, the last one wins.
                if(ex.GetType().Equals(item.exception))
                {
                    str = GetString(item.id);
                }
            }
            // Also falls back when a mapped ID resolves to an empty string.
            if( 0 == str.Length)
            {
                str = GetString(StringID.IDS_COMMON_MSG_EXCEPTION);
            }

            MessageBox.Show(str, GetString(StringID.IDS_COMMON_APPNAME), messageButton, messageIcon, defaultButton);
        }

    }

}
