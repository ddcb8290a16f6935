/*
 * Lists the notes on coils and variable cells of a ladder program in an editable grid, with one
 * row for each step entry. ExtractFrom turns each qualifying cell into an optional note item
 * followed by a step item. BuildRootItem pairs these into a tree under m_rootItem, and
 * BuildViewItems flattens its leaves into m_viewItems, the row list that the checks, button state
 * and jump code read. Before writing, WriteBefore loads any missing block and records where each
 * edited note now sits in the view. GetCurrentItemJumpPos resolves a row through a temporary view
 * model. Notes are limited to 64 characters.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Text;

	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.Domain.Managed.Lang;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Standard.Managed;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
	using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;

	using System.Windows.Forms;

	/// <summary>
	/// コメント編集コントロール
	/// </summary>
	internal class NoteEditControl : StatementNoteEditControl
	{
		/// <summary>
		/// 文字数制限
		/// </summary>
		protected const int StatementMaxLength = 64;

		/// <summary>
		/// Initializes a new instance of the <see cref="NoteEditControl"/> class.
		/// </summary>
		internal NoteEditControl()
		{
		}

		#region Override

		/// <summary>
		/// グリッドヘッダ初期化処理
		/// </summary>
		protected override void InitializeGridHeader()
		{
			// Row 0 of the grid is the header and data rows start at 1, which is why
			// CheckStatementNoteError selects idx + 1.
			StringTable table = Singleton<ResourceControllerFactory>.Instance.Create();
			m_grid[0, COL_TYPE] = table.GetString(GXW3StringID.LADDER_DLG_NOTE_FORM_COL_TYPE_TITLE);
			m_grid[0, COL_CAPTION] = table.GetString(GXW3StringID.LADDER_DLG_NOTE_FORM_COL_PREFIX_TITLE);
			m_grid[0, COL_STATEMENT] = table.GetString(GXW3StringID.LADDER_DLG_NOTE_FORM_COL_COMMENT_TITLE);

		}

		/// <summary>
		/// Runs before edited notes are written. For each edited note under a step item, it makes
		/// sure the step's block is loaded and stores the note's current view position in the step
		/// item's ViewPos. Both visibility flags are saved first and restored after the loop, so
		/// they are turned off only while blocks are loaded here.
		/// </summary>
		internal override void WriteBefore()
		{
			bool isLadderNoteVisible = m_viewModel.IsNoteVisible;
			bool isLadderStatementVisible = m_viewModel.IsStatementVisible;

			foreach (StatementNoteEditControl.Item item in m_viewItems)
			{
				// Only edited NoteItems hung under a NoteStepItem take part; for the steps of
				// unedited rows, ViewPos keeps the null set by the NoteStepItem constructor.
				if ((item.Edited == true) && (item is NoteEditControl.NoteItem) && (item.Parent is NoteEditControl.NoteStepItem))
				{ 
					// ブロックが作成されますが、ユーザの画面表示状態に影響を与えないように、
					// 表示を抑止するフラグを退避しておきます。
					m_viewModel.IsNoteVisible = false;
					m_viewModel.IsStatementVisible = false;

					// 回路ブロックの場合でブロック領域が存在しない場合には、新規にブロック領域を作成します。
					if (!m_viewModel.LadderModel.IsLoadedBlock((item.Parent as NoteStepItem).BlockID))
					{
						// The block is loaded and its view-model dictionary created before
						// ConvertToViewPos below maps the step's model position within that block.
						List<Id> blockIds = new List<Id>() { (item.Parent as NoteStepItem).BlockID };
						m_viewModel.LoadNewLadderBlock(blockIds);

						m_viewModel.CreateViewModelDictionary((item.Parent as NoteStepItem).BlockID);
					}

					// 更新されたコメントID位置を特定します。
					(item.Parent as NoteStepItem).ViewPos = m_viewModel.ConvertToViewPos((item.Parent as NoteStepItem).BlockID, (item.Parent as NoteStepItem).ModelPos);
				}
			}

			// 退避した画面表示フラグをもとに戻します。
			m_viewModel.IsNoteVisible = isLadderNoteVisible;
			m_viewModel.IsStatementVisible = isLadderStatementVisible;
		}

		/// <summary>
		/// コメント文字数の取得
		/// </summary>
		/// <returns>文字数制限数</returns>
		internal override int GetStatementNoteMaxLength()
		{
			return StatementMaxLength;
		}

		/// <summary>
		/// コメントを抽出する対象の図ブロックかどうかを判定します。
		/// </summary>
		/// <param name="blockGrid">判定元の図ブロック</param>
		/// <returns>
		/// コメントを抽出する対象の図ブロックの場合は true。
		/// そうでない場合は false。
		/// </returns>
		protected override bool IsTargetBlock(LadderBlockGrid blockGrid)
		{
			// Only circuit blocks and POU composite blocks are scanned, so any other block type
			// contributes no rows.
			if (!(blockGrid is CircuitBlockGrid) && !(blockGrid is PouCompositeGrid))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// セルからコメントを抽出し、アイテムリストに追加します。
		/// </summary>
		/// <param name="cell">抽出元のセル</param>
		/// <param name="parentBlock">親ブロック　回路ブロックまたは擬似複合ブロック</param>
		/// <param name="cellPos">対象のセル座標</param>
		/// <returns>アイテムリスト。</returns>
		protected override List<Item> ExtractFrom(LadderCellBase cell, LadderBlockGrid parentBlock, GridPos cellPos)
		{
			// Returns an empty list for a cell that is neither a qualifying coil nor a variable
			// cell. Otherwise it returns either a lone step item or a note item followed by its
			// step item, an order BuildRootItem relies on to pair them.
			List<Item> workItems = new List<Item>();
			Note note = null;
			ElementCell currentCell = cell as ElementCell;
			if (currentCell != null)
			{
				if (currentCell.Element.IsCoil == false || currentCell is ArgumentCell) // コイルではない、コイルでも引数セルの場合は除外
				{
					currentCell = null;
				}
			}

			if (currentCell != null)
			{
				note = currentCell.Element.Note;			// コメント
			}

			// For a VariableCell the note comes from the cell itself and replaces any element note
			// found above.
			VariableCell variableCell = cell as VariableCell;
			if (variableCell != null)
			{
				// 表ブロック変数からコメントを抽出し設定 (必要な場合のみ)
				note = ExtractNoteFromVariableCell(cell, parentBlock, cellPos);
			}

			// ワークへアイテムを追加する
			// アイテムの有無チェック
			if ((currentCell != null) || (variableCell != null))
			{
				// コメントが無ければ追加しない
				if (note != null)
				{
					// The note item gets no model position; its jump target comes from the step
					// item it is later hung under.
					StatementNoteEditControl.Item noteItem = CreateNoteItem(parentBlock.Id, note.Text, (CommentStorageType)note.StorageType, null);

					// 文字列が Empty の場合は IsEmptyStatement を立てる
					if (noteItem.HasStatement() == false)
					{
						noteItem.IsEmptyStatement = true;
					}

					workItems.Add(noteItem);
				}
				// The step item is added even when the cell has no note, and BuildRootItem then
				// gives it an empty row. A step number of 0 is stored as -1.
				int milstep = m_platform.GetMilStepNo(m_pouId, parentBlock.Id, m_viewModel.LadderModel.GetLadderBlock(parentBlock.Id), cellPos);
				if (milstep == 0)
				{
					milstep = -1;
				}

				// ステップは無条件で追加
				Item stepItem = CreateNoteStepItem(parentBlock.Id, milstep, cellPos);
				workItems.Add(stepItem);
			}

			return workItems;
		}

		/// <summary>
		/// ルートアイテムを作成します。
		/// </summary>
		protected override void BuildRootItem()
		{
			// ステップ番号ごとのアイテムをルートアイテムに追加する
			StatementNoteEditControl.Item lastItem = null;
			// Walks the work list in order and remembers the last non-step item; each step item
			// then adopts that item as its single child and joins the root. Example: [note A, step
			// 1, step 2] gives step 1 holding A with a jump icon, and step 2 holding a new empty
			// item without one. A non-step item that no step item follows is never added to the
			// root.
			foreach (StatementNoteEditControl.Item item in m_itemsWork)
			{
				NoteStepItem stepItem = item as NoteStepItem;
				if (stepItem == null)
				{
					lastItem = item;
				}
				else
				{
					// JumpPosだけあって、項目がない場合はダミーを追加（表示単位を１行にしておくため） 
					bool hasJumpPos = true;
					if (lastItem == null)
					{
						lastItem = CreateEmptyItem();

						hasJumpPos = false;
					}

					// With the note option off, no step row gets a jump icon, even when a note
					// exists.
					if (m_platform.LadderOptionAccessor.ShowNoteOption == false)
					{
						hasJumpPos = false;
					}

					stepItem.Add(lastItem);
					stepItem.HasJumpPos = hasJumpPos;
					m_rootItem.Add(stepItem);

					// Cleared so that a later step never takes a note that is already attached.
					lastItem = null;
				}
			}
		}

		/// <summary>
		/// ビューアイテムリストを作成します。
		/// </summary>
		protected override void BuildViewItems()
		{
			// BuildRootItem gives each step item exactly one child, so the leaves collected here
			// yield one grid row per step, in the order the steps were added to the root.
			m_viewItems.Clear();

			List<Item> items = new List<Item>();
			m_rootItem.EnumerateLeaf(items);
			m_viewItems.AddRange(items);
		}

		/// <summary>
		/// 空のアイテムを作成します。
		/// </summary>
		/// <returns>作成された空のアイテム。</returns>
		protected override StatementNoteEditControl.Item CreateEmptyItem(CommentStorageType type = CommentStorageType.Ittai)
		{
			// Placeholder rows have no block ID and no model position; their jump data comes only
			// from the parent step item.
			return CreateNoteItem(null, string.Empty, type, null);
		}

		/// <summary>
		/// コメントアイテムの生成
		/// </summary>
		/// <param name="blockId">親ブロックのIDを指定します。</param>
		/// <param name="noteText">設定する文字列。</param>
		/// <param name="type">ステートメントタイプ。</param>
		/// <param name="modelPos">コメントの座標</param>
		/// <returns>作成されたコメントアイテム。</returns>
		protected StatementNoteEditControl.Item CreateNoteItem(Id blockId, string noteText, CommentStorageType type, GridPos modelPos)
		{
			return new NoteItem(blockId, noteText, type, modelPos);
		}

		/// <summary>
		/// ステップアイテムの生成
		/// </summary>
		/// <param name="blockId">親ブロックのIDを指定します。</param>
		/// <param name="stepNo">ステップ番号</param>
		/// <param name="modelPos">モデル上の位置情報</param>
		/// <returns>作成されたステップアイテム。</returns>
		protected StatementNoteEditControl.Item CreateNoteStepItem(Id blockId, int stepNo, GridPos modelPos)
		{
			return new NoteStepItem(blockId, stepNo, modelPos);
		}

		/// <summary>
		/// Returns the VariableCell's own note, or null for any other cell; the block and position
		/// arguments do not change the result.
		/// </summary>
		private Note ExtractNoteFromVariableCell(LadderCellBase cell, LadderBlockGrid parentBlock, GridPos cellPos)
		{
			VariableCell varCell = cell as VariableCell;

			if (varCell == null)
			{
				return null;
			}

			return varCell.Note;
		}

		/// <summary>
		/// 上方向に１行移動します。
		/// </summary>
		/// <param name="rowNo">移動する行の行番号</param>
		/// <param name="commentType">変更する場合のステートメントタイプ</param>
		/// <returns>行移動領域</returns>
		protected override Tuple<int, int> MoveUp(int rowNo, CommentStorageType commentType)
		{
			// Note rows move through the base class's block-wise move, not through the
			// line-shifting MoveLine used by the pointer statement control.
			return this.MoveUpBlock(rowNo, commentType);
		}

		/// <summary>
		/// 下方向に１行移動します。
		/// </summary>
		/// <param name="rowNo">移動する行の行番号</param>
		/// <param name="commentType">変更する場合の行ステートメントタイプ</param>
		/// <returns>行移動領域</returns>
		protected override Tuple<int, int> MoveDown(int rowNo, CommentStorageType commentType)
		{
			return this.MoveDownBlock(rowNo, commentType);
		}

		/// <summary>
		/// アイテムのジャンプ位置を取得します。
		/// </summary>
		/// <param name="bodyId">ウィンドウID</param>
		/// <returns>
		/// アイテムのジャンプ位置。アイテムにジャンプ位置情報が存在しない場合はnull。
		/// </returns>
		protected override CircuitShiftPos GetCurrentItemJumpPos(ulong bodyId)
		{
			// Resolves the selected row to a view position. It opens a throw-away view model under
			// a newly generated ID, loads only the rows of the target block, converts the step's
			// model position, and closes that model before building the result.
			StatementNoteEditControl.Item currentItem = this.GetItem(this.GetCurrentGridNo());
			JumpPos jumpPos = currentItem.GetJumpPos();

			// View装っているが、実際にはi->j->k の形になっていることを補正する
			Id copyViewId = PlatformAdapter.StaticGenerateId();
			ModelManager manager = ModelManager.GetModelManager();
			_ModelManager_OpenModel(bodyId, copyViewId, m_platform, false);
			LadderViewModel viewModel = manager.GetLadderViewModel(copyViewId);

			BlockGridRowInfo blockInfo = this.m_viewModel.GetLadderBlockRow(jumpPos.BlockID);
			// Top and Bottom are inclusive, so the row count is Bottom - Top + 1; for Top 10 and
			// Bottom 14, five rows are loaded.
			viewModel.LoadLadderBlock(blockInfo.Top, blockInfo.Bottom - blockInfo.Top + 1, Direction.DOWN, false, false);
			GridPos viewPos = viewModel.ConvertToViewPos(jumpPos.BlockID, jumpPos.ModelPos);

			_ModelManager_CloseModel(bodyId, copyViewId);

			// A row with a jump icon targets one row above the converted position, so view
			// position (3, 7) becomes (3, 6). Otherwise the converted position is used as is.
			if (currentItem.HasJumpPos == true)
			{
				return new CircuitShiftPos(jumpPos.BlockID, new GridPos(viewPos.Col, viewPos.Row - 1));
			}
			else
			{
				return new CircuitShiftPos(jumpPos.BlockID, viewPos);
			}
		}

		/// <summary>
		/// 状態による各部品の有効状態を設定します。
		/// </summary>
		internal override void SetButtonCondition()
		{
			bool updateResult = true;
			// With no rows, move, comment-type change, find and jump are disabled. Move-radio, row
			// editing and navigation stay disabled in every case, and the navigation button is
			// left unchecked.
			if (this.m_viewItems.Count == 0)
			{
				updateResult = false;
			}

			// 移動
			this.OperationControl.IsMoveRadioButtonEnabled = false;
			this.OperationControl.IsMoveButtonEnabled = updateResult;

			// 編集行制御
			this.OperationControl.IsEditRowButtonEnabled = false;

			// コメント種別変更
			this.OperationControl.IsChangeCommentTypeButtonEnabled = updateResult;

			// ナビゲーション
			this.OperationControl.IsShowNavigationButtonEnabled = false;
			this.OperationControl.IsNavigationButtonChecked = CheckState.Unchecked;

			// 検索
			this.OperationControl.IsFindButtonEnabled = updateResult;

			// ジャンプ
			this.OperationControl.IsJumpButtonEnabled = updateResult;
		}

		#endregion

		protected override string StringCountsOverErrorMassage()
		{
			// The 64-character limit is formatted into the message text.
			return string.Format(m_stringTable.GetString(GXW3StringID.LADDER_NOTE_STATEMENT_CHECK_ERR_1), StatementMaxLength);
		}

		/// <summary>
		/// コメントテキストチェック
		/// </summary>
		/// <returns>エラーの場合 false。</returns>
		internal override bool CheckStatementNoteError()
		{
			StatementNoteInDlgCheck statementNoteCheck = new StatementNoteInDlgCheck(this.m_stringTable, StatementMaxLength);
			StatementNoteInDlgCheck.StatementNoteInDlgCheckResult result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success;

			// Stops at the first row whose statement fails the 64-character check. It shows the
			// message, selects and yellows the statement cell in grid row idx + 1, and returns
			// false. For example, a failing third item (idx 2) marks grid row 3.
			for (int idx = 0; idx < this.m_viewItems.Count; idx++)
			{
				StatementNoteEditControl.Item item = this.m_viewItems[idx];

				result = statementNoteCheck.CheckStringCount(item.Statement);
				if (result != StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
				{
					StatementNoteEditDlgErrorMessageBox(result);
					this.m_grid.Select(idx + 1, COL_STATEMENT, true);
					this.ChangeBackGroundColor(idx + 1, NoteEditControl.COL_STATEMENT, Color.Yellow);

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// ModelManager.OpenModel
		/// (主にテストの為に使います)
		/// </summary>
		/// <param name="bodyId">ウィンドウID</param>
		/// <param name="viewId">ビューID</param>
		/// <param name="platformAdapter">プラットフォームアダプタ</param>
		/// <param name="firstOpen">初回かどうか</param>
		protected virtual void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
		{
			// GetCurrentItemJumpPos opens and closes its temporary model only through these two
			// virtual methods, so an override replaces both calls.
			ModelManager.GetModelManager().OpenModel(bodyId, viewId, platformAdapter, firstOpen);
		}

		/// <summary>
		/// ModelManager.CloseModel
		/// (主にテストの為に使います)
		/// </summary>
		/// <param name="bodyId">ウィンドウID</param>
		/// <param name="viewId">ビューID</param>
		protected virtual void _ModelManager_CloseModel(ulong bodyId, Id viewId)
		{
			ModelManager.GetModelManager().CloseModel(bodyId, viewId);
		}

		#region 照合アイテム

		/// <summary>
		/// コメント用のアイテムクラス
		/// </summary>
		public class NoteItem : StatementNoteEditControl.StatementItem
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="NoteItem"/> class.
			/// </summary>
			/// <param name="blockID">親ブロックのIDを指定します。</param>
			/// <param name="statement">設定する文字列。</param>
			/// <param name="type">ステートメントタイプ。</param>
			public NoteItem(Id blockID, string statement, CommentStorageType type, GridPos pos)
				: base(blockID, statement, type)
			{
				// Null for notes built by ExtractFrom and CreateEmptyItem; jump targets come from
				// the parent step item instead.
				this.ModelPos = pos;
			}

			/// <summary>
			/// Pos 情報の取得
			/// </summary>
			public GridPos ModelPos
			{
				get;
				set;
			}

			/// <summary>
			/// ジャンプ座標フラグを取得する
			/// </summary>
			public override bool HasJumpPos
			{
				get
				{
					// A note item holds no jump data of its own. Its icon flag and jump position
					// follow its parent step item, and an item without a parent reports false and
					// null.
					if (this.Parent != null)
					{
						return this.Parent.HasJumpPos;
					}
					return false;
				}
			}

			/// <summary>
			/// ジャンプ座標を取得します。
			/// </summary>
			/// <returns>ジャンプ座標。</returns>
			public override JumpPos GetJumpPos()
			{
				if (this.Parent != null)
				{
					return this.Parent.GetJumpPos();
				}
				return null;
			}

			/// <summary>
			///  ビジターをアイテムが受け入れる
			/// </summary>
			/// <param name="visitor">ビジター</param>
			public override void Accept(StatementNoteVisitor visitor)
			{
				visitor.Visit(this);
			}
		}

		/// <summary>
		/// ステップアイテムのクラス
		/// </summary>
		public class NoteStepItem : StatementNoteEditControl.StepItem
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="NoteStepItem"/> class.
			/// </summary>
			/// <param name="blockID">親ブロックのIDを指定します。</param>
			/// <param name="stepNo">ステップ番号</param>
			/// <param name="pos">モデル上の位置情報</param>
			public NoteStepItem(Id blockID, int stepNo, GridPos pos)
				: base(blockID, stepNo)
			{
				// ViewPos stays null until WriteBefore sets it for an edited note below this step.
				this.ModelPos = pos;
				this.ViewPos = null;
			}

			/// <summary>
			/// モデルPos情報の取得
			/// </summary>
			public GridPos ModelPos
			{
				get;
				set;
			}

			/// <summary>
			/// 現在のPos情報の取得
			/// </summary>
			public GridPos ViewPos
			{
				get;
				set;
			}

			/// <summary>
			/// ジャンプ座標情報を取得します。
			/// </summary>
			/// <returns>ジャンプ座標</returns>
			public override JumpPos GetJumpPos()
			{
				// The jump target is the cell position within the block where ExtractFrom found
				// the step's cell.
				return new JumpPos(this.BlockID, this.ModelPos);
			}

			/// <summary>
			///  ビジターをアイテムが受け入れる
			/// </summary>
			/// <param name="visitor">ビジター</param>
			public override void Accept(StatementNoteVisitor visitor)
			{
				visitor.Visit(this);
			}
		}

		#endregion 照合アイテム
	}
}
