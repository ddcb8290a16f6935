/*
 * Static helpers for the parameter editors, plus the small data classes they fill. Editor controls
 * are built through the InstanceServer singleton and shown one at a time among a container's
 * children. Clipboard text is split on line breaks and tabs into a grid and mapped onto the
 * selected cells, either as flat PasteData items or as PasteRowData rows holding PasteColData
 * cells; a single copied value is repeated over the whole selection. The entity helpers open an
 * EntityProvider per call to map ids between tree-view and project elements through the project's
 * bridge, read a label type name, and collect axis ids under a tree-view category. WindowPlacement
 * keeps grid column widths keyed by declaration name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using System.Drawing;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    //--------------------//
    //    共　通　関　数    //
    //--------------------//
    public class PVDCommonFunction
    {
        /// <summary>
        /// Asks the InstanceServer singleton to build the editor described by stPartsEditorInfo,
        /// wired to EventTransferInstance, and returns null when nothing is built.
        /// </summary>
        public static UserControl CreatePartsEditorObject(ST_PARTSEDITOR_INFO stPartsEditorInfo, PVDEventTransfer EventTransferInstance)
        {
            UserControl userControl = Singleton<InstanceServer>.Instance.Create(stPartsEditorInfo, EventTransferInstance);
            if (userControl == null)
            {
                return null;
            }
            // Dock Fill lets the parent's layout set the bounds, so the 1x1 size and location
            // below are only initial values until the control sits in a container. Name becomes
            // the editor's class name.
            userControl.Dock = DockStyle.Fill;
            userControl.Location = new Point(1, 1);
            userControl.Name = stPartsEditorInfo.szClassName;
            userControl.Size = new Size(1, 1);
            userControl.TabIndex = 2;

            return userControl;
        }

        /// <summary>
        /// Makes ShowControl the only visible direct child of Container by hiding every other
        /// child. If ShowControl is not a child of Container, all children end up hidden. Visible
        /// is written only when it differs from the wanted state.
        /// </summary>
        public static void ShowEditorControl(Control Container, Control ShowControl)
        {
            foreach (Control ctrl in Container.Controls)
            {
                if (ctrl.Equals(ShowControl))
                {
                    if (ctrl.Visible == false)
                    {
                        ctrl.Visible = true;
                    }
                }
                else
                {
                    if (ctrl.Visible)
                    {
                        ctrl.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Containerに表示中のEditorを取得
        /// </summary>
        /// <param name="Container">Container</param>
        /// <returns>表示中のEditor</returns>
        public static Control GetActiveEditorControl(Control Container)
        {
            // Returns the first child, in Controls order, whose Visible reads true. In Windows
            // Forms that getter also reads false while any parent is hidden, so a hidden Container
            // yields null even for the child ShowEditorControl last showed.
            foreach (Control ctrl in Container.Controls)
            {
                if (ctrl.Visible)
                {
                    return ctrl;
                }
            }

            return null;
        }

        /// <summary>
        /// コントロールが表示状態か確認
        /// </summary>
        /// <param name="Container">Container</param>
        /// <param name="ShowControl">対象コントロール</param>
        /// <returns>表示中ならtrue</returns>
        public static bool IsVisibleEditorControl(Control Container, Control ShowControl)
        {
            // This is true only when ShowControl is the first visible child, so it depends on
            // ShowEditorControl having left at most one child visible.
            Control visibleControl =  GetActiveEditorControl(Container);
            if(visibleControl != null && visibleControl.Equals(ShowControl))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills PasteDataList with one PasteData per target cell, taking rows from Y and columns
        /// from X of the selection points. The list is cleared first, so earlier entries are lost
        /// even when nothing is added. A null szPasteText throws at the EndsWith check.
        /// </summary>
        public static void CalcPasteRange(string szPasteText, Point SelectTopLeft, Point SelectBottomRight, ref List<PasteData> PasteDataList)
        {
            PasteDataList.Clear();

            // Drops one trailing line break so that text ending in a newline does not produce an
            // empty last row. \r\n must be tested before \r and \n, because testing \n first would
            // leave a stray \r that later splits into an extra empty row.
            String[] targets = { "\r\n", "\r", "\n" };
            foreach (string target in targets)
            {
                if (szPasteText.EndsWith(target))
                {
                    szPasteText = szPasteText.Substring(0, szPasteText.Length - target.Length);
                    break;
                }
            }

            int iRowMax = 0;
            int iColMax = 0;

            string[,] SplitDataList = null;

            // The callee's first ref parameter is named iColMax and its second iRowMax. After this
            // call, iRowMax therefore holds the widest tab-separated column count and iColMax the
            // number of lines, and the loops below index with that swap.
            SplitClipBoardData(szPasteText, ref iRowMax, ref iColMax, ref SplitDataList);

            bool IsCopyToRange = false;
            // A single copied value (one line without tabs, or empty text) fills the whole
            // selection: the sizes become the selection's X span and Y span. Example: value 5 with
            // TopLeft (2,3) and BottomRight (4,3) gives spans 3 and 1, so cells (row 3, col 2),
            // (3,3) and (3,4) all get 5.
            if ((1 == iRowMax) && (1 == iColMax))
            {
                IsCopyToRange = true;

                iRowMax = SelectBottomRight.X - SelectTopLeft.X + 1;
                iColMax = SelectBottomRight.Y - SelectTopLeft.Y + 1;
            }






            // Otherwise the grid size comes from the text, and the selection only supplies the
            // start cell, so a paste can reach past BottomRight. Example: "a\tb\nc\td" at TopLeft
            // (1,0) yields (row 0, col 1)=a, (0,2)=b, (1,1)=c and (1,2)=d.
            for (int iRow = 0; iRow < iColMax; iRow++)
            {
                for (int iCol = 0; iCol < iRowMax; iCol++)
                {
                    string szPasteString = "";
                    if (IsCopyToRange)
                    {
                        szPasteString = SplitDataList[0,0];
                    }
                    else
                    {
                        // Lines with fewer tabs than the widest line leave null entries in
                        // SplitDataList, and those nulls become the PasteString of their cells.
                        szPasteString = SplitDataList[iRow, iCol];
                    }

                    PasteData pasteData = new PasteData(SelectTopLeft.Y+iRow, SelectTopLeft.X+iCol, szPasteString);
                    PasteDataList.Add(pasteData);
                }
            }
        }

        /// <summary>
        /// 貼付データ算出（行調査）
        /// </summary>
        /// <param name="szPasteText">ペースト文字列</param>
        /// <param name="SelectTopLeft">グリッド表示最上位 行/列</param>
        /// <param name="SelectBottomRight">グリッド表示最下位 行/列</param>
        /// <param name="PasteRowDataList">貼付データリスト</param>
        public static void CalcPasteRange(string szPasteText, Point SelectTopLeft, Point SelectBottomRight, ref List<PasteRowData> PasteRowDataList)
        {
            // Uses the same trailing-break, splitting and single-value fill rules as the PasteData
            // overload. Results are grouped into one PasteRowData per target row, each holding a
            // PasteColData per column in left-to-right order. The list is cleared first.
            PasteRowDataList.Clear();

            String[] targets = { "\r\n", "\r", "\n" };
            foreach (string target in targets)
            {
                if (szPasteText.EndsWith(target))
                {
                    szPasteText = szPasteText.Substring(0, szPasteText.Length - target.Length);
                    break;
                }
            }

            int iRowMax = 0;
            int iColMax = 0;

            string[,] SplitDataList = null;

            SplitClipBoardData(szPasteText, ref iRowMax, ref iColMax, ref SplitDataList);

            bool IsCopyToRange = false;
            if ((1 == iRowMax) && (1 == iColMax))
            {
                IsCopyToRange = true;

                iRowMax = SelectBottomRight.X - SelectTopLeft.X + 1;
                iColMax = SelectBottomRight.Y - SelectTopLeft.Y + 1;
            }


            for (int iRow = 0; iRow < iColMax; iRow++)
            {
                // The row index comes from the selection's Y and the column indexes from its X.
                // AllowPaste and ErrChecker of the new cells stay false and 0 until something else
                // sets them.
                PasteRowData pasteRowData = new PasteRowData(SelectTopLeft.Y + iRow);
                for (int iCol = 0; iCol < iRowMax; iCol++)
                {
                    string szPasteString = "";
                    if (IsCopyToRange)
                    {
                        szPasteString = SplitDataList[0, 0];
                    }
                    else
                    {
                        szPasteString = SplitDataList[iRow, iCol];
                    }

                    PasteColData pasteColData = new PasteColData(SelectTopLeft.X + iCol, szPasteString);
                    pasteRowData.ColDataList.Add(pasteColData);
                }

                PasteRowDataList.Add(pasteRowData);
            }
        }

        /// <summary>
        /// Normalises \r\n and lone \r to \n, splits the text into lines, then splits each line on
        /// tabs; the array is sized by line count and widest line. Empty text gives one line with
        /// one empty field. The column count is only ever raised from its incoming value, so
        /// callers must pass 0 to get the true maximum. Example: "a\tb\tc\nd" gives 2 lines and 3
        /// columns, with [1,1] and [1,2] left null.
        /// </summary>
        public static void SplitClipBoardData(string szTargetText, ref int iColMax, ref int iRowMax, ref String[,] SplitDataList)
        {
            string[] sRowDataList = szTargetText.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            iRowMax = sRowDataList.Length;

            char[] delimiter = new char[] { '\t' };
            foreach (string sRowData in sRowDataList)
            {
                string[] sColDataList = sRowData.Split(delimiter);
                if (iColMax < sColDataList.Length)
                {
                    iColMax = sColDataList.Length;
                }
            }

            SplitDataList = new string[iRowMax, iColMax];

            for (int iRow = 0; iRow < sRowDataList.Length; iRow++)
            {
                string[] sColDataList = sRowDataList[iRow].Split(delimiter);
                for (int iCol = 0; iCol < sColDataList.Length; iCol++)
                {
                    if (iCol >= iColMax)
                    {
                        break;
                    }

                    SplitDataList[iRow, iCol] = sColDataList[iCol];
                }
            }
        }

        /// <summary>
        /// Rounds up at iDigit decimal places: it scales by 10^iDigit, applies Math.Ceiling, then
        /// scales back. Example: Ceiling(1.231, 2) goes 123.1, then 124, then 1.24. A negative
        /// iDigit rounds up to tens and beyond, so Ceiling(123, -1) gives 130. Negative values move
        /// toward positive infinity, so Ceiling(-1.239, 2) gives -1.23.
        /// </summary>
        public static double Ceiling(double dbValue, int iDigit = 0)
        {
            double digit_calc = Math.Pow(10, iDigit);
            dbValue = dbValue * digit_calc;
            return Math.Ceiling(dbValue) / digit_calc;
        }

        /// <summary>
        /// Maps an id across the project's tree-view bridge. With bToTreeView true, llElementID is
        /// read as a project element id and mapped to its tree-view element; otherwise the mapping
        /// runs the other way. InternalError is returned only when no root named Project exists;
        /// past that, Succeed is returned and element receives whatever FindElement gives, so
        /// callers test element themselves.
        /// </summary>
        public static ReturnCode ConvertElement(ulong llElementID, bool bToTreeView, ref IElement element)
        {
            ReturnCode eRet = ReturnCode.Succeed;
            using (EntityProvider fProvider = new EntityProvider())
            {
                IRoot root = fProvider.FindRoot("Project");
                if (root == null)
                {
                    return ReturnCode.InternalError;
                }
                IProjectAndTreeViewBridge bridge = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

                if (bToTreeView == true)
                {
                    ulong ul = bridge.GetTreeViewElementId(llElementID);
                    element = fProvider.FindElement(ul) ;
                }
                else
                {
                    ulong ul = bridge.GetProjectElementId(llElementID);
                    element = fProvider.FindElement(ul) ;
                }
            }
            return eRet;
        }

        /// <summary>
        /// Turns a tree-view element id into its project element. When that element derives from
        /// ReferenceLabelParameter, it writes the label type name and returns true. Every other
        /// path returns false and leaves szDefaultDeclName as passed in.
        /// </summary>
        public static bool GetDefaultDeclName(ulong llTreeViewElementID, ref string szDefaultDeclName)
        {
            bool bRet = false;

            IElement element = null;

            if (ConvertElement(llTreeViewElementID, false, ref element) != ReturnCode.Succeed || element == null)
            {
                return bRet;
            }

            using (EntityProvider fProvider = new EntityProvider())
            {
                if (fProvider.IsDerived(element.Type,  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ReferenceLabelParameter))
                {
                    IReferenceLabelParameter labelType = element as IReferenceLabelParameter;
                    if (labelType != null)
                    {
                        szDefaultDeclName = labelType.GetLabelTypeName();
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Collects the ids ordered under a tree-view category. Axis entries are kept in sort
        /// order, each UserFolder is replaced by its own sort list (one level deep and unfiltered),
        /// and other kinds are skipped. An id that is not an ITreeViewCategory returns Succeed with
        /// the list untouched.
        /// </summary>
        public static ReturnCode GetSortedID(ulong llTreeViewElementID, bool bToPrjElementID, ref List<ulong> ulSortedIDAry)
        {
            ReturnCode rt = ReturnCode.Succeed;

            using(EntityProvider fProvider = new EntityProvider())
            {
                    ITreeViewCategory treeView = fProvider.FindElement(llTreeViewElementID) as ITreeViewCategory;
                    if (treeView == null)
                    {
                        return rt;
                    }

                    IElement elemS = fProvider.FindElement(llTreeViewElementID);
                    List<ulong> tempList = new List<ulong>();

                    // GetSortIdList is evaluated once when the loop starts, so reassigning
                    // treeView inside the loop does not change what is iterated.
                    foreach (ulong sortTreeViewid in treeView.GetSortIdList() )
                    {
                        IElement elemT = fProvider.FindElement(sortTreeViewid);
                        if (fProvider.IsDerived(elemT.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.UserFolder))
                        {
                            treeView = fProvider.FindElement(sortTreeViewid) as ITreeViewCategory;
                            List<ulong> subList = treeView.GetSortIdList();
                            tempList.AddRange(subList);
                        }
                        else if (fProvider.IsDerived(elemT.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.Axis))
                        {
                            tempList.Add(sortTreeViewid);
                        }
                    }

                    // With bToPrjElementID true, each id is mapped to its project element and
                    // appended, keeping the caller's existing entries. Otherwise the caller's list
                    // is replaced outright by the collected tree-view ids.
                    if (bToPrjElementID == true)
                    {
                        foreach (ulong ul in tempList)
                        {
                            IElement element = null;
                            ConvertElement(ul, false, ref element);

                            ulSortedIDAry.Add(element.ElemId);
                        }
                    }
                    else
                    {
                        ulSortedIDAry = tempList;
                    }

            }

            return rt;
        }

        /// <summary>
        /// True when llTergetTreeViewID is among the tree-view ids GetSortedID collects for the
        /// filter category: an axis directly under it, or anything directly inside one of its user
        /// folders. A filter id that is not a category gives false.
        /// </summary>
        public static bool IsBelongFilterElement(ulong llFilterTreeViewID, ulong llTergetTreeViewID)
        {
            bool bRtn = false;

            List<ulong> ulAry = new List<ulong>();
            GetSortedID(llFilterTreeViewID, false, ref ulAry);

            foreach (ulong ulTargetID in ulAry)
            {
                if (ulTargetID == llTergetTreeViewID )
                {
                    bRtn = true;
                    break;
                }
            }

            return bRtn;
        }

        /// <summary>
        /// Shows an OK information box whose title and text come from PVDStringResource. The three
        /// input errors map to their own messages, each a fixed offset from IDS_PVDPARAMETER. Every
        /// other code, Succeed included, shows the common exception message.
        /// </summary>
        public static void ShowErrorMessage(ReturnCode funcRet)
        {
            GXW3StringID titleStringNo = GXW3StringID.IDS_PVDPARAMETER + 10000;
            GXW3StringID errorMessageStringNo = GXW3StringID.not_defined;
            switch (funcRet)
            {
                case ReturnCode.InputCharError:
                    errorMessageStringNo = GXW3StringID.IDS_PVDPARAMETER + 20012;
                    break;

                case ReturnCode.InputRangeError:
                    errorMessageStringNo = GXW3StringID.IDS_PVDPARAMETER + 20011;
                    break;

                case ReturnCode.InputCharLengthError:
                    errorMessageStringNo = GXW3StringID.IDS_PVDPARAMETER + 20043;
                    break;

                default:
                    errorMessageStringNo = (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION;
                    break;
            }

            if (errorMessageStringNo != GXW3StringID.not_defined)
            {
                string szTitle = PVDStringResource.Instance.GetString(titleStringNo);
                string errorMessage = PVDStringResource.Instance.GetString(errorMessageStringNo);

                MessageBox.Show(errorMessage, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    /// <summary>
    /// 貼付用データクラス
    /// (行,列)形式の位置情報を持つ
    /// </summary>
    public class PasteData
    {
        /// <summary>
        /// With the parameterless constructor, row and column stay at -1, so a default PasteData
        /// points at no cell.
        /// </summary>
        private int m_iRow = -1;
        private int m_iCol = -1;
        private string m_szPasteString = "";

        public PasteData()
        {

        }
        public PasteData(int iRow, int iCol, string szPasteString)
        {
            m_iRow = iRow;
            m_iCol = iCol;
            m_szPasteString = szPasteString;
        }

        /// <summary>
        /// 行
        /// </summary>
        public int Row
        {
            get { return m_iRow; }
            set { m_iRow = value; }
        }

        /// <summary>
        /// 列
        /// </summary>
        public int Col
        {
            get { return m_iCol; }
            set { m_iCol = value; }
        }

        /// <summary>
        /// クリップボード保存文字列
        /// </summary>
        public string PasteString
        {
            get { return m_szPasteString; }
            set { m_szPasteString = value; }
        }
    }

    ///貼付情報(行情報のコレクション)
    public class PasteRowData
    {
        public PasteRowData()
        {
            // Row -1 marks no target row. Both constructors create an empty ColDataList so that
            // IsAllowPaste and IsError can always iterate it.
            Row = -1;
            ColDataList = new List<PasteColData>();
        }

        public PasteRowData(int row)
        {
            Row = row;
            ColDataList = new List<PasteColData>();
        }

        public Int32 Row { get; set; }

        /// 処理を実施するセルの一覧(グリッド引数にて作成)
        public List<PasteColData> ColDataList { get; set; }

        /// <summary>
        /// 処理可能なセル有無
        /// グリッドコントロールでCopy＋Pasteは可能だが、無効化して処理ないなど考慮においこと
        /// </summary>
        public bool IsAllowPaste
        {
            get
            {
                // True when at least one cell allows pasting; an empty ColDataList gives false.
                foreach (PasteColData data in ColDataList)
                {
                    if (data.AllowPaste)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 貼付エラー有無
        /// </summary>
        public bool IsError
        {
            get
            {
                // True when any cell has a nonzero ErrChecker; an empty row reports no error.
                foreach (PasteColData data in ColDataList)
                {
                    if (0 != data.ErrChecker)
                        return true;
                }

                return false;
            }
        }
    }

    /// 貼付情報(列情報)
    public class PasteColData
    {
        public PasteColData()
        {
        }

        public PasteColData(int col, string szPasteString)
        {
            Col = col;
            PasteString = szPasteString;
        }

        /// <summary>
        /// 処理対象列(グリッド列)
        /// </summary>
        public int Col { get; set; }
        public string PasteString { get; set; }

        /// <summary>
        /// 貼付を許可(PVDにおける独自制御あり)
        /// </summary>
        public bool AllowPaste { get; set; }

        /// <summary>
        /// カラムチェック内容
        /// </summary>
        public int ErrChecker { get; set; }

    }

    /// <summary>
    /// Keeps grid column widths per declaration name, one entry per name, for lookup through
    /// GetColWidth.
    /// </summary>
    public class WindowPlacement
    {
        List<ST_GRID_COLWIDTH> m_GridColWidthList;

        public WindowPlacement()
        {
            m_GridColWidthList = new List<ST_GRID_COLWIDTH>();
        }

        /// <summary>
        /// Any entry for szDeclName is removed and the new one appended, so the latest entry moves
        /// to the end. The caller's List&lt;int&gt; is stored by reference, so later changes to
        /// that list show up in GetColWidth.
        /// </summary>
        public void SetAtColWidthInfo(string szDeclName, List<int> iColWidthList)
        {
            ST_GRID_COLWIDTH stColWidth;
            stColWidth = new ST_GRID_COLWIDTH();
            stColWidth.szDeclName = szDeclName;
            stColWidth.iColWidthList = iColWidthList;


            int iIndex = m_GridColWidthList.FindIndex(delegate(ST_GRID_COLWIDTH ColWidth)
            {
                return szDeclName == ColWidth.szDeclName;
            });

            if (-1 != iIndex)
            {
                m_GridColWidthList.RemoveAt(iIndex);
            }

            m_GridColWidthList.Add(stColWidth);
        }

        /// <summary>
        /// Writes the width of column iCol for szDeclName and returns true. It returns false,
        /// leaving iColWidth unchanged, when the name has no entry or iCol is at or past the stored
        /// count; iCol must not be negative. Example: widths [80, 120] give 120 for iCol 1 and
        /// false for iCol 2.
        /// </summary>
        public bool GetColWidth(string szDeclName, int iCol, ref int iColWidth)
        {
            int iParentIndex = m_GridColWidthList.FindIndex(delegate(ST_GRID_COLWIDTH ColWidth)
            {
                return szDeclName == ColWidth.szDeclName;
            });

            if (-1 == iParentIndex)
            {
                return false;
            }

            ST_GRID_COLWIDTH stColWidth = m_GridColWidthList[iParentIndex];
            if (iCol >= stColWidth.iColWidthList.Count)
            {
                return false;
            }

            iColWidth = stColWidth.iColWidthList[iCol];
            return true;
        }

    }
}
