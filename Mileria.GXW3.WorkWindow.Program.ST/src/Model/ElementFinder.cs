/*
 * Finds the elements the ST editor needs through one EntityProvider that the finder creates and
 * owns. It looks up elements by root name, by type or by id. It maps project element ids to
 * tree-view element ids and back through a bridge element found under the project root. It also
 * walks up from an ST body to its parent block or enclosing POU. Dispose releases the provider.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    //ST_STEditorの中で使用する要素を検索してくるクラス
    public class ElementFinder : IDisposable
    {
        /// <summary>
        /// Returns the finder's own provider instance, which Dispose(true) disposes along with the
        /// finder.
        /// </summary>
        public EntityProvider Provider
        {
            get { return m_provider; }
        }

        //エンティティプロバイダー
        private EntityProvider m_provider = new EntityProvider();

        //破棄されたかどうか
        private bool m_bDisposed = false;

        //デストラクタ
        ~ElementFinder()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The provider is disposed only on the explicit Dispose path, not from the finalizer, and
        /// the flag makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    m_provider.Dispose();
                }
            }
            m_bDisposed = true;
        }

        //ユニークなエレメントを見つける処理
        public IElement FindUniqueElement(string rootName, uint type)
        {
            // An unknown root name gives null rather than an exception.
            IRoot root = m_provider.FindRoot(rootName);
            
            if (root != null)
            {
                return root.FindFirstDescendant(type);
            }
            return null;
        }

        /// <summary>
        /// Root names for FindUniqueElement; note that ProjectInfo holds "Project".
        /// </summary>
        public static class RootName
        {
            public static readonly string ProjectInfo = "Project";
            public static readonly string SystemInfo = "SystemInfo";
            public static readonly string User = "User";
        }

        public IElement FindBodyElement(ulong stElemId)
        {
            IElement element = m_provider.FindElement(stElemId);
            // An element whose type derives from IstBlock is replaced by its parent; any other
            // type is returned as found.
            if (m_provider.IsDerived(element.Type, Project.Types.IstBlock) == false)
            {
                return element;
            }
            else
            {
                return element.Parent;
            }
        }

        public IElement FindTreeViewElement(ulong projectId)
        {
            // A 0 id from the bridge lookup is passed to FindElement unchanged.
            return m_provider.FindElement(FindTreeViewElementId(projectId));
        }

        public ulong FindTreeViewElementId(ulong projectId)
        {
            // Without a bridge under the "Project" root, 0 is returned as the no-result id.
            IProjectAndTreeViewBridge bridge = FindUniqueElement(RootName.ProjectInfo, TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
            if (bridge != null)
            {
                return bridge.GetTreeViewElementId(projectId);
            }

            return 0;
        }

        public IElement FindProjectElement(ulong treeViewId)
        {
            return m_provider.FindElement(FindProjectElementId(treeViewId));
        }

        public ulong FindProjectElementId(ulong treeViewId)
        {
            IProjectAndTreeViewBridge bridge = FindUniqueElement(RootName.ProjectInfo, TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
            if (bridge != null)
            {
                return bridge.GetProjectElementId(treeViewId);
            }

            return 0;
        }

        public IPou FindPouElement(ulong stBodyId)
        {
            IPou pouElement = null;
            IElement element = m_provider.FindElement(stBodyId);
            // Checks the starting element first and then each parent, stopping at the first IPou;
            // a body whose direct parent is a POU yields that parent.
            while ((element != null) && (pouElement == null))
            {
                pouElement = element as IPou;
                element = element.Parent;
            }
            // An unknown id, or a chain with no IPou, throws instead of returning null.
            if (pouElement == null)
            {
                throw new StViewException(StEditorErrorCode.IlligalDataError);
            }

            return pouElement;
        }

    }
}
