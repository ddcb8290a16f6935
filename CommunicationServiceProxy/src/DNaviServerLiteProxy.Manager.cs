/*
 * Holds the manager's error state in m_lLastError and serves it back through the error queries.
 * Initialize and its speed variants clear it, RemoveConnection sets it when the engine's Delete
 * reports failure, and the message calls turn it into text through CommunicationEngine.Message.
 * Connections are created and deleted in the engine by group and connect ID, and Terminate only
 * returns 0.
 */
using System;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The navigator manager: its start and end, the connections it holds (one navigator each)
    /// and the error texts.
    /// </summary>
    public partial class DNaviServerLiteProxy
    {
        /// <summary>
        /// Last error recorded by RemoveConnection. It is zero after Initialize and is read by the
        /// error-reporting calls below.
        /// </summary>
        private int m_lLastError;

        public virtual int Initialize()
        {
            m_lLastError = 0;
            return 0;
        }

        public virtual int Initialize_HighSpeed()
        {
            return Initialize();
        }

        public virtual int Initialize_LowSpeed()
        {
            return Initialize();
        }

        public virtual int Terminate()
        {
            return 0;
        }

        public virtual int AddConnection(short sGroupID, short sConnectID)
        {
            // The engine's result is not inspected, so adding always reports 0.
            CommunicationEngine.Create(sGroupID, sConnectID);
            return 0;
        }

        public virtual int RemoveConnection(short sGroupID, short sConnectID)
        {
            // The assignment inside the conditional records the failure code and returns that same
            // value in one step. A successful delete leaves the previous error in place.
            return CommunicationEngine.Delete(sGroupID, sConnectID) ? 0 : (m_lLastError = Fail());
        }

        public virtual int GetLastCompositeErrorCode(ref uint ulErrorCode)
        {
            ulErrorCode = (uint)m_lLastError;
            return 0;
        }

        public virtual int GetCorrESError(ref uint ulErrorCode)
        {
            ulErrorCode = 0;
            return 0;
        }

        public virtual int GetErrorMessage(uint ulErrorCode, ref string szMessage, ref uint ulRetVal)
        {
            szMessage = CommunicationEngine.Message(ulErrorCode);
            ulRetVal = 0;
            return 0;
        }

        public virtual int GetNaviErrorMessage(ref string szDNaviMessage, ref uint ulMessageBoxType)
        {
            szDNaviMessage = CommunicationEngine.Message((uint)m_lLastError);
            ulMessageBoxType = 0;
            return 0;
        }

        public virtual int ShowNaviErrorMessage(ref uint ulRetVal)
        {
            ulRetVal = (uint)System.Windows.Forms.MessageBox.Show(CommunicationEngine.Message((uint)m_lLastError));
            return 0;
        }

        public virtual int ShowMessage(ref uint uldwRetVal, uint ulErrCode, int lMin, int lMax, string szString, short sdirection)
        {
            uldwRetVal = (uint)System.Windows.Forms.MessageBox.Show(CommunicationEngine.Message(ulErrCode));
            return 0;
        }
    }
}
