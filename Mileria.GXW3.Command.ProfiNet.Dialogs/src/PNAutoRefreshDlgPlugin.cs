/*
 * Wraps a PNAutoRefeshDlg so that auto-refresh settings can be shown and edited through the
 * IPNAutoRefreshSettings interface. CreateDlg(uint) must run first: it creates the dialog and
 * subscribes four handlers, and every setter, DoModalDlg and CloseDlg dereference that dialog. The
 * setters copy values straight into dialog properties. When the dialog raises a change event, the
 * matching handler turns it into an info structure and passes it to the callback registered with
 * SetInterface.
 */
using System;
using Mileria.GXW3.Command.ProfiNet.PNDialogs;
using Mileria.GXW3.Command.ProfiNet.Plugin;

namespace Mileria.GXW3.Command.ProfiNet.Dialogs
{
   public class PNAutoRefreshDlgPlugin : IPNAutoRefreshSettings
   {
      #region Construction / Destruction
      // ------------------------------------------------
      /// <summary>
      /// Default-Construction
      /// </summary>
      public PNAutoRefreshDlgPlugin()
      : base()
      {}
      // ------------------------------------------------
      /// <summary>
      /// Destruction
      /// </summary>
      [ System.Runtime.ConstrainedExecution.ReliabilityContract( System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
      ~PNAutoRefreshDlgPlugin()
      {}
      // ------------------------------------------------
      /// <summary>
      /// Releases the instance
      /// </summary>
      public virtual void Release()
      {
         GC.SuppressFinalize( this );
      }
      #endregion Construction / Destruction

      #region Operations
      //---------------------------------------
      public bool CreateDlg( uint commandId )
      {
         // Each call builds a new dialog and replaces the reference, so values set on an earlier
         // dialog do not carry over and must be set again.
         m_pAutoRefeshDlg = new PNAutoRefeshDlg();
         m_pAutoRefeshDlg.ValidateChanged += CBValidCallback;
         m_pAutoRefeshDlg.DeviceChanged += DeviceChangeCallback;
         m_pAutoRefeshDlg.IOMapDocChanged += IOMapChangeCallback;
         m_pAutoRefeshDlg.BuffPerDevChanged += UseBuffPerDevChangedCallback;
         return true;
      }
      //--------------------------------
      public void SetInterface( IPNAutoRefreshSettings.IUpdateInfoCallBk p_pCallee )
      {
         // The callee receives every forwarded change; until this is called it is null, and each
         // handler's call on it throws and is swallowed by its catch block.
         m_pCallee = p_pCallee;
      }
      #endregion Operations

      #region Operations ( Dialog )
      //---------------------------------------
      private PNAutoRefeshDlg m_pAutoRefeshDlg;
      //-------------------------------------------------------
      public int DoModalDlg()
      {
         // The dialog's DoModal result is cast to int for callers of the interface; the dialog
         // must already exist from CreateDlg(uint).
         return (int)m_pAutoRefeshDlg.DoModal();
      }
      //---------------------------------------
      public bool CreateDlg( IntPtr pParent )
      {
         return false;
      }
      //---------------------------------------
      public bool CloseDlg()
      {
         return m_pAutoRefeshDlg.Close();
      }
      //---------------------------------------
      public void SetUserDevice( string p_wsUserDevice )
      {
         // Each setter writes straight to a property of the current dialog with nothing kept here,
         // so it only affects the dialog most recently created by CreateDlg(uint).
         m_pAutoRefeshDlg.UserDevice = p_wsUserDevice;
      }
      //---------------------------------------
      public void UseAutoRefresh( bool p_boUseAR )
      {
         m_pAutoRefeshDlg.UseAutoRefresh = p_boUseAR;
      }
      //---------------------------------------
      public void EnableBuffPerDev( bool p_boBuffPerDev )
      {
         m_pAutoRefeshDlg.EnableBuffPerDev = p_boBuffPerDev;
      }
      //---------------------------------------
      public void SetHelpPath( string p_wsHelpFilePath )
      {
         m_pAutoRefeshDlg.HelpFilePath = p_wsHelpFilePath;
      }
      #endregion Operations ( Dialog )

      #region Eventing
      //---------------------------------------
      private void CBValidCallback( object sender, ValidateEventArgs e )
      {
         // Copies both the changed flag and the new value from the event into a ValidateInfo for
         // the callee; any exception, including one thrown by the callee, is dropped so it never
         // propagates back into the dialog's event.
         try
         {
            IPNAutoRefreshSettings.IUpdateInfoCallBk.ValidateInfo info = new IPNAutoRefreshSettings.IUpdateInfoCallBk.ValidateInfo();
            info.boValidateHasChanged = e.ValidateHasChanged;
            info.boValidateValue = e.ValidateValue;
            m_pCallee.ChangeValidData( info );
         }
         catch
         {}
      }
      //---------------------------------------
      private void DeviceChangeCallback( object sender, DeviceChangeEventArgs e )
      {
         try
         {
            IPNAutoRefreshSettings.IUpdateInfoCallBk.ScannedDeviceChangeInfo info = new IPNAutoRefreshSettings.IUpdateInfoCallBk.ScannedDeviceChangeInfo();
            // Only the changed flag is copied into the info structure for this event.
            info.boScannedDeviceHasChanged = e.DeviceHasChanged;
            m_pCallee.ChangeScannedDeviceInfo( info );
         }
         catch
         {}
      }
      //---------------------------------------
      private void IOMapChangeCallback( object sender, IOMapDocEventArgs e )
      {
         try
         {
            IPNAutoRefreshSettings.IUpdateInfoCallBk.IOMapDocInfo info = new IPNAutoRefreshSettings.IUpdateInfoCallBk.IOMapDocInfo();
            info.boIOMapDocHasChanged = e.MapDocHasChanged;
            info.boIOMapDocValue = e.MapDocValue;
            m_pCallee.ChangeIOMapDocInfo( info );
         }
         catch
         {}
      }
      //---------------------------------------
      private void UseBuffPerDevChangedCallback( object sender, CheckedChangeEventArgs e )
      {
         try
         {
            IPNAutoRefreshSettings.IUpdateInfoCallBk.BuffPerDevInfo info = new IPNAutoRefreshSettings.IUpdateInfoCallBk.BuffPerDevInfo();
            // The CheckedChangeEventArgs fields map onto BuffPerDevInfo: CheckedHasChanged to the
            // changed flag and CheckedValue to the value.
            info.boBuffPerDevHasChanged = e.CheckedHasChanged;
            info.boBuffPerDevValue = e.CheckedValue;
            m_pCallee.ChangeBuffPerDeviceInfo( info );
         }
         catch
         {}
      }
      //---------------------------------------
      private IPNAutoRefreshSettings.IUpdateInfoCallBk m_pCallee;
      #endregion Eventing
   }
}
