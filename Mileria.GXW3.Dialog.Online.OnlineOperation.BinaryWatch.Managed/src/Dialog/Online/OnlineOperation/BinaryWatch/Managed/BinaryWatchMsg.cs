/*
 * Gives the binary watch one lazily created message helper, which loads a StringTable on first use
 * and uses it to fetch localized strings, set a form's font and show message boxes. GetString and
 * SetFont both create the table when it is missing, so either may be called first, and every
 * ShowMessage and ShowOKCancelDialog overload gets its text and the common application-name
 * caption through GetString. For an exception, the message is picked by its exact type from
 * m_listMessage; an unmapped type gets the common exception text instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    class BinaryWatchMsg
    {
        private static BinaryWatchMsg m_me = null;
        public static BinaryWatchMsg Instance
        {
            get
            {
                // No lock is taken, so calling this from two threads at once could create two
                // instances.
                if (m_me == null)
                {
                    m_me = new BinaryWatchMsg();
                }
                return m_me;
            }
        }
        /// <summary>
        /// Created by StringTable.CreateStringTable(this) on first need and reused after that.
        /// </summary>
        StringTable m_stringTable = null;

        // Exception
        private readonly List<MessageMap> m_listMessage = new List<MessageMap>()
		{
            new MessageMap(typeof(OutOfMemoryException), (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH),  //注意共通で使用しているIDSです。
		};
        /// <summary>
        /// Pairs an exception type with the string ID shown for it by ShowMessage(Exception).
        /// </summary>
        private struct MessageMap
        {
            public Type exception;
            public GXW3StringID id;

            public MessageMap(Type type, GXW3StringID id)
            {
                this.exception = type;
                this.id = id;
            }
        };


        private BinaryWatchMsg()
        {

        }

        public string GetString(GXW3StringID id)
        {
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }
            return m_stringTable.GetString(id);
        }

        public void SetFont(Form cFormControl)
        {
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }

            // Applies the string table's font name to the form through
            // FontSizeAdjustment.ChangeFontInControl.
            FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
        }

        public void ShowMessage(GXW3StringID id)
        {
            ShowMessage(GetString(id));
        }
        public void ShowMessage(string messageStr)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Information box with only OK.
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton button = MessageBoxDefaultButton.Button1;

            System.Windows.Forms.MessageBox.Show(messageStr, GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), buttons, icon, button);
        }

        public DialogResult ShowOKCancelDialog(GXW3StringID id)
        {
            return ShowOKCancelDialog(GetString(id));
        }

        public DialogResult ShowOKCancelDialog(string messageStr)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            // Cancel is the default button, so pressing Enter right away returns
            // DialogResult.Cancel; closing the box also gives Cancel.
            MessageBoxDefaultButton button = MessageBoxDefaultButton.Button2;

            return System.Windows.Forms.MessageBox.Show(messageStr, GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), buttons, icon, button);
        }

        public void ShowMessage(System.Exception ex)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Exceptions are shown with the error (hand) icon.
            MessageBoxIcon icon = MessageBoxIcon.Hand;
            MessageBoxDefaultButton button = MessageBoxDefaultButton.Button1;

            string messageStr = "";

            foreach (MessageMap mmap in m_listMessage)
            {
                // Only an exact type match counts, so a subclass such as
                // InsufficientMemoryException does not match OutOfMemoryException and gets the
                // generic text. The loop does not stop early, so if a type were mapped twice, the
                // last entry would win; a null ex throws here.
                if (ex.GetType().Equals(mmap.exception))
                {
                    messageStr = GetString(mmap.id);
                }
            }

            // Also falls back when a mapped ID yields an empty string.
            if (messageStr.Length == 0)
            {
                messageStr = GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION);
            }

            System.Windows.Forms.MessageBox.Show(messageStr, GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), buttons, icon, button);
        }
    }
}
