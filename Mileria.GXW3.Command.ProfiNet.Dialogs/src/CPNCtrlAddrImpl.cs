/*
 * Collects a project path, transfer setup, start I/O value and help path through its setters, then
 * hands them to one FrmPnCtrlAddr form when DoModal runs. The form is built with the object and
 * reused, so each DoModal call pushes the latest stored values, refreshes the form and shows it
 * modally. The setters only store values; the IntPtr and uint CreateDlg overloads do nothing and
 * return false.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.Command.ProfiNet.PNDialogs;
using Mileria.GXW3.Command.ProfiNet.Plugin;

namespace Mileria.GXW3.Command.ProfiNet.Dialogs
{
   public class CPNCtrlAddrImpl : IPNCtrlAddrImpl
   {
      public CPNCtrlAddrImpl()
      : base()
      {}
      //---------------------------------------
      [ System.Runtime.ConstrainedExecution.ReliabilityContract( System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
      ~CPNCtrlAddrImpl()
      {}
      //---------------------------------------
      void IPNCtrlAddrImpl.Release()
      {
         // Release only stops the empty finalizer from running; the owned form is not closed or
         // disposed here.
         GC.SuppressFinalize( this );
      }
      //-------------------------------------------------------
      public bool SetProjectPathGXPN( string p_wszProjectPathGXPN )
      {
         m_wsProjectPathGXPN = p_wszProjectPathGXPN;
         return true;
      }
      //----------------------------------
      public bool SetTransferSetup( string p_wszTransferSetup )
      {
         // A null setup is stored as an empty string, so the form receives a non-null value; the
         // project path above is stored as given.
         m_TransferSetup = p_wszTransferSetup ?? string.Empty;
         return true;
      }
      //----------------------------------
      public bool SetStartIO( int p_lStartIO )
      {
         m_lStartIO = p_lStartIO;
         return true;
      }
      //----------------------------------
      public void SetHelpPath( string p_wsHelpPath )
      {
         m_wsHelpPath = p_wsHelpPath;
      }
      //----------------------------------
      public int DoModal()
      {
         m_pFrmPnCtrlAddr.ProjectPathGXPN = m_wsProjectPathGXPN;
         m_pFrmPnCtrlAddr.TransferSetup   = m_TransferSetup;
         m_pFrmPnCtrlAddr.StartIO         = m_lStartIO;
         m_pFrmPnCtrlAddr.HelpFilePath    = m_wsHelpPath;
         // Runs after all four properties are assigned, so whatever PNRefresh reads from them sees
         // this call's values.
         m_pFrmPnCtrlAddr.PNRefresh();
         m_pFrmPnCtrlAddr.ShowDialog();
         // The DialogResult enum is cast to its int value, e.g. OK gives 1 and Cancel gives 2.
         return (int)m_pFrmPnCtrlAddr.DialogResult;
      }
      //----------------------------------
      public bool CreateDlg( IntPtr pParent )
      {
         return false;
      }
      //----------------------------------
      public bool CloseDlg()
      {
         return m_pFrmPnCtrlAddr.Close();
      }
      //----------------------------------
      public bool CreateDlg( uint commandId )
      {
         return false;
      }
      // ------------------------------------------------
      private string m_wsProjectPathGXPN = string.Empty;
      private string m_TransferSetup = string.Empty;
      private int m_lStartIO;
      private string m_wsHelpPath = string.Empty;
      private FrmPnCtrlAddr m_pFrmPnCtrlAddr = new FrmPnCtrlAddr();
   }
}
