namespace Mileria.SOLNORIA.Common
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// View class of the global diagram.
    /// </summary>
    /// <since>1.1.3.0</since>
    /// <version>1.1.3.0</version>
    public class SOLNORIAFigureView : DataGridView
    {
        #region Lifecycle

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <returns>None.</returns>
        public SOLNORIAFigureView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iStationCnt">Number of stations.</param>
        /// <returns>None.</returns>
        protected SOLNORIAFigureView(int iStationCnt)
        {
            // Zero or negative station counts are rejected; the exception is an
            // ArgumentNullException even though the value is an int.
            if (0 >= iStationCnt)
            {
                throw new ArgumentNullException("iStationCnt" ,"StationCount cannot be null.");
            }

            this.InitializeComponent();

            // The count is stored only after the check passes; the public parameterless
            // constructor leaves it at 0.
            this.m_iStationCount = iStationCnt;

            // Selectability suppression
            this.SetStyle(ControlStyles.Selectable, false);
        }
        #endregion

        #region Public

        /// <summary>
        /// Initialization process.
        /// </summary>
        /// <returns>Return code.</returns>
        public uint Initialize()
        {
            uint iResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // The base InitializeForProtocol returns NOT_IMPLEMENTED, so Initialize fails
                // unless a subclass overrides it.
                iResult = this.InitializeForProtocol();
                if (SOLNORIAReturnCode.SUCCESS != iResult)
                {
                    return iResult;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Termination processing.
        /// </summary>
        public void Terminate()
        {
            this.TerminateForProtocol();
            // The count is cleared after protocol teardown, so TerminateForProtocol can still read
            // iStationCount.
            this.m_iStationCount = 0;
        }
        #endregion

        #region Protected

        /// <summary>
        /// Initialization process for a protocol.
        /// </summary>
        /// <returns>Return code.</returns>
        protected virtual uint InitializeForProtocol()
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// Termination processing for a protocol.
        /// </summary>
        protected virtual void TerminateForProtocol()
        {
        }
        #endregion

        #region Attribute

        /// <summary>
        /// Number of stations.
        /// </summary>
        public int iStationCount
        {
            get
            {
                return this.m_iStationCount;
            }
        }
        #endregion

        #region Member Variable

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Other Method

        /// <summary>
        /// Method that the initial designer initializes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SOLNORIAFigureView
            // 
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// To release a resource used by performer.If you are disposing of managed resources true, otherwise false.
        /// </summary>
        /// <param name="disposing">To release a resource used by performer.If you are disposing of managed resources true, otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private
        /// <summary>
        /// Number of stations.
        /// </summary>
        private int m_iStationCount;
        #endregion
    }
}
