/*
 * Runs undo and redo for a configurator control. Each call builds a fresh chain of four notify
 * handlers and passes each buffered record of a Memento to the head of that chain. Undo links the
 * handlers as network, change connection, modify, add and visits the records from last to first.
 * Redo links them in reverse order and visits the records from first to last. Both calls give the
 * chain head the same target object list held here, so GetTargetObject returns whatever the
 * handlers leave in it after the latest run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase.UndoRedo.Handler;

namespace syroBex.Navigator.ConfigBase.UndoRedo.Command
{
    /// <summary>
    /// Undo/Redo処理を実行するクラス
    /// </summary>
    public class AddUndoRedoCommand : IUndoRedoCommand
    {

        /// <summary>
        /// コンフィグレーター
        /// </summary>
        private UserControl m_ConfigControl;

        /// <summary>
        /// 対象オブジェクトリスト
        /// </summary>
        private List<SCObject> m_TargetObject;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="configControl">コンフィグレーター</param>
        public AddUndoRedoCommand(UserControl configControl)
        {
            // The control decides which handler constructors run: a BaseConfigControl selects the
            // system branch, and anything else is cast to BaseUnitConfigControl. The control must
            // therefore be one of the two types, or the cast throws InvalidCastException on the
            // first Undo or Redo.
            m_ConfigControl = configControl;
            // Created once and kept for the command's lifetime. The same instance is handed to
            // every chain head, so its contents carry over between Undo and Redo calls.
            m_TargetObject = new List<SCObject>();
        }

        /// <summary>
        /// Undo処理の実行メソッド
        /// </summary>
        /// <param name="memento">Undo/Redo情報</param>
        public void UndoExecute(Memento memento)
        {
            // 引数チェック
            if (memento == null)
            {
                // A null memento is rejected before any handler is created, so no control event is
                // raised.
                throw new System.ArgumentNullException();
            }


            // Undo/RedoでイベントメソッドをNotifyするインスタンス　LinkedListでHandlerを時系列に連結する
            NetworkConnectionHandler networkConnectionHandler = null;
            // All four handlers are built with the memento's FunctionType, so every handler in the
            // chain sees the same function type.
            ChangeConnectionHandler changeConnectionHandler = null;
            ModObjectHandler modObjectHandler = null;
            AddObjectHandler addObjectHandler = null;

            // BaseConfigControlから来たMementoか判定し各ハンドラーのインスタンスを生成する
            if (m_ConfigControl is BaseConfigControl)
            {
                // Each handler is constructed with the system configurator. The as casts cannot
                // yield null here because the constructed type already matches.
                networkConnectionHandler = new NetworkConnectionHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as NetworkConnectionHandler;
                changeConnectionHandler = new ChangeConnectionHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as ChangeConnectionHandler;
                modObjectHandler = new ModObjectHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as ModObjectHandler;
                addObjectHandler = new AddObjectHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as AddObjectHandler;
            }
            else
            {
                // Any control that is not a BaseConfigControl is cast to BaseUnitConfigControl
                // here, and a control of any other type makes this cast throw.
                networkConnectionHandler = new NetworkConnectionHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as NetworkConnectionHandler;
                changeConnectionHandler = new ChangeConnectionHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as ChangeConnectionHandler;
                modObjectHandler = new ModObjectHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as ModObjectHandler;
                addObjectHandler = new AddObjectHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as AddObjectHandler;
            }

            // ハンドラーを時系列に連結
            networkConnectionHandler.SetNext(changeConnectionHandler).SetNext(modObjectHandler).SetNext(addObjectHandler);

            // Undo/Redo処理に必要な初期化
            networkConnectionHandler.NetworkConnectionInfo = new List<uint>();
            // Only the chain head, the network connection handler, receives a new
            // NetworkConnectionInfo list and the shared target list. The loop then runs from the
            // last buffer item down; three items, for example, are visited at indices 2, 1, 0.
            // Each item's CurrentIndex is set to its position before the call, and a false result
            // leaves the remaining older items undone.
            networkConnectionHandler.TargetObject = m_TargetObject;

            // メメントにあるBufferMemoryをUndoしていくループ
            for ( int iCount = memento.BufferData.Count - 1;  iCount >= 0; iCount-- )
            {
                // UndoするアイテムのMemoryIndexを取得
                memento.BufferData[ iCount ].CurrentIndex = iCount;
                // BufferMemoryのアイテムに合わせてConfigを復帰
                if ( !networkConnectionHandler.ExecuteUndoEvent( memento.BufferData[ iCount ] ) )
                {
                    // Undoを中断したいとき
                    break;
                }
            }
        }

        /// <summary>
        /// Redo処理の実行メソッド
        /// </summary>
        /// <param name="memento">Undo/Redo情報</param>
        public void RedoExecute(Memento memento)
        {
            // 引数チェック
            if ( memento == null )
            {
                // Same null rule as UndoExecute; nothing is constructed for a null memento.
                throw new System.ArgumentNullException();
            }

            // Undo/RedoでイベントメソッドをNotifyするインスタンス　LinkedListでHandlerを時系列に連結する
            AddObjectHandler addObjectHandler = null;
            ModObjectHandler modObjectHandler = null;
            ChangeConnectionHandler changeConnectionHandler = null;
            NetworkConnectionHandler networkConnectionHandler = null;

            // BaseConfigControlから来たMementoか判定し各ハンドラーのインスタンスを生成する
            if ( m_ConfigControl is BaseConfigControl )
            {
                // Same control selection as in UndoExecute, but the chain is linked in reverse, so
                // the add handler becomes the head.
                addObjectHandler = new AddObjectHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as AddObjectHandler;
                modObjectHandler = new ModObjectHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as ModObjectHandler;
                changeConnectionHandler = new ChangeConnectionHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as ChangeConnectionHandler;
                networkConnectionHandler = new NetworkConnectionHandler( ( BaseConfigControl )m_ConfigControl, memento.FunctionType ) as NetworkConnectionHandler;
            }
            else
            {
                addObjectHandler = new AddObjectHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as AddObjectHandler;
                modObjectHandler = new ModObjectHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as ModObjectHandler;
                changeConnectionHandler = new ChangeConnectionHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as ChangeConnectionHandler;
                networkConnectionHandler = new NetworkConnectionHandler( ( BaseUnitConfigControl )m_ConfigControl, memento.FunctionType ) as NetworkConnectionHandler;
            }

            // ハンドラーを時系列に連結
            addObjectHandler.SetNext( modObjectHandler ).SetNext( changeConnectionHandler ).SetNext( networkConnectionHandler );

            // Redo gives the head a new ProjectInfo dictionary instead of a network connection
            // list. The dictionary is created on each call, so nothing from an earlier Redo
            // carries over.
            addObjectHandler.ProjectInfo = new Dictionary< uint, ProjectInfo >();
            // Shares the command's target list as in UndoExecute. The loop that follows replays
            // records oldest first, for example three items at indices 0, 1, 2. CurrentIndex is
            // set to each position, and a false result skips the rest.
            addObjectHandler.TargetObject = m_TargetObject;

            // メメントにあるBufferMemoryをRedoしていくループ
            for ( int iCount = 0;
                iCount <= memento.BufferData.Count - 1;
                iCount++ )
            {
                // RedoするアイテムのMemoryIndexを取得
                memento.BufferData[ iCount ].CurrentIndex = iCount;
                // BufferMemoryのアイテムに合わせてConfigを復帰
                if ( !addObjectHandler.ExecuteRedoEvent( memento.BufferData[ iCount ] ) )
                {
                    // 中断したいとき
                    break;
                }
            }
        }

        #region 共通
        /// <summary>
        /// 対象オブジェクトのリストを取得します。
        /// </summary>
        /// <param name="selectedObjectList"></param>
        /// <returns></returns>
        public List< SCObject > GetTargetObject( List< uint > selectedObjectList )
        {
            // The argument is only checked for null; its contents do not affect the result.
            if ( selectedObjectList == null )
            {
                throw new ArgumentNullException();
            }
            // Returns the command's own list instance, not a copy, so a caller that modifies it
            // also changes what the next handler chain receives.
            return m_TargetObject;
        }
        #endregion
    }
}
