/*
 * Replays a delete step recorded in a Memento by feeding each stored NotifyData into a chain of
 * handlers that is built fresh on every call. Undo chains the delete-object, modify-object,
 * network-connection and change-connection handlers, and walks the buffer from the last entry to
 * the first. Redo builds the reverse chain and walks from the first entry to the last. Both
 * directions share the same m_TargetObject list, created once in the constructor, which
 * GetTargetObject hands back to callers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase.UndoRedo.Handler;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase.UndoRedo.Command {
    /// <summary>
    /// iQ WorksѐDAbN[Ebqu
    /// </summary>
    public class DeleteUndoRedoCommand : IUndoRedoCommand {
        /// <summary>
        /// One list for the life of the command. It is given to the head of each chain as
        /// TargetObject, so undo, redo and GetTargetObject all see the same instance.
        /// </summary>
        private List<SCObject> m_TargetObject;
        /// <summary>
        /// Must be a BaseConfigControl or a BaseUnitConfigControl, since every handler is built
        /// with a cast to one or the other.
        /// </summary>
        private UserControl m_ConfigControl;

        #region  Constructor 
        /// <summary>
        /// RXgN^
        /// </summary>
        /// <param name="configControl">R}hگ</param>
        public DeleteUndoRedoCommand(UserControl configControl) {
            m_ConfigControl = configControl;

            m_TargetObject = new List<SCObject>();
        }
        #endregion
        #region  Public Method
        /// <summary>
        /// Undoۂɜs
        /// </summary>
        /// <param name="memento">
        /// @Mementoُ
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// ژs
        ///     memento : null
        /// </exception>
        public virtual void UndoExecute(Memento memento) {
            if (memento == null) {
                throw new ArgumentNullException();
            }

            // Any control that is not a BaseConfigControl is cast to BaseUnitConfigControl in the
            // else branch. A different UserControl therefore throws InvalidCastException before
            // any entry is replayed.
            DeleteObjectHandler deleteObjectHandler;
            ModObjectHandler modObjectHandler;
            NetworkConnectionHandler networkConnectionHandler;
            ChangeConnectionHandler changeConnectionHandler;

            // sqƵ@\łȂicAItj߁A킹̂o
            if (m_ConfigControl is BaseConfigControl) {
                // ICu
                deleteObjectHandler = new DeleteObjectHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                networkConnectionHandler = new NetworkConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                changeConnectionHandler = new ChangeConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
            } else {
                // ICu
                deleteObjectHandler = new DeleteObjectHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                networkConnectionHandler = new NetworkConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                changeConnectionHandler = new ChangeConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
            }
            // SetNext links the handlers in this order behind deleteObjectHandler, which is the
            // only handler the loop calls directly.
            deleteObjectHandler.SetNext(modObjectHandler);
            modObjectHandler.SetNext(networkConnectionHandler);
            networkConnectionHandler.SetNext(changeConnectionHandler);

            //  ₫VOȔN[uybg
            deleteObjectHandler.ProjectInfo = new Dictionary<uint, ProjectInfo>();

            // ڑ̂̃IuWFNgo^ꗗ̍쐬
            deleteObjectHandler.NetworkConnectionInfo = new List<uint>();

            // ^[Qbgo^ꗗ
            deleteObjectHandler.TargetObject = m_TargetObject;
            // ProjectInfo and NetworkConnectionInfo get new, empty instances on every undo, so
            // nothing from an earlier replay carries over. Entries are replayed newest first; for
            // example, with three entries CurrentIndex is set to 2, then 1, then 0 before each is
            // passed in. A false result from the chain stops the loop and leaves the earlier
            // entries unreplayed.
            for (int i = memento.BufferData.Count - 1; i >= 0; i--) {
                memento.BufferData[i].CurrentIndex = i;
                NotifyData notifyData = memento.BufferData[i];
                if (!deleteObjectHandler.ExecuteUndoEvent(notifyData)) {
                    break;
                }
            }
        }

        /// <summary>
        /// Redoۂɜs
        /// </summary>
        /// <param name="memento">
        /// @Mementoُ
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// ژs
        ///     memento : null
        /// </exception>
        public virtual void RedoExecute(Memento memento) {
            if (memento == null) {
                throw new ArgumentNullException();
            }

            // Redo builds the chain in the opposite order to undo, with ChangeConnectionHandler at
            // its head. Only a fresh ProjectInfo is set on that head, not a NetworkConnectionInfo
            // list.
            ChangeConnectionHandler changeConnectionHandler;
            NetworkConnectionHandler networkConnectionHandler;
            ModObjectHandler modObjectHandler;
            DeleteObjectHandler deleteObjectHandler;

            // sqƵ@\łȂicAItj߁A킹̂o
            if (m_ConfigControl is BaseConfigControl) {
                // ICu
                changeConnectionHandler = new ChangeConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                networkConnectionHandler = new NetworkConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                deleteObjectHandler = new DeleteObjectHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
            } else {
                // ICu
                changeConnectionHandler = new ChangeConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                networkConnectionHandler = new NetworkConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                deleteObjectHandler = new DeleteObjectHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
            }

            changeConnectionHandler.SetNext(networkConnectionHandler);
            networkConnectionHandler.SetNext(modObjectHandler);
            modObjectHandler.SetNext(deleteObjectHandler);

            //  ₫VOȔN[uybg
            changeConnectionHandler.ProjectInfo = new Dictionary<uint, ProjectInfo>();

            // ^[Qbgo^ꗗ
            changeConnectionHandler.TargetObject = m_TargetObject;
            // Entries are replayed oldest first, in recorded order, with CurrentIndex 0, 1, 2 for
            // three entries. A false result stops the remaining entries from being replayed.
            for (int i = 0; i < memento.BufferData.Count; i++) {
                memento.BufferData[i].CurrentIndex = i;
                NotifyData notifyData = memento.BufferData[i];
                if (!changeConnectionHandler.ExecuteRedoEvent(notifyData)) {
                    break;
                }
            }
        }

        /// <summary>
        /// ^[Qbgo^ꗗ̎擾
        /// </summary>
        /// <param name="selectedObjectList">
        /// IĂIuWFNgꗗ
        /// </param> 
        /// <returns>
        /// ^[Qbgo^ꗗ
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// ژs
        ///     selectedObjectList : null
        /// </exception>
        public List<SCObject> GetTargetObject(List<uint> selectedObjectList) {
            if (selectedObjectList == null) {
                throw new ArgumentNullException();
            }
            // Returns the shared list itself rather than a copy, so changes made by the caller
            // affect later undo and redo replays.
            return m_TargetObject;
        }
        #endregion
    }
}
