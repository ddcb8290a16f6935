/*
 * Drives undo and redo for a configuration control by raising the control's buffering,
 * buffer-getter, z-order and reload events, and turning any nonzero error code a handler sets into
 * an ExternalNotifyException. Begin and End bracket an edit: each takes a snapshot of every
 * object's z-order and of the selected object IDs, and both do nothing while buffering is
 * disabled. Undo and Redo fetch a Memento from a handler and replay it with the command matching
 * its FunctionType. They then restore the z-order, reload the diagram, scroll to and reselect the
 * affected objects, and announce completion. Both suspend model updates and show a wait cursor,
 * restoring the model and cursor in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.ConfigBase.UndoRedo.Command;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase.UndoRedo
{
	/// <summary>
	/// Undo/Redo管理メソッドの定義を行うクラスです。
	/// </summary>
	[Serializable()]
	public class UndoRedoManagerQnX
	{
		#region メンバ変数

		/// <summary>
		/// Every event, model, view and selection operation in this class goes through this
		/// control.
		/// </summary>
		private BaseUnitConfigControl m_ConfigControl;		//ConfigControl

		/// <summary>
		/// When false, Begin and End return without raising events; Undo and Redo do not check it.
		/// </summary>
		private bool m_bBufferingEnabled = true;		//Bufferingの可不可

		#endregion

		#region プロパティ

		/// <summary>
		/// Bufferingの可不可を取得・設定するプロパティです。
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

		#region コンストラクタ

		/// <summary>
		/// 引数付きコンストラクタです。
		/// </summary>
		/// <param name="configControl">ConfigControl</param>
		public UndoRedoManagerQnX( BaseUnitConfigControl configControl )
		{
			m_ConfigControl = configControl;
		}

		#endregion

		#region パブリック

		/// <summary>
		/// BeginBufferingイベントを発生させるメソッドです。
		/// </summary>
		public void Begin()
		{
			//バッファリングを行わないならば、処理しない
			if( EnableBuffering == false )
			{
				return;
			}

			// The snapshot is taken before the edit runs, so the handler gets the state as it was
			// before the change.
			Dictionary<uint, int> zOrderDictionary = GetZOrderWithObjectID();
			List<uint> selectedNodes = GetSelectedNodes();

			//BufferingEventArgsの生成
			BufferingEventArgs ev = new BufferingEventArgs();
			ev.ZOrderDictionary = zOrderDictionary;
			ev.SelectedObjectIdList = selectedNodes;

			//イベント発生
			m_ConfigControl.OnBeginBufferingEvent( ev );

			if( ev.ErrorCode != 0 )
			{
				// Any nonzero code from a handler aborts the caller; the second argument is a
				// fixed identifier for this call site.
				throw new ExternalNotifyException( ev.ErrorCode, 24852 );
			}
		}

		/// <summary>
		/// EndBufferingイベントを発生させるメソッドです。
		/// </summary>
		/// <param name="functionType">処理種類</param>
		/// <summary>Ends the recording as a modification.</summary>
		public void End()
		{
			// The parameterless form always records the edit as MODIFY.
			End(FunctionType.MODIFY);
		}

		/// <summary>
		/// The function type is checked before the buffering flag, so an undefined value throws
		/// even while buffering is disabled.
		/// </summary>
		public void End( FunctionType functionType )
		{
			if( Enum.IsDefined( typeof( FunctionType ), functionType ) == false )
			{
				throw new ArgumentOutOfRangeException();
			}

			// なにも処理が行われなかった場合は、処理しない
			if( functionType == FunctionType.None )
			{
				// None means no edit happened, so no end event is raised.
				return;
			}

			//バッファリングを行わないならば、処理しない
			if( EnableBuffering == false )
			{
				return;
			}

			Dictionary<uint, int> zOrderDictionary = GetZOrderWithObjectID();
			List<uint> selectedNodes = GetSelectedNodes();

			//BufferingEventArgsの生成
			BufferingEventArgs ev = new BufferingEventArgs();
			ev.ZOrderDictionary = zOrderDictionary;
			ev.SelectedObjectIdList = selectedNodes;
			ev.FunctionType = functionType;

			//イベント発生
			m_ConfigControl.OnEndBufferingEvent( ev );

			// Besides 0, code 4114 is also accepted without raising an exception; every other
			// nonzero code throws.
			if( ev.ErrorCode != 0 && ev.ErrorCode != 4114 )
			{
				throw new ExternalNotifyException( ev.ErrorCode, 24853 );
			}
		}

		/// <summary>
		/// UNDOを行うメソッドです。
		/// BufferGetterイベントを発生させます。
		/// </summary>
		public void Undo()
		{
			// Left null if fetching the buffer throws, so the finally block disposes only a
			// memento that was actually obtained.
			Memento memento = null;

			try
			{
				//カーソル変更（砂時計表示）
				m_ConfigControl.Cursor = Cursor.Current = Cursors.WaitCursor;

				//更新処理を抑制する。
				m_ConfigControl.Model.BeginUpdate();

				//BufferGetterイベント発生
				memento = this.BeginUndoEvent();

				//選択状態解除（エラー時はエラー箇所を残す為、一時保持）
				NodeCollection tempNodes = new NodeCollection();
				// The selection is copied before being cleared so that it can be put back if the
				// command reports an error.
				tempNodes.AddRange( m_ConfigControl.View.SelectionList );
				m_ConfigControl.View.SelectionList.Clear();

				//LogicalErrorDataのリセット
				m_ConfigControl.Model.ErrorCode = null;

				IUndoRedoCommand command = this.CreateUndoRedoCommand( memento.FunctionType );
				command.UndoExecute( memento );

				// The command reports a logical error through Model.ErrorCode instead of throwing;
				// the old selection is restored, the message shown, and the rest of the undo
				// skipped.
				if( m_ConfigControl.Model.ErrorCode != null )
				{
					//選択状態の復元
					m_ConfigControl.View.SelectionList.AddRange( tempNodes );
					m_ConfigControl.ErrorManager.ShowMessageBoxForCheckConnectionError(  m_ConfigControl.Model.ErrorCode );
					m_ConfigControl.Model.ErrorCode = null;
					return;
				}

				//ZOrder情報を更新
				UpdateZOrder( memento.BeginZOrderDictionary );

				//Diagramをリロードする。
				ReloadDiagram();

				//ネットワーク設定情報ウィンドウを更新する。
				m_ConfigControl.UpdateNetworkConfigWindow();

				//画面移動
				List< SCObject > scObjectList = command.GetTargetObject( memento.BeginSelectedObjectList );
				// Targets come from the selection recorded before the edit, so the view returns to
				// where the user was working.
				MoveWindow( scObjectList );

				//選択状態の設定
				if ( memento.FunctionType != FunctionType.ADD )
				{
					this.SetSelectionNodeList( scObjectList );
				}

				//処理完了イベント発生
				ExternalEventArgs ev = new ExternalEventArgs();
				m_ConfigControl.OnUndoCompleteEvent( ev );
				if( ev.ErrorCode != 0 )
				{
					throw new ExternalNotifyException( ev.ErrorCode, 24857 );
				}
			}
			finally
			{
				if( memento != null )
				{
					// The memento is disposed on every path, including errors and the early
					// return.
					memento.Dispose();
					memento = null;
				}

				//更新処理を再開。
				m_ConfigControl.Model.EndUpdate();

				//ToolTip非表示
				m_ConfigControl.ClearToolTip();

				//カーソル復帰
				m_ConfigControl.Cursor = Cursor.Current = Cursors.Arrow;
			}
		}

		/// <summary>
		/// REDOを行うメソッドです。
		/// イベントを発生させます。
		/// </summary>
		public void Redo()
		{
			Memento memento = null;

			try
			{
				//カーソル変更（砂時計表示）
				m_ConfigControl.Cursor = Cursor.Current = Cursors.WaitCursor;

				//更新処理を抑制する。
				m_ConfigControl.Model.BeginUpdate();

				//BufferGetterイベント発生
				memento = this.BeginRedoEvent();

				//選択状態解除（エラー時はエラー箇所を残す為、一時保持）
				NodeCollection tempNodes = new NodeCollection();
				tempNodes.AddRange( m_ConfigControl.View.SelectionList );
				m_ConfigControl.View.SelectionList.Clear();

				//LogicalErrorDataのリセット
				m_ConfigControl.Model.ErrorCode = null;

				// The command type comes from the stored memento, so redo replays the same kind of
				// edit that was recorded.
				IUndoRedoCommand command = this.CreateUndoRedoCommand( memento.FunctionType );
				command.RedoExecute( memento );

				if( m_ConfigControl.Model.ErrorCode != null )
				{
					//選択状態の復元
					m_ConfigControl.View.SelectionList.AddRange( tempNodes );
					m_ConfigControl.ErrorManager.ShowMessageBoxForCheckConnectionError(  m_ConfigControl.Model.ErrorCode );
					m_ConfigControl.Model.ErrorCode = null;
					return;
				}

				//ZOrder情報を更新
				UpdateZOrder( memento.EndZOrderDictionary );

				//Diagramをリロードする。
				ReloadDiagram();

				//ネットワーク設定情報ウィンドウを更新する。
				m_ConfigControl.UpdateNetworkConfigWindow();

				//画面移動
				List< SCObject > scObjectList = command.GetTargetObject( memento.EndSelectedObjectList );
				MoveWindow( scObjectList );

				//選択状態の設定
				if ( memento.FunctionType != FunctionType.DELETE )
				{
					this.SetSelectionNodeList( scObjectList );
				}

				//処理完了イベント発生
				ExternalEventArgs ev = new ExternalEventArgs();
				m_ConfigControl.OnRedoCompleteEvent( ev );
				if( ev.ErrorCode != 0 )
				{
					throw new ExternalNotifyException( ev.ErrorCode, 24858 );
				}
			}
			finally
			{
				if( memento != null )
				{
					memento.Dispose();
					memento = null;
				}

				//更新処理を再開。
				m_ConfigControl.Model.EndUpdate();

				//ToolTip非表示
				m_ConfigControl.ClearToolTip();

				//カーソル復帰
				m_ConfigControl.Cursor = Cursor.Current = Cursors.Arrow;
			}
		}

		#endregion

		#region プライベート

		/// <summary>
		/// [生成キー - ZOrder]Dictionaryを作成します。
		/// </summary>
		/// <returns>[生成キー - ZOrder]Dictionary</returns>
		private Dictionary< uint, int > GetZOrderWithObjectID()
		{
			Dictionary< uint, int > zOrderWithObjectID = new Dictionary< uint, int >();

			foreach( Node node in m_ConfigControl.Model.Nodes )
			{
				SCObject scObject = null;

				//Text
				if( node is BaseText )
				{
					continue;
				}

				if( node is BaseGroup )
				{
					// Every child of a group gets the group's z-order; for a group at ZOrder 5
					// holding objects 10 and 11, the map gets 10→5 and 11→5.
					int groupZOrder = node.ZOrder;

					foreach( Node child in (node as BaseGroup).Nodes )
					{
						scObject = m_ConfigControl.GetSCObject( child );
						// Dictionary.Add throws ArgumentException if two nodes yield the same
						// ObjectID, so IDs are expected to be unique across the diagram.
						zOrderWithObjectID.Add( scObject.ObjectID, groupZOrder );
					}
				}
				else
				{
					scObject = m_ConfigControl.GetSCObject( node );
					zOrderWithObjectID.Add( scObject.ObjectID, node.ZOrder );
				}
			}

			return zOrderWithObjectID;
		}

		/// <summary>
		/// 選択中ノードの生成キーリストを取得する。
		/// </summary>
		/// <returns>生成キーリスト</returns>
		private List< uint > GetSelectedNodes()
		{
			List< uint > selectedNodes = new List< uint >();
			NodeCollection nodeCol = m_ConfigControl.View.SelectionList;
			// The selection is turned into SCObjects by the control, and only their IDs are kept
			// in the snapshot.
			List< SCObject > scObjects = m_ConfigControl.GetSCObjects( nodeCol );

			foreach( SCObject scObject in scObjects )
			{
				selectedNodes.Add( scObject.ObjectID );
			}

			return selectedNodes;
		}

		/// <summary>
		/// Diagramのリロード要求を行う。
		/// </summary>
		private void ReloadDiagram()
		{
			//リロード要求イベント発生
			ExternalEventArgs ev = new ExternalEventArgs();
			m_ConfigControl.OnReloadDiagramEvent( ev );
			if( ev.ErrorCode != 0 )
			{
				throw new ExternalNotifyException( ev.ErrorCode, 24859 );
			}
		}

		/// <summary>
		/// BufferGetterイベントを発生させるメソッドです。
		/// </summary>
		/// <returns>Memento</returns>
		private Memento BeginUndoEvent()
		{
			BufferGetterEventArgs ev = new BufferGetterEventArgs();
			m_ConfigControl.OnUndoBeginEvent( ev );
			if( ev.ErrorCode != 0 )
			{
				throw new ExternalNotifyException( ev.ErrorCode, 24856 );
			}

			// The handler is expected to fill Buffer, because Undo reads memento.FunctionType
			// straight away.
			return ev.Buffer;
		}

		/// <summary>
		/// BufferGetterイベントを発生させるメソッドです。
		/// </summary>
		/// <returns>Memento</returns>
		private Memento BeginRedoEvent()
		{
			BufferGetterEventArgs ev = new BufferGetterEventArgs();
			m_ConfigControl.OnRedoBeginEvent( ev );
			if( ev.ErrorCode != 0 )
			{
				throw new ExternalNotifyException( ev.ErrorCode, 24861 );
			}

			return ev.Buffer;
		}

		/// <summary>
		/// 現在画面を基準に移動することが適切である場合、画面移動を行います。
		/// </summary>
		/// <param name="scObjectList">対象SCObjectリスト</param>
		private void MoveWindow( List< SCObject > scObjectList )
		{
			// Only the object nearest the origin decides whether to scroll; the others in the list
			// are not checked.
			SCObject nearestObject = m_ConfigControl.NearestObjectFromOrigin( scObjectList );

			if( m_ConfigControl.IsObjectInOrigin( nearestObject ) == false )
			{
				m_ConfigControl.MoveWindow( nearestObject );
			}

			//強制的に再描画を行っている。（移動しないときでも再描画される）
			m_ConfigControl.Invalidate( true );
		}

		/// <summary>
		/// SCObjectリストに基づき、選択リストを設定する。
		/// </summary>
		/// <param name="scObjectList">対象SCObjectリスト</param>
		private void SetSelectionNodeList( List< SCObject > scObjectList )
		{
			NodeCollection selectionNodes = m_ConfigControl.GetNodeCollectionForObjectList( scObjectList );
			// The second argument is true only when more than one node is being selected.
			selectionNodes = m_ConfigControl.UpdateSelectGroupNode( selectionNodes, ( selectionNodes.Count > 1 ) );
			// The old selection is replaced rather than added to.
			m_ConfigControl.View.SelectionList.Clear();
			m_ConfigControl.View.SelectionList.AddRange( selectionNodes );
		}

		/// <summary>
		/// UndoRedoCommandを生成する。
		/// </summary>
		/// <param name="function">取引データのFunction</param>
		/// <returns>生成したUndoRedoCommand</returns>
		private IUndoRedoCommand CreateUndoRedoCommand( FunctionType function )
		{
			IUndoRedoCommand command = null;
			switch ( function )
			{
				case FunctionType.ADD:
					command = new AddUndoRedoCommand( m_ConfigControl );
					break;

				case FunctionType.MODIFY:
					command = new ModifyUndoRedoCommand( m_ConfigControl );
					break;

				case FunctionType.DELETE:
					command = new DeleteUndoRedoCommand( m_ConfigControl );
					break;

				// Any other value, including None, throws, so a memento must carry ADD, MODIFY or
				// DELETE.
				default:
					throw new ArgumentOutOfRangeException();
			}

			return command;
		}

		/// <summary>
		/// Dictionaryに基づき前Nodeとの前後関係を更新する
		/// </summary>
		/// <param name="zOrderDictionary">[生成キー - ZOrder]のDictionary</param>
		private void UpdateZOrder( Dictionary< uint, int > zOrderDictionary )
		{
			ZOrderSetterEventArgs ev = new ZOrderSetterEventArgs();
			ev.ZOrderDictionary = zOrderDictionary;

			// The handler applies the given ID-to-z-order map and reports failure only through
			// ErrorCode.
			m_ConfigControl.OnSetZOrderEvent( ev );

			if ( ev.ErrorCode != 0 )
			{
				throw new ExternalNotifyException( ev.ErrorCode, 24860 );
			}
		}

		#endregion
	}
}
