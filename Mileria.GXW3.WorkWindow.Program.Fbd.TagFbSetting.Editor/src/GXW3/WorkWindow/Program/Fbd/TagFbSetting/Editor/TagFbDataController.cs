/*
 * Keeps the tag auto-definition edit state in the setting element and moves rows between that
 * element and the editor's extended row model. The TagFbSettingChange property reads and writes
 * the element's change flag directly, so every write below lands in the element. Initialize checks
 * that the element exists, then runs three Support methods that raise the flag when the
 * global-label, structure or TFB controllers report a recreation. UpdateData stores edited rows
 * and returns the same rows' previous state, and Apply clears the flag. Grid properties pass
 * straight through, and IsAppliedRowData checks a row against both the applied rows and the global
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
	/// <summary>
	/// 摘要:
	///     データ管理に関する処理を行います。
	/// </summary>
	public class TagFbDataController : ITagFbDataController, IDisposable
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
		/// タグ自動定義のオプションコントローラ
		/// </summary>
		private ITagFbOptionController m_tagFbOptionController;

		/// <summary>
		/// タグ自動定義グローバルラベルコントローラ
		/// </summary>
		private ITagFbGlobalLabelController m_tagFbGlobalLabelController;

		/// <summary>
		/// タグ自動定義構造体コントローラ
		/// </summary>
		private ITagFbStructureController m_tagFbStructureController;

		/// <summary>
		/// TFB構造体コントローラ
		/// </summary>
		private ITagFbFunctionBlockController m_tagFbFunctionBlockController;

		/// <summary>
		/// タグ自動定義編集状態される
		/// </summary>
		public Boolean TagFbSettingChange
		{
			get
			{
				// No copy is cached; each read asks the element, so a null element throws here,
				// and the callers' catch blocks handle that.
				return m_tagFbPlatformAdapter.GetTagFbSettingElement().GetTagFbSettingChange();
			}
			set
			{
				// Setting the property writes the element's flag at once.
				m_tagFbPlatformAdapter.GetTagFbSettingElement().SetTagFbSettingChange(value);
			}
		}

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ指定）
		/// </summary>
		/// <param name="tagFbPlatformAdapter">プラットフォームアダプタ</param>
		/// <param name="tagFbInfoController">タグ自動定義情報コントローラ</param>
		/// <param name="tagFbOptionController">タグ自動定義のオプションコントローラ</param>
		/// <param name="tagFbGlobalLabelController">タグ自動定義グローバルラベルコントローラ</param>
		/// <param name="tagFbStructureController">タグ自動定義構造体コントローラ</param>
		/// <param name="tagFbFunctionBlockController">TFB構造体コントローラ</param>
		internal TagFbDataController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbInfoController tagFbInfoController, ITagFbOptionController tagFbOptionController, ITagFbGlobalLabelController tagFbGlobalLabelController, ITagFbStructureController tagFbStructureController, ITagFbFunctionBlockController tagFbFunctionBlockController)
		{
			// These references are shared and not owned; Dispose only drops them.
			m_tagFbPlatformAdapter = tagFbPlatformAdapter;
			m_tagFbInfoController = tagFbInfoController;
			m_tagFbOptionController = tagFbOptionController;
			m_tagFbGlobalLabelController = tagFbGlobalLabelController;
			m_tagFbStructureController = tagFbStructureController;
			m_tagFbFunctionBlockController = tagFbFunctionBlockController;
		}

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ未指定）
		/// </summary>
		private TagFbDataController()
		{
		}

		/// <summary>
		/// オブジェクト破棄用デストラクタ
		/// </summary>
		~TagFbDataController()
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
				// After this, every method that uses the adapter or a controller would fail on a
				// null reference.
				m_tagFbPlatformAdapter = null;
				m_tagFbInfoController = null;
				m_tagFbOptionController = null;
				m_tagFbGlobalLabelController = null;
				m_tagFbStructureController = null;
				m_tagFbFunctionBlockController = null;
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
			try
			{
				// The null check must come first, because the Support methods write
				// TagFbSettingChange through the element.
				if (m_tagFbPlatformAdapter.GetTagFbSettingElement() == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				// タグ自動定義グローバルラベルの定義削除時のデータ整合性を保つために再作成
				SupportDeletedTagFbGlobalLabel();

				// タグ構造体削除時のデータ整合性を保つために再作成
				SupportDeletedTagFbStructure();

				// TFBラベル変更のデータ整合性を保つために再作成
				SupportChangeTagFbFunctionBlock();

				// The three Support calls can only set the change flag and never clear it, so one
				// positive report is enough to mark the data as changed.
				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}


		/// <summary>
		/// 編集データ(拡張行)の全行取得処理
		/// </summary>
		/// <param name="resultTagFbExtendRowList">処理結果の拡張行リスト</param>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel GetTagFbSettingExtendAllRows(out List<TagFbExtendRowModel> resultTagFbExtendRowList)
		{
			// The out list starts empty, so on any failure the caller still receives a non-null,
			// empty list.
			resultTagFbExtendRowList = new List<TagFbExtendRowModel>();

			try
			{
				// タグ自動定義設定のエンティティ オブジェクト
				ITagFbSetting elementITagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				if (elementITagFbSetting == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				// TagFbSettingの全行取得
				List<TagFbRowModel> tagFbSettingRows = null;
				// A false return from the element is reported as the exception error.
				if (elementITagFbSetting.GetTagFbSettingAllRows(true, out tagFbSettingRows) == false)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				// リストから拡張行リストにして返却
				resultTagFbExtendRowList = TagFbUtilities.ConvertRowListToExtendRowList(m_tagFbInfoController, m_tagFbOptionController.HeadPointFileRegisterZR, tagFbSettingRows);

				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}

		/// <summary>
		/// 更新処理
		/// </summary>
		/// <param name="tagFbExtendRowList">更新する拡張行リスト</param>
		/// <param name="beforeUpdate">更新前の拡張行リスト</param>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel UpdateData(List<TagFbExtendRowModel> tagFbExtendRowList, out List<TagFbExtendRowModel> beforeUpdate)
		{
			// beforeUpdate stays null whenever the method fails.
			beforeUpdate = null;
			try
			{
				// タグ自動定義設定のエンティティ オブジェクト
				ITagFbSetting elementITagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				if (elementITagFbSetting == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				// 更新対象行の編集データ
				List<uint> rowNoList = TagFbUtilities.ExtractRowNo(tagFbExtendRowList);

				// タグ自動定義設定のエンティティ オブジェクトの編集データから変数ラベルの修正部分以外の更新
				List<TagFbRowModel> beforeTagFbSetting;
				// The previous rows are read before SetTagFbSettingRows runs; reading them
				// afterwards would return the new values.
				if (elementITagFbSetting.GetTagFbSettingRows(rowNoList, out beforeTagFbSetting) != true)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				// Each extended row is cast to its base row type before it is stored in the
				// element.
				elementITagFbSetting.SetTagFbSettingRows(tagFbExtendRowList.ConvertAll<TagFbRowModel>(row => (TagFbRowModel)row));

				// タグ自動定義設定の編集データが変更された
				this.TagFbSettingChange = true;

				// 更新前の拡張行の作成
				beforeUpdate = TagFbUtilities.ConvertRowListToExtendRowList(m_tagFbInfoController, m_tagFbOptionController.HeadPointFileRegisterZR, beforeTagFbSetting);

				// The flag was set and the previous rows converted with the same ZR head setting
				// used for display.
				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}

		/// <summary>
		/// 適用処理
		/// </summary>
		/// <returns>処理結果</returns>
		internal TagFbResultModel Apply()
		{
			try
			{
				// タグ自動定義設定の編集データの変更状態をクリア
				this.TagFbSettingChange = false;
				// The flag is cleared only; the applied rows themselves are written elsewhere.
				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}

		/// <summary>
		/// タグ自動定義編集データにタグ自動定義プロパティグリッドモデルを設定する
		/// </summary>
		/// <param name="tagFbGridPropertyModel">タグ自動定義プロパティグリッドモデル</param>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel SetTagFbGridProperty(TagFbGridPropertyModel tagFbGridPropertyModel)
		{
			try
			{
				ITagFbSetting elementITagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				if (elementITagFbSetting == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}

				// タグ自動定義設定の編集データにタグ自動定義プロパティグリッドモデルを設定
				elementITagFbSetting.SetTagFbGridProperty(tagFbGridPropertyModel);

				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}

		/// <summary>
		/// タグ自動定義編集データのタグ自動定義プロパティグリッドモデルを取得
		/// </summary>
		/// <param name="tagFbGridPropertyModel">タグ自動定義プロパティグリッドモデル</param>
		/// <returns>処理結果
		/// 処理成功 => successIsError == false（MessageID == Empty, TargetColumnCaption == Empty）
		/// 処理失敗 => successIsError == true（MessageID, TargetColumnCaption != Empty）
		/// </returns>
		internal TagFbResultModel GetTagFbGridProperty(out TagFbGridPropertyModel tagFbGridPropertyModel)
		{
			// The out model is null unless the element was found and read.
			tagFbGridPropertyModel = null;
			try
			{
				ITagFbSetting elementITagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				if (elementITagFbSetting == null)
				{
					return new TagFbResultModel().SetExceptionErrorData();
				}
				// The model is returned as the element gives it.
				tagFbGridPropertyModel = elementITagFbSetting.GetTagFbGridProperty();

				return new TagFbResultModel();
			}
			catch (Exception)
			{
				return new TagFbResultModel().SetExceptionErrorData();
			}
		}

		/// <summary>
		/// 拡張行データが適用済みかどうかを判定
		/// </summary>
		/// <param name="tagFbExtendRow">確認する拡張行データ</param>
		/// <returns>拡張行データは適用された拡張行データかどうか</returns>
		internal Boolean IsAppliedRowData(TagFbExtendRowModel tagFbExtendRow)
		{
			// Every failure, including an exception, returns false rather than an error result.
			try
			{
				ITagFbSetting elementITagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
				if (elementITagFbSetting == null)
				{
					return false;
				}

				// タグ自動定義設定のエンティティ オブジェクトの適用データのタグ自動定義行情報を取得する。
				List<uint> rowNoList = TagFbUtilities.ExtractRowNo(new List<TagFbExtendRowModel>() { tagFbExtendRow });
				// Only the applied rows with this row's number are fetched.
				List<TagFbRowModel> resultApplyData;
				if (elementITagFbSetting.GetTagFbSettingApplyRows(rowNoList, out resultApplyData) != true)
				{
					return false;
				}
				// Membership is decided by the row type's own equality, against the applied rows.
				if (resultApplyData.Contains(tagFbExtendRow) != true)
				{
					return false;
				}

				// グローバルラベルに適用名と適用FB名の変数ラベルが存在しない場合は、失敗(例外)とする。
				if (m_tagFbGlobalLabelController.IsExistsLabelInGlobalLabel(tagFbExtendRow.ApplyFbName) != true
					|| m_tagFbGlobalLabelController.IsExistsLabelInGlobalLabel(tagFbExtendRow.ApplyName) != true)
				{
					// The row counts as applied only if both ApplyFbName and ApplyName exist as
					// global labels.
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}


		/// <summary>
		///     グローバルラベルの定義削除に対応するため再作成を行う。
		/// </summary>
		public void SupportDeletedTagFbGlobalLabel()
		{
			// タグ自動定義グローバルラベルの定義削除時のデータ整合性を保つために再作成の実行が必要な場合は、
			// 編集データの変更フラグの更新を行うが、編集データからは変更したと判別が付かないので、別途変更状態を保持しておく。
			if (m_tagFbGlobalLabelController.IsExecSupportDeletedTagFbGlobalLabel)
			{
				// The flag is only ever raised here, never cleared, so it stays set until Apply.
				this.TagFbSettingChange = true;
			}
		}

		/// <summary>
		///     構造体の定義削除に対応するため再作成を行う。
		/// </summary>
		public void SupportDeletedTagFbStructure()
		{
			// 構造体の定義削除時のデータ整合性を保つために再作成実行後の処理結果を判定する。
			if (m_tagFbStructureController.IsExecSupportDeletedTagFbStructure)
			{
				// Same rule as above, here for a recreated structure definition.
				this.TagFbSettingChange = true;
			}
		}

		/// <summary>
		///     TFBラベル変更に対応するため再作成を行う。
		/// </summary>
		public void SupportChangeTagFbFunctionBlock()
		{
			// TFBラベル変更のデータ整合性を保つために再作成実行後の処理結果を判定する。
			if (m_tagFbFunctionBlockController.IsExecSupportChangeTagFbFunctionBlock)
			{
				// Same rule as above, here for a changed TFB label.
				this.TagFbSettingChange = true;
			}
		}
	}
}
