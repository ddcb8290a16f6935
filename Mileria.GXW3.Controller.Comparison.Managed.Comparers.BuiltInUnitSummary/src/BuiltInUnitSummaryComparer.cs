/*
 * Gathers unit parameter elements under a folder and pairs each with a display name for a summary
 * comparison that reads from the "second_comparison" table. CollectUnitElements finds the folder,
 * collects its descendants of the MELSECNET unit info type, and keeps those whose project data has
 * CompareView set. It names each kept element through GetDispUnitName. That method maps the
 * element to its tree view entry through the bridge under its root and uses the tree's display
 * names, or a localized label chosen by port text. Each method opens its own EntityProvider for
 * the span of the call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.UnitParameterSummary;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.BuiltInUnitSummary
{
    /// <summary>
    /// Resource Summary用のメンバBuiltIn比較を行うクラス
    /// </summary>
    public class BuiltInUnitSummaryComparer : UnitParameterSummaryComparer
    {
        /// <summary>
        /// 比較機能に使用するテーブル名
        /// </summary>
        public BuiltInUnitSummaryComparer()
        {
            // The base comparer reads this table name, so it must be set before any comparison
            // runs.
            ComparisonTable = "second_comparison";
        }

        #region get method


        /// <summary>
        /// ユニット一覧を収集する
        /// </summary>
        /// <param name="pcUnitInformationFolderId">pcUnitInformationのfolder Id</param>
        /// <returns>要素一覧</returns>
        protected override List<Tuple<string, IElement>> CollectUnitElements(UInt64 pcUnitInformationFolderId)
        {
            var list = new List<Tuple<string, IElement>>();

            using (var provider = new EntityProvider())
            {
                var folderElement = provider.FindElement(pcUnitInformationFolderId);
                if (folderElement == null)
                {
                    // An unknown folder id gives an empty list, not null, so callers can iterate
                    // without checks.
                    return list;
                }

                // The set drops duplicate elements before naming, so each element is added at most
                // once.
                var targetElements = new HashSet<IElement>();
                targetElements.UnionWith(
                    folderElement.FindDescendants(ProjectTypes.ParameterMELSECNETUnitInfo));

                foreach (var element in targetElements)
                {
                    // Elements that are not IProjectData, or that have CompareView off, are left
                    // out of the result.
                    IProjectData data = element as IProjectData;
                    if (data != null && data.CompareView)
                    {
                        list.Add(new Tuple<string, IElement>(GetDispUnitName(element), element));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 表示用 unit参照名を取得する。
        /// </summary>
        /// <param name="element">要素</param>
        /// <returns>表示用 unit name</returns>
        protected override string GetDispUnitName(IElement element)
        {
            // The empty string is returned when the root has no bridge element.
            string result = "";
            using (var provider = new EntityProvider())
            {
                var root = (IElement)provider.FindRoot(element.RootName);
                var bridge = root.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
                if (bridge == null)
                {
                    return result;
                }

                // The bridge maps the project element's id to the id of its tree view counterpart,
                // which is then looked up in the same root.
                var treeViewId = bridge.GetTreeViewElementId(element.ElemId);

                var tree = provider.FindElement(treeViewId, element.RootName) as IPcUnitModuleParameter;
                if (tree == null)
                {
                    // Without a module parameter node, the raw element name is kept unless it
                    // contains port text. Port0 is tested first, so a name such as "Port0_Port1"
                    // gets the common label.
                    result = element.Name;
                    using (var stringTable = new StringTableSwitcherWrapper())
                    {
                        if (result.IndexOf("Port0") != -1)
                        {
                            result = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_UNIT_PARAMETER_COMMON);
                        }
                        else if (result.IndexOf("Port1") != -1)
                        {
                            result = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_UNIT_PARAMETER_FOLDER_PORT1_PORT2_TSN);
                        }
                        else if (result.IndexOf("Port3") != -1)
                        {
                            result = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_UNIT_PARAMETER_FOLDER_PORT3_ETHERNETT);
                        }
                    }

                }
                else
                {
                    // The tree node's own display name is used unless its parent is a module
                    // folder. In that case the folder's display name replaces it, so parameters
                    // share their folder's label.
                    result = tree.DispDataName;
                    if (tree.Parent != null)
                    {
                        var folder = provider.FindElement(tree.Parent.ElemId, element.RootName) as IPcUnitModuleFolder;
                        if (folder != null)
                        {
                            result = folder.DispDataName;
                        }
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
