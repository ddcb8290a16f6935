/*
 * Wraps a C1FlexGrid with row/column helper calls for text, checkboxes, colours, alignment and
 * clearing. The constructor registers named styles that later calls look up by name, so it must
 * run before any of them. Colour helpers build or reuse one cached style per ARGB value. Checkbox
 * helpers map the integer codes 0, 1 and 2 to the grid's CheckEnum values and back. The clearing
 * helpers keep the grid's size and write empty strings over a chosen area.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    // C1FlexGrid is a Managed version of the Visual Studio FlexGrid here
    public class TraceBaseGridn : C1FlexGrid
    {
        // Placeholders for MFC constants
        public const bool TRUE = true;
        public const bool FALSE = false;

        // Equivalent of MFC _T(" ")
        public static string _T(string s) { return s; }

        // Equivalent of MFC ASSERT
        public static void ASSERT(bool b) { 
            // Default: empty
        
        }

        /// <summary>
        /// Registers every style name that SetCellsAlignCenter, SetCellsFontBold and ColAlignment
        /// later look up, so those names exist before any of them runs.
        /// </summary>
        public TraceBaseGridn()
        {
            // Register the styles
            this.Styles.Add("CenterCenter").TextAlign = TextAlignEnum.CenterCenter;
            this.Styles.Add("Bold").Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
            this.Styles.Add("PictureAlignment").ImageAlign = ImageAlignEnum.CenterCenter;
            this.Styles.Add("FixedCenterCenter").TextAlign = TextAlignEnum.CenterCenter;
            this.Styles.Add("LeftCenter").TextAlign = TextAlignEnum.LeftCenter;

            CellStyle csCheckBox = this.Styles.Add("CheckBox");
            // A bool DataType lets cells using this style show as checkboxes, while NoCheckBox
            // below keeps plain string text.
            csCheckBox.DataType = typeof(bool);
            csCheckBox.BackColor = TraceDef.INTELLITRACE_COLOR_GRAY;
            csCheckBox.ImageAlign = ImageAlignEnum.LeftCenter;

            CellStyle csNoCheckBox = this.Styles.Add("NoCheckBox");
            csNoCheckBox.DataType = typeof(string);
            csNoCheckBox.BackColor = TraceDef.INTELLITRACE_COLOR_GRAY;
            csNoCheckBox.ImageAlign = ImageAlignEnum.LeftCenter;

            // Call PreSubclassWindow equivalents
            this.AllowResizing = AllowResizingEnum.ColumnsUniform;
            this.SelectionMode = SelectionModeEnum.Cell;
            this.ExtendLastCol = true;
            this.ShowSortPosition = ShowSortPositionEnum.None;
            this.AllowDragging = AllowDraggingEnum.None;

            this.Disposed += new EventHandler(this.Dispose);
        }

        public void Dispose(object sender, EventArgs e)
        {
            this.Dispose();
        }

        public void GetCurrentCell(ref int lplRow, ref int lplCol)
        {
            lplRow = this.Row;
            lplCol = this.Col;
        }

        public void SetCurrentCell(int lRow, int lCol)
        {
            this.Row = lRow;
            this.Col = lCol;
        }

        public void SetCellsAlignCenter(int lStartRow, int lStartCol, int lEndRow, int lEndCol)
        {
            // Assigning Style replaces the range's named style, so alignment set here takes the
            // place of any colour style set earlier by SetBkColor.
            CellRange range = this.GetCellRange(lStartRow, lStartCol, lEndRow, lEndCol);
            range.Style = this.Styles["CenterCenter"];
        }

        public void SetCellsFontBold(int lStartRow, int lStartCol, int lEndRow, int lEndCol, bool bBold)
        {
            CellRange range = this.GetCellRange(lStartRow, lStartCol, lEndRow, lEndCol);
            // StyleNew makes a per-range custom style, so only the font changes and the cells keep
            // their other settings.
            range.StyleNew.Font = this.Styles["Bold"].Font;
        }

        public void SetCellsForeColor(int lStartRow, int lStartCol, int lEndRow, int lEndCol, System.Drawing.Color dwColor)
        {
            CellRange range = this.GetCellRange(lStartRow, lStartCol, lEndRow, lEndCol);

            // The style name holds the colour as ARGB hex, e.g. opaque red (255,255,0,0) gives
            // "ForeColorFFFF0000", so each colour creates one style that later calls reuse.
            string styleName = string.Format(NumberFormat.DefaultInfo, "ForeColor{0:X2}{1:X2}{2:X2}{3:X2}", dwColor.A, dwColor.R, dwColor.G, dwColor.B);
            CellStyle style = null;
            if (this.Styles.Contains(styleName))
            {
                style = this.Styles[styleName];
            }
            else
            {
                style = this.Styles.Add(styleName);
                style.ForeColor = dwColor;
            }

            range.StyleNew.ForeColor = style.ForeColor;
        }

        public void SetBkColor(int lRow, int lCol, Color dwColor)
        {
            // Uses the same ARGB naming as SetCellsForeColor with a "BackColor" prefix; the whole
            // named style is then assigned, replacing the cell's earlier style.
            string styleName = string.Format(NumberFormat.DefaultInfo, "BackColor{0:X2}{1:X2}{2:X2}{3:X2}", dwColor.A, dwColor.R, dwColor.G, dwColor.B);
            if (!this.Styles.Contains(styleName))
            {
                this.Styles.Add(styleName).BackColor = dwColor;
            }


            CellRange range = this.GetCellRange(lRow,lCol);
            range.Style = this.Styles[styleName];
        }

        public void SetText(int lRow, int lCol, string szText)
        {
            this[lRow,lCol] = szText;
        }

        public void GetText(int lRow, int lCol, ref string szText, bool bGetIndex = false)
        {
            szText = "";

            // A null cell yields the empty string set above.
            if (this[lRow, lCol] == null)
                return;

            C1.Win.C1FlexGrid.CellRange range = this.GetCellRange(lRow, lCol);
            if (
                range.Style != null && 
                range.Style.DataMap != null &&
                bGetIndex == false
                )
            {
                // Okay, get the description
                string[] split = ((string)range.Style.DataMap[this[lRow, lCol]]).Split('\t');

                if (split.Length > 0)
                {
                    szText = split[0];
                }
            }
            else
                // No trick -- just get MFC m_GridMain.GetTextMatrix() as-is
                szText = this[lRow, lCol].ToString();
        }

        // CGridCtrl
        public void SetCheckBox(int lRow, int lCol, int lCheck)
        {
            // Any nonzero code stores true; the check state set below still treats only 1 as
            // checked.
            if (lCheck == 0)
                this[lRow, lCol] = false;
            else
                this[lRow, lCol] = true;

            C1.Win.C1FlexGrid.CheckEnum csCheck;
            // Code 2, and any other value except 1, shows as unchecked.
            if (1 == lCheck)
            {
                csCheck = C1.Win.C1FlexGrid.CheckEnum.Checked;
            }
            else
            {
                csCheck = C1.Win.C1FlexGrid.CheckEnum.Unchecked;
            }
            SetCellCheck(lRow, lCol, csCheck);
        }

        public void GetCheckBox(int lRow, int lCol, ref int lCheck)
        {
            C1.Win.C1FlexGrid.CheckEnum csCheck = GetCellCheck(lRow, lCol);
            // A cell without a checkbox gives 0, checked gives 1, and any other state gives 2.
            if (csCheck == C1.Win.C1FlexGrid.CheckEnum.None)
            {
                lCheck = 0;
                return;
            }
            else if (C1.Win.C1FlexGrid.CheckEnum.Checked == csCheck)
            {
                lCheck = 1;
                return;
            }
            else
            {
                lCheck = 2;
                return;
            }
        }

        public void ClearOneRow(int lRow, int lTitleCol, bool bTitle)
        {
            string szDummy = _T("");
            int i;
            int nStartCol = 0;

            int nCols = this.Cols.Count;

            // With bTitle the title columns are cleared too; otherwise clearing starts at
            // lTitleCol. The row keeps its place, only its text is emptied.
            if (bTitle)
            {
                nStartCol = 0;
            }
            else
            {
                nStartCol = lTitleCol;
            }

            for (i = nStartCol; i < nCols; i++)
            {
                this[lRow, i] = szDummy;
            }
        }


        public void ClearEverywhere()
        {
            // Clear the merge
            this.MergedRanges.Clear();

            // Clear the grid content
            this.Clear(ClearFlags.All);
        }

        // ge_vsflexgrid.cpp CVsflexgrid
        public void CheckKeyPressEdit(int nType, ref char shKeyAscii)
        {
            bool bRet = false;
            // Each input type checks the key with its own TraceDef test; an unknown type leaves
            // bRet false, so the key is rejected.
            switch (nType)
            {
                case TraceDef.INTELLITRACE_CHKVSINPUT_ALPHNUMERIC:
                    bRet = TraceDef.INTELLITRACE_CHKVSINPUT_CHAR_NUM_SNALL(shKeyAscii);
                    break;
                case TraceDef.INTELLITRACE_CHKVSINPUT_NUMERIC:
                    bRet = TraceDef.INTELLITRACE_CHKVSINPUT_CHAR_NUM(shKeyAscii);
                    break;
                case TraceDef.INTELLITRACE_CHKVSINPUT_HEXANUMERIC:
                    bRet = TraceDef.INTELLITRACE_CHKVSINPUT_CHAR_NUM_HEX(shKeyAscii);
                    break;
                default:
                    ASSERT(false);
                    break;
            }

            if (bRet == false)
            {
                // Setting the key to character 0 rejects the typed key and sends it back to the
                // caller.
                shKeyAscii = (char)0;
            }
        }

        public void ColAlignment()
        {
            //   free area?
            if (this.Rows.Count == 0 || this.Cols.Count == 0)
                return;

            // set background
            if (this.Rows.Fixed != 0)
            {
                // Fixed area
                CellRange cr = this.GetCellRange(0, 0, this.Rows.Fixed - 1, this.Cols.Count - 1);
                // Fixed rows 0 to Rows.Fixed-1 across all columns get centred text.
                cr.Style = this.Styles["FixedCenterCenter"];
            }

            // Scrollable rows from Rows.Fixed down to the last row get left-aligned text.
            CellRange range = this.GetCellRange(this.Rows.Fixed, 0, this.Rows.Count - 1, this.Cols.Count - 1);
            range.Style = this.Styles["LeftCenter"];
        }

        public void SetHighLight(int lStatus)
        {
            ASSERT(CVsflexgridn.flexHighlightNever == lStatus || CVsflexgridn.flexHighlightAlways == lStatus || CVsflexgridn.flexHighlightWithFocus == lStatus);

            // Values other than the three highlight codes match no case and leave HighLight as it
            // was.
            switch(lStatus)
            {
                case CVsflexgridn.flexHighlightNever:
                    this.HighLight = HighLightEnum.Never;
                    break;

                case CVsflexgridn.flexHighlightAlways:
                    this.HighLight = HighLightEnum.Always;
                    break;

                case CVsflexgridn.flexHighlightWithFocus:
                    this.HighLight = HighLightEnum.WithFocus;
                    break;
            }
        }

        public void ClearScrollableText(int lStartCol)
        {
            int lFixedRow = this.Rows.Fixed;
            int lFixedCol = this.Cols.Fixed;

            // The start column is raised to the first scrollable one, e.g. with one fixed column a
            // start of 0 becomes 1, so headers are kept.
            if (lFixedCol > lStartCol)
                lStartCol = lFixedCol;

            string szDummy = _T("");
            int i;
            int j;

            // Only rows below the fixed rows are emptied; the row and column counts stay the same.
            for (i = lFixedRow; i < this.Rows.Count; i++)
            {
                for (j = lStartCol; j < this.Cols.Count; j++)
                {
                    this[i, j] = szDummy;
                }
            }
        }
    }
}
