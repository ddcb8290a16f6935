/*
 * Keeps every line handed in by the editor, and builds the visible list from those lines each time
 * the data or a kind filter changes. ShowOutputData replaces or extends the stored lines and then
 * calls Fill. Fill numbers only the lines whose kind button is checked, formats each message with
 * its arguments, and tags the row with its data. A double-click reads that tag and calls the
 * delegate set by Initialize. Copy and Select All act on the rows currently shown, not on the
 * stored data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MessageType = Mileria.SOLNORIA.Common.SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// The output window under an editor: the result lines of a check, filtered by kind (error,
    /// warning, information) with three buttons; a double-click hands the line's jump target to
    /// the editor.
    /// </summary>
    public class SOLNORIAOutputWindow : UserControl
    {
        /// <summary>
        /// The return value of the delegate is ignored by Jump.
        /// </summary>
        public delegate uint PassSelectedData(object objJumpTarget);

        private readonly ToolStrip m_cToolStrip = new ToolStrip();
        /// <summary>
        /// All three kind buttons start checked, so every line shows until the user unchecks one.
        /// </summary>
        private readonly ToolStripButton m_cErrorButton = new ToolStripButton("Error") { CheckOnClick = true, Checked = true };
        private readonly ToolStripButton m_cWarningButton = new ToolStripButton("Warning") { CheckOnClick = true, Checked = true };
        private readonly ToolStripButton m_cInformationButton = new ToolStripButton("Information") { CheckOnClick = true, Checked = true };
        private readonly ListView m_cList = new ListView();
        /// <summary>
        /// The ToolStrip is added after the Fill-docked list, so it is laid out first and takes the
        /// top edge, and the list fills the space below it.
        /// </summary>
        private readonly Panel m_cNoLabel = new Panel();
        /// <summary>
        /// This holds every line regardless of the filter; m_cList shows only the filtered subset
        /// and is rebuilt from this list.
        /// </summary>
        private readonly List<SOLNORIAOutputWindowData> m_cDataList = new List<SOLNORIAOutputWindowData>();
        private PassSelectedData m_cJump;
        private SOLNORIACoreCtrl m_cCoreCtrl;

        public SOLNORIAOutputWindow()
        {
            m_cList.View = View.Details;
            m_cList.FullRowSelect = true;
            m_cList.Dock = DockStyle.Fill;
            m_cList.Columns.Add("No.", 50);
            m_cList.Columns.Add("Type", 90);
            m_cList.Columns.Add("Message", 600);
            m_cList.DoubleClick += (s, e) => Jump();
            m_cToolStrip.Items.AddRange(new ToolStripItem[] { m_cErrorButton, m_cWarningButton, m_cInformationButton });
            foreach (ToolStripButton cButton in new[] { m_cErrorButton, m_cWarningButton, m_cInformationButton })
            {
                // A toggle, whether from the user or from one of the bXxxButtonChecked setters,
                // rebuilds and renumbers the list.
                cButton.CheckedChanged += (s, e) => Fill();
            }
            m_cNoLabel.Dock = DockStyle.Fill;
            m_cNoLabel.Controls.Add(m_cList);
            m_cNoLabel.Controls.Add(m_cToolStrip);
            Controls.Add(m_cNoLabel);
        }

        /// <summary>
        /// The window's list and buttons, for editors that put them in a panel of their own.
        /// </summary>
        public Control cOutputWindowNoLabel
        {
            get { return m_cNoLabel; }
        }

        public bool bErrorButtonChecked
        {
            get { return m_cErrorButton.Checked; }
            set { m_cErrorButton.Checked = value; }
        }

        public bool bWarningButtonChecked
        {
            get { return m_cWarningButton.Checked; }
            set { m_cWarningButton.Checked = value; }
        }

        public bool bInformationButtonChecked
        {
            get { return m_cInformationButton.Checked; }
            set { m_cInformationButton.Checked = value; }
        }

        public uint Initialize(PassSelectedData cJump, SOLNORIACoreCtrl cCoreCtrl)
        {
            m_cJump = cJump;
            m_cCoreCtrl = cCoreCtrl;
            // Always returns SUCCESS. Until this is called, double-clicking a line does nothing,
            // because m_cJump is null.
            return SOLNORIAReturnCode.SUCCESS;
        }

        public void Terminate()
        {
            // After Terminate, double-clicks do nothing until Initialize runs again.
            m_cJump = null;
            m_cCoreCtrl = null;
            m_cDataList.Clear();
            m_cList.Items.Clear();
        }

        /// <summary>
        /// Lists the data: added to the lines shown when bAppend is set, in their place otherwise;
        /// bScrollToTop brings the first line into view.
        /// </summary>
        public uint ShowOutputData(List<SOLNORIAOutputWindowData> cDataList, bool bAppend, bool bScrollToTop)
        {
            try
            {
                // When bAppend is false, the stored lines are dropped before the new ones are
                // added. A null cDataList with bAppend false therefore empties the window.
                if (!bAppend)
                {
                    m_cDataList.Clear();
                }
                if (cDataList != null)
                {
                    m_cDataList.AddRange(cDataList);
                }
                Fill();
                if (bScrollToTop && m_cList.Items.Count > 0)
                {
                    m_cList.EnsureVisible(0);
                }
            }
            catch
            {
                // Any exception, such as a FormatException from a message whose placeholders
                // exceed its arguments in Fill, becomes SYSTEM_ERROR. By then the stored data has
                // already been changed.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Copies the selected lines (all lines when none is selected) to the clipboard.
        /// </summary>
        public void CopyOutputWindow()
        {
            StringBuilder cText = new StringBuilder();
            // Only rows currently shown are copied, so lines hidden by a kind filter are left out.
            IEnumerable<ListViewItem> cItems = m_cList.SelectedItems.Count > 0
                ? (IEnumerable<ListViewItem>)new List<ListViewItem>(System.Linq.Enumerable.Cast<ListViewItem>(m_cList.SelectedItems))
                : System.Linq.Enumerable.Cast<ListViewItem>(m_cList.Items);
            foreach (ListViewItem cItem in cItems)
            {
                // Each row becomes its cells joined by tabs, for example "3\tWARNING\tmessage
                // text", one row per text line.
                cText.AppendLine(string.Join("\t", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ListViewItem.ListViewSubItem>(cItem.SubItems), o => o.Text))));
            }
            // Clipboard.SetText throws on an empty string, so nothing is copied when there are no
            // rows.
            if (cText.Length > 0)
            {
                Clipboard.SetText(cText.ToString());
            }
        }

        public void SelectAllOutputWindow()
        {
            foreach (ListViewItem cItem in m_cList.Items)
            {
                cItem.Selected = true;
            }
        }

        private void Fill()
        {
            m_cList.BeginUpdate();
            m_cList.Items.Clear();
            // Numbers count only the lines shown, so the same line can get a different number
            // after a filter change.
            int iNo = 1;
            foreach (SOLNORIAOutputWindowData cData in m_cDataList)
            {
                if (!IsShown(cData.eErrorType))
                {
                    continue;
                }
                object[] args = cData.GetArgList();
                // Formatting runs only when arguments exist, so braces in a message that has no
                // arguments stay as written.
                string strMessage = (args != null && args.Length > 0) ? string.Format(cData.Message ?? string.Empty, args) : cData.Message;
                // The Type column shows the enum name without its prefix; for example,
                // MESSAGE_TYPE_WARNING becomes "WARNING".
                ListViewItem cItem = new ListViewItem(new[] { (iNo++).ToString(), cData.eErrorType.ToString().Replace("MESSAGE_TYPE_", string.Empty), strMessage });
                // The Tag keeps the data so that Jump can read its jump target from the selected
                // row.
                cItem.Tag = cData;
                m_cList.Items.Add(cItem);
            }
            m_cList.EndUpdate();
        }

        private bool IsShown(MessageType eType)
        {
            switch (eType)
            {
                case MessageType.MESSAGE_TYPE_ERROR: return bErrorButtonChecked;
                case MessageType.MESSAGE_TYPE_WARNING: return bWarningButtonChecked;
                // Every kind other than error and warning follows the Information button.
                default: return bInformationButtonChecked;
            }
        }

        private void Jump()
        {
            if (m_cJump == null || m_cList.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected row is used when several rows are selected.
            SOLNORIAOutputWindowData cData = (SOLNORIAOutputWindowData)m_cList.SelectedItems[0].Tag;
            if (cData.objJumpTarget != null)
            {
                m_cJump(cData.objJumpTarget);
            }
        }
    }
}
