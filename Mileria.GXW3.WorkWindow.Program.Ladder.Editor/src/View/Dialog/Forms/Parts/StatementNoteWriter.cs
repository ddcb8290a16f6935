using System.Diagnostics.CodeAnalysis;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	using System.Collections.Generic;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.Domain.Managed.Lang;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Standard.Managed;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
	using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

	/// <summary>
	/// ラダー文ラダー注釈編集における、操作実行ビジター
	/// </summary>
	internal class StatementNoteWriter
	{
		#region フィールド

		/// <summary>
		/// ラダー操作オブジェクト
		/// </summary>
		protected LadderProcessor m_proc;
		/// <summary>
		/// 進捗を通知するデリゲート
		/// </summary>
		protected System.Action m_progressAction;

		#endregion

		#region コンストラクター

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="processor">ラダー操作オブジェクト</param>
		/// <param name="progress">進捗を通知するデリゲート</param>
		internal StatementNoteWriter(LadderProcessor processor, System.Action progress)
		{
			// Every operation below delegates to this processor, so a null processor fails on the
			// first call.
			m_proc = processor;
			// May be null; UpdateProgress checks for that before calling it.
			m_progressAction = progress;
		}
		
		#endregion

		#region メソッド

		/// <summary>
		/// 書き込み開始処理を行います。
		/// </summary>
		/// <param name="originator">アンドゥ・リドゥメメント発行オブジェクト</param>
		internal void BeginWrite(ILadderUndoRedoMementoOriginator originator)
		{
			// The undo caption is read from the string table on each call, so the undo entry shows
			// text in the current language.
			string undoCaption = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.R055001);
			// Opens the undo transaction that the InTransaction calls below join; EndWrite must be
			// called with the same originator to close it.
			m_proc.BeginTransaction(undoCaption, originator);
		}
		/// <summary>
		/// 書き込み終了処理を行います。
		/// </summary>
		/// <param name="originator">アンドゥ・リドゥメメント発行オブジェクト</param>
		/// <param name="isUndo">undoかどうか</param>
		internal void EndWrite(ILadderUndoRedoMementoOriginator originator, bool isUndo)
		{
			// isUndo is passed through to the processor unchanged, which decides how the memento
			// is recorded.
			m_proc.EndTransaction(originator, isUndo);
		}

		/// <summary>
		/// ラダーのビューをロードし、ビューを取得する
		/// </summary>
		/// <returns>ロードしたビューを生成するBlockDataの参照配列</returns>
		internal BlockRowInfo[] LoadLadderModel()
		{
			return m_proc.LoadLadderBlock();
		}

		/// <summary>
		/// ラダー文の表示状態を設定する
		/// </summary>
		/// <param name="isStatementVisible">設定する表示状態</param>
		internal void SetStatementVisible(bool isStatementVisible)
		{
			m_proc.SetStatementVisible(isStatementVisible);
		}

		/// <summary>
		/// ラダー文の表示状態を取得する
		/// </summary>
		/// <returns>ラダー文の表示状態</returns>
		internal bool GetStatementVisible()
		{
			return m_proc.GetStatementVisible();
		}

		/// <summary>
		/// ラダー注釈の表示状態を設定する
		/// </summary>
		/// <param name="isNoteVisible">設定する表示状態</param>
		internal void SetNoteVisible(bool isNoteVisible)
		{
			m_proc.SetNoteVisible(isNoteVisible);
		}
		/// <summary>
		/// ラダー注釈の表示状態を取得する
		/// </summary>
		/// <returns>ラダー注釈の表示状態</returns>
		internal bool GetNoteVisible()
		{
			return m_proc.GetNoteVisible();
		}

		/// <summary>
		/// スコープを設定する
		/// </summary>
		/// <param name="blockId">設定するBlockのID</param>
		internal void SetPosScope(Id blockId)
		{
			m_proc.SetPosScope(blockId);
		}
		internal Id GetScopeBlockId()
		{
			return m_proc.GetScopeBlockId();
		}

		/// <summary>
		/// ラダーのビューをアンロードする
		/// </summary>
		internal void UnloadLadderModel()
		{
			m_proc.UnloadLadderBlock();
		}

		/// <summary>
		/// すべてのラダー文を削除する
		/// </summary>
		internal void RemoveAllLineStatement()
		{
			// Deletes every line statement within the open transaction; the visitor calls it only
			// when a root item has no difference enumerator.
			m_proc.DeleteAllStatementBlockInTransaction();
		}

		/// <summary>
		/// ラダー文Blockを挿入する
		/// </summary>
		/// <param name="blockId">挿入先のBlockのId</param>
		/// <param name="statementText">ラダーの文定義</param>
		/// <param name="type">ラダー文の保存形式</param>
		/// <returns>Suceededの戻り値</returns>
		internal bool InsertLineStatement(Id blockId, string statementText, CommentStorageType type)
		{
			// A new GuidId is made on every call, so inserting the same text twice gives two
			// statements with different ids.
			var statement = new Statement(new GuidId(), statementText, type);
			return m_proc.CreateStatementInTransaction(blockId, statement);
		}
		/// <summary>
		/// ラダー文Blockを削除する
		/// </summary>
		/// <param name="blockId">削除するBlockのId</param>
		/// <returns>Suceededの戻り値</returns>
		internal bool RemoveLineStatement(Id blockId)
		{
			return m_proc.DeleteStatementInTransaction(blockId);
		}
		/// <summary>
		/// ラダー文定義文字列・保存形式を設定する
		/// </summary>
		/// <param name="blockId">設定するBlockのId</param>
		/// <param name="statementText">ラダーの文定義文字列</param>
		/// <param name="type">格納形式の<see cref="CommentStorageType"/></param>
		/// <returns>すべてのBlockへ設定できたらtrue</returns>
		internal bool SetLineStatement(Id blockId, string statementText, CommentStorageType type)
		{
			// Uses the same create call as InsertLineStatement; setting replaces the block's
			// statement with a new one that has a fresh id rather than editing it in place.
			var statement = new Statement(new GuidId(), statementText, type);
			return m_proc.CreateStatementInTransaction(blockId, statement);
		}

		/// <summary>
		/// Pポインター文定義文字列・保存形式を設定する
		/// </summary>
		/// <param name="blockId">設定するBlockのId</param>
		/// <param name="statementText">Pポインター文定義文字列</param>
		/// <param name="type">格納形式の<see cref="CommentStorageType"/></param>
		/// <returns>正しく設定できたらtrue</returns>
		internal bool SetPIStatement(Id blockId, string statementText, CommentStorageType type)
		{
			PIStatement pis = null;
			// Null or empty text passes a null statement to the processor, which is how a pointer
			// statement is cleared.
			if (!string.IsNullOrEmpty(statementText))
			{
				pis = new PIStatement(statementText, type);
			}
			return m_proc.CreatePIStatementInTransaction(blockId, pis);
		}

		/// <summary>
		/// ラダー注釈定義文字列・保存形式を設定する
		/// </summary>
		/// <param name="blockId">設定するBlockのId</param>
		/// <param name="viewPos">設定するLineのビュー位置</param>
		/// <param name="noteText">ラダー注釈定義文字列</param>
		/// <param name="type">格納形式の<see cref="CommentStorageType"/></param>
		/// <returns>正しく設定できたらtrue</returns>
		internal bool SetNote(Id blockId, GridPos viewPos, string noteText, CommentStorageType type)
		{
			Note note = null;
			// Null or empty text passes a null note, so an emptied note box clears the note rather
			// than storing an empty one.
			if (!string.IsNullOrEmpty(noteText))
			{
				note = new Note(noteText, type);
			}
			return m_proc.CreateNoteInTransaction(blockId, viewPos, note);
		}

		/// <summary>
		/// 空白のCircuitBlockを挿入する
		/// </summary>
		/// <param name="blockId">挿入先のBlockのId</param>
		/// <param name="insertBlockId">挿入した空白CircuitBlockのId</param>
		/// <returns>Failedの戻り値</returns>
		internal bool InsertBlankCircuitBlock(Id blockId, out Id insertBlockId)
		{
			// insertBlockId receives the id of the new blank block; callers carry on with that id,
			// not the one passed in.
			return m_proc.InsertBlankCircuitBlockInTransaction(blockId, out insertBlockId);
		}
		/// <summary>
		/// 進捗を通知する
		/// </summary>
		internal void UpdateProgress()
		{
			// The progress delegate is optional.
			if (m_progressAction != null)
			{
				m_progressAction();
			}
		}

		/// <summary>
		/// 折り返し行関係作成対象リストから折り返し行関係を作成する
		/// </summary>
		/// <param name="bindCandidateBlockList">折り返し行関係作成対象リスト</param>
		internal void BindCircuitBlockForWrap(Dictionary<Id, bool> bindCandidateBlockList)
		{
			m_proc.BindCircuitBlockForWrap(bindCandidateBlockList);
		}

		#endregion
	}
}
