// Missing from this assembly's files: the two members BuiltInUnitParameterControl and its print
// variant call without holding them (the base class of this version has neither).
using System;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using GXW3StringTable = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Editor
{
    public partial class BuiltInUnitParameterControl
    {
        /// <summary>
        /// Opens the channel editor's confirmation sub-window for the button clicked: the input
        /// parameter button's string ID gives the input confirmation, the other the output one.
        /// </summary>
        protected bool OnSubDialogShowButton(UInt32 dwButtonID, bool bButtonClick)
        {
            FunctionID eFunction = ((UInt32)GXW3StringTable.IDS_PARAMEDIT_CONFIRM_INPUT == dwButtonID)
                ? FunctionID.InputConfirmFunID : FunctionID.OutputConfirmFunID;
            return ((IBaseChannelEditorControl)m_BaseEditorCtrl).ShowSubWindow((ushort)eFunction, bButtonClick);
        }

        /// <summary>
        /// The page header of a printed group: the group's category label.
        /// </summary>
        protected void CreateOriginalHedder(ST_PARAMETER_GROUP stParamGrp, ref string strHedder)
        {
            strHedder = stParamGrp.strCategoryLabel;
        }
    }
}
