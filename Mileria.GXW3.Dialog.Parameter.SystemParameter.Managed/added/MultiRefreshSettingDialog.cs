// Missing from the memory configuration check (070, built here): the dialog its setting buttons
// open on one refresh area (END or I45) of the multi-CPU refresh setting, written from that caller.
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Hosts the multi-CPU refresh editor on one area. OK applies the edits and hands the edited
    /// controller to the memory configuration check, which then shows the new totals.
    /// </summary>
    public class MultiRefreshSettingDialog : Form
    {
        private const ushort MultiRefreshEndID = 101;
        private const ushort MultiRefreshI45ID = 102;

        private readonly MemConfCheckControl m_Parent;
        private readonly MultiRefreshControl m_Control;
        private ushort m_wCategoryID;

        /// <summary>The CPU (1 to 4) whose rows are opened; 0 opens none.</summary>
        public uint SelectCPUNo { get; set; }

        public MultiRefreshSettingDialog(MemConfCheckControl parent, EventTransfer EventTransferInstance)
        {
            m_Parent = parent;
            m_Control = new MultiRefreshControl(EventTransferInstance) { Dock = DockStyle.Fill };

            Button ok = new Button { Name = "OK", Text = StringResource.Instance.GetString((GXW3StringID)CommonStringID.IDS_COMMON_BUTTON_OK), Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Button cancel = new Button { Name = "Cancel", Text = StringResource.Instance.GetString((GXW3StringID)CommonStringID.IDS_COMMON_BUTTON_CANCEL), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            ok.Location = new Point(buttons.Width - 170, 8);
            cancel.Location = new Point(buttons.Width - 85, 8);
            ok.Click += OnClickOK;

            Controls.Add(m_Control);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(760, 480);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
        }

        /// <summary>Builds the editor on the area wCategoryID (101 END, 102 I45) of the element's refresh setting.</summary>
        public bool InitializeMultiRefreshControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            m_wCategoryID = wCategoryID;
            if (!m_Control.InitializeControl(llElementID, szChildElementName, wGroupID, wCategoryID))
            {
                return false;
            }
            Text = m_Control.ItemController.ItemInfo.CategoryLabel;
            if (0 < SelectCPUNo && SelectCPUNo <= m_Control.ItemController.ItemInfo.CpuCount)
            {
                // The editor's jump opens the CPU's rows.
                ParamEventArgs args = new ParamEventArgs();
                args.dwParam1 = m_Control.ItemController.ItemInfo.NodeID + SelectCPUNo - 1;
                m_Control.ActiveParameter(args);
            }
            return true;
        }

        /// <summary>The editor on the dialog, built by InitializeMultiRefreshControl.</summary>
        public MultiRefreshControl MultiRefreshControl
        {
            get { return m_Control; }
        }

        private void OnClickOK(object sender, EventArgs e)
        {
            if (!m_Control.ApplyEditValue())
            {
                return;
            }
            if (MultiRefreshEndID == m_wCategoryID)
            {
                m_Parent.EndRefreshController = m_Control.ItemController;
            }
            else if (MultiRefreshI45ID == m_wCategoryID)
            {
                m_Parent.I45RefreshController = m_Control.ItemController;
            }
            m_Parent.Modified = true;
            DialogResult = DialogResult.OK;
        }
    }
}
