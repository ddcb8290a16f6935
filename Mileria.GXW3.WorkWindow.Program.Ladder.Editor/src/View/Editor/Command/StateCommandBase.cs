/*
 * Routes a user command on a ladder cell to the command object registered for that cell type. The
 * base constructor creates an empty handler dictionary and an empty hidden context-menu list;
 * subclass constructors fill them. DoCommand looks up the handler by cell type, except that an
 * icon cell command in a left/right split editor with unsynchronized scrolling goes to the row
 * header handler. A KeyNotFoundException raised anywhere in the try, including a missing cell
 * type, becomes a programming-error system exception.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
	/// <summary>
	/// 状態コマンド基底クラス
	/// </summary>
	internal class StateCommandBase
	{
		#region メンバ定義
		/// <summary>ラダープロセッサー</summary>
		protected LadderProcessor m_ladderProcessor;
		/// <summary>状態管理マッピングディクショナリー</summary>
		protected Dictionary<CELL_TYPE, CellCommandBase> m_commandMappingDictionary;
		#endregion

		#region メンバー関数(public)
		/// <summary>
		/// コマンドの実行
		/// </summary>
		/// <param name="cellType">(IN)セル種別</param>
		/// <param name="userCommand">(IN)ユーザコマンド種別</param>
		/// <param name="commandParam">(IN)コマンド用パラメータ。一部の場合を除き CellCommandParamBase 型。</param>
		public void DoCommand(CELL_TYPE cellType, COMMAND_TYPE userCommand, CommandParamBase commandParam)
		{
			// The catch below covers this whole block, so a KeyNotFoundException from inside a
			// handler is converted too.
			try
			{
				// ヘッダ列上での Fold コマンドの場合は特殊処理をする必要あり。
				if (CELL_TYPE.IconCell == cellType && commandParam is CellCommandParamBase)
				{
					LDEditorSplitterControl splFrame = (commandParam as CellCommandParamBase).SplitterControl as LDEditorSplitterControl;
					if (splFrame.Parent is LDEditorControl)
					{
						LDEditorControl editorControl = splFrame.Parent as LDEditorControl;
						// LDPC と DWC の左右分割モードで、左右スクロールが非同期モードの場合
						if (editorControl.IsLeftRightSplit() == true && editorControl.IsLeftRightSynchronized == false)
						{
							// Needs a HeaderRowCell entry; without one this also ends as the
							// programming-error exception.
							m_commandMappingDictionary[CELL_TYPE.HeaderRowCell].DoCommand(userCommand, commandParam);
							// Returning here keeps the icon cell handler from also running.
							return;
						}
					}
				}

				m_commandMappingDictionary[cellType].DoCommand(userCommand, commandParam);
			}
			catch (KeyNotFoundException)
			{
				// 処理対象外セルは例外
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// 見えないコンテキストメニュー一覧の取得
		/// </summary>
		/// <returns></returns>
		public virtual List<LadderEditorDefine.Cotext_Menu_Type> GetunVisibleContextMenuList()
		{
			// Hands out the field itself, so callers share one list with this object.
			return m_unVisibleContextMenuList;
		}
		#endregion

		#region メンバ変数
		/// <summary> 見えないコンテキストメニュー一覧 </summary>
		protected List<LadderEditorDefine.Cotext_Menu_Type> m_unVisibleContextMenuList;
		#endregion

		#region コンストラクタ(メンバー関数)
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ladderProcessor">(IN)編集エリア状態制御を取得するLadderProcessorオブジェクト</param>
		protected StateCommandBase(LadderProcessor ladderProcessor)
		{
			m_ladderProcessor = ladderProcessor;
			// Stays empty until a subclass constructor registers handlers.
			m_commandMappingDictionary = new Dictionary<CELL_TYPE, CellCommandBase>();
			m_unVisibleContextMenuList = new List<LadderEditorDefine.Cotext_Menu_Type>();
		}
		#endregion
	}
}
