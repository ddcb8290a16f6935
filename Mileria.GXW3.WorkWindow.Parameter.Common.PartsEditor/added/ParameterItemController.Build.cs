// Missing from this assembly's files: the pieces of ParameterItemController that its
// BuildItemInfoArray calls and no folder holds, written from the other BuildItemInfoArray overload
// (which builds each item inline), RegistMultiLinkEditor and the link point extension item the
// simple parameter editor reads.
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class ParameterItemController
    {
        /// <summary>
        /// Creates the item of one row of the window structure with its list-box rows and totals
        /// and adds it; an item kind the item table does not know adds nothing.
        /// </summary>
        private void _BuildItemInfoArray(ST_PARAM_WNDINFO_SIMPLE_ITEM SimpleItemInfo, Control ContainerCtrl,
            string szUnitName, string szModuleKindStr, ParameterDataAccessor parameterDataAcs,
            ref List<ST_PARAM_WNDINFO_SIMPLE_ITEM> SimpleItemInfoArray,
            ref List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoArray,
            ref List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfoArray)
        {
            ParameterItemInfo ItemInfo = CreateItemInfo(SimpleItemInfo, m_llElementID, ContainerCtrl);
            if (null == ItemInfo)
            {
                return;
            }
            ItemInfo.SetCheckerAccessor(m_CheckerAccessor);

            stRowCtrlInfoArray.Clear();
            if (parameterDataAcs.GetRowCtrlInfo(ItemInfo.ItemID, szUnitName, szModuleKindStr, ref stRowCtrlInfoArray)
                && 0 < stRowCtrlInfoArray.Count)
            {
                ItemInfo.SetRowCtrlInfo(stRowCtrlInfoArray);
            }
            stTotalInfoArray.Clear();
            if (parameterDataAcs.GetTotalInfo(szModuleKindStr, ItemInfo.ItemID, ref stTotalInfoArray)
                && 0 < stTotalInfoArray.Count)
            {
                ItemInfo.SetTotalInfo(stTotalInfoArray);
            }
            Add(ItemInfo);
        }

        /// <summary>
        /// Hands each open link item that has no editor of its own the editor of the link item
        /// whose ID its EditorType holds (as RegistMultiLinkEditor does for multi links).
        /// </summary>
        public void RegistOpenLinkEditor()
        {
            foreach (var item in this)
            {
                ParameterItemInfoOpenLink openItem = item as ParameterItemInfoOpenLink;
                if (null == openItem || null != openItem.LinkEditor)
                {
                    continue;
                }
                ParameterItemInfoLink link = GetItemInfo_ItemID(item.EditorType) as ParameterItemInfoLink;
                if (null != link && !(link is ParameterItemInfoOpenLink))
                {
                    openItem.LinkEditor = link.LinkEditor;
                }
            }
        }

        /// <summary>True when the group's link point extension item is set to extended (selection 1).</summary>
        private bool IsLinkPointExtend(ushort wGroupID)
        {
            foreach (var item in this)
            {
                if (item.GroupID == wGroupID && NID.MNET_LinkPointExtend == item.NodeID)
                {
                    uint dwSelectID = 0;
                    item.GetValueSelectID(ref dwSelectID);
                    return 1 == dwSelectID;
                }
            }
            return false;
        }
    }

    public partial class SimpleParameterControl
    {
        /// <summary>
        /// The program capacity setting changed elsewhere: the items whose validity follows it are
        /// re-evaluated and the grid redrawn.
        /// </summary>
        public void UpdateProgramCapacitySetting(ParamEventArgs args)
        {
            m_ItemController.ChangeValiableItem();
            UpdateGrid();
        }
    }
}
