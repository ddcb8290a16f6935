/*
 * Hosts a cam profile graph inside a group box and draws its axis labels, unit captions, zoom
 * combos, scroll bars and graph-type check boxes around it, and opens a point data dialog built
 * from the profile table. The host constructs the control, calls Initialize once handles exist,
 * then SetParentHandle, SetDataAccessor and SetInitFlg, and afterwards SetYScale and SetXScale.
 * Those two setters write the text of three label arrays, GraphScaleUpdate sets their positions
 * and visibility from the graph size and scroll bar state, and GraphGB_Paint draws them. Zoom
 * changes from the combos, the mouse wheel and the reset button all meet in RatioCmboChanged,
 * while mouse and focus events are posted to the parent window.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Managed;
using ProfileDataCalculator = Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// Label text, label positions and zoom ratios are fields shared between the public setters and
    /// the event handlers; any change that alters the graph size or scroll bar visibility must be
    /// followed by GraphScaleUpdate so that label positions and scroll ranges match the graph.
    /// </summary>
    public class ProfileDataGraph : UserControl
    {
        /// <summary>
        /// The string table is shared by every instance.
        /// </summary>
        private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        // グラフ表示倍率デフォルト値（プルダウン最小値と同じ）
        private const int GRAPH_DEFAULT_RATIO = 100;
        /// <summary>
        /// Also the step between combo items: ControlInit lists multiples of this value, and
        /// OnMouseWheel turns a ratio into an item index by dividing by it.
        /// </summary>
        private const int GRAPH_MIN_RATIO = 100;
        /// <summary>
        /// A ratio above this is rejected by RatioCmboChanged and CheckCombBox, which then leave
        /// the current ratio unchanged.
        /// </summary>
        private const int GRAPH_MAX_RATIO = 1000;

        // スケール制御定数
        private const int WND_LEFT_MARGIN           = 80;   // 左余白(倍率指定制御との高さ調整を含む)
        /// <summary>
        /// Together with WND_LEFT_MARGIN this is taken off the group box width to size the graph: a
        /// 931-pixel group gives 931 - 80 - 10 = 841 pixels before any vertical scroll bar is
        /// removed.
        /// </summary>
        private const int WND_RIGHT_MARGIN          = 10;   // 右余白
        /// <summary>
        /// Taken off the group box height below the graph, which leaves room for the X labels and
        /// the X unit caption.
        /// </summary>
        private const int WND_BOTTOM_MARGIN         = 40;   // 下余白
        private const int WND_TOP_MARGIN            = 5;    // 上余白(水平スクロールバーとの高さ調整を含む)

        private const int GRAPH_SCALE_LEFT_MARGIN   = 10;   // スケール表示位置の微調整
        private const int GRAPH_SCALE_TOP_MARGIN    = 15;   // スケール倍率表示位置の微調整          

        /// <summary>
        /// Ten items, so the zoom combos list 100 to 1000 in steps of GRAPH_MIN_RATIO.
        /// </summary>
        private const int GRAPH_SCALE_MAX_LENGTH    = 10;   // グラフスケールの目盛り数

        /// <summary>
        /// Subtracted from the graph height when placing the ZERO and MIN Y labels, so MIN sits
        /// this many pixels above the graph's bottom edge.
        /// </summary>
        private const int GRAPH_MARGIN_TOP          = 21;   // グラフ上のマージン(非表示時を合わせる)
        private const int GRAPH_MARGIN_LEFT         =  5;   // グラフの左右に対する余白

        /// <summary>
        /// Added to the ZERO Y label and to the X label row, moving both down by this many pixels.
        /// </summary>
        private const int GRAPH_FIX3D_HEIGHT        =  5;   // HScrollBarとBorderが重なる場合はグラフ高さ調整

        /// <summary>
        /// Four characters, enough for the largest ratio of 1000.
        /// </summary>
        private const int COMB_BOX_MAX_TEXT_LENGTH  =  4;   // Comboボックスの最大入力桁数

        /// <summary>
        /// Used as the unit caption height only while the Y unit text is empty; otherwise the
        /// measured text height is used.
        /// </summary>
        private const int SCALE_TEXT_HEIGHT         = 15;

        /// <summary>
        /// Width of each X label rectangle in GraphGB_Paint; quarter labels are shifted left by
        /// half of it and the MAX label rectangle ends at the graph's right edge.
        /// </summary>
        private const int SCALE_XTEXT_WIDTH         = 100;
        /// <summary>
        /// Width of each Y label rectangle, and also the width SetYScale shortens the Y unit text
        /// to.
        /// </summary>
        private const int SCALE_YTEXT_WIDTH         = 84;
        private const int SCALE_YTEXT_LEFT          =  2;

        /// <summary>
        /// Width of the X unit caption rectangle, which is placed so that it ends at the graph's
        /// right edge.
        /// </summary>
        private const int SCALE_XUNIT_WIDTH         = 400;

        // 親ウィンドウへ通知するメッセージ
        private const int WM_GRAPH_MOUSEDOWN        = 0x0407;
        /// <summary>
        /// Both messages are posted to m_parentHandle with zero wParam and lParam, so the parent
        /// learns only which event happened.
        /// </summary>
        private const int WM_SUBWINDOW_GOTFOCUS     = 0x0412;

        // マウスホイール1回あたりのスクロール量
        private const int WHEEL_SCROLL_STEP         = 12;

        // 表示倍率
        private int m_iHRatio;
        /// <summary>
        /// Percent values, 100 being the unzoomed view; they set the scroll bar ranges in
        /// GraphScaleUpdate and are passed to GraphControl.SetDisplayRatio, and only
        /// RatioCmboChanged changes them.
        /// </summary>
        private int m_iVRatio;

        /// <summary>
        /// Stays false while the constructor fills and selects the combo items, so those selection
        /// events change nothing.
        /// </summary>
        private bool m_bInitFlg;
        /// <summary>
        /// Set and cleared only by key events of GraphControl, so it follows the Ctrl key only
        /// while the graph has focus; OnMouseWheel reads it to choose between zooming and
        /// scrolling.
        /// </summary>
        private bool m_bIsCtrlKeyDown;

        /// <summary>
        /// Null until SetDataAccessor; SetXScale, SetYScale with a positive stroke, the point data
        /// dialog and MakeSectionPointData all read it, so they need that call first.
        /// </summary>
        DataAccessor m_dataAccessor;

        /// <summary>
        /// Refilled from the data accessor each time the point data dialog opens;
        /// MakeSectionPointData reads its output unit, so that fill must come first.
        /// </summary>
        ProfileInOutUnit m_InOutUnit;

        // カムグラフ表示グラフ
        private struct SHOW_LABEL_STRUCT
        {
            /// <summary>
            /// Looked up in the string table on every paint and hit test, which is why
            /// SetStrokeText only needs a refresh to show the new label.
            /// </summary>
            public GXW3StringID resID;
            /// <summary>
            /// The label text and colour swatch are drawn to the right of this box, and hit testing
            /// starts at its right edge.
            /// </summary>
            public CheckBox ctrl;
            public Color color;

            public SHOW_LABEL_STRUCT(GXW3StringID resID, CheckBox ctrl, Color color)
            {
                this.resID = resID; this.ctrl = ctrl; this.color = color;
            }
        }

        // グラフスケールラベル
        private struct SCALE_LABEL_STRUCT
        {
            /// <summary>
            /// Filled by SetXScale and SetYScale and drawn by GraphGB_Paint.
            /// </summary>
            public string szText;
            /// <summary>
            /// Position in GraphGB client coordinates, set by GraphScaleUpdate.
            /// </summary>
            public int    x;
            public int    y;
            /// <summary>
            /// When false GraphGB_Paint skips the label; GraphScaleUpdate sets it from scroll bar
            /// visibility.
            /// </summary>
            public bool   isViaible;
        }

        // Uスケールラベル配列 [単位Y, 単位X]
        private enum U_SCALE { Y, X, COUNT };
        // Xスケールラベル配列 [最小値, リスト配置場所1/4, リスト配置場所1/2, リスト配置場所3/4, 最大値]
        private enum X_SCALE { MIN, XQTR1, XQTR2, XQTR3, MAX, COUNT };
        // Yスケールラベル配列 [最大値, ゼロ位置, 最小値]
        private enum Y_SCALE { MAX, ZERO, MIN, COUNT };

        // Yスケールラベル配列
        private SCALE_LABEL_STRUCT[] m_YScaleAry;
        // Xスケールラベル配列
        private SCALE_LABEL_STRUCT[] m_XScaleAry;
        // Uスケールラベル配列
        private SCALE_LABEL_STRUCT[] m_UScaleAry;

        // カムグラフ表示グラフ配列
        private SHOW_LABEL_STRUCT[] m_ShowAry;

        // ツリービューで選択しているIDを格納する
        private ulong m_ullTreeViewID;

        /// <summary>
        /// Set by the reset button so that RatioCmboChanged ignores index changes until
        /// bResetFinish is also set; both flags are cleared once a valid vertical ratio is read.
        /// </summary>
        public bool bHVRatioBtnClick = false;
        public bool bResetFinish = false;

        private System.ComponentModel.IContainer components;
        private GroupBox GraphGB;
        private GroupBox ShowGraphGB;
        private CheckBox ChkJerk;
        private CheckBox ChkAcc;
        private CheckBox ChkVel;
        private CheckBox ChkStroke;
        private GroupBox GBPointData;
        private ButtonEx BtnPointData;
        /// <summary>
        /// Its window handle goes to GraphControl in Initialize; GraphScaleUpdate sizes it and sets
        /// its range, and OnMouseWheel scrolls it.
        /// </summary>
        private VScrollBar VScrBar;
        /// <summary>
        /// Built with the iMaxLine passed to the constructor.
        /// </summary>
        private CamGraphControl GraphControl;
        private HScrollBar HScrBar;
        private GroupBox EnlargeScaleGB;
        /// <summary>
        /// Zoom combos whose text is parsed as a whole percentage; their items are added in
        /// ControlInit.
        /// </summary>
        private CamWndCombox CmbVert;
        protected ButtonEx BtnResetScale;
        private Label VertLB;
        private CamWndCombox CmbHorz;
        private Label HorzLB;
        private Label VertUnitLB;
        private Label HorzUnitLB;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProfileDataGraph(int iProfileType, int iMaxLine = -1)
        {
            // Set first so the point data dialog always gets the caller's type; the field
            // initializer value of -1 is overwritten here.
            m_iProfileType = iProfileType;

            // 表示倍率
            m_iHRatio = GRAPH_DEFAULT_RATIO;
            m_iVRatio = GRAPH_DEFAULT_RATIO;

            m_bInitFlg = false;

            m_dataAccessor = null;

            // Kept for the life of the control and refilled in BtnPointData_Click.
            m_InOutUnit = new ProfileInOutUnit();

            // Xスケール配列確保
            this.m_XScaleAry = new SCALE_LABEL_STRUCT[(int)X_SCALE.COUNT];
            // Every label starts visible; GraphScaleUpdate later hides some X and Y labels while a
            // scroll bar is shown.
            for (int iScaleCnt = 0; iScaleCnt < m_XScaleAry.Count(); iScaleCnt++)
            {
                m_XScaleAry[iScaleCnt].isViaible = true;
            }
            // Yスケール配列確保
            this.m_YScaleAry = new SCALE_LABEL_STRUCT[(int)Y_SCALE.COUNT];
            for (int iScaleCnt = 0; iScaleCnt < m_YScaleAry.Count(); iScaleCnt++)
            {
                m_YScaleAry[iScaleCnt].isViaible = true;
            }
            // Uスケール配列確保
            this.m_UScaleAry = new SCALE_LABEL_STRUCT[(int)U_SCALE.COUNT];
            for (int iScaleCnt = 0; iScaleCnt < m_UScaleAry.Count(); iScaleCnt++)
            {
                m_UScaleAry[iScaleCnt].isViaible = true;
            }

            // 再描画します
            InitializeComponent(iMaxLine);

            // Runs after InitializeComponent because it needs the combos; selecting index 0 there
            // raises SelectedIndexChanged, which returns early since m_bInitFlg is still false.
            ControlInit();

            // カムグラフ表示Graph
            m_ShowAry = new SHOW_LABEL_STRUCT[] {
				new SHOW_LABEL_STRUCT(GXW3StringID.PROFILEDATA_STR_STROKE, ChkStroke, Color.Blue),
				new SHOW_LABEL_STRUCT(GXW3StringID.PROFILEDATA_STR_SPEED,  ChkVel,    Color.Green),
				new SHOW_LABEL_STRUCT(GXW3StringID.PROFILEDATA_STR_ACC,    ChkAcc,    Color.Red),
				new SHOW_LABEL_STRUCT(GXW3StringID.PROFILEDATA_STR_JERK,   ChkJerk,   Color.Fuchsia),
			};

            // Runs last because it measures and replaces the texts of controls that must already
            // exist, then chains the zoom row left to right.
            CSVControlName();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ProfileDataGraph()
        { }

        /// <summary>
        /// The tree ID is kept for the point data dialog caption; the default 0 leaves that caption
        /// unchanged.
        /// </summary>
        public void Initialize(ulong ullTreeViewID = 0)
        {
            // ツリービューで選択しているIDを格納する
            m_ullTreeViewID = ullTreeViewID;

            GraphControl.Initialize();

            // The handles exist only after controls are created, so this must run after
            // construction.
            GraphControl.SetScrBarHandle(VScrBar.Handle, HScrBar.Handle);
        }

        // グラフ再描画
        public void UpdateGraph()
        {
            // Refresh invalidates and redraws the graph at once rather than waiting for the next
            // paint cycle.
            GraphControl.Refresh();
        }

        public void IsDrawFrame(bool isDrawFrame)
        {
            GraphControl.IsDrawFrame(isDrawFrame);
        }

        public void IsDrawGraph(bool isDrawGraph)
        {
            GraphControl.IsDrawGraph(isDrawGraph);
        }

        public void IsBackColorHightLight(bool bValue)
        {
            GraphControl.IsBackColorHightLight(bValue);
        }

        public void SetStrokeText(GXW3StringID resId)
        {
            // Index 0 is the stroke entry, and the refresh repaints its label.
            m_ShowAry[0].resID = resId;
            ShowGraphGB.Refresh();
        }

        // 曲線軸制御モードを設定
        public void SetFreeSplineMode(int iFreeSplineMode)
        {
            GraphControl.SetFreeSplineMode(iFreeSplineMode);
        }

        // ポイント表示モードを設定
        public void SetPointMode(int iPointMode)
        {
            GraphControl.SetPointMode(iPointMode);
        }

        public void SetPointDataBtnStatus(bool isVisible, bool isEnable)
        {
            // GraphScaleUpdate places the zoom group using GBPointData's width even while it is
            // hidden.
            GBPointData.Visible  = isVisible;
            BtnPointData.Enabled = isEnable;
        }

        public void SetParentHandle(IntPtr handle)
        {
            GraphControl.SetParentHandle(handle);
            // Kept for PostMessage; it is IntPtr.Zero until this call.
            m_parentHandle = handle;
        }

        public void SetLimitBarVisible(bool value)
        {
            GraphControl.SetLimitBarVisible(value);
        }

        public void SetDataAccessor(DataAccessor dataAccessor)
        {
            // The same accessor goes to GraphControl and is kept here for the scale setters and
            // the point data dialog.
            GraphControl.SetDataAccessor(dataAccessor);
            m_dataAccessor = dataAccessor;
        }

        // INS-AN_CAM_Kosei-Modori-対応 ブランチからのキャリーオーバー
        public void SetHighlight(int iNo)
        {
            GraphControl.SetHighlight(iNo);
        }

        public void SetInitFlg()
        {
            // GraphControl is told first, then the flag lets RatioCmbbox_SelectedChanged act on
            // selection changes.
            GraphControl.SetInitFlg();
            this.m_bInitFlg = true;    // 初期化完了フラグ
        }

        /// <summary>
        /// Y軸リスケール
        /// <param name="szUnit">-1センドストローク単位</param>
        /// <param name="dStroke">ストローク</param>
        /// </summary>
        public void SetYScale(string szUnit, double dStroke)
        {
            string szYunit      = string.Empty;

            // The stroke is rounded down only when it is positive. A zero or negative stroke is
            // shown exactly as given.
            if (dStroke >= 1e-10)
            {
                // INS-HM_CAM_ホイール倍率モード変更対応 ブランチからのキャリーオーバー
                ProfileInOutUnit Profile1InOutUnit = new ProfileInOutUnit();
                string szWork = string.Empty;
                // 2013/09/06 STARTS ストローク切り下げ時の桁数修正対応
                double dOutStroke = 0.0;
                // プロファイルのストローク小数点以下桁数を取得する
                ushort wOutStrokeDecimal = 0;
                // Only the decimal count is used; dOutStroke and szWork are filled but not read.
                m_dataAccessor.GetStrokeValue(ref dOutStroke, ref wOutStrokeDecimal, ref szWork);
                // ストローク小数点以下桁数を調整する
                int iDummy = 0;
                int iCount = 0;
                // Only iCount feeds the digit cap below; iDummy is not read.
                profileDataMngNumString.GetNumberLength(dStroke, ref iCount, ref iDummy);
                // The digit count is capped at 11 in total, so a 5-digit integer part leaves at
                // most 6 decimals.
                if ((iCount + wOutStrokeDecimal) > 11)
                {
                    // 整数部＋小数部が12桁以上になる場合は、小数部を調整する
                    wOutStrokeDecimal = (ushort)(11 - iCount);
                }

                Profile1InOutUnit.GetFromat(wOutStrokeDecimal);
                // The stroke is replaced by RoundDown's result at the capped number of decimals
                // before it becomes label text.
                dStroke = profileDataMngDouble.RoundDown(dStroke, wOutStrokeDecimal);
                // 2013/09/06 ENDS
            }

            // The Y axis is symmetric: a stroke of 50 gives labels 50, 0 and -50. ToString uses
            // the current culture's number format.
            m_YScaleAry[(int)Y_SCALE.MAX].szText = dStroke.ToString();
            m_YScaleAry[(int)Y_SCALE.ZERO].szText = 0.0.ToString();
            m_YScaleAry[(int)Y_SCALE.MIN].szText = (-dStroke).ToString();

            szYunit = String.Empty;
            // An empty unit stays empty so no caption text is drawn; otherwise the unit goes
            // through the resource format string.
            szYunit = ("" == szUnit) ? szUnit :
                    String.Format(m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_COORDINATE_UNITFORMAT), szUnit);
            
            if ("" != szYunit)
            {
                // Shortened to the 84-pixel Y label width, with the resource leader string as the
                // ellipsis.
                szYunit = profileDataMngNumString.GetEllipsisText(
                    this.Font, SCALE_YTEXT_WIDTH, szYunit,
                    m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_2DOTLEADER));
            }
            // The caption's measured height sets the graph height in GraphScaleUpdate, so the
            // layout call must follow this assignment.
            m_UScaleAry[(int)U_SCALE.Y].szText = szYunit;

            GraphScaleUpdate();

            this.GraphGB.Refresh();
        }
    
        /// <summary>
        /// X軸設定
        /// <param name="szUnit">-1センドストローク単位</param>
        /// <param name="d1Cycle">プロファイル1周値</param>
        /// <param name="dStartPoint">プロファイル開始点位置</param>
        /// </summary>
        public void SetXScale(string szUnit, double d1Cycle, double dStartPoint)
        {
            double dFinish = 0;
            double dQtrDiff = 0;

            // A start point of 0 ends the axis at one full cycle. Any other start wraps around, so
            // the axis ends where it began.
            dFinish = ((0 == dStartPoint) ? d1Cycle : dStartPoint);
            // Distance between quarter marks: a 360 cycle starting at 0 gives 90, 180 and 270,
            // with 360 as the end label.
            dQtrDiff = d1Cycle / 4.0;

            // INS-HM_CAM_ホイール倍率モード変更対応 ブランチからのキャリーオーバー
            ProfileInOutUnit Profile1InOutUnit = new ProfileInOutUnit();
            string szWork = string.Empty;
            // 2013/09/06 STARTS XスケールによるLimitBar対応
            double d1CycleWork = 0;
            // プロファイルの1周小数点以下桁数を取得する
            ushort wDecimal = 0;
            // As in SetYScale, only the decimal count is used from this call.
            m_dataAccessor.Get1CycleValue(ref d1CycleWork, ref wDecimal, ref szWork);
            // 1周小数点以下桁数を調整する
            int iDummy = 0;
            int iCount = 0;
            profileDataMngNumString.GetNumberLength(d1Cycle, ref iCount, ref iDummy);
            // The same cap applies on the X axis but at 15 digits. Example: a 10-digit cycle keeps
            // at most 5 decimals.
            if ((iCount + wDecimal) > 15)
            {
                // 整数部＋小数部が16桁以上になる場合は、小数部を調整する
                wDecimal = (ushort)(15 - iCount);
            }
            Profile1InOutUnit.GetFromat(wDecimal);
            // 2013/09/06 ENDS

            // カム条件指令単位追加対応 ブランチからのキャリーオーバー
            string szOutXUnit = "" == szUnit ? szUnit :
                String.Format(m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_COORDINATE_UNITFORMAT), szUnit);
            // Unlike the Y unit, this caption is not shortened; it is drawn in a 400-pixel
            // rectangle.
            m_UScaleAry[(int)U_SCALE.X].szText = szOutXUnit;               

            // The left label is the start point itself.
            m_XScaleAry[(int)X_SCALE.MIN].szText = dStartPoint.ToString();
            // Each quarter mark past one cycle wraps back by one cycle. Example: cycle 360 with
            // start 270 gives 0, 90, 180 at the quarters and 270 at the end. A value exactly equal
            // to the cycle is not wrapped.
            m_XScaleAry[(int)X_SCALE.XQTR1].szText = (dStartPoint + (dQtrDiff * 1)) > d1Cycle ? (dStartPoint + (dQtrDiff * 1) - d1Cycle).ToString() : (dStartPoint + (dQtrDiff * 1)).ToString();
            m_XScaleAry[(int)X_SCALE.XQTR2].szText = (dStartPoint + (dQtrDiff * 2)) > d1Cycle ? (dStartPoint + (dQtrDiff * 2) - d1Cycle).ToString() : (dStartPoint + (dQtrDiff * 2)).ToString();
            m_XScaleAry[(int)X_SCALE.XQTR3].szText = (dStartPoint + (dQtrDiff * 3)) > d1Cycle ? (dStartPoint + (dQtrDiff * 3) - d1Cycle).ToString() : (dStartPoint + (dQtrDiff * 3)).ToString();
            m_XScaleAry[(int)X_SCALE.MAX].szText = dFinish.ToString();

            // No GraphScaleUpdate runs here: label positions from the last layout are kept and
            // only their text changes before the repaint.
            GraphControl.SetStartPos(dStartPoint);

            this.GraphGB.Refresh();
        }

        /// <summary>
        /// ReadOnlyボタンのステータスを変更
        /// </summary>
        public void SetGraphReadOnly()
        {
            GraphControl.SetReadOnly();
        }

        /// <summary>
        /// 初期化  
        /// </summary>
        private void ControlInit()
        {
            // The items run 100, 200 up to 1000, so item index = ratio / 100 - 1. The mouse wheel
            // code depends on this mapping.
            for (int iCounter = 1; iCounter <= GRAPH_SCALE_MAX_LENGTH; iCounter++)
            {
                // Items are plain numeric strings, so both a selected item and typed text are read
                // back with int.TryParse.
                CmbHorz.Items.Add(String.Format("{0}", iCounter * GRAPH_MIN_RATIO));
                CmbVert.Items.Add(String.Format("{0}", iCounter * GRAPH_MIN_RATIO));
            }

            // Index 0 is 100, matching GRAPH_DEFAULT_RATIO, so the combos and m_iHRatio and
            // m_iVRatio start in agreement.
            CmbHorz.SelectedIndex = 0;
            CmbVert.SelectedIndex = 0;

            CmbHorz.IsCheckNumber(true);
            CmbVert.IsCheckNumber(true);

            CmbHorz.dValMax = GRAPH_MAX_RATIO;
            CmbVert.dValMax = GRAPH_MAX_RATIO;

            CmbHorz.dValMin = GRAPH_MIN_RATIO;
            CmbVert.dValMin = GRAPH_MIN_RATIO;

            CmbHorz.MaxLength = COMB_BOX_MAX_TEXT_LENGTH;
            CmbVert.MaxLength = COMB_BOX_MAX_TEXT_LENGTH;
        }

        /// <summary>
        /// グラフ部コントロール再配置  
        /// </summary>
        private void GraphScaleUpdate()
        {
            // Called after a resize, a Y scale change and a zoom change. It sizes the graph from
            // the group box, places every label, then positions both scroll bars and sets their
            // ranges from the zoom ratios.
            int iGraphWidth = 0;
            int iGraphHeight = 0;
            // 2013/12/11 MOD STARTS 軸名称位置修正対応
            int iUScaleHeight = SCALE_TEXT_HEIGHT;
            SizeF LimitSizeF = new SizeF(0, 0);

            // Uスケール(左上単位表示)に文字列が入っている場合は、高さをもとに计算
            if ("" != m_UScaleAry[(int)U_SCALE.Y].szText)
            {
                // TextRenderer measures in pixels for the current font, so a taller font leaves a
                // shorter graph.
                LimitSizeF = TextRenderer.MeasureText(m_UScaleAry[(int)U_SCALE.Y].szText, this.Font);
                iUScaleHeight = (int)LimitSizeF.Height;
            }
            // 2013/12/11 MOD ENDS 軸名称位置修正対応

            // グループ位置
            this.EnlargeScaleGB.Left = this.GraphGB.Width - this.EnlargeScaleGB.Width - this.GBPointData.Width - 20;
            // The zoom group is right-aligned to leave room for the point data group plus 20
            // pixels, and the point data group follows 10 pixels after it. Example: a 931 group
            // with widths 345 and 90 puts them at 476 and 831.
            this.GBPointData.Left = this.EnlargeScaleGB.Left + this.EnlargeScaleGB.Width + 10;

            // グラフ描画部のサイズ設定
            iGraphWidth = this.GraphGB.Width - WND_LEFT_MARGIN - WND_RIGHT_MARGIN;
            // Example: 931 - 80 - 10 = 841, or 823 once an 18-pixel vertical bar is shown.
            if (VScrBar.Visible == true)
            {
                iGraphWidth -= VScrBar.Width;
            }
                   
            // INS_AN_CamM クランプ加速度・減速度の自動表示
            // カム加減速度表示範囲
            iGraphHeight = this.GraphGB.Height - (EnlargeScaleGB.Top + EnlargeScaleGB.Height) - WND_BOTTOM_MARGIN - iUScaleHeight;
            // Example: 365 - (15 + 44) - 40 - 15 = 251, or 230 with a 21-pixel horizontal bar.
            if (HScrBar.Visible == true)
            {
               iGraphHeight -= HScrBar.Height;
            }
            // Only the size changes; GraphControl keeps its designer position, from which every
            // label below is placed.
            this.GraphControl.Width = iGraphWidth;                            
            this.GraphControl.Height = iGraphHeight;

            // Yスケール表示部品位置の再配置
            if (VScrBar.Visible == true)
            {
                // While vertically zoomed, only the MAX Y label is drawn.
                m_YScaleAry[(int)Y_SCALE.ZERO].isViaible = false;
                m_YScaleAry[(int)Y_SCALE.MIN].isViaible = false;
            }
            else
            {
                m_YScaleAry[(int)Y_SCALE.ZERO].isViaible = true;
                m_YScaleAry[(int)Y_SCALE.MIN].isViaible = true;
            }

            // 単位の表示位置（左上）
            m_UScaleAry[(int)U_SCALE.Y].x = SCALE_YTEXT_LEFT;
            // Centres the Y unit caption on the graph's top edge: top 74 and height 15 give 67,
            // and the MAX label follows at 82.
            m_UScaleAry[(int)U_SCALE.Y].y = GraphControl.Top - (iUScaleHeight / 2);

            m_YScaleAry[(int)Y_SCALE.MAX].y = m_UScaleAry[(int)U_SCALE.Y].y + iUScaleHeight;
            // カム加減速表示制御
            m_YScaleAry[(int)Y_SCALE.ZERO].y = GraphControl.Top + ((GraphControl.Height - GRAPH_MARGIN_TOP) / 2) + GRAPH_FIX3D_HEIGHT;
            // Example with top 74 and height 174: ZERO at 74 + 153 / 2 + 5 = 155 and MIN at 74 +
            // 153 = 227.
            m_YScaleAry[(int)Y_SCALE.MIN].y = GraphControl.Top + GraphControl.Height - GRAPH_MARGIN_TOP;

            // 2013/12/11 MOD STARTS 軸名称位置修正対応
            m_YScaleAry[(int)Y_SCALE.MAX].x = SCALE_YTEXT_LEFT;
            m_YScaleAry[(int)Y_SCALE.ZERO].x = SCALE_YTEXT_LEFT;
            m_YScaleAry[(int)Y_SCALE.MIN].x = SCALE_YTEXT_LEFT;
            // 2013/12/11 MOD ENDS 軸名称位置修正対応

            // INS_AN_Cam_Kaizen_Graph_Sokudo 2013/01/18 add Start -->
            int iScaleTop = 0; 
            // While horizontally zoomed only the MAX X label is drawn, and the label row moves
            // below the horizontal bar.
            if (HScrBar.Visible == true)
            {
                // Xスケール表示部品位置の再配置
                m_XScaleAry[(int)X_SCALE.MIN].isViaible = false;
                m_XScaleAry[(int)X_SCALE.XQTR1].isViaible = false;
                m_XScaleAry[(int)X_SCALE.XQTR2].isViaible = false;
                m_XScaleAry[(int)X_SCALE.XQTR3].isViaible = false;

                // Y座標
                iScaleTop = GraphControl.Top + GraphControl.Height + HScrBar.Height + GRAPH_FIX3D_HEIGHT;
            }
            else
            {
                // Xスケール表示部品位置の再配置
                m_XScaleAry[(int)X_SCALE.MIN].isViaible = true;
                m_XScaleAry[(int)X_SCALE.XQTR1].isViaible = true;
                m_XScaleAry[(int)X_SCALE.XQTR2].isViaible = true;
                m_XScaleAry[(int)X_SCALE.XQTR3].isViaible = true;

                // Y座標
                iScaleTop = GraphControl.Top + GraphControl.Height + GRAPH_FIX3D_HEIGHT;
            }

            // Y座標
            int iYPos = iScaleTop;

            // All X labels share one row.
            m_XScaleAry[(int)X_SCALE.MIN].y = iYPos;
            m_XScaleAry[(int)X_SCALE.XQTR1].y = iYPos;
            m_XScaleAry[(int)X_SCALE.XQTR2].y = iYPos;
            m_XScaleAry[(int)X_SCALE.XQTR3].y = iYPos;
            m_XScaleAry[(int)X_SCALE.MAX].y = iYPos;
            // INS_AN_Cam_Kaizen_Graph_Sokudo 2013/01/18 add End --<

            // X座標
            int iGraphLeftMargin = GraphControl.Left;
            // Drawn left-aligned, so the start value begins at the graph's left edge.
            m_XScaleAry[(int)X_SCALE.MIN].x = iGraphLeftMargin;
            // The 5 pixels allow for the border. Each quarter label is centred on its tick by
            // shifting back half of the 100-pixel label width.
            m_XScaleAry[(int)X_SCALE.XQTR1].x = iGraphLeftMargin + ((GraphControl.Width - 5) / 4) - SCALE_XTEXT_WIDTH / 2;
            // Example for a 720-pixel graph at left 87: (720 - 5) / 4 = 178, so the three quarter
            // rectangles start at 215, 393 and 571.
            m_XScaleAry[(int)X_SCALE.XQTR2].x = iGraphLeftMargin + (((GraphControl.Width - 5) / 4) * 2) - SCALE_XTEXT_WIDTH / 2;
            m_XScaleAry[(int)X_SCALE.XQTR3].x = iGraphLeftMargin + (((GraphControl.Width - 5) / 4) * 3) - SCALE_XTEXT_WIDTH / 2;
            // Drawn right-aligned in a 100-pixel rectangle, so the end value ends at the graph's
            // right edge: 87 + 720 - 100 = 707.
            m_XScaleAry[(int)X_SCALE.MAX].x = GraphControl.Right - SCALE_XTEXT_WIDTH;
            // INS-AN_CAM_Kosei クランプ時生成不可問題対応 ブランチからのキャリーオーバー
            SizeF szXUnitWidth = TextRenderer.MeasureText(m_XScaleAry[(int)X_SCALE.MAX].szText, this.Font);
            // The X unit caption sits one text row under the X labels, using the measured height
            // of the MAX label text.
            m_UScaleAry[(int)U_SCALE.X].y = m_XScaleAry[(int)X_SCALE.MAX].y + (int)szXUnitWidth.Height;         
            m_UScaleAry[(int)U_SCALE.X].x = GraphControl.Left + GraphControl.Width - SCALE_XUNIT_WIDTH;

            // --- スクロールバー ---
            // 座標設定
            VScrBar.Top = GraphControl.Top;
            // The vertical bar fills the width that iGraphWidth left free, and the horizontal bar
            // below fills the height that iGraphHeight left free.
            VScrBar.Left = GraphControl.Left + GraphControl.Width;
            VScrBar.Height = GraphControl.Height;

            HScrBar.Left = GraphControl.Left;
            HScrBar.Top = GraphControl.Top + GraphControl.Height;
            HScrBar.Width = GraphControl.Width;

            // サイズ設定
            HScrBar.LargeChange = GraphControl.Width;
            // Maximum is one less than the zoomed length, so at 100% the range equals LargeChange
            // and nothing scrolls. Example: width 720 at 300% gives Maximum 2159 and a reachable
            // Value of 0 to 1440.
            HScrBar.Maximum = (Int32)((double)(GraphControl.Width) * m_iHRatio / 100) - 1;

            // スクロールバー外枠設定が変わるとValueの値が範囲外になり
            // 例外発生するため描画前に最大値を超えた場合の対応を入れる。
            if (HScrBar.Maximum - HScrBar.LargeChange + 1 < HScrBar.Value)
            {
                // Example: width 720 at 300% scrolled to 1440, then zoomed to 200%: Maximum
                // becomes 1439 and the largest reachable Value 720, so Value is pulled back to
                // 720.
                HScrBar.Value = HScrBar.Maximum - HScrBar.LargeChange + 1;                    
            }
            VScrBar.LargeChange = GraphControl.Height;
            // The same rule applies vertically: height 174 at 200% gives Maximum 347 and a
            // reachable Value of 0 to 174.
            VScrBar.Maximum = (Int32)((double)(GraphControl.Height) * m_iVRatio / 100) - 1;
            if (VScrBar.Maximum - VScrBar.LargeChange + 1 < VScrBar.Value)
            {
                VScrBar.Value = VScrBar.Maximum - VScrBar.LargeChange + 1;                
            }

            // Repaints the group so the labels are drawn at their new positions.
            this.GraphGB.Refresh();
        }

        /// <summary>
        /// Graphサイズ変更時の処理  
        /// </summary>
        private void GraphGB_Resize(object sender, EventArgs e)
        {
            // Layout runs first so the graph repaints at its new size.
            GraphScaleUpdate();

            // repaint graph window if resize
            this.GraphControl.Refresh();
        }

        private void RatioCmbbox_SelectedChanged(object sender, EventArgs e)
        {
            // Selection changes made while the combos are filled during construction are ignored
            // until SetInitFlg is called.
            if (!this.m_bInitFlg)
            {
                return;
            }

            RatioCmboChanged();
        }

        private void RatioCombbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies typed text at once, without the m_bInitFlg check used for selection
            // changes.
            if (e.KeyCode == Keys.Enter)
            {
                RatioCmboChanged();
            }
        }

        private void GraphType_CheckedChanged(object sender, EventArgs e)
        {
            // Stroke is always on. The other bits are added as each box is checked, in the same
            // order as m_ShowAry.
            int iTypeBit = (int)
                CamGraphControl.eGraphDispType.STROKE_DISP;

            // Example: with only ChkAcc checked the value is STROKE_DISP + ACCEL_DISP.
            iTypeBit += (ChkVel.Checked ?  (int)CamGraphControl.eGraphDispType.VELOCITY_DISP : 0);
            iTypeBit += (ChkAcc.Checked ? (int)CamGraphControl.eGraphDispType.ACCEL_DISP : 0);
            iTypeBit += (ChkJerk.Checked ? (int)CamGraphControl.eGraphDispType.JERK_DISP : 0);

            this.GraphControl.SetGraphDisplayType(iTypeBit);
        }

        private void GraphTypeChkBox_MouseDown(object sender, EventArgs e)
        {
            // Only ChkVel, ChkAcc and ChkJerk are wired to this handler.
            CheckBox ctrlChkBox = (sender as CheckBox);
            int iGraphType = (int)CamGraphControl.eGraphDispType.STROKE_DISP;

            // The bit for a box is found by shifting STROKE_DISP once per earlier entry, so
            // m_ShowAry must keep the same order as the eGraphDispType bits.
            for (int iCount = 0; iCount < m_ShowAry.Count(); iCount++)
            {
                if (ctrlChkBox == m_ShowAry[iCount].ctrl)
                {
                    break;
                }
                // Example: ChkAcc is entry 2, so its value is STROKE_DISP shifted left twice.
                iGraphType <<= 1;
            }

            // MouseDown comes before the click toggles the box, so this tests the state before the
            // click.
            if (ctrlChkBox.Checked == true)
            {
                this.GraphControl.SetGraphFocusLine(iGraphType);
            }
        }

        private void BtnResetScale_Click(object sender, EventArgs e)
        {
            // With only the horizontal ratio zoomed, just the horizontal index changes and that
            // change applies both ratios. Otherwise the horizontal change comes while bResetFinish
            // is still false and is dropped, then the vertical change applies both. A combo
            // already at index 0 raises no change event.
            bHVRatioBtnClick = true;
            // 縦・横ともに100%にする課題
            if (CmbHorz.SelectedIndex != 0 && CmbVert.SelectedIndex == 0)
            {
                bResetFinish = true;
                CmbHorz.SelectedIndex = 0;
            }
            else
            {
                CmbHorz.SelectedIndex = 0;
                bResetFinish = true;
                CmbVert.SelectedIndex = 0;
            } 

            // Each assignment that changes a Value raises ValueChanged, which refreshes the graph.
            HScrBar.Value = 0;
            VScrBar.Value = 0;
        }

        private void ScrBar_ValueChanged(object sender, EventArgs e)
        {
            // Shared by both scroll bars, so any change of either scroll position repaints the
            // graph.
            GraphControl.Refresh();
        }

        private void RatioCmboChanged()
        {
            // After a reset click, a horizontal index change fires before bResetFinish is set, and
            // this check drops that first change. Only the last SelectedIndex change actually
            // applies both ratios.
            if (bHVRatioBtnClick == true && bResetFinish == false)
                return;

            // Non-numeric or out-of-range text leaves m_iHRatio as it was.
            int iRatioH = 0;
            if (int.TryParse(CmbHorz.Text, out iRatioH) &&
                (iRatioH >= GRAPH_MIN_RATIO) && (iRatioH <= GRAPH_MAX_RATIO))
            {
                // INS-AN_CAM_Kosei クランプ時生成不可問題対応 ブランチからのキャリーオーバー
                if (null == this.CmbHorz.SelectedItem)
                {
                    // The typed value is not a list item, such as 250: the text is kept and the
                    // ratio comes from the parsed number.
                    this.CmbHorz.Text = iRatioH.ToString();
                    this.m_iHRatio = iRatioH;  // 制御で使うのはメンバの方
                }
                else
                {
                    // A list item is selected, so the text is reset to that item and the ratio is
                    // parsed from it.
                    this.CmbHorz.Text = this.CmbHorz.SelectedItem.ToString();
                    int.TryParse(this.CmbHorz.Text, out m_iHRatio);
                }
            }
            // The vertical side works the same way, and only here are the reset flags cleared.
            int iRatioV = 0;
            if (int.TryParse(CmbVert.Text, out iRatioV) &&
                (iRatioV >= GRAPH_MIN_RATIO) && (iRatioV <= GRAPH_MAX_RATIO))
            {
                // 縦・横ともに100%にする課題
                bHVRatioBtnClick = false;
                bResetFinish     = false;
                // INS-AN_CAM_Kosei クランプ時生成不可問題対応 ブランチからのキャリーオーバー
                if (null == this.CmbVert.SelectedItem)
                {
                    this.CmbVert.Text = iRatioV.ToString();
                    this.m_iVRatio = iRatioV;  // 制御で使うのはメンバの方
                }
                else
                {
                    this.CmbVert.Text = this.CmbVert.SelectedItem.ToString();
                    int.TryParse(this.CmbVert.Text, out m_iVRatio);
                }
            }

            // At 100% the scrollbar is hidden and reset to 0, so the graph draws from the origin.
            // The graph's size and scale labels depend on this visibility, which is why
            // GraphScaleUpdate runs afterward.
            if (m_iHRatio == GRAPH_DEFAULT_RATIO)
            {
                HScrBar.Visible = false;
                HScrBar.Value = 0;
            }
            else
            {
                HScrBar.Visible = true;
            }

            if (m_iVRatio == GRAPH_DEFAULT_RATIO)
            {
                VScrBar.Visible = false;
                VScrBar.Value = 0;
            }
            else
            {
                VScrBar.Visible = true;
            }

            // 拡大率を設定する
            this.GraphControl.SetDisplayRatio(m_iHRatio, m_iVRatio);

            GraphScaleUpdate();
        }

        /// <summary>
        /// ポイントデータ表示メソッド
        /// </summary>
        private void BtnPointData_Click(object sender, EventArgs e)
        {
            // The accessor is only set through SetDataAccessor, so the dialog cannot open before
            // that call.
            if (m_dataAccessor == null)
            {
                return;
            }

            // m_iProfileType must already be set, because the constructor assigns it before any
            // click can arrive.
            using (PointDataDialog ctrlPointDataDialog = new PointDataDialog(this.m_iProfileType))
            {
                // Overwritten by every GetCamAdvTableData call in the loop below.
                ProfileDataCalculator.CamAdvTableData CamAdvTable = new ProfileDataCalculator.CamAdvTableData();
                // プロファイル値からポイントデータ表示用のデータを取得する              
                int ProfileCount = m_dataAccessor.UpdateCamAdvTable();

                // The input type chooses the column headings, where the start angle comes from and
                // whether derivatives are recomputed.
                short sInputType = m_dataAccessor.GetInputType();

                string szInUnit = string.Empty;
                string szOutUnit = string.Empty;
                string szVel = string.Empty;
                string szAcc = string.Empty;
                string szJump = string.Empty;
                double dIn = 0;
                double dOut = 0;
                ushort wInDecimal = 0;
                ushort wOutDecimal = 0;
                // カム）条件指令単位追加 
                ushort OutXUnit = m_dataAccessor.Get1CycleValue(ref dIn, ref wInDecimal, ref szInUnit);
                // Both calls return unit codes and fill the value, decimals and unit text; these
                // are stored in m_InOutUnit so its text getters and MakeSectionPointData use the
                // current units.
                ushort OutYUnit = m_dataAccessor.GetStrokeValue(ref dOut, ref wOutDecimal, ref szOutUnit);
                m_InOutUnit.szUnitIn = szInUnit;
                m_InOutUnit.wUnitIn = OutXUnit;
                m_InOutUnit.d1Cycle = dIn;
                m_InOutUnit.szUnitOut = szOutUnit;
                m_InOutUnit.wUnitOut = OutYUnit;
                m_InOutUnit.dStroke = dOut;

                // The raw unit texts are replaced by the text m_InOutUnit builds from them.
                szInUnit = m_InOutUnit.GetUnitInText(false);
                szOutUnit = m_InOutUnit.GetUnitOutText(false);

                // カム）条件指令単位追加 
                if ((short)ProfileDataCalculator.CamData_InputType.CamData_Input_Curve == sInputType)
                {
                    // Only curve input gets velocity, acceleration and jerk headings; other types
                    // leave them empty.
                    szVel = m_InOutUnit.GetVelStr();
                    szAcc = m_InOutUnit.GetAccStr();
                    szJump = m_InOutUnit.GetJumpStr();
                }
                else
                {
                    szVel = "";
                    szAcc = "";
                    szJump = "";
                }

                // 指令角度始り角度加算処理・・・プロファイルポイント表示で使用する
                double dSetAngle = 0;
                ProfileDataCalculator.stCamStroke stStrokeWork = new ProfileDataCalculator.stCamStroke();
                ProfileDataCalculator.stCamCurve stCurveWork = new ProfileDataCalculator.stCamCurve();
                // Only curve and stroke input types give a start angle. Any other type leaves
                // dSetAngle at 0, so the listed angles are not shifted.
                if ((short)ProfileDataCalculator.CamData_InputType.CamData_Input_Curve == sInputType)
                {
                    // The start angle comes from entry 0 of the curve or stroke data.
                    m_dataAccessor.GetCurveData(0, ref stCurveWork);
                    dSetAngle = stCurveWork.dAngle;

                }                
                else if((short)ProfileDataCalculator.CamData_InputType.CamData_Input_Stroke == sInputType)
                {
                    m_dataAccessor.GetStrokeData(0, ref stStrokeWork);
                    dSetAngle = stStrokeWork.dAngle;
                }

                // リストに角度とストロークを加算させた角度を格納する
                PointDataDialog.PosDatStruct[] PosDatLst = new PointDataDialog.PosDatStruct[ProfileCount];
                // A ProfileCount of 0 gives an empty list, and the dialog gets no rows.
                for (int i = 0; i < ProfileCount; i++)
                {
                    CamAdvTable = m_dataAccessor.GetCamAdvTableData(i);
                    double dGetAngle = CamAdvTable.dAng + dSetAngle;
                    // Adding the start angle can carry a point past one cycle, so it wraps back by
                    // one cycle. Only one wrap is applied, so an angle above twice dIn stays out
                    // of range.
                    PosDatLst[i].dCycleLen = (dGetAngle > dIn) ? dGetAngle - dIn : dGetAngle;
                    PosDatLst[i].dStroke = CamAdvTable.dStroke;
                    PosDatLst[i].dVel = CamAdvTable.dVel;
                    PosDatLst[i].dAcc = CamAdvTable.dAcce;
                    PosDatLst[i].dJerk = CamAdvTable.dJerk;
                    PosDatLst[i].iInterpolayion = CamAdvTable.cLineNo;
                    PosDatLst[i].iCamData = CamAdvTable.iCamData;
                }

                // グラフ作成時に速度、加速度、加加速度を算出してからポイントデータ表示する
                if (sInputType == (short)ProfileDataCalculator.CamData_InputType.CamData_Input_Curve)
                {
                    // For curve input the table's velocity, acceleration and jerk are replaced by
                    // differences of the listed strokes.
                    MakeSectionPointData(ref PosDatLst, ProfileCount);
                }

                // 表示数を設定する
                ctrlPointDataDialog.SetResolutionInfo(sInputType,
                                            PosDatLst,
                                            ProfileCount,
                                            szInUnit,
                                            szOutUnit,
                                            szVel,
                                            szAcc,
                                            szJump,
                                            wInDecimal,
                                            wOutDecimal,
                                            OutYUnit);

                // INS_AN_STS_CAMKOSEI #LOADMAN_CAMTRANDATACOL StartI >>>> #LOADMAN_ADDCAMDATACOL_OBJ
                string szWindowCaption = "";
                // #LOADMAN_ADDCAMDATACOL_OBJ ID->ポインタ
                if (0 != this.m_ullTreeViewID)
                {
                    // カムファイル名を取得する
                    using (EntityProvider entity = new EntityProvider())
                    {
                        // Only a nonzero tree ID gives the dialog a caption with the profile name.
                        // The cast throws if the found element is not of that type.
                        szWindowCaption = ((IElement)(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IOperateProfileData)entity.FindElement(this.m_ullTreeViewID)).Name;
                    }
                    // タイトルをカムファイル名を含めて設定する
                    ctrlPointDataDialog.Text = String.Format(m_resourceController.GetString(
                        GXW3StringID.CAM_STR_POINT_CAPTION), szWindowCaption);
                }
                // Modal; the using block disposes the dialog once it closes.
                ctrlPointDataDialog.ShowDialog();
            }
        }
                   
        /// <summary>
        /// CSVControlName Method
        /// </summary>
        /// <returns>void</returns>
        private void CSVControlName()
        {
            // Measured with this control's Graphics so each label gets the width of its localized
            // text.
            Graphics grp = this.CreateGraphics();

            GraphGB.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_PROFILEGRAPH);

            HorzLB.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_MAGNIFY_H);
            SizeF sWidth = grp.MeasureString(HorzLB.Text, Font);
            HorzLB.Width = (int)sWidth.Width;
            // GraphGB is docked at 0, so the horizontal label starts 2 pixels from the zoom
            // group's left; each following control starts 2 pixels after the one before it.
            HorzLB.Location = new Point(GraphGB.Left + 2, HorzLB.Location.Y);
            CmbHorz.Location = new Point(HorzLB.Right + 2, CmbHorz.Location.Y);
            HorzUnitLB.Location = new Point(CmbHorz.Right + 2, HorzUnitLB.Location.Y);

            VertLB.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_MAGNIFY_V);
            SizeF sHeight = grp.MeasureString(VertLB.Text, Font);
            VertLB.Width = (int)sHeight.Width;
            // The vertical label follows the horizontal percent label, then its combo and its own
            // percent label.
            VertLB.Location = new Point(HorzUnitLB.Right + 2, VertLB.Location.Y);
            CmbVert.Location = new Point(VertLB.Right + 2, CmbVert.Location.Y);
            VertUnitLB.Location = new Point(CmbVert.Right + 2, VertUnitLB.Location.Y);

            this.BtnResetScale.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_NORMALMAGNIFICATION);
            // The reset button closes the row after the vertical percent label.
            this.BtnResetScale.Location = new Point(VertUnitLB.Right + 2, BtnResetScale.Location.Y);

            ShowGraphGB.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_DISPLAYGRAPH);
            GBPointData.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_POINTDATA);
            BtnPointData.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_POINTDATAFORMAT);

            EnlargeScaleGB.Text = m_resourceController.GetString(GXW3StringID.PROFILEDATA_STR_DISPLAYMAGNIFICATION);
        }

        private void Comb_MouseDown(object sender, MouseEventArgs e)
        {
            // Only notifies the parent; the ratio is applied on a selection change or Enter.
            this.PostMousedownMessage();
        }

        private void CheckCombBox()
        {
            // Applies a ratio typed into a combo but not yet committed when the user clicks the
            // graph. Text that does not parse reads as 0 and counts as out of range.
            int iRatioH = 0;
            int iRatioV = 0;
            bool isChanged = false;

            int.TryParse(this.CmbHorz.Text, out iRatioH);
            int.TryParse(this.CmbVert.Text, out iRatioV);

            // Horizontal is checked first. When both boxes change, only the horizontal range check
            // decides whether to apply, though RatioCmboChanged then reads both boxes.
            if (iRatioH != this.m_iHRatio)
            {
                if ((iRatioH < GRAPH_MIN_RATIO) || (GRAPH_MAX_RATIO < iRatioH))
                {
                    // An out-of-range horizontal value is not applied, and focus moves to the
                    // other combo.
                    this.CmbVert.Focus();
                }
                else
                {
                    isChanged = true;
                }
            }
            else if (iRatioV != this.m_iVRatio)
            {
                if ((iRatioV < GRAPH_MIN_RATIO) || (GRAPH_MAX_RATIO < iRatioV))
                {
                    this.CmbHorz.Focus();
                }
                else
                {
                    isChanged = true;
                }
            }

            if (isChanged)
            {
                RatioCmboChanged();
            }
        }

        private void GraphControl_MouseDown(object sender, MouseEventArgs e)
        {
            // グラフコントロールがフォーカスを取得（現在はマウスダウンで）
            this.GraphControl.Focus();

            // Focus raises GotFocus when the graph did not already have focus, so that message is
            // posted before the mouse-down one; pending combo text is applied last.
            PostMousedownMessage();
            CheckCombBox();
        }

        // For IPPA Specification
        private void PostMousedownMessage()
        {
            // PostMessage queues the message and returns without waiting for the parent to handle
            // it.
            ProfileDataGraph.PostMessage(m_parentHandle, WM_GRAPH_MOUSEDOWN, (IntPtr)0, (IntPtr)0);
        }

        // INS-AN_CAM_Kosei クランプ時生成不可対応 ブランチからのキャリーオーバー
        private void MakeSectionPointData(ref PointDataDialog.PosDatStruct[] PosDatLst, int iCount)
        {
            
            double dTime = 0.0;
            double d1CycleTime = m_dataAccessor.Get1CycleTime();
            // The resolution that the cycle time is divided by below.
            double dtmp = m_dataAccessor.GetResolution();
            // dTime is the time between two table points, the cycle time split by the resolution.
            // Example: 1.0 cycle time at resolution 200 gives 0.005 per step. A zero resolution
            // makes every derivative infinite or NaN.
            dTime = d1CycleTime / dtmp;
            // 速度演算
            int iBgn = 1;
            //2014/2/3 加減速修正
            // 速度は分割数を考慮して制御周期で計算する
            double dTimeUnitRatio = 1.0;
            // Every output unit except 3 multiplies each difference by 60, so velocity,
            // acceleration and jerk all carry the same factor at each step.
            if (3 != m_InOutUnit.wUnitOut)
            {
                dTimeUnitRatio = 60.0;
            }

            for (int cnt = 0; cnt < iCount; cnt++)
            {
                // Each velocity is a forward difference to the next point, and the last point
                // copies the one before it. This needs iCount of at least 2, or index cnt - 1 is
                // -1.
                if ((iCount - iBgn) > cnt)
                {
                    // Example: strokes 0 and 0.5 with dTime 0.005 and factor 60 give (0.5 - 0) *
                    // 60 / 0.005 = 6000.
                    PosDatLst[cnt].dVel = (PosDatLst[cnt + 1].dStroke - PosDatLst[cnt].dStroke) * dTimeUnitRatio / dTime;
                }
                else
                {
                    PosDatLst[cnt].dVel = PosDatLst[cnt - 1].dVel;
                }
            }

            // 加速度演算
            iBgn++;
            // Acceleration differences the velocities, so the last two points copy; with 5 points,
            // indexes 0 to 2 are computed and 3 and 4 repeat the value at index 2.
            for (int cnt = 0; cnt < iCount; cnt++)
            {
                if ((iCount - iBgn) > cnt)
                {
                    PosDatLst[cnt].dAcc = (PosDatLst[cnt + 1].dVel - PosDatLst[cnt].dVel) * dTimeUnitRatio / dTime;
                }
                else
                {
                    PosDatLst[cnt].dAcc = PosDatLst[cnt - 1].dAcc;
                }
            }

            // 躍度演算（暫定）
            iBgn++;
            // Jerk leaves the last three points to copy, so its first entry is computed only when
            // iCount is at least 4.
            for (int cnt = 0; cnt < iCount; cnt++)
            {
                if ((iCount - iBgn) > cnt)
                {
                    PosDatLst[cnt].dJerk = (PosDatLst[cnt + 1].dAcc - PosDatLst[cnt].dAcc) * dTimeUnitRatio / dTime;
                }
                else
                {
                    PosDatLst[cnt].dJerk = PosDatLst[cnt - 1].dJerk;
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////

        // Ctrlが押されているかを判定
        private void GraphControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.m_bIsCtrlKeyDown = true;
            }
        }

        // Ctrlが押されているかを判定
        private void GraphControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.m_bIsCtrlKeyDown = false;
            }
        }

        // INS-AN_CAM_Kosei クランプ時生成不可対応 ブランチからのキャリーオーバー
        /// グラフゲットフォーカス
        private void GraphControl_OnGotFocus(object sender, EventArgs e)
        {
            // Rev19(2013/11/27) 対応済み
            // サブウィンドウがフォーカスを取得したことを通知
            ProfileDataGraph.PostMessage(this.m_parentHandle, WM_SUBWINDOW_GOTFOCUS, IntPtr.Zero, IntPtr.Zero);
        }

        /// Ctrl + マウスホイールで拡大率を変更
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.m_bIsCtrlKeyDown)  // Ctrl + Wheel
            {
                // 現在の拡大率を取得
                int iTextRatio_H;
                // Falls back to the current ratio when the text is not a number.
                if (!int.TryParse(CmbHorz.Text, out iTextRatio_H)) iTextRatio_H = m_iHRatio;
                // Example: 250 gives index 1 and remainder flag 1, so wheel up selects 300 and
                // wheel down selects 200; 300 steps to 400 or 200.
                int iComboIdx_H = (iTextRatio_H / GRAPH_MIN_RATIO) - 1;
                int iYudama_H   = ((iTextRatio_H % GRAPH_MIN_RATIO) > 0) ? 1 : 0;

                // Ratios of 1100 and above map past the last item and are clamped to 1000;
                // anything below 100 is clamped to 100.
                if (iComboIdx_H >= CmbHorz.Items.Count)
                {
                    iComboIdx_H = CmbHorz.Items.Count - 1;
                }
                if (iComboIdx_H < 0)
                {
                    iComboIdx_H = 0;
                }

                int iTextRatio_V;
                // The vertical ratio uses the same mapping.
                if (!int.TryParse(CmbVert.Text, out iTextRatio_V)) iTextRatio_V = m_iVRatio;
                int iComboIdx_V = (iTextRatio_V / GRAPH_MIN_RATIO) - 1;
                int iYudama_V   = ((iTextRatio_V % GRAPH_MIN_RATIO) > 0) ? 1 : 0;

                if (iComboIdx_V >= CmbVert.Items.Count)
                {
                    iComboIdx_V = CmbVert.Items.Count - 1;
                }
                if (iComboIdx_V < 0)
                {
                    iComboIdx_V = 0;
                }

                // Each SelectedIndex assignment that changes the index raises SelectedIndexChanged
                // and so RatioCmboChanged, which runs for the horizontal combo before the vertical
                // one.
                if (e.Delta > 0)  // Up 拡大
                {
                    if (CmbHorz.Items.Count > (iComboIdx_H + 1))
                    {
                        CmbHorz.SelectedIndex = iComboIdx_H + 1;
                    }
                    else
                    {
                        CmbHorz.SelectedIndex = CmbHorz.Items.Count - 1;
                    }

                    if (CmbVert.Items.Count > (iComboIdx_V + 1))
                    {
                        CmbVert.SelectedIndex = iComboIdx_V + 1;
                    }
                    else
                    {
                        CmbVert.SelectedIndex = CmbVert.Items.Count - 1;
                    }
                }
                else  // Down 縮小
                {
                    if (iComboIdx_H > 0)
                    {
                        CmbHorz.SelectedIndex = (iComboIdx_H - 1) + iYudama_H;
                    }
                    else
                    {
                        CmbHorz.SelectedIndex = 0;
                    }

                    if (iComboIdx_V > 0)
                    {
                        CmbVert.SelectedIndex = (iComboIdx_V - 1) + iYudama_V;
                    }
                    else
                    {
                        CmbVert.SelectedIndex = 0;
                    }
                }
            }
            // INS-AN_STS_CAMKOSEI #SCROLL_UP_DOWN StartI >>>>
            // 本来はHScrollに対しても実装してからマウスホイールのオーバーライドを想定したが
            // 操作性（CTRLとの使い分け）の観点を考慮すると上下のスクロールバーのハンドルを持つ
            // GraphControlでのみ実装する方がいいと考えここに実装した。
            else if (GraphControl.IsCursorInside() && VScrBar.Visible == true)  // Wheel
            {
                // Only the vertical bar scrolls, by 12 units per event whatever the wheel delta;
                // horizontal scrolling has no wheel path.
                if (e.Delta > 0)  // Up
                {
                    // Scrolling up is clamped at 0, so a Value below 12 goes straight to the top
                    // rather than negative, which would throw.
                    if (VScrBar.Value >= WHEEL_SCROLL_STEP)
                    {
                        VScrBar.Value -= WHEEL_SCROLL_STEP;
                    }
                    else
                    {
                        VScrBar.Value = 0;
                    }
                }
                else if (e.Delta < 0)  // Down
                {
                    // Scrolling down stops at Maximum - LargeChange + 1, the largest Value a
                    // scrollbar can reach by user input; a 12-step move that would pass it is
                    // clamped to that limit instead.
                    if ((VScrBar.Value + WHEEL_SCROLL_STEP) <= ((VScrBar.Maximum - VScrBar.LargeChange) + 1))
                    {
                        VScrBar.Value += WHEEL_SCROLL_STEP;
                    }
                    else
                    {
                        VScrBar.Value = (VScrBar.Maximum - VScrBar.LargeChange) + 1;
                    }
                }
            }
            // INS-AN_STS_CAMKOSEI #SCROLL_UP_DOWN EndI <<<<

            base.OnMouseWheel(e);
        }
        /////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Graph枠描画処理
        /// </summary>
        private void GraphGB_Paint(object sender, PaintEventArgs e)
        {
            using (StringFormat stringFormat = new StringFormat())
            {
                Rectangle rectGrp = new Rectangle();

                // 単位の表示位置(右下)のために仮計算実施
                int iHeight = (int)TextRenderer.MeasureText(m_XScaleAry[(int)X_SCALE.MIN].szText, this.Font).Height;

                // One height, measured from the MIN X label, is used for every X and Y label
                // rectangle.
                for (int iCount = 0; iCount < m_XScaleAry.Count(); iCount++)
                {
                    if (m_XScaleAry[iCount].isViaible == true)
                    {
                        // The start label is left-aligned, the end label right-aligned, and the
                        // quarter labels centred on their ticks.
                        stringFormat.Alignment =
                            (iCount == (int)X_SCALE.MAX) ? StringAlignment.Far : ((iCount == 0) ? StringAlignment.Near : StringAlignment.Center);

                        rectGrp = new Rectangle(this.m_XScaleAry[iCount].x, this.m_XScaleAry[iCount].y, SCALE_XTEXT_WIDTH, iHeight);

                        e.Graphics.DrawString(m_XScaleAry[iCount].szText, this.Font, Brushes.Black, (RectangleF)rectGrp, stringFormat);
                    }
                }

                // Y labels are right-aligned in a rectangle from x 2 to 86, so their text ends
                // just left of a graph at x 87.
                stringFormat.Alignment = StringAlignment.Far;
                for (int iCount = 0; iCount < m_YScaleAry.Count(); iCount++)
                {
                    if (m_YScaleAry[iCount].isViaible == true)
                    {
                        rectGrp = new Rectangle(this.m_YScaleAry[iCount].x, this.m_YScaleAry[iCount].y, SCALE_YTEXT_WIDTH, iHeight);

                        e.Graphics.DrawString(m_YScaleAry[iCount].szText, this.Font, Brushes.Black, (RectangleF)rectGrp, stringFormat);
                    }
                }

                stringFormat.Alignment = StringAlignment.Far;
                // Unit captions are right-aligned too, so the X caption ends at the graph's right
                // edge.
                for (int iCount = 0; iCount < m_UScaleAry.Count(); iCount++)
                {
                    if (m_UScaleAry[iCount].isViaible == true)
                    {
                        int iDispWidth = ((int)U_SCALE.X == iCount) ? SCALE_XUNIT_WIDTH : SCALE_YTEXT_WIDTH;

                        SizeF szHeight = TextRenderer.MeasureText(m_UScaleAry[iCount].szText, this.Font);                
                        rectGrp = new Rectangle(this.m_UScaleAry[iCount].x, this.m_UScaleAry[iCount].y, iDispWidth, (int)szHeight.Height);                    

                        e.Graphics.DrawString(m_UScaleAry[iCount].szText, this.Font, Brushes.Black, (RectangleF)rectGrp, stringFormat);
                    }
                }

                // Passes GraphGB's paint arguments on to this control's own OnPaint.
                this.OnPaint(e);
            }
        }

        // カムグラフ表示
        private void ShowGraphGB_Paint(object sender, PaintEventArgs e)
        {
            // グラフ線タイプ表示
            int iTop = ChkStroke.Top + ChkStroke.Height / 2 - 2;

            // Space kept to the right of the last swatch when the group is resized.
            int iShowWidthMargin   = 10;

            int iCheckBoxDispRight = 0;
            for (int iCount = 0; iCount < m_ShowAry.Count(); iCount++)
            {
                string szText = m_resourceController.GetString(m_ShowAry[iCount].resID);
                SizeF sfTextSize = e.Graphics.MeasureString(szText, Font);

                e.Graphics.DrawString(szText, Font, Brushes.Black,
                    m_ShowAry[iCount].ctrl.Right,
                    m_ShowAry[iCount].ctrl.Top + (m_ShowAry[iCount].ctrl.Height - sfTextSize.Height) / 2);

                // The brush is created and disposed on every paint. Each line after the first is
                // placed after the previous swatch, so the layout depends on the measured text.
                SolidBrush brush = new SolidBrush(m_ShowAry[iCount].color);
                // Example: a box at 5 with width 15 ends at 20; 40 pixels of text put the swatch
                // at 60 to 90 and the next box at 100.
                int iRight       = m_ShowAry[iCount].ctrl.Right + (int)sfTextSize.Width;
                
                // 表示線を少し延長する
                int iShowWidth   = 30;
                Rectangle rect   = new Rectangle(iRight, iTop, iShowWidth, 4);

                e.Graphics.FillRectangle(brush, rect);

                // Moving the next box here also moves its hit area in GetGraphTypeChkInfo.
                if (iCount != (m_ShowAry.Count() - 1))
                {
                    // 表示線との位置を近づける（左詰め）
                    m_ShowAry[iCount + 1].ctrl.Location = new Point(rect.Right + 10, m_ShowAry[iCount].ctrl.Location.Y);
                }

                iCheckBoxDispRight = rect.Right;

                brush.Dispose();
            }
            // The group is resized to fit the last swatch plus a margin. This resize happens
            // during paint.
            ShowGraphGB.Width = iCheckBoxDispRight + iShowWidthMargin;

            this.OnPaint(e);
        }

        private void ShowGraphGB_MouseDown(object sender, MouseEventArgs e)
        {
            CheckBox ctrlChkBox;
            int iGraphType;
            // The labels are drawn, not Label controls, so clicks on their text are hit-tested
            // here.
            if (GetGraphTypeChkInfo(e.Location, out ctrlChkBox, out iGraphType))
            {
                // <<< #LOADMAN_CAMTRANDATACOL
                if (null != ctrlChkBox && ctrlChkBox.Checked == true)
                {
                    this.GraphControl.SetGraphFocusLine(iGraphType);
                }
            }
        }

        private void ShowGraphGB_MouseUp(object sender, MouseEventArgs e)
        {
            CheckBox ctrlChkBox;
            int iGraphType;
            if (GetGraphTypeChkInfo(e.Location, out ctrlChkBox, out iGraphType))
            {
                // <<< #LOADMAN_CAMTRANDATACOL
                if (null != ctrlChkBox &&
                    (int)CamGraphControl.eGraphDispType.STROKE_DISP != iGraphType)
                {
                    // The stroke label never toggles; any other label flips its box, and
                    // CheckedChanged then updates the display type.
                    ctrlChkBox.Checked = !ctrlChkBox.Checked;
                }
            }
        }

        private bool GetGraphTypeChkInfo(Point pMouseCursor, out CheckBox ctrlChkBox, out int iGraphType)
        {
            // The hit rectangle starts at the box's right edge and spans the measured text width
            // and the box's height.
            ctrlChkBox = null;
            iGraphType = (int)CamGraphControl.eGraphDispType.STROKE_DISP;

            bool isMouseCursorInside = false;
            for (int iCount = 0; iCount < m_ShowAry.Count(); iCount++)
            {
                SizeF sfTextSize = TextRenderer.MeasureText(m_resourceController.GetString(m_ShowAry[iCount].resID), this.Font);
                Rectangle rectWk = new Rectangle(m_ShowAry[iCount].ctrl.Right, m_ShowAry[iCount].ctrl.Top, (int)sfTextSize.Width, m_ShowAry[iCount].ctrl.Height);
                if (rectWk.Contains(pMouseCursor) == true)
                {
                    ctrlChkBox = m_ShowAry[iCount].ctrl;
                    isMouseCursorInside = true;
                    break;
                }
                // Same bit order as in GraphTypeChkBox_MouseDown.
                iGraphType <<= 1;
            }

            // On a miss the box is null and the type has been shifted once per entry.
            return isMouseCursorInside;
        }

        /// <summary>
        /// メッセージ送出用
        /// </summary>
        /// <param name="hWnd">対象ウィンドウハンドル</param>
        /// <param name="Msg">メッセージID</param>
        /// <param name="wParam">WPARAM</param>
        /// <param name="lParam">LPARAM</param>
        /// <returns>結果</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        // 親ウィンドウハンドル
        IntPtr m_parentHandle = IntPtr.Zero;     // 親ハンドル
        /// <summary>
        /// Holds -1 only until the constructor assigns it.
        /// </summary>
        private int m_iProfileType = -1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each handler wired in InitializeComponent is removed here; a new delegate to the
                // same method and target compares equal, so it matches the one added. ChkStroke
                // has no handlers to remove.
                GraphGB.Resize -= new EventHandler(GraphGB_Resize);
                GraphGB.Paint -= new PaintEventHandler(GraphGB_Paint);
                ShowGraphGB.Paint -= new PaintEventHandler(ShowGraphGB_Paint);
                ShowGraphGB.MouseDown -= new MouseEventHandler(ShowGraphGB_MouseDown);
                ShowGraphGB.MouseUp -= new MouseEventHandler(ShowGraphGB_MouseUp);
                ChkJerk.CheckedChanged -= new EventHandler(GraphType_CheckedChanged);
                ChkJerk.MouseDown -= new MouseEventHandler(GraphTypeChkBox_MouseDown);
                ChkAcc.CheckedChanged -= new EventHandler(GraphType_CheckedChanged);
                ChkAcc.MouseDown -= new MouseEventHandler(GraphTypeChkBox_MouseDown);
                ChkVel.CheckedChanged -= new EventHandler(GraphType_CheckedChanged);
                ChkVel.MouseDown -= new MouseEventHandler(GraphTypeChkBox_MouseDown);
                BtnPointData.Click -= new EventHandler(BtnPointData_Click);
                VScrBar.ValueChanged -= new EventHandler(ScrBar_ValueChanged);
                GraphControl.MouseDown -= new MouseEventHandler(GraphControl_MouseDown);
                GraphControl.KeyDown -= new KeyEventHandler(GraphControl_KeyDown);
                GraphControl.KeyUp -= new KeyEventHandler(GraphControl_KeyUp);
                GraphControl.GotFocus -= new EventHandler(GraphControl_OnGotFocus);
                HScrBar.ValueChanged -= new EventHandler(ScrBar_ValueChanged);
                CmbVert.SelectedIndexChanged -= new EventHandler(RatioCmbbox_SelectedChanged);
                CmbVert.KeyDown -= new KeyEventHandler(RatioCombbox_KeyDown);
                CmbVert.MouseDown -= new MouseEventHandler(Comb_MouseDown);
                BtnResetScale.Click -= new EventHandler(BtnResetScale_Click);
                CmbHorz.SelectedIndexChanged -= new EventHandler(RatioCmbbox_SelectedChanged);
                CmbHorz.KeyDown -= new KeyEventHandler(RatioCombbox_KeyDown);
                CmbHorz.MouseDown -= new MouseEventHandler(Comb_MouseDown);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls as well.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent(int iMaxLine)
        {
            this.GraphGB = new GroupBox();
            this.ShowGraphGB = new GroupBox();
            this.ChkJerk = new CheckBox();
            this.ChkAcc = new CheckBox();
            this.ChkVel = new CheckBox();
            this.ChkStroke = new CheckBox();
            this.GBPointData = new GroupBox();
            this.BtnPointData = new ButtonEx();
            this.VScrBar = new VScrollBar();
            this.GraphControl = new CamGraphControl(iMaxLine);
            this.HScrBar = new HScrollBar();
            this.EnlargeScaleGB = new GroupBox();
            this.CmbVert = new CamWndCombox();
            this.BtnResetScale = new ButtonEx();
            this.VertLB = new Label();
            this.CmbHorz = new CamWndCombox();
            this.HorzLB = new Label();
            this.VertUnitLB = new Label();
            this.HorzUnitLB = new Label();
            this.GraphGB.SuspendLayout();
            this.ShowGraphGB.SuspendLayout();
            this.GBPointData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphControl)).BeginInit();
            this.EnlargeScaleGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // GraphGB
            // 
            this.GraphGB.Controls.Add(this.ShowGraphGB);
            this.GraphGB.Controls.Add(this.GBPointData);
            this.GraphGB.Controls.Add(this.VScrBar);
            this.GraphGB.Controls.Add(this.GraphControl);
            this.GraphGB.Controls.Add(this.HScrBar);
            this.GraphGB.Controls.Add(this.EnlargeScaleGB);
            this.GraphGB.Dock = DockStyle.Fill;
            this.GraphGB.ForeColor = Color.Blue;
            this.GraphGB.Location = new Point(0, 0);
            this.GraphGB.Name = "GraphGB";
            this.GraphGB.Size = new Size(931, 365);
            this.GraphGB.TabIndex = 2;
            this.GraphGB.TabStop = false;
            this.GraphGB.Text = "カムグラフ";
            this.GraphGB.Resize += new EventHandler(this.GraphGB_Resize);
            this.GraphGB.Paint += new PaintEventHandler(this.GraphGB_Paint);
            // 
            // ShowGraphGB
            // 
            this.ShowGraphGB.Controls.Add(this.ChkJerk);
            this.ShowGraphGB.Controls.Add(this.ChkAcc);
            this.ShowGraphGB.Controls.Add(this.ChkVel);
            this.ShowGraphGB.Controls.Add(this.ChkStroke);
            this.ShowGraphGB.ForeColor = Color.Blue;
            this.ShowGraphGB.Location = new Point(7, 15);
            this.ShowGraphGB.Name = "ShowGraphGB";
            this.ShowGraphGB.Size = new Size(376, 44);
            this.ShowGraphGB.TabIndex = 1;
            this.ShowGraphGB.TabStop = false;
            this.ShowGraphGB.Text = "表示グラフ";
            this.ShowGraphGB.Paint += new PaintEventHandler(this.ShowGraphGB_Paint);
            this.ShowGraphGB.MouseDown += new MouseEventHandler(this.ShowGraphGB_MouseDown);
            this.ShowGraphGB.MouseUp += new MouseEventHandler(this.ShowGraphGB_MouseUp);
            // 
            // ChkJerk
            // 
            this.ChkJerk.ForeColor = Color.Black;
            this.ChkJerk.Location = new Point(287, 18);
            this.ChkJerk.Name = "ChkJerk";
            this.ChkJerk.Size = new Size(15, 14);
            this.ChkJerk.TabIndex = 4;
            this.ChkJerk.UseVisualStyleBackColor = true;
            this.ChkJerk.CheckedChanged += new EventHandler(this.GraphType_CheckedChanged);
            this.ChkJerk.MouseDown += new MouseEventHandler(this.GraphTypeChkBox_MouseDown);
            // 
            // ChkAcc
            // 
            this.ChkAcc.ForeColor = Color.Black;
            this.ChkAcc.Location = new Point(199, 18);
            this.ChkAcc.Name = "ChkAcc";
            this.ChkAcc.Size = new Size(15, 14);
            this.ChkAcc.TabIndex = 3;
            this.ChkAcc.UseVisualStyleBackColor = true;
            this.ChkAcc.CheckedChanged += new EventHandler(this.GraphType_CheckedChanged);
            this.ChkAcc.MouseDown += new MouseEventHandler(this.GraphTypeChkBox_MouseDown);
            // 
            // ChkVel
            // 
            this.ChkVel.ForeColor = Color.Black;
            this.ChkVel.Location = new Point(124, 18);
            this.ChkVel.Name = "ChkVel";
            this.ChkVel.Size = new Size(15, 14);
            this.ChkVel.TabIndex = 2;
            this.ChkVel.UseVisualStyleBackColor = true;
            this.ChkVel.CheckedChanged += new EventHandler(this.GraphType_CheckedChanged);
            this.ChkVel.MouseDown += new MouseEventHandler(this.GraphTypeChkBox_MouseDown);
            // 
            // ChkStroke
            // 
            this.ChkStroke.Checked = true;
            this.ChkStroke.CheckState = CheckState.Checked;
            this.ChkStroke.Enabled = false;
            this.ChkStroke.ForeColor = Color.Black;
            this.ChkStroke.Location = new Point(5, 18);
            this.ChkStroke.Name = "ChkStroke";
            this.ChkStroke.Size = new Size(15, 14);
            this.ChkStroke.TabIndex = 1;
            this.ChkStroke.UseVisualStyleBackColor = true;
            // 
            // GBPointData
            // 
            this.GBPointData.Controls.Add(this.BtnPointData);
            this.GBPointData.ForeColor = Color.Blue;
            this.GBPointData.Location = new Point(823, 15);
            this.GBPointData.Name = "GBPointData";
            this.GBPointData.Size = new Size(90, 44);
            this.GBPointData.TabIndex = 3;
            this.GBPointData.TabStop = false;
            this.GBPointData.Text = "ポイントデータ";
            this.GBPointData.Visible = false;
            // 
            // BtnPointData
            // 
            this.BtnPointData.ForeColor = Color.Black;
            this.BtnPointData.Location = new Point(9, 14);
            this.BtnPointData.Name = "BtnPointData";
            this.BtnPointData.Size = new Size(75, 23);
            this.BtnPointData.TabIndex = 1;
            this.BtnPointData.Text = "表示";
            this.BtnPointData.UseVisualStyleBackColor = true;
            this.BtnPointData.Click += new EventHandler(this.BtnPointData_Click);
            // 
            // VScrBar
            // 
            this.VScrBar.Location = new Point(803, 74);
            this.VScrBar.Maximum = 110;
            this.VScrBar.Name = "VScrBar";
            this.VScrBar.Size = new Size(18, 174);
            this.VScrBar.TabIndex = 26;
            this.VScrBar.Visible = false;
            this.VScrBar.ValueChanged += new EventHandler(this.ScrBar_ValueChanged);
            // 
            // GraphControl
            // 
            this.GraphControl.BackColor = SystemColors.ButtonHighlight;
            this.GraphControl.BorderStyle = BorderStyle.Fixed3D;
            this.GraphControl.Location = new Point(87, 74);
            this.GraphControl.Name = "GraphControl";
            this.GraphControl.Size = new Size(720, 174);
            this.GraphControl.TabIndex = 22;
            this.GraphControl.TabStop = false;
            this.GraphControl.MouseDown += new MouseEventHandler(this.GraphControl_MouseDown);
            this.GraphControl.KeyDown += new KeyEventHandler(this.GraphControl_KeyDown);
            this.GraphControl.KeyUp += new KeyEventHandler(this.GraphControl_KeyUp);
            this.GraphControl.GotFocus += new EventHandler(this.GraphControl_OnGotFocus);
            // 
            // HScrBar
            // 
            this.HScrBar.Location = new Point(87, 248);
            this.HScrBar.Maximum = 110;
            this.HScrBar.Name = "HScrBar";
            this.HScrBar.Size = new Size(718, 21);
            this.HScrBar.TabIndex = 21;
            this.HScrBar.Visible = false;
            this.HScrBar.ValueChanged += new EventHandler(this.ScrBar_ValueChanged);
            // 
            // EnlargeScaleGB
            // 
            this.EnlargeScaleGB.Controls.Add(this.CmbVert);
            this.EnlargeScaleGB.Controls.Add(this.BtnResetScale);
            this.EnlargeScaleGB.Controls.Add(this.VertLB);
            this.EnlargeScaleGB.Controls.Add(this.CmbHorz);
            this.EnlargeScaleGB.Controls.Add(this.HorzLB);
            this.EnlargeScaleGB.Controls.Add(this.VertUnitLB);
            this.EnlargeScaleGB.Controls.Add(this.HorzUnitLB);
            this.EnlargeScaleGB.ForeColor = Color.Blue;
            this.EnlargeScaleGB.Location = new Point(454, 15);
            this.EnlargeScaleGB.Name = "EnlargeScaleGB";
            this.EnlargeScaleGB.Size = new Size(345, 44);
            this.EnlargeScaleGB.TabIndex = 2;
            this.EnlargeScaleGB.TabStop = false;
            this.EnlargeScaleGB.Text = "画面表示倍率";
            // 
            // CmbVert
            // 
            this.CmbVert.FormattingEnabled = true;
            this.CmbVert.Location = new Point(157, 16);
            this.CmbVert.Name = "CmbVert";
            this.CmbVert.Size = new Size(54, 20);
            this.CmbVert.TabIndex = 5;
            this.CmbVert.SelectedIndexChanged += new EventHandler(this.RatioCmbbox_SelectedChanged);
            this.CmbVert.KeyDown += new KeyEventHandler(this.RatioCombbox_KeyDown);
            this.CmbVert.MouseDown += new MouseEventHandler(this.Comb_MouseDown);
            // 
            // BtnResetScale
            // 
            this.BtnResetScale.ForeColor = Color.Black;
            this.BtnResetScale.Location = new Point(236, 14);
            this.BtnResetScale.Name = "BtnResetScale";
            this.BtnResetScale.Size = new Size(119, 23);
            this.BtnResetScale.TabIndex = 7;
            this.BtnResetScale.Text = "縦横100%表示";
            this.BtnResetScale.UseVisualStyleBackColor = true;
            this.BtnResetScale.Click += new EventHandler(this.BtnResetScale_Click);
            // 
            // VertLB
            // 
            this.VertLB.AutoSize = true;
            this.VertLB.ForeColor = Color.Black;
            this.VertLB.Location = new Point(115, 20);
            this.VertLB.Name = "VertLB";
            this.VertLB.Size = new Size(17, 12);
            this.VertLB.TabIndex = 4;
            this.VertLB.Text = "縦";
            // 
            // CmbHorz
            // 
            this.CmbHorz.FormattingEnabled = true;
            this.CmbHorz.Location = new Point(43, 16);
            this.CmbHorz.Name = "CmbHorz";
            this.CmbHorz.Size = new Size(54, 20);
            this.CmbHorz.TabIndex = 2;
            this.CmbHorz.SelectedIndexChanged += new EventHandler(this.RatioCmbbox_SelectedChanged);
            this.CmbHorz.KeyDown += new KeyEventHandler(this.RatioCombbox_KeyDown);
            this.CmbHorz.MouseDown += new MouseEventHandler(this.Comb_MouseDown);
            // 
            // HorzLB
            // 
            this.HorzLB.AutoSize = true;
            this.HorzLB.ForeColor = Color.Black;
            this.HorzLB.Location = new Point(10, 20);
            this.HorzLB.Name = "HorzLB";
            this.HorzLB.Size = new Size(17, 12);
            this.HorzLB.TabIndex = 1;
            this.HorzLB.Text = "横";
            // 
            // VertUnitLB
            // 
            this.VertUnitLB.AutoSize = true;
            this.VertUnitLB.ForeColor = Color.Black;
            this.VertUnitLB.Location = new Point(217, 20);
            this.VertUnitLB.Name = "VertUnitLB";
            this.VertUnitLB.Size = new Size(11, 12);
            this.VertUnitLB.TabIndex = 6;
            this.VertUnitLB.Text = "%";
            // 
            // HorzUnitLB
            // 
            this.HorzUnitLB.AutoSize = true;
            this.HorzUnitLB.ForeColor = Color.Black;
            this.HorzUnitLB.Location = new Point(102, 20);
            this.HorzUnitLB.Name = "HorzUnitLB";
            this.HorzUnitLB.Size = new Size(11, 12);
            this.HorzUnitLB.TabIndex = 3;
            this.HorzUnitLB.Text = "%";
            // 
            // ProfileDataGraph
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GraphGB);
            this.Name = "ProfileDataGraph";
            this.Size = new Size(931, 365);
            this.GraphGB.ResumeLayout(false);
            this.GraphGB.PerformLayout();
            this.ShowGraphGB.ResumeLayout(false);
            this.ShowGraphGB.PerformLayout();
            this.GBPointData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GraphControl)).EndInit();
            this.EnlargeScaleGB.ResumeLayout(false);
            this.EnlargeScaleGB.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
