using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// The dialog box for connection settings
    /// </summary>
    internal class MILALIAConnectionEdit : Form
    {
        #region Fields

        /// <summary>
        /// connection settings list view
        /// </summary>
        private MILALIAConnectionListView m_cConnectionListView;

        /// <summary>
        /// connection settings details
        /// </summary>
        private MILALIAConnectionDetailsEdit m_cConnectionDetailsEdit;

        /// <summary>
        /// output window
        /// </summary>
        private SOLNORIAOutputWindow m_cOutputWindow;

        /// <summary>
        /// connection settings data controller
        /// </summary>
        private MILALIAConnectionListDataCtrl m_cConnectionListDataCtrl;

        /// <summary>
        /// SOLNORIACoreCtrl
        /// </summary>
        private SOLNORIACoreCtrl m_cCoreCtrl;

        private IContainer components;
        private SplitContainer m_cOutputWindowSplitContainer;
        private SplitContainer m_cConectionSplitContainer;
        private Button m_cApplyButton;
        private Button m_cCancelButton;
        private Button m_cOKButton;
        private SplitContainer m_cPPSViewSplitContainer;
        private FlowLayoutPanel m_cConnectionPPSViewPanel;
        private Label m_cPPSLabel;
        private Label m_cPPSDataLabel;

        #endregion


        #region Constructor

        /// <summary>
        /// default constructor
        /// </summary>
        public MILALIAConnectionEdit()
        {
            InitializeComponent();
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="cMILALIAConnectionListDataCtrl">connection settings data controller</param>
        /// <param name="cMILALIAUnitCatalogDataCtrl">unit catalog data controller</param>
        /// <param name="cCoreCtrl">SOLNORIACoreCtrl</param>
        /// <param name="cStationList">station information</param>
        /// <param name="cCurrentStation">current station information</param>
        /// <returns>SOLNORIAReturnCode value</returns>
        public uint Initialize(MILALIAConnectionListDataCtrl cMILALIAConnectionListDataCtrl, MILALIAUnitCatalogDataCtrl cMILALIAUnitCatalogDataCtrl, SOLNORIACoreCtrl cCoreCtrl, List<IMNCEIPStationAdapterForConnectionSetting> cStationList, IMNCEIPStationAdapterForConnectionSetting cCurrentStation)
        {
            bool bSuccess = false;
            try
            {
                if ((null == cMILALIAConnectionListDataCtrl) || (null == cMILALIAUnitCatalogDataCtrl) || (null == cCoreCtrl)
                    || (null == cStationList) || (null == cCurrentStation))
                {
                    // This returns before any field is assigned. The finally block still ends the
                    // edit on the data controller when that argument was given.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                m_cConnectionListDataCtrl = cMILALIAConnectionListDataCtrl;
                m_cCoreCtrl = cCoreCtrl;

                // copy the master data to the edited data
                uiRet = cMILALIAConnectionListDataCtrl.BeginEdit(cStationList);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    // A failed BeginEdit is reported as SYSTEM_ERROR whatever code it returned.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                m_cConnectionListView = new MILALIAConnectionListView();
                // The output window is created before the list view is initialized because the
                // list view receives it in Initialize. It is itself initialized afterwards because
                // it needs the list view's JumpConnectionListView delegate.
                m_cOutputWindow = new SOLNORIAOutputWindow();

                // Initialization of the connection settings view list
                uiRet = m_cConnectionListView.Initialize(cMILALIAConnectionListDataCtrl, cMILALIAUnitCatalogDataCtrl, m_cOutputWindow, cCoreCtrl, cStationList, cCurrentStation);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // Handlers are attached only after the list view has initialized successfully.
                m_cConnectionListView.ChangeSelectItem += new EventHandler<MILALIAConnectionChangeEventArgs>(OnChangeSelectItem);
                m_cConnectionListView.UpdateSumPPS += new EventHandler<EventArgs>(OnUpdateSumPPS);
                m_cConnectionListView.ChangeSelectDetailCell += new EventHandler<MILALIADetailCellChangeEventArgs>(OnChangeSelectedDetailCell);
                m_cConectionSplitContainer.Panel1.Controls.Add(m_cConnectionListView);
                m_cConnectionListView.Dock = DockStyle.Fill;

                // Initialization of the output window
                uiRet = m_cOutputWindow.Initialize(new SOLNORIAOutputWindow.PassSelectedData(m_cConnectionListView.JumpConnectionListView), cCoreCtrl);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    // Unlike the other steps, the output window's own return code is passed
                    // through instead of being mapped to SYSTEM_ERROR.
                    return uiRet;
                }
                m_cOutputWindowSplitContainer.Panel2.Controls.Add(m_cOutputWindow.cOutputWindowNoLabel);
                m_cOutputWindow.Dock = DockStyle.Fill;

                // Initialization of connection setup details
                m_cConnectionDetailsEdit = new MILALIAConnectionDetailsEdit();
                // The form passes itself as the owner, so the detail pane can show its messages
                // over this dialog.
                uiRet = m_cConnectionDetailsEdit.Initialize(m_cCoreCtrl, cMILALIAUnitCatalogDataCtrl, m_cConnectionListDataCtrl, this);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                m_cConnectionDetailsEdit.ChangeConnectionDetails += new EventHandler<MILALIAConnectionChangeEventArgs>(OnChangeConnectionDetails);
                m_cConectionSplitContainer.Panel2.Controls.Add(m_cConnectionDetailsEdit);
                m_cConnectionDetailsEdit.Dock = DockStyle.Fill;

                // tab order Setther
                SetTabOrder();

                // This is set only after every step has succeeded. Any early return or exception
                // leaves it false, so the finally block ends the edit.
                bSuccess = true;

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch(Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // EndEdit runs on every path that did not reach the end of the method, including
                // the argument check and a failed BeginEdit. Only a null data controller is
                // skipped. A partly built dialog never leaves the controller in edit mode.
                if (false == bSuccess)
                {
                    if (null != cMILALIAConnectionListDataCtrl)
                    {
                        cMILALIAConnectionListDataCtrl.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Completion
        /// </summary>
        public void Terminate()
        {
            // Termination details of connection settings
            if (null != m_cConnectionDetailsEdit)
            {
                // The output window holds a delegate into the list view, so the list view is
                // terminated last. Each field is set to null after disposal, which makes a second
                // call to Terminate do nothing.
                m_cConnectionDetailsEdit.Terminate();
                m_cConnectionDetailsEdit.Dispose();
                m_cConnectionDetailsEdit = null;
            }

            // Termination of the output window
            if (null != m_cOutputWindow)
            {
                m_cOutputWindow.Terminate();
                m_cOutputWindow.Dispose();
                m_cOutputWindow = null;
            }

            // List view completion of the connection settings
            if (null != m_cConnectionListView)
            {
                m_cConnectionListView.Terminate();
                m_cConnectionListView.Dispose();
                m_cConnectionListView = null;
            }
        }

        #endregion


        #region Event Process

        /// <summary>
        /// Load event handling
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs's</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Captions come from resources at load time, overriding the designer text.
            this.Text = Properties.Resources.CONNECTION_EDIT_TITLE;
            m_cOKButton.Text = Properties.Resources.CONNECTION_EDIT_OKBUTTON;
            m_cCancelButton.Text = Properties.Resources.CONNECTION_EDIT_CANCELBUTTON;
            m_cApplyButton.Text = Properties.Resources.CONNECTION_EDIT_APPLYBUTTON;
            m_cPPSLabel.Text = Properties.Resources.CONNECTION_EDIT_PPSSUM_LIMITLABEL;

            // Update of the display the sum of requested packets
            if (SOLNORIAReturnCode.SUCCESS != UpdateSumPPS())
            {
                // Abort is the one result for which OnFormClosing shows the error and still lets
                // the form close. Any other result besides OK and Cancel cancels the close.
                DialogResult = DialogResult.Abort;
                Close();
                // This returns so that the list view is not loaded on a form that is already
                // closing.
                return;
            }

            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // Load call from the connection setting view list
            uiRet = m_cConnectionListView.Load();
            if (SOLNORIAReturnCode.SUCCESS != uiRet)
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        /// <summary>
        /// Closing event handling
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">FormClosingEventArgs's</param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                DialogResult dlgResult = DialogResult.None;

                if (DialogResult.Abort == DialogResult)
                {
                    // In case of failure of the update of the totals display requested packets transferred, the message display
                    SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                else if ((DialogResult.OK != DialogResult)&&(DialogResult.Cancel != DialogResult))
                {
                    // In case of except forced stop, the message display
                    SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    e.Cancel = true;
                    return;
                }

                // is completed current edit operations on the connection settings view or determination editing there is no
                bool bIsCopyData = false;
                // The edited copy decides between the two paths: edited data goes through the full
                // consistency check and Apply, and unedited data through the unchanged check only.
                if (m_cConnectionListDataCtrl.bIsEditedCopyData)
                {
                    bIsCopyData = true;
                }

                bool bIsError = false;
                bool bIsWarning = false;

                if (bIsCopyData)
                {
                    // if the editing is continued and Cancel the confirmation message display
                    if (DialogResult.Cancel == DialogResult)
                    {
                        dlgResult = SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010002);
                        // Cancel keeps the dialog open. Yes leads to Apply below. Any other answer
                        // skips Apply and goes straight to EndEdit.
                        if (DialogResult.Cancel == dlgResult)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // case of OK or Cancel and is also confirmed Apply to the connection settings
                    if ((DialogResult.OK == DialogResult) || ((DialogResult.Cancel == DialogResult) && (DialogResult.Yes == dlgResult)))
                    {
                        // Perform the Apply process
                        uiRet = Apply(out bIsError, out bIsWarning);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            e.Cancel = true;
                            return;
                        }

                        // if with an error may be, the message display
                        if (true == bIsError)
                        {
                            // Errors always block closing, with no option to override. The copy
                            // was not applied in this case.
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, Properties.Resources.CONNECTION_EDIT_TITLE);
                            e.Cancel = true;
                            return;
                        }
                        // If the warning may be, and display a confirmation message
                        else if (true == bIsWarning)
                        {
                            dlgResult = SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080004, Properties.Resources.CONNECTION_EDIT_TITLE);
                            // By this point Apply has already copied the edits to the master data,
                            // because warnings alone do not block it. Answering No keeps the
                            // dialog open, but it does not undo the apply.
                            if (DialogResult.No == dlgResult)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                else if(DialogResult.OK == DialogResult)
                {
                    // required by confirming whether the connection settings There are no changes
                    uiRet = UnChangedCheck(out bIsWarning);

                    // if the warning may be, the message display
                    if (true == bIsWarning)
                    {
                        // With no edits, a warning from the unchanged check can still stop an OK
                        // close if the user answers No.
                        dlgResult = SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080004, Properties.Resources.CONNECTION_EDIT_TITLE);
                        if (DialogResult.No == dlgResult)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // End of editing the copy data
                m_cConnectionListDataCtrl.EndEdit();
            }
            catch (Exception)
            {
                SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// OK event handling of the button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs's</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // The result is set before Close because OnFormClosing decides what to do from
            // DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel button event handling
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The result is set before Close because OnFormClosing decides what to do from
            // DialogResult. Cancel there may still lead to Apply if the user confirms.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Apply the event handling of the button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs's</param>
        private void OnClickApply(object sender, EventArgs e)
        {
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                // is completed current edit operations on the connection settings view or determination editing there is no
                bool bIsCopyData = false;
                if (m_cConnectionListDataCtrl.bIsEditedCopyData)
                {
                    bIsCopyData = true;
                }

                bool bIsError = false;
                bool bIsWarning = false;

                // case of editing is continued, Apply process
                if (bIsCopyData)
                {
                    // Perform the Apply process
                    uiRet = Apply(out bIsError, out bIsWarning);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // if with an error may be, the message display
                    if (true == bIsError)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, Properties.Resources.CONNECTION_EDIT_TITLE);
                    }
                    // If the warning may be, the message display
                    else if (true == bIsWarning)
                    {
                        // Warnings after a successful apply are reported with the same message ID
                        // as errors.
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, Properties.Resources.CONNECTION_EDIT_TITLE);
                    }
                }
                else
                {
                    // required by confirming whether the connection settings There are no changes
                    uiRet = UnChangedCheck(out bIsWarning);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // With no edits there is nothing to apply. A warning only shows the message
                    // and leaves the master data untouched.
                    if (true == bIsWarning)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, Properties.Resources.CONNECTION_EDIT_TITLE);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }
        }

        #region connection settings Processing associated with the event list view

        /// <summary>
        /// To select the modified eventhandling items of the connection settings list view
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MILALIAConnectionChangeEventArgs</param>
        private void OnChangeSelectItem(object sender, MILALIAConnectionChangeEventArgs e)
        {
            try
            {
                // Layout is suspended while the detail pane is refilled. The finally block resumes
                // it on every path, including the exception path.
                m_cConnectionDetailsEdit.SuspendLayout();

                uint uiRet = m_cConnectionDetailsEdit.Update(e.cConnectionData, false);
                // On a parse error the detail pane is cleared first, then the owning unit's name
                // and device identity are shown in the message.
                if (SOLNORIAReturnCode.PARSE_ERROR == uiRet)
                {
                    m_cConnectionDetailsEdit.Update(null, true);

                    // connection setting item is a parsing error, the message display
                    if (null != e.cConnectionData)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060007,
                            e.cConnectionData.cOwnerStation.cUnitCatalogData.strUnitName,
                            e.cConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.VendCode,
                            e.cConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdType,
                            e.cConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdCode,
                            e.cConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.MajRev);
                    }
                    else
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    }
                }
                else if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    m_cConnectionDetailsEdit.Update(null, true);
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch (Exception)
            {
                // The detail pane is cleared so it does not show a half-updated connection after
                // an exception.
                m_cConnectionDetailsEdit.Update(null, true);
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
            finally
            {
                m_cConnectionDetailsEdit.ResumeLayout();
            }
        }

        /// <summary>
        /// Update event handling of the total requested packet transfer
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs's</param>
        private void OnUpdateSumPPS(object sender, EventArgs e)
        {
            try
            {
                // Update display of the sum of requested packets
                uint uiRet = UpdateSumPPS();
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch (Exception)
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// Change event handling of the connection settings
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs's</param>
        private void OnChangeConnectionDetails(object sender, MILALIAConnectionChangeEventArgs e)
        {
            try
            {
                // Update display of the sum of requested packets
                uint uiRet = UpdateSumPPS();
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Update of connection settings in the list view
                uiRet = m_cConnectionListView.Update(e.cConnectionData);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch (Exception)
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// The change event detail information cell selection of the connection settings
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MILALIADetailCellChangeEventArgs</param>
        private void OnChangeSelectedDetailCell(object sender, MILALIADetailCellChangeEventArgs e)
        {
            try
            {
                uint uiRet = m_cConnectionDetailsEdit.ChangeSelectedDetailCell(e.iRow, e.iColumn);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch (Exception)
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #endregion


        #region Private Methods

        /// <summary>
        /// Tab order Setther of the form
        /// </summary>
        private void SetTabOrder()
        {
            // This depends on all three child controls having been created, so it is called at the
            // end of Initialize.
            m_cConnectionListView.TabIndex = 1;
            m_cConnectionDetailsEdit.TabIndex = 2;
            m_cOKButton.TabIndex = 3;
            m_cCancelButton.TabIndex = 4;
            m_cApplyButton.TabIndex = 5;
            m_cOutputWindow.TabIndex = 6;
        }

        /// <summary>
        /// To perform the Apply process
        /// </summary>
        /// <param name="bIsError">have been errors detected</param>
        /// <param name="bIsWarning">is a warning detected</param>
        /// <returns>SOLNORIAReturnCode value</returns>
        private uint Apply(out bool bIsError, out bool bIsWarning)
        {
            bIsError = false;
            bIsWarning = false;

            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                List<SOLNORIAOutputWindowData> cOutputData = new List<SOLNORIAOutputWindowData>();

                // Perform a consistency check of all data
                uiRet = m_cConnectionListDataCtrl.CheckAllCopyData(out bIsError, out bIsWarning, out cOutputData);
                // The out call replaces the list created above, so the initial instance is never
                // used for output.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // in case of errors and warnings, the output window Errors warnings Notice and the set all the checked
                if ((true == bIsError) || (true == bIsWarning))
                {
                    // All three filters are switched on so that no reported error, warning or
                    // information row stays hidden behind a filter the user turned off.
                    m_cOutputWindow.bErrorButtonChecked = true;
                    m_cOutputWindow.bWarningButtonChecked = true;
                    m_cOutputWindow.bInformationButtonChecked = true;
                }

                // display of the output window
                uiRet = m_cOutputWindow.ShowOutputData(cOutputData, false, true);
                // The output is shown before the error test below, so problems are listed even
                // when the copy is not applied.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // if there is no error, Apply call from the connection settings data controller
                if (false == bIsError)
                {
                    // Reflected in the original data from the edited data
                    uiRet = m_cConnectionListDataCtrl.ApplyCopyToMaster();
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Updating of the Tag information of a connection in the list view settings
                    if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListView.UpdateControlTagWhenApply())
                    {
                        // The master data has already been updated at this point. A failure here
                        // still returns SYSTEM_ERROR, and the caller then reports it as a failed
                        // apply.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                }
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// OK button is pressed without the confirmation of the change in the connection settings handler
        /// </summary>
        /// <param name="bIsWarning">the result of whether a warning has been detected</param>
        /// <returns>SOLNORIAReturnCode value</returns>
        private uint UnChangedCheck(out bool bIsWarning)
        {
            bIsWarning = false;

            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                List<SOLNORIAOutputWindowData> cOutputData = new List<SOLNORIAOutputWindowData>();

                // Check the amount of change in the copy data is zero
                uiRet = m_cConnectionListDataCtrl.UnchangedCheckAllCopyData(out bIsWarning, out cOutputData);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // in case of warning I display the information in the output window, and set all the checked
                if (true == bIsWarning)
                {
                    m_cOutputWindow.bErrorButtonChecked = true;
                    m_cOutputWindow.bWarningButtonChecked = true;
                    // All filters are switched on so every warning row is visible.
                    m_cOutputWindow.bInformationButtonChecked = true;
                }

                // display of the output window
                uiRet = m_cOutputWindow.ShowOutputData(cOutputData, false, true);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Calculation of the total requested packet transfer, display updates
        /// </summary>
        /// <returns>SOLNORIAReturnCode value</returns>
        private uint UpdateSumPPS()
        {
            List<MILALIAConnectionData> cList = null;

            try
            {
                // Get all connection data from the copy data
                if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.GetConnectionAllListFromCopy(out cList))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // calculate the sum
                decimal decCalcSumPPS = MILALIAConnectionListDataCtrl.SumPPS(cList);
                // The sum is rounded up before display, so any fraction shows as the next whole
                // packet rate, e.g. 1234.2 shows as 1235.
                decCalcSumPPS = System.Math.Ceiling(decCalcSumPPS);

                // the maximum and the requested packets to transfer the display update total
                m_cPPSDataLabel.SuspendLayout();

                // Converting a decimal to int throws OverflowException when the value is out of
                // range. The catch turns that into SYSTEM_ERROR, and the label keeps its previous
                // text.
                m_cPPSDataLabel.Text = string.Format(SOLNORIANumberFormat.DefaultInfo,
                    Properties.Resources.CONNECTION_EDIT_PPSLIMITVIEW,
                    (int)decCalcSumPPS,
                    (int)MILALIAConnectionListDataCtrl.MAX_PPS);
            }
            catch (Exception)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // ResumeLayout runs on success, on exception and on the early return.
                m_cPPSDataLabel.ResumeLayout();
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the form's controls
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MILALIAConnectionEdit));
            this.m_cOutputWindowSplitContainer = new SplitContainer();
            this.m_cPPSViewSplitContainer = new SplitContainer();
            this.m_cConnectionPPSViewPanel = new FlowLayoutPanel();
            this.m_cPPSLabel = new Label();
            this.m_cPPSDataLabel = new Label();
            this.m_cConectionSplitContainer = new SplitContainer();
            this.m_cApplyButton = new Button();
            this.m_cCancelButton = new Button();
            this.m_cOKButton = new Button();
            ((ISupportInitialize)(this.m_cOutputWindowSplitContainer)).BeginInit();
            this.m_cOutputWindowSplitContainer.Panel1.SuspendLayout();
            this.m_cOutputWindowSplitContainer.SuspendLayout();
            ((ISupportInitialize)(this.m_cPPSViewSplitContainer)).BeginInit();
            this.m_cPPSViewSplitContainer.Panel1.SuspendLayout();
            this.m_cPPSViewSplitContainer.Panel2.SuspendLayout();
            this.m_cPPSViewSplitContainer.SuspendLayout();
            this.m_cConnectionPPSViewPanel.SuspendLayout();
            ((ISupportInitialize)(this.m_cConectionSplitContainer)).BeginInit();
            this.m_cConectionSplitContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // m_cOutputWindowSplitContainer
            //
            resources.ApplyResources(this.m_cOutputWindowSplitContainer, "m_cOutputWindowSplitContainer");
            this.m_cOutputWindowSplitContainer.BorderStyle = BorderStyle.FixedSingle;
            this.m_cOutputWindowSplitContainer.FixedPanel = FixedPanel.Panel2;
            this.m_cOutputWindowSplitContainer.Name = "m_cOutputWindowSplitContainer";
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_cPPSViewSplitContainer);
            this.m_cOutputWindowSplitContainer.TabStop = false;
            //
            // m_cPPSViewSplitContainer
            //
            this.m_cPPSViewSplitContainer.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_cPPSViewSplitContainer, "m_cPPSViewSplitContainer");
            this.m_cPPSViewSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.m_cPPSViewSplitContainer.Name = "m_cPPSViewSplitContainer";
            this.m_cPPSViewSplitContainer.Panel1.Controls.Add(this.m_cConnectionPPSViewPanel);
            this.m_cPPSViewSplitContainer.Panel2.Controls.Add(this.m_cConectionSplitContainer);
            this.m_cPPSViewSplitContainer.TabStop = false;
            //
            // m_cConnectionPPSViewPanel
            //
            resources.ApplyResources(this.m_cConnectionPPSViewPanel, "m_cConnectionPPSViewPanel");
            this.m_cConnectionPPSViewPanel.Controls.Add(this.m_cPPSLabel);
            this.m_cConnectionPPSViewPanel.Controls.Add(this.m_cPPSDataLabel);
            this.m_cConnectionPPSViewPanel.Name = "m_cConnectionPPSViewPanel";
            //
            // m_cPPSLabel
            //
            resources.ApplyResources(this.m_cPPSLabel, "m_cPPSLabel");
            this.m_cPPSLabel.Name = "m_cPPSLabel";
            //
            // m_cPPSDataLabel
            //
            resources.ApplyResources(this.m_cPPSDataLabel, "m_cPPSDataLabel");
            this.m_cPPSDataLabel.BorderStyle = BorderStyle.Fixed3D;
            this.m_cPPSDataLabel.Name = "m_cPPSDataLabel";
            //
            // m_cConectionSplitContainer
            //
            this.m_cConectionSplitContainer.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_cConectionSplitContainer, "m_cConectionSplitContainer");
            this.m_cConectionSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.m_cConectionSplitContainer.Name = "m_cConectionSplitContainer";
            this.m_cConectionSplitContainer.TabStop = false;
            //
            // m_cApplyButton
            //
            resources.ApplyResources(this.m_cApplyButton, "m_cApplyButton");
            this.m_cApplyButton.Name = "m_cApplyButton";
            this.m_cApplyButton.UseVisualStyleBackColor = true;
            this.m_cApplyButton.Click += new EventHandler(this.OnClickApply);
            //
            // m_cCancelButton
            //
            resources.ApplyResources(this.m_cCancelButton, "m_cCancelButton");
            this.m_cCancelButton.DialogResult = DialogResult.Cancel;
            this.m_cCancelButton.Name = "m_cCancelButton";
            this.m_cCancelButton.UseVisualStyleBackColor = true;
            this.m_cCancelButton.Click += new EventHandler(this.CancelButton_Click);
            //
            // m_cOKButton
            //
            resources.ApplyResources(this.m_cOKButton, "m_cOKButton");
            this.m_cOKButton.DialogResult = DialogResult.OK;
            this.m_cOKButton.Name = "m_cOKButton";
            this.m_cOKButton.UseVisualStyleBackColor = true;
            this.m_cOKButton.Click += new EventHandler(this.OKButton_Click);
            //
            // MILALIAConnectionEdit
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_cCancelButton;
            this.Controls.Add(this.m_cOKButton);
            this.Controls.Add(this.m_cCancelButton);
            this.Controls.Add(this.m_cApplyButton);
            this.Controls.Add(this.m_cOutputWindowSplitContainer);
            this.MinimizeBox = false;
            this.Name = "MILALIAConnectionEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.Load += new EventHandler(this.OnLoad);
            this.m_cOutputWindowSplitContainer.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.m_cOutputWindowSplitContainer)).EndInit();
            this.m_cOutputWindowSplitContainer.ResumeLayout(false);
            this.m_cPPSViewSplitContainer.Panel1.ResumeLayout(false);
            this.m_cPPSViewSplitContainer.Panel1.PerformLayout();
            this.m_cPPSViewSplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.m_cPPSViewSplitContainer)).EndInit();
            this.m_cPPSViewSplitContainer.ResumeLayout(false);
            this.m_cConnectionPPSViewPanel.ResumeLayout(false);
            this.m_cConnectionPPSViewPanel.PerformLayout();
            ((ISupportInitialize)(this.m_cConectionSplitContainer)).EndInit();
            this.m_cConectionSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
