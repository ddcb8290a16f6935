/*
 * Records and replays undo/redo snapshots for a diagram-based configuration editor by raising
 * events on the configuration control and exchanging data with external listeners. Begin and End
 * capture the object-ID-to-z-order map and the selected object IDs, and pass them to the begin and
 * end buffering events. Undo and Redo fetch a Memento from a listener and apply it through a
 * command chosen by its function type. They then restore z-order, reload the diagram, scroll to
 * and reselect the affected objects, and raise a completion event. A nonzero error code from any
 * listener becomes an ExternalNotifyException carrying a fixed identifier for that step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.ConfigBase.UndoRedo.Command;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.ConfigBase.UndoRedo
{
	/// <summary>
	/// Keeps no undo history of its own: the configuration control is its only collaborator, and
	/// snapshots are stored and returned by the event listeners.
	/// </summary>
	[Serializable]
	public class UndoRedoManager
	{
		#region private member variable

		/// <summary>
		/// 構成情報制御ビュー
		/// </summary>
		private BaseConfigControl m_ConfigControl;

		/// <summary>
		/// When false, Begin and End return without raising any event, while Undo and Redo still
		/// run.
		/// </summary>
		private bool m_bBufferingEnabled = true;
		#endregion

		#region public member property
		/// <summary>
		/// Should buffering be enabled?
		/// </summary>
		public bool EnableBuffering
		{
			get
			{
				return m_bBufferingEnabled;
			}
			set
			{
				m_bBufferingEnabled = value;
			}
		}
		#endregion
		#region public constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="configControl">構成情報制御ビュー</param>
		public UndoRedoManager(BaseConfigControl configControl)
		{
			this.m_ConfigControl = configControl;
		}
		#endregion
		#region public member function


		/// <exception cref="ExternalNotifyException">イベント外部リスナーでエラーが発生した場合に呼び出される例外。</exception>
		public void Begin()
		{
			if(!m_bBufferingEnabled)
			{
				return;
			}
			
			// Snapshot taken before the change is made, so a listener can later restore this state
			// on undo.
			Dictionary<uint,int> zOrderDictionary = this.GetZOrderWithObjectID();
			List<uint> selectedNodeIdList = this.GetSelectedNodes();
			BufferingEventArgs ev = new BufferingEventArgs();
			ev.ZOrderDictionary = zOrderDictionary;
			ev.SelectedObjectIdList = selectedNodeIdList;
			this.m_ConfigControl.OnBeginBufferingEvent(ev);
			// Any nonzero listener error aborts the operation with an exception, and nothing is
			// returned to the caller.
			if(ev.ErrorCode != 0  )
			{
				throw new ExternalNotifyException(ev.ErrorCode, 24852);
			}
		}

		/// <exception cref="ExternalNotifyException">イベント外部リスナーでエラーが発生した場合に呼び出される例外。</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">functionTypeが未定義な値だった場合に呼び出される例外。</exception>
		/// <summary>Ends the recording as a modification.</summary>
		public void End()
		{
			End(FunctionType.MODIFY);
		}

		public void End(FunctionType functionType)
		{
			// Rejects integers cast to FunctionType that name no member, and does so before the
			// buffering check, so an invalid value throws even when buffering is disabled.
			if(!Enum.IsDefined(typeof(FunctionType),functionType))
			{
				throw new ArgumentOutOfRangeException();
			}
			// On automatic programmable controller allocation, do not collect undo/redo information.
			if(FunctionType.ALLOCATION == functionType)
			{
				return;
			}

			if(!m_bBufferingEnabled)
			{
				return;
			}
			
			Dictionary<uint,int> zOrderDictionary = this.GetZOrderWithObjectID();
			List<uint> selectedNodeIdList = this.GetSelectedNodes();
			BufferingEventArgs ev = new BufferingEventArgs();
			ev.ZOrderDictionary = zOrderDictionary;
			// FunctionType is stored with the snapshot so that Undo and Redo can later choose the
			// matching command from the Memento.
			ev.SelectedObjectIdList = selectedNodeIdList;			
			ev.FunctionType = functionType;
			this.m_ConfigControl.OnEndBufferingEvent(ev);

			// Unlike Begin, error code 4114 is tolerated here in addition to zero, and only other
			// nonzero codes throw.
			if(ev.ErrorCode != 0  && ev.ErrorCode != 4114)
			{
				throw new ExternalNotifyException(ev.ErrorCode, 24853);
			}
		}

		/// <summary>
		/// アンドゥ
		/// </summary>
		/// <exception cref="ExternalNotifyException">イベント外部リスナーでエラーが発生した場合に呼び出される例外。</exception>
		public void Undo()
		{
            // Declared outside the try so the finally block can dispose it; it stays null if
            // fetching the buffer throws.
            Memento memento = null;
			try
			{
				// 待ち表示
				this.m_ConfigControl.Cursor = Cursor.Current =  Cursors.WaitCursor;
				
				// 再描画を止める
				this.m_ConfigControl.Model.BeginUpdate();
				// バッファの取得
                memento = this.BeginUndoEvent();

				//UNDO・REDO操作途中は、操作可能なオブジェクトの選択状態にしておく。
				NodeCollection beforeSelectionNodeList = new NodeCollection();
				beforeSelectionNodeList.AddRange(this.m_ConfigControl.View.SelectionList);
				this.m_ConfigControl.View.SelectionList.Clear();
				//チェック処理例外保存バッファを初期化
				this.m_ConfigControl.Model.ErrorCode = null;

                // Throws ArgumentOutOfRangeException for any function type other than ADD, MODIFY
                // or DELETE, and the finally block still ends the model update.
                IUndoRedoCommand command = CreateUndoRedoCommand(memento.FunctionType);
                command.UndoExecute(memento);
				
				//エラーオブジェクトが検出できた場合は、アンドゥ操作を行わない。
				//ただし、エラーメッセージ表示前に以前の選択状態に戻しておく。
				if( m_ConfigControl.Model.ErrorCode != null)
				{
					this.m_ConfigControl.View.SelectionList.AddRange(beforeSelectionNodeList);
					this.m_ConfigControl.ErrorManager.ShowMessageBoxForCheckConnectionError(m_ConfigControl.Model.ErrorCode);
					//メモリの確保
					m_ConfigControl.Model.ErrorCode = null;
					// Returning here still runs the finally block, but z-order, reload,
					// reselection and the completion event are all skipped.
					return;
				}
								
				// Undo restores the z-order captured by Begin, the state before the change.
				this.UpdateZOrder(memento.BeginZOrderDictionary);
				this.ReloadDiagram();	
		
				// Targets come from the selection recorded by Begin, so the objects that were
				// selected before the change become visible again.
				List<SCObject> selctionScObjectList = command.GetTargetObject(memento.BeginSelectedObjectList);
				// 選択されたノードが見えるようにウインドウを移動する
				this.MoveWindow(selctionScObjectList);	
				
				// コマンド実行が追加でない場合、変更前は削除されているので取り消しのノードの選択は行わない。
				if( memento.FunctionType != FunctionType.ADD)
				{
					// After undoing an ADD, the added objects no longer exist, so they are
					// scrolled to but not reselected; after MODIFY or DELETE they are reselected.
					this.SetSelectionNodeList(selctionScObjectList);
				}

				// 戻るのイベント
				ExternalEventArgs externalEventArgs = new ExternalEventArgs();
				this.m_ConfigControl.OnUndoCompleteEvent(externalEventArgs);
				if(externalEventArgs.ErrorCode != 0)
				{
					// Thrown after the diagram is already updated; the finally block still
					// disposes the memento and resumes redrawing.
					throw new ExternalNotifyException(externalEventArgs.ErrorCode, 24857);
				}
			}
			finally
			{
				// 再描画
				if(memento != null)
				{
					memento.Dispose();
					memento = null;
				}
				// Always paired with BeginUpdate in the try, so redrawing resumes on every exit
				// path, including errors.
				this.m_ConfigControl.Model.EndUpdate();
				
				this.m_ConfigControl.ClearToolTip();

				// 矢印形状にする
				this.m_ConfigControl.Cursor = Cursor.Current =  Cursors.Arrow;
			}
		}

		/// <summary>
		/// やり直し
		/// </summary>
		/// <exception cref="ExternalNotifyException">イベント外部リスナーでエラーが発生した場合に呼び出される例外。</exception>
		public void Redo()
		{
            Memento memento = null;
			try
			{
				// 待ち表示
				this.m_ConfigControl.Cursor = Cursor.Current =  Cursors.WaitCursor;

				// 再描画を止める
				this.m_ConfigControl.Model.BeginUpdate();
				
				memento = this.BeginRedoEvent();

				//UNDO・REDO操作途中は、操作可能なオブジェクトの選択状態にしておく。
				NodeCollection beforeSelectionNodeList = new NodeCollection();
				beforeSelectionNodeList.AddRange(this.m_ConfigControl.View.SelectionList);
				this.m_ConfigControl.View.SelectionList.Clear();
				//チェック処理例外保存バッファを初期化
				this.m_ConfigControl.Model.ErrorCode = null;

                IUndoRedoCommand command = CreateUndoRedoCommand(memento.FunctionType);
                command.RedoExecute(memento);
				
				//エラーオブジェクトが検出できた場合は、リドゥ操作を行わない。
				//ただし、エラーメッセージ表示前に以前の選択状態に戻しておく。
				if( m_ConfigControl.Model.ErrorCode != null)
				{
					this.m_ConfigControl.View.SelectionList.AddRange(beforeSelectionNodeList);
					// エラーメッセージ
					this.m_ConfigControl.ErrorManager.ShowMessageBoxForCheckConnectionError(m_ConfigControl.Model.ErrorCode);
					//メモリの確保
					m_ConfigControl.Model.ErrorCode = null;
					return;
				}
				
				// Redo applies the z-order captured by End, the state after the change.
				this.UpdateZOrder(memento.EndZOrderDictionary);
				this.ReloadDiagram();	

				// Targets come from the selection recorded by End.
				List<SCObject> selctionScObjectList = command.GetTargetObject(memento.EndSelectedObjectList);
				// 選択されたノードが見えるようにウインドウを移動する
				this.MoveWindow(selctionScObjectList);	

				// コマンド実行が削除でない場合、変更前は削除されているノードの選択は行わない。
				if( memento.FunctionType != FunctionType.DELETE)
				{
					// After redoing a DELETE, the objects are gone again, so only ADD and MODIFY
					// results are reselected.
					this.SetSelectionNodeList(selctionScObjectList);
				}
				
				// やり直すのイベント
				ExternalEventArgs externalEventArgs = new ExternalEventArgs();
				this.m_ConfigControl.OnRedoCompleteEvent(externalEventArgs);
				if(externalEventArgs.ErrorCode != 0)
				{
					throw new ExternalNotifyException(externalEventArgs.ErrorCode, 24858);
				}
			}
			finally
			{
				// 再描画
				if(memento != null)
				{
					memento.Dispose();
					memento = null;
				}
				this.m_ConfigControl.Model.EndUpdate();
				
				this.m_ConfigControl.ClearToolTip();

				// 矢印形状にする
				this.m_ConfigControl.Cursor = Cursor.Current =  Cursors.Arrow;
			}
		}
		#endregion

		#region private member function

		/// <summary>
		/// ZOrderをオブジェクトIDと共に取得します
		/// </summary>
		/// <returns>Key : オブジェクトID Value : zOrder</returns>
		private Dictionary<uint,int> GetZOrderWithObjectID()
		{
			// Key : オブジェクトID Value : zOrder
			Dictionary<uint,int> zOrderDictionary = new Dictionary<uint,int>();

			// Text nodes are skipped, and the children of a group inherit the group's z-order. For
			// a group at ZOrder 5 holding objects 10 and 11, the result holds {10:5, 11:5}.
			// Dictionary.Add throws if the same object ID is met twice.
			foreach(Node node in this.m_ConfigControl.Model.Nodes)
			{
				SCObject obj = null;
				
				//v2.10追加
				if(node is BaseText)
				{
					continue;
				}
				
				if(node is BaseGroup)
				{
					//ZOrderを取得
					int defaultOrder = node.ZOrder;
					foreach(Node child in ((BaseGroup)node).Nodes)
					{
						obj = this.m_ConfigControl.GetSCObject(child);
						//グループ内はグループの ZOrder に管理されている
						zOrderDictionary.Add(obj.ObjectID,defaultOrder);
					}
					continue;
				}
				
				//1ノード1オブジェクトのはず
				obj = this.m_ConfigControl.GetSCObject(node);
				zOrderDictionary.Add(obj.ObjectID,node.ZOrder);
			}
			return zOrderDictionary;
		}

		/// <summary>
		/// 選択されているノードのオブジェクトIDを取得します
		/// </summary>
		/// <returns>選択されているノードのオブジェクトIDのリスト</returns>
		private List<uint> GetSelectedNodes()
		{
			List<uint> list = new List<uint>();
			
			NodeCollection nodeCollection = this.m_ConfigControl.View.SelectionList;
			// Selected nodes are translated to their objects so that only object IDs, not diagram
			// nodes, are handed to listeners.
			List<SCObject> objList = this.m_ConfigControl.GetSCObjects(nodeCollection);
			foreach(SCObject scObject in objList)
			{
				list.Add(scObject.ObjectID);
			}
			return list;
		}
		
		/// <summary>
		/// Asks the listener to rebuild the diagram after a command has changed the model; a
		/// nonzero error code throws with identifier 24859.
		/// </summary>
		private void ReloadDiagram()
		{
			ExternalEventArgs ev = new ExternalEventArgs();
			this.m_ConfigControl.OnReloadDiagramEvent(ev);
			if(ev.ErrorCode != 0  )
			{
				throw new ExternalNotifyException(ev.ErrorCode, 24859);
			}
		}

		/// <summary>
		/// アンドゥのバッファの取得イベントを呼び出します
		/// </summary>
        /// <returns>Memento</returns>
        private Memento BeginUndoEvent()
		{
			// The listener is expected to fill ev.Buffer; whatever it leaves there, including
			// null, is returned as is.
			BufferGetterEventArgs ev = new BufferGetterEventArgs();
			this.m_ConfigControl.OnUndoBeginEvent(ev);
			if(ev.ErrorCode != 0  )
			{
				throw new ExternalNotifyException(ev.ErrorCode, 24856);
			}
			return ev.Buffer;
		}

		/// <summary>
		/// リドゥのバッファの取得イベントを呼び出します
		/// </summary>
        /// <returns>Memento</returns>
        private Memento BeginRedoEvent()
		{
			// Counterpart of BeginUndoEvent for the redo buffer, with its own error identifier
			// 24861.
			BufferGetterEventArgs ev = new BufferGetterEventArgs();
			this.m_ConfigControl.OnRedoBeginEvent(ev);
			if(ev.ErrorCode != 0  )
			{
				throw new ExternalNotifyException(ev.ErrorCode, 24861);
			}
			return ev.Buffer;
		}

		/// <summary>
		/// 一番原点に近いオブジェクトがウィンドウ内に表示されていない場合、移動する
		/// </summary>
		private void MoveWindow(List<SCObject> scObjectList)
		{
			// Only the object nearest the origin decides scrolling: the window moves only if that
			// object is not already shown, and the control is always invalidated afterwards.
			SCObject selectObject =  this.m_ConfigControl.NearestObjectFromOrigin(scObjectList);
			if( !this.m_ConfigControl.IsObjectInOrigin(selectObject))
			{
                this.m_ConfigControl.MoveWindow(selectObject);
			}
			this.m_ConfigControl.Invalidate(true);
		}
		
		/// <summary>
		/// scObjectListのオブジェクトを選択状態にする
		/// </summary>
		private void SetSelectionNodeList(List<SCObject> scObjectList)
		{
			NodeCollection selectionNodeCollection = this.m_ConfigControl.GetNodeCollectionForObjectList(scObjectList);
            // The flag is true only when more than one node is being selected; two nodes pass true
            // and a single node passes false.
            selectionNodeCollection = this.m_ConfigControl.UpdateSelectGroupNode(selectionNodeCollection, 1 < selectionNodeCollection.Count);

			// Clear followed by AddRange replaces the selection rather than adding to it.
			this.m_ConfigControl.View.SelectionList.Clear();
			this.m_ConfigControl.View.SelectionList.AddRange(selectionNodeCollection);
		}
		
		/// <summary>
		/// Maps a recorded function type to the command that reverses or reapplies it; ALLOCATION
		/// is never buffered by End and has no command here.
		/// </summary>
		private IUndoRedoCommand CreateUndoRedoCommand(FunctionType function)
		{
			IUndoRedoCommand command = null;
			switch(function)
			{
				case FunctionType.ADD:
					command = new AddUndoRedoCommand(this.m_ConfigControl);
					break;
				case FunctionType.MODIFY:
					command = new ModifyUndoRedoCommand(this.m_ConfigControl);
					break;
				case FunctionType.DELETE:
					command = new DeleteUndoRedoCommand(this.m_ConfigControl);
					break;
				default:
					throw new ArgumentOutOfRangeException();					
			}
			return command;
		}

		/// <summary>z-Orderを更新する</summary>
		/// <param name="zOrderDictionary">Key : オブジェクトID Value : zOrder</param>
		/// <exception cref="ExternalNotifyException">イベント外部リスナーでエラーが発生した場合に呼び出される例外。</exception>
		private void UpdateZOrder(Dictionary<uint,int> zOrderDictionary)
		{
			// Passes the recorded ID-to-z-order map to the listener, which applies it to the
			// diagram; a nonzero error code throws with identifier 24860.
			ZOrderSetterEventArgs ev = new ZOrderSetterEventArgs();
			ev.ZOrderDictionary = zOrderDictionary;
			this.m_ConfigControl.OnSetZOrderEvent(ev);
			if(ev.ErrorCode != 0  )
			{
				throw new ExternalNotifyException(ev.ErrorCode, 24860);
			}
		}
		#endregion
	}
}
