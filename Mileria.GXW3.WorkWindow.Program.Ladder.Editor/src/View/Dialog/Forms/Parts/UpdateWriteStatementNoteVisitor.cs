/*
 * Variant of WriteStatementNoteVisitor that skips unedited items and updates line statements in
 * place. A non-empty statement is set on its block, and an empty one removes it. Line-statement
 * roots are visited like plain roots, so the base's delete-all step never runs.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	/// <summary>
	/// ラダー文ラダー注釈の項目の編集済か否かに従って書き込みを行うVisitor
	/// </summary>
	internal class UpdateWriteStatementNoteVisitor : WriteStatementNoteVisitor
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="writer">ラダー文ラダー注釈価格納用のオブジェクト</param>
		internal UpdateWriteStatementNoteVisitor(StatementNoteWriter writer)
			: base(writer)
		{
		}
		/// <summary>
		/// アイテムを訪れます。
		/// </summary>
		/// <param name="item">訪れ先のアイテム</param>
		internal override void Visit(LineStatementEditControl.LineStatementRootItem item)
		{
			// The cast selects the RootItem overload, bypassing the base's removal of all line
			// statements.
			Visit((StatementNoteEditControl.RootItem)item);
		}

		/// <summary>
		/// アイテムを訪れます。
		/// </summary>
		/// <param name="item">訪れ先のアイテム</param>
		internal override void Visit(StatementNoteEditControl.StepItem item)
		{
			// Unlike the base, an unedited step is skipped and counts as completed.
			DoIsEdited(item, () =>
			{
				VisitAllChildren(item);
			});
		}

		/// <summary>
		/// アイテムを訪れます。
		/// </summary>
		/// <param name="item">訪れ先のアイテム</param>
		internal override void Visit(LineStatementEditControl.LineStatementItem item)
		{
			DoIsEdited(item, () =>
			{
				if (item.BlockID != null)
				{
					if (!string.IsNullOrEmpty(item.Statement))
					{
						Completed=(m_writer.SetLineStatement(item.BlockID, item.Statement, item.Type));
					}
					else
					{
						Completed=(m_writer.RemoveLineStatement(item.BlockID));
					}
				}
				else // 混合状態は変更しない
				{
					// Without a block ID the base rule applies: empty text succeeds, otherwise the
					// text is inserted into the parent's block.
					base.Visit(item);
				}
			});
		}
	}
}
