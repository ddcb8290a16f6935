/*
 * Runs a modal settings dialog for one unit, identified by the traceability id that Initialize
 * stores. DoModal refuses a zero id, then builds a CommandToolDlgModel and a CipSafetyDlg form and
 * clears the editing flag. ShowDisplay then shows the form owned by the main frame window that
 * ICipSafetyUnitController reports. While the form is open it calls back into the internal
 * methods, which forward either to the model or to the controller. The controller is looked up
 * afresh through ServiceProvider on each call and bound to the unit id. Buffer names are turned
 * into a packed kind value: bits 0-3 hold the buffer kind, bits 4-5 the port and bits 6-7 the
 * input/output selector.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Resource.Common;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.Settings.CommandTool.CommandDlg.Managed
{
	/// --------------------------------------------------------------------
	///                          CommandToolDlg Window (Class)
	/// --------------------------------------------------------------------
	///
	/// @par          Overview
	///				 	CommandToolDlg class
	///
	/// CommandToolDlgControl.cs
	///
	public class CommandToolDlgControl
	{
        /// <summary>
        /// Set by Initialize. DoModal treats zero as an error, and GetCipSafetyUnitController
        /// passes this value to SetUnitId on every controller lookup.
        /// </summary>
        internal ulong m_ulTraceabilityId = 0;

        /// <summary>
        /// Created in DoModal and released by Terminate, Dispose or the finalizer. The forwarding
        /// methods at the end of the class dereference it directly, so they may be called only
        /// after DoModal has created it and before it is released.
        /// </summary>
        CommandToolDlgModel m_CommandToolDlgModel = null;

        /// <summary>
        /// The form shown by ShowDisplay; its DialogResult after closing becomes the return value
        /// of DoModal.
        /// </summary>
        private CipSafetyDlg m_CipSafetyDlg = null;

        /// <summary>
        /// Win32 declaration that returns the handle of the active window attached to the calling
        /// thread's message queue.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "GetActiveWindow")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Win32 declaration that fills the RECT with the window's screen coordinates and returns
        /// nonzero on success.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Must match the Win32 RECT layout: four 32-bit ints in left, top, right, bottom order,
        /// kept by the default sequential layout of a struct.
        /// </summary>
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

 		/// ----------------------------------------------------------------
		///                           Flag（CommandToolDlgControl)
		/// ----------------------------------------------------------------
		#region Flag

		private bool _disposed = false;

		#endregion     // Flag (CommandToolDlgControl)

		#region Destructor

		/// <summary>
		/// Runs only if Dispose was not called, because Dispose suppresses finalization. It
		/// terminates and disposes the model itself because Dispose(false) skips the model branch.
		/// </summary>
		~CommandToolDlgControl()
		{
            if (m_CommandToolDlgModel != null)
            {
                m_CommandToolDlgModel.Terminate();
                m_CommandToolDlgModel.Dispose();
                m_CommandToolDlgModel = null;
            }        
			Dispose(false);	// Finalizer called  
		}

		#endregion     // Destructor  (CommandToolDlgControl)

		/// ----------------------------------------------------------------
		/// Method (CommandToolDlgControl)
		/// ----------------------------------------------------------------
		#region Method
		/// -----------------------------------------------------------------
		///		                          Create the CommandToolDlgControl class
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		void
		///	@exception	void
		///
		public CommandToolDlgControl()
		{
		}

		/// -----------------------------------------------------------------
		///		                          Dispose the CommandToolDlgControl class
		/// -----------------------------------------------------------------
		///	@param		true              : The method called from the code
		///                false             : The method from called   from the runtime
		///	
		protected virtual void Dispose(bool disposing)
		{
			// The flag makes a second Dispose(true) a no-op.
			if (!_disposed)
			{
				// The flag is set only on this path, so a call with false leaves the object still
				// able to be disposed later.
				if (disposing)
				{
                    if (m_CommandToolDlgModel != null)
                    {
                        // Terminate runs before Dispose, and the field is nulled so that
                        // Terminate, the finalizer or a repeated call skip the model.
                        m_CommandToolDlgModel.Terminate();
                        m_CommandToolDlgModel.Dispose();
                        m_CommandToolDlgModel = null;
                    }

				    _disposed = true;
				}
			}
		}

		/// -----------------------------------------------------------------
		///		                          Dispose the CommandToolDlgControl class
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		void
		///	@exception	void
		///	
		public void Dispose()
		{
			Dispose(true);
			// Removes the object from the finalization queue, so the finalizer does not run after
			// explicit cleanup.
			System.GC.SuppressFinalize(this);
		}


		/// -----------------------------------------------------------------
		///		                          Handle display of Unit Setting Dialog
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		void
		///	@exception	void
		///
		///
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// Raw native window handle, exposed through IWin32Window so that ShowDialog can take a
            /// native main frame window as the owner of the form.
            /// </summary>
            private IntPtr _hwnd;
            public MainframeWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }
            public IntPtr Handle { get { return _hwnd; } }
            //ダミー
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            ~MainframeWrapper()
            {
                Dispose(false);
            }

            /// <summary>
            /// The wrapper does not own the window, so disposing it leaves the handle untouched.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {

            }
        }
		public virtual DialogResult DoModal()
		{
            // Returned as is when the id check fails.
            DialogResult Result = DialogResult.Cancel;
            try
            {
                // A zero id means Initialize was not called or was given zero; an error box is
                // shown and the form is never created.
                if (m_ulTraceabilityId == 0)
                {
                    MessageBox.Show(GetString(
                        (GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION),
                        GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return Result;
                }

                // The model must exist before the form is initialized, because the form calls back
                // into this class and the model-forwarding methods need it. If initialization
                // fails, DoModal returns Cancel without showing anything.
                m_CommandToolDlgModel = new CommandToolDlgModel();
                if (!m_CommandToolDlgModel.Initialize(this))
                {
                    return DialogResult.Cancel;
                }
                // The form receives this control so that it can call the internal methods below.
                m_CipSafetyDlg = new CipSafetyDlg();
                if (!m_CipSafetyDlg.Initialize(this))
                {
                    return DialogResult.Cancel;
                }
                // The model is reset to the not-editing state before the form appears.
                SetDialogEditingStatus(false);

                // Blocks until the form closes. If no controller is found, the form is not shown,
                // and Result is whatever DialogResult the form already holds.
                ShowDisplay();
                Result = m_CipSafetyDlg.DialogResult;
            }
            catch (System.Exception)
            {
                // Any exception from initialization or display is replaced by a new
                // Gxw3SystemException created with no arguments, so callers see that type rather
                // than the original.
                throw new Gxw3SystemException();
            }
			return Result ;
		}

        private void ShowDisplay()
        {
            try
            {
                ICipSafetyUnitController ICipSafetyUnitControl = null; 
                // A fresh controller is looked up here; the local starts as null, so a
                // ServiceProvider is always consulted.
                GetCipSafetyUnitController(ref ICipSafetyUnitControl);
                if (ICipSafetyUnitControl != null)
                {
                    // A nonzero handle becomes the owner, so the modal form stays above the main
                    // frame.
                    IntPtr hMainFrame = ICipSafetyUnitControl.GetWindowHandle();
                    if (IntPtr.Zero != hMainFrame)
                    {           
                        MainframeWrapper window = new MainframeWrapper(hMainFrame);
                        m_CipSafetyDlg.ShowDialog(window);
                    }
                    else
                    {
                        // Without an owner, the form is placed at the centre of the working area
                        // of its screen. For example, a 1920x1040 working area and a 600x400 form
                        // give Left 660 and Top 320.
                        m_CipSafetyDlg.StartPosition = FormStartPosition.CenterScreen;
                        int iHeight = Screen.GetWorkingArea(m_CipSafetyDlg).Height;
                        int iWidth = Screen.GetWorkingArea(m_CipSafetyDlg).Width;
                        m_CipSafetyDlg.Left = iWidth / 2 - m_CipSafetyDlg.Width / 2;
                        m_CipSafetyDlg.Top = iHeight / 2 - m_CipSafetyDlg.Height / 2;
                        m_CipSafetyDlg.ShowDialog();
                    }
                }
            }
            catch (System.Exception)
            {
                // Rethrows with the stack intact; DoModal then wraps the exception.
                throw;
            }

        }

		/// -----------------------------------------------------------------
		///		                          Handle non modal display of Unit Setting Dialog
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		bool
		///	@exception	void
		///
		///
		public virtual bool DoModeless( IntPtr Parent )
		{
			return true;
		}

		/// -----------------------------------------------------------------
		///		                          Handle non modal display of Unit Setting Dialog
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		bool
		///	@exception	void
		///
		///
		public virtual bool DoModeless()
		{
			return true;
		}

		/// -----------------------------------------------------------------
		///		                          Close Unit Setting Dialog
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		bool
		///	@exception	void
		///
		///
		public virtual bool Close()
		{
			return true;
		}

		/// -----------------------------------------------------------------
		///		                          When an additional open mouse button is pressed
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		bool
		///	@exception	void
		///
		///
		public virtual bool DoActive()
		{
			return true;
		}

		/// -----------------------------------------------------------------
		/// 		                          Unit Setting（ Data held BaseControl.TraceabilityId ) Initialize and rewrite of the setting contents
		/// -----------------------------------------------------------------
		///	@param		void
		///	@return		void
		///	@exception	void
		///
		///
		public virtual void Initialize( UInt64 ulTraceabilityId )
		{
            // Must be called before DoModal. The stored id is also what each controller lookup
            // binds to.
            m_ulTraceabilityId = ulTraceabilityId;
		}

        /// <summary>
        /// Gets the resource character string corresponding to the specified ID.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The character string.</returns>
        internal string GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID id)
        {
            // Strings come from the shared CommandToolDlgMsg instance, so every caller sees the
            // same string table.
            return CommandToolDlgMsg.Instance.GetString(id);
        }

        /// <summary>
        /// Sets the font for the CommandToolDlg dialog.
        /// </summary>
        /// <param name="cFormControl">The control.</param>
        internal void SetFont(System.Windows.Forms.Form cFormControl)
        {
            // Font selection is delegated to the same shared CommandToolDlgMsg instance.
            CommandToolDlgMsg.Instance.SetFont(cFormControl);
        }

        /// <summary>
        /// Ends Dialog.
        /// </summary>
        internal void Terminate()
        {
            // Same model release as Dispose, but _disposed stays false, so a later Dispose still
            // runs and skips the already-null model.
            if (m_CommandToolDlgModel != null)
            {
                m_CommandToolDlgModel.Terminate();
                m_CommandToolDlgModel.Dispose();
                m_CommandToolDlgModel = null;
            }
        }

        #endregion         // Method(CommandToolDlgControl)

        #region Auto refresh buffers
        /// <summary>
        /// To update auto refresh buffers.
        /// </summary>
        /// <param name="strCPUDev"></param>
        /// <returns></returns>
        internal bool UpdateAutoRefreshBuffers(string strCPUDev)
        {
            // Stays false when no controller service is available.
            bool bRet = false;
            ICipSafetyUnitController ICipSafetyUnitControl = null; 
            GetCipSafetyUnitController(ref ICipSafetyUnitControl);
            if (ICipSafetyUnitControl != null)
            {
                bRet = ICipSafetyUnitControl.UpdateAutoRefreshBuffers(strCPUDev);
            }
            return bRet;
        }
        /// <summary>
        /// To notify about device definition change.
        /// </summary>
        /// <param name="strBufferName"></param>
        /// <param name="uiInOut"></param>
        /// <param name="strUserDevice"></param>
        internal void OnBufferDeviceChanged(
                                    string strBufferName, 
                                    uint uiInOut, 
                                    ref string strUserDevice)
        {
            ICipSafetyUnitController ICipSafetyUnitControl = null; 
            GetCipSafetyUnitController(ref ICipSafetyUnitControl);
            if (ICipSafetyUnitControl != null)
            {
                // The packed kind is sent to the controller only when the buffer name is
                // recognized; otherwise the call does nothing and strUserDevice is unchanged.
                uint uiBufferItemKind = 0;
                if (GetAutoRefreshBufferItemKind(strBufferName, 
                                                    uiInOut, 
                                                    ref uiBufferItemKind) == true)
                {
                    // strUserDevice is passed by ref, so the controller can rewrite the caller's
                    // device string.
                    ICipSafetyUnitControl.OnBufferDeviceChanged(uiBufferItemKind,
                                                                    ref strUserDevice);
                }
            }            
        }

        /// <summary>
        /// Gets the kind of buffer item.
        /// </summary>
        /// <param name="strBufferName">Name of the string buffer.</param>
        /// <param name="uiKind">Kind (0 ..; Specify Output Buffer, 1 ..; Specify Input Buffer)</param>
        /// <param name="uiBufferItemKind">Kind of the string item.</param>
        /// <returns></returns>
        private bool GetAutoRefreshBufferItemKind(
                                            string strBufferName, 
                                            uint uiKind, 
                                            ref uint uiBufferItemKind)
        {
            bool bResult = false;

            // Reset first, so an unrecognized name yields zero together with a false result.
            uiBufferItemKind = 0;

            //Getting buffer item kind
            AUTO_REFRESH_BUFFER_KIND eBufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_FOR_FX5U;
            PORT_NUMBER ePortNumber = PORT_NUMBER.M1;

            // Translates the display name into a buffer kind and a port; the defaults above are
            // overwritten only on a match.
            bResult = GetAutoRefreshBufferKind(
                                            strBufferName, 
                                            ref eBufferKind, 
                                            ref ePortNumber);
            if (bResult == true)
            {
                uint uiValue;
                // The buffer kind keeps only its low nibble, in bits 0-3.
                uiValue = (uint)eBufferKind & 0x0F;
                // The port is shifted into bits 4-5 and masked, so only port values 0-3 survive; a
                // port value of 4 would shift to 0x40 and mask to zero.
                uint port = (uint)ePortNumber;
                port <<= 4;
                uiValue |= (port & 0x30);

                // The input/output selector (0 output, 1 input, per the parameter doc) goes into
                // bits 6-7. For example, kind 2, port 1 and uiKind 1 give 0x02 | 0x10 | 0x40 =
                // 0x52. A uiKind of 4 would shift to 0x100 and be masked out.
                uiKind <<= 6;
                uiValue |= (uiKind & 0xC0);
                uiBufferItemKind = (uint)uiValue;
            }
            return bResult;
        }

        /// <summary>
        /// Gets the kind of buffer (Class1 Status, Class1 Input, Class1 Output)
        /// </summary>
        /// <param name="strBufferName"></param>
        /// <param name="bufferKind"></param>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        private bool GetAutoRefreshBufferKind(
                                        string strBufferName,
                                        ref AUTO_REFRESH_BUFFER_KIND bufferKind,
                                        ref PORT_NUMBER portNumber )
        {
            // Only these six exact, case-sensitive names match. Any other string, null included,
            // reaches default and returns false with both ref values untouched. Status names map
            // to CLASS1_FOR_FX5U, Input names to CLASS1_INPUT_FOR_FX5U and Output names to
            // CLASS1_OUTPUT_FOR_FX5, and P1/P2 select port M1/M2.
            bool bResult = true;
            switch (strBufferName)
            {
                case "Class1 Status(P1)":
                    portNumber = PORT_NUMBER.M1;
                    bufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_FOR_FX5U;
                    break;
                case "Class1 Status(P2)":
                    portNumber = PORT_NUMBER.M2;
                    bufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_FOR_FX5U;
                    break;
                case "Class1 Input(P1)":
                    portNumber = PORT_NUMBER.M1;
                    bufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_INPUT_FOR_FX5U;
                    break;
                case "Class1 Input(P2)":
                    portNumber = PORT_NUMBER.M2;
                    bufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_INPUT_FOR_FX5U;
                    break;
                case "Class1 Output(P1)":
                    portNumber = PORT_NUMBER.M1;
                    bufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_OUTPUT_FOR_FX5;
                    break;
                case "Class1 Output(P2)":
                    portNumber = PORT_NUMBER.M2;
                    bufferKind = AUTO_REFRESH_BUFFER_KIND.CLASS1_OUTPUT_FOR_FX5;
                    break;
                default:
                    bResult = false;
                    break;
            }
            return bResult;
        }

        /// <summary>
        /// Take action when an item of buffer device selection changes.
        /// </summary>
        /// <param name="bChecked">The Checkbox is checked.</param>
        internal void EnblBuffPerDevCheckedChanged(bool bChecked)
        {
            // Forwarded to the controller; with no controller the change is dropped.
            ICipSafetyUnitController ICipSafetyUnitControl = null; 
            GetCipSafetyUnitController(ref ICipSafetyUnitControl);
            if (ICipSafetyUnitControl != null)
            {
                ICipSafetyUnitControl.EnblBuffPerDevCheckedChanged(bChecked);
            }            
        }

        /// <summary>
        /// Whether there are data erro in the input data or not.
        /// </summary>
        /// <returns></returns>
        internal bool HasRangeErrors()
        {
            // Reports no errors (false) when no controller service is available.
            bool bRet = false;
            ICipSafetyUnitController ICipSafetyUnitControl = null;
            GetCipSafetyUnitController(ref ICipSafetyUnitControl);
            if (ICipSafetyUnitControl != null)
            {
                bRet = ICipSafetyUnitControl.HasRangeErrors();
            }
            return bRet;
        }

        /// <summary>
        /// For checking auto refresh and to update parameters for error display
        /// </summary>
        /// <param name="chkResult"></param>
        /// <param name="strResult"></param>
        internal void OnValidateAutoRefr(ref AUTO_REFRESH_CHECK_RESULT chkResult, ref string strResult)
        {
            // With no controller, chkResult and strResult keep the values the caller passed in.
            ICipSafetyUnitController ICipSafetyUnitControl = null;
            GetCipSafetyUnitController(ref ICipSafetyUnitControl);
            if (ICipSafetyUnitControl != null)
            {
                ICipSafetyUnitControl.OnValidateAutoRefr(ref chkResult, ref strResult);
            }
        }

        /// <summary>
        /// Manage user device if autorefresh configurable or not.
        /// </summary>
        /// <param name="strUserDevice"></param>
        /// <returns></returns>
        internal bool CheckAutoRefConfigurableDev(string strUserDevice)
        {
            // False when no controller is available, which SetBackupUserDevice treats as not
            // configurable.
            bool bRet = false;
            ICipSafetyUnitController ICipSafetyUnitControl = null;
            GetCipSafetyUnitController(ref ICipSafetyUnitControl);
            if (ICipSafetyUnitControl != null)
            {
                bRet = ICipSafetyUnitControl.CheckAutoRefConfigurableDev(strUserDevice);
            }
            return bRet;

        }
        #endregion

        #region Module private interface
        /// <summary>
        /// Gets the reference to safety unit controller.
        /// </summary>
        /// <param name="ICipSafetyUnitControl"></param>
        private void GetCipSafetyUnitController(
            ref ICipSafetyUnitController ICipSafetyUnitControl)
        {
            // Every caller in this class passes null, so each call creates a ServiceProvider. If
            // the service is absent, the method returns before SetUnitId and the caller sees null.
            if (ICipSafetyUnitControl == null)
            {
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<ICipSafetyUnitController>(
                    out ICipSafetyUnitControl);
                if (null == ICipSafetyUnitControl)
                {
                    return;
                }
            }

            // Binds the controller to the id from Initialize before each forwarded call, so the
            // call acts on this dialog's unit.
            ICipSafetyUnitControl.SetUnitId(this.m_ulTraceabilityId);
        }
        #endregion

        internal bool GetCommandToolDlgUnitData(
                                        ref CommandToolDlgUnitData DlgUnitData)
        {
            // Requires the model created in DoModal; calling it before DoModal or after Terminate
            // would dereference null.
            return m_CommandToolDlgModel.GetCommandToolDlgUnitData(ref DlgUnitData);
        }

        internal bool SetCommandToolDlgUnitData(
                                        ref CommandToolDlgUnitData DlgUnitData)
        {
            // Writes the form's unit data back through the model; the same lifetime rule as the
            // getter applies.
            return m_CommandToolDlgModel.SetCommandToolDlgUnitData(ref DlgUnitData);
        }

        internal bool GetAutoRefreshDialogData(
                                        ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AUTO_REFRESH_DIALOG_DATA autoRefreshData)
        {
            // Reads the auto-refresh dialog data through the model; the model must exist.
            return m_CommandToolDlgModel.GetAutoRefreshDialogData(ref autoRefreshData);
        }

        internal bool SetAutoRefreshDialogData(
                                        ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AUTO_REFRESH_DIALOG_DATA autoRefreshData)
        {
            // Stores the auto-refresh dialog data through the model; the model must exist.
            return m_CommandToolDlgModel.SetAutoRefreshDialogData(ref autoRefreshData);
        }

        internal void SetBufferDeviceEditable(
                                        string szBuffer,
                                        bool bEditable)
        {
            // The editable flag is stored per buffer name in the model and read back by
            // GetBufferDeviceEditable.
            m_CommandToolDlgModel.SetBufferDeviceEditable(szBuffer, bEditable);
        }

        internal bool GetBufferDeviceEditable(
                                        string szBuffer)
        {
            // Returns the model's editable flag for the given buffer name.
            return (m_CommandToolDlgModel.GetBufferDeviceEditable(szBuffer));
        }
   
        /// <summary>
        /// Sets editing status of this dialog.
        /// </summary>
        /// <param name="bEditingStatus">
        /// true      : The dialog is editing.
        /// false     : The dialog is not editing.
        /// </param>
        internal void SetDialogEditingStatus(bool bEditingStatus)
        {
            // DoModal calls this with false before the form is shown; the form can later set it to
            // true.
            m_CommandToolDlgModel.SetDialogEditingStatus(bEditingStatus);
        }

        /// <summary>
        /// Gets editing status of this dialog.
        /// </summary>
        /// <returns>
        /// true         : The dialog is editing.
        /// false        : The dialog is not editing.
        /// </returns>
        internal bool GetDialogEditingStatus()
        {
            // Reads the editing flag held by the model.
            return (m_CommandToolDlgModel.GetDialogEditingStatus());
        }

        internal void SetBackupUserDevice(string strBackupUserDevice)
        {
            // The backup is kept only when the controller reports the device as configurable for
            // auto refresh. Otherwise, including when no controller exists, any earlier backup is
            // cleared.
            if (CheckAutoRefConfigurableDev(strBackupUserDevice))
            {
                m_CommandToolDlgModel.SetBackupUserDevice(strBackupUserDevice);
            }
            else
            {
                m_CommandToolDlgModel.ClearBackupUserDevice();
            }
        }

        internal string GetBackupUserDevice()
        {
            // Returns whatever backup the model currently holds, as last set or cleared by the two
            // methods around it.
            return (m_CommandToolDlgModel.GetBackupUserDevice());
        }

        internal void ClearBackupUserDevice()
        {
            // Clears the backup directly, without asking the controller.
            m_CommandToolDlgModel.ClearBackupUserDevice();
        }
	}
}
