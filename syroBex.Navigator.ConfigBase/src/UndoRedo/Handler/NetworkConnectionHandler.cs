/*
 * Handles network connection changes in the chain of undo/redo handlers. Undo raises no event; it
 * only records the affected object's ID from BeforeData in the shared NetworkConnectionInfo
 * collection, which later handlers in the chain receive. Redo raises the network connection event
 * for the object ID in AfterData and throws ExternalNotifyException if the control reports an
 * error. Notifications of other types go to m_Next.
 */
using System;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;


namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
    /// <summary>
    /// Notification processing class of network connection event
    /// </summary>
    public class NetworkConnectionHandler : NotifyHandler
    {
        #region Public Method
        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkConnectionHandler(BaseConfigControl configControl, FunctionType type)
            : base(configControl, type)
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkConnectionHandler(BaseUnitConfigControl configControl, FunctionType type)
            : base(configControl, type)
		{
		}

		/// <summary>
        /// Undo method
		/// </summary>
        public override bool ExecuteUndoEvent(NotifyData notifyData)
		{
            bool Succeeded = false;

            if (notifyData == null) {
                throw new System.ArgumentNullException();
            }

            if (IsTargetHandler(notifyData)) {
                //set network information to NetworkConnectionInfo
                ConnectionData changeData = (ConnectionData)notifyData.BeforeData;
                // Only the object ID is kept here, and no check is made for an ID that is already
                // present.
                this.NetworkConnectionInfo.Add(changeData.ObjectId);
                Succeeded = true;
			}
			else {
                if (m_Next != null) {
                    m_Next.NetworkConnectionInfo = this.NetworkConnectionInfo;
                    m_Next.ProjectInfo = this.ProjectInfo;
                    m_Next.TargetObject = this.TargetObject;
                    Succeeded = m_Next.ExecuteUndoEvent(notifyData);
                }
			}
			return Succeeded;
		}

        /// <summary>
        /// Redo method
        /// </summary>
        public override bool ExecuteRedoEvent(NotifyData notifyData)
        {
            bool Succeeded = false;

            if (notifyData == null) {
                throw new System.ArgumentNullException();
            }

            if (IsTargetHandler(notifyData)) {
                // AfterData holds the connection state to reapply; the cast assumes a
                // NetworkConnection notification carries ConnectionData.
                ConnectionData changeData = (ConnectionData)notifyData.AfterData;

                //network connection event
                ChangeConnectionEventArgs args = new ChangeConnectionEventArgs();
                // The event carries only the object ID taken from AfterData.
                args.ObjectID = changeData.ObjectId;

                if (m_ConfigControl != null) {
                    m_ConfigControl.OnNetworkConnectionEvent(args);
                }
                else {
                    m_UnitConfigControl.OnNetworkConnectionEvent(args);
                }

                // A non-zero code ends redo with ExternalNotifyException rather than a false
                // result.
                if (args.ErrorCode != 0)
                {
                    throw new ExternalNotifyException(args.ErrorCode, 24842);
                }

                Succeeded = true;
			}
			else {
                // Other notification types go to the next handler with the shared project and
                // target state.
                if (m_Next != null) {
                    m_Next.ProjectInfo = this.ProjectInfo;
                    m_Next.TargetObject = this.TargetObject;
                    Succeeded = m_Next.ExecuteRedoEvent(notifyData);
                }
			}
			return Succeeded;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Is executannle
        /// </summary>
        protected override bool IsTargetHandler(NotifyData notifyData)
        {
            // Selects this handler for NetworkConnection notifications only.
            return notifyData.NotifyType == NotifyType.NetworkConnection;
        }
        #endregion
    }
}
