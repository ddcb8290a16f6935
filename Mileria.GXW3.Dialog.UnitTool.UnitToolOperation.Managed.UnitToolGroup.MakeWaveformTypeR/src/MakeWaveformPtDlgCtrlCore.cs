/*
 * Edits one waveform pattern for a point dialog and its graph canvas. The dialog's grids and the
 * canvas call public methods that read or change the working copy. A breakpoint edit rewrites only
 * the output points of the one or two segments touching it, through UpdateAround. A range or size
 * change rebuilds every point through RebuildAll. Each segment is filled by one of the shape
 * generators at the end of the class, and the snapshot taken at construction lets CanClose tell
 * whether anything changed. Derived classes supply the three abstract hooks that redraw the detail
 * grid, show the cursor position and move the current cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

// The point dialog's controller of the R type and FXV waveform tools (each tool's MakeWaveformPtDlgCtrl
// adds its dialog, files and cell styles), written from the calls of
// MakeWaveformPtDlg and MakeWaveformCanvas. One pattern (WaveInfEx) is edited in a working copy:
// strokePositionAry holds the breakpoints (index 0 the start point at x 0, the last one the end
// point at x wfDataSize - 1; the segment from k - 1 to k takes the shape stored on k), and
// graphPoint.wavePointAry one output value per x. Detail grid row n shows breakpoint n - 1:
// columns 1 segment start x, 2 x, 3 value, 4 shape, 5 up/down, 6 amplitude, 7 phase. The shape
// generators are those of the translation table tool's point controller (317).
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// Holds the working copy and its snapshot, the menus and combo texts, and the pointer state
    /// that StoreTermParam leaves for the menu commands.
    /// </summary>
    public abstract class MakeWaveformPtDlgCtrlCore : IMakeWaveformPtDlgCtrl
    {
        /// <summary>Points of a new pattern.</summary>
        protected const int DEFAULT_DATA_SIZE = 1000;
        /// <summary>Breakpoints the detail grid holds (its rows: the tool's own count).</summary>
        protected readonly int DETAIL_STROKE_MAX;
        /// <summary>
        /// Limit in bytes as GetMbscByteSize counts them, not in characters; WavePatternSetValue
        /// drops a longer name without a message.
        /// </summary>
        protected const int PT_NAME_MAX_LEN = 16;
        /// <summary>
        /// The same byte rule applies to the comment, checked in WavePatternSetValue.
        /// </summary>
        protected const int PT_COMMENT_MAX_LEN = 64;
        /// <summary>digitalValueRangeNo of the unipolar range (0 to WF_DIGITAL_MAX); 2 is bipolar.</summary>
        protected const int RANGE_UNSIGNED = 1;

        /// <summary>
        /// The working copy that every editing method changes and GetWaveData hands back.
        /// </summary>
        protected MakeWaveformCommon.WaveInfEx m_waveInfEx;
        /// <summary>
        /// Snapshot taken once in the constructor after null texts are normalized; IsDataChange
        /// compares the working copy against it.
        /// </summary>
        protected MakeWaveformCommon.WaveInfEx m_waveInfExOrg;
        /// <summary>
        /// Menus passed in by the caller; this class only shows them.
        /// </summary>
        protected readonly ContextMenuStrip m_menuOnTerm;
        protected readonly ContextMenuStrip m_menuNoTerm;
        protected readonly ContextMenuStrip m_menuOnGrid;
        protected readonly int m_unitCode;
        protected readonly int m_unitCoreCode;
        protected readonly StringTable m_stringTable;
        protected readonly MakeWaveformCanvas m_canvas;
        /// <summary>
        /// Combo texts for the range; a text's index plus one is the digitalValueRangeNo.
        /// </summary>
        protected readonly List<string> m_rangeList = new List<string>();
        /// <summary>
        /// The index of a text here is the wavePtnId stored on a breakpoint.
        /// </summary>
        protected readonly List<string> m_wavePatternList = new List<string>();
        /// <summary>
        /// The index of a text here is stored in reservedData1.
        /// </summary>
        protected readonly List<string> m_upDownList = new List<string>();
        /// <summary>
        /// The index of a text here is stored in reservedData3.
        /// </summary>
        protected readonly List<string> m_phaseList = new List<string>();
        protected Rectangle m_graphSize;
        /// <summary>
        /// Pointer position from StoreTermParam, with x already clamped to a sample index;
        /// AddTermNoParam inserts there.
        /// </summary>
        protected int m_xPos;
        protected int m_yPos;
        /// <summary>
        /// Index of the picked breakpoint, not a grid row; it starts at 1, so the start point is
        /// not the default pick.
        /// </summary>
        protected int m_targetNo = 1;

        /// <summary>Restores a pattern's points from its breakpoints in place; no dialog.</summary>
        protected MakeWaveformPtDlgCtrlCore(MakeWaveformCommon.WaveInfEx waveInfEx, int detailStrokeMax)
        {
            // The pattern is taken as passed, without CopyWaveInfEx. The menus, string table,
            // combo lists and canvas stay unset, so only helpers that use none of them, such as
            // SetRange, Resize and RebuildAll, fit an instance made this way.
            m_waveInfEx = waveInfEx;
            DETAIL_STROKE_MAX = detailStrokeMax;
        }

        protected MakeWaveformPtDlgCtrlCore(MakeWaveformCommon.WaveInfEx waveInfEx, ContextMenuStrip menuOnTerm, ContextMenuStrip menuNoTerm, ContextMenuStrip menuOnGrid, int unitCode, int unitCoreCode, int detailStrokeMax)
        {
            m_menuOnTerm = menuOnTerm;
            m_menuNoTerm = menuNoTerm;
            m_menuOnGrid = menuOnGrid;
            DETAIL_STROKE_MAX = detailStrokeMax;
            m_unitCode = unitCode;
            m_unitCoreCode = unitCoreCode;
            m_stringTable = StringTable.CreateStringTable(this);

            // Works on a copy with its own lists, so adding, removing or replacing entries before
            // OK leaves the caller's lists as they are.
            m_waveInfEx = CopyWaveInfEx(waveInfEx);
            // A pattern without points or breakpoints starts as a flat line over the default size.
            if (0 >= m_waveInfEx.wavePtnInfo.wfDataSize || null == m_waveInfEx.strokePositionAry || 2 > m_waveInfEx.strokePositionAry.Count
                || null == m_waveInfEx.graphPoint.wavePointAry || m_waveInfEx.graphPoint.wavePointAry.Count != m_waveInfEx.wavePtnInfo.wfDataSize)
            {
                // Example: a pattern with wfDataSize 0 becomes 1000 points with breakpoints at x 0
                // and 999, while a valid size is kept and only the lists are rebuilt. The point
                // list must hold exactly wfDataSize entries because UpdateGraphPointData writes by
                // x index.
                InitWaveInfEx(ref m_waveInfEx, 0 < m_waveInfEx.wavePtnInfo.wfDataSize ? m_waveInfEx.wavePtnInfo.wfDataSize : DEFAULT_DATA_SIZE);
            }
            // Done before the snapshot below, so a null turned into an empty text doesn't count as
            // a change in IsDataChange.
            if (null == m_waveInfEx.wavePtnInfo.wfPtName) { m_waveInfEx.wavePtnInfo.wfPtName = ""; }
            if (null == m_waveInfEx.wavePtnInfo.wfPtComment) { m_waveInfEx.wavePtnInfo.wfPtComment = ""; }
            m_waveInfExOrg = CopyWaveInfEx(m_waveInfEx);

            // Index 0 is the unipolar text and index 1 the bipolar one, matching
            // WavePatternGetValue and the rangeIndex + 1 in WavePatternSetValue.
            m_rangeList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_PTSETTINGGRID_POINT_UNSIGNED_VALUE));
            m_rangeList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_PTSETTINGGRID_POINT_SIGNED_VALUE));
            // The shapes in the order of the graph menu (default, arc, line, exp, log, sin, cos).
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1402));
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1403));
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1404));
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1405));
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1406));
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1407));
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1408));
            // Only the arc reads this choice: a nonzero reservedData1 bends the arc the other way.
            m_upDownList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_ALLEY));
            m_upDownList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_ABLESET));
            // A nonzero reservedData3 adds 180 degrees to the sin and cos curves.
            m_phaseList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_PHASENORMAL));
            m_phaseList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_PHASEREVERSE));

            // Built last, once the working copy and text lists exist; the canvas receives this
            // controller.
            m_canvas = new MakeWaveformCanvas(this);
        }

        /// <summary>
        /// Hands the dialog's picture box, scroll bars and scale panels to the canvas; graphEnable
        /// is passed on as given.
        /// </summary>
        public void Initialize(PictureBox pictBox, HScrollBar hScrollBar, VScrollBar vScrollBar, Panel panelHscale, Panel panelVscale, bool graphEnable)
        {
            m_canvas.Initialize(pictBox, hScrollBar, vScrollBar, panelHscale, panelVscale, graphEnable);
        }

        public void ReleaseResource()
        {
            // The canvas is null when the instance came from the constructor that takes only the
            // pattern and the breakpoint count.
            if (null != m_canvas)
            {
                m_canvas.ReleaseResource();
            }
        }

        /// <summary>
        /// Each string joins the texts with '|' in list order, so a combo built from it offers the
        /// texts at the same indices the setters look up with IndexOf.
        /// </summary>
        public string GetDigitalValueRangeComboStr() { return string.Join("|", m_rangeList); }
        public string GetWavePatternComboStr() { return string.Join("|", m_wavePatternList); }
        public string GetUpDownComboStr() { return string.Join("|", m_upDownList); }
        public string GetPhaseComboStr() { return string.Join("|", m_phaseList); }

        /// <summary>
        /// The returned value shares its breakpoint and point lists with the working copy, so later
        /// edits show through them.
        /// </summary>
        public MakeWaveformCommon.WaveInfEx GetWaveData()
        {
            return m_waveInfEx;
        }

        #region Pattern grid (rows 0 number, 1 name, 2 range, 3 points, 4 comment)

        /// <summary>
        /// Row 2 shows the first range text for range 1 and the second for any other number;
        /// unknown rows give an empty string.
        /// </summary>
        public string WavePatternGetValue(int rowNo)
        {
            MakeWaveformCommon.WavePtnInf info = m_waveInfEx.wavePtnInfo;
            switch (rowNo)
            {
                case 0: return info.wfPtNo.ToString(CultureInfo.InvariantCulture);
                case 1: return info.wfPtName;
                case 2: return m_rangeList[RANGE_UNSIGNED == info.digitalValueRangeNo ? 0 : 1];
                case 3: return info.wfDataSize.ToString(CultureInfo.InvariantCulture);
                case 4: return info.wfPtComment;
            }
            return "";
        }

        /// <summary>
        /// Row 0, the number, is read-only and ignored here; a refused value is simply not stored,
        /// with no message.
        /// </summary>
        public void WavePatternSetValue(int rowNo, string valueString)
        {
            switch (rowNo)
            {
                case 1:
                    if (MakeWaveformCommon.GetMbscByteSize(valueString) <= PT_NAME_MAX_LEN) { m_waveInfEx.wavePtnInfo.wfPtName = valueString; }
                    break;
                case 2:
                    // The text's list index 0 or 1 becomes range 1 or 2; a text not in the list
                    // changes nothing.
                    int rangeIndex = m_rangeList.IndexOf(valueString);
                    if (0 <= rangeIndex)
                    {
                        SetRange(rangeIndex + 1);
                    }
                    break;
                case 3:
                    int size;
                    // Accepts 2 up to WF_PTSIZE_MAX points, and Resize runs only when the size
                    // really changes. Example: "500" on a 1000-point pattern calls Resize(500).
                    if (int.TryParse(valueString, NumberStyles.Integer, CultureInfo.InvariantCulture, out size)
                        && 2 <= size && size <= MakeWaveformCommon.WF_PTSIZE_MAX && size != m_waveInfEx.wavePtnInfo.wfDataSize)
                    {
                        Resize(size);
                    }
                    break;
                case 4:
                    if (MakeWaveformCommon.GetMbscByteSize(valueString) <= PT_COMMENT_MAX_LEN) { m_waveInfEx.wavePtnInfo.wfPtComment = valueString; }
                    break;
            }
        }

        public bool WavePatternCanEdit(int rowNo)
        {
            // Rows 1 to 4 are editable; row 0, the pattern number, is not.
            return 1 <= rowNo && rowNo <= 4;
        }

        public int WavePatternGetMaxLength(int rowNo)
        {
            switch (rowNo)
            {
                case 1: return PT_NAME_MAX_LEN;
                // The point count field is as long as the digits of WF_PTSIZE_MAX; rows 0 and 2
                // report 0.
                case 3: return MakeWaveformCommon.WF_PTSIZE_MAX.ToString(CultureInfo.InvariantCulture).Length;
                case 4: return PT_COMMENT_MAX_LEN;
            }
            return 0;
        }

        /// <summary>True when the key must not reach the editor: the point count takes digits only.</summary>
        public bool WavePatternCheckInvalidChar(int rowNo, char inputChar)
        {
            if (3 == rowNo)
            {
                // Control characters such as backspace still reach the editor.
                return !char.IsDigit(inputChar) && !char.IsControl(inputChar);
            }
            return false;
        }

        /// <summary>Delete on the pattern grid clears the name (row 1) and the comment (row 4).</summary>
        public bool DeleteKeyOnPattern(int rowNo1, int rowNo2)
        {
            bool changed = false;
            // Covers rows rowNo1 to rowNo2 inclusive. The number, range and point count rows are
            // left as they are, and the result is true only when the name or comment row was
            // covered.
            for (int rowNo = rowNo1; rowNo <= rowNo2; rowNo++)
            {
                if (1 == rowNo) { m_waveInfEx.wavePtnInfo.wfPtName = ""; changed = true; }
                if (4 == rowNo) { m_waveInfEx.wavePtnInfo.wfPtComment = ""; changed = true; }
            }
            return changed;
        }

        #endregion

        #region Detail grid

        public bool WaveDetailDataExist(int rowNo)
        {
            // Row 0 holds no breakpoint; with three breakpoints, rows 1 to 3 exist.
            return 1 <= rowNo && rowNo - 1 < m_waveInfEx.strokePositionAry.Count;
        }

        public string WaveDetailGetValue(int rowNo, int colNo)
        {
            if (!WaveDetailDataExist(rowNo))
            {
                return "";
            }
            int index = rowNo - 1;
            MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[index];
            switch (colNo)
            {
                // Column 1 is the x where the segment ending here begins, taken from the previous
                // breakpoint; the start point has none and shows "-".
                case 1: return 0 == index ? "-" : m_waveInfEx.strokePositionAry[index - 1].xPos.ToString(CultureInfo.InvariantCulture);
                case 2: return stroke.xPos.ToString(CultureInfo.InvariantCulture);
                case 3: return stroke.yPos.ToString(CultureInfo.InvariantCulture);
            }
            // The start point ends no segment, so it has no shape or shape settings.
            if (0 == index)
            {
                return "";
            }
            switch (colNo)
            {
                case 4: return m_wavePatternList[stroke.wavePtnId];
                // Up/down belongs to the arc (id 1) only, and amplitude and phase belong to sin
                // and cos (ids 5 and 6).
                case 5: return 1 == stroke.wavePtnId ? m_upDownList[stroke.reservedData1] : "";
                case 6: return IsSinCos(stroke.wavePtnId) ? stroke.reservedData2.ToString(CultureInfo.InvariantCulture) : "";
                case 7: return IsSinCos(stroke.wavePtnId) ? m_phaseList[stroke.reservedData3] : "";
            }
            return "";
        }

        public bool WaveDetailCanEdit(int rowNo, int colNo)
        {
            if (!WaveDetailDataExist(rowNo))
            {
                return false;
            }
            int index = rowNo - 1;
            int last = m_waveInfEx.strokePositionAry.Count - 1;
            MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[index];
            // Column 1 is never editable because it is derived from the previous row's x.
            switch (colNo)
            {
                case 2: return 0 < index && index < last;       // the start and end x are fixed
                // The value may be edited on every breakpoint, end points included.
                case 3: return true;
                case 4: return 0 < index;
                // Columns 5 to 7 open only while the row's current shape uses them; after a shape
                // change the old settings stay stored but hidden.
                case 5: return 0 < index && 1 == stroke.wavePtnId;
                case 6:
                case 7: return 0 < index && IsSinCos(stroke.wavePtnId);
            }
            return false;
        }

        /// <summary>Stores an edited detail cell; false when the value is refused (a message tells why).</summary>
        public bool WaveDetailSetValue(int rowNo, int colNo, string valueString)
        {
            // Column 2 passes this check only strictly between the end points, so index - 1 and
            // index + 1 below are valid.
            if (!WaveDetailCanEdit(rowNo, colNo))
            {
                return false;
            }
            int index = rowNo - 1;
            MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[index];
            int value;
            switch (colNo)
            {
                case 2:
                    int prevX = m_waveInfEx.strokePositionAry[index - 1].xPos;
                    int nextX = m_waveInfEx.strokePositionAry[index + 1].xPos;
                    // x must stay strictly between its neighbours so both segments keep a positive
                    // width. Example: neighbours at 100 and 200 accept 101 to 199.
                    if (!ParseInRange(valueString, prevX + 1, nextX - 1, out value)) { return false; }
                    stroke.xPos = value;
                    break;
                case 3:
                    // The limits follow the range: GetValueMin (0 when unipolar) up to
                    // WF_DIGITAL_MAX.
                    if (!ParseInRange(valueString, GetValueMin(), MakeWaveformCommon.WF_DIGITAL_MAX, out value)) { return false; }
                    stroke.yPos = value;
                    break;
                case 4:
                    // A combo text not in the list is refused without a message, unlike the
                    // numeric cells.
                    value = m_wavePatternList.IndexOf(valueString);
                    if (0 > value) { return false; }
                    stroke.wavePtnId = value;
                    // Switching to sin or cos with a zero amplitude sets half of WF_DIGITAL_MAX,
                    // because a zero amplitude gives a flat curve; a nonzero amplitude from
                    // earlier is kept.
                    if (IsSinCos(value) && 0 == stroke.reservedData2) { stroke.reservedData2 = MakeWaveformCommon.WF_DIGITAL_MAX / 2; }
                    break;
                case 5:
                    value = m_upDownList.IndexOf(valueString);
                    if (0 > value) { return false; }
                    stroke.reservedData1 = value;
                    break;
                case 6:
                    if (!ParseInRange(valueString, 0, MakeWaveformCommon.WF_DIGITAL_MAX, out value)) { return false; }
                    stroke.reservedData2 = value;
                    break;
                case 7:
                    value = m_phaseList.IndexOf(valueString);
                    if (0 > value) { return false; }
                    stroke.reservedData3 = value;
                    break;
            }
            // The breakpoint is written back before UpdateAround, which reads it from the list.
            // Both segments touching it are then regenerated, since a new x or value moves the end
            // of one segment and the start of the other.
            m_waveInfEx.strokePositionAry[index] = stroke;
            UpdateAround(index);
            return true;
        }

        /// <summary>
        /// Delete on the detail grid: a selection starting in columns 1 to 2 removes whole
        /// breakpoints (not the start and end point); otherwise each cell goes back to its default.
        /// </summary>
        public bool DeleteKey(int rowNo1, int colNo1, int rowNo2, int colNo2)
        {
            bool deleted = false;
            // A selection starting in column 1 or 2 removes the rows whatever its last column is,
            // and returns DeleteRows' result.
            if (colNo1 <= 2)
            {
                return DeleteRows(rowNo1, rowNo2);
            }
            for (int rowNo = rowNo1; rowNo <= rowNo2; rowNo++)
            {
                for (int colNo = colNo1; colNo <= colNo2; colNo++)
                {
                    // Cells that can't be edited are skipped, such as the start row's shape cells
                    // or the settings of a shape that doesn't use them.
                    if (!WaveDetailCanEdit(rowNo, colNo))
                    {
                        continue;
                    }
                    int index = rowNo - 1;
                    MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[index];
                    switch (colNo)
                    {
                        // A value goes to 0 when the range's minimum is below 0 and to that
                        // minimum otherwise. Shape 0 is the straight line, and up/down, amplitude
                        // and phase go to 0, their first entry.
                        case 3: stroke.yPos = 0 > GetValueMin() ? 0 : GetValueMin(); break;
                        case 4: stroke.wavePtnId = 0; break;
                        case 5: stroke.reservedData1 = 0; break;
                        case 6: stroke.reservedData2 = 0; break;
                        case 7: stroke.reservedData3 = 0; break;
                    }
                    m_waveInfEx.strokePositionAry[index] = stroke;
                    // Each reset cell regenerates its segments at once, so a multi-cell selection
                    // may rebuild one segment several times.
                    UpdateAround(index);
                    deleted = true;
                }
            }
            return deleted;
        }

        /// <summary>Inserts a breakpoint halfway along the segment that ends at the row's breakpoint.</summary>
        public void InsertLine(int rowNo)
        {
            int index = rowNo - 1;
            // Row 1, the start point, ends no segment, and a full breakpoint list takes no more.
            if (index < 1 || index >= m_waveInfEx.strokePositionAry.Count || DETAIL_STROKE_MAX <= m_waveInfEx.strokePositionAry.Count)
            {
                return;
            }
            MakeWaveformCommon.WaveStroke prev = m_waveInfEx.strokePositionAry[index - 1];
            MakeWaveformCommon.WaveStroke next = m_waveInfEx.strokePositionAry[index];
            // A segment narrower than 2 has no whole x strictly inside it.
            if (next.xPos - prev.xPos < 2)
            {
                return;
            }
            // Example: a segment from x 100 to 200 gets a breakpoint at 150, with the value the
            // curve has there now. The row's breakpoint keeps its shape for the shorter part from
            // 150 to 200, and the part from 100 to 150 takes the new breakpoint's shape fields.
            int x = (prev.xPos + next.xPos) / 2;
            InsertStroke(index, x, m_waveInfEx.graphPoint.wavePointAry[x].yPos);
        }

        public void DeleteLine(int startRowNo, int endRowNo)
        {
            DeleteRows(startRowNo, endRowNo);
        }

        public void UpdateDetailGrid()
        {
            DispDetailGrid();
        }

        #endregion

        #region Graph

        public void ReloadGraphInfoArea()
        {
            m_canvas.DrawGraph();
        }

        public void SetGraphSize(Rectangle graphSize)
        {
            m_graphSize = graphSize;
        }

        public void SetMagnify(int magnifyH, int magnifyV)
        {
            m_canvas.SetMagnify(magnifyH, magnifyV);
        }

        public void SetHighlight(int targetNo)
        {
            m_canvas.SetHighlight(targetNo);
        }

        /// <summary>Scales the points into graphRect pixels, y growing upward from the bottom edge.</summary>
        public void GetCompressedGraphPointData(MakeWaveformCommon.WaveInfEx waveInfEx, Rectangle graphRect, ref List<Point> compressedGraphPointAry)
        {
            // Uses the pattern passed in, not necessarily the working copy, and adds one pixel
            // point per sample in list order.
            compressedGraphPointAry.Clear();
            foreach (MakeWaveformCommon.WavePoint point in waveInfEx.graphPoint.wavePointAry)
            {
                compressedGraphPointAry.Add(ToGraph(waveInfEx, point.xPos, point.yPos, graphRect));
            }
        }

        public void GetStWaveStrokeDataOnGraph(Rectangle graphRect, ref List<Point> waveStrokeOnGraphGraphAry)
        {
            waveStrokeOnGraphGraphAry.Clear();
            // Breakpoints come from the working copy and are scaled the same way as the samples.
            foreach (MakeWaveformCommon.WaveStroke stroke in m_waveInfEx.strokePositionAry)
            {
                waveStrokeOnGraphGraphAry.Add(ToGraph(m_waveInfEx, stroke.xPos, stroke.yPos, graphRect));
            }
        }

        public void GetValueScaleV(ref string minValue, ref string midValue, ref string maxValue)
        {
            int min = m_waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos;
            int max = m_waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos;
            minValue = min.ToString(CultureInfo.InvariantCulture);
            // The middle label is the integer mean; an axis from 0 to 999 gives the labels 0, 499
            // and 999.
            midValue = ((min + max) / 2).ToString(CultureInfo.InvariantCulture);
            maxValue = max.ToString(CultureInfo.InvariantCulture);
        }

        public void GetValueScaleH(ref string minValue, ref string q1Value, ref string midValue, ref string q3Value, ref string maxValue)
        {
            int max = m_waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos;
            // The left label is always "0" whatever ptOrigin.xPos holds. The quarters use integer
            // division, so a maximum of 999 gives 249, 499 and 749.
            minValue = "0";
            q1Value = (max / 4).ToString(CultureInfo.InvariantCulture);
            midValue = (max / 2).ToString(CultureInfo.InvariantCulture);
            q3Value = (max * 3 / 4).ToString(CultureInfo.InvariantCulture);
            maxValue = max.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Remembers the pointer position and the picked breakpoint for the menu commands.</summary>
        public void StoreTermParam(int xPos, int yPos, int targetNo)
        {
            // x is clamped to a sample index. y is stored as given and clamped only when
            // AddTermNoParam uses it, so the shown y may lie outside the range.
            m_xPos = Math.Min(Math.Max(xPos, 0), m_waveInfEx.wavePtnInfo.wfDataSize - 1);
            m_yPos = yPos;
            m_targetNo = targetNo;
            UpdateXyValue("x:" + m_xPos.ToString(CultureInfo.InvariantCulture) + ",y:" + yPos.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>No breakpoint menu for the start point.</summary>
        public void ShowContextMenuOnTerm(Control control, int xPos, int yPos)
        {
            // Only index 0 is held back; other picks, the end point included, show the menu.
            if (0 < m_targetNo)
            {
                m_menuOnTerm.Show(control, xPos, yPos);
            }
        }

        public void ShowContextMenuNoTerm(Control control, int xPos, int yPos)
        {
            m_menuNoTerm.Show(control, xPos, yPos);
        }

        public void ShowContextMenuOnGrid(Control control, int xPos, int yPos)
        {
            m_menuOnGrid.Show(control, xPos, yPos);
        }

        /// <summary>Drags breakpoint rowNo (an index); x stays between its neighbours, the end points keep x.</summary>
        public void MoveTerm(int rowNo, int xPos, int yPos)
        {
            // rowNo is a breakpoint index; the grid row is rowNo + 1, as used below.
            if (rowNo < 0 || rowNo >= m_waveInfEx.strokePositionAry.Count)
            {
                return;
            }
            int last = m_waveInfEx.strokePositionAry.Count - 1;
            MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[rowNo];
            if (0 < rowNo && rowNo < last)
            {
                // Example: neighbours at 100 and 200 and a drag to 250 give x 199.
                stroke.xPos = Math.Min(Math.Max(xPos, m_waveInfEx.strokePositionAry[rowNo - 1].xPos + 1), m_waveInfEx.strokePositionAry[rowNo + 1].xPos - 1);
            }
            // The end points keep their x but may still move up and down.
            stroke.yPos = Math.Min(Math.Max(yPos, GetValueMin()), MakeWaveformCommon.WF_DIGITAL_MAX);
            m_waveInfEx.strokePositionAry[rowNo] = stroke;
            UpdateAround(rowNo);
            ReloadGraphInfoArea();
            // After the redraw, the row's value cell becomes current and the breakpoint is
            // highlighted.
            WaveDetailSetCurrentCell(rowNo + 1, 3);
            SetHighlight(rowNo);
        }

        /// <summary>Adds a breakpoint at the position StoreTermParam kept; one with that x is selected instead.</summary>
        public void AddTermNoParam()
        {
            if (DETAIL_STROKE_MAX <= m_waveInfEx.strokePositionAry.Count)
            {
                return;
            }
            // A breakpoint that already has this x is selected instead of adding a second one. A
            // second one would make a zero-width segment, which UpdateGraphPointData skips.
            for (int i = 0; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                if (m_waveInfEx.strokePositionAry[i].xPos == m_xPos)
                {
                    WaveDetailSetCurrentCell(i + 1, 3);
                    SetHighlight(i);
                    return;
                }
            }
            // The first breakpoint to the right of the pointer marks where to insert. Example:
            // with breakpoints at 0, 500 and 999 and x 300, the new one goes in at index 1, grid
            // row 2.
            for (int i = 1; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                if (m_xPos < m_waveInfEx.strokePositionAry[i].xPos)
                {
                    // y is clamped into the range here, since StoreTermParam kept it raw.
                    InsertStroke(i, m_xPos, Math.Min(Math.Max(m_yPos, GetValueMin()), MakeWaveformCommon.WF_DIGITAL_MAX));
                    WaveDetailSetCurrentCell(i + 1, 3);
                    SetHighlight(i);
                    return;
                }
            }
        }

        /// <summary>Removes the picked breakpoint (never the start or end point).</summary>
        public void DeleteTermNoParam()
        {
            // The picked index becomes a grid row; DeleteRows leaves the start and end point
            // alone.
            DeleteRows(m_targetNo + 1, m_targetNo + 1);
        }

        /// <summary>Gives the segment ending at the picked breakpoint the shape of the menu entry (0 to 6).</summary>
        public void UpdateGraphPointDataByMenu(int wavePtnId)
        {
            if (m_targetNo < 1 || m_targetNo >= m_waveInfEx.strokePositionAry.Count)
            {
                return;
            }
            // Goes through WaveDetailSetValue, so the edit check and the sin/cos default amplitude
            // apply as for a grid edit; wavePtnId indexes the shape list.
            WaveDetailSetValue(m_targetNo + 1, 4, m_wavePatternList[wavePtnId]);
            WaveDetailSetCurrentCell(m_targetNo + 1, 4);
            SetHighlight(m_targetNo);
        }

        /// <summary>Back to a flat line over the current point count, after asking.</summary>
        public bool InitGraph()
        {
            // The default button is No, so Enter keeps the pattern.
            if (DialogResult.Yes != MessageBox.Show(m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0103) + "?", AppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return false;
            }
            // The flat pattern is built from the current one, so the number, name and comment
            // stay; InitWaveInfEx sets only the size, range, axis and lists.
            MakeWaveformCommon.WaveInfEx initial = m_waveInfEx;
            InitWaveInfEx(ref initial, m_waveInfEx.wavePtnInfo.wfDataSize);
            initial.wavePtnInfo.digitalValueRangeNo = m_waveInfEx.wavePtnInfo.digitalValueRangeNo;
            m_waveInfEx = initial;
            // SetRange redoes the value axis and rebuilds every point from the two new
            // breakpoints.
            SetRange(m_waveInfEx.wavePtnInfo.digitalValueRangeNo);
            return true;
        }

        #endregion

        #region Files, value list, closing

        /// <summary>Closing other than by OK asks before changes are dropped.</summary>
        public bool CanClose()
        {
            if (!IsDataChange())
            {
                return true;
            }
            // No is the default here too; the result tells the dialog whether to close.
            return DialogResult.Yes == MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_CONFIRM_ABANDON_CONTINUE), AppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        #endregion

        /// <summary>The point dialog shows the detail grid again.</summary>
        protected abstract void DispDetailGrid();

        /// <summary>The point dialog shows the cursor's position.</summary>
        protected abstract void UpdateXyValue(string text);

        /// <summary>The point dialog moves the detail grid's current cell.</summary>
        protected abstract void WaveDetailSetCurrentCell(int rowNo, int colNo);

        #region Helpers

        protected static bool IsSinCos(int wavePtnId)
        {
            // Ids 5 and 6 are sin and cos in the shape list order, the two shapes that read
            // amplitude and phase.
            return 5 == wavePtnId || 6 == wavePtnId;
        }

        protected string AppName()
        {
            return m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
        }

        protected int GetValueMin()
        {
            // Any range number other than 1 counts as bipolar, matching SetRange and
            // InitWaveInfEx.
            return RANGE_UNSIGNED == m_waveInfEx.wavePtnInfo.digitalValueRangeNo ? 0 : MakeWaveformCommon.WF_DIGITAL_MIN;
        }

        protected bool ParseInRange(string text, int min, int max, out int value)
        {
            // A text that doesn't parse and a number outside min to max are both refused with a
            // message showing the allowed span, for example "101 - 199".
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && min <= value && value <= max)
            {
                return true;
            }
            MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "{0} - {1}", min, max), AppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        protected static Point ToGraph(MakeWaveformCommon.WaveInfEx waveInfEx, int x, int y, Rectangle graphRect)
        {
            MakeWaveformCommon.WaveGraphPointRange range = waveInfEx.wavePtnInfo.wfGraphPointRange;
            // Both spans come from the pattern's axis, so a value at ptMaxXY lands on the
            // rectangle's far edge.
            int width = range.ptMaxXY.xPos - range.ptOrigin.xPos;
            int height = range.ptMaxXY.yPos - range.ptOrigin.yPos;
            Point pt = new Point();
            // The product is taken in long so that a large value times the pixel size doesn't
            // overflow int, and a zero span maps to 0. Example: an axis from x 0 to 999 and a
            // width of 500 put x 999 at 500 and x 500 at 250.
            pt.X = 0 == width ? 0 : (int)((long)(x - range.ptOrigin.xPos) * graphRect.Width / width);
            pt.Y = 0 == height ? 0 : (int)((long)(y - range.ptOrigin.yPos) * graphRect.Height / height);
            // Pixel y grows downward, so it is flipped. Example: an axis from 0 to 1000, a height
            // of 200 and a value of 250 give 50 from the bottom, which is pixel 150.
            pt.Y = graphRect.Height - pt.Y;
            return pt;
        }

        /// <summary>The range (1 unipolar, 2 bipolar) and the graph's value axis; values are clamped into it.</summary>
        protected void SetRange(int rangeNo)
        {
            // Any number other than 1 becomes 2.
            m_waveInfEx.wavePtnInfo.digitalValueRangeNo = RANGE_UNSIGNED == rangeNo ? RANGE_UNSIGNED : 2;
            m_waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = GetValueMin();
            m_waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos = MakeWaveformCommon.WF_DIGITAL_MAX;
            for (int i = 0; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[i];
                // Only the lower bound differs between the ranges, so breakpoints are raised to
                // the new minimum and none need lowering.
                stroke.yPos = Math.Max(stroke.yPos, GetValueMin());
                m_waveInfEx.strokePositionAry[i] = stroke;
            }
            // Every point is rebuilt, since the fill value and the clamp depend on the range.
            RebuildAll();
        }

        /// <summary>New point count: breakpoints keep their relative place, the end point moves to the new end.</summary>
        protected void Resize(int size)
        {
            // Each x is scaled by (size - 1) / oldLast; Math.Max keeps the divisor at 1 when the
            // old pattern had a single point.
            int oldLast = m_waveInfEx.wavePtnInfo.wfDataSize - 1;
            List<MakeWaveformCommon.WaveStroke> strokes = new List<MakeWaveformCommon.WaveStroke>();
            int lastX = -1;
            for (int i = 0; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                MakeWaveformCommon.WaveStroke stroke = m_waveInfEx.strokePositionAry[i];
                // Example: going from 1000 points to 500, x 500 becomes 500 * 499 / 999 = 249, and
                // the end point becomes 499.
                stroke.xPos = i == m_waveInfEx.strokePositionAry.Count - 1 ? size - 1 : (int)((long)stroke.xPos * (size - 1) / Math.Max(oldLast, 1));
                // A breakpoint is dropped when its new x doesn't exceed the last kept one, or when
                // an inner one reaches the new end, so x stays strictly increasing. Shrinking from
                // 1000 to 10 maps x 1 and 2 to 0, and both go. A dropped breakpoint's shape is
                // lost, and the next kept breakpoint's shape covers the joined segment.
                if (stroke.xPos > lastX && (stroke.xPos < size - 1 || i == m_waveInfEx.strokePositionAry.Count - 1))
                {
                    strokes.Add(stroke);
                    lastX = stroke.xPos;
                }
            }
            m_waveInfEx.strokePositionAry = strokes;
            m_waveInfEx.wavePtnInfo.wfDataSize = size;
            // The x axis follows the new size before RebuildAll fills the new point list.
            m_waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos = size - 1;
            RebuildAll();
        }

        protected void InsertStroke(int index, int x, int y)
        {
            // Only x and y are set; the other fields are those of a new WaveStroke.
            MakeWaveformCommon.WaveStroke stroke = new MakeWaveformCommon.WaveStroke();
            stroke.xPos = x;
            stroke.yPos = y;
            m_waveInfEx.strokePositionAry.Insert(index, stroke);
            UpdateAround(index);
        }

        /// <summary>Removes the breakpoints of the rows (not the start and end point) and joins their neighbours.</summary>
        protected bool DeleteRows(int rowNo1, int rowNo2)
        {
            bool deleted = false;
            // Walking from the last row upward keeps the indices of rows not yet handled valid
            // after each RemoveAt.
            for (int rowNo = rowNo2; rowNo >= rowNo1; rowNo--)
            {
                int index = rowNo - 1;
                // The first and last breakpoint are never removed, so removal never leaves fewer
                // than two.
                if (0 < index && index < m_waveInfEx.strokePositionAry.Count - 1)
                {
                    m_waveInfEx.strokePositionAry.RemoveAt(index);
                    // UpdateAround on the previous neighbour rebuilds its segment to the
                    // breakpoint that now follows, which fills the gap with that breakpoint's
                    // shape. Example: with breakpoints at 0, 300, 600 and 999, deleting x 600
                    // regenerates 300 to 999 with the shape stored on 999.
                    UpdateAround(index - 1);
                    deleted = true;
                }
            }
            return deleted;
        }

        /// <summary>Rebuilds the segments that start or end at breakpoint index.</summary>
        protected void UpdateAround(int index)
        {
            // The start point has no segment before it, and the last breakpoint has none after it.
            if (0 < index)
            {
                UpdateGraphPointData(index - 1, index);
            }
            if (index + 1 < m_waveInfEx.strokePositionAry.Count)
            {
                UpdateGraphPointData(index, index + 1);
            }
        }

        protected void RebuildAll()
        {
            // Samples start at 0 or the range minimum, whichever is higher, and then every segment
            // overwrites its span; a sample that no segment covers keeps that fill.
            List<MakeWaveformCommon.WavePoint> points = new List<MakeWaveformCommon.WavePoint>();
            for (int x = 0; x < m_waveInfEx.wavePtnInfo.wfDataSize; x++)
            {
                MakeWaveformCommon.WavePoint point = new MakeWaveformCommon.WavePoint();
                point.xPos = x;
                point.yPos = Math.Max(0, GetValueMin());
                points.Add(point);
            }
            m_waveInfEx.graphPoint.wavePointAry = points;
            for (int i = 1; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                UpdateGraphPointData(i - 1, i);
            }
        }

        /// <summary>
        /// Regenerates the points of the segment from breakpoint startNo to endNo with the shape
        /// stored on endNo; the default shape (0) is a straight line. Values are clamped into the range.
        /// </summary>
        protected void UpdateGraphPointData(int startNo, int endNo)
        {
            MakeWaveformCommon.WaveStroke start = m_waveInfEx.strokePositionAry[startNo];
            MakeWaveformCommon.WaveStroke end = m_waveInfEx.strokePositionAry[endNo];
            // One division per sample step, so the generators give one point per x; breakpoints
            // with equal or falling x leave the points as they are.
            int divisionNum = end.xPos - start.xPos;
            if (0 >= divisionNum)
            {
                return;
            }
            List<Point> points = new List<Point>();
            // Only the arc uses this value: the value span per sample, times 4, which puts x into
            // units comparable with y. Example: a span of 2000 over 1000 samples gives 8.
            double aspectRatio = (double)(MakeWaveformCommon.WF_DIGITAL_MAX - GetValueMin()) / m_waveInfEx.wavePtnInfo.wfDataSize * 4;
            // Shape 0, the line, and any id not listed, 2 included, take the default branch.
            switch (end.wavePtnId)
            {
                case 1: CreateArcData(start.xPos, start.yPos, end.xPos, end.yPos, divisionNum, aspectRatio, 0 != end.reservedData1, ref points); break;
                case 3: CreateExpData(start.xPos, start.yPos, end.xPos, end.yPos, divisionNum, ref points); break;
                case 4: CreateLogData(start.xPos, start.yPos, end.xPos, end.yPos, divisionNum, ref points); break;
                case 5: CreateSinData(start.xPos, start.yPos, end.xPos, end.yPos, divisionNum, 0 != end.reservedData3, end.reservedData2, ref points); break;
                case 6: CreateCosData(start.xPos, start.yPos, end.xPos, end.yPos, divisionNum, 0 != end.reservedData3, end.reservedData2, ref points); break;
                default: CreateLineData(start.xPos, start.yPos, end.xPos, end.yPos, divisionNum, ref points); break;
            }
            // Each generator starts at (X1, Y1) and ends at (X2, Y2), so a shared breakpoint gets
            // the same value from either neighbouring segment.
            foreach (Point pt in points)
            {
                // Points outside the sample list are skipped, and a later point with the same x
                // overwrites an earlier one.
                if (pt.X < 0 || pt.X >= m_waveInfEx.graphPoint.wavePointAry.Count)
                {
                    continue;
                }
                MakeWaveformCommon.WavePoint point = new MakeWaveformCommon.WavePoint();
                point.xPos = pt.X;
                // Values are clamped per point, so a sin or cos amplitude that leaves the range
                // flattens at the edge.
                point.yPos = Math.Min(Math.Max(pt.Y, GetValueMin()), MakeWaveformCommon.WF_DIGITAL_MAX);
                m_waveInfEx.graphPoint.wavePointAry[pt.X] = point;
            }
        }

        protected void InitWaveInfEx(ref MakeWaveformCommon.WaveInfEx waveInfEx, int size)
        {
            // Any range number other than 1 is made 2 before the axis is set from it.
            waveInfEx.wavePtnInfo.wfDataSize = size;
            if (RANGE_UNSIGNED != waveInfEx.wavePtnInfo.digitalValueRangeNo)
            {
                waveInfEx.wavePtnInfo.digitalValueRangeNo = 2;
            }
            waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos = 0;
            waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos = size - 1;
            waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = RANGE_UNSIGNED == waveInfEx.wavePtnInfo.digitalValueRangeNo ? 0 : MakeWaveformCommon.WF_DIGITAL_MIN;
            waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos = MakeWaveformCommon.WF_DIGITAL_MAX;
            // Two breakpoints at x 0 and size - 1, with the other fields of a new WaveStroke, and
            // one point per x.
            waveInfEx.strokePositionAry = new List<MakeWaveformCommon.WaveStroke>();
            MakeWaveformCommon.WaveStroke start = new MakeWaveformCommon.WaveStroke();
            MakeWaveformCommon.WaveStroke end = new MakeWaveformCommon.WaveStroke();
            end.xPos = size - 1;
            waveInfEx.strokePositionAry.Add(start);
            waveInfEx.strokePositionAry.Add(end);
            waveInfEx.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>();
            for (int x = 0; x < size; x++)
            {
                MakeWaveformCommon.WavePoint point = new MakeWaveformCommon.WavePoint();
                point.xPos = x;
                waveInfEx.graphPoint.wavePointAry.Add(point);
            }
        }

        protected static MakeWaveformCommon.WaveInfEx CopyWaveInfEx(MakeWaveformCommon.WaveInfEx src)
        {
            MakeWaveformCommon.WaveInfEx dst = src;
            // New lists with the same entries, so adding, removing or replacing entries in the
            // copy leaves the source's lists as they are; null lists stay null.
            dst.graphPoint.wavePointAry = null == src.graphPoint.wavePointAry ? null : new List<MakeWaveformCommon.WavePoint>(src.graphPoint.wavePointAry);
            dst.strokePositionAry = null == src.strokePositionAry ? null : new List<MakeWaveformCommon.WaveStroke>(src.strokePositionAry);
            return dst;
        }

        protected bool IsDataChange()
        {
            MakeWaveformCommon.WavePtnInf a = m_waveInfEx.wavePtnInfo;
            MakeWaveformCommon.WavePtnInf b = m_waveInfExOrg.wavePtnInfo;
            // The pattern number and the output points are not compared. The points are rebuilt
            // from the breakpoints, size and range, which are compared.
            if (a.wfPtName != b.wfPtName || a.wfPtComment != b.wfPtComment || a.digitalValueRangeNo != b.digitalValueRangeNo || a.wfDataSize != b.wfDataSize
                || m_waveInfEx.strokePositionAry.Count != m_waveInfExOrg.strokePositionAry.Count)
            {
                return true;
            }
            for (int i = 0; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                // Breakpoints are compared in order with Equals, so a changed shape setting counts
                // as a change even while its cell is hidden.
                if (!m_waveInfEx.strokePositionAry[i].Equals(m_waveInfExOrg.strokePositionAry[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Straight line: y = Y1 + (Y2 - Y1) * i / n, with both coordinates truncated toward zero.
        /// From 0 to 100 over n 3, the points are 0, 33, 66 and 100.
        /// </summary>
        protected void CreateLineData(int X1, int Y1, int X2, int Y2, int divisionNum, ref List<Point> pointArray)
        {
            double wksingle1;
            double wksingle2;
            double wksingle3;
            double wksingle4;
            double wksingle5;
            Point cPoint = new Point();
            wksingle2 = X2 - X1;
            wksingle1 = Y2 - Y1;
            wksingle5 = divisionNum;
            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);
            // UpdateGraphPointData passes divisionNum = X2 - X1, so x steps by exactly 1; with a
            // divisionNum of 1 only the two ends are added.
            for (int i = 1; i < divisionNum; i++)
            {
                wksingle3 = X1 + ((wksingle2 * i) / wksingle5);
                wksingle4 = Y1 + ((wksingle1 * i) / wksingle5);
                cPoint.X = (int)wksingle3;
                cPoint.Y = (int)wksingle4;
                pointArray.Add(cPoint);
            }
            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        /// <summary>
        /// One full period across the segment: y = Y1 + h * sin(360 * i / n degrees), plus 180
        /// degrees when reversed. The curve starts and ends at Y1. With h 100 and n 4, the inner
        /// points are roughly Y1 + 100, Y1 and Y1 - 100, in the opposite order when reversed.
        /// </summary>
        protected void CreateSinData(int X1, int Y1, int X2, int Y2, int divisionNum, Boolean reverseFlag, long digitalHeight, ref List<Point> pointArray)
        {
            double wksingle1;
            double wksingle2;
            double wksingle3;
            double wksingle4;
            double wksingle5;
            double wksingle6;
            Point cPoint = new Point();

            double add180S;
            if (false == reverseFlag)
            {
                add180S = 0;
            }
            else
            {
                add180S = 180;
            }

            wksingle2 = X2 - X1;
            // The amplitude is the breakpoint's reservedData2, not the Y1 to Y2 difference; Y2
            // appears only in the last point.
            wksingle1 = digitalHeight;
            wksingle6 = divisionNum;

            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);

            for (int i = 1; i < divisionNum; i++)
            {
                // Degrees are turned into radians for Math.Sin; at i = n / 4 the angle is 90
                // degrees, or 270 when reversed.
                wksingle5 = ((360d * i / wksingle6) + add180S) * Math.PI / 180;
                wksingle3 = X1 + (wksingle2 * i / wksingle6);
                wksingle4 = Y1 + (wksingle1 * Math.Sin(wksingle5));
                cPoint.X = (int)wksingle3;
                cPoint.Y = (int)wksingle4;
                pointArray.Add(cPoint);
            }
            
            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        /// <summary>
        /// One full period that stays on one side of Y1. Not reversed, y = Y1 - h + h * cos(angle),
        /// which dips to Y1 - 2h at mid segment. Reversed, the angle gains 180 degrees and the base
        /// becomes Y1 + h, so it rises to Y1 + 2h. With h 100 the midpoint is Y1 - 200, or Y1 + 200
        /// reversed. Both forms start and end at Y1.
        /// </summary>
        protected void CreateCosData(int X1, int Y1, int X2, int Y2, int divisionNum, Boolean reverseFlag, long digitalHeight, ref List<Point> pointArray)
        {
            double wksingle1;
            double wksingle2;
            double wksingle3;
            double wksingle4;
            double wksingle6;
            Point cPoint = new Point();

            double add180C;
            if (false == reverseFlag)
            {
                add180C = 0;
            }
            else
            {
                add180C = 180;
            }

            wksingle2 = X2 - X1;
            wksingle1 = digitalHeight;
            wksingle6 = divisionNum;

            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);

            for (int i = 1; i < divisionNum; i++)
            {
                double wksingle5 = (((360d * i) / (wksingle6)) + add180C) * Math.PI / 180;
                wksingle3 = X1 + ((wksingle2 * i) / wksingle6);
                double cosDat = Math.Cos(wksingle5);
                if (false == reverseFlag)
                {
                    // cos is 1 at the ends and -1 at mid segment, so this runs from Y1 down to Y1
                    // - 2h and back.
                    wksingle4 = Y1 - wksingle1 + (wksingle1 * cosDat);
                }
                else
                {
                    // Reversed, cos starts at -1, so the curve runs from Y1 up to Y1 + 2h and
                    // back.
                    wksingle4 = Y1 + wksingle1 + (wksingle1 * cosDat);
                }
                cPoint.X = (int)wksingle3;
                cPoint.Y = (int)wksingle4;
                pointArray.Add(cPoint);
            }

            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        /// <summary>
        /// y = Y1 + (Y2 - Y1) * ln(1 + 100 * i / n) / ln(101). The fraction is 0 at i = 0 and 1 at
        /// i = n, and it rises steeply at first. At i = n / 10 it has covered ln 11 / ln 101, about
        /// 52% of the rise.
        /// </summary>
        protected void CreateLogData(int X1, int Y1, int X2, int Y2, int divisionNum, ref List<Point> pointArray)
        {
            double wksingle1;
            double wksingle2;
            double wksingle3;
            double wksingle4;
            double wksingle5;
            double wksingle6;
            double wksingle7;
            Point cPoint = new Point();
            wksingle2 = X2 - X1;
            wksingle1 = Y2 - Y1;
            wksingle6 = divisionNum;
            wksingle5 = 100d;
            // ln(101), the log the curve reaches at i = n, scales the rise so that it ends at Y2 -
            // Y1.
            wksingle4 = Math.Log(wksingle5 + 1d);
            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);
            for (int i = 1; i < divisionNum; i++)
            {
                wksingle3 = X1 + ((wksingle2 * i) / wksingle6);
                // Example: at i = n / 2 the log is ln 51, about 85% of ln 101, so a rise from 0 to
                // 1000 gives 851 after truncation.
                wksingle7 = wksingle5 / wksingle6 * i;
                wksingle7 = 1d + wksingle7;
                wksingle7 = Math.Log(wksingle7);
                wksingle7 = wksingle1 / wksingle4 * wksingle7;
                wksingle7 = Y1 + wksingle7;
                wksingle4 = Math.Log(wksingle5 + 1d);
                cPoint.X = (int)wksingle3;
                cPoint.Y = (int)wksingle7;
                pointArray.Add(cPoint);
            }
            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        /// <summary>
        /// y = Y1 + (Y2 - Y1) * e^(10 * i / n) / e^10. The curve is slow at first and reaches Y2 at
        /// i = n. Halfway it has covered e^-5, about 0.7% of the rise.
        /// </summary>
        protected void CreateExpData(int X1, int Y1, int X2, int Y2, int divisionNum, ref List<Point> pointArray)
        {
            double wksingle1;
            double wksingle2;
            double wksingle3;
            double wksingle4;
            double wksingle5;
            double wksingle6;
            double wksingle7;
            Point cPoint = new Point();
            wksingle2 = X2 - X1;
            wksingle1 = Y2 - Y1;
            wksingle6 = divisionNum;
            wksingle5 = 10d;
            wksingle4 = Math.Exp(wksingle5);
            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);
            for (int i = 1; i < divisionNum; i++)
            {
                wksingle3 = X1 + (wksingle2 * i / wksingle6);
                // Example: from 0 to 1000 over 10 divisions, i = 9 gives 1000 * e^-1, which
                // truncates to 367.
                wksingle7 = Math.Exp(wksingle5 / wksingle6 * i);
                wksingle7 = Y1 + (wksingle1 / wksingle4 * wksingle7);
                cPoint.X = (int)wksingle3;
                cPoint.Y = (int)wksingle7;
                pointArray.Add(cPoint);
            }
            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        /// <summary>
        /// Circular arc through both endpoints. x is multiplied by aspectRatio before the geometry
        /// and divided back when stored. The centre lies one chord length from the start, turned 60
        /// degrees (pi / 3 rad) off the chord. Start, end and centre therefore form an equilateral
        /// triangle, and the radius equals the chord. reverseFlag turns the other way, which bends
        /// the arc to the opposite side.
        /// </summary>
        protected void CreateArcData(int X1, int Y1, int X2, int Y2, int divisionNum, double aspectRatio, Boolean reverseFlag, ref List<Point> pointArray)
        {
            double wksingle1;
            double wksingle2;
            double wksingle3;
            double wksingle4;
            double wksingle5;
            double wksingle6;
            double wksingle7;
            double wksingle8;
            double wksingle9;
            double wksingle10;
            Point cPoint = new Point();

            // Only x is scaled by aspectRatio; y stays in value units.
            double wacm = X1 * aspectRatio;
            wksingle2 = (X2 * aspectRatio) - wacm;
            wksingle1 = Y2 - Y1;
            // Atan2 takes the x difference first, so the angle is measured from the y axis. Below,
            // Sin gives the x part and Cos gives the y part.
            wksingle7 = Math.Atan2(wksingle2, wksingle1);
            wksingle6 = Math.Sqrt((wksingle2 * wksingle2) + (wksingle1 * wksingle1));

            if (false == reverseFlag)
            {
                // Example with aspectRatio 1: start (0, 0) and end (100, 0). The chord angle is 90
                // degrees, and adding 60 gives 150, so the centre is (50, -86.6) and the radius
                // 100. At x 50 the arc is at -86.6 + 100, about 13.
                wksingle8 = wksingle7 + 1.0471975511965976d;
            }
            else
            {
                // Reversed, the same example puts the centre at (50, 86.6) and the midpoint at
                // about -13.
                wksingle8 = wksingle7 - 1.0471975511965976d;
            }
            
            wksingle9 = wacm + (Math.Sin(wksingle8) * wksingle6);
            wksingle10 = Y1 + (Math.Cos(wksingle8) * wksingle6);
            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);
            for (int i = 1; i < divisionNum; i++)
            {
                // The same even x steps as the line, in scaled units.
                wksingle3 = wacm + ((wksingle2 * i) / divisionNum);
                // Solve the circle at this x: (centre x - x) / r is the sine of the angle, and y
                // is centre y plus or minus r times its cosine. The sign follows reverseFlag.
                wksingle5 = ((wksingle9 - wksingle3) / wksingle6);
                wksingle8 = Math.Asin(wksingle5);

                if (false == reverseFlag)
                {
                    wksingle4 = wksingle10 + (Math.Cos(wksingle8) * wksingle6);
                }
                else
                {
                    wksingle4 = wksingle10 - (Math.Cos(wksingle8) * wksingle6);
                }

                // Round half away from zero when scaling x back, on both sides of 0.
                if (0d < (wksingle3 / aspectRatio))
                {
                    cPoint.X = (int)(wksingle3 / aspectRatio + 0.5);
                }
                else
                {
                    cPoint.X = (int)(wksingle3 / aspectRatio - 0.5);
                }
                // y is truncated toward zero.
                cPoint.Y = (int)wksingle4;
                pointArray.Add(cPoint);
            }
            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        #endregion
    }
}
