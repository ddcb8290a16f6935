/*
 * Validates edited tag auto-definition rows and compares them with the applied data ahead of an
 * online program change. Check drops empty rows. It merges each remaining row's own Validate
 * result with label-name, length-limit, tag FB and duplicate checks, and keeps only the rows that
 * fail. It then picks the dialog message from the apply flag and the error count.
 * CheckOnlineProgramChange loads the applied rows through TagFbUtilities.GetApplyData and flags
 * edited rows whose names now sit on a different row number, or whose type or FB differs. Both
 * public checks turn any exception into the exception-error message on the result they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
	/// <summary>
	/// 摘要:
	///     チェック/適用に関する処理を行います。
	/// </summary>
	public class TagFbCheckController : IDisposable
	{
		/// <summary>抑止しているリソースが解放されているかどうかを表す値を取得します。</summary>
		private bool m_disposed;

		/// <summary>
		/// プラットフォームアダプタ
		/// </summary>
		private TagFbPlatformAdapter m_tagFbPlatformAdapter;

		/// <summary>
		/// タグ自動定義情報コントローラ
		/// </summary>
		private ITagFbInfoController m_tagFbInfoController;

		/// <summary>
		/// タグ自動定義オプションコントローラ
		/// </summary>
		private ITagFbOptionController m_tagFbOptionController;

		/// <summary>
		/// ラベル属性でチェックする、ラベルに使用できる最大文字数(半角文字数（オプション変更後のタグ名の文字数上限）)
		/// </summary>
		private static readonly int MAX_LENGTH_TAG_NAME = 32;

		/// <summary>
		/// ラベル属性でチェックする、コメントに使用できる最大文字数(半角文字数（オプション変更後のコメントの文字数上限）)
		/// </summary>
		private static readonly int MAX_LENGTH_COMMENT = 64;

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ指定）
		/// </summary>
		/// <param name="tagFbPlatformAdapter">プラットフォームアダプタ</param>
		/// <param name="tagFbOptionController">タグ自動定義オプションコントローラ</param>
		/// <param name="tagFbInfoController">タグ自動定義情報コントローラ</param>
		internal TagFbCheckController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbOptionController tagFbOptionController, ITagFbInfoController tagFbInfoController)
		{
			// The references are shared with the other controllers and are not owned here; Dispose
			// only drops them.
			m_tagFbPlatformAdapter = tagFbPlatformAdapter;
			m_tagFbInfoController = tagFbInfoController;
			m_tagFbOptionController = tagFbOptionController;
		}

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ未指定）
		/// </summary>
		private TagFbCheckController()
		{
		}

		/// <summary>
		/// オブジェクト破棄用デストラクタ
		/// </summary>
		~TagFbCheckController()
		{
			// The finalizer passes false so that only the disposed flag is set.
			Dispose(false);
		}

		/// <summary>
		/// 使用しているリソースを解放
		/// </summary>
		/// <param name="disposing">Disposeメソッドを呼び出してリソースを解放するかどうか</param>
		private void Dispose(bool disposing)
		{
			// A repeated Dispose returns at once.
			if (m_disposed == true)
			{
				return;
			}

			if (disposing == true)
			{
				// After this, every check method would fail on a null reference, so all checks
				// must run before Dispose.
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
			// Finalization is suppressed because cleanup is already complete.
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
			// Initialize only verifies that a checker controller can be obtained, because
			// CheckLabelName depends on it.
			try
			{
				// 初期化に失敗する時
				if (m_tagFbPlatformAdapter.GetCheckerController() == null)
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
		/// チェックの処理
		/// </summary>
		/// <param name="tagFbExtendRowList">タグ自動定義拡張行のリスト</param>
		/// <param name="isApply">適用フラグ</param>
		/// <returns>処理結果
		/// チェック成功 => successIsError == false（MessageID == Empty(TagFbResultModel.MessageBoxIcon.Information), TargetName == Empty）
		/// チェック失敗 => successIsError == true（MessageID, TargetName != Empty）
		/// </returns>
		internal TagFbCheckResultModel Check(List<TagFbExtendRowModel> tagFbExtendRowList, bool isApply)
		{
			TagFbCheckResultModel resultTagFbCheckResult = new TagFbCheckResultModel();

			try
			{
				// 編集一覧の空のものを除外する
				List<TagFbExtendRowModel> checkList = tagFbExtendRowList.FindAll(extendRow => !extendRow.IsEmpty());

				// Only non-empty rows are validated, but duplicate detection below still receives
				// the full list.
				foreach (TagFbExtendRowModel rowData in checkList)
				{
					// The row's own validation result is the base, and each further check's result
					// is added to it.
					TagFbCheckResultRowModel result = rowData.Validate();
					result.AddResult(CheckLabelName(rowData.TagName));

					// The byte-length limits apply only when the option to limit the character
					// count is on.
					if (m_tagFbOptionController.LimitToNumberOfCharacters)
					{
						result.AddResult(CheckLimitToNumberOfCharacters(rowData.TagName, rowData.Comment));
					}

					result.AddResult(CheckExistTagFbInfo(rowData.TagFb));
					result.AddResult(CheckLabelNameDuplicate(rowData, tagFbExtendRowList));

					// Only failing rows are collected; for example, five rows with two failures
					// give a list of two entries.
					if (result.IsSuccess() == false)
					{
						resultTagFbCheckResult.TagFbCheckResultList.Add(result);
					}
				}

				// During apply the finished message is always used, even with no errors; only a
				// plain check with no errors gets the information dialog below.
				if (isApply == true || resultTagFbCheckResult.TagFbCheckResultList.Count > 0)
				{
					// 適用時、またはチェックエラーがある場合
					resultTagFbCheckResult.TagFbResultModel.MessageID = GXW3StringID.MSID_CHECK_FINISHED_DIALOG_MESSAGE1;
				}
				else
				{
					//すべての行がチェックエラーなしの場合
					resultTagFbCheckResult.TagFbResultModel.IconID = TagFbResultModel.MessageBoxIcon.Information;
					resultTagFbCheckResult.TagFbResultModel.ButtonsID = TagFbResultModel.MessageBoxButtons.OK;
					resultTagFbCheckResult.TagFbResultModel.ButtonsFocusID = TagFbResultModel.MessageBoxDefaultButton.Button1;
					// Icon, buttons and default focus are set together so the caller can show an
					// OK-only information box.
					resultTagFbCheckResult.TagFbResultModel.MessageID = GXW3StringID.MSID_CHECK_STEPS_DIALOG_MESSAGE;
				}

				return resultTagFbCheckResult;
			}
			catch (Exception)
			{
				// The list may already hold rows gathered before the exception; only the message
				// is replaced.
				resultTagFbCheckResult.TagFbResultModel.SetExceptionErrorData();
				return resultTagFbCheckResult;
			}
		}

		/// <summary>
		/// オンラインプログラム変更のチェックの処理
		/// </summary>
		/// <param name="tagFbExtendRowList">タグ自動定義拡張行のリスト</param>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbCheckResultModel CheckOnlineProgramChange(List<TagFbExtendRowModel> tagFbExtendRowList)
		{
			TagFbCheckResultModel resultTagFbCheckResult = new TagFbCheckResultModel();

			try
			{
				// エンティティモデルから適用前データを取得
				Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.ITagFbSetting entityTagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				if (entityTagFbSetting == null)
				{
					resultTagFbCheckResult.TagFbResultModel.SetExceptionErrorData();
					return resultTagFbCheckResult;
				}
				// GetApplyData signals failure by returning null rather than throwing.
				List<TagFbExtendRowModel> applyDataList = TagFbUtilities.GetApplyData(entityTagFbSetting, m_tagFbInfoController, m_tagFbOptionController);

				// オンラインチェック失敗情報の取得
				if (applyDataList == null)
				{
					resultTagFbCheckResult.TagFbResultModel.SetExceptionErrorData();
					return resultTagFbCheckResult;
				}
				foreach (TagFbExtendRowModel applyData in applyDataList)
				{
					// The tag name is matched case-insensitively, so an applied name "Tank1" on
					// row 3 matches an edited "TANK1" on row 5, and row 5 is flagged with both
					// flags false.
					TagFbExtendRowModel registDataFromTagName = tagFbExtendRowList.Find(x => x.TagName.Equals(applyData.ApplyName, StringComparison.OrdinalIgnoreCase));
					if ((registDataFromTagName != null) && (registDataFromTagName.RowNo != applyData.RowNo))
					{
						resultTagFbCheckResult.TagFbCheckResultList.Add(new TagFbCheckResultRowModel() { RowNo = registDataFromTagName.RowNo, ResultCheckTagName = false, ResultCheckTagFb = false });
					}

					// The apply-name match is ordinal and case-sensitive, unlike the tag-name
					// match above.
					TagFbExtendRowModel registDataFromApplyName = tagFbExtendRowList.Find(x => x.ApplyName == applyData.ApplyName);
					if (registDataFromApplyName != null)
					{
						// An apply name that has moved to another row number is flagged with both
						// flags false.
						if (registDataFromApplyName.RowNo != applyData.RowNo)
						{
							resultTagFbCheckResult.TagFbCheckResultList.Add(new TagFbCheckResultRowModel() { RowNo = registDataFromApplyName.RowNo, ResultCheckTagName = false, ResultCheckTagFb = false });
						}

						//-----------------------
						// タグ種別と自動定義
						//-----------------------
						if ((registDataFromApplyName.TagType != applyData.TagType) || (registDataFromApplyName.TagFb != applyData.TagFb))
						{
							// When the row matches but its tag type or tag FB differs, only the
							// tag FB flag is set to false.
							resultTagFbCheckResult.TagFbCheckResultList.Add(new TagFbCheckResultRowModel() { RowNo = registDataFromApplyName.RowNo, ResultCheckTagName = true, ResultCheckTagFb = false });
						}
					}
				}

				// One row can be added several times; any entry at all switches the message to the
				// online program change error.
				if (0 < resultTagFbCheckResult.TagFbCheckResultList.Count)
				{
					resultTagFbCheckResult.TagFbResultModel.SetApplyCheckOnlineProgramChangeErrorData();
				}

				return resultTagFbCheckResult;
			}
			catch (Exception)
			{
				resultTagFbCheckResult.TagFbResultModel.SetExceptionErrorData();
				return resultTagFbCheckResult;
			}
		}

		/// <summary>
		///     ラベル名を検証します。
		/// </summary>
		/// <param name="tagName">タグ名</param>
		/// <returns>ラベル名の検証結果を TagFbCheckResultRowModel で返します。</returns>
		private TagFbCheckResultRowModel CheckLabelName(String tagName)
		{
			// Label syntax is decided by the checker controller, not here.
			Mileria.GXW3.Controller.Checker.Managed.ICheckerController checkerController = m_tagFbPlatformAdapter.GetCheckerController();

			bool isCorrect = checkerController.CheckLabelName(tagName);

			// RefLDが使われていたらエラー
			if (isCorrect)
			{
				// A name accepted by the checker is still rejected when the checker reports it as
				// a RefLD label name.
				isCorrect = checkerController.IsTagFbRefLabelName(tagName) ? false : true;
			}

			// タグ名の末尾にアンダーバーオプションがONの場合は、さらに入力された名前がアンダーバー単体でないことをチェック
			if (isCorrect && m_tagFbOptionController.RemoveUnderscoreOfTagName)
			{
				// With trailing-underscore removal on, a lone "_" would leave an empty name, so it
				// is rejected.
				isCorrect = "_" != tagName;
			}

			// ラベル属性はチェックエラーのみ処理対象
			TagFbCheckResultRowModel result = new TagFbCheckResultRowModel(isCorrect, true, true);

			// Only the first flag, for the tag name, can be false; the other two are always true.
			return result;
		}

		/// <summary>
		/// 自動定義生成情報存在チェック
		/// </summary>
		/// <param name="tagFb">タグ自動定義名</param>
		/// <returns>処理結果</returns>
		private TagFbCheckResultRowModel CheckExistTagFbInfo(String tagFb)
		{
			// Only the tag FB flag varies, depending on whether the info controller knows the type
			// name.
			return new TagFbCheckResultRowModel(true, m_tagFbInfoController.IsTagFbInfoType(tagFb), true);
		}

		/// <summary>
		/// ラベル名称の重複チェック
		/// </summary>
		/// <param name="targetTagFbExtendRow">目標拡張行データ</param>
		/// <param name="tagFbExtendRowList">拡張行一覧</param>
		/// <returns>結果</returns>
		private TagFbCheckResultRowModel CheckLabelNameDuplicate(TagFbExtendRowModel targetTagFbExtendRow, List<TagFbExtendRowModel> tagFbExtendRowList)
		{
			// 正常に処理を終了したらTRUE
			TagFbCheckResultRowModel result = new TagFbCheckResultRowModel();

			// 重複判定が「TRUE」の場合
			if (m_tagFbPlatformAdapter.GetTagFbSettingElement().CheckDuplicateLabelName(targetTagFbExtendRow))
			{
				// The duplicate decision comes entirely from the setting element, which receives
				// the row itself.
				result.ResultCheckTagName = false;
			}

			return result;
		}


		/// <summary>
		/// オプション毎の文字数チェック 
		/// </summary>
		/// <param name="tagName">タグ名称</param>
		/// <param name="comment">コメント</param>
		/// <returns>結果</returns>
		private TagFbCheckResultRowModel CheckLimitToNumberOfCharacters(String tagName, String comment)
		{
			// 正常に処理を終了したらTRUE
			TagFbCheckResultRowModel result = new TagFbCheckResultRowModel();

			try
			{
				// The trimmed name is measured, so with the option on, "Tag_" is counted as "Tag",
				// 3 bytes.
				String name = tagName;
				if (m_tagFbOptionController.RemoveUnderscoreOfTagName && tagName.EndsWith("_"))
				{
					// タグ名末尾のアンダーバーを削除した結果を新たなタグ名とする。
					name = tagName.Substring(0, tagName.Length - 1);
				}

				// Length is counted in Encoding.Default bytes, so a character that encodes to
				// several bytes counts several times; for example, a 33-byte name fails the 32
				// limit.
				if (MAX_LENGTH_TAG_NAME < System.Text.Encoding.Default.GetBytes(name).Length)
				{
					result.ResultCheckTagName = false;
				}
			}
			catch (Exception)
			{
				// A null tag name throws in EndsWith or GetBytes, and the catch marks it as
				// failing.
				result.ResultCheckTagName = false;
			}

			try
			{
				// The comment is measured untrimmed against 64 bytes; a null comment throws and is
				// marked as failing below.
				if (MAX_LENGTH_COMMENT < System.Text.Encoding.Default.GetBytes(comment).Length)
				{
					result.ResultCheckComment = false;
				}
			}
			catch (Exception)
			{
				result.ResultCheckComment = false;
			}


			return result;
		}
	}
}
