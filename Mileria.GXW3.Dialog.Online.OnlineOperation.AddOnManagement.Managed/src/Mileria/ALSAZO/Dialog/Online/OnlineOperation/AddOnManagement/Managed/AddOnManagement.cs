using System;
using System.Windows.Forms;
using System.Threading;
using Mileria.ALSAZO.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed;

namespace Mileria.ALSAZO.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// Provides the class of AddOnManagement.
    /// </summary>
    public class AddOnManagement : IDisposable
    {
        private bool m_disposed = false;            // Flag: Has Dispose already been called?

        #region Definition of constants
        #endregion Definition of constants
        #region Definition of variables

        private StringTable m_stringTable;

        /// <summary>
        /// Member valuable to access AddOnManagementBase class.
        /// </summary>
        private AddOnManagementBase m_AddOnManagementBase;

        /// <summary>
        /// Member valuable to access AddOnManagementModel class.
        /// </summary>
        private IAddOnManagementModel m_AddOnManagementModel;

        /// <summary>
        /// Member valuable to indicate target mode.
        /// </summary>
        private TargetMode m_targetMode;

        /// <summary>
        /// Member valuable to indicate mutex.
        /// </summary>
        private Mutex m_mutex;
        #endregion Definition of variables

        #region Public methods
        /// <summary>
        /// Constructor of AddOnManagement.
        /// </summary>
        public AddOnManagement()
        {
            m_stringTable = StringTable.CreateStringTable(this);
        }
        /// <overloads>Releases all resources used by this object.</overloads>
        /// <summary>
        /// Disposes and releases all resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the managed resources have already been
            // released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes and releases all resources, and indicates a value 
        /// whether this method is invoked from the Dispose method.
        /// </summary>
        /// <param name="disposing">
        /// <para>true releases all resources.</para>
        /// <para>false release unmanaged resources.</para>
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (!(this.m_disposed))
            {
                // On the finalizer path the managed members are left alone, since they may already
                // have been finalized.
                if (disposing)
                {
                    // Releases all resources.
                    if (null != m_stringTable)
                    {
                        m_stringTable.Dispose();
                        m_stringTable = null;
                    }
                    if (m_AddOnManagementBase != null)
                    {
                        m_AddOnManagementBase.Dispose();
                        m_AddOnManagementBase = null;
                    }
                    if (m_AddOnManagementModel != null)
                    {
                        m_AddOnManagementModel.Dispose();
                        m_AddOnManagementModel = null;
                    }

                    if (m_mutex != null)
                    {
                        // ReleaseMutex must run on the thread that created the mutex with initial
                        // ownership, so Dispose belongs on that thread.
                        m_mutex.ReleaseMutex();
                        m_mutex.Close();
                        m_mutex = null;
                    }
                }
            }

            // The flag is set on both the Dispose and the finalizer path.
            this.m_disposed = true;
        }

        /// <summary>
        /// Destructor to call Dispose method.
        /// </summary>
        ~AddOnManagement()
        {
            Dispose(false);
        }

        /// <summary>
        /// Set target mode.
        /// </summary>
        /// <param name="mode">Target mode.</param>
        public void SetTargetMode(TargetMode mode)
        {
            m_targetMode = mode;
        }

        /// <summary>
        /// Set parameter for AddOnManagementBase.
        /// </summary>
        /// <param name="uiIONumber">Indicates I/O number.</param>
        /// <param name="uiUnitType">Indicates CPU unit type.</param>
        /// <param name="szUnitName">Indicates CPU unit name.</param>
        /// <param name="lFunctionID">Indicates function ID.</param>
        /// <param name="lSubFunctionID">Indicates sub function ID.</param>
        /// <param name="bUserAuthentication">Indicates whether user authentication is required.</param>
        /// <param name="bCpuAuthentication">Indicates whether CPU authentication is required.</param>
        /// <returns>
        /// <para>true: Succeeded to set parameter.</para>
        /// <para>false: Faild to set parameter.</para>
        /// </returns>
        public bool SetParameter(
            uint uiIONumber,
            uint uiUnitType,
            string szUnitName,
            long lFunctionID,
            long lSubFunctionID,
            bool bUserAuthentication,
            bool bCpuAuthentication)
        {
            bool br = true;
            bool bSimOpen = false;
            bool bUnitOpen = false;
            try
            {
                //Set target mode.
                if (TargetMode.App == m_targetMode)
                {
                    // App and AppValid build the same model and base; they differ only in which
                    // dialog DoModal shows.
                    m_AddOnManagementModel = new AddOnManagementAppModel();
                    m_AddOnManagementBase = new AddOnManagementAppBase();
                }
                else if (TargetMode.AppValid == m_targetMode)
                {
                    m_AddOnManagementModel = new AddOnManagementAppModel();
                    m_AddOnManagementBase = new AddOnManagementAppBase();
                }
                else
                {
                    //Validate target mode
                    this.m_targetMode = TargetMode.Unit;    //Set unit mode.
                    // Any mode other than App or AppValid is replaced by Unit here, so this branch
                    // always works in Unit mode and is the only path that sets Unitopen to true.
                    bUnitOpen = true;

                    // After the assignment above this test always holds, so the unit model and
                    // base are always created on this branch.
                    if (TargetMode.Unit == this.m_targetMode)
                    {
                        m_AddOnManagementModel = new AddOnManagementModel();
                        m_AddOnManagementBase = new AddOnManagementBase();
                    }
                }

                // The model receives the mode after the rewrite above, so it never sees a value
                // other than App, AppValid or Unit.
                m_AddOnManagementModel.SetTargetMode(m_targetMode);
                
                //Initialize model.
                br = m_AddOnManagementModel.Initialize(
                    uiIONumber,
                    uiUnitType,
                    szUnitName,
                    lFunctionID,
                    lSubFunctionID,
                    bUserAuthentication,
                    bCpuAuthentication);
                if(!br)
                {
                    // When model initialization fails, false is returned before the base is
                    // initialized and before its flags are set.
                    return br;
                }

                //Initialize base.
                m_AddOnManagementBase.Initialize(m_AddOnManagementModel);
                //Set Flg.
                m_AddOnManagementBase.Simopen = bSimOpen;
                // Simopen is always false here because bSimOpen is never changed after its
                // declaration.
                m_AddOnManagementBase.Unitopen = bUnitOpen;
            }
            catch
            {
                // Any exception from construction or initialization is reported as false instead
                // of reaching the caller.
                br = false;
            }
            return br;
        }

        /// <summary>
        /// Check whether multiple running.
        /// </summary>
        /// <returns>
        /// <para>True is returned when not multiple running.</para>
        /// <para>False is returned when multiple running.</para>
        /// </returns>
        private bool CheckMultipleRunning()
        {
            // Returns true when this instance already holds the mutex, so repeated calls never
            // open a second handle.
            if (this.m_mutex != null)
            {
                return true;
            }

            bool createNew = false;
            // Create mutex
            try
            {
                // The Global\ prefix makes the name visible across all sessions on the machine, so
                // the check applies across logged-on users.
                string mutexName = @"Global\2FE3DACFF2EE4C2AB6A7527941B105EB";

                // Create Mutex.
                this.m_mutex = new Mutex(true, mutexName, out createNew);
            }
            // Eat all exceptions. 
            catch
            {
                //Do nothing.
            }

            // If creation of Mutex is failed, then release Mutex.
            if (false == createNew)
            {
                // createNew stays false both when the mutex already existed and when construction
                // threw; in either case no handle is kept and false is returned.
                if (this.m_mutex != null)
                {
                    this.m_mutex.Close();
                    this.m_mutex = null;
                }
            }

            return createNew;
        }

        /// <summary>
        /// Displays the dialog modelessly.
        /// </summary>
        /// <param name="Parent">
        /// Window handle of calling dialog.
        /// If the window handle does not exsist, zero is designated.
        /// The designated window is displayed in the upper layer of the calling dialog.
        /// </param>
        /// <returns>
        /// Always true.
        /// </returns>
        public virtual bool DoModeless(System.IntPtr Parent)
        {
            return true;
        }

        /// <summary>
        /// Displays the dialog modelessly.
        /// </summary>
        /// <returns>
        /// Always true.
        /// </returns>
        public virtual bool DoModeless()
        {
            return true;
        }

        /// <summary>
        /// Displays the dialog in the modal mode.
        /// </summary>
        /// <returns>Returns application dialog result.</returns>
        public virtual DialogResult DoModal()
        {
            DialogResult dr = DialogResult.OK;
            try
            {
                // Only AppValid shows the valid dialog; App and Unit both use ShowDialog.
                if (TargetMode.AppValid != m_targetMode)
                {
                    dr = m_AddOnManagementBase.ShowDialog();
                }
                else
                {
                    dr = m_AddOnManagementBase.ShowValidDialog();
                }
            }
            catch
            {
                // Any exception is turned into Abort. This includes the case where SetParameter
                // was never called and the base is still null.
                dr = DialogResult.Abort;
            }

            return dr;
        }

        /// <summary>
        /// Ends the dialog non-modally.
        /// </summary>
        /// <returns>
        /// <para>true: Dialog ends.</para>
        /// <para>false: Failed to end dialog.</para>
        /// </returns>
        public virtual bool Close()
        {
            // This requires SetParameter to have created the base first.
            m_AddOnManagementBase.Close();
            return true;
        }

        /// <summary>
        /// Changes the modelessly displayed dialog to the valid state.
        /// </summary>
        /// <returns>
        /// <para>true: Dialog become valid.</para>
        /// <para>false: Failed to be valid dialog.</para>
        /// </returns>
        public virtual bool DoActive()
        {
            m_AddOnManagementBase.Focus();
            m_AddOnManagementBase.Activate();
            return true;
        }

        #endregion Public methods
    }
}
