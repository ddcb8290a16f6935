/*
 * Walks the dialog's item tree and writes each item's statement or note through a
 * StatementNoteWriter. Completed is the success flag that most visits set and that each parent
 * checks. VisitChildren marks each child Committed once it is written and stops at the first child
 * that leaves Completed false, so a repeated walk skips what already succeeded. Items not marked
 * Edited are counted as done without writing. PointerItem and NoteItem visits write nothing.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	using System.Diagnostics.CodeAnalysis;
	using System.Collections.Generic;
	using Mileria.GXW3.Domain.Managed.Lang;

	/// <summary>
	/// ラダー文ラダー注釈の項目の編集済か否かに従って書き込みを行うVisitor
	/// </summary>
	internal class WriteStatementNoteVisitor : StatementNoteVisitor
	{
		/// <summary>
		/// 項目を反復処理するための列挙子を取得する方法
		/// </summary>
		/// <param name="enumerator">項目列挙子</param>
		/// <returns>列挙が終了していればtrue、それ以外はfalse。</returns>
		protected delegate bool GetEnumerator(out IEnumerator<StatementNoteEditControl.Item> enumerator);

		#region フィールド

		/// <summary>
		/// ラダー文ラダー注釈価格納用のオブジェクト
		/// </summary>
		protected StatementNoteWriter m_writer;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="writer">ラダー文ラダー注釈価格納用のオブジェクト</param>
		internal WriteStatementNoteVisitor(StatementNoteWriter writer)
		{
			m_writer = writer;
			// Most visits overwrite this flag, so it reflects only the latest write.
			Completed = false;
		}

		internal protected bool Completed { get; protected set; }

		#endregion

		#region メソッド

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(StatementNoteEditControl.RootItem item)
		{
			var procure = new System.Action( () =>
			{
				VisitChildrenContinued(item);
			});

			DoIsEdited(item, procure);
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(LineStatementEditControl.LineStatementRootItem item)
		{
			var procure = new System.Action(() =>
			{
				// With no differential enumerator, every existing line statement is deleted first.
				// VisitChildrenContinued then falls back to the full enumerator, so all statements
				// are rewritten from scratch.
				if (item.GetWriteEnumerator(false) == null)
				{
					m_writer.RemoveAllLineStatement();
				}
				VisitChildrenContinued(item);
			});

			DoIsEdited(item, procure);
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(StatementNoteEditControl.StepItem item)
		{
			// The step's own Edited flag is ignored here; its children decide what gets written.
			VisitAllChildren(item);
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(LineStatementEditControl.EndStepItem item)
		{
			var procure = new System.Action(() =>
			{
				// A statement after the end step needs a block to live in. A blank circuit block
				// is inserted at the end step's block, and the item is repointed to it before its
				// children are written.
				if (item.HasStatement())
				{
					Id blockId; // Newly Inserted BlockId
					m_writer.InsertBlankCircuitBlock(item.BlockID, out blockId);
					item.BlockID = blockId;

					// The cast routes the children through the StepItem overload, or through a
					// subclass override of it.
					Visit((StatementNoteEditControl.StepItem)item);
				}
			});

			DoIsEdited(item, procure);

		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(PIStatementEditControl.PointerItem item)
		{
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(NoteEditControl.NoteStepItem item)
		{
			var procure = new System.Action(() =>
			{
				// Empty text makes the writer pass a null Note for this view position.
				Completed=(m_writer.SetNote(item.BlockID, item.ViewPos, item.Statement, item.Type));
			});

			DoIsEdited(item, procure);
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(LineStatementEditControl.LineStatementItem item)
		{
			// An empty statement needs no insert and counts as success. Any other text goes into
			// the parent's block.
			if (string.IsNullOrEmpty(item.Statement))
			{
				Completed=(true);
			}
			else
			{
				Completed=(m_writer.InsertLineStatement(item.Parent.BlockID, item.Statement, item.Type));
			}
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(PIStatementEditControl.PIStatementItem item)
		{
			// The write is skipped only when the parent is unedited and this item already matches
			// the parent's head in both text and type. Otherwise the head's text and type are
			// written to this item's block, so pointer items under one parent all take the head's
			// values.
			if (!item.Parent.Edited &&
				item.Parent.GetHead().Statement == item.Statement && item.Parent.GetHead().Type == item.Type)
			{
				Completed=(true);
			}
			else
			{
				Completed=(m_writer.SetPIStatement(item.BlockID, item.Parent.GetHead().Statement, item.Parent.GetHead().Type));
			}
		}

		/// <summary>
		/// 項目を訪れます。
		/// </summary>
		/// <param name="item">訪れ先の項目</param>
		internal override void Visit(NoteEditControl.NoteItem item)
		{
		}

		/// <summary>
		/// すべての子項目を訪れます。
		/// </summary>
		/// <param name="item">訪れるすべての子項目の親項目</param>
		protected void VisitAllChildren(StatementNoteEditControl.Item item)
		{
			VisitChildren(item, (out IEnumerator<StatementNoteEditControl.Item> it) =>
			{
				// A null enumerator returns false, and VisitChildren then finds nothing to visit.
				it = item.GetEnumerator();
				if (it == null) { return false; }
				// Advancing here puts the loop on the first child; an empty list reports finished
				// at once.
				return (!it.MoveNext());
			}, () =>
			{
			});
		}

		/// <summary>
		/// 子項目を訪れます。
		/// </summary>
		/// <param name="item">訪れる子項目の親項目</param>
		protected void VisitChildrenContinued(StatementNoteEditControl.RootItem item)
		{
			VisitChildren(item, (out IEnumerator<StatementNoteEditControl.Item> it) =>
			{
				// When the differential enumerator exists, it is returned as is and not advanced
				// here.
				it = item.GetWriteEnumerator(false);

				bool existsWriteOnce = false; // 列挙が終了したか否か

				// 差分書き込み項目の列挙子を取得できたか否かを判定
				if (it == null)
				{
					it = item.GetWriteEnumerator(true);

					// The full enumerator is advanced once; an empty one reports finished
					// immediately.
					existsWriteOnce = !it.MoveNext();
				}
				return (existsWriteOnce);
			}, () =>
			{
				// Progress moves by one per committed child, both on the item and through the
				// writer's callback.
				item.IncreaseProgress(1);

				m_writer.UpdateProgress();
			});
		}


		/// <summary>
		/// 子項目を訪れます。
		/// </summary>
		/// <param name="item">訪れる子項目の親項目</param>
		/// <param name="getEnumerator">項目列挙子の取得方法</param>
		/// <param name="progressAction">進捗を知らせるデリゲート</param>
		protected void VisitChildren(StatementNoteEditControl.Item item, GetEnumerator getEnumerator, System.Action progressAction)
		{
			// An already committed parent counts as fully written.
			if (item.Committed)
			{
				Completed=(true);
				return;
			}
			IEnumerator<StatementNoteEditControl.Item> it;

			bool isFinished = getEnumerator(out it);

			// With no enumerator, the parent stays uncommitted and Completed is left unchanged.
			if (it == null)
			{
				return;
			}

			while (!isFinished)
			{
				// Children committed by an earlier walk count as success and are skipped without
				// reporting progress.
				if (it.Current.Committed)
				{
					Completed=(true);
					isFinished = !it.MoveNext(); // カレント項目はスキップ
					continue;
				}

				it.Current.Accept(this);
				// A failed child stops the walk, so both it and the parent stay uncommitted and
				// the caller sees Completed false.
				if (!Completed)
				{
					break;
				}

				// A child is committed only after it succeeds, so a retry starts from the failed
				// child.
				it.Current.Committed = true;
				progressAction();

				isFinished = !it.MoveNext();
			}

			// A break leaves isFinished false, so the parent is committed only when every child
			// was written or skipped.
			if (isFinished)
				item.Committed = true;
		}

		/// <summary>
		/// 編集したかどうかを調べた上で行う処理を指定します。
		/// </summary>
		/// <param name="item">対象の項目</param>
		/// <param name="doAction">編集したかどうか調べた後に行う処理</param>
		protected void DoIsEdited(StatementNoteEditControl.Item item, System.Action doAction)
		{
			// Unedited items count as written without touching the document.
			if (!item.Edited)
			{
				Completed= true;
				return;
			}
			doAction.Invoke();
		}

		#endregion
	}
}
