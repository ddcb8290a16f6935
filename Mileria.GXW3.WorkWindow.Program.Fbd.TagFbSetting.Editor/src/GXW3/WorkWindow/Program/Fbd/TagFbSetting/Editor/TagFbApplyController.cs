using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
	/// <summary>
	/// 摘要:
	///     適用に関する処理を行います。
	/// </summary>
	public class TagFbApplyController : IDisposable
	{
		/// <summary>抑止しているリソースが解放されているかどうかを表す値を取得します。</summary>
		private bool m_disposed;

		/// <summary>
		/// プラットフォームアダプタ
		/// </summary>
		private TagFbPlatformAdapter m_tagFbPlatformAdapter;

		/// <summary>
		/// タグ自動定義オプションコントローラ
		/// </summary>
		private ITagFbOptionController m_tagFbOptionController;

		/// <summary>
		/// タグ自動定義情報コントローラ
		/// </summary>
		private ITagFbInfoController m_tagFbInfoController;

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ指定）
		/// </summary>
		/// <param name="tagFbPlatformAdapter">プラットフォームアダプタ</param>
		/// <param name="tagFbOptionController">タグ自動定義オプションコントローラ</param>
		/// <param name="tagFbInfoController">タグ自動定義情報コントローラ</param>
		internal TagFbApplyController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbOptionController tagFbOptionController, ITagFbInfoController tagFbInfoController)
		{
			m_tagFbPlatformAdapter = tagFbPlatformAdapter;
			m_tagFbInfoController = tagFbInfoController;
			m_tagFbOptionController = tagFbOptionController;
		}

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ未指定）
		/// </summary>
		private TagFbApplyController()
		{
		}

		/// <summary>
		/// オブジェクト破棄用デストラクタ
		/// </summary>
		~TagFbApplyController()
		{
			// Only the disposed flag is set here; the three references are cleared only by the
			// public Dispose.
			Dispose(false);
		}

		/// <summary>
		/// 使用しているリソースを解放
		/// </summary>
		/// <param name="disposing">Disposeメソッドを呼び出してリソースを解放するかどうか</param>
		private void Dispose(bool disposing)
		{
			if (m_disposed == true)
			{
				return;
			}

			if (disposing == true)
			{
				m_tagFbPlatformAdapter = null;
				m_tagFbInfoController = null;
				m_tagFbOptionController = null;
			}

			m_disposed = true;
		}


		/// <summary>
		/// 使用しているリソースを解放
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel Initialize()
		{
			try
			{
				// Initialization succeeds as long as the setting element can be obtained; nothing
				// else is checked.
				if (m_tagFbPlatformAdapter.GetTagFbSettingElement() == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}

		/// <summary>
		/// 適用開始の処理
		/// </summary>
		/// <returns>適用処理開始の処理結果メッセージ</returns>
		internal TagFbResultModel BeginApply()
		{
			return new TagFbResultModel().SetBeginApplyData();
		}

		/// <summary>
		/// 適用の処理
		/// </summary>
		/// <param name="editorDataList">タグ自動定義編集一覧</param>
		/// <param name="needCompileAll">再コンパイルフラグ</param>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel Apply(List<TagFbExtendRowModel> editorDataList, bool needCompileAll)
		{
			// Obtained outside the try, so a failure here reaches the caller instead of becoming
			// an error result.
			BackgroundScheduler scheduler = m_tagFbPlatformAdapter.GetBackgroundScheduler();

			try
			{
				// The job registered under this key stays suspended for the whole apply. The
				// finally block resumes it on every exit, including early error returns and
				// exceptions.
				scheduler.SuspendRequest("Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework");

				TagFbResultModel resultTagFbResult = new TagFbResultModel();

				// 編集一覧の空のものを削除する
				editorDataList.RemoveAll(Row => Row.IsEmpty());

				// エンティティモデルから適用前データを取得
				ITagFbSetting elementITagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				// By this point empty rows have already been removed from the caller's own list,
				// even if an error is returned.
				if (elementITagFbSetting == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}
				List<TagFbExtendRowModel> applyDataList = null;
				resultTagFbResult = GetEntityApplyData(elementITagFbSetting, out applyDataList);
				// Returns before any global label is modified.
				if (resultTagFbResult.MessageID != GXW3StringID.Empty)
				{
					return resultTagFbResult;
				}

				// 変数ラベルの更新

				List<TagFbExtendRowModel> resultApplyDataList = null;
				TagFbGlobalLabelModifier tagFbGlobalLabelModifier = new TagFbGlobalLabelModifier(m_tagFbPlatformAdapter, m_tagFbInfoController);
				resultTagFbResult = tagFbGlobalLabelModifier.Apply(editorDataList,
						applyDataList,
						needCompileAll,
						out resultApplyDataList);

				// タグ自動定義設定のエンティティ オブジェクトの適用データに反映
				SetEntityApplyData(elementITagFbSetting, resultApplyDataList);

				// 下位処理が正常に終了できなかったら
				if (resultTagFbResult.MessageID != GXW3StringID.Empty)
				{
					// The apply data was already written to the entity above, so it matches what
					// the modifier returned even on error. Only the editor data update is skipped.
					// A null output list would make that write throw and end in the generic error.
					return resultTagFbResult;
				}

				// タグ自動定義設定のエンティティ オブジェクトの編集データに反映
				resultTagFbResult = SetEntityEditorData(elementITagFbSetting, resultApplyDataList);

				return resultTagFbResult;
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
			finally
			{
				scheduler.ResumeRequest("Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework");
			}
		}

		/// <summary>
		/// 適用終了の処理
		/// </summary>
		/// <returns>適用処理終了の処理結果メッセージ
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel AfterApply()
		{
			return new TagFbResultModel().SetAfterApplyData();
		}

		/// <summary>
		/// タグ自動定義設定のエンティティ オブジェクトから 適用データを取得
		/// </summary>
		/// <param name="elementITagFbSetting">タグ自動定義設定のエンティティ オブジェクト</param>
		/// <returns>適用データ取得の処理結果メッセージ
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		private TagFbResultModel GetEntityApplyData(ITagFbSetting elementITagFbSetting, out List<TagFbExtendRowModel> applyDataList)
		{
			applyDataList = TagFbUtilities.GetApplyData(elementITagFbSetting, m_tagFbInfoController, m_tagFbOptionController);
			if (applyDataList == null)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
			return new TagFbResultModel();
		}

		/// <summary>
		/// タグ自動定義設定のエンティティ オブジェクトの適用データに反映
		/// </summary>
		/// <param name="elementITagFbSetting">タグ自動定義設定のエンティティ オブジェクト</param>
		/// <param name="resultApplyDataList">適用後のデータ</param>
		private void SetEntityApplyData(ITagFbSetting elementITagFbSetting, List<TagFbExtendRowModel> resultApplyDataList)
		{
			// Each row is stored as its base TagFbRowModel in a new list.
			elementITagFbSetting.SetTagFbSettingApplyRows(resultApplyDataList.ConvertAll<TagFbRowModel>(row => (TagFbRowModel)row));
		}

		/// <summary>
		/// タグ自動定義設定のエンティティ オブジェクトの編集データに反映
		/// </summary>
		/// <param name="elementITagFbSetting">タグ自動定義設定のエンティティ オブジェクト</param>
		/// <param name="resultApplyDataList">適用後のデータ</param>
		private TagFbResultModel SetEntityEditorData(ITagFbSetting elementITagFbSetting, List<TagFbExtendRowModel> resultApplyDataList)
		{
			// タグ自動定義設定のエンティティ オブジェクトの適用前データを取得
			List<TagFbRowModel> editorDataList = null;
			// The first MaxTagFB entries are the fixed rows. The removal below assumes at least
			// that many are returned; otherwise it throws and Apply reports the generic error.
			if (elementITagFbSetting.GetTagFbSettingAllRows(true, out editorDataList) != true)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}

			// 最大行数(固定行)
			int maxTagFB = m_tagFbOptionController.MaxTagFB;

			// 編集データの最大行数(固定行)を削除する
			editorDataList.RemoveRange(0, maxTagFB);

			// 編集データにある適用名と適用FB名を削除する
			foreach (TagFbRowModel row in editorDataList)
			{
				// Rows after the fixed block keep their data but lose their apply names. Only rows
				// taken from the apply result carry apply names.
				row.ClearApplyName();
			}

			// 編集データを挿入して上書きする
			editorDataList.InsertRange(0, resultApplyDataList);

			// 行番号が 1 ～ 最大行数(固定行)のいずれか存在しない場合、行データを追加する
			for (int count = 1; count <= maxTagFB; count++)
			{
				// Row numbers 1..MaxTagFB are filled in ascending order at index count - 1, which
				// keeps the fixed block ordered when the applied rows are sorted. Example:
				// MaxTagFB 3 with applied rows 1 and 3 gives [1, 3, ...]; count 2 inserts at index
				// 1, giving [1, 2, 3, ...].
				if (editorDataList.Exists(row => (int)row.RowNo == count) == false)
				{
					editorDataList.Insert(count - 1, new TagFbRowModel((uint)count));
				}
			}

			// タグ自動定義設定のエンティティ オブジェクトの編集データに反映する
			elementITagFbSetting.SetTagFbSettingRows(editorDataList);

			return new TagFbResultModel();
		}
	}
}
