/*
 * Undo and redo for adding or deleting a connection, as one link in the same handler chain:
 * notices of type AddConnection and DeleteConnection are handled here, and all other notices go to
 * m_Next. Undo reverses the original action: it deletes an added connection or re-adds a deleted
 * one, and then may also replay one recorded network connection. Redo repeats the original action.
 * A nonzero error code from any raised event becomes an ExternalNotifyException.
 */
#region using

using System;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.MSFData;

#endregion

namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
	internal class ChangeConnectionHandler : NotifyHandler
	{
		/// <summary>
		/// Passed with the error code when the change connection event fails.
		/// </summary>
		private const int ConnectionComponentCode = 24833;

		/// <summary>
		/// Passed with the error code when the network connection event fails.
		/// </summary>
		private const int NetworkConnectionComponentCode = 24842;

		/// <summary>
		/// Initialize a new instance of the ChangeConnectionHandler class
		/// </summary>
		/// <param name="configControl">Base Configuration Control</param>
		/// <param name="type">Function type</param>
		public ChangeConnectionHandler(BaseConfigControl configControl, FunctionType type) : base(configControl, type)
		{
		}

		/// <summary>
		/// Initialize a new instance of the ChangeConnectionHandler class
		/// </summary>
		/// <param name="configControl">Base Unit Configuration Control</param>
		/// <param name="type">Function type</param>
		public ChangeConnectionHandler(BaseUnitConfigControl configControl, FunctionType type) : base(configControl, type)
		{
		}

		/// <summary>
		/// Undo
		/// </summary>
		public override bool ExecuteUndoEvent(NotifyData notifyData)
		{
			bool result = false;
			if (notifyData == null)
			{
				throw new ArgumentNullException();
			}

			if (this.IsTargetHandler(notifyData))
			{
				ConnectionData undoObject = (ConnectionData)notifyData.BeforeData;
				ChangeConnectionEventArgs.ChangeMode mode;
				// Mode is the inverse of the notice: undoing AddConnection deletes, and undoing
				// DeleteConnection adds.
				if (notifyData.NotifyType == NotifyType.AddConnection)
				{
					mode = ChangeConnectionEventArgs.ChangeMode.Delete;
				}
				else
				{
					mode = ChangeConnectionEventArgs.ChangeMode.Add;
				}

				ChangeConnectionEventArgs eventArgs = new ChangeConnectionEventArgs();
				eventArgs.Mode = mode;
				eventArgs.ObjectID = undoObject.ObjectId;
				if (this.m_ConfigControl != null)
				{
					this.m_ConfigControl.OnChangeConnectionEvent(eventArgs);
				}
				else
				{
					this.m_UnitConfigControl.OnChangeConnectionEvent(eventArgs);
				}

				if (eventArgs.ErrorCode != 0)
				{
					throw new ExternalNotifyException(eventArgs.ErrorCode, ConnectionComponentCode);
				}

				// Only the first ID in NetworkConnectionInfo is used, and it is removed once the
				// event succeeds, so each undo uses up one entry. For example, a list of [7, 9]
				// becomes [9].
				if (this.NetworkConnectionInfo != null && this.NetworkConnectionInfo.Count > 0)
				{
					eventArgs = new ChangeConnectionEventArgs();
					eventArgs.Mode = mode;
					eventArgs.ObjectID = this.NetworkConnectionInfo[0];
					if (this.m_ConfigControl != null)
					{
						this.m_ConfigControl.OnNetworkConnectionEvent(eventArgs);
					}
					else
					{
						this.m_UnitConfigControl.OnNetworkConnectionEvent(eventArgs);
					}

					if (eventArgs.ErrorCode != 0)
					{
						throw new ExternalNotifyException(eventArgs.ErrorCode, NetworkConnectionComponentCode);
					}

					// The entry is only removed when the event succeeds; a failed event throws
					// before this line and leaves it in the list.
					this.NetworkConnectionInfo.Remove(eventArgs.ObjectID);
				}

				result = true;
			}
			else if (this.m_Next != null)
			{
				// NetworkConnectionInfo is passed down so handlers further along the chain see the
				// same list.
				this.m_Next.NetworkConnectionInfo = this.NetworkConnectionInfo;
				this.m_Next.ProjectInfo = this.ProjectInfo;
				this.m_Next.TargetObject = this.TargetObject;
				result = this.m_Next.ExecuteUndoEvent(notifyData);
			}

			return result;
		}

		/// <summary>
		/// Redo
		/// </summary>
		public override bool ExecuteRedoEvent(NotifyData notifyData)
		{
			bool result = false;
			if (notifyData == null)
			{
				throw new ArgumentNullException();
			}

			if (this.IsTargetHandler(notifyData))
			{
				ConnectionData afterObject = (ConnectionData)notifyData.AfterData;
				ChangeConnectionEventArgs.ChangeMode mode;
				// Redo keeps the notice's own direction, reads AfterData, and does not touch
				// NetworkConnectionInfo.
				if (notifyData.NotifyType == NotifyType.AddConnection)
				{
					mode = ChangeConnectionEventArgs.ChangeMode.Add;
				}
				else
				{
					mode = ChangeConnectionEventArgs.ChangeMode.Delete;
				}

				ChangeConnectionEventArgs eventArgs = new ChangeConnectionEventArgs();
				eventArgs.Mode = mode;
				eventArgs.ObjectID = afterObject.ObjectId;
				if (this.m_ConfigControl != null)
				{
					this.m_ConfigControl.OnChangeConnectionEvent(eventArgs);
				}
				else
				{
					this.m_UnitConfigControl.OnChangeConnectionEvent(eventArgs);
				}

				if (eventArgs.ErrorCode != 0)
				{
					throw new ExternalNotifyException(eventArgs.ErrorCode, ConnectionComponentCode);
				}

				result = true;
			}
			else if (this.m_Next != null)
			{
				this.m_Next.ProjectInfo = this.ProjectInfo;
				this.m_Next.TargetObject = this.TargetObject;
				result = this.m_Next.ExecuteRedoEvent(notifyData);
			}

			return result;
		}

		/// <summary>
		/// Judge whether or not to process is done
		/// </summary>
		protected override bool IsTargetHandler(NotifyData notifyData)
		{
			bool result = false;
			if (notifyData.NotifyType == NotifyType.AddConnection ||
			    notifyData.NotifyType == NotifyType.DeleteConnection)
			{
				result = true;
			}

			return result;
		}
	}
}
