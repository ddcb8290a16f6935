/*
 * A DataGridView base for station lists. Initialize installs an application-wide message filter
 * bound to this grid's window handle and then runs a protocol step that derived classes supply;
 * Terminate runs the derived clean-up and then removes the filter. The filter drops middle-button
 * presses, and left-button presses made with Shift and Control held, before they reach the grid.
 * Enter is reworked so that it opens an edit and commits it in place instead of moving to the next
 * row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIAStationList : DataGridView
    {
        /// <summary>
        /// Core controller passed to the protected constructor; it is null when the parameterless
        /// constructor was used.
        /// </summary>
        public SOLNORIACoreCtrl cCoreCtrl
        {
            get { return m_cCoreCtrl; }
        }
        protected SOLNORIAStationList()
        {
            InitializeComponent();
        }
        protected SOLNORIAStationList( SOLNORIACoreCtrl cSOLNORIACoreCtrl )
        {
            InitializeComponent();
            m_cCoreCtrl = cSOLNORIACoreCtrl;
        }
        private SOLNORIACoreCtrl m_cCoreCtrl;
        private SOLNORIAStationListMessageFilter m_cMessageFilter;
        /// <summary>
        /// Registered with Application.AddMessageFilter, so it sees messages for every window in
        /// the application's message loop and has to match this grid's handle itself.
        /// </summary>
        private class SOLNORIAStationListMessageFilter : IMessageFilter
        {
            private enum SOLNORIAWindowMessage
            {
                WM_LBUTTONDOWN = 0x0201,
                WM_LBUTTONDBLCLK = 0x0203,
                WM_MBUTTONDOWN = 0x0207,
                WM_MBUTTONDBLCLK = 0x0209,
            }
            private IntPtr m_cFilterHWnd;
            public SOLNORIAStationListMessageFilter( IntPtr cFilterHWnd )
            {
                m_cFilterHWnd = cFilterHWnd;
            }
            /// <summary>
            /// Returning true drops the message before dispatch. A left-button down or double-click
            /// is dropped only while Shift and Control are both held, and a middle-button down or
            /// double-click is always dropped; other messages and other windows pass through.
            /// </summary>
            public bool PreFilterMessage( ref Message m )
            {
                if ( m_cFilterHWnd == m.HWnd )
                {
                    if ( ( ( Int32 )SOLNORIAWindowMessage.WM_LBUTTONDOWN == m.Msg ) ||
                         ( ( Int32 )SOLNORIAWindowMessage.WM_LBUTTONDBLCLK == m.Msg ) )
                    {
                        if ( ( ( ModifierKeys & Keys.Shift ) == Keys.Shift ) && ( ( ModifierKeys & Keys.Control ) == Keys.Control ) )
                        {
                            return true;
                        }
                    }
                    else if ( ( ( Int32 )SOLNORIAWindowMessage.WM_MBUTTONDOWN == m.Msg ) ||
                              ( ( Int32 )SOLNORIAWindowMessage.WM_MBUTTONDBLCLK == m.Msg ) )
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, and the filter needs
        /// that handle to match messages. The base InitializeForProtocol returns NOT_IMPLEMENTED,
        /// so Initialize fails unless a derived class overrides it. The filter is added before that
        /// step, so it is already installed when the step fails.
        /// </summary>
        public UInt32 Initialize()
        {
            UInt32 uiRet = SOLNORIAReturnCode.SUCCESS;
            try
            {
                m_cMessageFilter = new SOLNORIAStationListMessageFilter( this.Handle );
                Application.AddMessageFilter( m_cMessageFilter );
                uiRet = InitializeForProtocol();
                if ( SOLNORIAReturnCode.SUCCESS != uiRet )
                {
                    return uiRet;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        protected virtual UInt32 InitializeForProtocol()
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        public void Terminate()
        {
            TerminateForProtocol();
            Application.RemoveMessageFilter( m_cMessageFilter );
            m_cMessageFilter = null;

        }
        protected virtual void TerminateForProtocol()
        {
        }
        /// <summary>
        /// Intercepts Enter before the grid's default move to the next row, taking the key code
        /// from the low 16 bits of keyData. Unless Alt is the only modifier, the edit is committed,
        /// and CurrentCell is cleared and restored so that the same cell stays current. Enter is
        /// consumed in every case, and an exception falls back to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey( Keys keyData )
        {
            try
            {
                if ( (int)Keys.Return == ( ( int )keyData & 0xFFFF ) )
                {
                    if ( ( keyData & Keys.Modifiers ) != Keys.Alt )
                    {
                        DataGridViewCell cCell = CurrentCell;
                        EndEdit();
                        CurrentCell = null;
                        CurrentCell = cCell;
                    }
                    return true;
                }
            }
            catch
            {
                return base.ProcessDialogKey( keyData );
            }
            return base.ProcessDialogKey( keyData );
        }
        /// <summary>
        /// Outside edit mode, Enter starts editing without selecting all of the text. Inside edit
        /// mode, it commits as ProcessDialogKey does, except that Control alone skips the commit.
        /// Other keys and a null argument go to the base.
        /// </summary>
        protected override bool ProcessDataGridViewKey( KeyEventArgs e )
        {
            try
            {
                if ( e != null )
                {
                    if ( IsCurrentCellInEditMode == false )
                    {
                        if ( ( int )Keys.Return == ( int )e.KeyCode )
                        {
                            BeginEdit( false );
                            return true;
                        }
                    }
                    else
                    {
                        if ( ( int )Keys.Return == ( int )e.KeyCode )
                        {
                            if ( ( e.KeyData & Keys.Modifiers ) != Keys.Control )
                            {
                                DataGridViewCell cCell = CurrentCell;
                                EndEdit();
                                CurrentCell = null;
                                CurrentCell = cCell;
                            }
                            return true;
                        }
                    }
                }
            }
            catch
            {
                return base.ProcessDataGridViewKey( e );
            }
            return base.ProcessDataGridViewKey( e );
        }
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Applies the designer resources stored under "$this" to the grid.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( SOLNORIAStationList ) );
            this.SuspendLayout();
            resources.ApplyResources( this, "$this" );
            this.Name = "SOLNORIAStationList";
            this.ResumeLayout( false );
        }
    }
}
