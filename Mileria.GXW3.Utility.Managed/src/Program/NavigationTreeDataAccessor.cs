/*
 * Collects the project element ids of global labels in the order the navigation tree view keeps
 * them. The method opens an entity provider and reads the sort id list of the global label folder.
 * It maps each tree view id through the project and tree view bridge to a project element id. It
 * keeps only ids whose element exists and is a global, safety global or safety common global
 * label.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.Program
{
    /// <summary>
    /// Holds no state, and its constructor and Terminate have empty bodies, so each call of the
    /// query method stands on its own.
    /// </summary>
    public class NavigationTreeDataAccessor
    {
        public NavigationTreeDataAccessor()
        {
            
        }
        /// <summary>
        /// Get Global Label List which sorted by tree view.
        /// </summary>
        /// <returns>Project element ids of the global labels in tree view order.</returns>
        public List<ulong> GetGlobalLabelListSortedByTreeView()
        {
            List<ulong> resultList = new List<ulong>();
            
            //---------------------------------------------------------------
            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                //---------------------------------------------------------------
                IElement root = (IElement)entityProvider.FindRoot( "Project" );
                //---------------------------------------------------------------
                IProjectAndTreeViewBridge projectAndTreeViewBridge = root.FindFirstDescendant( TreeView.Types.ProjectAndTreeViewBridge ) as IProjectAndTreeViewBridge;
                //---------------------------------------------------------------
                List<ulong> globalLabelsSortedByTreeView = ( entityProvider.FindFirstElement( TreeView.Types.GlobalLabelFolder ) as ITreeViewCategory ).GetSortIdList();
                // A folder without a sort list is treated as empty, so the method then returns an
                // empty list.
                if ( globalLabelsSortedByTreeView == null )
                {
                    globalLabelsSortedByTreeView = new List<ulong>();
                }
                //---------------------------------------------------------------
                foreach ( ulong id in globalLabelsSortedByTreeView )
                {
                    IElement element = null;
                    // Tree view ids are not project element ids; the bridge translates each one,
                    // and only the translated id goes into the result.
                    ulong projectElementId = projectAndTreeViewBridge.GetProjectElementId( id );
                    element = entityProvider.FindElement( projectElementId );
                    //---------------------------------------------------------------
                    if ( element != null )
                    {
                        // Other element types are dropped, and kept ids follow the sort list
                        // order; an id repeated in that list is added each time it appears.
                        if ( ( Project.Types.GlobalLabel == element.Type ) ||
                            ( Project.Types.SafetyGlobalLabel == element.Type ) ||
                            ( Project.Types.SafetyCommonGlobalLabel == element.Type ) )
                        {
                            resultList.Add( projectElementId );
                        }
                    }
                }
            }
            //---------------------------------------------------------------
            return resultList;
        }
        public void Terminate()
        {
            
        }
    }
}
