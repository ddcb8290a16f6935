/*
 * Replays a modify step recorded in a Memento through handler chains built on each call, and also
 * selects the objects a modify step should track. Undo chains the network-connection,
 * change-connection and modify-object handlers and walks the buffer from last to first. Redo
 * chains the change-connection, network-connection and modify-object handlers and walks from first
 * to last. The m_TargetObject list, created once, is passed to both chains and decides how
 * GetTargetObject builds its result. While that list is empty, the targets come from the shapes on
 * the diagram; otherwise they come from the objects already held in it.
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
    /// iQ WorksѐCf[Ebqu
    /// </summary>
    public class ModifyUndoRedoCommand : IUndoRedoCommand {
        /// <summary>
        /// Persists across undo and redo calls, and whether it is empty selects the path
        /// GetTargetObject takes.
        /// </summary>
        private List<SCObject> m_TargetObject;
        /// <summary>
        /// Expected to be a BaseConfigControl or a BaseUnitConfigControl; any other control makes
        /// the casts in the else branches throw InvalidCastException.
        /// </summary>
        private UserControl m_ConfigControl;

        #region  Constructor 
        /// <summary>
        /// RXgN^
        /// </summary>
        /// <param name="configControl">R}hگ</param>
        public ModifyUndoRedoCommand(UserControl configControl) {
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

            NetworkConnectionHandler networkConnectionHandler;
            ChangeConnectionHandler changeConnectionHandler;
            ModObjectHandler modObjectHandler;

            // sqƵ@\łȂicAItj߁A킹̂o
            if (m_ConfigControl is BaseConfigControl) {
                // ICu
                networkConnectionHandler = new NetworkConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                changeConnectionHandler = new ChangeConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
            } else {
                // ICu
                networkConnectionHandler = new NetworkConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                changeConnectionHandler = new ChangeConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
            }
            // The loop calls only networkConnectionHandler, and SetNext places the other two
            // handlers behind it in this order.
            networkConnectionHandler.SetNext(changeConnectionHandler);
            changeConnectionHandler.SetNext(modObjectHandler);

            // ڑ̂̃IuWFNgo^ꗗ̍쐬
            networkConnectionHandler.NetworkConnectionInfo = new List<uint>();

            // ^[Qbgo^ꗗ
            networkConnectionHandler.TargetObject = m_TargetObject;
            // Each undo sets a fresh NetworkConnectionInfo list on the head of the chain; redo
            // sets none. Entries go newest first with CurrentIndex set to their position, e.g. 1
            // then 0 for two entries. A false result stops the remaining entries from being
            // undone.
            for (int i = memento.BufferData.Count - 1; i >= 0; i--) {
                memento.BufferData[i].CurrentIndex = i;
                NotifyData notifyData = memento.BufferData[i];
                if (!networkConnectionHandler.ExecuteUndoEvent(notifyData)) {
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

            ChangeConnectionHandler changeConnectionHandler;
            NetworkConnectionHandler networkConnectionHandler;
            ModObjectHandler modObjectHandler;

            // sqƵ@\łȂicAItj߁A킹̂o
            if (m_ConfigControl is BaseConfigControl) {
                // ICu
                changeConnectionHandler = new ChangeConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                networkConnectionHandler = new NetworkConnectionHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseConfigControl)m_ConfigControl, memento.FunctionType);
            } else {
                // ICu
                changeConnectionHandler = new ChangeConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                networkConnectionHandler = new NetworkConnectionHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
                modObjectHandler = new ModObjectHandler((BaseUnitConfigControl)m_ConfigControl, memento.FunctionType);
            }
            // Redo puts ChangeConnectionHandler at the head, swapping the first two handlers
            // relative to undo, while modObjectHandler stays last.
            changeConnectionHandler.SetNext(networkConnectionHandler);
            networkConnectionHandler.SetNext(modObjectHandler);

            // ^[Qbgo^ꗗ
            changeConnectionHandler.TargetObject = m_TargetObject;
            // Entries go oldest first with CurrentIndex 0, 1, and so on, and a false result from
            // the chain ends the replay early.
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

            // RXgЎCۂ̐ݒlۊǃIuWFNgo^
            List<SCObject> targetObject = null;

            // CO܂͏ʒu̕ύX
            if (m_TargetObject.Count == 0) {
                // While nothing is held yet, the targets are read from the diagram nodes of the
                // selected IDs. For example, selected IDs 3 and 8, where only ID 3 has a shape,
                // give a one-element list.
                targetObject = GetChangeOrderTarget(selectedObjectList);
                return targetObject;
            }

            // CۂŒlύX
            targetObject = GetModifyTarget(selectedObjectList);
            // Once objects are held, only those whose IDs are in the selection are returned, in
            // selection order. IDs with no held object are dropped.
            return targetObject;
        }

        /// <summary>
        /// CO͈ʒuύXΏۂ̎擾
        /// </summary>
        /// <param name="selectedObjectList">
        /// IĂIuWFNgꗗ
        /// </param> 
        /// <returns name="targetObject">
        /// RXgΏۃ|C^
        /// </returns>
        private List<SCObject> GetChangeOrderTarget(List<uint> selectedObjectList) {
            // RXgЎCۂ̐ݒlۊǃIuWFNt
            List<SCObject> targetObject = new List<SCObject>();

            // Each ID is resolved to a node through whichever of the two control types
            // m_ConfigControl is.
            foreach (uint objectID in selectedObjectList) {
                // m[h擾
                Node node = null;
                if (m_ConfigControl is BaseConfigControl) {
                    ((BaseConfigControl)m_ConfigControl).GetNodeForObjectID(objectID, out node);
                } else {
                    ((BaseUnitConfigControl)m_ConfigControl).GetNodeForObjectID(objectID, out node);
                }

                // IBaseShapeIFւ̃LXg
                IBaseShapeIF shapeIF = node as IBaseShapeIF;
                // A node that is null or does not implement IBaseShapeIF is skipped, so the result
                // can be shorter than the selection, or empty.
                if (shapeIF == null) {
                    continue;
                }

                // RXgΏۂɒljJ
                targetObject.Add(shapeIF.BizService.PartsAttributes.GetObject());
            }
            // A new list is built on each call, holding what each shape's
            // PartsAttributes.GetObject() returned.
            return targetObject;
        }
        
        /// <summary>
        /// Cۂł̃^[Qbgo^させ蔲
        /// </summary>
        /// <param name="selectedObjectList">
        /// IĂIuWFNgꗗ
        /// </param> 
        /// <returns name="targetObject">
        /// RXgΏۃ|C^
        /// </returns>
        private List<SCObject> GetModifyTarget(List<uint> selectedObjectList) {
            // RXgЎCۂ̐ݒlۊǃIuWFNt
            List<SCObject> targetObject = new List<SCObject>();

            // Each ID is looked up in m_TargetObject, not on the diagram, and m_TargetObject
            // itself is left unchanged.
            foreach (uint objectID in selectedObjectList) {
                // wIuWFNgID̂̂TIuWFNgIuWFNg폜
                SCObject findObject = SCObjNodeCollection.SearchSCObject(m_TargetObject, objectID);
                // IDs with no match in m_TargetObject are skipped, so an empty result is possible
                // even for a non-empty selection.
                if (findObject == null) {
                    continue;
                }

                // RXgΏۂɒljJ
                targetObject.Add(findObject);
            }

            return targetObject;
        }
        #endregion
    }
}
