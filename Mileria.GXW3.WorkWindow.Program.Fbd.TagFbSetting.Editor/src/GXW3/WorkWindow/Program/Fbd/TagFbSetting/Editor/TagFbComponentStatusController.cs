using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
	/// <summary>
	/// 摘要:
	///     コンポーネントのステータスに関する処理を行います。
	/// </summary>
	public class TagFbComponentStatusController : IDisposable
	{
		/// <summary>抑止しているリソースが解放されているかどうかを表す値を取得します。</summary>
		private bool m_disposed;

		/// <summary>
		/// プラットフォームアダプタ
		/// </summary>
		private TagFbPlatformAdapter m_tagFbPlatformAdapter;

		/// <summary>
		/// タグ自動定義データのコントローラ
		/// </summary>
		private ITagFbDataController m_tagFbDataController;

		/// <summary>
		/// タグ自動定義のオプションコントローラ
		/// </summary>
		private ITagFbOptionController m_tagFbOptionController;

		/// <summary>
		/// タグ自動定義グローバルラベルのコントローラ
		/// </summary>
		private ITagFbGlobalLabelController m_tagFbGlobalLabelController;

		/// <summary>
		/// タグ自動定義グローバルラベルの状態
		/// </summary>
		private enum TagFbGlobalLabelStatus
		{
			Created,    // 作成済み
			NotCreate,  // 未作成
			Deleted,    // 削除済み
		}

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ指定）
		/// </summary>
		/// <param name="tagFbPlatformAdapter">プラットフォームアダプタ</param>
		/// <param name="tagFbDataController">タグ自動定義データのコントローラ</param>
		/// <param name="tagFbOptionController">タグ自動定義のオプションコントローラ</param>
		/// <param name="tagFbGlobalLabelController">タグ自動定義グローバルラベルのコントローラ</param>
		internal TagFbComponentStatusController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbDataController tagFbDataController, ITagFbOptionController tagFbOptionController, ITagFbGlobalLabelController tagFbGlobalLabelController)
		{
			m_tagFbPlatformAdapter = tagFbPlatformAdapter;
			m_tagFbDataController = tagFbDataController;
			m_tagFbOptionController = tagFbOptionController;
			m_tagFbGlobalLabelController = tagFbGlobalLabelController;
		}

		/// <summary>
		/// コンストラクタ（プラットフォームアダプタ未指定）
		/// </summary>
		private TagFbComponentStatusController()
		{
		}

		/// <summary>
		/// オブジェクト破棄用デストラクタ
		/// </summary>
		~TagFbComponentStatusController()
		{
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
				m_tagFbDataController = null;
				m_tagFbOptionController = null;
				m_tagFbGlobalLabelController = null;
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
				// 初期化に失敗する時
				if (m_tagFbPlatformAdapter.GetTagFbSettingElement() == null)
				{
					// Only the presence of the setting element is checked.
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
		/// 最大タグ数のボタンステータスの取得(個数がない)
		/// </summary>
		/// <returns>最大タグ数のボタンステータス</returns>
		internal bool GetMaxTagButtonStatus()
		{
			try
			{
				// The max tag button is always enabled; false is never returned.
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// チェックボタンのステータスの取得
		/// </summary>
		/// <returns>チェックボタンのステータス</returns>
		internal bool GetCheckButtonStatus()
		{
			try
			{
				// Always enabled.
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// 適用ボタンのステータスの取得
		/// </summary>
		/// <returns>適用ボタンのステータス</returns>
		internal bool GetApplyButtonStatus()
		{
			try
			{
				// Apply is enabled while the edit data or the options have unsaved changes. An
				// exception while reading either flag, such as after Dispose cleared the
				// controllers or with no setting element, disables the button instead of escaping.
				if (m_tagFbDataController.TagFbSettingChange == true)
				{
					return true;
				}

				if (m_tagFbOptionController.TagFbOptionChange == true)
				{
					return true;
				}

				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// タグ自動定義設定のボタンステータスの取得(個数がない)
		/// </summary>
		/// <returns>タグ自動定義設定のボタンステータス</returns>
		internal bool GetApplicationSettingButtonStatus()
		{
			try
			{
				// Always enabled.
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
