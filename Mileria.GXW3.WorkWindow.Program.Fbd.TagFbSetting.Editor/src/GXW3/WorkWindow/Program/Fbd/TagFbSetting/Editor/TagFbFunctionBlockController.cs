/*
 * Tracks whether the tag FB settings table must be brought into line after function blocks change.
 * Initialize fetches the function block folder element, which AddCallBack then connects signal
 * slots to, so it must run first; it also checks every settings row against the known tag FB info.
 * The create, rename and delete handlers each reset IsExecSupportChangeTagFbFunctionBlock, refresh
 * the user-defined tag FB info through the info controller, and read all rows from the tag FB
 * setting element. They set the flag when a row names the affected block. Deletion is split into
 * two calls: the Deleting handler caches the block's name and flags, and the Deleted handler works
 * only from that cache.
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
    /// タグFB機能ブロックのコントローラクラスです。機能ブロックの有無や状態監視、機能ブロック変更対応可否を管理します。
    /// </summary>
    public class TagFbFunctionBlockController : ITagFbFunctionBlockController, IDisposable
    {
        /// <summary>機能ブロックの変更に、対応を必要とするかを特定するフラグです</summary>
        public bool IsExecSupportChangeTagFbFunctionBlock { get; private set; }
        #region 内部メンバ変数
        /// <summary>PlatfomAdapterクラスのインスタンス</summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter;
        /// <summary>タグFBオプションコントローラのインスタンス</summary>
        private ITagFbOptionController m_tagFbOptionController;
        /// <summary>タグFB情報コントローラのインスタンス</summary>
        private ITagFbInfoController m_tagFbInfoController;
        /// <summary>SignalHandlerクラスのインスタンス</summary>
        protected SignalHandler m_signalHandler;
        /// <summary>機能ブロックフォルダエレメントのインスタンス</summary>
        private IFbFunFolder m_fbfunFolderElement;
        /// <summary>Disposeが呼ばれたかどうかを取得・設定する</summary>
        private bool m_disposed;
        /// <summary>削除対象の機能ブロック名称を取得・設定する</summary>
        private string DeletingTagFbFunctionBlockName { get; set; }
        /// <summary>削除対象の機能ブロックのタグFB利用有無を取得・設定する</summary>
        private bool DeletingTagFbFunctionBlockUseTagFB { get; set; }
        /// <summary>削除対象の機能ブロックがメーカー制御オプションのFBであるかを取得・設定する</summary>
        private bool DeletingMakerTagFb{ get; set; }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TagFbFunctionBlockController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbInfoController tagFbInfoController, ITagFbOptionController tagFbOptionController)
        {
            // The adapter supplies the folder element and the tag FB setting element; the info
            // controller holds the tag-type dictionaries that these handlers refresh and compare
            // against.
            m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            m_tagFbOptionController = tagFbOptionController;
            m_tagFbInfoController = tagFbInfoController;
            // 変更状態を「いいえ」で初期化
            this.IsExecSupportChangeTagFbFunctionBlock = false;
            // The deletion cache starts empty, so a Deleted signal that arrives without a prior
            // Deleting call returns at its first check and does not touch the settings.
            this.DeletingTagFbFunctionBlockName = string.Empty;
            this.DeletingTagFbFunctionBlockUseTagFB = false;
            this.DeletingMakerTagFb = false;
            m_signalHandler = new SignalHandler();
        }
        #endregion コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private TagFbFunctionBlockController()
        {
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TagFbFunctionBlockController()
        {
            // The finalizer path passes false, so it only sets the disposed flag and leaves the
            // references to the collector.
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
            // Only an explicit Dispose drops the adapter, the controllers and the signal handler;
            // after that, members that use them can no longer run.
            if (disposing)
            {
                // マネージリソースの開放
                m_tagFbPlatformAdapter = null;
                m_tagFbOptionController = null;
                m_tagFbInfoController = null;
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
            // Finalization is suppressed because the explicit call has already done all the
            // cleanup.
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
                // No slot can be connected without the folder element, so a missing element is
                // reported as an error result, the same as a thrown exception.
                m_fbfunFolderElement = m_tagFbPlatformAdapter.GetFBFolderElement();
                if (null == m_fbfunFolderElement)
                {
                    return new TagFbResultModel().SetExceptionErrorData();
                }
                // Sets the initial flag by checking all existing settings rows against the current
                // tag FB info.
                SupportChangeTagFbFunctionBlock();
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
        /// <param name="structureFolderCallBack">コールバックメソッド参照</param>
        /// <param name="eventType">スタックに積まれたシグナルを判定する型</param>
        /// <returns>シグナルスロットID</returns>
        internal ulong AddCallBack(CallBack structureFolderCallBack, Events eventType)
        {
            // The slot is created with the FbPou type; the ID that Connect returns from the folder
            // element is what RemoveCallBack needs later to disconnect it.
            ISlot slot = m_signalHandler.CreateSlot(structureFolderCallBack, eventType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou);
            return ((IElement)m_fbfunFolderElement).Connect(slot);
        }
        /// <summary>
        /// シグナルスロット削除
        /// </summary>
        /// <param name="slotId">シグナルスロットID</param>
        internal void RemoveCallBack(ulong slotId)
        {
            // If Initialize never obtained the folder element, removal does nothing.
            if (null != m_fbfunFolderElement)
            {
                ((IElement)m_fbfunFolderElement).Disconnect(slotId);
            }
        }
        /// <summary>
        /// 機能ブロック追加及び更新時のイベント
        /// </summary>
        /// <param name="element">機能ブロックの要素</param>
        /// <param name="args">機能ブロック情報</param>
        /// <param name="isCreated">機能ブロック追加かどうか</param>
        /// <returns>true：更新成功、false:更新失敗</returns>
        internal bool CreatedTagFbFunctionBlock(IFbPou element, SignalArgs args, bool isCreated)
        {
            // The flag is reset first, so a true left over from an earlier signal never survives
            // one of the early returns.
            this.IsExecSupportChangeTagFbFunctionBlock = false;
            // A block that does not use tag FB, or has no tag type, needs no action and counts as
            // success.
            if ((null == element) || (false == element.UseTagFB) || string.IsNullOrEmpty(element.TagType))
            {
                return true;
            }
            // For an update rather than a creation, only args that carry FbUseTagFB or FbTagType
            // matter; any other property change returns early.
            if (false == isCreated)
            {
                if ((null == args) || (!args.ContainsKey("FbUseTagFB") && !args.ContainsKey("FbTagType")))
                {
                    return true;
                }
            }
            // Refreshes the user-defined dictionary so that it includes the new or changed block
            // before the settings are checked.
            m_tagFbInfoController.UpdateUserTagFbInfo();
            // タグFB設定を取得
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (null == tagFbSetting)
            {
                return false;
            }
            List<TagFbRowModel> tagFbSettingRows = null;
            // false is returned only when the setting element or its rows cannot be read; a block
            // that no row names still counts as success.
            if (false == tagFbSetting.GetTagFbSettingAllRows(false, out tagFbSettingRows))
            {
                return false;
            }
            // 追加・更新された機能ブロックのタグFBがタグFB設定に記録されるか
            if (tagFbSettingRows.Exists(x => x.TagFb.Equals(element.Name, StringComparison.OrdinalIgnoreCase)))
            {
                // Set when any row names this block, compared ordinally and ignoring case, so a
                // row naming PID matches a block named pid.
                this.IsExecSupportChangeTagFbFunctionBlock = true;
            }
            return true;
        }
        /// <summary>
        /// 機能ブロック名変更イベント
        /// </summary>
        /// <param name="element">機能ブロックの要素</param>
        /// <param name="args">機能ブロック情報</param>
        /// <returns>true：更新成功、false:更新失敗</returns>
        internal bool UpdatedTagFbFunctionBlock(IFbPou element, SignalArgs args)
        {
            this.IsExecSupportChangeTagFbFunctionBlock = false;
            if ((null == element) || (false == element.UseTagFB))
            {
                return true;
            }
            // Only a rename signal, marked by the RenameElement key, is handled; the args must
            // also carry oldName for the lookup below.
            if ((null == args) || (false == args.ContainsKey("RenameElement")))
            {
                return true;
            }
            // 名前変更のシグナルが送信される時点ではユーザ定義構造体の参照が変更前のままなので強制的に更新
            m_tagFbInfoController.UpdateUserTagFbInfo();
            // タグFB設定を取得
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (null == tagFbSetting)
            {
                return false;
            }
            List<TagFbRowModel> tagFbSettingRows = null;
            if (false == tagFbSetting.GetTagFbSettingAllRows(false, out tagFbSettingRows))
            {
                return false;
            }
            // 変更前機能ブロック名のタグFBがタグFB設定に記録されているか
            if (tagFbSettingRows.Exists(x => x.TagFb.Equals(args["oldName"], StringComparison.OrdinalIgnoreCase)))
            {
                // The old name is checked first, so rows that still point at the name before the
                // rename set the flag; otherwise the new name is tried.
                this.IsExecSupportChangeTagFbFunctionBlock = true;
                return true;
            }
            // 変更後機能ブロック名のタグFBがタグFB設定に記録されているか
            if (tagFbSettingRows.Exists(x => x.TagFb.Equals(element.Name, StringComparison.OrdinalIgnoreCase)))
            {
                this.IsExecSupportChangeTagFbFunctionBlock = true;
                return true;
            }
            return true;
        }
        /// <summary>
        /// 機能ブロック削除時のイベント
        /// </summary>
        /// <param name="element">機能ブロックの要素</param>
        /// <param name="args">機能ブロック情報</param>
        internal void DeletingTagFbFunctionBlock(IElement element, SignalArgs args)
        {
            // The cast fails for elements that are not function block POUs, and the cache is then
            // cleared so that the following Deleted call does nothing.
            IFbPou tagFb = element as IFbPou;
            if (null == tagFb)
            {
                this.DeletingTagFbFunctionBlockName = string.Empty;
                this.DeletingTagFbFunctionBlockUseTagFB = false;
                this.DeletingMakerTagFb = false;
                return;
            }
            // Cached here so that DeletedTagFbFunctionBlock can act on the block's name and flags
            // without the element.
            this.DeletingTagFbFunctionBlockName = tagFb.Name;
            this.DeletingTagFbFunctionBlockUseTagFB = tagFb.UseTagFB;
            // A ProcessControlType of 3 makes the Deleted handler check the settings even when
            // UseTagFB is false.
            this.DeletingMakerTagFb = 3 == tagFb.ProcessControlType;
        }
        /// <summary>
        /// 機能ブロック削除時のイベント
        /// </summary>
        /// <param name="element">機能ブロックの要素</param>
        /// <param name="args">機能ブロック情報</param>
        /// <returns>true：更新成功、false:更新失敗</returns>
        internal bool DeletedTagFbFunctionBlock(IElement element, SignalArgs args)
        {
            this.IsExecSupportChangeTagFbFunctionBlock = false;
            // Continues only if the cached block used tag FB or had the maker flag set.
            if ((false == this.DeletingMakerTagFb) && (false == this.DeletingTagFbFunctionBlockUseTagFB))
            {
                return true;
            }
            // The user-defined dictionary is refreshed only for blocks that used tag FB, because
            // only such blocks are added to it.
            if (this.DeletingTagFbFunctionBlockUseTagFB)
            {
                m_tagFbInfoController.UpdateUserTagFbInfo();
            }
            // タグFB設定を取得
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (null == tagFbSetting)
            {
                return false;
            }
            List<TagFbRowModel> tagFbSettingRows = null;
            if (false == tagFbSetting.GetTagFbSettingAllRows(false, out tagFbSettingRows))
            {
                return false;
            }
            // 削除対象の機能ブロックのタグFBがタグFB設定に記録されているか
            if (false == tagFbSettingRows.Exists(x => x.TagFb == this.DeletingTagFbFunctionBlockName))
            {
                // Here the row names are compared with ==, which is exact and case-sensitive; if
                // no row matches, the flag stays false.
                return true;
            }
            this.IsExecSupportChangeTagFbFunctionBlock = true;
            return true;
        }
        /// <summary>
        /// タグFB機能ブロックから取得した情報とタグFB設定タブの表のデータの情報に相違点があるかどうかをチェックします
        /// </summary>
        private void SupportChangeTagFbFunctionBlock()
        {
            // The first row whose FB name, tag type and structure type disagree with the info
            // controller sets the flag and stops the scan; unreadable settings leave the flag
            // false.
            this.IsExecSupportChangeTagFbFunctionBlock = false;
            // タグFB設定を取得
            ITagFbSetting tagFbSetting = m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (null == tagFbSetting)
            {
                return;
            }
            List<TagFbRowModel> tagFbSettingRows = null;
            if (false == tagFbSetting.GetTagFbSettingAllRows(false, out tagFbSettingRows))
            {
                return;
            }
            foreach (TagFbRowModel tagFbSettingRow in tagFbSettingRows)
            {
                if (false == m_tagFbInfoController.EqualsTagFbInfo(tagFbSettingRow.TagFb, tagFbSettingRow.TagType, tagFbSettingRow.TagStruct))
                {
                    this.IsExecSupportChangeTagFbFunctionBlock = true;
                    return;
                }
            }
        }
    }
}
