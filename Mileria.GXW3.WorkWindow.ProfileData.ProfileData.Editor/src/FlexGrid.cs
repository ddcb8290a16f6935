/*
 * Displays an array of point records in a read-only, owner-drawn grid whose cells store no values.
 * SetGridUnit stores unit labels, decimal lengths and the method code, then calls UpdateGrid.
 * UpdateGrid rebuilds the columns from m_pointData, appends unit suffixes to the header captions,
 * sizes the grid to one header row plus one row per point, and keeps a reference to the array.
 * Each time a cell is painted, FlexGrid_OwnerDraw shades it and asks GetCellText for its text,
 * which formats the matching record field on demand. GetCellText also produces the text for the
 * tab-separated clipboard copy, so copied cells match what is shown.
 */
using System;
using System.Linq;
using System.Text;

using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public class FlexGrid : System.Windows.Forms.UserControl
    {
        // Methods
        public FlexGrid(int iProfileType)
        {
            // Kept for GetCellText, where profile type 110 replaces the interpolation name with
            // "-".
            m_iProfileType = iProfileType;
            
            // Creates m_flexGridEx and attaches its paint and scroll-tip handlers, so it has to
            // run before any grid setup.
            this.InitializeComponent();
            // Fill colour for even-numbered rows, used by DrawCellAttribute.
            this.m_clrEvenRow = System.Drawing.Color.FromArgb(0xe3, 0xea, 0xff);
            // Eight caption/width pairs read by InitPointDataFlexGrid; the array index is the
            // column index, and the switch in GetCellText assumes the same order, so reordering
            // here without changing the switch mislabels the columns.
            this.m_pointData = new GRID_HEAD[] { new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_CYCLE), 66), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_POS), 0x87), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_VELOCITY), 0x7d), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_ACCELERATION), 0x7d), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_JUMP), 0x87), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_HORIZONTAL_AXIS), 0x87), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_INTERPOLAION), 80), new GRID_HEAD(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_HEAD_VERTICAL_AXIS), 0x51) };
            // An empty unit string makes SetGridHeaderUnit leave the matching caption without a
            // unit suffix.
            this.m_szUintIn = "";
            this.m_szUintOut = "";
            this.m_setMethod = 0;
            this.m_w1CycleDecLen = 0;
            this.m_wStrokeDecLen = 0;
            // Stays null until SetFlexGridData; InitializeComponent gives the grid a single row
            // until then.
            this.m_DataList = null;
            this.m_sz1CycleFormat = "";
            this.m_sz1StrokeFormat = "";
        }

        /// <summary>
        /// Runs on every UpdateGrid and resets each caption to its base text, so unit suffixes from
        /// an earlier call do not pile up.
        /// </summary>
        private void InitPointDataFlexGrid()
        {
            this.m_flexGridEx.Cols.Count = this.m_pointData.Count<GRID_HEAD>();
            C1.Win.C1FlexGrid.CellStyle style = this.m_flexGridEx.Styles.Add("newStyleEllipsis");
            style.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            for (int i = 0; i < this.m_flexGridEx.Cols.Count; i++)
            {
                this.m_flexGridEx.Cols[i].Caption = this.m_pointData[i].Caption;
                this.m_flexGridEx.Cols[i].Width = this.m_pointData[i].Width;
                this.m_flexGridEx.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.m_flexGridEx.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                // Header cells get the ellipsis style, so a caption lengthened by a unit suffix is
                // cut off with "..." instead of at an arbitrary character.
                this.m_flexGridEx.SetCellStyle(0, i, style);
            }
            // Column 6 holds interpolation function names rather than numbers, so it is centred
            // while the other columns stay right-aligned.
            this.m_flexGridEx.Cols[6].TextAlign = TextAlignEnum.CenterCenter;
            this.m_flexGridEx.AllowResizing = AllowResizingEnum.Columns;
        }

        /// <summary>
        /// Stores every display setting before rebuilding, because UpdateGrid and later paint calls
        /// read them from fields. An sMethod of 1 takes the velocity, acceleration and jerk formats
        /// from ProfileInOutUnit; 2 shows an undefined-function text in the interpolation column.
        /// </summary>
        public void SetGridUnit(short sMethod, int iResolution, PointDataDialog.PosDatStruct[] dDataList, string szCycleLenUnit, string szStrokeUnit, string szUintVelocity, string szUintAccelerate, string szUintJump, ushort w1CycleDecLen, ushort wStrokeDecLen, ushort wUnitOut)
        {
            this.m_setMethod = sMethod;
            this.m_szUintIn = szCycleLenUnit;
            this.m_szUintOut = szStrokeUnit;
            this.m_szUintVelocity = szUintVelocity;
            this.m_szUintAccelerate = szUintAccelerate;
            this.m_szUintJump = szUintJump;
            this.m_w1CycleDecLen = w1CycleDecLen;
            this.m_wStrokeDecLen = wStrokeDecLen;
            // Read only when sMethod is 1, to get the velocity-type format.
            this.m_wUintOut = wUnitOut;
            this.UpdateGrid(iResolution, dDataList);
        }

        /// <summary>
        /// Appends a suffix built from the STR_GRIDHEAD_SET_UNIT format to the captions of columns
        /// 1 to 5. A column whose unit field is empty keeps its base caption.
        /// </summary>
        private void SetGridHeaderUnit()
        {
            string szCaption1 = m_pointData[1].Caption;
            string szCaption2 = m_pointData[2].Caption;
            string szCaption3 = m_pointData[3].Caption;
            string szCaption4 = m_pointData[4].Caption;
            string szCaption5 = m_pointData[5].Caption;

            string szCycleLenUnit = String.Empty;
            string szStrokeUnit = String.Empty;
            string szUintVelocity = String.Empty;
            string szUintAccelerate = String.Empty;
            string szUintJump = String.Empty;
            
            // Column 1 takes the unit passed as szCycleLenUnit; column 2 takes the one passed as
            // szStrokeUnit.
            if ("" != this.m_szUintIn)
            {
                szCycleLenUnit = String.Format(
                                    m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                    this.m_szUintIn);
                szCaption1 += szCycleLenUnit;
                this.m_flexGridEx.Cols[1].Caption = szCaption1;
            }
            
            if ("" != this.m_szUintOut)
            {
                szStrokeUnit = String.Format(
                                    m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                    this.m_szUintOut);
                szCaption2 += szStrokeUnit;
                this.m_flexGridEx.Cols[2].Caption = szCaption2;
            }

            if ("" != this.m_szUintVelocity)
            {
                m_flexGridEx.Cols[3].Caption += String.Format(
                                m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                this.m_szUintVelocity);
                szUintVelocity = String.Format(
                                    m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                    this.m_szUintVelocity);
                // The caption assigned next is built from the base text in m_pointData, so the
                // column ends up with exactly one suffix.
                szCaption3 += szUintVelocity;
                this.m_flexGridEx.Cols[3].Caption = szCaption3;
            }
           
            if ("" != this.m_szUintAccelerate)
            {
                m_flexGridEx.Cols[4].Caption += String.Format(
                               m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                               this.m_szUintAccelerate);
                szUintAccelerate = String.Format(
                                    m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                    this.m_szUintAccelerate);
                szCaption4 += szUintAccelerate;
                this.m_flexGridEx.Cols[4].Caption = szCaption4;
            }
            
            if ("" != this.m_szUintJump)
            {
                m_flexGridEx.Cols[5].Caption += String.Format(
                               m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                               this.m_szUintJump);
                szUintJump = String.Format(
                                    m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                    this.m_szUintJump);
                szCaption5 += szUintJump;
                this.m_flexGridEx.Cols[5].Caption = szCaption5;
            }
        }

        /// <summary>
        /// Sizes the grid and prepares the format strings that GetCellText uses. No cell values are
        /// written, because text is produced while painting.
        /// </summary>
        private void SetFlexGridData(int iResolution, PointDataDialog.PosDatStruct[] dDataList)
        {
            // One fixed header row plus one row per point: a resolution of 360 gives 361 rows, and
            // row r shows m_DataList[r - 1]. dDataList needs at least iResolution entries, or
            // painting the last rows indexes past its end.
            m_flexGridEx.Rows.Count = iResolution + 1;
            // Suspends repainting while the row count and formats change; it is turned back on at
            // the end.
            m_flexGridEx.Redraw = false;
            ProfileInOutUnit profileInOutUnit = new ProfileInOutUnit();

            // Turns the decimal-length counts into the format strings for columns 1 and 2.
            m_sz1CycleFormat = profileInOutUnit.GetFromat(m_w1CycleDecLen);
            m_sz1StrokeFormat = profileInOutUnit.GetFromat(m_wStrokeDecLen);

            // A velocity format is computed only for method 1, and columns 3 to 5 share it. For
            // other methods these fields are not set here, and GetCellText uses the string-table
            // format instead.
            if (1 == this.m_setMethod)
            {
                profileInOutUnit.wUnitOut = this.m_wUintOut;
                profileInOutUnit.GetDecVelocity();

                m_sz1VelocityFormat = profileInOutUnit.GetVelocityFormat();
                m_sz1AccelerateFormat = m_sz1VelocityFormat;
                m_sz1JumpFormat = m_sz1VelocityFormat;
            }
            // Keeps a reference to the caller's array, not a copy, so later changes to its
            // elements appear on the next repaint.
            m_DataList = dDataList;

            m_flexGridEx.Redraw = true;
        }

        //ダブルの値を文字列にフォーマット
        private string FormatDouble(string format, double value)
        {
            string result = String.Empty;

            // NaN and both infinities print as the text of Double.NaN, so such values never reach
            // String.Format.
            if (Double.IsNaN(value) || Double.IsInfinity(value))
            {
                result = Double.NaN.ToString();
            }
            else
            {
                result = String.Format(format, value);
            }

            return result;
        }

        /// <summary>
        /// Builds one cell's text from the record at index iRow - 1, so iRow must be at least 1;
        /// the paint handler never passes the header row. Column 0 is the row number itself, so row
        /// 5 gives "5".
        /// </summary>
        private string GetCellText(int iRow, int iCol)
        {
            string sz = string.Empty;

            switch (iCol)
            {
                case 0:
                    sz = string.Format("{0:D}", iRow);
                    break;
                case 1:
                    sz = FormatDouble(m_sz1CycleFormat, m_DataList[iRow - 1].dCycleLen);
                    break;
                case 2:
                    sz = FormatDouble(m_sz1StrokeFormat, m_DataList[iRow - 1].dStroke);
                    break;
                case 3:
                    // Method 1 uses the format computed from the output unit; any other method
                    // uses the generic data format from the string table.
                    if (1 == this.m_setMethod)
                    {
                        sz = FormatDouble(m_sz1VelocityFormat, m_DataList[iRow - 1].dVel);
                    }
                    else
                    {
                        sz = FormatDouble(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_FORMAT_DATA), m_DataList[iRow - 1].dVel);
                    }
                    break;
                case 4:
                    if (1 == this.m_setMethod)
                    {
                        sz = FormatDouble(m_sz1AccelerateFormat, m_DataList[iRow - 1].dAcc);
                    }
                    else
                    {
                        sz = FormatDouble(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_FORMAT_DATA), m_DataList[iRow - 1].dAcc);
                    }
                    break;
                case 5:
                    if (1 == this.m_setMethod)
                    {
                        sz = FormatDouble(m_sz1JumpFormat, m_DataList[iRow - 1].dJerk);
                    }
                    else
                    {
                        sz = FormatDouble(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_FORMAT_DATA), m_DataList[iRow - 1].dJerk);
                    }
                    break;
                case 6:
                    // The profile-type check comes first, so type 110 shows "-" whatever the
                    // method. Otherwise method 2 shows the undefined-function text, and any other
                    // method looks up the record's interpolation code, cast to ushort, as a
                    // function name.
                    if (110 == this.m_iProfileType)
                    {
                        sz = "-";
                    }
                    else if (2 == this.m_setMethod)
                    {
                        sz = m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_PROFILEDATA_EDITOR_INTERPORATION_FUNCTION_UNDEFINED_TEXT);
                    }
                    else
                    {
                        sz = this.m_CamFunInfo.GetFuncName((ushort)m_DataList[iRow - 1].iInterpolayion);
                    }
                    break;
                case 7:
                    sz = string.Format(m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDTAB_FORMAT_INT), m_DataList[iRow - 1].iCamData);
                    break;
            }
            return sz;
        }

        /// <summary>
        /// Called for each painted cell because DrawMode is OwnerDraw. Shading is applied to every
        /// cell, but text is supplied only for rows past the fixed ones, so the header captions
        /// stay as set.
        /// </summary>
        protected virtual void FlexGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            this.DrawCellAttribute(e);

            if (e.Row >= this.m_flexGridEx.Rows.Fixed)
            {
                e.Text = this.GetCellText(e.Row, e.Col);
            }
        }

        /// <summary>
        /// Draws a one-pixel line in the control colour just above each cell outside column 0. Even
        /// rows are filled with m_clrEvenRow, stopping one pixel short of the right and bottom
        /// edges; row 0 is even, so header cells past column 0 are filled too. The pen and brush
        /// are created for each cell and disposed at the end.
        /// </summary>
        protected virtual void DrawCellAttribute(C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.SystemColors.Control, 1f);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(this.m_clrEvenRow);

            if (0 != e.Col)
            {
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Top - 1, e.Bounds.Right, e.Bounds.Top - 1);
                if (0 == (e.Row % 2))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
            }
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// The order matters: columns must exist before captions get their units, and the row count
        /// and formats come last. SetGridUnit calls this after storing its settings.
        /// </summary>
        public void UpdateGrid(int iResolution, PointDataDialog.PosDatStruct[] dDataList)
        {
            this.InitPointDataFlexGrid();
            this.SetGridHeaderUnit();
            this.SetFlexGridData(iResolution, dDataList);
        }

        /// <summary>
        /// Sets a blank footer and actual-size printing each time, then returns the grid's own
        /// PrintDocument.
        /// </summary>
        public System.Drawing.Printing.PrintDocument GetFlexGridPrintDocument()
        {
            m_flexGridEx.PrintParameters.Footer = "";
            m_flexGridEx.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;

            return m_flexGridEx.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// Builds the scroll tip from the cycle caption and row number, followed by column 1's
        /// caption with its unit and the row's dCycleLen. The value goes straight through
        /// String.Format rather than FormatDouble.
        /// </summary>
        protected virtual void FlexGrid_ShowScrollTip(object sender, C1.Win.C1FlexGrid.ToolTipEventArgs e)
        {
            try
            {
                string szHead = m_pointData[1].Caption;
                string szCycleLenUnit = string.Empty;
                if ("" != this.m_szUintIn)
                {
                    szCycleLenUnit = String.Format(
                                        m_resourceController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_GRIDHEAD_SET_UNIT),
                                        this.m_szUintIn);
                    szHead = szHead + szCycleLenUnit;
                }

                //サイクル量
                string szTip
                    = m_pointData[0].Caption + ": " + e.Row.ToString()
                    + ", " + szHead + ": "
                    + string.Format(
                        m_sz1CycleFormat,
                        this.m_DataList[e.Row - 1].dCycleLen);
                e.ToolTipText = szTip;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グリッドの選択しているセルをコピーする
        /// </summary>
        public void CopySelectionCells()
        {
            // The clipboard receives the text GetCellText produces for the selected block, so it
            // carries the displayed formatting rather than raw doubles.
            CellRange cellRange = m_flexGridEx.Selection;
            System.Windows.Forms.Clipboard.SetText(this.RangeToString(cellRange));
        }

        /// <summary>
        /// グリッドの選択セルをStringにする
        /// </summary>
        /// <param name="cellRange"></param>
        /// <returns></returns>
        private string RangeToString(CellRange cellRange)
        {
            StringBuilder strBulilder = new StringBuilder();

            // Cells in a row are joined by tabs, and every row, including the last, ends with
            // "\r\n". Rows 1 to 2 by columns 0 to 1 give "1", a tab and row 1's cycle value plus
            // CRLF, then the same for row 2.
            for (int i = cellRange.r1; i <= cellRange.r2; i++)
            {
                for (int j = cellRange.c1; j <= cellRange.c2; j++)
                {
                    if (j != (cellRange.c2))
                    {
                        strBulilder.Append(GetCellText(i, j) + "\t");
                    }
                    else
                    {
                        strBulilder.Append(GetCellText(i, j));
                    }
                }
                strBulilder.Append("\r\n");
            }
            return strBulilder.ToString();
        }

        /// <summary>
        /// Both grid handlers are detached before the components are disposed; the base then
        /// disposes the child grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_flexGridEx.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.FlexGrid_OwnerDraw);
                this.m_flexGridEx.ShowScrollTip -= new ToolTipEventHandler(this.FlexGrid_ShowScrollTip);
                if (this.components != null)
                {
                    this.components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid as a fill-docked child with editing, sorting and dragging off, owner
        /// drawing on, and the paint and scroll-tip handlers attached. The eight columns set here
        /// are rebuilt by InitPointDataFlexGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_flexGridEx = new C1.Win.C1FlexGrid.C1FlexGrid();

            ((System.ComponentModel.ISupportInitialize)(this.m_flexGridEx)).BeginInit();
            this.SuspendLayout();

            this.m_flexGridEx.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_flexGridEx.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_flexGridEx.AutoGenerateColumns = false;
            this.m_flexGridEx.ColumnInfo = "8,1,0,0,0,90,Columns:";
            this.m_flexGridEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flexGridEx.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_flexGridEx.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(0x5E));

            this.m_flexGridEx.ExtendLastCol = false;
            this.m_flexGridEx.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.m_flexGridEx.Name = "FlexGridEx";
            this.m_flexGridEx.Rows.Count = 1;
            this.m_flexGridEx.Rows.DefaultSize = 16;
            this.m_flexGridEx.AllowEditing = false;
            this.m_flexGridEx.OwnerDrawCell += new OwnerDrawCellEventHandler(this.FlexGrid_OwnerDraw);
            this.m_flexGridEx.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(0x08));

            this.m_flexGridEx.ShowScrollTip += new C1.Win.C1FlexGrid.ToolTipEventHandler(this.FlexGrid_ShowScrollTip);
            this.m_flexGridEx.Styles.Normal.Trimming = System.Drawing.StringTrimming.Character;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_flexGridEx);
            this.Size = new System.Drawing.Size(910, 307);
            this.Name = "FlexGrid";

            ((System.ComponentModel.ISupportInitialize)(this.m_flexGridEx)).EndInit();
            this.ResumeLayout(false);
        }

        //Resource
        private static readonly Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController 
            = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();

        // Fields
        protected C1.Win.C1FlexGrid.C1FlexGrid m_flexGridEx;
        /// <summary>
        /// Base captions and widths. They are never altered, which lets each UpdateGrid restore the
        /// headers before adding units.
        /// </summary>
        private GRID_HEAD[] m_pointData;
        private System.Drawing.Color m_clrEvenRow;
        private string m_szUintIn;
        private string m_szUintOut;
        private string m_szUintVelocity;
        private string m_szUintAccelerate;
        private string m_szUintJump;
        private ushort m_wUintOut;
        /// <summary>
        /// Input method code; the values 1 and 2 change how columns 3 to 6 are rendered.
        /// </summary>
        private short m_setMethod;
        private ushort m_w1CycleDecLen;
        private ushort m_wStrokeDecLen;
        private CamFuncInfo m_CamFunInfo = new CamFuncInfo();
        public const int CAM_POINT_DATA_GRID_FIXED_ROW = 1;
        public const int CAM_POINT_DATA_GRID_FIXED_COL = 1;
        /// <summary>
        /// Point records shown in the grid; grid row r maps to element r - 1.
        /// </summary>
        private PointDataDialog.PosDatStruct[] m_DataList;
        /// <summary>
        /// Format strings from ProfileInOutUnit; the three velocity-type ones are set only for
        /// method 1.
        /// </summary>
        private string m_sz1CycleFormat;
        private string m_sz1StrokeFormat;
        private string m_sz1VelocityFormat;
        private string m_sz1AccelerateFormat;
        private string m_sz1JumpFormat;
        private System.ComponentModel.IContainer components;
        private int m_iProfileType = -1;
    }
}
