/*
 * Keeps the FB property view in step with the focused row of the tag FB setting grid. ChangeFocus
 * first checks that the row is an apply target. If the row's FB name and apply name both exist as
 * global labels, it passes the global label controller's Id and the row's structure data to
 * UpdateFBProperty. Otherwise it passes zeros and empty strings for those fields. LostFocus clears
 * the property view with all-zero, all-empty arguments. While IsSuspended is true, both calls
 * return success without touching the view. Every method turns a missing element or an exception
 * into an error result instead of throwing.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// TagFBプロパティ編集Controllerクラス
    /// </summary>
    public class TagFbPropertyController : IDisposable
    {
        #region 変数

        /// <summary>
        /// リソース解放が済んでいるかどうか
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// TagFB機能のプラットフォームアダプタクラス
        /// </summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter = null;

        /// <summary>
        /// TagFBデータ編集Controllerクラス
        /// </summary>
        private ITagFbDataController m_tagFbDataController = null;

        /// <summary>
        /// TagFBグローバルラベル編集Controllerクラス
        /// </summary>
        private ITagFbGlobalLabelController m_tagFbGlobalLabelController = null;

        /// <summary>
        /// ワークウィンドウの要素ID
        /// </summary>
        private UInt64 m_workWindowElementId = 0;

        #endregion 変数

        #region プロパティ

        /// <summary>
        /// 一時停止中かどうか
        /// </summary>
        internal bool IsSuspended { get; set; }

        #endregion プロパティ

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// TagFBプロパティ編集Controllerクラスのコンストラクタ
        /// </summary>
        /// <param name="tagFbPlatformAdapter">TagFB機能のプラットフォームアダプタクラス</param>
        /// <param name="tagFbDataController">TagFBデータ編集Controllerクラス</param>
        /// <param name="tagFbGlobalLabelController">TagFBグローバルラベル編集Controllerクラス</param>
        /// <param name="workWindowElementId">ワークウィンドウの要素ID</param>
        internal TagFbPropertyController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbDataController tagFbDataController, ITagFbGlobalLabelController tagFbGlobalLabelController, UInt64 workWindowElementId)
        {
            //初期化処理
            m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            // The data controller is stored but not used by any method here. Dispose drops the
            // reference.
            m_tagFbDataController = tagFbDataController;
            // The global label controller supplies the Id passed to UpdateFBProperty and decides
            // whether the row's names are global labels.
            m_tagFbGlobalLabelController = tagFbGlobalLabelController;
            // This element ID is the last argument to UpdateFBProperty in ChangeFocus. LostFocus
            // passes 0 instead.
            m_workWindowElementId = workWindowElementId;
            // The controller starts active, so focus changes update the property view until a
            // caller sets IsSuspended.
            IsSuspended = false;
        }

        /// <summary>
        /// TagFBプロパティ編集Controllerクラスのコンストラクタ
        /// </summary>
        private TagFbPropertyController()
        {
        }

        /// <summary>
        /// TagFBプロパティ編集Controllerクラスのデストラクタ
        /// </summary>
        ~TagFbPropertyController()
        {
            // The finalizer passes false, so it only sets the disposed flag.
            Dispose(false);
        }


        #endregion コンストラクタ/デストラクタ

        #region Dispose関連処理

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージドリソースを解放するかどうかのフラグ</param>
        private void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // These references are only dropped, not disposed, because this controller does
                // not own them.
                m_tagFbPlatformAdapter = null;
                m_tagFbDataController = null;
                m_tagFbGlobalLabelController = null;
            }

            // Any later Dispose call returns at the guard.
            m_disposed = true;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>実行結果Model</returns>
        internal TagFbResultModel Initialize()
        {
            try
            {
                //FBプロパティアクション取得処理
                IFBPropertyAction fBPropertyAction = m_tagFbPlatformAdapter.GetFBPropertyAction();
                // Both the property action and the setting element must be available. Otherwise
                // Initialize reports an error.
                if (fBPropertyAction == null) return new TagFbResultModel().SetExceptionErrorData();

                //TagFb設定プロジェクト要素取得処理
                ITagFbSetting element = m_tagFbPlatformAdapter.GetTagFbSettingElement();
                if (element == null) return new TagFbResultModel().SetExceptionErrorData();

                // This success result carries no data.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        #endregion Dispose関連処理

        #region イベントハンドラ

        /// <summary>
        /// セルのフォーカス変更
        /// </summary>
        /// <param name="tagFbExtendRow">TagFB拡張行Model</param>
        /// <returns>実行結果Model</returns>
        internal TagFbResultModel ChangeFocus(TagFbExtendRowModel tagFbExtendRow)
        {
            try
            {
                //一時停止中の場合は何もしない
                if (IsSuspended)
                {
                    // While suspended, a focus change counts as success and the property view
                    // keeps its old content.
                    return new TagFbResultModel();
                }

                //TagFb設定プロジェクト要素取得処理
                ITagFbSetting element = m_tagFbPlatformAdapter.GetTagFbSettingElement();
                // The setting element is fetched again on each call rather than cached.
                if (element == null) return new TagFbResultModel().SetExceptionErrorData();

                //TagFB拡張行Model → 行No変換処理
                List<uint> rowNos = TagFbUtilities.ExtractRowNo(new List<TagFbExtendRowModel>() { tagFbExtendRow });

                //TagFB設定反映対象行リスト取得処理
                List<TagFbRowModel> applyTagFbSettingRows;
                // Only the focused row's number is sent, so the returned list holds at most the
                // rows the element treats as apply targets for it.
                if (!element.GetTagFbSettingApplyRows(rowNos, out applyTagFbSettingRows)) return new TagFbResultModel().SetExceptionErrorData();

                // 選択セルの行がTagFB設定反映対象行以外の場合 = 反映対象が無くなった時
                if (applyTagFbSettingRows.Contains(tagFbExtendRow) == false)
                {
                    // The focus moved to a row that is not an apply target, so the property view
                    // is cleared. The result of LostFocus is discarded, and success is returned
                    // either way.
                    LostFocus();
                    return new TagFbResultModel();
                }


                //TagFBプロパティ編集Controllerクラスの編集フォーカスユニークIDのゼロに対する処理
                UInt64 editFocusUniqueId = m_tagFbGlobalLabelController.Id;
                // Both IDs start as the global label controller's Id and are passed as the first
                // and fourth arguments of UpdateFBProperty.
                UInt64 childEditFocusUniqueId = m_tagFbGlobalLabelController.Id;
                string tagStructLabel = tagFbExtendRow.TagStructLabel;
                string tagStruct = tagFbExtendRow.TagStruct;
                if (m_tagFbGlobalLabelController.IsExistsLabelInGlobalLabel(tagFbExtendRow.ApplyFbName) == false ||
                    m_tagFbGlobalLabelController.IsExistsLabelInGlobalLabel(tagFbExtendRow.ApplyName) == false)
                {
                    // If either the FB name or the apply name is missing from the global labels,
                    // both IDs become 0 and the structure label and structure become empty. The
                    // row's instance and FB name are still passed. Example: ApplyFbName is found
                    // but ApplyName is not, so the call sends (0, instance, FB, 0, "", "",
                    // elementId).
                    editFocusUniqueId = 0;
                    childEditFocusUniqueId = 0;
                    tagStructLabel = String.Empty;
                    tagStruct = String.Empty;
                }

                IFBPropertyAction fBPropertyAction = m_tagFbPlatformAdapter.GetFBPropertyAction();
                // The action is fetched again here, not reused from Initialize.
                if (fBPropertyAction == null) return new TagFbResultModel().SetExceptionErrorData();

                //要素更新処理
                fBPropertyAction.UpdateFBProperty(
                        editFocusUniqueId,
                        tagFbExtendRow.TagFbInstance,
                        tagFbExtendRow.TagFb,
                        childEditFocusUniqueId,
                        tagStructLabel,
                        tagStruct,
                        m_workWindowElementId
                    );

                // Success is returned once UpdateFBProperty has been called.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        /// <summary>
        /// セルのフォーカスアウト
        /// </summary>
        /// <returns>実行結果Model</returns>
        internal TagFbResultModel LostFocus()
        {
            try
            {
                //一時停止中の場合は何もしない
                if (IsSuspended)
                {
                    // While suspended, a focus loss does not clear the property view.
                    return new TagFbResultModel();
                }

                IFBPropertyAction fBPropertyAction = m_tagFbPlatformAdapter.GetFBPropertyAction();
                // A missing property action is reported as an error instead of being skipped.
                if (fBPropertyAction == null) return new TagFbResultModel().SetExceptionErrorData();

                //プロパティ停止処理
                fBPropertyAction.UpdateFBProperty(0, String.Empty, String.Empty, 0, String.Empty, String.Empty, 0);

                // UpdateFBProperty has just been called with zero IDs and empty strings to clear
                // the view.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by UpdateFBProperty, becomes an error
                // result.
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        #endregion イベントハンドラ
    }
}
