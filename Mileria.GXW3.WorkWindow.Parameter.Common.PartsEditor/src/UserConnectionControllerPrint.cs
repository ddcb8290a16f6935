/*
 * Produces a print document for user connection settings. It creates a UserConnectionDialogPrint
 * only when the first print is requested and keeps it for reuse. The dialog is filled from the
 * controller's data and window info on every request, then asked for its document.
 * DeleteGlobalDevRangeDialog releases the dialog, so the next print request builds a new one.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Mileria.GXW3.ServiceBus;
    using Mileria.GXW3.Controller.Parameter.Managed;
    using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
    using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
    using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.Utility.Managed;


    public class UserConnectionControllerPrint : UserConnectionContorller
    {
        public UserConnectionControllerPrint( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {

        }

        /// <summary>
        /// Disposes any existing dialog before replacing it, so at most one instance is held in
        /// m_UserConnectionDialogPrint.
        /// </summary>
        protected UserConnectionDialog CreateGlobalDevRangeDialog()
        {

            if ( m_UserConnectionDialogPrint != null )
            {
                m_UserConnectionDialogPrint.Dispose();
                m_UserConnectionDialogPrint = null;
            }
            m_UserConnectionDialogPrint = new UserConnectionDialogPrint();
            return m_UserConnectionDialogPrint;
        }

        public override PrintDocument GetUserConnectionDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // A fresh list is built from m_UserConnectionDataList on each call and passed to the
            // dialog by reference.
            List<ST_PARAM_USERCONNECT_VIEW> stUserConnectView = new List<ST_PARAM_USERCONNECT_VIEW>();
            CopyUserConnectView( ref stUserConnectView, ref m_UserConnectionDataList );

            // On later calls the cached dialog is reused and is reloaded below.
            if ( m_UserConnectionDialogPrint == null )
            {
                CreateGlobalDevRangeDialog();
            }

            // A null dialog clears bGetSubPrintDocument and returns null, so the caller can tell
            // that no sub-document was produced.
            if ( m_UserConnectionDialogPrint == null )
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }

            // The dialog gets the window info, then the view list, the user connect value and the
            // connection settings, and only then builds the document.
            m_UserConnectionDialogPrint.InitializeControl( m_stWndInfo );
            m_UserConnectionDialogPrint.ShowUserConnectDialogforPrint( ref stUserConnectView, ref m_ulUserConnect, ref m_ConnectionSettingList );
            return m_UserConnectionDialogPrint.GetPrintDocument( ref stDispPatternInfo );
        }

        /// <summary>
        /// After this runs, the next call to GetUserConnectionDialogPrintDocument creates a new
        /// dialog.
        /// </summary>
        public override void DeleteGlobalDevRangeDialog()
        {
            if ( m_UserConnectionDialogPrint != null )
            {
                m_UserConnectionDialogPrint.Dispose();
                m_UserConnectionDialogPrint = null;
            }
        }

        /// <summary>
        /// Holds the cached print dialog. It stays null until the first print request and after
        /// each deletion.
        /// </summary>
        private UserConnectionDialogPrint m_UserConnectionDialogPrint;
    }
}
