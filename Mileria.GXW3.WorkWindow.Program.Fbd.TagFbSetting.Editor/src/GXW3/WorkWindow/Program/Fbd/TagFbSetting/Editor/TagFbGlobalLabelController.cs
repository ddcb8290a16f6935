/*
 * Watches the global label that tag FB apply data depends on, and clears that apply data when the
 * label is gone. Id and IsExistTagFbGlobalLabel are worked out again on every read from the
 * adapter's current global label element. Initialize stores the global label folder element, which
 * AddCallBack connects slots to. At startup it also clears the apply data if apply rows exist
 * without a global label. The Deleting and Deleted handlers run as a pair around a label deletion;
 * when apply rows exist, the Deleted handler clears them and raises
 * IsExecSupportDeletedTagFbGlobalLabel for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// グローバルラベルのコントローラクラスです
    /// </summary>
    public class TagFbGlobalLabelController : ITagFbGlobalLabelController, IDisposable
    {
        #region 公開プロパティ
        ///<summary>グローバルラベルが存在しているかを取得する</summary>
        public bool IsExistTagFbGlobalLabel
        {
            get
            {
                // エレメントIDが0だった場合は、グローバルラベルが無いとし、Falseを返す
                if (0 == this.Id)
                {
                    // An Id of 0 stands for a missing label, because the Id getter returns 0 when
                    // the adapter has no label element.
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// グローバルラベルのエレメントIDを取得する
        /// </summary>
        public ulong Id
        {
            get
            {
                // Queried fresh on each read, so the value follows the project as labels are added
                // or deleted.
                IGlobalLabel labelElement = this.LabelElement;
                if (null == labelElement)
                {
                    return 0;
                }
                return labelElement.Id;
            }
        }
        /// <summary>
        /// グローバルラベルのエレメントを取得する
        /// </summary>
        public IGlobalLabel LabelElement
        {
            get
            {
                // Not cached: each access asks the adapter again and may return null.
                return m_tagFbPlatformAdapter.GetGlobalLabelElement();
            }
        }
        /// <summary>
        /// グローバルラベルコントローラクラスの破棄済みか判定するための値を取得・設定する
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// グローバルラベル削除対応の要否
        /// </summary>
        public bool IsExecSupportDeletedTagFbGlobalLabel { get; set; }
        /// <summary>削除対象のグローバルラベルのエレメントID</summary>
        internal ulong DeletingTagFbGlobalLabelElementId { get; private set; }
        #endregion 公開プロパティ

        #region 内部メンバ変数
        /// <summary>PlatfomAdapterクラスのインスタンス</summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter;
        /// <summary>SignalHandlerクラスのインスタンス</summary>
        protected SignalHandler m_signalHandler;
        /// <summary>グローバルラベルフォルダエレメントのインスタンス</summary>
        private IGlobalLabelFolder m_globalLabelFolderElement;
        #endregion 内部メンバ変数

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TagFbGlobalLabelController(TagFbPlatformAdapter tagFbPlatformAdapter)
        {
            m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            // Zero means that no deletion is pending, matching the 0 used for a missing label.
            DeletingTagFbGlobalLabelElementId = 0;
            IsExecSupportDeletedTagFbGlobalLabel = false;
            m_signalHandler = new SignalHandler();
        }
        #endregion コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private TagFbGlobalLabelController()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TagFbGlobalLabelController()
        {
            // The finalizer path only marks the object as disposed.
            Dispose(false);
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> : 明示的な開放がされているか
        /// <see langword="false"/> : CLRによる開放がされているか
        /// </param>
        private void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            // Only an explicit Dispose drops the adapter and the signal handler; after that,
            // members that use them can no longer run.
            if (disposing)
            {
                // マネージリソースの開放

                m_tagFbPlatformAdapter = null;
                m_signalHandler = null;
            }
            // 開放済み
            m_disposed = true;
        }

        /// <summary>
        /// 明示的な開放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>TagFbResultModel</returns>
        internal TagFbResultModel Initialize()
        {
            try
            {
                // AddCallBack needs this folder element, so Initialize must run before any slot is
                // connected.
                m_globalLabelFolderElement = m_tagFbPlatformAdapter.GetGlobalLabelFolderElement();
                if (null == m_globalLabelFolderElement)
                {
                    return new TagFbResultModel().SetExceptionErrorData();
                }
                // Handles a project that opens with apply rows but no global label.
                SupportDeletedTagFbGlobalLabel();
            }
            catch (Exception)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
            return new TagFbResultModel();
        }

        /// <summary>
        /// シグナルスロット登録
        /// </summary>
        /// <param name="globalLabelFolderCallBack">コールバックメソッド参照</param>
        /// <param name="eventType">スタックに積まれたシグナルを判定する型</param>
        /// <returns>シグナルスロットID</returns>
        internal ulong AddCallBack(CallBack globalLabelFolderCallBack, Events eventType)
        {
            // Uses NoBubbling as the slot type, whereas the function block controller uses FbPou;
            // the returned ID is what RemoveCallBack needs.
            ISlot slot = m_signalHandler.CreateSlot(globalLabelFolderCallBack, eventType, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
            return ((IElement)m_globalLabelFolderElement).Connect(slot);
        }

        /// <summary>
        /// シグナルスロット削除
        /// </summary>
        /// <param name="slotId">シグナルスロットID</param>
        internal void RemoveCallBack(ulong slotId)
        {
            // Does nothing if Initialize never set the folder element.
            if (null != m_globalLabelFolderElement)
            {
                ((IElement)m_globalLabelFolderElement).Disconnect(slotId);
            }
        }
        /// <summary>
        /// グローバルラベル削除時イベント
        /// </summary>
        /// <param name="args">処理の種類を区別するための情報、またはイベントに依存する追加の情報</param>
        internal void DeletingTagFbGlobalLabel(IGlobalLabel element, SignalArgs args)
        {
            // Records the ID of the current global label, read through the adapter rather than
            // from the element argument.
            this.DeletingTagFbGlobalLabelElementId = this.Id;
        }
        /// <summary>
        /// グローバルラベル削除時イベント
        /// </summary>
        /// <param name="element">変更を通知したエレメントへのインターフェイス</param>
        /// <param name="args">処理の種類を区別するための情報、またはイベントに依存する追加の情報</param>
        internal void DeletedTagFbGlobalLabel(IElement element, SignalArgs args)
        {
            // Both values are reset first, so after a deletion the flag is true only when apply
            // rows existed and were cleared.
            this.IsExecSupportDeletedTagFbGlobalLabel = false;
            this.DeletingTagFbGlobalLabelElementId = 0;
            if (false == IsExsistTagFbSettingApplyRowsData())
            {
                return;
            }
            // The data is cleared before the flag is raised, so a caller that sees true finds the
            // apply rows and apply names already empty.
            ClearAppliedData();
            this.IsExecSupportDeletedTagFbGlobalLabel = true;
        }
        /// <summary>
        /// グローバルラベルに適用名称を含むラベルを含むかどうかを判定
        /// </summary>
        /// <param name="applyName">判定対象の名前</param>
        /// <returns>true:ラベルが含まれる、false:ラベルが含まれない</returns>
        public bool IsExistsLabelInGlobalLabel(string applyName)
        {
            IGlobalLabel globalLabel = LabelElement;
            if (null == globalLabel)
            {
                return false;
            }
            // Every label row is read, and only its label name column is requested.
            List<IRowData> rowData = new List<IRowData>();
            globalLabel.GetAllRows(ref rowData);
            List<COLUMNID_LIST> columnIdList = new List<COLUMNID_LIST>();
            List<IColumnData> columnDataRows = new List<IColumnData>();
            columnIdList.Add(COLUMNID_LIST.COLUMNID_LABELNAME);
            foreach (var row in rowData)
            {
                columnDataRows.Clear();
                row.GetColumnDataByColumnID(columnIdList, columnDataRows);
                // A row that returns anything other than exactly one column ends the scan with
                // false, even if a later row would match.
                if (1 != columnDataRows.Count)
                {
                    return false;
                }
                // The match is exact and case-sensitive, so Tag1 does not match TAG1.
                if (applyName == columnDataRows.First().ColumnStringValue)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// グローバルラベルが無いかつ、適用行データを含む場合に対応を要すると判定します
        /// </summary>
        private void SupportDeletedTagFbGlobalLabel()
        {
            this.IsExecSupportDeletedTagFbGlobalLabel = false;
            // While a global label exists, the apply data is kept and nothing is cleared.
            if (true == IsExistTagFbGlobalLabel)
            {
                return;
            }
            if (false == IsExsistTagFbSettingApplyRowsData())
            {
                return;
            }
            ClearAppliedData();
            this.IsExecSupportDeletedTagFbGlobalLabel = true;
        }
        /// <summary>
        /// 適用データをクリアします。
        /// </summary>
        private void ClearAppliedData()
        {
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (null == tagFbSetting)
            {
                return;
            }
            // Writing an empty list removes every apply row.
            List<TagFbRowModel> rows = new List<TagFbRowModel>();
            // 適用行データをクリアします。
            tagFbSetting.SetTagFbSettingApplyRows(rows);
            List<TagFbRowModel> allRows = new List<TagFbRowModel>();
            // タグFB設定の行データを取得します。
            tagFbSetting.GetTagFbSettingAllRows(false, out allRows);
            // Each settings row keeps its entry but loses its apply name, and the whole list is
            // then written back.
            foreach (var row in allRows)
            {
                // 適用の名前をクリアします。
                row.ClearApplyName();
            }
            // タグFB設定の行データを設定します。
            tagFbSetting.SetTagFbSettingRows(allRows);
        }
        /// <summary>
        /// 適用行データを持つかどうかを判定します。
        /// </summary>
        private bool IsExsistTagFbSettingApplyRowsData()
        {
            // タグFB設定を取得
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (null == tagFbSetting)
            {
                return false;
            }
            // タグFB設定の適用の行を取得
            List<TagFbRowModel> rows;
            if (false == tagFbSetting.GetTagFbSettingApplyAllRows(out rows))
            {
                return false;
            }
            // An empty apply list is treated like unreadable settings: there is nothing to clear.
            if (0 >= rows.Count)
            {
                return false;
            }
            return true;
        }
    }
}
