/*
 * A modal WinForms dialog that edits condition settings held by a TraceData object in an
 * eight-row, two-column C1FlexGrid. Rows 0–3 hold a distance value, a start condition, an end
 * condition and a point count, and rows 4–7 hold up to four axis selections. SetTraceData must
 * supply the TraceData before the form loads, because the Load handler OnInitDialog builds the
 * combo styles, fills the grid through InitSettings and runs a first CheckValid. While the user
 * edits, grid events re-run CheckValid to colour cells, rebuild the axis combo lists, move the
 * cursor past hidden rows on Enter or Tab, and refresh the guidance text. OK validates again and,
 * only if every check passes, writes the interval, conditions, point count and axis numbers back
 * to the TraceData and closes with DialogResult.OK.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public class TraceSetConditionDlg : Form
    {
        public const bool TRUE = true;
        public const bool FALSE = false;
        private TraceData m_lpgd2IntelliTraceData;
        /// <summary>
        /// Accepted inclusive range for row 0: 1 to 256 by default. OnInitDialog raises the upper
        /// bound to 512 when GetPlcSeries() returns 1. CheckEditRange compares parsed values
        /// against these bounds.
        /// </summary>
        private TraceStr.ST_INTELLITRACE_CONDRANGE m_stDistanceCondRange = new TraceStr.ST_INTELLITRACE_CONDRANGE(1, 0x100);
        /// <summary>
        /// Accepted inclusive range for row 3: 1 to 8192 by default, raised by OnInitDialog to
        /// 16384 when GetPlcSeries() returns 1.
        /// </summary>
        private TraceStr.ST_INTELLITRACE_CONDRANGE m_stPointCondRange = new TraceStr.ST_INTELLITRACE_CONDRANGE(1, 0x2000);
        /// <summary>
        /// Set by KeyDownEditVsflexgridn when Enter (this flag) or Tab (the next flag) ends an
        /// edit. AfterEditVsflexgridn consumes and clears the flags, then moves to the next visible
        /// row. Escape and all other keys clear both.
        /// </summary>
        private bool m_bAfterEditEnterKeyPress;
        private bool m_bAfterEditTabKeyPress;
        /// <summary>
        /// True only while InitSettings fills the grid, so that CellChangedVsflexgridn does not
        /// validate a half-filled grid.
        /// </summary>
        private bool m_bInit;
        private string Caption;
        private StringTable m_stringTable;
        /// <summary>
        /// One status per grid row, eight entries, indexed like INTELLITRACE_CONDROW. GetNextRow
        /// lands only on rows marked VISIBLE, so Enter/Tab navigation skips hidden rows and a
        /// read-only point row.
        /// </summary>
        private INTELLITRACE_CONDROW_STATUS[] m_iCellStatus;
        private IContainer components;
        private TraceBaseGridn m_vsFlexGridn;
        private GroupBox m_StExpression;
        private Button m_ButtonOK;
        private Button m_ButtonCancel;
        private TextBox m_mfcGuidanceEdit;

        #region Message
        /// <summary>
        /// Identity helper; it returns its argument unchanged.
        /// </summary>
        public static string _T(string s) { return s; }
        /// <summary>
        /// Evaluates its argument but takes no action, so none of the ASSERT conditions in this
        /// class stop execution at runtime.
        /// </summary>
        public static void ASSERT(bool b) { }
        /// <summary>
        /// Resolves an ID through the string table created in the constructor. Several callers cast
        /// raw numeric IDs to GXW3StringID before calling it.
        /// </summary>
        private string LoadString(GXW3StringID id) { return m_stringTable.GetString(id); }
        #endregion

        /// <summary>
        /// The string table is created first because the caption, the font name and the culture
        /// check all come from it.
        /// </summary>
        public TraceSetConditionDlg(Control pParent)
        {
            this.m_bInit = false;
            this.m_lpgd2IntelliTraceData = null;
            this.m_bAfterEditEnterKeyPress = false;
            this.m_bAfterEditTabKeyPress = false;
            this.m_stringTable = StringTable.CreateStringTable(this);
            this.Caption = this.m_stringTable.GetString((GXW3StringID) Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            Standard.Managed.FontSizeAdjustment.ChangeFontName(this, this.m_stringTable.GetFontName());
            // Korean and Traditional Chinese cultures get an 8-point form font, keeping the
            // current font's name, style and character set.
            if (("ko-KR" == this.m_stringTable.GetCulture()) || ("zh-TW" == this.m_stringTable.GetCulture()))
            {
                int point = 8;
                this.Font = new Font(this.Font.Name, (float) point, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }
            // All eight rows start visible. InitSettings and CheckValid later mark some of them
            // hidden or read-only.
            this.m_iCellStatus = new INTELLITRACE_CONDROW_STATUS[8];
            for (int i = 0; i < this.m_iCellStatus.Length; i++)
            {
                this.m_iCellStatus[i] = INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_VISIBLE;
            }
            this.InitializeComponent();
            // Runs after InitializeComponent because the child controls exist in base.Controls
            // only once InitializeComponent has added them.
            IntelliTextRenderCtrl.ChgTextRender(base.Controls);
        }

        public void TraceSetConditionDlg_Dispose(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Load handler. The order matters: the combo styles must exist before InitSettings assigns
        /// them to cells, and the value ranges are set before the first CheckValid so that the
        /// initial colouring uses the range for the current PLC series.
        /// </summary>
        protected void OnInitDialog(object sender, EventArgs e)
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            string lpString = _T("");
            // Data type 4 gets one window title; every other data type gets the other.
            if (4 == this.m_lpgd2IntelliTraceData.GetDataType())
            {
                lpString = this.LoadString(GXW3StringID.IDS_STRING2000119);
            }
            else
            {
                lpString = this.LoadString(GXW3StringID.IDS_STRING2000120);
            }
            this.SetWindowText(lpString);
            this.m_StExpression.Text = this.LoadString(GXW3StringID.IDS_STRING3200004);
            this.m_ButtonOK.Text = this.LoadString(GXW3StringID.IDS_STRING3200002);
            this.m_ButtonCancel.Text = this.LoadString(GXW3StringID.IDS_STRING3200003);
            string szComboList = this.m_lpgd2IntelliTraceData.GetAxisStartCondCombo();
            // Start and stop condition cells store integer codes. The MultiColumnDictionary built
            // from the TraceData combo string maps each code to its displayed text, which is why
            // InitSettings writes raw wStartCond/wStopCond values into these cells.
            CellStyle style = this.m_vsFlexGridn.Styles.Add("ComboStartCond");
            style.DataType = typeof(int);
            style.DataMap = new MultiColumnDictionary(szComboList, 0, true);
            style.TextAlign = TextAlignEnum.LeftCenter;
            szComboList = this.m_lpgd2IntelliTraceData.GetAxisStopCondCombo();
            CellStyle style2 = this.m_vsFlexGridn.Styles.Add("ComboStopCond");
            style2.DataType = typeof(int);
            style2.DataMap = new MultiColumnDictionary(szComboList, 0, true);
            style2.TextAlign = TextAlignEnum.LeftCenter;
            // Two axis lists are built. ComboAxisUnselect begins with the unselected entry
            // (IDS_STRING2000040), and ComboAxis omits it. MakeComboList chooses between them per
            // row.
            szComboList = this.GetAxisDataCombo(true);
            CellStyle style3 = this.m_vsFlexGridn.Styles.Add("ComboAxisUnselect");
            style3.ComboList = szComboList;
            style3.TextAlign = TextAlignEnum.LeftCenter;
            szComboList = this.GetAxisDataCombo(false);
            CellStyle style4 = this.m_vsFlexGridn.Styles.Add("ComboAxis");
            style4.ComboList = szComboList;
            style4.TextAlign = TextAlignEnum.LeftCenter;
            int row = 0;
            string text = _T("");
            // Titles for rows 0–3 in column 0, loaded from these four string IDs in row order.
            uint[] numArray = new uint[] { 2000041u, 2000042u, 2000043u, 2000044u };
            for (int i = 0; i < numArray.Length; i++)
            {
                text = this.LoadString((GXW3StringID) numArray[i]);
                this.m_vsFlexGridn.SetText(row, 0, text);
                row++;
            }
            // Rows 4–7 get no title text; their title cells are coloured red, blue, green and
            // yellow in that order. The loop starts at row 4 because the previous loop left row at
            // 4.
            Color[] colorArray = new Color[] { TraceDef.INTELLITRACE_COLOR_RED, TraceDef.INTELLITRACE_COLOR_BLUE, TraceDef.INTELLITRACE_COLOR_GREEN, TraceDef.INTELLITRACE_COLOR_YELLOW };
            for (int j = 0; j < colorArray.Length; j++)
            {
                this.m_vsFlexGridn.SetBkColor(row, 0, colorArray[j]);
                row++;
            }
            // Column 0 is the fixed title column and column 1 holds the values; both are 125
            // pixels wide.
            this.m_vsFlexGridn.Cols.Fixed = 1;
            this.m_vsFlexGridn.Rows.Fixed = 0;
            this.m_vsFlexGridn.Cols.Count = 2;
            this.m_vsFlexGridn.Rows.Count = 8;
            this.m_vsFlexGridn.Cols[0].Width = 0x7d;
            this.m_vsFlexGridn.Cols[1].Width = 0x7d;
            TraceBaseGridn vsFlexGridn = this.m_vsFlexGridn;
            // Removing CycleOnDoubleClick stops a double-click from stepping a combo cell to its
            // next list value. ShowButtons WithFocus shows the drop-down button only on the
            // focused cell.
            vsFlexGridn.EditOptions &= ~EditFlags.CycleOnDoubleClick;
            this.m_vsFlexGridn.ShowButtons = ShowButtonsEnum.WithFocus;
            this.m_vsFlexGridn.ScrollOptions = ScrollFlags.ShowScrollTips;
            this.InitSettings();
            // Series 1 doubles both upper bounds: distance from 256 to 512 and points from 8192 to
            // 16384.
            if (1 == this.m_lpgd2IntelliTraceData.GetPlcSeries())
            {
                this.m_stDistanceCondRange.nEndValue = 0x200;
                this.m_stPointCondRange.nEndValue = 0x4000;
            }
            else
            {
                this.m_stDistanceCondRange.nEndValue = 0x100;
                this.m_stPointCondRange.nEndValue = 0x2000;
            }
            // The result is ignored here. The call is made for its side effects: it colours the
            // value cells and marks row 3 visible or read-only before the guidance is shown for
            // the initial cell.
            int lplInvalidRow = 0;
            this.CheckValid(ref lplInvalidRow);
            this.UpdateGuidance();
        }

        protected void OnBnClickedOk(object sender, EventArgs e)
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            string text1 = _T("");
            string szAxis = _T("");
            string szAxis2 = _T("");
            string s = _T("");
            int lplInvalidRow = 0;
            // On failure the dialog stays open, shows the message and puts the cursor on the value
            // cell of the first invalid row that CheckValid reported.
            if (!this.CheckValid(ref lplInvalidRow))
            {
                ASSERT((0 <= lplInvalidRow) && (lplInvalidRow < 8));
                ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.IDS_STRING2000088), this.Caption, 33u);
                this.m_vsFlexGridn.SetCurrentCell(lplInvalidRow, 1);
            }
            else
            {
                // Rows 1 and 2 are read with the last GetText argument true, unlike rows 0 and 3.
                // Their text is passed unchanged to SetAxisStartCond and SetAxisStopCond.
                this.m_vsFlexGridn.GetText(0, 1, ref text1, false);
                this.m_vsFlexGridn.GetText(1, 1, ref szAxis, true);
                this.m_vsFlexGridn.GetText(2, 1, ref szAxis2, true);
                this.m_vsFlexGridn.GetText(3, 1, ref s, false);
                // CheckValid has just confirmed that row 0 is within range, so this parse normally
                // succeeds; on failure TryParse would leave 0.
                ushort result = 0;
                ushort.TryParse(text1, out result);
                this.m_lpgd2IntelliTraceData.SetAxisInterval(result);
                this.m_lpgd2IntelliTraceData.SetAxisStartCond(szAxis);
                this.m_lpgd2IntelliTraceData.SetAxisStopCond(szAxis2);
                // When the end condition is not the point condition and row 3 is out of range, the
                // data's maximum size is stored; otherwise row 3 is parsed. Example: end condition
                // not point, row 3 "100" gives 100, while row 3 "abc" parses to 0, fails the range
                // check and stores GetDataMaxSize().
                if (!this.IsPointEndCnd() && !this.CheckEditRange(3, s))
                {
                    this.m_lpgd2IntelliTraceData.SetAxisTracePoint(this.m_lpgd2IntelliTraceData.GetDataMaxSize());
                }
                else
                {
                    uint num4 = 0;
                    uint.TryParse(s, out num4);
                    this.m_lpgd2IntelliTraceData.SetAxisTracePoint(num4);
                }
                // Axis numbers from rows 4–7 go into the four stAxisData entries of the header
                // layout matching the PLC series: the L layout for series 1 and the other layout
                // otherwise.
                if (1 == this.m_lpgd2IntelliTraceData.GetPlcSeries())
                {
                    TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L axisHeadDataL = this.m_lpgd2IntelliTraceData.GetAxisHeadDataL();
                    this.GetAxisTraceAxisNo(ref axisHeadDataL.stAxisData[0].wAxis, ref axisHeadDataL.stAxisData[1].wAxis, ref axisHeadDataL.stAxisData[2].wAxis, ref axisHeadDataL.stAxisData[3].wAxis);
                }
                else
                {
                    TraceStr.ST_INTELLITRACE_AXIS_HEADDATA axisHeadData = this.m_lpgd2IntelliTraceData.GetAxisHeadData();
                    this.GetAxisTraceAxisNo(ref axisHeadData.stAxisData[0].wAxis, ref axisHeadData.stAxisData[1].wAxis, ref axisHeadData.stAxisData[2].wAxis, ref axisHeadData.stAxisData[3].wAxis);
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Nothing is written back here. The Cancel button closes the form through the DialogResult
        /// set in InitializeComponent.
        /// </summary>
        protected void OnBnClickedCancel(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Must be called before the form is shown. The dialog keeps this reference and reads from
        /// and writes to the same TraceData object.
        /// </summary>
        public void SetTraceData(ref TraceData lpgd2IntelliTraceData)
        {
            ASSERT(lpgd2IntelliTraceData != null);
            this.m_lpgd2IntelliTraceData = lpgd2IntelliTraceData;
        }

        /// <summary>
        /// Writes two defaults back into the TraceData before display: an interval of 0 becomes 1,
        /// and a point count of 0 becomes 8192. These changes stay in the data even if the dialog
        /// is later cancelled.
        /// </summary>
        protected void InitSettings()
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            string text1 = _T("");
            string szAxis1 = _T("");
            string szAxis2 = _T("");
            string szAxis3 = _T("");
            string s = _T("");
            this.m_bInit = true;
            if (this.m_lpgd2IntelliTraceData.GetAxisHeader().wInterval == 0)
            {
                this.m_lpgd2IntelliTraceData.SetAxisInterval(1);
            }
            s = string.Format(NumberFormat.DefaultInfo, _T("{0}"), new object[] { this.m_lpgd2IntelliTraceData.GetAxisHeader().wInterval });
            this.m_vsFlexGridn.SetText(0, 1, s);
            // Data type 2 hides the distance row and marks it hidden for navigation. Its value is
            // still filled in and still checked by CheckValid.
            if (2 == this.m_lpgd2IntelliTraceData.GetDataType())
            {
                this.m_vsFlexGridn.Rows[0].Visible = false;
                this.m_iCellStatus[0] = INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_HIDE;
            }
            s = string.Empty;
            s = this.m_lpgd2IntelliTraceData.GetAxisStartCondActive();
            CellRange cellRange = this.m_vsFlexGridn.GetCellRange(1, 1);
            cellRange.Style = this.m_vsFlexGridn.Styles["ComboStartCond"];
            // The start and stop cells get integer codes from the L header regardless of PLC
            // series. The ComboStartCond and ComboStopCond DataMaps turn these codes into display
            // text.
            this.m_vsFlexGridn[1, 1] = this.m_lpgd2IntelliTraceData.GetAxisHeadDataL().stAxisHeader.wStartCond;
            s = string.Empty;
            s = this.m_lpgd2IntelliTraceData.GetAxisStopCondActive();
            CellRange range2 = this.m_vsFlexGridn.GetCellRange(2, 1);
            range2.Style = this.m_vsFlexGridn.Styles["ComboStopCond"];
            this.m_vsFlexGridn[2, 1] = this.m_lpgd2IntelliTraceData.GetAxisHeadDataL().stAxisHeader.wStopCond;
            s = string.Format(NumberFormat.DefaultInfo, _T("{0}"), new object[] { this.m_lpgd2IntelliTraceData.GetAxisHeader().dwTracePoint });
            // A zero point count is replaced in the data before display, so row 3 never opens
            // showing 0.
            if (this.m_lpgd2IntelliTraceData.GetAxisHeader().dwTracePoint == 0)
            {
                this.m_lpgd2IntelliTraceData.SetAxisTracePoint(0x2000);
            }
            s = string.Format(NumberFormat.DefaultInfo, _T("{0}"), new object[] { this.m_lpgd2IntelliTraceData.GetAxisHeader().dwTracePoint });
            this.m_vsFlexGridn[3, 1] = s;
            // The axis texts go into four locals that are written to rows 4–7 in order. The styles
            // below are chosen by MakeComboList before these texts are written, so they reflect
            // what rows 4–7 held beforehand. On first load those rows are empty and count as
            // unselected, so rows 5–7 get ComboAxisUnselect and row 4 gets ComboAxis.
            this.GetAxisTraceAxisStr(ref text1, ref szAxis1, ref szAxis2, ref szAxis3);
            this.MakeComboList(4, ref s);
            CellRange range3 = this.m_vsFlexGridn.GetCellRange(4, 1);
            range3.Style = this.m_vsFlexGridn.Styles[s];
            this.MakeComboList(5, ref s);
            CellRange range4 = this.m_vsFlexGridn.GetCellRange(5, 1);
            range4.Style = this.m_vsFlexGridn.Styles[s];
            this.MakeComboList(6, ref s);
            CellRange range5 = this.m_vsFlexGridn.GetCellRange(6, 1);
            range5.Style = this.m_vsFlexGridn.Styles[s];
            this.MakeComboList(7, ref s);
            CellRange range6 = this.m_vsFlexGridn.GetCellRange(7, 1);
            range6.Style = this.m_vsFlexGridn.Styles[s];
            this.m_vsFlexGridn[4, 1] = text1;
            this.m_vsFlexGridn[5, 1] = szAxis1;
            this.m_vsFlexGridn[6, 1] = szAxis2;
            this.m_vsFlexGridn[7, 1] = szAxis3;
            // In data type 2 each selection is an axis pair held in rows 4 and 6, so rows 5 and 7
            // are hidden. The current row moves to 1 because row 0 is hidden as well.
            if (2 == this.m_lpgd2IntelliTraceData.GetDataType())
            {
                this.m_vsFlexGridn.Rows[7].Visible = false;
                this.m_iCellStatus[7] = INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_HIDE;
                this.m_vsFlexGridn.Rows[5].Visible = false;
                this.m_iCellStatus[5] = INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_HIDE;
                this.m_vsFlexGridn.Row = 1;
            }
            // The grid's own Enter action is disabled because AfterEditVsflexgridn moves to the
            // next visible row itself.
            this.m_vsFlexGridn.KeyActionEnter = KeyActionEnum.None;
            this.m_bInit = false;
        }

        /// <summary>
        /// Returns true only when row 0 is in range, row 3 is in range or not in use, and at least
        /// one of rows 4–7 holds a selection. lplInvalidRow reports the first failing row, with 8
        /// meaning none. Value cells of rows 0 and 3 are recoloured on every call.
        /// </summary>
        protected bool CheckValid(ref int lplInvalidRow)
        {
            bool flag = true;
            bool flag2 = false;
            bool flag3 = false;
            string szMessage = _T("");
            szMessage = this.LoadString(GXW3StringID.IDS_STRING2000040);
            lplInvalidRow = 8;
            // flag2 is not reset for each row. Rows 1 and 2 repeat row 0's verdict, and rows 4–7
            // repeat row 3's verdict, or row 0's when row 3 was not checked. Example: row 0 "0"
            // makes flag2 false, so lplInvalidRow becomes 0 and the later rows do not replace it.
            for (int i = 0; i < 8; i++)
            {
                string szText = _T("");
                this.m_vsFlexGridn.GetText(i, 1, ref szText, false);
                switch (i)
                {
                    case 0:
                        flag2 = this.CheckEditRange(i, szText);
                        this.m_vsFlexGridn.SetBkColor(i, 1, TraceDef.INTELLITRACE_BKCOLOR(flag2));
                        // A valid value is rewritten in canonical form, so "007" becomes "7".
                        if (flag2)
                        {
                            string text2 = _T("");
                            int result = 0;
                            int.TryParse(szText, out result);
                            text2 = string.Format(NumberFormat.DefaultInfo, _T("{0}"), new object[] { result });
                            this.m_vsFlexGridn.SetText(i, 1, text2);
                        }
                        break;

                    case 3:
                        {
                            Color bkColor = TraceDef.INTELLITRACE_COLOR_GRAY;
                            // Row 3 is checked only when the end condition is the point condition.
                            // Otherwise it stays grey and is marked read-only, so Enter/Tab skip
                            // it and BeforeEdit/StartEdit refuse to open it.
                            if (this.IsPointEndCnd())
                            {
                                this.m_iCellStatus[3] = INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_VISIBLE;
                                flag2 = this.CheckEditRange(i, szText);
                                bkColor = TraceDef.INTELLITRACE_BKCOLOR(flag2);
                                if (flag2)
                                {
                                    string text3 = _T("");
                                    int num3 = 0;
                                    int.TryParse(szText, out num3);
                                    text3 = string.Format(NumberFormat.DefaultInfo, _T("{0}"), new object[] { num3 });
                                    this.m_vsFlexGridn.SetText(i, 1, text3);
                                }
                            }
                            else
                            {
                                this.m_iCellStatus[3] = INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_READONLY;
                            }
                            this.m_vsFlexGridn.SetBkColor(i, 1, bkColor);
                            break;
                        }
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        {
                            // A row counts as selected when its text is non-empty and differs from
                            // the unselected entry.
                            if (!szText.IsEmpty() && (szText.Compare(szMessage) != 0))
                            {
                                flag3 = true;
                            }
                            break;
                        }
                    case 1:
                    case 2:
                        break;

                    default:
                        ASSERT(false);
                        break;
                }
                if (!flag2)
                {
                    flag = false;
                    if (lplInvalidRow == 8)
                    {
                        lplInvalidRow = i;
                    }
                }
            }
            // With no axis selected, only row 4's value cell gets the invalid colour. Row 4
            // becomes the invalid row if nothing earlier failed.
            if (!flag3)
            {
                flag = false;
                this.m_vsFlexGridn.SetBkColor(4, 1, TraceDef.INTELLITRACE_BKCOLOR(flag3));
                if (lplInvalidRow == 8)
                {
                    lplInvalidRow = 4;
                }
            }
            return flag;
        }

        /// <summary>
        /// Picks a guidance string for the current cell's row and writes it to the read-only text
        /// box. Rows 0–3 index numArray, whose first and last entries change for PLC series 1. Rows
        /// 4–7 use one text per data type and axis count: type 2 with 2 or 4 axes, and type 4 with
        /// 1, 2 or 4 axes. Any other combination leaves wID at 0 and keeps the previous text.
        /// </summary>
        protected void UpdateGuidance()
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            int row = 0;
            int col = 0;
            uint wID = 0;
            uint[] numArray = new uint[] { 2000051u, 2000053u, 2000054u, 2000055u };
            if (1 == this.m_lpgd2IntelliTraceData.GetPlcSeries())
            {
                numArray[0] = 2000052u;
                numArray[3] = 2000056u;
            }
            else
            {
                numArray[0] = 2000051u;
                numArray[3] = 2000055u;
            }
            this.m_vsFlexGridn.GetCurrentCell(ref row, ref col);
            if ((4 <= row) && (7 >= row))
            {
                switch (this.m_lpgd2IntelliTraceData.GetDataType())
                {
                    case 2:
                        switch (this.m_lpgd2IntelliTraceData.GetPUnitAxisNum())
                        {
                            case 2:
                                wID = 2000061u;
                                break;

                            case 4:
                                wID = 2000062u;
                                break;

                            default:
                                ASSERT(false);
                                break;
                        }
                        break;

                    case 4:
                        switch (this.m_lpgd2IntelliTraceData.GetPUnitAxisNum())
                        {
                            case 1:
                                wID = 2000058u;
                                break;

                            case 2:
                                wID = 2000059u;
                                break;

                            case 4:
                                wID = 2000060u;
                                break;

                            default:
                                ASSERT(false);
                                break;
                        }
                        break;

                    default:
                        ASSERT(false);
                        break;
                }
            }
            else if ((0 <= row) && (row < numArray.Length))
            {
                wID = numArray[row];
            }
            if (wID != 0)
            {
                string caption = _T("");
                caption = this.LoadString((GXW3StringID) wID);
                this.m_mfcGuidanceEdit.SetWindowText(caption);
            }
        }

        /// <summary>
        /// Returns a style name, not a list. Row 4 always gets ComboAxis, so it can never be set to
        /// unselected. For rows 5–7, num counts the rows among 4–7 that are empty or unselected.
        /// The unselect list is offered while fewer than three are unselected, or when this row
        /// itself is unselected. Example: only row 6 selected gives num 3; row 6 gets ComboAxis, so
        /// the last selection cannot be cleared, while row 5 gets ComboAxisUnselect. Rows outside
        /// 4–7 return an empty name.
        /// </summary>
        protected void MakeComboList(int lRow, ref string szComboList)
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            szComboList = string.Empty;
            string strVal = _T("");
            if (4 == lRow)
            {
                szComboList = "ComboAxis";
            }
            else
            {
                strVal = this.LoadString(GXW3StringID.IDS_STRING2000040);
                if ((4 <= lRow) && (7 >= lRow))
                {
                    int num = 0;
                    bool flag = false;
                    for (int i = 4; i <= 7; i++)
                    {
                        string text2 = _T("");
                        this.m_vsFlexGridn.GetText(i, 1, ref text2, false);
                        if ((text2.Compare(strVal) == 0) || text2.IsEmpty())
                        {
                            num++;
                            if (lRow == i)
                            {
                                flag = true;
                            }
                        }
                    }
                    if (((3 - num) > 0) || flag)
                    {
                        szComboList = "ComboAxisUnselect";
                    }
                    else
                    {
                        szComboList = "ComboAxis";
                    }
                }
            }
        }

        /// <summary>
        /// Builds a pipe-separated list for a ComboList, optionally headed by the unselected entry.
        /// Type 2 formats every ordered pair of distinct axes with IDS_STRING2000039 as the format:
        /// 2 axes give (1,2) and (2,1), and 4 axes give 12 entries. Type 4 formats one entry per
        /// axis, numbered from 1, with IDS_STRING2000038. Every entry, the last included, is
        /// followed by '|'.
        /// </summary>
        protected string GetAxisDataCombo(bool bUnselect)
        {
            string str = string.Empty;
            string text2 = _T("");
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            string str3 = this.LoadString(GXW3StringID.IDS_STRING2000040);
            if (bUnselect)
            {
                str = this.LoadString(GXW3StringID.IDS_STRING2000040);
                str = str + "|";
            }
            int num = this.m_lpgd2IntelliTraceData.GetPUnitAxisNum();
            switch (this.m_lpgd2IntelliTraceData.GetDataType())
            {
                case 2:
                    text2 = this.LoadString(GXW3StringID.IDS_STRING2000039);
                    for (int i = 0; i < num; i++)
                    {
                        for (int j = 0; j < num; j++)
                        {
                            if (i != j)
                            {
                                string text4 = _T("");
                                text4 = string.Format(NumberFormat.DefaultInfo, text2, new object[] { i + 1, j + 1 });
                                text4 = text4 + "|";
                                str = str + text4;
                            }
                        }
                    }
                    break;

                case 4:
                    text2 = this.LoadString(GXW3StringID.IDS_STRING2000038);
                    for (int k = 0; k < num; k++)
                    {
                        string text3 = _T("");
                        text3 = string.Format(NumberFormat.DefaultInfo, text2, new object[] { k + 1 });
                        text3 = text3 + "|";
                        str = str + text3;
                    }
                    break;

                default:
                    ASSERT(false);
                    break;
            }
            return str;
        }

        /// <summary>
        /// Only rows 0 and 3 have ranges. Text for which IsNumeric returns true is rejected
        /// outright. Otherwise int.TryParse runs, and a parse failure yields 0, which is below the
        /// lower bound of 1. Example: "300" fails the default distance range of 1 to 256 but passes
        /// 1 to 512 for PLC series 1.
        /// </summary>
        protected bool CheckEditRange(int lRow, string szEditText)
        {
            bool flag = false;
            TraceStr.ST_INTELLITRACE_CONDRANGE st_intellitrace_condrange = null;
            switch (lRow)
            {
                case 0:
                    st_intellitrace_condrange = this.m_stDistanceCondRange;
                    break;

                case 3:
                    st_intellitrace_condrange = this.m_stPointCondRange;
                    break;

                default:
                    ASSERT(false);
                    break;
            }
            if (!this.IsNumeric(szEditText))
            {
                int result = -1;
                int.TryParse(szEditText, out result);
                if ((st_intellitrace_condrange.nStartValue <= result) && (st_intellitrace_condrange.nEndValue >= result))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// True when row 2's text equals the string for IDS_STRING2000037. This decides whether row
        /// 3 is editable, validated and used on OK.
        /// </summary>
        protected bool IsPointEndCnd()
        {
            bool flag = false;
            string szMessage = _T("");
            string szText = _T("");
            szMessage = this.LoadString(GXW3StringID.IDS_STRING2000037);
            this.m_vsFlexGridn.GetText(2, 1, ref szText, false);
            if (szText.Compare(szMessage) == 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Builds display texts for rows 4–7 from GetCondAxis(0..3), where 0 means unset. Type 2
        /// pairs axes 0/1 into the first output and axes 2/3 into the third, leaving the second and
        /// fourth outputs as passed in. If neither pair is complete, the first output defaults to
        /// the pair 1,2. Type 4 gives each axis its own text, and when all four are zero the first
        /// defaults to axis 1. Either way at least one row holds a selection after loading.
        /// </summary>
        protected void GetAxisTraceAxisStr(ref string szAxis1, ref string szAxis2, ref string szAxis3, ref string szAxis4)
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            string text = _T("");
            ushort a = this.m_lpgd2IntelliTraceData.GetCondAxis(0);
            ushort b = this.m_lpgd2IntelliTraceData.GetCondAxis(1);
            ushort c = this.m_lpgd2IntelliTraceData.GetCondAxis(2);
            ushort d = this.m_lpgd2IntelliTraceData.GetCondAxis(3);
            switch (this.m_lpgd2IntelliTraceData.GetDataType())
            {
                case 2:
                    text = this.LoadString(GXW3StringID.IDS_STRING2000039);
                    if ((a != 0) && (b != 0))
                    {
                        szAxis1 = string.Format(NumberFormat.DefaultInfo, text, new object[] { a, b });
                    }
                    else
                    {
                        szAxis1 = this.LoadString(GXW3StringID.IDS_STRING2000040);
                    }
                    if ((c != 0) && (d != 0))
                    {
                        szAxis3 = string.Format(NumberFormat.DefaultInfo, text, new object[] { c, d });
                    }
                    else
                    {
                        szAxis3 = this.LoadString(GXW3StringID.IDS_STRING2000040);
                    }
                    if (!((a != 0) && (b != 0)) && !((c != 0) && (d != 0)))
                    {
                        szAxis1 = string.Format(NumberFormat.DefaultInfo, text, new object[] { 1, 2 });
                    }
                    break;

                case 4:
                    text = this.LoadString(GXW3StringID.IDS_STRING2000038);
                    if (a != 0)
                    {
                        szAxis1 = string.Format(NumberFormat.DefaultInfo, text, new object[] { a });
                    }
                    else
                    {
                        szAxis1 = this.LoadString(GXW3StringID.IDS_STRING2000040);
                    }
                    if (b != 0)
                    {
                        szAxis2 = string.Format(NumberFormat.DefaultInfo, text, new object[] { b });
                    }
                    else
                    {
                        szAxis2 = this.LoadString(GXW3StringID.IDS_STRING2000040);
                    }
                    if (c != 0)
                    {
                        szAxis3 = string.Format(NumberFormat.DefaultInfo, text, new object[] { c });
                    }
                    else
                    {
                        szAxis3 = this.LoadString(GXW3StringID.IDS_STRING2000040);
                    }
                    if (d != 0)
                    {
                        szAxis4 = string.Format(NumberFormat.DefaultInfo, text, new object[] { d });
                    }
                    else
                    {
                        szAxis4 = this.LoadString(GXW3StringID.IDS_STRING2000040);
                    }
                    if ((a == 0) && ((b == 0) && ((c == 0) && (d == 0))))
                    {
                        szAxis1 = string.Format(NumberFormat.DefaultInfo, text, new object[] { 1 });
                    }
                    break;

                default:
                    ASSERT(false);
                    break;
            }
        }

        /// <summary>
        /// Reverse of GetAxisTraceAxisStr: reads rows 4–7 and returns axis numbers, with 0 for any
        /// row left empty or unselected.
        /// </summary>
        protected void GetAxisTraceAxisNo(ref ushort wAxis1, ref ushort wAxis2, ref ushort wAxis3, ref ushort wAxis4)
        {
            ASSERT(this.m_lpgd2IntelliTraceData != null);
            List<string> list = new List<string>();
            string strVal = _T("");
            string szAxis = _T("");
            string str3 = _T("");
            string szAxis1 = _T("");
            string szAxis2 = _T("");
            ushort[] numArray = new ushort[4];
            wAxis1 = 0;
            wAxis2 = 0;
            wAxis3 = 0;
            wAxis4 = 0;
            numArray[0] = wAxis1;
            numArray[1] = wAxis2;
            numArray[2] = wAxis3;
            numArray[3] = wAxis4;
            this.m_vsFlexGridn.GetText(4, 1, ref szAxis, false);
            list.Add(szAxis);
            this.m_vsFlexGridn.GetText(5, 1, ref str3, false);
            list.Add(str3);
            this.m_vsFlexGridn.GetText(6, 1, ref szAxis1, false);
            list.Add(szAxis1);
            this.m_vsFlexGridn.GetText(7, 1, ref szAxis2, false);
            list.Add(szAxis2);
            strVal = this.LoadString(GXW3StringID.IDS_STRING2000040);
            switch (this.m_lpgd2IntelliTraceData.GetDataType())
            {
                case 2:
                    {
                        // Type 2 uses rows 4 and 6 only. The first number of a pair is the single
                        // character taken by Mid at the offset obtained by parsing the
                        // IDS_STRING2000193 text as an integer. The second number is the last
                        // character.
                        if ((0 < szAxis.Length) && (szAxis.Compare(strVal) != 0))
                        {
                            string s = _T("");
                            int num = 0;
                            s = this.LoadString(GXW3StringID.IDS_STRING2000193);
                            num = 0;
                            int.TryParse(s, out num);
                            numArray[0] = 0;
                            ushort.TryParse(szAxis.Mid(num, 1), out numArray[0]);
                            numArray[1] = 0;
                            ushort.TryParse(szAxis.Substring(szAxis.Length - 1), out numArray[1]);
                        }
                        if ((0 >= szAxis1.Length) || (szAxis1.Compare(strVal) == 0))
                        {
                            break;
                        }
                        string text3 = _T("");
                        int num2 = 0;
                        text3 = this.LoadString(GXW3StringID.IDS_STRING2000193);
                        num2 = 0;
                        int.TryParse(text3, out num2);
                        numArray[2] = 0;
                        ushort.TryParse(szAxis1.Mid(num2, 1), out numArray[2]);
                        numArray[3] = 0;
                        ushort.TryParse(szAxis1.Substring(szAxis1.Length - 1), out numArray[3]);
                        break;
                    }
                case 4:
                    {
                        // Type 4 takes the last character of each selected row as that row's axis
                        // number.
                        for (int i = 0; i < 4; i++)
                        {
                            string text2 = list[i];
                            if ((0 < text2.Length) && (text2.Compare(strVal) != 0))
                            {
                                numArray[i] = 0;
                                ushort.TryParse(text2.Substring(text2.Length - 1), out numArray[i]);
                            }
                        }
                        break;
                    }
                default:
                    ASSERT(false);
                    break;
            }
            wAxis1 = numArray[0];
            wAxis2 = numArray[1];
            wAxis3 = numArray[2];
            wAxis4 = numArray[3];
        }

        /// <summary>
        /// Blocks editing of row 3's value unless the end condition is the point condition.
        /// </summary>
        protected void BeforeEditVsflexgridn(object sender, RowColEventArgs e)
        {
            if (((1 == e.Col) && (e.Row == 3)) && !this.IsPointEndCnd())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Acts only when Enter or Tab ended the edit. It searches from the row after the current
        /// one through GetNextRow and keeps the same column.
        /// </summary>
        protected void AfterEditVsflexgridn(object sender, RowColEventArgs e)
        {
            int row = 0;
            int col = 0;
            int num5 = 0;
            if (this.m_bAfterEditEnterKeyPress || this.m_bAfterEditTabKeyPress)
            {
                this.m_bAfterEditEnterKeyPress = false;
                this.m_bAfterEditTabKeyPress = false;
                this.m_vsFlexGridn.GetCurrentCell(ref row, ref col);
                num5 = row + 1;
                num5 = this.GetNextRow(num5);
                this.m_vsFlexGridn.SetCurrentCell(num5, col);
            }
        }

        /// <summary>
        /// Key codes 13, 27 and 9 are Enter, Escape and Tab. The flags set here are read by
        /// AfterEditVsflexgridn.
        /// </summary>
        protected void KeyDownEditVsflexgridn(object sender, KeyEditEventArgs e)
        {
            short num3 = (short) e.KeyCode;
            if (num3 != 13)
            {
                if (num3 == 0x1b)
                {
                    this.m_bAfterEditEnterKeyPress = false;
                    this.m_bAfterEditTabKeyPress = false;
                    return;
                }
                if (num3 == 9)
                {
                    this.m_bAfterEditEnterKeyPress = false;
                    this.m_bAfterEditTabKeyPress = true;
                    return;
                }
                this.m_bAfterEditEnterKeyPress = false;
                this.m_bAfterEditTabKeyPress = false;
            }
            else
            {
                this.m_bAfterEditEnterKeyPress = true;
                this.m_bAfterEditTabKeyPress = false;
            }
        }

        /// <summary>
        /// Bound to Deactivate, not Activate: it ends any open cell edit when the form loses
        /// activation.
        /// </summary>
        private void OnActivate(object sender, EventArgs e)
        {
            this.m_vsFlexGridn.FinishEditing();
        }

        protected void ValidateEditVsflexgridn(object sender, ValidateEditEventArgs e)
        {
            Control activeControl = base.ActiveControl;
        }

        /// <summary>
        /// Handles SetupEditor. Column 0 is never edited. Rows 4–7 are restyled just before the
        /// editor opens so that the list matches the current selections. Row 3 is refused unless
        /// the end condition is the point condition.
        /// </summary>
        protected void StartEditVsflexgridn(object sender, RowColEventArgs e)
        {
            int row = e.Row;
            int col = e.Col;
            if (1 != col)
            {
                e.Cancel = true;
            }
            else
            {
                string szComboList = _T("");
                switch (row)
                {
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        this.MakeComboList(row, ref szComboList);
                        if (szComboList.IsEmpty())
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            CellRange range = this.m_vsFlexGridn.GetCellRange(e.Row, e.Col);
                            range.Style = this.m_vsFlexGridn.Styles[szComboList];
                        }
                        break;

                    case 3:
                        if (!this.IsPointEndCnd())
                        {
                            e.Cancel = true;
                            this.m_vsFlexGridn.FinishEditing();
                        }
                        break;

                    case 0:
                    case 1:
                    case 2:
                        break;

                    default:
                        ASSERT(false);
                        break;
                }
            }
        }

        protected void AfterSelChangeVsflexgridn(object sender, RangeEventArgs e)
        {
            this.UpdateGuidance();
        }

        /// <summary>
        /// CheckKeyPressEdit receives 0 as its first argument. If it clears the character to '\0',
        /// the keystroke is marked handled and never reaches the editor.
        /// </summary>
        protected void KeyPressEditVsflexgridn(object sender, KeyPressEditEventArgs e)
        {
            char chKey = e.KeyChar;
            this.m_vsFlexGridn.CheckKeyPressEdit(0, ref chKey);
            if (chKey == '\0')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Revalidates after any change in the value column, except while InitSettings is filling
        /// the grid.
        /// </summary>
        protected void CellChangedVsflexgridn(object sender, RowColEventArgs e)
        {
            if ((e.Col != 0) && !this.m_bInit)
            {
                int lplInvalidRow = 0;
                this.CheckValid(ref lplInvalidRow);
            }
        }

        /// <summary>
        /// Returns true when Find locates '-' searching from index 1. CheckEditRange treats a true
        /// result as a rejection.
        /// </summary>
        protected bool IsNumeric(string szValue)
        {
            bool flag = false;
            if (-1 != szValue.Find("-", 1))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Restyles the value cell on entry to rows 4–7 so that the drop-down button opens the
        /// correct list before any edit starts.
        /// </summary>
        private void m_vsFlexGridn_EnterCell(object sender, EventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;
            if (1 == grid.Col && 4 <= grid.Row && 7 >= grid.Row)
            {
                string style = string.Empty;
                this.MakeComboList(grid.Row, ref style);
                CellRange range = this.m_vsFlexGridn.GetCellRange(grid.Row, 1);
                range.Style = this.m_vsFlexGridn.Styles[style];
            }
        }

        /// <summary>
        /// Searches forward from nowRow for a VISIBLE row, wraps around to row 0, and returns
        /// nowRow if no row is visible. Example for type 2: Enter on row 4 gives nowRow 5, which is
        /// hidden, so row 6 is returned. Enter on row 6 finds 7 hidden, wraps, skips hidden row 0
        /// and returns 1. Enter on row 7 passes 8, so the search starts at row 0.
        /// </summary>
        private int GetNextRow(int nowRow)
        {
            for (int i = nowRow; i < m_iCellStatus.Length; i++)
            {
                if (m_iCellStatus[i] == INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_VISIBLE)
                {
                    return i;
                }
            }
            for (int j = 0; j < nowRow; j++)
            {
                if (m_iCellStatus[j] == INTELLITRACE_CONDROW_STATUS.INTELLITRACE_CONDROW_STS_VISIBLE)
                {
                    return j;
                }
            }

            return nowRow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load to OnInitDialog, Deactivate to OnActivate and SetupEditor to
        /// StartEditVsflexgridn. The Cancel button is the form's CancelButton with
        /// DialogResult.Cancel, so it closes the form without running the OK path.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TraceSetConditionDlg));
            this.m_StExpression = new GroupBox();
            this.m_mfcGuidanceEdit = new TextBox();
            this.m_ButtonOK = new Button();
            this.m_ButtonCancel = new Button();
            this.m_vsFlexGridn = new TraceBaseGridn();
            this.m_StExpression.SuspendLayout();
            this.m_vsFlexGridn.BeginInit();
            base.SuspendLayout();
            this.m_StExpression.Controls.Add(this.m_mfcGuidanceEdit);
            this.m_StExpression.Location = new Point(12, 170);
            this.m_StExpression.Name = "m_StExpression";
            this.m_StExpression.Size = new Size(310, 0x44);
            this.m_StExpression.TabIndex = 3;
            this.m_StExpression.TabStop = false;
            this.m_mfcGuidanceEdit.BorderStyle = BorderStyle.None;
            this.m_mfcGuidanceEdit.Location = new Point(13, 0x13);
            this.m_mfcGuidanceEdit.Multiline = true;
            this.m_mfcGuidanceEdit.Name = "m_mfcGuidanceEdit";
            this.m_mfcGuidanceEdit.ReadOnly = true;
            this.m_mfcGuidanceEdit.ScrollBars = ScrollBars.Vertical;
            this.m_mfcGuidanceEdit.Size = new Size(0x123, 0x2b);
            this.m_mfcGuidanceEdit.TabIndex = 0;
            this.m_mfcGuidanceEdit.TabStop = false;
            this.m_ButtonOK.Location = new Point(0xa9, 0xf3);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new Size(0x4b, 0x17);
            this.m_ButtonOK.TabIndex = 0;
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new EventHandler(this.OnBnClickedOk);
            this.m_ButtonCancel.DialogResult = DialogResult.Cancel;
            this.m_ButtonCancel.Location = new Point(0xf6, 0xf3);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new Size(0x4b, 0x17);
            this.m_ButtonCancel.TabIndex = 1;
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new EventHandler(this.OnBnClickedCancel);
            this.m_vsFlexGridn.AllowResizing = AllowResizingEnum.ColumnsUniform;
            this.m_vsFlexGridn.ColumnInfo = resources.GetString("m_vsFlexGridn.ColumnInfo");
            this.m_vsFlexGridn.ExtendLastCol = true;
            this.m_vsFlexGridn.Font = new Font("MS UI Gothic", 9f);
            this.m_vsFlexGridn.Location = new Point(12, 13);
            this.m_vsFlexGridn.Name = "m_vsFlexGridn";
            this.m_vsFlexGridn.Rows.DefaultSize = 0x12;
            this.m_vsFlexGridn.SelectionMode = SelectionModeEnum.Cell;
            this.m_vsFlexGridn.ShowSortPosition = ShowSortPositionEnum.None;
            this.m_vsFlexGridn.Size = new Size(310, 0x97);
            this.m_vsFlexGridn.StyleInfo = resources.GetString("m_vsFlexGridn.StyleInfo");
            this.m_vsFlexGridn.TabIndex = 2;
            this.m_vsFlexGridn.AfterSelChange += new RangeEventHandler(this.AfterSelChangeVsflexgridn);
            this.m_vsFlexGridn.EnterCell += new EventHandler(this.m_vsFlexGridn_EnterCell);
            this.m_vsFlexGridn.BeforeEdit += new RowColEventHandler(this.BeforeEditVsflexgridn);
            this.m_vsFlexGridn.AfterEdit += new RowColEventHandler(this.AfterEditVsflexgridn);
            this.m_vsFlexGridn.SetupEditor += new RowColEventHandler(this.StartEditVsflexgridn);
            this.m_vsFlexGridn.ValidateEdit += new ValidateEditEventHandler(this.ValidateEditVsflexgridn);
            this.m_vsFlexGridn.KeyDownEdit += new KeyEditEventHandler(this.KeyDownEditVsflexgridn);
            this.m_vsFlexGridn.KeyPressEdit += new KeyPressEditEventHandler(this.KeyPressEditVsflexgridn);
            this.m_vsFlexGridn.CellChanged += new RowColEventHandler(this.CellChangedVsflexgridn);
            base.AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = this.m_ButtonCancel;
            base.ClientSize = new Size(0x14e, 0x10f);
            base.Controls.Add(this.m_ButtonCancel);
            base.Controls.Add(this.m_ButtonOK);
            base.Controls.Add(this.m_StExpression);
            base.Controls.Add(this.m_vsFlexGridn);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TraceSetConditionDlg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.OnInitDialog);
            base.Disposed += new EventHandler(this.TraceSetConditionDlg_Dispose);
            base.StartPosition = FormStartPosition.CenterParent;
            base.Deactivate += new EventHandler(this.OnActivate);
            this.m_StExpression.ResumeLayout(false);
            this.m_StExpression.PerformLayout();
            this.m_vsFlexGridn.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Column indices: 0 holds titles and 1 holds values.
        /// </summary>
        private enum INTELLITRACE_CONDCOL
        {
            INTELLITRACE_CONDCOL_TITLE,
            INTELLITRACE_CONDCOL_VALUE,
            INTELLITRACE_CONDCOL_MAX
        }

        /// <summary>
        /// Row indices, which the code uses as literals throughout. MAX equals 8, matching the row
        /// count and the length of m_iCellStatus.
        /// </summary>
        private enum INTELLITRACE_CONDROW
        {
            INTELLITRACE_CONDROW_DISTANCE,
            INTELLITRACE_CONDROW_START,
            INTELLITRACE_CONDROW_END,
            INTELLITRACE_CONDROW_POINT,
            INTELLITRACE_CONDROW_DATA1,
            INTELLITRACE_CONDROW_DATA2,
            INTELLITRACE_CONDROW_DATA3,
            INTELLITRACE_CONDROW_DATA4,
            INTELLITRACE_CONDROW_MAX
        }

        /// <summary>
        /// Per-row navigation status. Only VISIBLE rows are targets for GetNextRow; HIDE is set for
        /// rows hidden in data type 2, and READONLY is set for row 3 when it is not in use.
        /// </summary>
        private enum INTELLITRACE_CONDROW_STATUS
        {
            INTELLITRACE_CONDROW_STS_VISIBLE,
            INTELLITRACE_CONDROW_STS_HIDE,
            INTELLITRACE_CONDROW_STS_READONLY
        }
    }
}
