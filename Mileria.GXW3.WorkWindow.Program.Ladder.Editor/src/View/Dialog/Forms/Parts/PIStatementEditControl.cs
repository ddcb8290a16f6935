/*
 * Lists the statement comments stored on the pointer cells of circuit and POU composite blocks.
 * Only pointers whose device symbol matches the one a subclass returns from TargetPointer are
 * kept. Each qualifying block yields one statement item tagged with its pointer address.
 * BuildRootItem groups these under one pointer item per address, in ascending address order, for
 * display, while m_rootItemForWrite keeps the flat extraction list for writing. The grid shows
 * only each pointer's first statement, and MoveUp and MoveDown shift text between those rows
 * rather than moving items. Statements are limited to 5000 characters.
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
	internal abstract class PIStatementEditControl : StatementNoteEditControl
	{
		/// <summary>
		/// 文字数制限
		/// </summary>
		protected const int StatementMaxLength = 5000;

		/// <summary>
		/// コメント抽出対象の為のポインタ調査
		/// </summary>
		protected abstract DeviceSymbol TargetPointer();

		/// <summary>
		/// Holds every extracted item in extraction order, ungrouped. GetRootItemForWrite returns
		/// this tree, so writing does not go through the address-grouped m_rootItem.
		/// </summary>
		protected RootItem m_rootItemForWrite = new RootItem();

		/// <summary>
		/// Initializes a new instance of the <see cref="PIStatementEditControl"/> class.
		/// </summary>
		internal PIStatementEditControl()
		{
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
			// These are the two block types that ExtractFrom reads a pointer cell from.
			if (!(blockGrid is CircuitBlockGrid) && !(blockGrid is PouCompositeGrid))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// ブロックからコメントを抽出し、アイテムリストに追加します。
		/// </summary>
		/// <param name="blockGrid">抽出元の図ブロック</param>
		/// <returns>
		/// ビューアイテムリスト。
		/// ステートメントコメントが無い場合は null。
		/// </returns>
		protected override Item ExtractFrom(LadderBlockGrid blockGrid)
		{
			// Returns null for a block without a pointer cell, a cell without a pointer, or a
			// pointer that IsTarget rejects; otherwise it returns one item carrying the pointer
			// address.
			PointerCell ptrCell = null;
			CircuitBlockGrid circuitBlockGrid = blockGrid as CircuitBlockGrid;
			if (circuitBlockGrid != null)
			{
				ptrCell = circuitBlockGrid.PointerCell;
			}
			PouCompositeGrid pouCompositeGrid = blockGrid as PouCompositeGrid;
			if (pouCompositeGrid != null)
			{
				ptrCell = pouCompositeGrid.PointerCell;
			}

			if (ptrCell != null)
			{
				if (ptrCell.Pointer == null)
				{
					return null;

				}
				long address = IsTarget(ptrCell.Pointer);
				if (0 > address)
				{
					return null;
				}

				// A storage type of None leaves the text empty without setting the empty flag; a
				// set storage type with null or empty text sets the flag instead.
				string statementStr = string.Empty;
				bool isEmptyStatement = false;
				// セルのステートメントコメント取得
				if (CommentStorageType.None != ptrCell.StatementStorageType)
				{
					statementStr = ptrCell.StatementText;

					// コメントが Empty なら 空表示
					if (string.IsNullOrEmpty(statementStr))
					{
						isEmptyStatement = true;
					}
				}

				// アイテムにポインタの情報を含めて作成
				Item piStatementItem = CreatePIStatementItem(blockGrid.Id, statementStr, ptrCell.StatementStorageType, address);
				piStatementItem.IsEmptyStatement = isEmptyStatement;	// 空ステートメント表示

				// ジャンプアイコンの表示制御
				if (piStatementItem != null)
				{
					// The jump icon shows only when the statement has a storage type other than
					// None and the statement option is on.
					bool isShowJumpIcon = true;

					// ブロックのコメントの場合は、非表示
					if (CommentStorageType.None == ptrCell.StatementStorageType)
					{
						isShowJumpIcon = false;
					}

					// オプション情報で制御を行う
					if (m_platform.LadderOptionAccessor.ShowStatementOption == false)
					{
						isShowJumpIcon = false;
					}

					piStatementItem.HasJumpPos = isShowJumpIcon;
				}

				return piStatementItem;
			}

			return null;
		}

		/// <summary>
		/// セルを走査する必要のある図ブロックかどうか
		/// </summary>
		/// <param name="blockGrid">図ブロック</param>
		/// <returns>走査する必要があれば true</returns>
		protected override bool IsTargetBlockByCells(LadderBlockGrid blockGrid)
		{
			// Statements are read from whole blocks only, so no per-cell scan is requested.
			return false;
		}

		/// <summary>
		/// ルートアイテムを作成します。
		/// </summary>
		protected override void BuildRootItem()
		{
			// ポインタごとのアイテムをルートアイテムに追加 (Dictionary<アドレス、アイテム>)
			Dictionary<long, Item> pointers = new Dictionary<long, Item>();
			// Example: items with addresses 5, 2, 5 give two pointer items. The pointer for 2 gets
			// one child, the pointer for 5 gets both of its items in extraction order, and the
			// pointers are inserted as 2 then 5. Items that are not PIStatementItem are left out
			// of this grouped tree.
			foreach (StatementNoteEditControl.Item item in this.m_itemsWork)
			{
				PIStatementItem statementItem = item as PIStatementItem;
				if (statementItem != null)
				{
					Item pointer = null;
					if (!pointers.ContainsKey(statementItem.Address))
					{
						// The pointer item wraps a new Device built from the subclass's symbol and
						// the address, so its caption comes from those two values.
						pointer = CreatePointerItem(new Pointer(new Device(TargetPointer(), statementItem.Address)));
						pointers[statementItem.Address] = pointer;
					}
					else
					{
						pointer = pointers[statementItem.Address];
					}
					pointer.Add(statementItem);
				}
			}
			// アドレス順に挿入する
			IEnumerable<Item> pointers2 = pointers.OrderBy(pointer => pointer.Key).Select(pointer => pointer.Value);
			this.m_rootItem.Add(pointers2.ToList(), true);
			// The write tree receives the whole work list as extracted: ungrouped, unsorted, and
			// including the items the view hides.
			this.m_rootItemForWrite.Add(m_itemsWork, false);
		}

		/// <summary>
		/// ビューアイテムリストを作成します。
		/// </summary>
		protected override void BuildViewItems()
		{
			this.m_viewItems.Clear();
			List<Item> items = new List<Item>();
			this.m_rootItem.EnumerateLeaf(items);
			foreach (Item item in items)
			{
				// Only each pointer's first child becomes a row. In the example above, the second
				// address-5 item is not shown but still sits in the write tree.
				if (item.Parent.GetOrder(item) == 0)
				{
					this.m_viewItems.Add(item);
				}
			}
		}

		/// <summary>
		/// 空のアイテムを作成します。
		/// </summary>
		/// <returns>作成された空のアイテム。</returns>
		protected override StatementNoteEditControl.Item CreateEmptyItem(CommentStorageType type = CommentStorageType.Ittai)
		{
			// Placeholder items have no block ID and carry address 0.
			return CreatePIStatementItem(null, string.Empty, type, 0);
		}

		/// <summary>
		/// PIステートメントアイテムの生成
		/// </summary>
		/// <param name="blockId">親ブロックのIDを指定します。</param>
		/// <param name="statementText">設定する文字列。</param>
		/// <param name="type">ステートメントタイプ。</param>
		/// <param name="address">ポインタのアドレス</param>
		/// <returns>作成されたステートメントアイテム。</returns>
		protected StatementNoteEditControl.Item CreatePIStatementItem(Id blockId, string statementText, CommentStorageType type, long address)
		{
			return new PIStatementItem(blockId, statementText, type, address);
		}


		#region GridModelCommonのPointer用生成関数
		/// <summary>
		/// ポインタアイテムの生成
		/// </summary>
		/// <param name="pointer">ポインタ</param>
		/// <returns>作成されたポインタアイテム。</returns>
		protected StatementNoteEditControl.Item CreatePointerItem(Pointer pointer)
		{
			return new PointerItem(pointer);
		}

		/// <summary>
		/// 調査対象かどうかチェック
		/// </summary>
		/// <param name="pointer">対象のポインタ</param>
		/// <returns>調査対象ならアドレスが返る。調査対象でない場合は負の値。</returns>
		protected long IsTarget(Pointer pointer)
		{
			// ポインタのみのデータの場合は、NULLの場合があるが、正常系のため問題ない
			if (pointer == null)
			{
				return -1;
			}

			// ポインタがデバイスであること
			Device device = pointer.Variable as Device;
			if (device == null)
			{
				return -1;
			}
			// Only a device whose symbol equals TargetPointer() yields its address; for example,
			// address 12 returns 12. Address 0 also counts, since callers reject only negative
			// results.
			if (TargetPointer() != device.Symbol)
			{
				return -1;
			}

			return device.Address;
		}

		/// <summary>
		/// 上方向に１行移動します。
		/// </summary>
		/// <param name="rowNo">移動する行の行番号</param>
		/// <param name="commentType">変更する場合のステートメントタイプ</param>
		/// <returns>行移動領域</returns>
		protected override Tuple<int, int> MoveUp(int rowNo, CommentStorageType commentType)
		{
			// Row numbers here are 1-based grid rows. The range runs from the row above rowNo,
			// clamped to 1, to the last row. With 5 rows and rowNo 3 the range is 2..5: row 2
			// takes row 3's text, row 3 takes row 4's, row 4 takes row 5's, and row 5 is cleared
			// and given the requested type.
			int moveTo = rowNo - 1;
#pragma warning disable 665
			if (1 > moveTo)
			{
				moveTo = 1;
			}
#pragma warning restore 665

			// 移動元から最大行までを移動対象とする
			return this.MoveLine(Enumerable.Range(moveTo, this.m_viewItems.Count - moveTo + 1), commentType, null, null);
		}

		/// <summary>
		/// 下方向に１行移動します。
		/// </summary>
		/// <param name="rowNo">移動する行の行番号</param>
		/// <param name="commentType">変更する場合の行ステートメントタイプ</param>
		/// <returns>行移動領域</returns>
		protected override Tuple<int, int> MoveDown(int rowNo, CommentStorageType commentType)
		{
			// The range runs from the row below rowNo, clamped to the row count, back down to 1.
			// With 5 rows and rowNo 2 it is 3, 2, 1: row 3 takes row 2's text, row 2 takes row
			// 1's, row 1 is cleared, and the returned span is (1, 3).
			int copyFrom = rowNo + 1;
			if (this.m_viewItems.Count < copyFrom)
			{
				copyFrom = this.m_viewItems.Count;
			}

			// 移動元から１行目までを移動対象とする
			return this.MoveLine(Enumerable.Reverse<int>(Enumerable.Range(1, copyFrom)), commentType, null, null);
		}

		/// <summary>
		/// 活線以外のモデルの行を移動する
		/// </summary>
		/// <param name="rowNoRange">元側からみた行移動範囲</param>
		/// <param name="commentType">変更する場合の行ステートメントタイプ</param>
		/// <param name="moveFunc">行移動時、データを変更する場合に使う関数。通常呼ばれる move(to, from) によって実際の入れ替えを行う。</param>
		/// <param name="tailAction">行移動完了後、最終行に処理を加える場合に使う Action。通常呼ばれない。</param>
		/// <returns>
		/// 処理を行った行均等領域。（移動先なら移動先の領域を、移動元なら移動元の領域を取得する）
		/// </returns>
		protected override Tuple<int, int> MoveLine(IEnumerable<int> rowNoRange, CommentStorageType commentType, Func<Item, Item, Item> moveFunc, Action tailAction)
		{
			// Walks the rows in the given order and copies each row's content into the row visited
			// before it, so content flows against the walk. The last row visited is then emptied
			// and given commentType. Rows for which GetItem returns null are skipped without
			// breaking the chain, and moveFunc and tailAction are not called here.
			Item p = null;
			foreach (int rowNo in rowNoRange)
			{
				Item n = GetItem(rowNo); // 移動元の行を取得する
				if (n != null)
				{
					if (p == null)
					{
						p = n;
					}
					else
					{
						MoveContents(n, p);

						p = n;
					}
				}
			}

			if (p != null)
			{
				p.EditStatement(string.Empty);
				p.EditType(commentType);
			}

			// The reported span is the smallest and largest row number in the range, whatever
			// order the range was walked in.
			return new Tuple<int, int>(rowNoRange.Min(), rowNoRange.Max());
		}

		/// <summary>
		/// アイテム間の内容を移動する
		/// </summary>
		/// <param name="from">移動元の行</param>
		/// <param name="to">移動先の行</param>
		private void MoveContents(Item from, Item to)
		{
			if (null == from || null == to)
			{
				return;
			}

			// Only the statement text, storage type and empty flag move; block ID, address and
			// parent stay with the row.
			to.EditStatement(from.Statement);
			to.EditType(from.Type);

			to.IsEmptyStatement = from.IsEmptyStatement;
		}
		#endregion GridModelCommonのPointer用生成関数


		/// <summary>
		/// 編集した内容を書き出します。
		/// </summary>
		/// <param name="writer">書き出し側</param>
		protected override WriteStatementNoteVisitor CreateWriteStatementNoteVisitor(StatementNoteWriter writer)
		{
			return new WriteStatementNoteVisitor(writer);
		}

		/// <summary>
		/// 書き込み用のルートアイテムを取得します。
		/// </summary>
		/// <returns>書き込み用のルートアイテム。</returns>
		protected override StatementNoteEditControl.Item GetRootItemForWrite()
		{
			// ビューアイテムが更新されている場合は、書き込み用アイテムに反映させる
			if (this.m_rootItem.Edited)
			{
				// TransferEdited is called on the write tree only when the grouped view tree
				// reports an edit; otherwise the write tree is returned as built in BuildRootItem.
				this.m_rootItemForWrite.TransferEdited();
			}
			return this.m_rootItemForWrite;
		}

		/// <summary>
		/// 状態による各部品の有効状態を設定します。
		/// </summary>
		internal override void SetButtonCondition()
		{
			bool updateResult = true;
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

		/// <summary>
		/// アイテムのジャンプ位置を取得します。
		/// </summary>
		/// <param name="bodyId">ウィンドウID</param>
		/// <returns>
		/// アイテムのジャンプ位置。アイテムにジャンプ位置情報が存在しない場合はnull。
		/// </returns>
		protected override CircuitShiftPos GetCurrentItemJumpPos(ulong bodyId)
		{
			StatementNoteEditControl.Item currentItem = this.GetItem(this.GetCurrentGridNo());
			JumpPos jumpPos = currentItem.GetJumpPos();

			// A row with a jump icon goes straight to a fixed position (column 4, row 0) inside
			// its block, without opening a model. Any other row goes to the view position of the
			// block origin (0, 0), resolved through a temporary view model that is opened and
			// closed around the conversion.
			if (currentItem.HasJumpPos == true)
			{
				return new CircuitShiftPos(jumpPos.BlockID, new GridPos(4, 0));
			}

			// View装っているが、実際にはi->j->k の形になっていることを補正する
			Id copyViewId = PlatformAdapter.StaticGenerateId();
			ModelManager manager = ModelManager.GetModelManager();
			_ModelManager_OpenModel(bodyId, copyViewId, m_platform, false);
			LadderViewModel viewModel = manager.GetLadderViewModel(copyViewId);

			BlockGridRowInfo blockInfo = this.m_viewModel.GetLadderBlockRow(jumpPos.BlockID);
			// Top and Bottom are inclusive, hence the + 1 in the row count.
			viewModel.LoadLadderBlock(blockInfo.Top, blockInfo.Bottom - blockInfo.Top + 1, Direction.DOWN, false, false);
			GridPos viewPos = viewModel.ConvertToViewPos(jumpPos.BlockID, new GridPos(0, 0));

			_ModelManager_CloseModel(bodyId, copyViewId);

			return new CircuitShiftPos(jumpPos.BlockID, viewPos);
		}

		/// <summary>
		/// コメントテキストチェック
		/// </summary>
		/// <returns>エラーの場合 false。</returns>
		internal override bool CheckStatementNoteError()
		{
			// Stops at the first row over the 5000-character limit. It shows the message, selects
			// and yellows the statement cell in grid row idx + 1 (row 0 being the header), and
			// returns false.
			StatementNoteInDlgCheck statementNoteCheck = new StatementNoteInDlgCheck(this.m_stringTable, StatementMaxLength, 0);
			StatementNoteInDlgCheck.StatementNoteInDlgCheckResult result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success;

			for (int idx = 0; idx < this.m_viewItems.Count; idx++)
			{
				StatementNoteEditControl.Item item = this.m_viewItems[idx];

				result = statementNoteCheck.CheckStringCount(item.Statement);
				if (result != StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
				{
					StatementNoteEditDlgErrorMessageBox(result);
					this.m_grid.Select(idx + 1, COL_STATEMENT, true);
					this.ChangeBackGroundColor(idx + 1, COL_STATEMENT, Color.Yellow);

					return false;
				}
			}

			return true;
		}

		protected override string StringCountsOverErrorMassage()
		{
			// The 5000-character limit is formatted into the message text.
			return string.Format(m_stringTable.GetString(GXW3StringID.LADDER_PI_STATEMENT_CHECK_ERR_1), StatementMaxLength);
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
			// GetCurrentItemJumpPos reaches the model manager only through these two virtual
			// wrappers, and only for rows without a jump icon.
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
		/// PIステートメント　アイテムクラス
		/// </summary>
		public class PIStatementItem : StatementNoteEditControl.StatementItem
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="PIStatementItem"/> class.
			/// </summary>
			/// <param name="blockID">親ブロックのIDを指定します。</param>
			/// <param name="statement">設定する文字列。</param>
			/// <param name="type">ステートメントタイプ。</param>
			/// <param name="address">ポインタのアドレス</param>
			public PIStatementItem(Id blockID, string statement, CommentStorageType type, long address)
				: base(blockID, statement, type)
			{
				// This is the grouping key used by BuildRootItem. MoveContents does not copy it,
				// so the address stays with its row when text moves.
				this.Address = address;
			}

			/// <summary>
			/// アドレス
			/// </summary>
			public long Address
			{
				get;
				set;
			}

			/// <summary>
			/// ジャンプ座標を取得します。
			/// </summary>
			/// <returns>ジャンプ座標。</returns>
			public override JumpPos GetJumpPos()
			{
				// The jump position names only the block; GetCurrentItemJumpPos supplies the cell
				// position itself.
				return new JumpPos(this.BlockID, null);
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
		/// ポインタアイテムクラス
		/// </summary>
		public class PointerItem : CompositeItem
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="PointerItem"/> class.
			/// </summary>
			/// <param name="pointer">ポインタ</param>
			public PointerItem(Pointer pointer)
				: base(null)
			{
				// The base is built with a null block ID, so the item is identified by its
				// pointer.
				this.Pointer = pointer;
			}

			/// <summary>
			/// ポインタの取得
			/// </summary>
			public Pointer Pointer
			{
				get;
				set;
			}

			/// <summary>
			/// キャプションを取得します。
			/// </summary>
			/// <returns>キャプションの文字列表現。</returns>
			/// <remarks>
			/// ポインタアイテムのキャプションは
			/// ポインタのモデルシンボル + ポインタのアドレス
			/// の文字列表現になります。
			/// </remarks>
			public override string GetCaption()
			{
				if (this.Pointer == null)
				{
					return string.Empty;
				}
				// ポインタのみ存在するデータの場合Variableが規定値（Device）ではない場合がある
				Device device = this.Pointer.Variable as Device;
				// For a Device, the caption is the symbol's text followed by the address; for
				// example, a symbol shown as X with address 12 gives X12. Any other variable uses
				// its own ToString. Pointers created in BuildRootItem always wrap a Device.
				return device != null ? device.Symbol.ToString() + device.Address.ToString() : this.Pointer.Variable.ToString();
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
