/*
 * Gives the tag/FB settings editor lazy, cached access to project entities and platform services.
 * Element lookups go through one EntityProvider, scoped to the project root folder, and service
 * lookups go through one ServiceProvider. Most getters check a cached field first, fetch on the
 * first call, and store the result, so later calls return the same instance. A null result is not
 * stored, so the next call tries the fetch again. Dispose releases the entity provider and clears
 * the cached references, and the finalizer only marks the object as disposed.
 */
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using System;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// プラットフォームアダプタ
    /// </summary>
    internal class TagFbPlatformAdapter
    {
        /// <summary>
        /// プロジェクトフォルダの名前
        /// </summary>
        private const string PROJECT_ROOT_NAME = "Project";

        /// <summary>
        /// 破棄済み状態フラグ
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// エンティティプロバイダ
        /// </summary>
        private EntityProvider m_entityProvider = null;

        /// <summary>
        /// サービスプロバイダ
        /// </summary>
        private ServiceProvider m_serviceProvider = null;

        /// <summary>
        /// タグ/FB環境設定エレメント
        /// </summary>
        private ITagFbSetting m_elementTagFbSetting = null;

        /// <summary>
        /// 共通オプションエレメント
        /// </summary>
        private IOption m_elementOptionCommon = null;

        /// <summary>
        /// オプションフォルダエレメント
        /// </summary>
        private IOptionFolder m_elementOptionFolder = null;

        /// <summary>
        /// グローバルラベルフォルダエレメント
        /// </summary>
        private IGlobalLabelFolder m_elementGlobalLabelFolder = null;

        /// <summary>
        /// 定数設定フォルダエレメント
        /// </summary>
        private IStructureFolder m_elementStructureFolder = null;

        /// <summary>
        /// ファンクションブロックフォルダエレメント
        /// </summary>
        private IFbFunFolder m_elementFbFunFolder = null;

        /// <summary>
        /// エレメントアクションインスタンス
        /// </summary>
        private IFBPropertyAction m_actionFbProperty = null;

        /// <summary>
        /// チェックコントローラ
        /// </summary>
        private ICheckerController m_checkerController = null;

        /// <summary>
        /// 部品選択コントローラ
        /// </summary>
        private IPartsSelectionController m_partsSelectionController = null;

        /// <summary>
        /// コールグラフオペレータ
        /// </summary>
        private ICallGraphOperator m_callGraphOperator = null;

        /// <summary>
        /// バックグラウンド実行管理
        /// </summary>
        private BackgroundScheduler m_backgroundScheduler = null;

        /// <summary>
        /// エレメントアクションインスタンス
        /// </summary>
        private ITagFbLabelAction m_tagFbLabelAction = null;

        /// <summary>
        /// ライブラリコントローラ
        /// </summary>
        private ILibraryController m_libraryController = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TagFbPlatformAdapter()
        {
            // Both providers are created up front because every element getter and service getter
            // reads them; no element or service is fetched here.
            m_serviceProvider = new ServiceProvider();
            m_entityProvider = new EntityProvider();

        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TagFbPlatformAdapter()
        {
            // The finalizer passes false, so it only sets the disposed flag and never touches the
            // managed providers, which may already have been finalized.
            this.Dispose(false);
        }
        /// <summary>
        /// 破棄処理本体
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Repeated calls, including a finalizer run after an explicit Dispose, do nothing once
            // the flag is set.
            if (m_disposed)
            {
                return;
            }
            if (disposing)
            {
                // Only the entity provider is disposed; every other member is released by dropping
                // the reference.
                m_entityProvider.Dispose();

                m_serviceProvider = null;

                m_elementTagFbSetting = null;
                m_elementOptionCommon = null;
                m_elementOptionFolder = null;
                m_elementGlobalLabelFolder = null;
                m_elementStructureFolder = null;
                m_actionFbProperty = null;
                m_checkerController = null;
                m_partsSelectionController = null;
                m_callGraphOperator = null;
                m_backgroundScheduler = null;
                m_tagFbLabelAction = null;
                m_libraryController = null;
            }
            // The flag is set on both the explicit path and the finalizer path.
            m_disposed = true;
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose, the finalizer no longer needs to run, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// タグ/FB環境設定エレメント取得
        /// </summary>
        /// <returns>エレメント</returns>
        internal ITagFbSetting GetTagFbSettingElement()
        {
            // A cached element is returned at once; a null field means either no earlier call or
            // an earlier lookup that found nothing.
            if (m_elementTagFbSetting != null)
            {
                return m_elementTagFbSetting;
            }
            IElement element = GetElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.Types.TagFbSetting);
            // If the element found is not an ITagFbSetting, the cast yields null, null is cached,
            // and the next call searches again.
            m_elementTagFbSetting = element as ITagFbSetting;
            return m_elementTagFbSetting;
        }

        /// <summary>
        /// 共通オプションエレメント取得
        /// </summary>
        /// <returns>エレメント</returns>
        internal IOption GetOptionCommonElement()
        {
            if (m_elementOptionCommon != null)
            {
                return m_elementOptionCommon;
            }
            // "Common" is matched as a child name inside the option folder. The result is stored
            // only through this field, so a missing option is looked up again on each call.
            m_elementOptionCommon = GetOptionElement("Common");
            return m_elementOptionCommon;
        }

        /// <summary>
        /// グローバルラベルエレメント取得
        /// </summary>
        /// <returns>エレメント</returns>
        internal IGlobalLabel GetGlobalLabelElement()
        {
            // Derived types are included, and nothing is cached, so each call searches the project
            // again.
            IElement[] elements = GetElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel, true);
            if (elements == null)
            {
                return null;
            }
            // A label is kept only when all bits of FunctionMode.Instrumentation are set in its
            // mode. For example, if its mode is Instrumentation combined with another flag, the
            // AND yields Instrumentation and the label is kept; a mode without those bits yields a
            // different value and the label is dropped.
            IElement[] filteredElements = Array.FindAll(elements, data => (FunctionMode.Instrumentation & (data as IGlobalLabel).GetFunctionMode()) == FunctionMode.Instrumentation);
            if (filteredElements.Length == 0)
            {
                return null;
            }

            // When several labels match, the first one in the provider's array order is returned
            // and the rest are ignored.
            return filteredElements[0] as IGlobalLabel;
        }

        /// <summary>
        /// グローバルラベルフォルダエレメント
        /// </summary>
        /// <returns>エレメント</returns>
        internal IGlobalLabelFolder GetGlobalLabelFolderElement()
        {
            //取得済みであれば、取得済みを返す
            if (m_elementGlobalLabelFolder != null)
            {
                return m_elementGlobalLabelFolder;
            }

            // The folder getters return early on null, leaving the field unset, so a folder
            // created later can still be found on a later call.
            IElement element = GetElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
            if (element == null)
            {
                return null;
            }
            m_elementGlobalLabelFolder = element as IGlobalLabelFolder;
            return m_elementGlobalLabelFolder;
        }

        /// <summary>
        /// 定数設定フォルダエレメント取得
        /// </summary>
        /// <returns>エレメント</returns>
        internal IStructureFolder GetStructureFolderElement()
        {
            //取得済みであれば、取得済みを返す
            if (m_elementStructureFolder != null)
            {
                return m_elementStructureFolder;
            }

            // Follows the same cache-or-fetch pattern as the global label folder getter, but for
            // the structure folder type.
            IElement element = GetElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureFolder);
            if (element == null)
            {
                return null;
            }
            m_elementStructureFolder = element as IStructureFolder;
            return m_elementStructureFolder;
        }

        /// <summary>
        /// ファンクションブロックフォルダエレメント取得
        /// </summary>
        /// <returns>エレメント</returns>
        internal IFbFunFolder GetFBFolderElement()
        {
            //取得済みであれば、取得済みを返す
            if (m_elementFbFunFolder != null)
            {
                return m_elementFbFunFolder;
            }

            // Follows the same cache-or-fetch pattern for the FB/function folder type.
            IElement element = GetElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder);
            if (element == null)
            {
                return null;
            }
            m_elementFbFunFolder = element as IFbFunFolder;
            return m_elementFbFunFolder;
        }

        /// <summary>
        /// データ型からエレメントを返す
        /// </summary>
        /// <param name="dataType">定数設定の名前</param>
        /// <returns>エレメント</returns>
        internal IStructureData GetStructElement(string dataType)
        {
            // Structure data is searched again on every call and is not cached, so newly added or
            // renamed entries are seen.
            IElement[] elements = GetElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData, true);
            if (elements == null)
            {
                return null;
            }
            // String == is an exact, case-sensitive comparison of the element name with dataType.
            // Only the first match is used, and a null dataType matches only an element whose Name
            // is also null.
            IElement filteredElement = Array.Find(elements, data => data.Name == dataType);
            if (filteredElement == null)
            {
                return null;
            }
            return filteredElement as IStructureData;
        }
        /// <summary>
        /// ロボットスイッチ機能ブロック配下を含むすべて機能ブロックエレメントを返す
        /// </summary>
        /// <returns>エレメント</returns>
        internal IElement[] GetAllFbPou()
        {
            // The provider's array is returned unchanged, including null, and derived types are
            // included in the search.
            IElement[] elements = GetElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou, true);
            return elements;
        }

        /// <summary>
        /// Tag/FB設定に別名が存在するかどうかを判定する。
        /// </summary>
        /// <returns>別名がある場合はtrueを返す</returns>
        internal bool HasAliasInProject()
        {
            // The result defaults to true, so when no label base is found the project is reported
            // as having an alias.
            bool result = true;
            // A short-lived EntityProvider is used here instead of the shared one, and the using
            // block disposes it before the method returns.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // This FindFirstElement call passes a third argument, true, which the shared
                // GetElement helper does not pass.
                ILabelBase labelBase = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase, PROJECT_ROOT_NAME, true) as ILabelBase;
                if (labelBase != null)
                {
                    result = labelBase.HasAlias();
                }
            }
            return result;
        }

        /// <summary>
        /// オプションエレメント取得
        /// </summary>
        /// <param name="optionElementName">オプションエレメント名</param>
        /// <returns>エレメント</returns>
        private IOption GetOptionElement(string optionElementName)
        {
            // The option folder comes from its own cached getter, so only the child lookup is
            // repeated when the option is missing.
            IOptionFolder optionFolder = GetOptionFolderElement();
            if (optionFolder == null)
            {
                return null;
            }
            // The child is looked up by name; a child that exists but is not an IOption yields
            // null through the cast.
            IElement element = optionFolder.FindChild(optionElementName);
            if (element == null)
            {
                return null;
            }
            return element as IOption;
        }

        /// <summary>
        /// オプションフォルダエレメント取得
        /// </summary>
        /// <returns>エレメント</returns>
        private IOptionFolder GetOptionFolderElement()
        {
            //取得済みであれば、取得済みを返す
            if (m_elementOptionFolder != null)
            {
                return m_elementOptionFolder;
            }

            IElement element = GetElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
            if (element == null)
            {
                return null;
            }
            m_elementOptionFolder = element as IOptionFolder;
            return m_elementOptionFolder;
        }

        /// <summary>
        /// 単一エレメント取得
        /// </summary>
        /// <param name="types">エレメントタイプ</param>
        /// <returns>エレメント</returns>
        private IElement GetElement(uint types)
        {
            // Every single-element lookup is limited to the folder named by PROJECT_ROOT_NAME, and
            // the first match is returned.
            return m_entityProvider.FindFirstElement(types, PROJECT_ROOT_NAME);
        }

        /// <summary>
        /// 複数エレメント取得
        /// </summary>
        /// <param name="types">エレメントタイプ</param>
        /// <param name="derived">true:派生型も許可する false:派生型は許可しない</param>
        /// <returns>エレメント（配列）</returns>
        private IElement[] GetElements(uint types, bool derived = false)
        {
            // derived defaults to false, but every caller in this class passes true, so subtype
            // elements are always included here.
            return m_entityProvider.FindElements(types, PROJECT_ROOT_NAME, derived);
        }

        /// <summary>
        /// 部品選択コントローラインスタンス取得
        /// </summary>
        /// <returns>インスタンス</returns>
        internal IPartsSelectionController GetPartsSelectionController()
        {
            //取得済みであれば、取得済みを返す
            if (m_partsSelectionController != null)
            {
                return m_partsSelectionController;
            }

            // Each service getter fetches its service only once and then reuses it; a null result
            // from the service provider is not stored and is requested again on the next call.
            m_partsSelectionController = GetService<IPartsSelectionController>();
            return m_partsSelectionController;
        }

        /// <summary>
        /// エレメントアクションインスタンス取得
        /// </summary>
        /// <returns>インスタンス</returns>
        internal IFBPropertyAction GetFBPropertyAction()
        {
            //取得済みであれば、取得済みを返す
            if (m_actionFbProperty != null)
            {
                return m_actionFbProperty;
            }

            // Uses the same lazy service lookup, for the FB property action.
            m_actionFbProperty = GetService<IFBPropertyAction>();
            return m_actionFbProperty;
        }

        /// <summary>
        /// チェックコントローラ
        /// </summary>
        /// <returns>インスタンス</returns>
        internal ICheckerController GetCheckerController()
        {
            //取得済みであれば、取得済みを返す
            if (m_checkerController != null)
            {
                return m_checkerController;
            }

            // Uses the same lazy service lookup, for the checker controller.
            m_checkerController = GetService<ICheckerController>();
            return m_checkerController;
        }

        /// <summary>
        /// コールグラフコントローラインスタンス取得
        /// </summary>
        /// <returns>コールグラフコントローラインスタンス</returns>
        internal ICallGraphOperator GetCallGraphOperator()
        {
            //取得済みであれば、取得済みを返す
            if (m_callGraphOperator != null)
            {
                return m_callGraphOperator;
            }

            // Uses the same lazy service lookup, for the call graph operator.
            m_callGraphOperator = GetService<ICallGraphOperator>();
            return m_callGraphOperator;
        }

        /// <summary>
        /// バックグラウンド実行管理
        /// </summary>
        /// <returns>インスタンス</returns>
        internal BackgroundScheduler GetBackgroundScheduler()
        {
            //取得済みであれば、取得済みを返す
            if (m_backgroundScheduler != null)
            {
                return m_backgroundScheduler;
            }

            // The scheduler is created directly instead of through the service provider, so each
            // adapter keeps one scheduler of its own.
            m_backgroundScheduler = new BackgroundScheduler();
            return m_backgroundScheduler;
        }

        /// <summary>
        /// エレメントアクションインスタンス取得
        /// </summary>
        /// <returns>インスタンス</returns>
        internal ITagFbLabelAction GetTagFbLabelAction()
        {
            //取得済みであれば、取得済みを返す
            if (m_tagFbLabelAction != null)
            {
                return m_tagFbLabelAction;
            }

            // Uses the same lazy service lookup, for the tag/FB label action.
            m_tagFbLabelAction = GetService<ITagFbLabelAction>();
            return m_tagFbLabelAction;
        }

        /// <summary>
        /// ライブラリコントローラインスタンス取得
        /// </summary>
        /// <returns>ライブラリコントローラインスタンス</returns>
        internal ILibraryController GetLibraryController()
        {
            //取得済みであれば、取得済みを返す
            if (m_libraryController != null)
            {
                return m_libraryController;
            }

            // Uses the same lazy service lookup, for the library controller.
            m_libraryController = GetService<ILibraryController>();
            return m_libraryController;
        }

        /// <summary>
        /// サービスを取得する
        /// </summary>
        /// <typeparam name="T">サービスインターフェース</typeparam>
        /// <returns>サービスインスタンス</returns>
        private T GetService<T>() where T : IService
        {
            T result;
            // The service comes back through the out parameter and is returned unchanged, so
            // callers may receive the default value of T when the provider supplies none.
            m_serviceProvider.ProvideService<T>(out result);
            return result;
        }

    }
}
