/*
 * Shows a fixed-size dialog with a message label above a read-only, vertically scrolling text box.
 * The constructor loads the caption and button labels from the string table. Callers fill both
 * areas through SetScrollableDialogInfo before showing the form. The copy button puts both texts
 * on the clipboard between dashed separator lines.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;


namespace Mileria.GXW3.Utility.Managed.ScrollableDialog
{
    public partial class ScrollableDialog : System.Windows.Forms.Form
    {
        public ScrollableDialog()
        {
            InitializeComponent();
            // The wrapper is disposed as soon as the three strings are read; these replace the
            // labels set in InitializeComponent.
            using (StringTableSwitcherWrapper stringTable = new StringTableSwitcherWrapper())
            {
                this.Text = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                string szCopyInfo = stringTable.GetString((GXW3StringID)StringID.IDS_SCROLLINGDLG_BUTTON_COPY);
                buttonCopyInfo.Text = szCopyInfo;
                buttonOK.Text = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            }
            // Pressing Enter triggers OK, which closes the form.
            this.AcceptButton = buttonOK;
        }

        /// <summary>
        /// Set information to show in dialog
        /// </summary>
        /// <param name="message">information to show in dialog</param>
        /// <param name="infoForCopy">content to copy</param>
        public void SetScrollableDialogInfo(string message, string infoForCopy)
        {
            if (null == messageText || null == textBox)
            {
                throw new Gxw3SystemException();
            }
            this.messageText.Text = message;
            this.textBox.Text = infoForCopy;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// copy message and text in textbox
        /// </summary>
        private void buttonCopyInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // For message "A" and text "B", the clipboard gets a dashed line, "A", a dashed
                // line, "B" and a dashed line, each ending in CRLF; any clipboard failure is
                // swallowed.
                Clipboard.SetDataObject("---------------------------\r\n" + messageText.Text +
                   "\r\n---------------------------\r\n" +
                   textBox.Text + "\r\n---------------------------\r\n");
            }
            catch
            {
                // ignore clipboard exception
            }
        }
    }
}
