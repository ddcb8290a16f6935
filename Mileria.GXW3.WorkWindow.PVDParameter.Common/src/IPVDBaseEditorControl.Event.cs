/*
 * Contract for a parameter editor control built around a grid, with the C1FlexGrid library
 * imported. InitializeControl takes the element and top project IDs, the data and entity accessors
 * and an element type, and returns a bool. TerminateControl shuts the control down, and
 * IsTerminateControl reports whether that has happened. Other members drive showing groups by
 * declaration name, cursor jumps, cell selection, undo/redo and the clipboard, column rebuilds,
 * printing, device read/write and folder filtering. Most operations that can fail report through a
 * bool or a ReturnCode.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System;
using Mileria.GXW3.Entity;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public interface IPVDBaseEditorControl
    {
        bool InitializeControl(UInt64 llElementID, UInt64 lTopElementPrjID, PVDParameterDataAccessor cParameterDataAccessor, PVDEntityAccessor cEntityAccessor, uint uiElementType);
        void TerminateControl();
        bool IsTerminateControl();
        /// <summary>
        /// bShowBaseEditor defaults to true, and bTransform and bOrderHistory default to false, so
        /// a plain call passes only the declaration name and the group ID.
        /// </summary>
        void SwitchingShowGroup(string szDeclName, UInt16 wGroupID, bool bShowBaseEditor = true, bool bTransform = false, bool bOrderHistory = false);

        void JumpCursorFromOutput(int iRowNo, int iColNo, string szDeclName, ParamEventArgs args);
        void JumpCursor(int iRowNo, int iColNo, bool bScrollToTopRow = true);
        void JumpCursorByElementID(UInt64 llTreeViewElementID);
        /// <summary>
        /// Reports success as a bool and passes the column number out through ref iColNo.
        /// </summary>
        bool GetColNo(UInt64 llTreeViewElementID, ref int iColNo);

        ReturnCode RestoreDefaultValue();
        void RestoreEditOperation(bool bIsUndo);
        bool IsModified();

        void SetFocusFlexGrid();
        void SelectGridCell(int iStartRow, int iStartCol, int iEndRow, int iEndCol);
        /// <summary>
        /// Overload that selects by item positions and a list of element IDs instead of row and
        /// column numbers.
        /// </summary>
        void SelectGridCell(int iStartItemPos, int iEndItemPos, List<UInt64> ElemIDList);
        /// <summary>
        /// All four positions are ref parameters, so the range is converted in place.
        /// </summary>
        void ConvertMatrixRangeForFlex(ref int iStartPos1, ref int iStartPos2, ref int iEndPos1, ref int iEndPos2);
        UInt16 CheckCategoryStatus(UInt32 dwCategoryID);

        bool SwitchingCheckParameter(UInt16 wGroupID);

        void UpdateWindow(ParamEventArgs args);

        bool RenameCol(List<string> NewNameList, List<string> OldNameList);
        bool SortData(List<Int64> lElementIDList);
        bool MoveData(List<Int64> lPrjElementIDList, Int64 lFolderID);

        bool AfterChangedElementData(List<Int64> lPrjElementIDList);
        ReturnCode ReBuildCol();
        bool AddorDeleteColData(List<Int64> lElementIDList, bool bAdd);

        string GetCurrentDeclName();

        void SetPrintFlg(bool bIsPrint);
        void SetDataPartColsWidth(int iFixColWidth, int iDataPartsWidth);
        void HideFlexGridNoPrintCols(string szProjectType);

        void UpdateGridforPrint();

        /// <summary>
        /// Besides the PrintDocument, it hands back a search start index and display pattern
        /// information through its ref parameters.
        /// </summary>
        PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo);

        bool ApplyEditValue();

        void GetSelectCellPos(ref int TopRow, ref int LeftCol);

        ReturnCode UpdateGridByReadParameter(PVDCommDeviceController cDeviceCtrl);

        void GetSelectedInstance(ref Dictionary<int, SELECTED_INSTANCE> MapInstance);

        ReturnCode GetDeclType(string szDeclName, ref int iDeclType);

        ReturnCode GetSelectedParameter(bool bWrite, PVDCommDeviceController cDeviceCtrl, ref bool bShowedMessage);

        // メニュー表示の更新
        int OnUpdateMenu(MenuType type);

        // メニュー連携
        ReturnCode Copy();
        ReturnCode Paste();
        ReturnCode Cut();

        ReturnCode ApplyFolderFilter(bool bIsSelectAll, UInt64 ulPrjElementID);

        Boolean AutoColWidth { get; set; }

        Boolean ColTitleEleName { get; set; }
    }
}
