/*
 * Tracks whether the tag FB setting rows refer to a structure that no longer exists, and exposes
 * the answer as IsExecSupportDeletedTagFbStructure. Initialize must run first. It fetches the
 * structure folder and scans every row, setting the flag if any row's TagStruct resolves to no
 * structure element. After that, AddCallBack attaches slots to the folder so structure deletions
 * are reported. DeletingTagFbStructure records the name before removal, and DeletedTagFbStructure
 * then checks whether any row uses that name. The deleting notification therefore has to arrive
 * before the deleted notification for the check to see the right name.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// TagFB名称(ストラクチャ名)編集Controllerクラス
    /// </summary>
    public class TagFbStructureController : ITagFbStructureController, IDisposable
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
        /// TagFBオプション編集Controllerクラス
        /// </summary>
        private ITagFbOptionController m_tagFbOptionController = null;

        /// <summary>
        /// TagFB情報ビュー編集Controllerクラス
        /// </summary>
        private ITagFbInfoController m_tagFbInfoController = null;

        /// <summary>
        /// シグナルハンドラクラス
        /// </summary>
        protected SignalHandler m_signalHandler = null;

        /// <summary>
        /// ストラクチャフォルダプロジェクト要素
        /// </summary>
        private IStructureFolder m_structureFolderElement = null;

        #endregion 変数

        #region プロパティ

        /// <summary>
        /// 機能設定画面のサポート外、またはエラー状態かどうか
        /// </summary>
        public bool IsExecSupportDeletedTagFbStructure { get; private set; }


        /// <summary>
        /// 削除中構造体名
        /// </summary>
        private string DeletingTagFbStructureName { get; set; }

        #endregion プロパティ

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// TagFB編集ストラクチャ編集Controllerクラスのコンストラクタ
        /// </summary>
        /// <param name="tagFbPlatformAdapter">TagFB機能のプラットフォームアダプタクラス</param>
        /// <param name="tagFbInfoController">TagFB情報ビュー編集Controllerクラス</param>
        /// <param name="tagFbOptionController">TagFBオプション編集Controllerクラス</param>
        internal TagFbStructureController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbInfoController tagFbInfoController, ITagFbOptionController tagFbOptionController)
        {
            //初期化処理
            m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            // The option controller supplies HeadPointFileRegisterZR whenever rows are converted
            // to extended rows.
            m_tagFbOptionController = tagFbOptionController;
            // The info controller is passed to every row conversion.
            m_tagFbInfoController = tagFbInfoController;
            // The flag starts false, and each check resets it to false before it scans.
            IsExecSupportDeletedTagFbStructure = false;
            // This name starts empty and is only set by DeletingTagFbStructure.
            DeletingTagFbStructureName = String.Empty;
            // The signal handler is created here, so AddCallBack can build slots once Initialize
            // has fetched the folder.
            m_signalHandler = new SignalHandler();

        }

        /// <summary>
        /// TagFB編集ストラクチャ編集Controllerクラスのコンストラクタ
        /// </summary>
        private TagFbStructureController()
        {
        }

        /// <summary>
        /// TagFB編集ストラクチャ編集Controllerクラスのデストラクタ
        /// </summary>
        ~TagFbStructureController()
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
                // Only references are dropped here. m_structureFolderElement is kept, so
                // RemoveCallBack still disconnects slots after Dispose.
                m_tagFbPlatformAdapter = null;
                m_tagFbOptionController = null;
                m_tagFbInfoController = null;
                m_signalHandler = null;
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
                //ストラクチャフォルダプロジェクト要素取得処理
                m_structureFolderElement = m_tagFbPlatformAdapter.GetStructureFolderElement();
                // A missing folder is an error, and without it AddCallBack cannot connect any
                // slot.
                if (m_structureFolderElement == null) return new TagFbResultModel().SetExceptionErrorData();

                //機能設定画面のサポート外、またはエラー状態かどうか判定処理
                SupportDeletedTagFbStructure();

                // Success is returned even when the scan set the flag. Callers read the flag
                // separately.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                // An exception from the scan is turned into an error result. The flag keeps
                // whatever value it held at that point.
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        #endregion Dispose関連処理

        #region イベントハンドラ

        /// <summary>
        /// ストラクチャ削除時コールバックの追加
        /// </summary>
        /// <param name="structureFolderCallBack">ストラクチャフォルダのコールバック</param>
        /// <param name="eventType">イベント種別</param>
        /// <returns>スロットID</returns>
        internal UInt64 AddCallBack(CallBack structureFolderCallBack, Events eventType)
        {
            // The slot wraps the caller's callback for the given event type and is created with
            // the NoBubbling type.
            ISlot slot = m_signalHandler.CreateSlot(structureFolderCallBack, eventType, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
            // The returned slot ID must be kept and passed to RemoveCallBack to detach the slot.
            return m_structureFolderElement.Connect(slot);
        }

        /// <summary>
        /// ストラクチャ削除時コールバックの撤去
        /// </summary>
        /// <param name="slotId">スロットID</param>
        internal void RemoveCallBack(UInt64 slotId)
        {
            // If Initialize never fetched the folder, there is nothing connected and removal does
            // nothing.
            if (m_structureFolderElement != null)
            {
                m_structureFolderElement.Disconnect(slotId);
            }
        }

        /// <summary>
        /// ストラクチャ削除中
        /// </summary>
        /// <param name="element">ストラクチャフォルダプロジェクト要素</param>
        /// <param name="args">シグナル引数</param>
        internal void DeletingTagFbStructure(IStructureData element, SignalArgs args)
        {
            //ストラクチャ削除中の要素名を保持する
            DeletingTagFbStructureName = element.Name;
        }

        /// <summary>
        /// ストラクチャ削除後
        /// </summary>
        /// <param name="element">ストラクチャフォルダプロジェクト要素</param>
        /// <param name="args">シグナル引数</param>
        internal bool DeletedTagFbStructure(IStructureFolder element, SignalArgs args)
        {
            //機能設定画面のサポート外、またはエラー状態初期化
            IsExecSupportDeletedTagFbStructure = false;

            //TagFb設定プロジェクト要素取得処理
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            // The flag has just been reset, so a missing setting element leaves it false and
            // returns false.
            if (tagFbSetting == null) return false;

            // This list is filled by the all-rows query below.
            List<TagFbRowModel> tagFbSettingList = null;

            //全行取得処理
            if (!tagFbSetting.GetTagFbSettingAllRows(false, out tagFbSettingList)) return false;

            // Rows are converted to extended rows so each row's TagStruct can be compared with the
            // recorded name.
            List<TagFbExtendRowModel> tagFbSettingExtendRows = TagFbUtilities.ConvertRowListToExtendRowList(m_tagFbInfoController, m_tagFbOptionController.HeadPointFileRegisterZR, tagFbSettingList);

            //削除された要素がTagFb設定内で使えているのならばサポート外とする
            if (tagFbSettingExtendRows.Exists(x => x.TagStruct == DeletingTagFbStructureName))  IsExecSupportDeletedTagFbStructure = true;

            // True means the check ran, whatever the flag ended up as.
            return true;
        }

        #endregion イベントハンドラ

        #region privateメソッド

        /// <summary>
        /// 機能設定画面のサポート外、またはエラー状態かどうか判定処理
        /// </summary>
        private void SupportDeletedTagFbStructure()
        {
            //削除イベントが発生する前にアプリケーションを閉じられた場合を考慮してエラー状態だった場合は先に保持
            IsExecSupportDeletedTagFbStructure = false;

            //TagFb設定プロジェクト要素取得処理
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            // The flag was reset first, so a missing element leaves it false.
            if (tagFbSetting == null) return;

            List<TagFbRowModel> tagFbSettingList = null;

            // If the row query fails, the flag stays false.
            if (!tagFbSetting.GetTagFbSettingAllRows(false, out tagFbSettingList)) return;
            // The conversion uses the same inputs as DeletedTagFbStructure, so both checks see
            // rows in the same form.
            List<TagFbExtendRowModel> tagFbSettingExtendRows = TagFbUtilities.ConvertRowListToExtendRowList(m_tagFbInfoController, m_tagFbOptionController.HeadPointFileRegisterZR, tagFbSettingList);

            // Each row's structure name is looked up on its own in the project.
            foreach (TagFbExtendRowModel model in tagFbSettingExtendRows)
            {
                //ストラクチャ名に対する要素取得処理
                IStructureData tmpElement = m_tagFbPlatformAdapter.GetStructElement(model.TagStruct);

                //存在しない場合は機能設定画面のサポート外
                if (tmpElement == null)
                {
                    // The scan stops at the first missing structure. Example: rows referring to A
                    // and B, where only A exists, set the flag while checking B.
                    IsExecSupportDeletedTagFbStructure = true;
                    return;
                }
            }
            // Reaching here means every referenced structure was found, so the flag stays false.
            return;
        }

        #endregion privateメソッド
    }
}
