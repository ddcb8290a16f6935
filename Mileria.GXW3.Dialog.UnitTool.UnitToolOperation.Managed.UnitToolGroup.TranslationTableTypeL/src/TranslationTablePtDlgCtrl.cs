/*
 * Edits one translation table: a working copy holds one graph point per digital input value and
 * stroke points in ascending x, the breakpoints of a piecewise curve, while a snapshot of the
 * caller's data is used to detect changes on close. Grid edits are checked by
 * WavePatternCheckValue or WaveDetailCheckValue. Edits, menu commands and canvas drags change the
 * strokes, and UpdateGraphPointData regenerates a segment's graph points from its pattern. Stroke
 * 0 sits one step left of the range, 1 is the start, the last is the end, and grid row n shows
 * stroke n-1. Menu commands use the position and stroke that StoreTermParam stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// One instance serves one dialog. The dialog, its three context menus and the table data come
    /// in through the constructor, while the drawing controls reach the canvas later through
    /// Initialize.
    /// </summary>
    public class TranslationTablePtDlgCtrl
    {
        /// <summary>
        /// Dialog that is called back to move and scroll the detail grid's current cell, redisplay
        /// the grid and show the x/y readout.
        /// </summary>
        private TranslationTablePtDlg m_ptDialog;
        /// <summary>
        /// Working copy that every edit changes and GetWaveData hands out. Its lists are new ones
        /// built by CopyWaveInfEx, so adding or removing entries here leaves the caller's lists as
        /// they were.
        /// </summary>
        private TranslationTableCommon.TranslationTableInfEx m_waveInfEx;
        /// <summary>
        /// Snapshot compared field by field in IsDataChange. It is copied from the caller's data as
        /// passed, before the constructor fills in defaults.
        /// </summary>
        private TranslationTableCommon.TranslationTableInfEx m_waveInfExOrg;
        /// <summary>
        /// Display names of the table ids 0, 1 and 2, keyed by the value stored in
        /// translationTableId.
        /// </summary>
        private Dictionary<int, string> m_translationTableIdList;
        /// <summary>
        /// Display names of the range ids. Keys 0 to 4 are always present, and 5, 10 and 11 only
        /// while the table id is 0. MakeTranslationRangeIdComboList rebuilds it after the id
        /// changes.
        /// </summary>
        private Dictionary<int, string> m_translationTableRangeIdList;

        private StringTable m_stringTable;
        private TranslationTableCanvas m_canvas;
        private Rectangle m_graphSize;
        /// <summary>
        /// Curve pattern names. A name's index is the wavePtnId stored in a stroke, and
        /// CreateWaveDataByPattern switches on that id.
        /// </summary>
        private List<string> m_wavePatternList;
        /// <summary>
        /// The chosen entry's index is stored in reservedData1. Any value other than 0 sets
        /// reverseFlag for the pattern 1 arc in UpdateGraphPointData.
        /// </summary>
        private List<string> m_upDownList;
        /// <summary>
        /// The chosen entry's index is stored in reservedData3. Any value other than 0 shifts sine
        /// and cosine waves by 180 degrees.
        /// </summary>
        private List<string> m_phaseList;
        private ContextMenuStrip m_menuOnTerm;
        private ContextMenuStrip m_menuNoTerm;
        private ContextMenuStrip m_menuOnGrid;
        /// <summary>
        /// Position and stroke index last passed to StoreTermParam, which AddTermNoParam,
        /// DeleteTermNoParam, UpdateGraphPointDataByMenu and ShowContextMenuOnTerm act on.
        /// m_targetNo is a stroke index, one less than its grid row.
        /// </summary>
        private int m_xPos;
        private int m_yPos;
        private int m_targetNo;
        /// <summary>
        /// Table id and range id that m_mfcTTArray was built for. The value -1 means nothing has
        /// been built yet, so the first CreateDigitalAnalogTable call always builds the table.
        /// </summary>
        private int m_translationTableId;
        private int m_translationTableRangeId;
        /// <summary>
        /// Conversion table with one entry per digital value from digitalMin upward. Each entry
        /// holds the analog value scaled by T2A_UNIT as an int and the same value as six-decimal
        /// text.
        /// </summary>
        private List<TranslationTableCommon.TranslationTableBase> m_mfcTTArray;
        /// <summary>
        /// Limits on the byte size that GetMbscByteSize reports for the name and comment, not on
        /// their character count.
        /// </summary>
        readonly private int PT_NAME_MAX_LEN = 16;
        readonly private int PT_COMMENT_MAX_LEN = 64;
        /// <summary>
        /// Compared with Count - 1, the index of the end stroke. AddTermNoParam and InsertLine stop
        /// adding once that index reaches this value, and WaveDetailCheckValue refuses an
        /// end-stroke x change at it.
        /// </summary>
        readonly private int DETAIL_STROKE_MAX = 360;

        /// <summary>
        /// Order matters here: the working copy is made and completed first, then the conversion
        /// table, string table, combo lists and canvas are built, each step reading what the
        /// earlier ones set up.
        /// </summary>
        public TranslationTablePtDlgCtrl(TranslationTableCommon.TranslationTableInfEx waveInfEx,
                                  ContextMenuStrip menuOnTerm,
                                  ContextMenuStrip menuNoTerm,
                                  ContextMenuStrip menuOnGrid,
                                  TranslationTablePtDlg ptDialog)
        {
            m_ptDialog = ptDialog;
            // Setting both keys to -1 makes the CreateDigitalAnalogTable call below miss its cache
            // and build the table.
            m_translationTableId = -1;
            m_translationTableRangeId = -1;

            //初期化
            m_waveInfEx = CopyWaveInfEx(waveInfEx);

            // A data size of 0 marks data with no table yet. InitWaveInfEx then fills in the first
            // table from TranslationTableCommon.GetTable() with a flat graph and only the three
            // fixed strokes.
            if (0 == m_waveInfEx.translationTableInfo.translationTableDataSize)
            {
                InitWaveInfEx(ref m_waveInfEx);
            }
            // IsDataChange compares name and comment with !=, and the check methods measure their
            // byte size, so the working copy never keeps null in them.
            if (null == m_waveInfEx.translationTableInfo.translationTableName)
            {
                m_waveInfEx.translationTableInfo.translationTableName = "";
            }
            if (null == m_waveInfEx.translationTableInfo.translationTableComment)
            {
                m_waveInfEx.translationTableInfo.translationTableComment = "";
            }

            // Needs the ids settled above. Every later Analog2Digital and Digital2Analog call
            // reads the list built here.
            CreateDigitalAnalogTable(
                m_waveInfEx.translationTableInfo.translationTableId,
                m_waveInfEx.translationTableInfo.translationTableRangeId
            );

            // チェック用に変換テーブルダイアログ起動時のデータを保持しておく
            m_waveInfExOrg = CopyWaveInfEx(waveInfEx);

            m_menuOnTerm = menuOnTerm;
            m_menuOnGrid = menuOnGrid;
            m_menuNoTerm = menuNoTerm;

            // Must exist before MakeComboList and before any message box, since all of them read
            // strings from it.
            m_stringTable = StringTable.CreateStringTable(this);

            // MakeTranslationRangeIdComboList, called inside, reads the working copy's table id,
            // which is why the copy is made first.
            MakeComboList();

            // Created last, after the data, lists and string table it can reach through this are
            // in place.
            m_canvas = new TranslationTableCanvas(this);
        }

        ////ComboBox文字列取得
        public string GetTranslationTableIdComboStr()
        {
            // The names are joined with '|' in the dictionary's enumeration order.
            // WavePatternSetValue maps a chosen name back to its key by value, so the key order is
            // never needed on the way back.
            return MakeComboStr(m_translationTableIdList.Values.ToList());
        }

        public string GetTranslationTableRangeIdComboStr()
        {
            return MakeComboStr(m_translationTableRangeIdList.Values.ToList());
        }

        public string GetWavePatternComboStr()
        {
            return MakeComboStr(m_wavePatternList);
        }

        public string GetUpDownComboStr()
        {
            return MakeComboStr(m_upDownList);
        }

        public string GetPhaseComboStr()
        {
            return MakeComboStr(m_phaseList);
        }

        /// <summary>
        /// Joins the entries with '|' and adds no leading or trailing separator: ["A", "B", "C"]
        /// gives "A|B|C", a single entry gives itself, and an empty list gives "".
        /// </summary>
        private string MakeComboStr(List<string> comboList)
        {
            String wkComboStr = "";
            for (int i = 0; i < comboList.Count; i++)
            {
                if (0 == i)
                {
                    wkComboStr = comboList[i];
                }
                else
                {
                    wkComboStr = wkComboStr + "|" + comboList[i];
                }
            }
            return wkComboStr;
        }

        ////初期化
        public void Initialize(PictureBox pictBox,
                               HScrollBar hScrollBar,
                               VScrollBar vScrollBar,
                               Panel panelHscale,
                               Panel panelVscale,
                               Bitmap graphBitmap,
                               Bitmap graphWhenDragStart,
                               Bitmap graphPictBox)
        {
            // Only forwards the controls and bitmaps to the canvas; the controller keeps no
            // reference to them.
            m_canvas.Initialize(pictBox, hScrollBar, vScrollBar, panelHscale, panelVscale, graphBitmap, graphWhenDragStart, graphPictBox);
        }

        /// <summary>
        /// Rows 2 and 3 show the combo name of the stored id rather than the number. Row numbers
        /// outside 0 to 4 give "".
        /// </summary>
        public String WavePatternGetValue(int rowNo)
        {
            String dispValue = "";
            switch (rowNo)
            {
                case 0:  // No
                    dispValue = m_waveInfEx.translationTableInfo.translationTableNo.ToString(NumberFormat.DefaultInfo);
                    break;

                case 1:  // 名前
                    dispValue = m_waveInfEx.translationTableInfo.translationTableName;
                    break;

                case 2:  // 変換テーブル
                    {
                        int selectID = m_waveInfEx.translationTableInfo.translationTableId;
                        // The stored id must be a key of the dictionary, otherwise the indexer
                        // throws KeyNotFoundException. Range ids 5, 10 and 11 are keys only while
                        // the table id is 0.
                        dispValue = m_translationTableIdList[selectID];
                    }
                    break;

                case 3:  // 変換テーブルレンジ
                    {
                        int selectID = m_waveInfEx.translationTableInfo.translationTableRangeId;
                        dispValue = m_translationTableRangeIdList[selectID];
                    }
                    break;

                case 4:  // コメント
                    dispValue = m_waveInfEx.translationTableInfo.translationTableComment;
                    break;
            }

            return dispValue;
        }

        /// <summary>
        /// Applies a pattern grid edit once WavePatternCheckValue accepts it. Changing the table id
        /// or range id can reset the strokes and graph after a confirmation, and declining that
        /// confirmation returns with nothing changed. Row 0 has no case, so an edit there is
        /// ignored.
        /// </summary>
        public void WavePatternSetValue(int rowNo, String valueString)
        {
            if (!WavePatternCheckValue(rowNo, valueString))
            {
                return;
            }

            switch (rowNo)
            {
                case 1:  // 名前
                    m_waveInfEx.translationTableInfo.translationTableName = valueString;
                    break;

                case 2:  // 変換テーブル
                    {
                        int selectedKey = -1;
                        // With no matching name, FirstOrDefault yields a default pair whose value
                        // is null. That cannot equal the non-null text, so an unknown name returns
                        // without a change.
                        KeyValuePair<int, string> keyValuePair = m_translationTableIdList.FirstOrDefault(x => x.Value == valueString);
                        if (keyValuePair.Value == valueString)
                        {
                            selectedKey = keyValuePair.Key;
                        }
                        else
                        {
                            return;
                        }

                        bool resetFlag = false;

                        // Range ids 5, 10 and 11 are offered only for table id 0. Moving to id 1
                        // or 2 while one of them is chosen therefore needs the range reset to 0
                        // and the graph reinitialized.
                        if (1 == selectedKey || 2 == selectedKey)
                        {
                            if (5 == m_waveInfEx.translationTableInfo.translationTableRangeId ||
                                10 == m_waveInfEx.translationTableInfo.translationTableRangeId ||
                                11 == m_waveInfEx.translationTableInfo.translationTableRangeId)
                            {
                                DialogResult ret = DialogResult.No;
                                ret = ShowConfirmMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RANGERESETCONFIRM, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, MessageBoxIcon.Exclamation); //2011114
                                if (DialogResult.Yes == ret)
                                {
                                    m_waveInfEx.translationTableInfo.translationTableRangeId = 0;
                                    resetFlag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }

                        // The id is stored before SetTranslationTableInfoData looks up the id and
                        // range pair. Both are in place before InitWaveInfoData rebuilds strokes
                        // and points from the new ranges.
                        m_waveInfEx.translationTableInfo.translationTableId = selectedKey;
                        SetTranslationTableInfoData(selectedKey, m_waveInfEx.translationTableInfo.translationTableRangeId);

                        if (resetFlag)
                        {
                            // Runs only on a range reset; otherwise the strokes and graph points
                            // keep their values under the new id.
                            InitWaveInfoData();
                        }

                        // Because of the cache check inside, the conversion table is rebuilt only
                        // when the id or range actually changed.
                        CreateDigitalAnalogTable(
                            m_waveInfEx.translationTableInfo.translationTableId,
                            m_waveInfEx.translationTableInfo.translationTableRangeId
                        );

                        // The offered ranges depend on the id, so the list is rebuilt after the
                        // new id is stored.
                        MakeTranslationRangeIdComboList();
                    }
                    break;

                case 3:  // 変換テーブルレンジ
                    {
                        int selectedKey = -1;
                        KeyValuePair<int, string> keyValuePair = m_translationTableRangeIdList.FirstOrDefault(x => x.Value == valueString);
                        if (keyValuePair.Value == valueString)
                        {
                            selectedKey = keyValuePair.Key;
                        }
                        else
                        {
                            return;
                        }

                        bool changeFlag = false;

                        TranslationTableCommon.TranslationTable tData = new TranslationTableCommon.TranslationTable();
                        // Reads the digital limits of the chosen range to find out whether the
                        // graph's x span would change.
                        TranslationTableCommon.GetTable(m_waveInfEx.translationTableInfo.translationTableId, selectedKey, ref tData);

                        // A different x span means the current graph points no longer match the
                        // new range, so the user must agree to a full reset.
                        if ((m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos != tData.digitalMin) ||
                            (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos != tData.digitalMax))
                        {
                            DialogResult ret = DialogResult.No;
                            ret = ShowConfirmMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_GRAPHRESETCONFIRM, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, MessageBoxIcon.Exclamation);//2011113
                            if (DialogResult.Yes == ret)
                            {
                                changeFlag = true;
                            }
                            else
                            {
                                return;
                            }
                        }

                        m_waveInfEx.translationTableInfo.translationTableRangeId = selectedKey;
                        SetTranslationTableInfoData(m_waveInfEx.translationTableInfo.translationTableId, selectedKey);

                        if (changeFlag)
                        {
                            InitWaveInfoData();
                        }
                        else
                        {
                            // With the same x span the points are kept, but each y is clamped into
                            // the y range that SetTranslationTableInfoData just set, which equals
                            // the new digital range.
                            for (int i = 0; i < m_waveInfEx.graphPoint.wavePointAry.Count; i++)
                            {
                                TranslationTableCommon.WavePoint tmpWavePoint = m_waveInfEx.graphPoint.wavePointAry[i];
                                if (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos < tmpWavePoint.yPos)
                                {
                                    tmpWavePoint.yPos = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos;
                                }
                                else if (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos > tmpWavePoint.yPos)
                                {
                                    tmpWavePoint.yPos = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
                                }
                                m_waveInfEx.graphPoint.wavePointAry[i] = tmpWavePoint;
                            }

                            // Compares the current number of graph points with the number the new
                            // range needs. If the list already held one point per value of the
                            // unchanged span, the counts match and the RemoveRange below removes
                            // nothing. Appended points take their list index as xPos and y 0.
                            int baseDiff = m_waveInfEx.graphPoint.wavePointAry.Count;
                            int newDiff = (tData.digitalMax - tData.digitalMin) + 1;

                            if (baseDiff < newDiff)
                            {
                                TranslationTableCommon.WavePoint tmpWavePoint = new TranslationTableCommon.WavePoint();
                                for (int i = baseDiff; i < newDiff; i++)
                                {
                                    tmpWavePoint.xPos = i;
                                    tmpWavePoint.yPos = 0;
                                    tmpWavePoint.pointType = 0;
                                    m_waveInfEx.graphPoint.wavePointAry.Add(tmpWavePoint);
                                }
                            }
                            else
                            {
                                m_waveInfEx.graphPoint.wavePointAry.RemoveRange(newDiff, (baseDiff - newDiff));
                            }
                        }

                        // Rebuilds the conversion table for the new range, so later analog input
                        // and display use it.
                        CreateDigitalAnalogTable(
                            m_waveInfEx.translationTableInfo.translationTableId,
                            m_waveInfEx.translationTableInfo.translationTableRangeId
                        );
                    }
                    break;

                case 4:  // コメント
                    m_waveInfEx.translationTableInfo.translationTableComment = valueString;
                    break;
            }
        }

        /// <summary>
        /// Applies one detail grid cell once WaveDetailCheckValue accepts it, writes the stroke
        /// back, and regenerates the segments before and after it. Returns false for null or
        /// rejected input and true otherwise. Columns 3 and 5 take analog text, 4, 6 and 9
        /// integers, and 7, 8 and 10 a name from their lists.
        /// </summary>
        public Boolean WaveDetailSetValue(int rowNo, int colNo, string valueString)
        {
            if (null == valueString)
            {
                return false;
            }

            if (false == WaveDetailCheckValue(rowNo, colNo, valueString))
            {
                return false;
            }

            // Grid row n edits stroke n - 1.
            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo - 1];

            int tmpInt = 0;

            switch (colNo)
            {
                case 3:
                case 4:
                    {
                        int xPos = 0;

                        if (3 == colNo)
                        {
                            int digitalStrokeV = 0;
                            int digitalStrokeVUnder = 0;
                            int digitalStrokeVOver = 0;

                            string analogStrokeV = "";
                            string analogStrokeVUnder = "";
                            string analogStrokeVOver = "";

                            // Converts the analog text to the nearest digital value. The under and
                            // over outputs stay 0 on an exact match; otherwise they hold the two
                            // neighbouring table entries.
                            Analog2Digital(valueString, ref digitalStrokeV, ref digitalStrokeVUnder, ref digitalStrokeVOver, ref analogStrokeV, ref analogStrokeVUnder, ref analogStrokeVOver);

                            // Unequal under and over values mean the text fell between two table
                            // entries. If rounding chose a neighbouring stroke's own x, the other
                            // candidate is taken when it stays strictly inside. Example: previous
                            // stroke at 10, next at 20, input between the entries for 10 and 11
                            // but nearer 10; the value becomes 11.
                            if (digitalStrokeVUnder != digitalStrokeVOver)
                            {
                                int digitalUnder = m_waveInfEx.strokePositionAry[rowNo - 2].xPos;
                                int digitalOver = 0;
                                if ((rowNo - 1) == (m_waveInfEx.strokePositionAry.Count - 1))
                                {
                                    digitalOver = m_waveInfEx.strokePositionAry[rowNo - 1].xPos;
                                }
                                else
                                {
                                    digitalOver = m_waveInfEx.strokePositionAry[rowNo].xPos;
                                }

                                if (digitalStrokeV == digitalUnder)
                                {
                                    if (digitalOver > digitalStrokeVOver)
                                    {
                                        digitalStrokeV = digitalStrokeVOver;
                                    }
                                }
                                else if (digitalStrokeV == digitalOver)
                                {
                                    if (digitalUnder < digitalStrokeVUnder)
                                    {
                                        digitalStrokeV = digitalStrokeVUnder;
                                    }
                                }
                            }

                            xPos = digitalStrokeV;
                        }
                        else
                        {
                            // WaveDetailCheckValue has already confirmed that the text parses as
                            // an int.
                            xPos = int.Parse(valueString, NumberFormat.DefaultInfo);
                        }

                        // Changing the end stroke's x does not move the end stroke. AddTerm
                        // inserts a new stroke at that x just before the end point, and the
                        // inserted stroke is the one written back below.
                        if ((rowNo - 1) == (m_waveInfEx.strokePositionAry.Count - 1))
                        {
                            if (xPos != m_waveInfEx.strokePositionAry[rowNo - 1].xPos)
                            {
                                AddTerm(xPos, 0, true);
                                tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo - 1];
                            }
                        }
                        else
                        {
                            tmpWaveStroke.xPos = xPos;
                        }
                    }
                    break;

                case 5:
                case 6:
                    {
                        // Blank y text counts as 0, the same way WaveDetailCheckValue treated it.
                        valueString = valueString.Trim();
                        if ("" == valueString)
                        {
                            valueString = "0";
                        }

                        if (5 == colNo)
                        {
                            int digitalStrokeH = 0;
                            int digitalStrokeHUnder = 0;
                            int digitalStrokeHOver = 0;

                            string analogStrokeH = "";
                            string analogStrokeHUnder = "";
                            string analogStrokeHOver = "";

                            // Only the nearest digital value is used for y; there is no neighbour
                            // adjustment as there is for x.
                            Analog2Digital(valueString, ref digitalStrokeH, ref digitalStrokeHUnder, ref digitalStrokeHOver, ref analogStrokeH, ref analogStrokeHUnder, ref analogStrokeHOver);

                            tmpWaveStroke.yPos = digitalStrokeH;
                        }
                        else
                        {
                            tmpWaveStroke.yPos = int.Parse(valueString, NumberFormat.DefaultInfo);
                        }
                    }
                    break;

                case 7:
                    // The text is matched against the names by position. A name that is not in the
                    // list leaves the stroke's pattern unchanged; the check has already refused
                    // such text.
                    for (tmpInt = 0; tmpInt < m_wavePatternList.Count; tmpInt++)
                    {
                        if (valueString == m_wavePatternList[tmpInt])
                        {
                            tmpWaveStroke.wavePtnId = tmpInt;
                            break;
                        }
                    }
                    break;

                case 8:
                    for (tmpInt = 0; tmpInt < m_upDownList.Count; tmpInt++)
                    {
                        if (valueString == m_upDownList[tmpInt])
                        {
                            tmpWaveStroke.reservedData1 = tmpInt;
                            break;
                        }
                    }
                    break;

                case 9:
                    {
                        tmpWaveStroke.reservedData2 = int.Parse(valueString, NumberFormat.DefaultInfo);
                    }
                    break;

                case 10:
                    for (tmpInt = 0; tmpInt < m_phaseList.Count; tmpInt++)
                    {
                        if (valueString == m_phaseList[tmpInt])
                        {
                            tmpWaveStroke.reservedData3 = tmpInt;
                            break;
                        }
                    }
                    break;
            }

            // The edited stroke is stored back into the list before the segment updates below read
            // it.
            m_waveInfEx.strokePositionAry[rowNo - 1] = tmpWaveStroke;

            //0 -1 0 & 始点と終点を含むデータが入力できない対応
            if ((1 == m_waveInfEx.translationTableInfo.translationTableDataSize) &&
                (1 == (rowNo - 1)))
            {
                TranslationTableCommon.WavePoint tmpWavePoint = m_waveInfEx.graphPoint.wavePointAry[0];
                tmpWavePoint.yPos = tmpWaveStroke.yPos;
                m_waveInfEx.graphPoint.wavePointAry[0] = tmpWavePoint;
            }

            // Regenerates the segment that ends at this stroke. This is skipped for stroke 0 and
            // the start point, since segments begin at index 1 or later.
            if (1 < (rowNo - 1))
            {
                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId, rowNo - 2, rowNo - 1);
            }

            // Regenerates the following segment, whose shape uses the next stroke's pattern.
            // Skipped for the end stroke.
            if ((rowNo - 1) < (m_waveInfEx.strokePositionAry.Count - 1))
            {
                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo].wavePtnId, rowNo - 1, rowNo);
            }

            return true;
        }

        /// <summary>
        /// Maps graph points to pixels inside graphRect. x and y are taken relative to the range
        /// origin, scaled by size over range width or height with integer division, and y is
        /// flipped. Example: origin (0,0), maximum (100,100) and a 200 by 100 rectangle turn point
        /// (50,25) into (100,75). Reads the passed data, not the working copy.
        /// </summary>
        public void GetCompressedGraphPointData(TranslationTableCommon.TranslationTableInfEx waveInfEx, Rectangle graphRect, ref List<Point> compressedGraphPointAry)
        {
            int wDigitalWide = waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos - waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
            int wTranslationTableHigh = waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos - waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
            compressedGraphPointAry.Clear();
            Point pt = new Point();
            for (int i = 0; i < waveInfEx.graphPoint.wavePointAry.Count; i++)
            {
                TranslationTableCommon.WavePoint wavePoint = waveInfEx.graphPoint.wavePointAry[i];
                wavePoint.xPos -= waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
                wavePoint.yPos -= waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
                pt.X = (wavePoint.xPos * graphRect.Width) / wDigitalWide;
                pt.Y = (wavePoint.yPos * graphRect.Height) / wTranslationTableHigh;
                pt.Y = graphRect.Height - pt.Y; //Y座標を反転させる
                compressedGraphPointAry.Add(pt);
            }
        }

        /// <summary>
        /// Same mapping for the working copy's strokes. Stroke 0 lies one step left of the origin,
        /// so its x comes out negative: -2 with a range width of 100 and a 200-pixel-wide
        /// rectangle.
        /// </summary>
        public void GetStWaveStrokeDataOnGraph(Rectangle graphRect, ref List<Point> waveStrokeOnGraphGraphAry)
        {
            int wDigitalWide = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos - m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
            int wTranslationTableHigh = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos - m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
            waveStrokeOnGraphGraphAry.Clear();
            Point pt = new Point();
            for (int i = 0; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                TranslationTableCommon.WaveStroke waveStroke = m_waveInfEx.strokePositionAry[i];
                waveStroke.xPos -= m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
                waveStroke.yPos -= m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
                pt.X = (waveStroke.xPos * graphRect.Width) / wDigitalWide;
                pt.Y = (waveStroke.yPos * graphRect.Height) / wTranslationTableHigh;
                pt.Y = graphRect.Height - pt.Y; //Y座標を反転
                waveStrokeOnGraphGraphAry.Add(pt);
            }
        }

        /// <summary>
        /// Asks the canvas to redraw from the current data. Among the editing methods here, only
        /// MoveTerm calls it.
        /// </summary>
        public void ReloadGraphInfoArea()
        {
            m_canvas.DrawGraph();
        }


        /// <summary>
        /// The caller gets the working copy's own lists, so later edits made here show up in what
        /// it holds.
        /// </summary>
        public TranslationTableCommon.TranslationTableInfEx GetWaveData()
        {
            TranslationTableCommon.TranslationTableInfEx tmpWaveInfEx = m_waveInfEx;
            return tmpWaveInfEx;
        }

        public void SetGraphSize(Rectangle graphSize)
        {
            m_graphSize = graphSize;
        }

        /// <summary>
        /// Builds the text for one detail grid cell. Rows beyond the strokes give "", and so do
        /// columns 7 and above when WaveDetailCanEdit masks them. Columns 1 and 2 show the previous
        /// stroke's x, where the segment begins, and the start row 2 shows "-" there. A failed
        /// Digital2Analog lookup also leaves "".
        /// </summary>
        public String WaveDetailGetValue(int rowNo, int colNo)
        {
            String dispValue = "";
            if (m_waveInfEx.strokePositionAry.Count <= rowNo - 1)
            {
                return dispValue;
            }
            if ((7 <= colNo) && (false == WaveDetailCanEdit(rowNo, colNo)))
            {
                return dispValue;
            }

            switch (colNo)
            {
                case 1:  // アナログ始点
                    // Table id 1 has no analog x, so the analog x columns stay empty;
                    // WaveDetailCanEdit also masks column 3 for that id.
                    if (1 == m_waveInfEx.translationTableInfo.translationTableId)
                    {
                        dispValue = "";
                        break;
                    }
                    else if (2 == rowNo)
                    {
                        dispValue = "-";
                        break;
                    }
                    Digital2Analog(m_waveInfEx.strokePositionAry[rowNo - 2].xPos, ref dispValue);
                    break;

                case 2:  // デジタル始点
                    if (2 == rowNo)
                    {
                        dispValue = "-";
                        break;
                    }
                    TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo - 2];
                    dispValue = tmpWaveStroke.xPos.ToString(NumberFormat.DefaultInfo);
                    break;

                case 3:  // アナログ折れ線
                    if (1 == m_waveInfEx.translationTableInfo.translationTableId)
                    {
                        dispValue = "";
                        break;
                    }
                    Digital2Analog(m_waveInfEx.strokePositionAry[rowNo - 1].xPos, ref dispValue);
                    break;

                case 4:  // デジタル折れ線
                    TranslationTableCommon.WaveStroke tmpWaveStroke1 = m_waveInfEx.strokePositionAry[rowNo - 1];
                    dispValue = tmpWaveStroke1.xPos.ToString(NumberFormat.DefaultInfo);
                    break;

                case 5:  // アナログ折れ線
                    // Table id 0 has no analog y, so this column stays empty; WaveDetailCanEdit
                    // makes it read-only for that id.
                    if (0 == m_waveInfEx.translationTableInfo.translationTableId)
                    {
                        dispValue = "";
                        break;
                    }
                    Digital2Analog(m_waveInfEx.strokePositionAry[rowNo - 1].yPos, ref dispValue);
                    break;

                case 6:  // デジタル折れ線
                    TranslationTableCommon.WaveStroke tmpWaveStroke2 = m_waveInfEx.strokePositionAry[rowNo - 1];
                    dispValue = tmpWaveStroke2.yPos.ToString(NumberFormat.DefaultInfo);
                    break;

                case 7:  // パターン
                    // The stored index selects the name. An index outside the list throws
                    // ArgumentOutOfRangeException.
                    dispValue = m_wavePatternList[m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId];
                    break;

                case 8:  // 上下
                    dispValue = m_upDownList[m_waveInfEx.strokePositionAry[rowNo - 1].reservedData1];
                    break;

                case 9:  // ひずみ度
                    TranslationTableCommon.WaveStroke tmpWaveStroke3 = m_waveInfEx.strokePositionAry[rowNo - 1];
                    dispValue = tmpWaveStroke3.reservedData2.ToString(NumberFormat.DefaultInfo);
                    break;

                case 10:  // 位相
                    dispValue = m_phaseList[m_waveInfEx.strokePositionAry[rowNo - 1].reservedData3];
                    break;
            }
            return dispValue;
        }

        /// <summary>
        /// Byte limits for the editable text rows; every other row gives 0.
        /// </summary>
        public int WavePatternGetMaxLength(int rowNo)
        {
            int maxLength = 0;
            switch (rowNo)
            {
                case 1:  // 名前
                    maxLength = PT_NAME_MAX_LEN;
                    break;

                case 4:  // コメント
                    maxLength = PT_COMMENT_MAX_LEN; ;
                    break;
            }
            return maxLength;
        }

        /// <summary>
        /// Row 0, the table number, is the only read-only row of the pattern grid.
        /// </summary>
        public Boolean WavePatternCanEdit(int rowNo)
        {
            Boolean canEdit = false;
            if ((1 == rowNo) ||
                (2 == rowNo) ||
                (3 == rowNo) ||
                (4 == rowNo))
            {
                canEdit = true;
            }
            return canEdit;
        }

        /// <summary>
        /// Tests in this order. Columns 1 and 2 and row 0 are never editable. Column 3 is not
        /// editable for table id 1. Column 5 is editable for any id except 0, and column 6 always,
        /// on every row. Rows past the strokes are editable. After that, x and pattern columns are
        /// editable only past the start point, up/down only for pattern 1, and columns 9 and 10
        /// only for patterns 5 and 6.
        /// </summary>
        public Boolean WaveDetailCanEdit(int rowNo, int colNo)
        {
            if ((1 == colNo) ||
                (2 == colNo) ||
                (0 == rowNo))
            {
                return false;
            }

            if (((3 == colNo) && (1 == m_waveInfEx.translationTableInfo.translationTableId)))
            {
                return false;
            }

            if (5 == colNo)
            {
                if (0 == m_waveInfEx.translationTableInfo.translationTableId)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            if (6 == colNo)
            {
                return true;
            }

            if ((rowNo - 1) >= m_waveInfEx.strokePositionAry.Count)
            {
                return true;
            }

            Boolean canEdit = false;

            switch (colNo)
            {
                case 3:
                case 4:
                case 7:
                    // Stroke 0 and the start point at index 1 keep their x and carry no segment
                    // pattern.
                    if (1 < (rowNo - 1))
                    {
                        canEdit = true;
                    }
                    break;

                // Column 8 feeds reservedData1, which UpdateGraphPointData reads only for the
                // pattern 1 arc.
                case 8:
                    if (1 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId)
                    {
                        canEdit = true;
                    }
                    break;

                case 9:
                // Columns 9 and 10 feed reservedData2 and reservedData3, which
                // UpdateGraphPointData reads only for patterns 5 and 6: the first as the wave
                // amplitude, the second as the 180-degree shift.
                case 10:
                    if ((5 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId) ||
                        (6 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId))
                    {
                        canEdit = true;
                    }
                    break;
            }
            return canEdit;
        }

        /// <summary>
        /// Read-only cells get the mask colours. Editable cells alternate by row: even rows get the
        /// alternate colours and odd rows the normal ones, so row 2 is alternate and row 3 normal.
        /// </summary>
        public void WaveDetailGetCellColor(int rowNo, int colNo, ref Color foreColor, ref Color backColor)
        {
            if (!WaveDetailCanEdit(rowNo, colNo))
            {
                foreColor = TranslationTableCommon.CELL_MASK_FORECOLOR;
                backColor = TranslationTableCommon.CELL_MASK_BACKCOLOR;
                return;
            }

            if (1 != (rowNo % 2))
            {
                foreColor = TranslationTableCommon.CELL_ALTERNATE_FORECOLOR;
                backColor = TranslationTableCommon.CELL_ALTERNATE_BACKCOLOR;
            }
            else
            {
                foreColor = TranslationTableCommon.CELL_NORMAL_FORECOLOR;
                backColor = TranslationTableCommon.CELL_NORMAL_BACKCOLOR;
            }
        }

        /// <summary>
        /// True while grid row rowNo maps to an existing stroke, with row n mapping to stroke n -
        /// 1.
        /// </summary>
        public Boolean WaveDetailDataExist(int rowNo)
        {
            if ((rowNo - 1) < m_waveInfEx.strokePositionAry.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stroke 1 is the start point, and its term menu is not shown; DeleteTermNoParam refuses
        /// to remove it too.
        /// </summary>
        public void ShowContextMenuOnTerm(Control control, int xPos, int yPos)
        {
            if (1 != m_targetNo)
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

        /// <summary>
        /// Removes the stroke picked by StoreTermParam; the start and end points stay. The stroke
        /// that moves into the freed index now closes a segment from a different stroke, so its
        /// pattern falls back to 0. Graph points are not regenerated here.
        /// </summary>
        public void DeleteTermNoParam()
        {
            if ((1 == m_targetNo) || (m_targetNo == (m_waveInfEx.strokePositionAry.Count - 1)))
            {
                return;
            }

            m_waveInfEx.strokePositionAry.RemoveAt(m_targetNo);

            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[m_targetNo];
            tmpWaveStroke.wavePtnId = 0;
            m_waveInfEx.strokePositionAry[m_targetNo] = tmpWaveStroke;

            // m_targetNo + 1 is the grid row of the stroke that now sits at that index.
            m_ptDialog.WaveDetailSetTopRow(m_targetNo + 1);
            m_ptDialog.WaveDetailSetCurrentCell(m_targetNo + 1, 4);
            SetHighlight(m_targetNo);
        }

        /// <summary>
        /// Row-based removal used by DeleteKey and DeleteLine. The rows of the start point, the end
        /// point and anything past it are refused.
        /// </summary>
        public void DeleteTerm(int rowNo, Boolean moveCurCell)
        {
            if ((1 == (rowNo - 1)) || ((rowNo - 1)) >= (m_waveInfEx.strokePositionAry.Count - 1))
            {
                return;
            }
            m_waveInfEx.strokePositionAry.RemoveAt(rowNo - 1);

            if (moveCurCell)
            {
                m_ptDialog.WaveDetailSetCurrentCell(rowNo, 4);
                SetHighlight((rowNo - 1));
            }

            // After RemoveAt, the next stroke sits at rowNo - 1. Its pattern is reset because its
            // segment now starts at a different stroke.
            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo - 1];
            tmpWaveStroke.wavePtnId = 0;
            m_waveInfEx.strokePositionAry[rowNo - 1] = tmpWaveStroke;
        }

        /// <summary>
        /// Moves stroke rowNo (a stroke index here) for a canvas drag, regenerates its two
        /// segments, redraws and selects grid row rowNo + 1. x always follows the drag. y is kept
        /// when this stroke or the next uses pattern 5 or 6, the same y lock WaveDetailCheckValue
        /// applies to those patterns.
        /// </summary>
        public void MoveTerm(int rowNo, int xPos, int yPos)
        {
            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo];
            tmpWaveStroke.xPos = xPos;
            // Despite its name, canMoveYPos being true is what blocks the y update below.
            Boolean canMoveYPos = false;
            if ((5 == m_waveInfEx.strokePositionAry[rowNo].wavePtnId) ||
                (6 == m_waveInfEx.strokePositionAry[rowNo].wavePtnId))
            {
                canMoveYPos = true;
            }
            if (rowNo < (m_waveInfEx.strokePositionAry.Count - 1))
            {
                if ((5 == m_waveInfEx.strokePositionAry[rowNo + 1].wavePtnId) ||
                    (6 == m_waveInfEx.strokePositionAry[rowNo + 1].wavePtnId))
                {
                    canMoveYPos = true;
                }
            }
            if (false == canMoveYPos)
            {
                tmpWaveStroke.yPos = yPos;
            }

            m_waveInfEx.strokePositionAry[rowNo] = tmpWaveStroke;

            //0 -1 0 & 始点と終点を含むデータが入力できない対応
            if ((1 == m_waveInfEx.translationTableInfo.translationTableDataSize) &&
                (1 == rowNo))
            {
                TranslationTableCommon.WavePoint tmpWavePoint = m_waveInfEx.graphPoint.wavePointAry[1];
                tmpWavePoint.yPos = tmpWaveStroke.yPos;
                m_waveInfEx.graphPoint.wavePointAry[1] = tmpWavePoint;
            }

            // Stroke 0 and the start point have no segment ending at them.
            if (1 < rowNo)
            {
                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo].wavePtnId, rowNo - 1, rowNo);
            }
            if (rowNo < (m_waveInfEx.strokePositionAry.Count - 1))
            {
                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo + 1].wavePtnId, rowNo, rowNo + 1);
            }

            ReloadGraphInfoArea();

            m_ptDialog.WaveDetailSetCurrentCell(rowNo + 1, 4);
            SetHighlight(rowNo);
        }

        /// <summary>
        /// Adds a stroke at the position StoreTermParam stored. At the stroke limit a message is
        /// shown instead. If a stroke from index 1 onward already has that x, the grid selection
        /// moves instead of adding a duplicate.
        /// </summary>
        public void AddTermNoParam()
        {
            // Count - 1 is the end stroke's index; adding stops once it reaches DETAIL_STROKE_MAX.
            if (DETAIL_STROKE_MAX == (m_waveInfEx.strokePositionAry.Count - 1))
            {
                ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RGPONUMOVER);//2011110
                return;
            }

            // Stroke 0 lies outside the range, so the search starts at index 1.
            for (int i = 1; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                if (m_waveInfEx.strokePositionAry[i].xPos == m_xPos)
                {
                    // 終点と始点が同じならAddしない
                    m_ptDialog.WaveDetailSetCurrentCell(i + 2, 4);
                    SetHighlight(i + 1);
                    return;
                }
            }

            TranslationTableCommon.WaveStroke waveStroke = new TranslationTableCommon.WaveStroke();
            waveStroke.xPos = m_xPos;
            waveStroke.yPos = m_yPos;
            waveStroke.wavePtnId = 0;
            waveStroke.reservedData1 = 0;
            waveStroke.reservedData2 = 0;
            waveStroke.reservedData3 = 0;

            // Walks back from the end to the last stroke whose x is not greater, stopping at index
            // 1 so nothing lands before the start point; the new stroke goes right after it.
            // Example: strokes at -1, 0, 50 and 100 with m_xPos 70 put the new stroke at index 3,
            // between 50 and 100.
            for (int i = m_waveInfEx.strokePositionAry.Count - 1; i >= 1; i--)
            {
                if (m_waveInfEx.strokePositionAry[i].xPos <= m_xPos)
                {
                    m_waveInfEx.strokePositionAry.Insert(i + 1, waveStroke);
                    m_ptDialog.WaveDetailSetCurrentCell(i + 2, 4);
                    SetHighlight(i + 1);
    
                    // The stroke pushed to i + 2 now begins its segment at the new stroke, so its
                    // pattern is reset to 0.
                    TranslationTableCommon.WaveStroke waveStrokeTmp = m_waveInfEx.strokePositionAry[i + 2];
                    waveStrokeTmp.wavePtnId = 0;
                    m_waveInfEx.strokePositionAry[i + 2] = waveStrokeTmp;
                    break;
                }
            }
        }

        /// <summary>
        /// Inserts a stroke with y yPos after the last stroke whose x is not greater, searching
        /// down to index 0, with no limit or duplicate check; the stroke after it gets pattern 0.
        /// When moveCurCell is set, the new stroke's row is selected and highlighted.
        /// </summary>
        public void AddTerm(int xPos, int yPos, Boolean moveCurCell)
        {
            TranslationTableCommon.WaveStroke waveStroke = new TranslationTableCommon.WaveStroke();
            waveStroke.xPos = xPos;
            waveStroke.yPos = yPos;
            waveStroke.wavePtnId = 0;
            waveStroke.reservedData1 = 0;
            waveStroke.reservedData2 = 0;
            waveStroke.reservedData3 = 0;

            for (int i = m_waveInfEx.strokePositionAry.Count - 1; i >= 0; i--)
            {
                if (m_waveInfEx.strokePositionAry[i].xPos <= xPos)
                {
                    m_waveInfEx.strokePositionAry.Insert(i + 1, waveStroke);
                    if (moveCurCell)
                    {
                        m_ptDialog.WaveDetailSetCurrentCell((i + 2), 4);
                        SetHighlight((i + 1));
                    }

                    TranslationTableCommon.WaveStroke waveStrokeTmp = m_waveInfEx.strokePositionAry[i + 2];
                    waveStrokeTmp.wavePtnId = 0;
                    m_waveInfEx.strokePositionAry[i + 2] = waveStrokeTmp;
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the canvas position and stroke index for the menu commands and shows the position
        /// as "x:...,y:...". x is a plain integer for table id 1 and analog text otherwise; y is an
        /// integer for table id 0 and analog otherwise. Both axes use the same m_mfcTTArray because
        /// SetTranslationTableInfoData gives x and y the same digital range.
        /// </summary>
        public void StoreTermParam(int xPos, int yPos, int targetNo)
        {
            m_xPos = xPos;
            m_yPos = yPos;
            m_targetNo = targetNo;

            string xPosStr = "";
            string yPosStr = "";

            if (1 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                // "#####0" prints the integer without grouping and prints "0" for zero.
                xPosStr = xPos.ToString("#####0", NumberFormat.DefaultInfo);
            }
            else
            {
                // A digital value missing from the table leaves the text empty.
                Digital2Analog(xPos, ref xPosStr);
            }

            if (0 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                yPosStr = yPos.ToString("#####0", NumberFormat.DefaultInfo);
            }
            else
            {
                Digital2Analog(yPos, ref yPosStr);
            }

            String xyValueString = "x:" + xPosStr + ",y:" + yPosStr;
            m_ptDialog.UpdateXyValue(xyValueString);
        }

        public void UpdateDetailGrid()
        {
            m_ptDialog.DispDetailGrid();
        }

        /// <summary>
        /// Clears the name or comment for the selected pattern grid rows rowNo1 to rowNo2; other
        /// rows are ignored. When something changed, every segment from the start point onward is
        /// regenerated, segment i running from stroke i - 1 to stroke i.
        /// </summary>
        public Boolean DeleteKeyOnPattern(int rowNo1, int rowNo2)
        {
            Boolean isChanged = false;
            for (int rowNo = rowNo1; rowNo <= rowNo2; rowNo++)
            {
                switch (rowNo)
                {
                    case 1:  // 名前
                        m_waveInfEx.translationTableInfo.translationTableName = "";
                        isChanged = true;
                        continue;

                    case 4:  // コメント
                        m_waveInfEx.translationTableInfo.translationTableComment = "";
                        isChanged = true;
                        continue;
                }
            }

            if (isChanged)
            {
                for (int i = 2; i < m_waveInfEx.strokePositionAry.Count; i++)
                {
                    UpdateGraphPointData(m_waveInfEx.strokePositionAry[i].wavePtnId, (i - 1), i);
                }

            }
            return isChanged;
        }


        /// <summary>
        /// Handles the Delete key on a detail grid selection. A selection starting in columns 1 to
        /// 4 removes the selected rows' strokes. Otherwise each non-empty cell resets its value to
        /// 0: y, pattern, up/down, the column 9 value or phase. Returns whether anything changed.
        /// </summary>
        public Boolean DeleteKey(int rowNo1, int colNo1, int rowNo2, int colNo2)
        {
            Boolean deleted = false;
            if ((1 <= colNo1) && (4 >= colNo1))
            {
                // Walks from the last selected row upward, so removing a stroke does not shift the
                // rows still to be visited. Start, end and rows past the data are skipped.
                for (int rowNo = rowNo2; rowNo >= rowNo1; rowNo--)
                {

                    if ((1 != (rowNo - 1)) && ((rowNo - 1) != (m_waveInfEx.strokePositionAry.Count - 1)) && ((rowNo - 1) <= (m_waveInfEx.strokePositionAry.Count - 1)))
                    {
                        DeleteTerm(rowNo, true);
                        deleted = true;
                    }
                }

                // Moves the current cell unless the selection was only the start row or begins
                // past the data.
                if (((1 != (rowNo1 - 1)) || (1 != (rowNo2 - 1))) && ((rowNo1 - 1) <= (m_waveInfEx.strokePositionAry.Count - 1)))
                {
                    m_ptDialog.WaveDetailSetCurrentCell(rowNo1, 4);
                }
            }
            else
            {

                for (int rowNo = rowNo1; rowNo <= rowNo2; rowNo++)
                {
                    for (int colNo = colNo1; colNo <= colNo2; colNo++)
                    {
                        // An empty cell is either masked or has no analog form, so there is
                        // nothing to clear.
                        if ("" == WaveDetailGetValue(rowNo, colNo))
                        {
                            continue;
                        }

                        switch (colNo)
                        {
                            case 5: //折れ線座標（論理値）
                            case 6: //折れ線座標（物理値）
                                TranslationTableCommon.WaveStroke wsUnder=m_waveInfEx.strokePositionAry[rowNo - 1];
                                TranslationTableCommon.WaveStroke wsOver;
                                // The end stroke has no next stroke, so it is compared with
                                // itself.
                                if (rowNo < m_waveInfEx.strokePositionAry.Count)
                                {
                                    wsOver = m_waveInfEx.strokePositionAry[rowNo];
                                }
                                else
                                {
                                    wsOver = m_waveInfEx.strokePositionAry[rowNo - 1];
                                }
                                // y is cleared only when neither this segment nor the next uses
                                // pattern 5 or 6, since those keep y fixed. The segments on both
                                // sides are then regenerated, as in WaveDetailSetValue.
                                if((5 != wsUnder.wavePtnId) &&
                                   (6 != wsUnder.wavePtnId) &&
                                   (5 != wsOver.wavePtnId) &&
                                   (6 != wsOver.wavePtnId))
                                {
                                    wsUnder.yPos = 0;
                                    m_waveInfEx.strokePositionAry[rowNo - 1] = wsUnder;
                                    deleted = true;
                                }

                                //0 -1 0 & 始点と終点を含むデータが入力できない対応
                                if ((1 == m_waveInfEx.translationTableInfo.translationTableDataSize) &&
                                    (1 == (rowNo - 1)))
                                {
                                    TranslationTableCommon.WavePoint tmpWavePoint = m_waveInfEx.graphPoint.wavePointAry[1];
                                    tmpWavePoint.yPos = wsUnder.yPos;
                                    m_waveInfEx.graphPoint.wavePointAry[1] = tmpWavePoint;
                                }

                                if (1 < (rowNo - 1))
                                {
                                    UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId, rowNo - 2, rowNo - 1);
                                }
                                if ((rowNo - 1) < (m_waveInfEx.strokePositionAry.Count - 1))
                                {
                                    UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo].wavePtnId, rowNo - 1, rowNo);
                                }
                                break;

                            case 7: //パターン
                                // Pattern, up/down, the column 9 value and phase only shape the
                                // segment ending at this stroke, so only that segment is
                                // regenerated.
                                wsUnder=m_waveInfEx.strokePositionAry[rowNo - 1];
                                wsUnder.wavePtnId = 0;
                                m_waveInfEx.strokePositionAry[rowNo - 1] = wsUnder;
                                deleted = true;
                                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId, rowNo - 2, rowNo - 1);
                                break;

                            case 8: //上下
                                wsUnder=m_waveInfEx.strokePositionAry[rowNo - 1];
                                wsUnder.reservedData1 = 0;
                                m_waveInfEx.strokePositionAry[rowNo - 1] = wsUnder;
                                deleted = true;
                                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId, rowNo - 2, rowNo - 1);
                                break;

                            case 9: //ひずみ度
                                wsUnder=m_waveInfEx.strokePositionAry[rowNo - 1];
                                wsUnder.reservedData2 = 0;
                                m_waveInfEx.strokePositionAry[rowNo - 1] = wsUnder;
                                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId, rowNo - 2, rowNo - 1);
                                deleted = true;
                                break;

                            case 10: //位相
                                wsUnder=m_waveInfEx.strokePositionAry[rowNo - 1];
                                wsUnder.reservedData3 = 0;
                                m_waveInfEx.strokePositionAry[rowNo - 1] = wsUnder;
                                deleted = true;
                                UpdateGraphPointData(m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId, rowNo - 2, rowNo - 1);
                                break;
                        }
                    }
                }
            }
            return deleted;
        }

        /// <summary>
        /// Forwards a stroke index, one less than its grid row, to the canvas.
        /// </summary>
        public void SetHighlight(int targetNo)
        {
            m_canvas.SetHighlight(targetNo);
        }

        /// <summary>
        /// Dispatches on the pattern id. Each generator appends divisionNum + 1 points from (x1,
        /// y1) to (x2, y2); id 0 and unknown ids add nothing. aspectRatio is used only by the arc,
        /// reverseFlag by the arc, sine and cosine, and optionHeight by sine and cosine.
        /// </summary>
        public void CreateWaveDataByPattern(int wavePtnId, int x1, int y1, int x2, int y2, int divisionNum, Double aspectRatio, Boolean reverseFlag, int optionHeight, ref List<Point> pointArray)
        {
            switch (wavePtnId)
            {
                case 1: //滑らか
                    CreateArcData(x1, y1, x2, y2, divisionNum, aspectRatio, reverseFlag, ref pointArray);
                    break;
                case 2: //リニア
                    CreateLineData(x1, y1, x2, y2, divisionNum, ref pointArray);
                    break;
                case 3: //指数変化
                    CreateExpData(x1, y1, x2, y2, divisionNum, ref pointArray);
                    break;
                case 4: //対数変化
                    CreateLogData(x1, y1, x2, y2, divisionNum, ref pointArray);
                    break;
                case 5: //正弦波（サイン）
                    CreateSinData(x1, y1, x2, y2, divisionNum,  reverseFlag, optionHeight, ref pointArray);
                    break;
                case 6: //余弦波（コサイン）
                    CreateCosData(x1, y1, x2, y2, divisionNum,  reverseFlag, optionHeight, ref pointArray);
                    break;
            }
        }

        /// <summary>
        /// Applies a pattern chosen from the context menu to the stroke StoreTermParam picked,
        /// after the same check a grid edit in column 7 of its row gets. Only the segment ending at
        /// that stroke is regenerated.
        /// </summary>
        public void UpdateGraphPointDataByMenu(int wavePtnId)
        {
            string valueStr = m_wavePatternList[wavePtnId];
            if (false == WaveDetailCheckValue(m_targetNo + 1, 7, valueStr))
            {
                return;
            }

            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[m_targetNo];
            tmpWaveStroke.wavePtnId = wavePtnId;
            m_waveInfEx.strokePositionAry[m_targetNo] = tmpWaveStroke;
            UpdateGraphPointData(wavePtnId, m_targetNo - 1, m_targetNo);
            m_ptDialog.WaveDetailSetCurrentCell(m_targetNo + 1, 4);
            SetHighlight(m_targetNo);
        }

        /// <summary>
        /// Rewrites graph points from stroke startNo's x to stroke endNo's x. Pattern 0 keeps the
        /// existing y values and only clamps them into the y range. Other patterns generate one
        /// point per digital step and store each at its x minus the range origin, clamped the same
        /// way. Every rewritten point gets pointType 0.
        /// </summary>
        public void UpdateGraphPointData(int wavePtnId, int startNo, int endNo)
        {
            // The x distance becomes the generators' division count, so they return one point per
            // digital value. Example: strokes at 10 and 14 give 4 divisions and 5 points, matching
            // the 5 loop passes below.
            int wFgpRangex = m_waveInfEx.strokePositionAry[endNo].xPos - m_waveInfEx.strokePositionAry[startNo].xPos;

            TranslationTableCommon.TranslationTable tTable = new TranslationTableCommon.TranslationTable();
            TranslationTableCommon.GetTable
            (
                m_waveInfEx.translationTableInfo.translationTableId,
                m_waveInfEx.translationTableInfo.translationTableRangeId,
                ref tTable
            );

            // aspectRatio = range width / data size * 4. When the data size is the width plus one,
            // as SetTranslationTableInfoData sets it, a 0 to 99 range gives 99 / 100 * 4 = 3.96.
            int digitalLowMax = (int)(tTable.digitalMax - tTable.digitalMin);
            int digitalHigh = m_waveInfEx.translationTableInfo.translationTableDataSize;
            Double aspectRatio = (Double)digitalLowMax / (Double)(digitalHigh) * 4;

            Boolean reverseFlag = false;
            // Patterns 5 and 6 replace this with the end stroke's reservedData2; the other
            // patterns ignore it.
            int optionHeight = 10000;

            // A segment's shape options come from its end stroke: reservedData1 for the arc,
            // reservedData2 and reservedData3 for the waves.
            if((1 == wavePtnId) &&
               (0 != m_waveInfEx.strokePositionAry[endNo].reservedData1))
            {
                reverseFlag = true;
            }
            if ((5 == wavePtnId) || (6 == wavePtnId))
            {
                if (0 != m_waveInfEx.strokePositionAry[endNo].reservedData3)
                {
                    reverseFlag = true;
                }
                optionHeight=m_waveInfEx.strokePositionAry[endNo].reservedData2;
            }


            List<Point> WfgpInteAry = new List<Point>();

            CreateWaveDataByPattern
            (
                wavePtnId,
                m_waveInfEx.strokePositionAry[startNo].xPos,
                m_waveInfEx.strokePositionAry[startNo].yPos,
                m_waveInfEx.strokePositionAry[endNo].xPos,
                m_waveInfEx.strokePositionAry[endNo].yPos,
                wFgpRangex,
                aspectRatio,
                reverseFlag,
                optionHeight,
                ref WfgpInteAry
            );

            TranslationTableCommon.TranslationTableInfEx tmwWavePointInf = m_waveInfEx;

            int wMinY = tmwWavePointInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
            int wMaxY = tmwWavePointInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos;

            int wMinX = tmwWavePointInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;

            TranslationTableCommon.WavePoint tmpWavePoint = new TranslationTableCommon.WavePoint();

            if (0 == wavePtnId)
            {
                for (int i = m_waveInfEx.strokePositionAry[startNo].xPos; i <= m_waveInfEx.strokePositionAry[endNo].xPos; i++)
                {
                    // Index i - wMinX turns a digital x into a list position, since graph point k
                    // is expected to hold x = origin + k.
                    tmpWavePoint.xPos = m_waveInfEx.graphPoint.wavePointAry[i - wMinX].xPos;
                    tmpWavePoint.yPos = m_waveInfEx.graphPoint.wavePointAry[i - wMinX].yPos;
                    if (wMaxY < tmpWavePoint.yPos)
                    {
                        tmpWavePoint.yPos = wMaxY;
                    }
                    if (wMinY > tmpWavePoint.yPos)
                    {
                        tmpWavePoint.yPos = wMinY;
                    }
                    tmpWavePoint.pointType = 0;
                    m_waveInfEx.graphPoint.wavePointAry[i - wMinX] = tmpWavePoint;
                }
            }
            else
            {
                int j = 0;
                for (int i = m_waveInfEx.strokePositionAry[startNo].xPos; i <= m_waveInfEx.strokePositionAry[endNo].xPos; i++)
                {
                    // The line, exponential, logarithmic, sine and cosine generators return X
                    // exactly equal to X1 + j, so each write lands on its own point. The arc
                    // rounds its X back from scaled units.
                    tmpWavePoint.xPos = WfgpInteAry[j].X;
                    tmpWavePoint.yPos = WfgpInteAry[j].Y;
                    if (wMaxY < tmpWavePoint.yPos)
                    {
                        tmpWavePoint.yPos = wMaxY;
                    }
                    if (wMinY > tmpWavePoint.yPos)
                    {
                        tmpWavePoint.yPos = wMinY;
                    }
                    tmpWavePoint.pointType = 0;
                    m_waveInfEx.graphPoint.wavePointAry[WfgpInteAry[j].X - wMinX] = tmpWavePoint;
                    j++;
                }
            }
        }

        /// <summary>
        /// Message boxes take their caption from the application name in the string table, and the
        /// confirmation variants return the button pressed.
        /// </summary>
        public DialogResult ShowConfirmMessage(GXW3StringID resourceId, MessageBoxButtons dispButton, MessageBoxDefaultButton defaultButton, MessageBoxIcon dispIcon)
        {
            // Show dialog
            string captionText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            return MessageBox.Show(m_stringTable.GetString(resourceId), captionText, dispButton, dispIcon, defaultButton);
        }

        /// <summary>
        /// addArgument fills {0} of the resource text, formatted with NumberFormat.DefaultInfo.
        /// </summary>
        public DialogResult ShowConfirmMessage(GXW3StringID resourceId, MessageBoxButtons dispButton, MessageBoxDefaultButton defaultButton, MessageBoxIcon dispIcon, string addArgument)
        {
            // Show dialog
            string captionText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            return MessageBox.Show(string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument), captionText, dispButton, dispIcon, defaultButton);
        }

        /// <summary>
        /// Information-only messages use an OK button and the Asterisk icon.
        /// </summary>
        public void ShowMessage(GXW3StringID resourceId)
        {
            // Show dialog
            string captionText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(m_stringTable.GetString(resourceId), captionText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Returns false without touching the data unless the user answers Yes. Otherwise strokes
        /// and graph points go back to the flat default for the current range. No redraw is done
        /// here.
        /// </summary>
        public Boolean InitGraph()
        {
            DialogResult ret = ShowConfirmMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INITCONFIRM, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, MessageBoxIcon.Exclamation);//2011104
            if (DialogResult.Yes != ret)
            {
                return false;
            }
            InitWaveInfoData();
            return true;
        }

        public void ShowMessage(String messageStr)
        {
            // Show dialog
            string captionText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(messageStr, captionText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public void ShowMessage(GXW3StringID resourceId, string addArgument)
        {
            // Show dialog
            string captionText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument), captionText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// {0} and {1} of the resource text take the two arguments; the range messages in
        /// WaveDetailCheckValue pass the allowed minimum and maximum this way.
        /// </summary>
        public void ShowMessage(GXW3StringID resourceId, string addArgument1, string addArgument2)
        {
            // Show dialog
            string captionText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument1, addArgument2), captionText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Default data for a caller that passed none. It uses the first entry of
        /// TranslationTableCommon.GetTable(), a flat graph with y 0 at every digital value, and the
        /// three fixed strokes at digitalMin - 1, digitalMin and digitalMax. With digitalMin 0 and
        /// digitalMax 4 that gives five graph points at x 0 to 4 and strokes at -1, 0 and 4.
        /// </summary>
        private void InitWaveInfEx(ref TranslationTableCommon.TranslationTableInfEx waveInfEx)
        {
            // GetTable() without arguments returns the table list; only entry 0 is used.
            TranslationTableCommon.TranslationTable translationTable = TranslationTableCommon.GetTable()[0];
            TranslationTableCommon.WavePoint tmpWavePoint = new TranslationTableCommon.WavePoint();

            waveInfEx.graphPoint.wavePointAry = new List<TranslationTableCommon.WavePoint>();
            for (int i = 0; i < ((translationTable.digitalMax - translationTable.digitalMin) + 1); i++)
            {
                tmpWavePoint.xPos = i + translationTable.digitalMin;
                tmpWavePoint.yPos = 0;
                tmpWavePoint.pointType = 0;
                waveInfEx.graphPoint.wavePointAry.Add(tmpWavePoint);
            }

            TranslationTableCommon.WaveStroke tmpWaveStroke = new TranslationTableCommon.WaveStroke();
            waveInfEx.strokePositionAry = new List<TranslationTableCommon.WaveStroke>();
            // Stroke 0 is placed one step outside the range, giving the start point a left
            // neighbour.
            tmpWaveStroke.xPos = (translationTable.digitalMin - 1);
            tmpWaveStroke.yPos = 0;
            tmpWaveStroke.wavePtnId = 0;
            tmpWaveStroke.reservedData1 = 0;
            tmpWaveStroke.reservedData2 = 0;
            tmpWaveStroke.reservedData3 = 0;
            waveInfEx.strokePositionAry.Add(tmpWaveStroke);

            tmpWaveStroke.xPos = translationTable.digitalMin;
            waveInfEx.strokePositionAry.Add(tmpWaveStroke);

            tmpWaveStroke.xPos = translationTable.digitalMax;
            waveInfEx.strokePositionAry.Add(tmpWaveStroke);

            // x and y get the same digital range, which lets one conversion table serve both axes.
            waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos = translationTable.digitalMin;
            waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos = translationTable.digitalMin;
            waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos = translationTable.digitalMax;
            waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos = translationTable.digitalMax;

            waveInfEx.translationTableInfo.translationTableId = (int)translationTable.translationTableId;
            waveInfEx.translationTableInfo.translationTableRangeId = translationTable.translationTableRangeId;
            waveInfEx.translationTableInfo.translationTableDataSize = ((translationTable.digitalMax - translationTable.digitalMin) + 1);
        }

        /// <summary>
        /// Closes freely when nothing differs from the snapshot; otherwise it asks and closes only
        /// on Yes. Because the snapshot is the caller's data as passed, data created by
        /// InitWaveInfEx, or a name or comment replaced from null, already counts as changed.
        /// </summary>
        public Boolean CanClose()
        {
            Boolean canClose;

            if (!IsDataChange())
            {
                canClose = true;
                return canClose;
            }
            else
            {
                DialogResult res = ShowConfirmMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_ENDCONFIRM, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, MessageBoxIcon.Exclamation);//2011105
                if (DialogResult.Yes == res)
                {
                    canClose = true;
                    return canClose;
                }
                canClose = false;
                return canClose;
            }
        }

        /// <summary>
        /// Vertical scale labels. For table id 0 they are the digital minimum, midpoint and
        /// maximum. Otherwise they are analog texts cut from six decimals to three by dropping the
        /// last three characters, so "12.345678" becomes "12.345". The midpoint is truncated: a
        /// range of 0 to 99 gives 49.
        /// </summary>
        public void GetValueScaleV(ref string minValue, ref string midValue, ref string maxValue)
        {
            double wTranslationTableHigh = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos - m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;

            if (0 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                maxValue = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos.ToString(NumberFormat.DefaultInfo);
                minValue = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos.ToString(NumberFormat.DefaultInfo);
                midValue = ((int)(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos + (wTranslationTableHigh / 2))).ToString(NumberFormat.DefaultInfo);
                return;
            }

            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos, ref maxValue);
            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos, ref minValue);
            Digital2Analog((int)(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos + (wTranslationTableHigh / 2)), ref midValue);

            maxValue = maxValue.Substring(0, maxValue.Length - 3);
            minValue = minValue.Substring(0, minValue.Length - 3);
            midValue = midValue.Substring(0, midValue.Length - 3);
        }

        /// <summary>
        /// Horizontal scale labels at the range ends and quarter points: digital for table id 1,
        /// analog with three decimals otherwise. Each offset is truncated, so a range of 0 to 99
        /// gives 24, 49 and 74.
        /// </summary>
        public void GetValueScaleH(ref string minValue, ref string q1Value, ref string midValue, ref string q3Value, ref string maxValue)
        {
            double wDigitalWide = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos - m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;

            if (1 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                maxValue = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos.ToString(NumberFormat.DefaultInfo);
                minValue = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos.ToString(NumberFormat.DefaultInfo);
                q1Value = (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos + (int)((double)wDigitalWide / 4.0)).ToString(NumberFormat.DefaultInfo);
                midValue = (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos + (int)((double)wDigitalWide / 2.0)).ToString(NumberFormat.DefaultInfo);
                q3Value = (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos + (int)((double)wDigitalWide / 4.0 * 3.0)).ToString(NumberFormat.DefaultInfo);
                return;
            }

            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos, ref maxValue);
            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos, ref minValue);
            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos + (int)((double)wDigitalWide / 4.0), ref q1Value);
            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos + (int)((double)wDigitalWide / 2.0), ref midValue);
            Digital2Analog(m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos + (int)((double)wDigitalWide / 4.0 * 3.0), ref q3Value);

            maxValue = maxValue.Substring(0, maxValue.Length - 3);
            minValue = minValue.Substring(0, minValue.Length - 3);
            q1Value = q1Value.Substring(0, q1Value.Length - 3);
            midValue = midValue.Substring(0, midValue.Length - 3);
            q3Value = q3Value.Substring(0, q3Value.Length - 3);
        }

        /// <summary>
        /// The horizontal title is the logic text for table id 1, the digital text for range ids 0,
        /// 1 and 10, and the physical text otherwise. The vertical title checks table id 0 for its
        /// logic text and adds range 11 to the digital set.
        /// </summary>
        public void GetValueScaleTitle(ref string scaleH, ref string scaleV)
        {
            if (1 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                scaleH = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_LOGICVALU);//2010324
            }
            else if ((m_waveInfEx.translationTableInfo.translationTableRangeId == 0) ||
                     (m_waveInfEx.translationTableInfo.translationTableRangeId == 1) ||
                     (m_waveInfEx.translationTableInfo.translationTableRangeId == 10))
            {
                scaleH = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_DIGITALVALU);//2010325
            }
            else
            {
                scaleH = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_PHYSICALVALU);//2010326
            }

            if (0 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                scaleV = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_OUTLOGICVALU);//2010321
            }
            else if ((m_waveInfEx.translationTableInfo.translationTableRangeId == 0) ||
                     (m_waveInfEx.translationTableInfo.translationTableRangeId == 1) ||
                     (m_waveInfEx.translationTableInfo.translationTableRangeId == 10) ||
                     (m_waveInfEx.translationTableInfo.translationTableRangeId == 11))
            {
                scaleV = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_OUTDIGITALVALU);//2010322
            }
            else
            {
                scaleV = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_OUTPHYSICALVALU);//2010323
            }
        }

        /// <summary>
        /// Each title is a string id stored in the table entry for the current id and range pair.
        /// </summary>
        public void GetValueDetailGridTitle(ref string inStartPoint, ref string inEndPoint, ref string outPoint,
            ref string inAnalog, ref string inDigital, ref string outAnalog, ref string outDigital)
        {
            TranslationTableCommon.TranslationTable translationTable = new TranslationTableCommon.TranslationTable();
            TranslationTableCommon.GetTable(
                m_waveInfEx.translationTableInfo.translationTableId,
                m_waveInfEx.translationTableInfo.translationTableRangeId,
                ref translationTable
            );

            inStartPoint = m_stringTable.GetString((GXW3StringID)translationTable.inStartPointId);
            inEndPoint = m_stringTable.GetString((GXW3StringID)translationTable.inEndPointId);
            outPoint = m_stringTable.GetString((GXW3StringID)translationTable.outPointId);
            inAnalog = m_stringTable.GetString((GXW3StringID)translationTable.inAnalogId);
            inDigital = m_stringTable.GetString((GXW3StringID)translationTable.inDigitalId);
            outAnalog = m_stringTable.GetString((GXW3StringID)translationTable.outAnalogId);
            outDigital = m_stringTable.GetString((GXW3StringID)translationTable.outDigitalId);
        }


        /// <summary>
        /// Returns true when the typed character must be refused. That happens only on row 3, for a
        /// printable character that is not a digit, so "-" or "a" are refused there. Control
        /// characters below space always pass.
        /// </summary>
        public bool WavePatternCheckInvalidChar(int rowNo, char inputChar)
        {
            string inputString = inputChar.ToString();

            if ((1 > inputString.Length) ||
                (' ' > inputChar))
            {
                return false;
            }

            if (3 == rowNo)
            {
                int aPos1 = 0;
                if (!int.TryParse(inputString, out aPos1))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Null is rejected without a message. A name or comment that is too long is rejected with
        /// a message, and other rows always pass.
        /// </summary>
        public bool WavePatternCheckValue(int rowNo, string inputValue)
        {
            if (null == inputValue)
            {
                return false;
            }

            bool returnFlag = true;

            switch (rowNo)
            {
                case 1:  // 名前
                    if (PT_NAME_MAX_LEN < TranslationTableCommon.GetMbscByteSize(inputValue))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_NAMESIZEOVER);//2011107
                        returnFlag = false;
                    }
                    break;
                case 4:
                    if (PT_COMMENT_MAX_LEN < TranslationTableCommon.GetMbscByteSize(inputValue))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_COMMENTSIZEOVER);//2011109
                        returnFlag = false;
                    }
                    break;
            }


            return returnFlag;
        }

        /// <summary>
        /// Validates one detail cell and shows the reason when it rejects. Text containing a line
        /// break is always refused. Columns 3 and 4 check x, 5 and 6 check y, 7 the pattern and 9
        /// the integer; other columns pass unchecked.
        /// </summary>
        public bool WaveDetailCheckValue(int rowNo, int colNo, string inputValue)
        {
            if (null == inputValue)
            {
                return false;
            }
            if (0 <= inputValue.IndexOf(Environment.NewLine, GXW3StringComparison.CurrentCultureIgnoreCase))
            {
                ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDCHAR);//2011112
                return false;
            }

            if ((3 == colNo) || (4 == colNo))
            {
                int aPos1 = 0;
                int rangeMin1 = 0;
                int rangeMax1 = 0;
                int fgpNum = m_waveInfEx.strokePositionAry.Count - 1;
                String rangeMinStr = "";
                String rangeMaxStr = "";


                // x must stay strictly between the neighbouring strokes so strokes keep ascending,
                // distinct x values; the end stroke may move left but not past its own x. With
                // strokes at 10, 20 and 30, the middle one accepts 11 to 29 and the end one 21 to
                // 30.
                aPos1 = m_waveInfEx.strokePositionAry[rowNo - 1].xPos;
                rangeMin1 = m_waveInfEx.strokePositionAry[rowNo - 2].xPos + 1;
                if (fgpNum == (rowNo - 1))
                {
                    rangeMax1 = m_waveInfEx.strokePositionAry[rowNo - 1].xPos;
                }
                else
                {
                    rangeMax1 = m_waveInfEx.strokePositionAry[rowNo].xPos - 1;
                }

                int wvtk1 = 0;

                if (3 == colNo)
                {
                    Digital2Analog(rangeMin1, ref rangeMinStr);
                    Digital2Analog(rangeMax1, ref rangeMaxStr);

                    int digitalStrokeV = 0;
                    int digitalStrokeVUnder = 0;
                    int digitalStrokeVOver = 0;

                    string analogStrokeV = "";
                    string analogStrokeVUnder = "";
                    string analogStrokeVOver = "";

                    // Analog text that does not parse or lies outside the table is reported as out
                    // of range, with the allowed range shown as analog text.
                    if (!Analog2Digital(inputValue, ref digitalStrokeV, ref digitalStrokeVUnder, ref digitalStrokeVOver, ref analogStrokeV, ref analogStrokeVUnder, ref analogStrokeVOver))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RANGEOVER, rangeMinStr, rangeMaxStr);//2011106
                        return false;
                    }

                    wvtk1 = digitalStrokeV;
                }
                else
                {
                    rangeMinStr = rangeMin1.ToString(NumberFormat.DefaultInfo);
                    rangeMaxStr = rangeMax1.ToString(NumberFormat.DefaultInfo);

                    if (!int.TryParse(inputValue, out wvtk1))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDCHAR);//2011112
                        return false;
                    }
                }

                if ((wvtk1 < rangeMin1) || (wvtk1 > rangeMax1))
                {
                    ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RANGEOVER, rangeMinStr, rangeMaxStr);
                    return false;
                }

                // At the stroke limit, an end-stroke edit that changes x is refused, because
                // WaveDetailSetValue would add a stroke for it.
                if (DETAIL_STROKE_MAX <= fgpNum)
                {
                    if ((DETAIL_STROKE_MAX == (rowNo - 1)) && (aPos1 != wvtk1))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RGPONUMOVER);//2011110
                        return false;
                    }
                }
            }
            else if ((5 == colNo) || (6 == colNo))
            {
                int wPos2 = 0;
                int wvtk2 = 0;
                int rangeMin2 = 0;
                int rangeMax2 = 0;
                int fgpNum = m_waveInfEx.strokePositionAry.Count - 1;
                String rangeMinStr = "";
                String rangeMaxStr = "";


                // y must lie within the y range. When this stroke or the next one uses pattern 5
                // or 6, y may not change at all, which keeps both ends of those wave segments
                // level.
                wPos2 = m_waveInfEx.strokePositionAry[rowNo - 1].yPos;
                rangeMin2 = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
                rangeMax2 = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos;

                // Blank text counts as 0.
                inputValue = inputValue.Trim();
                if ("" == inputValue)
                {
                    inputValue = "0";
                }

                if (5 == colNo)
                {
                    Digital2Analog(rangeMin2, ref rangeMinStr);
                    Digital2Analog(rangeMax2, ref rangeMaxStr);

                    int digitalStrokeH = 0;
                    int digitalStrokeHUnder = 0;
                    int digitalStrokeHOver = 0;

                    string analogStrokeH = "";
                    string analogStrokeHUnder = "";
                    string analogStrokeHOver = "";

                    if (!Analog2Digital(inputValue, ref digitalStrokeH, ref digitalStrokeHUnder, ref digitalStrokeHOver, ref analogStrokeH, ref analogStrokeHUnder, ref analogStrokeHOver))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RANGEOVER, rangeMinStr, rangeMaxStr);
                        return false;
                    }

                    wvtk2 = digitalStrokeH;
                }
                else
                {
                    rangeMinStr = rangeMin2.ToString(NumberFormat.DefaultInfo);
                    rangeMaxStr = rangeMax2.ToString(NumberFormat.DefaultInfo);
                    if (!int.TryParse(inputValue, out wvtk2))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDCHAR);//2011112
                        return false;
                    }
                }

                if ((fgpNum == (rowNo - 1)))
                {
                    if (((5 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId) || (6 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId)) && (wPos2 != wvtk2))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDINPUT);//2011111
                        return false;
                    }
                }
                else
                {
                    if (((5 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId) || (6 == m_waveInfEx.strokePositionAry[rowNo - 1].wavePtnId) ||
                         (5 == m_waveInfEx.strokePositionAry[rowNo].wavePtnId) || (6 == m_waveInfEx.strokePositionAry[rowNo].wavePtnId))
                        && (wPos2 != wvtk2))
                    {
                        ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDINPUT);//2011111
                        return false;
                    }
                }

                if ((rangeMin2 > wvtk2) || (rangeMax2 < wvtk2))
                {
                    ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RANGEOVER, rangeMinStr, rangeMaxStr);//2011106
                    return false;
                }
            }
            else if (7 == colNo)
            {

                // The pattern name must be in the list. Pattern 5 or 6 also needs this stroke's y
                // to equal the previous stroke's, because those generators return to the starting
                // y after a full turn and then end at (X2, Y2).
                int i = 0;
                for (i = 0; i < m_wavePatternList.Count; i++)
                {
                    if (inputValue == m_wavePatternList[i])
                    {
                        break;
                    }
                }
                if (m_wavePatternList.Count <= i)
                {
                    ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDCHAR);//2011112
                    return false;
                }

                if (((5 == i) || (6 == i)) && (m_waveInfEx.strokePositionAry[rowNo - 1].yPos !=  m_waveInfEx.strokePositionAry[rowNo - 2].yPos))
                {
                    ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_OPTIONINPUT);//2011203
                    return false;
                }
            }
            else if (9 == colNo)
            {
                int wksingle = 0;
                if (!int.TryParse(inputValue, out wksingle))
                {
                    ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INVALIDCHAR);//2011112
                    return false;
                }

                int wGraphSin2d1 = 0;
                // Column 9 accepts 0 up to the height of the y range; with y from 0 to 99 that is
                // 0 to 99.
                int wGraphSin2d2 = m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos - m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
                if ((wGraphSin2d1 > wksingle) || (wGraphSin2d2 < wksingle))
                {                    
                    ShowMessage(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_RANGEOVER, wGraphSin2d1.ToString(NumberFormat.DefaultInfo), wGraphSin2d2.ToString(NumberFormat.DefaultInfo));//2011106
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts a stroke with y 0 one digital step right of the previous stroke, at grid row
        /// rowNo. Returns without a change for the start row, rows past the data, the stroke limit,
        /// or a gap too small for another stroke. Example: previous stroke at 10, this one at 15;
        /// the new stroke goes at 11 into row rowNo and the old one moves down a row.
        /// </summary>
        public void InsertLine(int rowNo)
        {
            if ((rowNo - 1) > m_waveInfEx.strokePositionAry.Count - 1)
            {
                return;
            }

            // Row 2 is the start point, which has no stroke before it in the range.
            if (2 == rowNo)
            {
                return;
            }

            if (DETAIL_STROKE_MAX == (m_waveInfEx.strokePositionAry.Count - 1))
            {
                return;
            }

            int tmpChart = m_waveInfEx.strokePositionAry[rowNo - 2].xPos + 1;
            if (tmpChart == m_waveInfEx.strokePositionAry[rowNo - 1].xPos)
            {
                return;
            }

            // AddTerm places the new stroke between the previous stroke and this one, since the
            // previous stroke is the last one whose x is not above it.
            AddTerm(tmpChart, 0, false);

            // The new stroke and the one it pushed down now bound different segments, so both
            // patterns return to 0.
            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo - 1];
            tmpWaveStroke.wavePtnId = 0;
            m_waveInfEx.strokePositionAry[rowNo - 1] = tmpWaveStroke;

            tmpWaveStroke = m_waveInfEx.strokePositionAry[rowNo];
            tmpWaveStroke.wavePtnId = 0;
            m_waveInfEx.strokePositionAry[rowNo] = tmpWaveStroke;

            m_ptDialog.WaveDetailSetCurrentCell(rowNo, 4);
            SetHighlight(rowNo - 1);
        }

        /// <summary>
        /// Deletes the strokes of grid rows startRowNo to endRowNo while keeping the start and end
        /// points, then selects startRowNo. Does nothing when only stroke 0, the start and the end
        /// remain.
        /// </summary>
        public void DeleteLine(int startRowNo, int endRowNo)
        {
            if ((2) == (m_waveInfEx.strokePositionAry.Count - 1))
            {
                return;
            }

            if (startRowNo > m_waveInfEx.strokePositionAry.Count)
            {
                return;
            }

            // Row 2 is the start point, so deletion begins one row later.
            if (2 == startRowNo)
            {
                startRowNo++;
            }

            // Runs backwards so earlier rows keep their index while later ones are removed.
            // DeleteTerm refuses the end row and anything past it.
            for (int i = endRowNo; i >= startRowNo; i--)
            {
                DeleteTerm(i, false);
            }

            TranslationTableCommon.WaveStroke tmpWaveStroke = m_waveInfEx.strokePositionAry[startRowNo - 1];
            tmpWaveStroke.wavePtnId = 0;
            m_waveInfEx.strokePositionAry[startRowNo - 1] = tmpWaveStroke;

            m_ptDialog.WaveDetailSetCurrentCell(startRowNo, 4);
            SetHighlight((startRowNo - 1));
        }

        public void SetMagnify(int magnifyH, int magnifyV)
        {
            m_canvas.SetMagnify(magnifyH, magnifyV);
        }

        /// <summary>
        /// Shows every graph point in a modal grid: two header rows, then one row per point with
        /// its 1-based number, analog and digital input, analog and digital output, and "*" where a
        /// stroke from index 1 onward has the same x.
        /// </summary>
        public void ShowDigitalValue()
        {
            using (TranslationTablePointDispDlg dlg = new TranslationTablePointDispDlg())
            {
                C1.Win.C1FlexGrid.C1FlexGrid g = dlg.GetGrid();

                string hTT = "";
                string hFGP_IN = "";
                string hFGP_OUT = "";
                string hD_IN = "";
                string hA_IN = "";
                string hA_OUT = "";
                string hD_OUT = "";
                // The locals receive the titles by position: hD_IN gets the analog input title and
                // hA_IN the digital input title, which matches the columns they fill below.
                GetValueDetailGridTitle(ref hTT, ref hFGP_IN, ref hFGP_OUT,
                                        ref hD_IN, ref hA_IN, ref hA_OUT, ref hD_OUT);

                // Table ids 0 and 2 label the input side as analog; id 1, which has no analog x,
                // gets the other title.
                if ((0 == m_waveInfEx.translationTableInfo.translationTableId) ||
                    (2 == m_waveInfEx.translationTableInfo.translationTableId))
                {
                    g[0, 1] = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INANALOG);//2010716
                }
                else
                {
                    g[0, 1] = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_INTRANSLATION);//2010715
                }
                g[1, 1] = hD_IN;
                g[1, 2] = hA_IN;
                g[0, 3] = hFGP_OUT;
                g[1, 3] = hA_OUT;
                g[1, 4] = hD_OUT;
                // Two header rows plus one row per digital value.
                g.Rows.Count = m_waveInfEx.translationTableInfo.translationTableDataSize + 2;
                for (int i = 2; i < g.Rows.Count; i++)
                {
                    TranslationTableCommon.WavePoint wavePoint = m_waveInfEx.graphPoint.wavePointAry[i - 2];
                    g[i, 0] = (i - 1);
                    if (1 != m_waveInfEx.translationTableInfo.translationTableId)
                    {
                        // Entry i - 2 of m_mfcTTArray holds the analog text for graph point i -
                        // 2's x, because both lists start at digitalMin and step by one.
                        g[i, 1] = m_mfcTTArray[i - 2].analogStr;
                    }
                    if (0 != m_waveInfEx.translationTableInfo.translationTableId)
                    {
                        // The output y goes through the same table, offset from the y origin.
                        g[i, 3] = m_mfcTTArray[wavePoint.yPos - m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos].analogStr;
                    }
                    g[i, 2] = wavePoint.xPos;
                    g[i, 4] = wavePoint.yPos;
                    g[i, 5] = "";
                    // Stroke 0 lies outside the range and cannot match, so the search starts at 1.
                    for (int j = 1; j < m_waveInfEx.strokePositionAry.Count; j++)
                    {
                        if (m_waveInfEx.strokePositionAry[j].xPos == m_waveInfEx.graphPoint.wavePointAry[i - 2].xPos)
                        {
                            g[i, 5] = "*";
                            break;
                        }
                    }
                }

                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Builds every list once; only the range list is rebuilt later, when the table id changes.
        /// </summary>
        private void MakeComboList()
        {
            m_translationTableIdList = new Dictionary<int, string>();
            m_translationTableIdList.Add(0, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_NAME_MFCCODE));//2010403
            m_translationTableIdList.Add(1, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_NAME_NOUSE));//2010404
            m_translationTableIdList.Add(2, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_NAME_LISTTABLE));//2010405

            m_translationTableRangeIdList = new Dictionary<int, string>();
            MakeTranslationRangeIdComboList();

            // Insertion order defines the pattern ids 0 to 6 that CreateWaveDataByPattern switches
            // on, so reordering entries changes what stored ids mean.
            m_wavePatternList = new List<string>();
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_CURVE));//2010501
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_SQRT));//2010503
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_LINER));//2010502
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_POW));//2010504
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_LOG));//2010505
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_SIN));//2010506
            m_wavePatternList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_COS));//2010507

            m_upDownList = new List<string>();
            // Index 0 is the default stored by the add paths; any other index mirrors the arc.
            m_upDownList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_ALLEY));//2010801
            m_upDownList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_ABLESET));//2010802

            m_phaseList = new List<string>();
            // Index 0 keeps the sine or cosine phase; index 1 shifts it by 180 degrees.
            m_phaseList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_PHASENORMAL));//2010901
            m_phaseList.Add(m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TTWINDOW_PT_PHASEREVERSE));//2010902
        }

        /// <summary>
        /// Keys 0 to 4 are added for every table id and 5, 10 and 11 only for id 0, which is why
        /// WavePatternSetValue resets those ranges when the id changes to 1 or 2.
        /// </summary>
        private void MakeTranslationRangeIdComboList()
        {
            m_translationTableRangeIdList.Clear();
            m_translationTableRangeIdList.Add(0, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_COMMON));//2010406
            m_translationTableRangeIdList.Add(1, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_DATEGNRL));//2010407
            m_translationTableRangeIdList.Add(2, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_DATEDOW));//2010408
            m_translationTableRangeIdList.Add(3, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_DATEMD));//2010409
            m_translationTableRangeIdList.Add(4, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_STRINGGNRL));//2010410

            if (0 == m_waveInfEx.translationTableInfo.translationTableId)
            {
                m_translationTableRangeIdList.Add(5, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_NUMBER));//2010411
                m_translationTableRangeIdList.Add(10, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_CRLFNUM));//2010412
                m_translationTableRangeIdList.Add(11, m_stringTable.GetString(GXW3StringID.IDS_TRANSLATION_TABLE_RANGE_NAME_CRLFCOMENT));//2010413
            }
        }

        /// <summary>
        /// Straight line from (X1, Y1) to (X2, Y2) with divisionNum + 1 points, the inner ones
        /// truncated toward zero. Example: 0,0 to 4,10 with 4 divisions gives y 0, 2, 5, 7, 10.
        /// </summary>
        private void CreateLineData(int X1, int Y1, int X2, int Y2, int divisionNum, ref List<Point> pointArray)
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
        /// One full sine period across the segment, centred on Y1 with amplitude digitalHeight;
        /// reverseFlag adds 180 degrees and flips the wave. Y2 only appears as the final point.
        /// With Y1 0, height 100 and 4 divisions the inner points are about 100, 0 and -100,
        /// negated when reversed.
        /// </summary>
        private void CreateSinData(int X1, int Y1, int X2, int Y2, int divisionNum, Boolean reverseFlag, long digitalHeight, ref List<Point> pointArray)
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
            wksingle1 = digitalHeight;
            wksingle6 = divisionNum;

            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);

            for (int i = 1; i < divisionNum; i++)
            {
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
        /// One full cosine period that starts at Y1, swings to Y1 - 2 * digitalHeight at the middle
        /// (or Y1 + 2 * digitalHeight when reverseFlag is set) and returns to Y1. Example: height
        /// 50 and 4 divisions give inner points of about Y1 - 50, Y1 - 100 and Y1 - 50.
        /// </summary>
        private void CreateCosData(int X1, int Y1, int X2, int Y2, int divisionNum, Boolean reverseFlag, long digitalHeight, ref List<Point> pointArray)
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
                // The ±digitalHeight offset shifts the curve so that the value of cos at angle 0
                // (1, or -1 after the flip) lands on Y1.
                if (false == reverseFlag)
                {
                    wksingle4 = Y1 - wksingle1 + (wksingle1 * cosDat);
                }
                else
                {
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
        /// Logarithmic rise from Y1 to Y2: point i gets Y1 + (Y2 - Y1) * ln(1 + 100 * i /
        /// divisionNum) / ln(101). It climbs fast at first and flattens toward the end; a rise of
        /// 100 over 2 divisions puts the middle point at about Y1 + 85.
        /// </summary>
        private void CreateLogData(int X1, int Y1, int X2, int Y2, int divisionNum, ref List<Point> pointArray)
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
            wksingle4 = Math.Log(wksingle5 + 1d);
            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);
            for (int i = 1; i < divisionNum; i++)
            {
                wksingle3 = X1 + ((wksingle2 * i) / wksingle6);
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
        /// Exponential rise: point i gets Y1 + (Y2 - Y1) * e^(10 * i / divisionNum) / e^10, staying
        /// near Y1 for most of the segment and climbing at the end. A rise of 1000 over 2 divisions
        /// puts the middle point at Y1 + 6, since e^-5 is about 0.0067.
        /// </summary>
        private void CreateExpData(int X1, int Y1, int X2, int Y2, int divisionNum, ref List<Point> pointArray)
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
        /// Circular arc through both ends whose centre forms an equilateral triangle with them, so
        /// the radius equals the chord length. x is multiplied by aspectRatio first, so the arc is
        /// round in scaled units, and divided back at the end. Example: aspectRatio 1, ends (0,0)
        /// and (10,0), 10 divisions; the centre is (5, -8.66) and the middle y 1.34, stored as 1.
        /// reverseFlag puts the centre above and gives -1.
        /// </summary>
        private void CreateArcData(int X1, int Y1, int X2, int Y2, int divisionNum, double aspectRatio, Boolean reverseFlag, ref List<Point> pointArray)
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

            double wacm = X1 * aspectRatio;
            wksingle2 = (X2 * aspectRatio) - wacm;
            wksingle1 = Y2 - Y1;
            // Atan2 with the x part first measures the chord's direction from the y axis, so the
            // sine and cosine of the angle give its x and y parts. 1.0471975511965976 radians is
            // 60 degrees, the turn that places the centre at the triangle's third corner.
            wksingle7 = Math.Atan2(wksingle2, wksingle1);
            wksingle6 = Math.Sqrt((wksingle2 * wksingle2) + (wksingle1 * wksingle1));

            if (false == reverseFlag)
            {
                wksingle8 = wksingle7 + 1.0471975511965976d;
            }
            else
            {
                wksingle8 = wksingle7 - 1.0471975511965976d;
            }
            
            // Centre of the circle: one radius from the start point along the chord direction
            // turned by 60 degrees.
            wksingle9 = wacm + (Math.Sin(wksingle8) * wksingle6);
            wksingle10 = Y1 + (Math.Cos(wksingle8) * wksingle6);
            cPoint.X = X1;
            cPoint.Y = Y1;
            pointArray.Add(cPoint);
            for (int i = 1; i < divisionNum; i++)
            {
                // Scaled x of point i, evenly spaced along the chord's x extent.
                wksingle3 = wacm + ((wksingle2 * i) / divisionNum);
                wksingle5 = ((wksingle9 - wksingle3) / wksingle6);
                // Asin gives the angle of the circle point at this scaled x as seen from the
                // centre. The cosine of that angle times the radius is the vertical distance from
                // the centre, added or subtracted depending on which side the centre lies.
                wksingle8 = Math.Asin(wksingle5);

                if (false == reverseFlag)
                {
                    wksingle4 = wksingle10 + (Math.Cos(wksingle8) * wksingle6);
                }
                else
                {
                    wksingle4 = wksingle10 - (Math.Cos(wksingle8) * wksingle6);
                }

                // Converts back to unscaled x and rounds half away from zero, so 4.5 becomes 5 and
                // -4.5 becomes -5.
                if (0d < (wksingle3 / aspectRatio))
                {
                    cPoint.X = (int)(wksingle3 / aspectRatio + 0.5);
                }
                else
                {
                    cPoint.X = (int)(wksingle3 / aspectRatio - 0.5);
                }
                cPoint.Y = (int)wksingle4;
                pointArray.Add(cPoint);
            }
            cPoint.X = X2;
            cPoint.Y = Y2;
            pointArray.Add(cPoint);
        }

        /// <summary>
        /// Compares the working copy with the snapshot: the table info fields, each graph point's x
        /// and y, and every stroke field. pointType and translationTableNo are not compared.
        /// </summary>
        private Boolean IsDataChange()
        {
            if ((m_waveInfEx.translationTableInfo.translationTableDataSize != m_waveInfExOrg.translationTableInfo.translationTableDataSize) ||
               (m_waveInfEx.translationTableInfo.translationTableComment != m_waveInfExOrg.translationTableInfo.translationTableComment) ||
               (m_waveInfEx.translationTableInfo.translationTableName != m_waveInfExOrg.translationTableInfo.translationTableName) ||
               (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos != m_waveInfExOrg.translationTableInfo.wfGraphPointRange.ptOrigin.xPos) ||
               (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos != m_waveInfExOrg.translationTableInfo.wfGraphPointRange.ptOrigin.yPos) ||
               (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos != m_waveInfExOrg.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos) ||
               (m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos != m_waveInfExOrg.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos) ||
               (m_waveInfEx.translationTableInfo.translationTableId != m_waveInfExOrg.translationTableInfo.translationTableId) ||
               (m_waveInfEx.translationTableInfo.translationTableRangeId != m_waveInfExOrg.translationTableInfo.translationTableRangeId))
            {
                return true;
            }

            // Counts are compared before the element loops, so the loops never index past the
            // shorter list.
            if (m_waveInfEx.graphPoint.wavePointAry.Count != m_waveInfExOrg.graphPoint.wavePointAry.Count)
            {
                return true;
            }
            for (int i = 0; i < m_waveInfEx.graphPoint.wavePointAry.Count; i++)
            {
                if ((m_waveInfEx.graphPoint.wavePointAry[i].xPos != m_waveInfExOrg.graphPoint.wavePointAry[i].xPos) ||
                   (m_waveInfEx.graphPoint.wavePointAry[i].yPos != m_waveInfExOrg.graphPoint.wavePointAry[i].yPos))
                {
                    return true;
                }
            }

            if (m_waveInfEx.strokePositionAry.Count != m_waveInfExOrg.strokePositionAry.Count)
            {
                return true;
            }
            for (int i = 0; i < m_waveInfEx.strokePositionAry.Count; i++)
            {
                if ((m_waveInfEx.strokePositionAry[i].xPos != m_waveInfExOrg.strokePositionAry[i].xPos) ||
                    (m_waveInfEx.strokePositionAry[i].yPos != m_waveInfExOrg.strokePositionAry[i].yPos) ||
                    (m_waveInfEx.strokePositionAry[i].wavePtnId != m_waveInfExOrg.strokePositionAry[i].wavePtnId) ||
                    (m_waveInfEx.strokePositionAry[i].reservedData1 != m_waveInfExOrg.strokePositionAry[i].reservedData1) ||
                    (m_waveInfEx.strokePositionAry[i].reservedData2 != m_waveInfExOrg.strokePositionAry[i].reservedData2) ||
                    (m_waveInfEx.strokePositionAry[i].reservedData3 != m_waveInfExOrg.strokePositionAry[i].reservedData3))
                {
                    return true;
                }
            }
           
            return false;
        }


        /// <summary>
        /// Creates new lists holding the same elements and copies the info fields one by one, so
        /// later list changes on either side do not reach the other. Null lists stay null.
        /// </summary>
        private TranslationTableCommon.TranslationTableInfEx CopyWaveInfEx(TranslationTableCommon.TranslationTableInfEx srcWaveInfEx)
        {
            TranslationTableCommon.TranslationTableInfEx dstWaveInfEx = new TranslationTableCommon.TranslationTableInfEx();
            if (null == srcWaveInfEx.graphPoint.wavePointAry)
            {
                dstWaveInfEx.graphPoint.wavePointAry = null;
            }
            else
            {
                dstWaveInfEx.graphPoint.wavePointAry = new List<TranslationTableCommon.WavePoint>();
                for (int i = 0; i < srcWaveInfEx.graphPoint.wavePointAry.Count; i++)
                {
                    dstWaveInfEx.graphPoint.wavePointAry.Add(srcWaveInfEx.graphPoint.wavePointAry[i]);
                }
            }

            if (null == srcWaveInfEx.strokePositionAry)
            {
                dstWaveInfEx.strokePositionAry = null;
            }
            else
            {
                dstWaveInfEx.strokePositionAry = new List<TranslationTableCommon.WaveStroke>();
                for (int i = 0; i < srcWaveInfEx.strokePositionAry.Count; i++)
                {
                    dstWaveInfEx.strokePositionAry.Add(srcWaveInfEx.strokePositionAry[i]);
                }
            }

            dstWaveInfEx.translationTableInfo.translationTableId = srcWaveInfEx.translationTableInfo.translationTableId;
            dstWaveInfEx.translationTableInfo.translationTableRangeId = srcWaveInfEx.translationTableInfo.translationTableRangeId;
            dstWaveInfEx.translationTableInfo.translationTableDataSize = srcWaveInfEx.translationTableInfo.translationTableDataSize;
            dstWaveInfEx.translationTableInfo.wfGraphPointRange = srcWaveInfEx.translationTableInfo.wfGraphPointRange;
            dstWaveInfEx.translationTableInfo.translationTableComment = srcWaveInfEx.translationTableInfo.translationTableComment;
            dstWaveInfEx.translationTableInfo.translationTableName = srcWaveInfEx.translationTableInfo.translationTableName;
            dstWaveInfEx.translationTableInfo.translationTableNo = srcWaveInfEx.translationTableInfo.translationTableNo;

            return dstWaveInfEx;
        }

        /// <summary>
        /// Resets strokes and graph points to the flat default for the current wfGraphPointRange,
        /// keeping table id, range id and texts. The lists are cleared in place rather than
        /// replaced, so anything holding them sees the reset.
        /// </summary>
        private void InitWaveInfoData()
        {
            TranslationTableCommon.WaveStroke tmpWaveStroke = new TranslationTableCommon.WaveStroke();
            m_waveInfEx.strokePositionAry.Clear();
            tmpWaveStroke.xPos = 
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos - 1;
            tmpWaveStroke.yPos = 0;
            tmpWaveStroke.wavePtnId = 0;
            tmpWaveStroke.reservedData1 = 0;
            tmpWaveStroke.reservedData2 = 0;
            tmpWaveStroke.reservedData3 = 0;
            m_waveInfEx.strokePositionAry.Add(tmpWaveStroke);

            tmpWaveStroke.xPos =
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
            m_waveInfEx.strokePositionAry.Add(tmpWaveStroke);

            tmpWaveStroke.xPos =
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos;
            m_waveInfEx.strokePositionAry.Add(tmpWaveStroke);

            TranslationTableCommon.WavePoint tmpWavePoint = new TranslationTableCommon.WavePoint();
            m_waveInfEx.graphPoint.wavePointAry.Clear();
            for (int i = 0;
                    i < ((m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos -
                            m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos) + 1);
                    i++)
            {
                tmpWavePoint.xPos = i +
                        m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
                tmpWavePoint.yPos = 0;
                tmpWavePoint.pointType = 0;
                m_waveInfEx.graphPoint.wavePointAry.Add(tmpWavePoint);
            }
        }

        /// <summary>
        /// Builds m_mfcTTArray for an id and range pair, skipping the work when the pair matches
        /// the last one built. Returns false and keeps the previous table when GetTable finds no
        /// entry.
        /// </summary>
        private bool CreateDigitalAnalogTable(int translationTableId, int translationTableRangeId)
        {
            if ((m_translationTableId == translationTableId) && (m_translationTableRangeId == translationTableRangeId))
            {
                return true;
            }
            TranslationTableCommon.TranslationTable tTable = new TranslationTableCommon.TranslationTable();
            if (TranslationTableCommon.GetTable(translationTableId, translationTableRangeId, ref tTable))
            {
                if (null != m_mfcTTArray)
                {
                    m_mfcTTArray.Clear();
                }

                m_mfcTTArray = new List<TranslationTableCommon.TranslationTableBase>();
                int wSize = tTable.digitalMax - tTable.digitalMin + 1;
                // Analog step per digital step. Example: digital 0 to 4 over analog 0 to 1 gives
                // 0.25, so the entries read 0.000000, 0.250000 and so on up to 1.000000.
                double wOffset = (tTable.analogMax - tTable.analogMin) / (tTable.digitalMax - tTable.digitalMin);
                for (int wUCnt = 0; wUCnt < wSize; wUCnt++)
                {
                    double outValue = (wOffset * wUCnt) + tTable.analogMin;
                    TranslationTableCommon.TranslationTableBase tTableData = new TranslationTableCommon.TranslationTableBase();
                    tTableData.digitalValue = (int)(wUCnt + tTable.digitalMin);
                    // Scaled and rounded the same way as input in Analog2Digital, so the two sides
                    // can be compared as integers.
                    tTableData.analogValue = (int)Math.Round(outValue * TranslationTableCommon.T2A_UNIT, MidpointRounding.AwayFromZero);
                    tTableData.analogStr = outValue.ToString("F6", NumberFormat.DefaultInfo);

                    m_mfcTTArray.Add(tTableData);
                }

                m_translationTableId = translationTableId;
                m_translationTableRangeId = translationTableRangeId;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts analog text to the nearest digital value through m_mfcTTArray. Returns false
        /// for text that does not parse, exceeds the error limit or the int range once scaled, or
        /// lies outside the table's first and last analog values. An exact match sets only
        /// digitalValue and analogStr; otherwise the neighbours below and above are reported too
        /// and the nearer one is chosen, with a tie going to the upper.
        /// </summary>
        private bool Analog2Digital(string inputStr, ref int digitalValue, ref int digitalUnderValue, ref int digitalOverValue, ref string analogStr, ref string analogUnderStr, ref string analogOverStr)
        {
            Double analogValue = 0; // アナログ値
            int targetAnalogValue = 0; // 変換対象アナログ値
            int analogValueUnder = 0; // アナログ繰り上げ
            int analogValueOver = 0;  // アナログ繰り下げ
            if (!Double.TryParse(inputStr, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out analogValue))
            {
                return false;
            }

            // The limit is TRANSLATE_TABLE_ERROR divided by T2A_UNIT, the same scaling applied
            // below.
            if ((Double)(TranslationTableCommon.TRANSLATE_TABLE_ERROR / TranslationTableCommon.T2A_UNIT) < analogValue)
            {
                return false;
            }

            // Keeps the int cast below from overflowing on large positive input.
            if ((Double)int.MaxValue < analogValue * TranslationTableCommon.T2A_UNIT)
            {
                return false;
            }
            targetAnalogValue = (int)Math.Round(analogValue * TranslationTableCommon.T2A_UNIT, MidpointRounding.AwayFromZero);

            // Relies on the table ascending in analog value, as CreateDigitalAnalogTable builds it
            // when analogMax is not below analogMin.
            if (m_mfcTTArray[0].analogValue > targetAnalogValue ||
               m_mfcTTArray[m_mfcTTArray.Count - 1].analogValue < targetAnalogValue)
            {
                return false;
            }

            // Scans upward to the first entry that is not below the input.
            for (int tUCnt = 0; tUCnt < m_mfcTTArray.Count; tUCnt++)
            {
                if (targetAnalogValue == m_mfcTTArray[tUCnt].analogValue)
                {
                    digitalValue = m_mfcTTArray[tUCnt].digitalValue;
                    analogStr = m_mfcTTArray[tUCnt].analogStr;
                    return true;
                }
                else if (targetAnalogValue < m_mfcTTArray[tUCnt].analogValue)
                {
                    digitalOverValue = m_mfcTTArray[tUCnt].digitalValue;
                    analogValueOver = m_mfcTTArray[tUCnt].analogValue;
                    analogOverStr = m_mfcTTArray[tUCnt].analogStr;
                    if (0 != tUCnt)
                    {
                        digitalUnderValue = m_mfcTTArray[tUCnt - 1].digitalValue;
                        analogValueUnder = m_mfcTTArray[tUCnt - 1].analogValue;
                        analogUnderStr = m_mfcTTArray[tUCnt - 1].analogStr;
                        // Example: with scaled neighbours 100 and 110, input 104 picks the lower
                        // entry, and 105, an exact tie, picks the upper.
                        if ((targetAnalogValue - analogValueUnder) < (analogValueOver - targetAnalogValue))
                        {
                            digitalValue = digitalUnderValue;
                            analogStr = analogUnderStr;
                        }
                        else
                        {
                            digitalValue = digitalOverValue;
                            analogStr = analogOverStr;
                        }
                    }
                    else
                    {
                        digitalValue = digitalOverValue;
                        analogStr = analogOverStr;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search for the entry with this digital value. When none exists, analogStr keeps
        /// what the caller passed and false is returned.
        /// </summary>
        private bool Digital2Analog(int digitalValue, ref string analogStr)
        {
            foreach (TranslationTableCommon.TranslationTableBase tTableData in m_mfcTTArray)
            {
                if (tTableData.digitalValue == digitalValue)
                {
                    analogStr = tTableData.analogStr;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gives both axes the digital range of the id and range pair and sets the data size to its
        /// value count, so a range of 0 to 99 gives 100. If the lookup fails, nothing changes and
        /// false is returned.
        /// </summary>
        private bool SetTranslationTableInfoData(int translationTableId, int translationTableRangeId)
        {
            TranslationTableCommon.TranslationTable tTable = new TranslationTableCommon.TranslationTable();
            if (TranslationTableCommon.GetTable(
                                translationTableId,
                                translationTableRangeId,
                                ref tTable
                                )
            )
            {
                m_waveInfEx.translationTableInfo.translationTableDataSize = tTable.digitalMax - tTable.digitalMin + 1;
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos = tTable.digitalMin;
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos = tTable.digitalMin;
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos = tTable.digitalMax;
                m_waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos = tTable.digitalMax;

                return true;
            }

            return false;
        }
    }
}
