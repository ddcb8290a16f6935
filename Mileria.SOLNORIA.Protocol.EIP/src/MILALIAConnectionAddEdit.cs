/*
 * Shows a modal dialog that lets the user pick one entry from a caller-supplied connection list,
 * and exposes the choice in cSelectedConnection after it closes. Load sets the localized texts,
 * binds the list to a drop-down and puts the selected entry's text in its tooltip. Popup keeps
 * that tooltip in step with the selection. OK stores the selected entry and closes with OK. Every
 * close passes through FormClosing, which turns any result other than OK or Abort into Cancel with
 * no selection.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    public partial class MILALIAConnectionAddEdit : Form
    {
        /// <summary>
        /// Passed to the message viewer whenever an error message is shown.
        /// </summary>
        private SOLNORIACoreCtrl         m_cCoreCtrl;
        /// <summary>
        /// The caller's list, bound directly as the combo box data source.
        /// </summary>
        private List<MILALIAConnectionItem> m_cConnectionEntryList;

        /// <summary>
        /// Read by the caller after the dialog closes; it is null unless OK was pressed.
        /// </summary>
        internal MILALIAConnectionItem cSelectedConnection { get; private set; }

        internal MILALIAConnectionAddEdit( SOLNORIACoreCtrl cCoreCtrl, List<MILALIAConnectionItem> cConnectionItemList)
        {
            InitializeComponent();

            m_cCoreCtrl = cCoreCtrl;
            this.cSelectedConnection = null;

            m_cConnectionEntryList = cConnectionItemList;            
        }

        
        /// <summary>
        /// Leaves the list unset, so Load's SelectedItem.ToString() throws and the dialog aborts.
        /// </summary>
        public MILALIAConnectionAddEdit()
        {
            InitializeComponent();
        }
        private void MILALIAConnectionAddEdit_Load(object sender, EventArgs e)
        {
            try
            {
                //--Set Label Text.
                this.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_ADDEDIT_TITLE;
                m_cConectionLabel.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_ADDEDIT_SELECTLABEL;
                m_cOKButton.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_ADDEDIT_OKBUTTON;
                m_cCancelButton.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_ADDEDIT_CANCELBUTTON;

                // Reset so FormClosing can tell an explicit OK apart from any other way of
                // closing.
                this.DialogResult = DialogResult.None;

                //--Bind ComboBox.
                m_cConnectionComboBox.DataSource = m_cConnectionEntryList;
                // With a null or empty list SelectedItem is null, so ToString throws and the catch
                // aborts the dialog.
                m_toolTip.SetToolTip(m_cConnectionComboBox, m_cConnectionComboBox.SelectedItem.ToString());
            }
            catch
            {
                //--Catch UnExpected Exception.
                this.DialogResult = DialogResult.Abort;
                // Closing runs FormClosing, which sees Abort and shows the error message.
                this.Close();
            }
        }

        private void ToolTip_Popup(object sender, PopupEventArgs e)
        {
            try
            {
                //--Get The Text To Be Display In The Tool Tip.
                string DisplayString = m_cConnectionComboBox.SelectedItem.ToString();
                
                //--Check If New Tool Tip Text And Old Tool Tip Text Not Equal.
                if (m_toolTip.GetToolTip(m_cConnectionComboBox) != DisplayString)
                {
                    // The selection may have changed since Load, so the stored tip text is
                    // replaced only when it differs.
                    m_toolTip.SetToolTip(m_cConnectionComboBox, DisplayString);    
                }
            }
            catch
            {
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The bound list holds only MILALIAConnectionItem entries, so the cast yields the
                // chosen entry.
                this.cSelectedConnection = m_cConnectionComboBox.SelectedItem as MILALIAConnectionItem;
            
                // Set before Close so that FormClosing keeps the selection instead of clearing it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                MILALIAMessageViewer.Show( m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004 );
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.cSelectedConnection = null;
                this.Close();
            }
            catch
            {
                MILALIAMessageViewer.Show( m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004 );
            }
        }

        /// <summary>
        /// Closing with the title bar leaves the result as None, which is turned into Cancel here;
        /// an Abort result keeps its value and only shows the message.
        /// </summary>
        private void MILALIAConnectionAddEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //--Check If Dialog Result = Abort
                if (DialogResult.Abort == this.DialogResult)
                {
                    //--Show Message.
                    SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    //--Exit.
                    return;
                }

                //--Check If Dialog Result = OK.
                if (DialogResult.OK != this.DialogResult)
                {
                    //--Set Dialog Result To Cancel.
                    this.DialogResult = DialogResult.Cancel;
                    this.cSelectedConnection = null;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show( m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004 );
            }
        }
    }
}
