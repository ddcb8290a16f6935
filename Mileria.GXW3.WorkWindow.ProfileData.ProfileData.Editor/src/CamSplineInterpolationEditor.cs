/*
 * Edits a free-spline cam profile: resolution, one-cycle length and unit, stroke amount and unit,
 * and initial stroke, beside a stroke graph and a grid of stroke points. Initialize sets up the
 * base editor and the grid, creates new cam data through m_dataAccessor, then
 * CamWndCtrlContentInit fills the combos, binds graph and grid to the same accessor and calls
 * LoadCamData to copy stored values into the controls. User edits arrive through Leave, LostFocus,
 * Enter-key and SelectedIndexChanged handlers, which call SetCtrlValue to validate and write to
 * the accessor and then UpdateCtrlValue to read everything back and redraw. Graph and grid changes
 * arrive as window messages in WndProc. m_initFlg and m_isUpdating keep handlers from writing back
 * while code fills the controls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public partial class CamSplineInterpolationEditor : ProfileDataEditor, ICamDataEditor
    {
        #region member variable
        /// <summary>
        /// コントロール表示状態用定数(表示)
        /// </summary>
        const bool const_bVisable = true;
        /// <summary>
        /// コントロール表示状態用定数(非表示)
        /// </summary>
        const bool const_bDisvisable = false;
        /// <summary>
        /// カム設定画面_メインWndの最小幅
        /// </summary>
        const int CAM_WND_MIN_WIDTH = 1100;
        /// <summary>
        /// カム設定画面_メインWndの最小高さ
        /// </summary>
        const int CAM_WND_MIN_HEIGHTH = 600;
        /// <summary>
        /// カム設定画面_画面の端からの余白距離
        /// </summary>
        const int CAM_WND_MARGIN = 10;
        /// <summary>
        /// カム設定画面_グラフのWndの最小高さ
        /// </summary>
        const int CAM_WND_PANEL1_HEIGHTH = 350;
        /// <summary>
        /// カム設定画面_ストローク設定のWndの最小高さ
        /// </summary>
        const int CAM_WND_PANEL2_HEIGHTH = 200;
        /// <summary>
        /// カム設定画面_設定方法GBを畳む時の幅
        /// </summary>
        const int SETTING_METHOD_FOLD_WIDTH = 380;
        /// <summary>
        /// カム設定画面_設定方法GBを開く時の幅
        /// </summary>
        const int SETTING_METHOD_UNFOLD_WIDTH = 918;
        /// <summary>
        /// カム設定画面_コントロール間の端からの間隔
        /// </summary>
        const int CONTROL_EDGE_DISTANCE = 7;
        /// <summary>
        /// カム設定画面_スプライン補間の詳細ボタンの上からの余白サイズ
        /// </summary>
        const int CURVE_DETAIL_BTN_TOP = 13;
        /// <summary>
        /// カム設定画面_スプライン補間の詳細グループの上からの余白サイズ
        /// </summary>
        const int CURVE_DETAIL_GB_TOP = 18;
        /// <summary>
        /// カム設定画面_設定方法ラベルの幅
        /// </summary>
        const int MICRO_ADJUST_LB_SHIFT_LEFT_DISTANCE = 170;
        /// <summary>
        /// 分解能テキストボックスの最大文字数
        /// </summary>
        private const int RESOVLE_TEXT_BOX_MAX_LENGTH = 5;
        /// <summary>
        /// グラフのY座標固定値縦目盛りの最大値の設定
        /// </summary>
        private const double STROKE_RADIO_DEFAULT = 100.0;
        /// <summary>
        /// コントロールID(分解能)
        /// </summary>
        private const int CTRL_ID_RESOLVE = 101;
        /// <summary>
        /// コントロールID(1サイクル長単位)
        /// </summary>
        private const int CTRL_ID_CYCLE_UNIT = 102;
        /// <summary>
        /// コントロールID(ストローク量単位)
        /// </summary>
        private const int CTRL_ID_STROKE_UNIT = 103;
        /// <summary>
        /// コントロールID(1サイクル長)
        /// </summary>
        private const int CTRL_ID_CYCLE = 201;
        /// <summary>
        /// コントロールID(ストローク量)
        /// </summary>
        private const int CTRL_ID_STROKE = 202;
        /// <summary>
        /// コントロールID(初期ストローク)
        /// </summary>
        private const int CTRL_ID_INTERZONE_NO_STROKE = 203;

        /// <summary>
        /// 文字列リソース
        /// </summary>
        private static Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// Set true only at the end of CamWndCtrlContentInit; every combo and text box handler, and
        /// UpdateCtrlValue, returns at once while it is false, so adding combo items and loading
        /// the first values during setup never writes back to the data accessor.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// Row last passed to SetSection by the graph, the grid or LoadCamData; Initialize sets it
        /// to -1 so it starts with no row chosen.
        /// </summary>
        private int m_selectedRow;
        /// <summary>
        /// 入力取得方式
        /// </summary>
        protected short m_sInputType;
        /// <summary>
        /// True while this control is writing into its own controls; SetCtrlValue,
        /// CheckStrokeValue, UpdateCtrlValue and panelGraph_Resize do nothing while it is set, so
        /// text written by code is not taken as user input.
        /// </summary>
        private bool m_isUpdating;
        /// <summary>
        /// セッティ方法が開くかどうか
        /// </summary>
        bool m_bSetMethodGB_Show;
        /// <summary>
        /// 入出力単位
        /// </summary>
        protected ProfileInOutUnit m_InOutUnit;
        /// <summary>
        /// Passed to the FlexGridData constructor inside InitializeComponent, so it has to hold its
        /// value before InitializeComponent runs.
        /// </summary>
        protected bool m_bPrint;
        #endregion

        //---------------------------------------------------------

        #region コンストラクタ

        public CamSplineInterpolationEditor(bool bPrint)
        {
            // m_resourceController is a static created once for all instances; if it is null the
            // culture name keeps whatever value the base class gave it.
            if (m_resourceController != null)
            {
                szCultName = m_resourceController.GetCulture();
            }
            // Assigned before InitializeComponent because the grid is constructed there from this
            // flag.
            m_bPrint = bPrint;

            // Stays true from here until Initialize clears it after the controls are filled, so
            // the splitter resize handler and the value setters do nothing while no data accessor
            // has been set up.
            m_isUpdating = true;

            InitializeComponent();

            // Loads localized label texts and sizes and places labels and inputs from the measured
            // text; it needs the controls, so it must follow InitializeComponent.
            CSVControlName();
        }
        /// <summary>
        /// Chains to the main constructor with print mode off.
        /// </summary>
        public CamSplineInterpolationEditor() : this(false)
        {
            if (m_resourceController != null)
            {
                szCultName = m_resourceController.GetCulture();
            }
        }

        #endregion

        //---------------------------------------------------------

        #region Initializeメソッド

        public override bool Initialize(ulong ullElementID, ulong ullTreeViewID, ulong ullSelectedTreeViewID, int iProfileType)
        {
            // Order matters: base setup, then grid binding, then new cam data, then control
            // contents (which loads the data), and only then m_isUpdating is cleared. A false base
            // result or a non-zero grid result returns false at once, leaving m_isUpdating true so
            // the handlers stay inert.
            bool bResult = false;
            int iResult = 0;
            try
            {
                bResult = base.Initialize(ullElementID, ullTreeViewID, ullSelectedTreeViewID, iProfileType);
                if (false == bResult)
                {
                    return (bResult);
                }

                // The grid reports success as 0; any other value aborts initialization.
                iResult = objFlexGridData.Initialize(m_dataAccessor);
                if (0 != iResult)
                {
                    return false;
                }

                m_InOutUnit = new ProfileInOutUnit();
                // New cam data is created before CamWndCtrlContentInit because LoadCamData, called
                // from it, reads resolution, cycle length, stroke and the first stroke point from
                // the accessor.
                m_dataAccessor.CreateNewCamData((ushort)Mileria.GXW3.Controller.Managed.ProfileDataCalculator.clsCalProfileData.EN_METHOD.EN_METHOD_OVERSAMPLE);
                m_selectedRow = -1;
                // Placeholder only; LoadCamData replaces it with the input type read from the
                // accessor.
                m_sInputType = 3;
                this.CamWndSetMethodBtn.imgLst = this.SettingMethodImageList;
                // The toggle button is hidden, but the setting group can still be opened by
                // UpdateDetailButton, the unfold call below and OpenCamWndSetMethod.
                this.CamWndSetMethodBtn.Visible = false;
                CamWndCtrlContentInit();

                // From here on, edits made by the user are written to the accessor.
                this.m_isUpdating = false;
                // UpdateDetailButton applies the stored open/closed state, but the unfold call
                // right after opens the group in every case, so m_bSetMethodGB_Show is true and
                // the flag saved on the next lines is 1.
                UpdateDetailButton();
                CamWndSetMethodUnfoldChange();
                int iInoutFlg = m_bSetMethodGB_Show ? 1 : 0;
                this.m_dataAccessor.SetInOutFlag(iInoutFlg);
                // Pairs each cam data ID with the control that edits it; the third value is
                // DO_ENTER_FUNCTION for cycle length, stroke and their two unit combos, and 0 for
                // method, resolution and initial stroke.
                m_CtrlJumpInfoTbl = new CTRL_JUMPINFO[]{
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_METHOD,		this.CamWndSetMethodGB,	0),
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_RESOLUTION,	    this.CamWndResolveCB,	0),
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_CYCLELEN,		this.CamWndCycleTB,		DO_ENTER_FUNCTION),
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_CYCLELENUNIT,	this.CamWndCycleLenUnitCB,DO_ENTER_FUNCTION),
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_STROKE,		this.CamWndStrokeTB,	DO_ENTER_FUNCTION),
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_STROKEUNIT,	    this.CamWndStrokeUnitCB,	DO_ENTER_FUNCTION),
                    new CTRL_JUMPINFO((int)DataID.DATA_ID_CAM_INTERZONENOSTROKE,	this.CamWndInterzoneNoStrokeTB,0),
                };
                // The two split containers are handed to the base class through m_SplitCtinerLst.
                m_SplitCtinerLst = new SplitContainer[] { this.splitContainer1, this.splitContainer2 };
                // Cleared after every setup write (new cam data, saved flag, LoadCamData's SaveDB)
                // so the editor opens as unchanged.
                this.m_dataAccessor.SetIsChanged(false);

            }

            catch
            {
                throw;
            }
            return (true);
        }
        /// <summary>
        /// Camメインの画面を初期化を行います
        /// </summary>
        public void CamWndCtrlContentInit()
        {
            // 分解能の値コンボボックスを初期化
            int wValue = 256;
            // Resolution choices start at 256 and double eight times: 256, 512, 1024, 2048, 4096,
            // 8192, 16384, 32768; all fit in a ushort.
            for (int i = 0; i < 8; i++)
            {
                this.CamWndResolveCB.Items.Add(wValue.ToString());
                wValue <<= 1;
            }
            // The ID ties this combo to the resolution case in SetCtrlValue; five characters are
            // enough for 65535, the ushort maximum used as the upper limit, and the lower limit is
            // 8.
            CamWndResolveCB.ID = CTRL_ID_RESOLVE;
            CamWndResolveCB.MaxLength = RESOVLE_TEXT_BOX_MAX_LENGTH;
            CamWndResolveCB.IsCheckNumber(true);
            CamWndResolveCB.dValMax = (double)ushort.MaxValue;
            CamWndResolveCB.dValMin = 8;
            //1サイクル長単位コンボボックスを初期化
            this.CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_UM));
            // Four cycle-length units from the string table; the selection is put on the last
            // entry.
            this.CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_MM));
            this.CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_CM));
            this.CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_M));
            // 選択項目を「m」にする
            this.CamWndCycleLenUnitCB.SelectedIndex = this.CamWndCycleLenUnitCB.Items.Count - 1;

            // Each ID chosen here is the key SetCtrlValue switches on, so the handlers shared by
            // several controls can tell them apart.
            CamWndCycleLenUnitCB.ID = CTRL_ID_CYCLE_UNIT;
            CamWndCycleTB.ID = CTRL_ID_CYCLE;
            CamWndCycleTB.MaxLength = CamDataConstants.MAX_CTR_DIGIT;
            CamWndCycleTB.EnableDecimal(true);
            // Cycle length and stroke accept decimals but no minus sign; their ranges come from
            // CamDataConstants in LoadCamData.
            CamWndCycleTB.EnableMinusSign(false);
            CamWndCycleLenUnitCB.EnableDecimal(true);

            //ストローク量単位コンボボックスを初期化
            this.CamWndStrokeUnitCB.EnableDecimal(true);
            // Five stroke units, the PPM entry first; as with the cycle unit, the last one is
            // selected.
            this.CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_PPM));
            this.CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_UM));
            this.CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_MM));
            this.CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_CM));
            this.CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_M));
            // 選択項目を「m」にする
            this.CamWndStrokeUnitCB.SelectedIndex = this.CamWndStrokeUnitCB.Items.Count - 1;
            CamWndStrokeUnitCB.ID = CTRL_ID_STROKE_UNIT;
            CamWndStrokeTB.ID = CTRL_ID_STROKE;
            CamWndStrokeTB.MaxLength = CamDataConstants.MAX_CTR_DIGIT;
            CamWndStrokeTB.EnableDecimal(true);
            CamWndStrokeTB.EnableMinusSign(false);

            CamWndInterzoneNoStrokeTB.ID = CTRL_ID_INTERZONE_NO_STROKE;
            CamWndInterzoneNoStrokeTB.EnableDecimal(true);
            // Initial stroke alone accepts a minus sign, since its range is from minus to plus the
            // stroke amount unless the unit is PPM.
            CamWndInterzoneNoStrokeTB.EnableMinusSign(true);

            // Graph and grid share this control's accessor and window handle; reading this.Handle
            // makes WinForms create the window if it does not exist yet. WndProc below reacts to
            // the graph, grid and section messages that reach this window.
            this.m_Graph.SetDataAccessor(this.m_dataAccessor);
            this.m_Graph.SetParentHandle(this.Handle);
            this.m_Graph.Initialize(m_ullElementID);
            this.objFlexGridData.SetDataAccessor(this.m_dataAccessor);
            this.objFlexGridData.SetParentHandle(this.Handle);
            // Temporary grid unit setup; LoadCamData calls SetGridUnit again with the real input
            // type and unit texts.
            this.objFlexGridData.SetGridUnit(15, string.Empty, string.Empty);
            this.m_Graph.SetInitFlg();
            // Kept disabled until CamGraphUpdate finds enough points and a valid resolution.
            CamWndGraphUnitGB.Enabled = false;
            CamWndCycleLenUnitCB.MaxLength = 31;
            CamWndStrokeUnitCB.MaxLength = 31;

            // The bracketed unit labels are hidden, though LoadCamData and UpdateCtrlValue still
            // update their text.
            CamWndCycleLenUnitLB.Visible = false;
            CamWndStrokeUnitLB.Visible = false;
            // Values are loaded before m_initFlg is set, so combo changes made by LoadCamData
            // cannot trigger SetCtrlValue.
            LoadCamData();
            m_initFlg = true;
        }

        #region Public Method
        /// <summary>
        /// Camデータを画面に読み込みます
        /// </summary>
        public void LoadCamData()
        {
            // A Graphics object is created only to measure the resolution label and is disposed at
            // the end; m_isUpdating is cleared only on the last lines of this method.
            Graphics clsGraphics = this.CreateGraphics();
            this.m_isUpdating = true;

            m_sInputType = this.m_dataAccessor.GetInputType();
            // The input type is stored in m_sInputType for the grid units and for the FREE_SPLINE
            // check near the end; the setting-method label text comes from GetInputTypeString.
            CamWndSetMethodTB.Text = GetInputTypeString();
            // Folds the setting group and shows the spline-specific controls.
            CamWndTypeDistinguish(m_sInputType);
            #region 1Cycle
            string szUnit1Cycle = string.Empty;
            string szUnitStroke = string.Empty;
            string szMsg = string.Empty;
            double d1Cycle = 0;
            double dStroke = 0;
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;

            // Each getter returns the unit code and fills value, decimal count and unit text; the
            // stroke is read here with the last argument false. These readings are copied into
            // m_InOutUnit, which Get1CycleStr, GetStrokeStr and the unit-text getters format from.
            ushort w1CycleB = m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szUnit1Cycle);
            ushort wStrokeB = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szUnitStroke, false);
            m_InOutUnit.szUnitIn = szUnit1Cycle;
            m_InOutUnit.wUnitIn = w1CycleB;
            m_InOutUnit.d1Cycle = d1Cycle;
            m_InOutUnit.w1CycleDecLen = w1CycleDecLen;
            m_InOutUnit.szUnitOut = szUnitStroke;
            m_InOutUnit.wUnitOut = wStrokeB;
            m_InOutUnit.dStroke = dStroke;
            m_InOutUnit.wStrokeDecLen = wStrokeDecLen;

            // The range label shows the stroke range until a field gets focus.
            SetScopeRange(CamScopeMode.Stroke);

            #region 配置分解能

            // The label width is set to its measured text and the combo placed 10 pixels to its
            // right and 2 pixels higher; with the label at X 10 and 43 pixels wide the combo goes
            // to X 63.
            int iResolveB = this.m_dataAccessor.GetResolution();
            CamWndResolveCB.Text = iResolveB.ToString();
            CamWndResolveLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_RESOVLE);
            SizeF lbSizeResolveLb = clsGraphics.MeasureString(this.CamWndResolveLB.Text, this.Font);
            this.CamWndResolveLB.Width = (int)lbSizeResolveLb.Width;
            CamWndResolveCB.Location = new Point(CamWndResolveLB.Location.X + CamWndResolveLB.Width + CAM_WND_MARGIN, CamWndResolveLB.Location.Y - 2);
            #endregion
            #region 1サイクル長
            // The false form of the unit text feeds the bracket labels, grid units and graph
            // scale; the true form is shown in the combo.
            szUnit1Cycle = m_InOutUnit.GetUnitInText(false);//	リソース文字以外取得
            CamWndCycleLenUnitCB.Text = m_InOutUnit.GetUnitInText(true);
            // The bracket format is used unless the unit text equals the resource string for no
            // unit, in which case that string is shown as is.
            CamWndCycleLenUnitLB.Text = (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szUnit1Cycle) ? string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szUnit1Cycle) : m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE);

            CamWndCycleTB.Text = m_InOutUnit.Get1CycleStr();
            // The shown text is also stored as the box's m_szBeforeText; the min and max set next
            // are the limits Check1CycleValue tests against.
            CamWndCycleTB.m_szBeforeText = CamWndCycleTB.Text;
            CamWndCycleTB.dValMax = CamDataConstants.G_1CYCLE_MAX;
            CamWndCycleTB.dValMin = CamDataConstants.G_1CYCLE_MIN;
            #endregion


            szUnitStroke = m_InOutUnit.GetUnitOutText(false);//	リソース文字以外取得

            CamWndStrokeUnitCB.Text = m_InOutUnit.GetUnitOutText(true);
            CamWndStrokeUnitLB.Text = (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szUnitStroke) ? string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szUnitStroke) : m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE);
            double dStrokeTemp = 0;
            string sUnitOutTemp = string.Empty;
            ushort wStrokeDecLenTemp = 0;
            ProfileInOutUnit objInOutUnitTemp = new ProfileInOutUnit();
            // The stroke text box is filled from a second reading taken with the last argument
            // true and kept in a temporary ProfileInOutUnit, while m_InOutUnit keeps the reading
            // taken with false.
            ushort wStrokeBTemp = m_dataAccessor.GetStrokeValue(ref dStrokeTemp, ref wStrokeDecLenTemp, ref sUnitOutTemp, true);
            objInOutUnitTemp.szUnitOut = sUnitOutTemp;
            objInOutUnitTemp.wUnitOut = wStrokeBTemp;
            objInOutUnitTemp.dStroke = dStrokeTemp;
            objInOutUnitTemp.wStrokeDecLen = wStrokeDecLenTemp;

            CamWndStrokeTB.Text = objInOutUnitTemp.GetStrokeStr();
            CamWndStrokeTB.m_szBeforeText = CamWndStrokeTB.Text;
            CamWndStrokeTB.dValMax = CamDataConstants.G_STROKE_MAX;
            CamWndStrokeTB.dValMin = CamDataConstants.G_STROKE_MIN;
            // Initial stroke text comes from the first stroke point, see GetInterzoneNoStrokeStr.
            CamWndInterzoneNoStrokeTB.Text = GetInterzoneNoStrokeStr();

            if (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szUnitStroke)
            {
                szMsg = string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szUnitStroke);
                // The bracketed unit is shortened with the leader string from the string table so
                // it fits the label's width in its font.
                szMsg = profileDataMngNumString.GetEllipsisText(this.CamWndInterzoneNoStrokeUnitLB.Font, this.CamWndInterzoneNoStrokeUnitLB.Width, szMsg, m_resourceController.GetString(GXW3StringID.STRID_GXWTHREEDOTLEADER));
                this.CamWndInterzoneNoStrokeUnitLB.Text = szMsg;
            }
            // With a PPM stroke unit the initial stroke range runs from
            // SPLINE_INTERZONENOSTROKE_MIN to 100; otherwise it is symmetric around zero, so a
            // stroke of 5 allows -5 to 5.
            if ((ushort)CamDataConstants.ProfileOutUnit.PPM == wStrokeB)
            {
                CamWndInterzoneNoStrokeTB.dValMin = CamDataConstants.SPLINE_INTERZONENOSTROKE_MIN;
                CamWndInterzoneNoStrokeTB.dValMax = STROKE_RADIO_DEFAULT;
            }
            else
            {
                CamWndInterzoneNoStrokeTB.dValMin = -m_InOutUnit.dStroke;
                CamWndInterzoneNoStrokeTB.dValMax = m_InOutUnit.dStroke;
            }
            // Grid column headers are rebuilt from the input type and unit texts.
            this.objFlexGridData.SetGridUnit(m_sInputType, szUnit1Cycle, szUnitStroke);
            this.objFlexGridData.InitColInf();

            // The X scale takes the cycle length and the angle of stroke point 0.
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke stStrokeTemp = new Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke();
            this.m_dataAccessor.GetStrokeData(0, ref stStrokeTemp);

            this.m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, stStrokeTemp.dAngle);

            // With the ratio radio button checked the Y axis is in percent up to 100; otherwise it
            // uses the stroke unit and stroke amount.
            if (CamWndStrokeRadioButton.Checked)
            {
                this.m_Graph.SetYScale("%", STROKE_RADIO_DEFAULT);
            }
            else
            {
                this.m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), m_InOutUnit.dStroke);
            }
            // Source NONE skips the graph highlight and the redraw, but the grid still highlights
            // row 1.
            SetSection(CamDataConstants.MSG_W_PARAM.NONE, 1);
            // The graph's free-spline mode is set here only for FREE_SPLINE data; it is called
            // with ratio mode on, so the graph starts in stroke-rate mode.
            if ((int)CamDataConstants.CamInputKind.FREE_SPLINE == m_sInputType)
            {
                SetFreeSplineMode(true, false);
            }

            // Saves the database after loading.
            this.m_dataAccessor.SaveDB();
            #endregion

            this.m_isUpdating = false;
            clsGraphics.Dispose();
        }

        protected string GetInputTypeString()
        {
            // Returns the free-spline method name inside the setting-method format string,
            // whatever the input type.
            string sSetMethod = string.Empty;
            sSetMethod = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_FREE_SPLINE_INTERPOLATION);

            return string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_SETTING_METHOD_INFO), sSetMethod);
        }

        #endregion
        #endregion

        #region メッセージ
        protected override void WndProc(ref Message m)
        {
            // The base class handles the message first; the cases below only add the cam-specific
            // reactions.
            base.WndProc(ref m);

            int msg;
            CamDataConstants.MSG_W_PARAM msgSrc;
            int row;

            msg = m.Msg;


            switch (msg)
            {
                case CamDataConstants.WM_GRAPH_CHANGED:
                    Graph_Changed();
                    break;
                case CamDataConstants.WM_SET_SECTION:
                    // For section messages the source kind travels in LParam and the row in
                    // WParam.
                    msgSrc = (CamDataConstants.MSG_W_PARAM)(int)m.LParam;
                    row = (int)m.WParam;

                    SetSection(msgSrc, row);
                    break;

                case CamDataConstants.WM_GRID_CHANGED:
                    Grid_Changed();
                    break;

                case CamDataConstants.WM_INTERZONE_START_CHANGED:
                    InterzoneStart_Changed();
                    break;
                case CamDataConstants.WM_SAMPLE_CHANGED:
                    SampleGraph_Changed();
                    break;
                // This message makes pending text box edits get checked and stored.
                case CamDataConstants.WM_MOVE_COMPARE_MSGB0X_TO_TOP_MOST:
                    CheckInputTextBox();
                    break;
                case CamDataConstants.WM_CLOSE_COMPARE_MSGB0X_TO_TOP_MOST:
                    break;
                default:
                    break;
            }
        }
        public bool CheckInputTextBox()
        {
            // Reads cycle and stroke from the accessor into m_InOutUnit, then compares each of
            // resolution, cycle, stroke and initial stroke with its text box; only fields whose
            // text differs from the formatted stored value go through SetCtrlValue. Returns
            // whether any message box was shown.
            string szUnit1Cycle = string.Empty;
            string szUnitStroke = string.Empty;
            string msg = string.Empty;

            int iResolveT = this.m_dataAccessor.GetResolution();
            string szInputUnit = string.Empty;
            double d1Cycle = 0;
            double dStroke = 0;
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;
            string szOutputUnit = string.Empty;

            ushort w1CycleT = this.m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szInputUnit);
            ushort wStrokeT = this.m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szOutputUnit, false);

            m_InOutUnit.szUnitIn = szInputUnit;
            m_InOutUnit.wUnitIn = w1CycleT;
            m_InOutUnit.d1Cycle = d1Cycle;
            m_InOutUnit.w1CycleDecLen = w1CycleDecLen;
            m_InOutUnit.szUnitOut = szOutputUnit;
            m_InOutUnit.wUnitOut = wStrokeT;
            m_InOutUnit.dStroke = dStroke;
            m_InOutUnit.wStrokeDecLen = wStrokeDecLen;

            bool bShowCompareMsgInfo = false, bShown = false, bIsShowMsg = false;
            bool bMsgBoxShown = false;

            if (CamWndResolveCB.Text != iResolveT.ToString())
            {
                // SetCtrlValue returns true for any known ID once past its guards, even when
                // validation rejected the text, so bShowCompareMsgInfo means at least one field
                // was sent for checking.
                bIsShowMsg = SetCtrlValue(CamWndResolveCB.ID, out bMsgBoxShown);
                bShowCompareMsgInfo |= bIsShowMsg;
                bShown |= bMsgBoxShown;
            }

            if (CamWndCycleTB.Text != m_InOutUnit.Get1CycleStr())
            {
                bIsShowMsg = SetCtrlValue(CamWndCycleTB.ID, out bMsgBoxShown);
                bShowCompareMsgInfo |= bIsShowMsg;
                bShown |= bMsgBoxShown;
            }

            if (CamWndStrokeTB.Text != m_InOutUnit.GetStrokeStr())
            {
                bIsShowMsg = SetCtrlValue(CamWndStrokeTB.ID, out bMsgBoxShown);
                bShowCompareMsgInfo |= bIsShowMsg;
                bShown |= bMsgBoxShown;
            }
            if (CamWndInterzoneNoStrokeTB.Text != GetInterzoneNoStrokeStr())
            {
                bIsShowMsg = SetCtrlValue(CamWndInterzoneNoStrokeTB.ID, out bMsgBoxShown);
                bShowCompareMsgInfo |= bIsShowMsg;
                bShown |= bMsgBoxShown;
            }
            // If any field was checked, all controls are reloaded from the accessor, so text that
            // was rejected is replaced by the stored value.
            if (bShowCompareMsgInfo)
            {
                UpdateCtrlValue();//初期値を開いて戻った時表示と内部値異なる場合　表示状態に戻す
            }
            return bShown;
        }

        private void InterzoneStart_Changed()
        {
            // Called when the first point changes; the X scale depends on point 0's angle.
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke stStrokeTemp = new Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke();
            this.m_dataAccessor.GetStrokeData(0, ref stStrokeTemp);
            this.m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, stStrokeTemp.dAngle);
        }

        private void Graph_Changed()
        {
            // A graph edit changes point data, so the grid is refreshed before the graph is
            // redrawn; a grid edit only needs the redraw.
            this.objFlexGridData.UpdateGrid();
            CamGraphUpdate();
        }
        private void Grid_Changed()
        {
            CamGraphUpdate();
        }
        private void SampleGraph_Changed()
        {
            CamGraphUpdate();
        }

        #endregion

        #region イベント

        private void CamWndSetMethodBtn_Click(object sender, EventArgs e)
        {
            // Toggles the setting group and saves 1 when it ends open and 0 when folded;
            // UpdateDetailButton reads this flag back.
            if (m_bSetMethodGB_Show)
            {
                CamWndSetMethodFoldChange();
            }
            else
            {
                CamWndSetMethodUnfoldChange();
            }
            int iInoutFlg = m_bSetMethodGB_Show ? 1 : 0;
            this.m_dataAccessor.SetInOutFlag(iInoutFlg);
        }

        private void CamWndSetMethodBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Space on the focused toggle button does the same as a click.
            if (e.KeyCode == Keys.Space)
            {
                if (m_bSetMethodGB_Show)
                {
                    CamWndSetMethodFoldChange();
                }
                else
                {
                    CamWndSetMethodUnfoldChange();
                }
                int iInoutFlg = m_bSetMethodGB_Show ? 1 : 0;
                this.m_dataAccessor.SetInOutFlag(iInoutFlg);
            }
        }
        private void CamWndStrokeTB_OnGotFocus(object sender, EventArgs e)
        {
            // Shows the stroke amount range while the stroke box has focus.
            SetScopeRange(CamScopeMode.StrokeValue);
        }

        private void CamWndStrokeGB_SizeChanged(object sender, EventArgs e)
        {
            // The spline group is pinned to the right edge with a 7-pixel gap and the grid panel
            // takes the rest; with the group 923 wide and the spline group 286 wide, the spline
            // group goes to X 630 and the grid panel is 923 − 286 − 21 = 616 wide.
            CamWndSplineGB.Left = CamWndStrokeGB.Width - CONTROL_EDGE_DISTANCE - CamWndSplineGB.Width;
            CamWndSplineGB.Top = CURVE_DETAIL_GB_TOP;
            CamWndSplineGB.Visible = const_bVisable;
            CamWndStrokeFlexGridPL.Width = CamWndStrokeGB.Width - CamWndSplineGB.Width - 2 * CONTROL_EDGE_DISTANCE - CONTROL_EDGE_DISTANCE;
            // The grid panel fills down to 10 pixels above the group's bottom: 179 − 39 − 10 = 130
            // with the designer sizes.
            CamWndStrokeFlexGridPL.Height = CamWndStrokeGB.Height - CamWndStrokeFlexGridPL.Top - CAM_WND_MARGIN;
        }

        private void CamSplineInterpolationEditor_Load(object sender, EventArgs e)
        {

        }

        private void CamWndTypeDistinguish(short sInputType)
        {
           // Starts from the folded setting group and shows the resolution combo and the initial
           // stroke controls; graph point buttons stay off until CamGraphUpdate allows them.
           CamWndSetMethodFoldChange();

            this.CamWndResolveCB.Visible = true;
            this.m_Graph.SetPointDataBtnStatus(false, true);
            CamWndLabelFreeSpline.Visible = const_bVisable;
            CamWndLableInterzoneNoStroke.Visible = const_bVisable;
            CamWndInterzoneNoStrokeTB.Visible = const_bVisable;
            CamWndInterzoneNoStrokeUnitLB.Visible = const_bVisable;
        }

        private void SetSection(CamDataConstants.MSG_W_PARAM msgSrc, int row)
        {
            // The row is stored in every case; the graph is highlighted and redrawn unless the
            // source is NONE, and the grid is highlighted unless the message came from the grid.
            this.m_selectedRow = row;
            if (CamDataConstants.MSG_W_PARAM.NONE != msgSrc)
            {
                this.m_Graph.SetHighlight(row);
                CamGraphUpdate();
            }
            if (CamDataConstants.MSG_W_PARAM.MSG_FROM_GRID != msgSrc)
            {
                this.objFlexGridData.SetHighlightRow(row);
            }
        }

        #endregion

        private void CamWndCycleTB_OnGotFocus(object sender, EventArgs e)
        {
            // Shows the cycle length range while the cycle box has focus.
            SetScopeRange(CamScopeMode.Cycle);
        }

        private void CamGraphUpdate()
        {
            // The graph frame, point buttons and unit group are enabled only with 3 or more stroke
            // points and a resolution inside CAM_USE_RESOVLE_MIN to CAM_USE_RESOVLE_MAX; with 2
            // points all three are off. The graph is repainted in both cases.
            int iStroke = this.m_dataAccessor.GetStrokeCount();
            int iResolve = this.m_dataAccessor.GetResolution();

            // 3点又は3点を超えている場合、グラフが描ける。
            if ((3 <= iStroke) && (CamDataConstants.CAM_USE_RESOVLE_MIN <= iResolve) && (CamDataConstants.CAM_USE_RESOVLE_MAX >= iResolve))
            {
                CamWndGraphUnitGB.Enabled = true;
                this.m_Graph.SetPointDataBtnStatus(true, true);
                this.m_Graph.IsDrawFrame(true);
            }
            else
            {
                CamWndGraphUnitGB.Enabled = false;
                this.m_Graph.SetPointDataBtnStatus(false, true);
                this.m_Graph.IsDrawFrame(false);
            }
            this.m_Graph.Refresh();
        }

        /// <summary>
        /// 取得したコントロールのIDにより、値を保存用構造体に設定します。
        /// </summary>
        /// <param name="ctrlId">コントロールのID</param>
        private bool SetCtrlValue(int ctrlId, out bool bMsgBoxShown)
        {
            bMsgBoxShown = false;//RangeOverの場合はいつもメッセージが出るけど、旧版は表示回数を減らすの為Leave場合は表示しない、Lostした時しか表示しない
            // Nothing is written while controls are being filled or the editor is closing;
            // returning false tells callers to skip UpdateCtrlValue.
            if (m_isUpdating || m_bIsClosing)
            {
                return false;
            }

            bool bRet = true;
            bool bLocalCompareMsgInfo = false;
            string szMsg = string.Empty;
            string szStroke = string.Empty;
            string szCycle = string.Empty;
            // Resolution, cycle, stroke and initial stroke are validated and may show a message
            // box; the two unit cases store the new unit directly. Any known ID returns true,
            // whatever the check found.
            switch (ctrlId)
            {
                case CTRL_ID_RESOLVE:
                    CheckResolveValue(out bLocalCompareMsgInfo);
                    bMsgBoxShown |= bLocalCompareMsgInfo;
                    break;
                case CTRL_ID_CYCLE_UNIT:
                    // The unit text is put into m_InOutUnit, mapped to its code by GetwUnitin and
                    // stored with the current cycle text, so the same number is kept under the new
                    // unit.
                    szCycle = CamWndCycleLenUnitCB.Text.ToString();
                    m_InOutUnit.szUnitIn = szCycle;
                    ushort w1UnitIn = m_InOutUnit.GetwUnitin();
                    m_dataAccessor.Set1CycleValue(w1UnitIn, szCycle, CamWndCycleTB.Text);
                    break;
                case CTRL_ID_CYCLE:
                    Check1CycleValue(CamWndCycleTB.Text, out bLocalCompareMsgInfo);
                    bMsgBoxShown |= bLocalCompareMsgInfo;
                    break;
                case CTRL_ID_STROKE_UNIT:
                    // Same as the cycle unit case: the stroke text box value is stored again under
                    // the newly chosen unit.
                    szStroke = CamWndStrokeUnitCB.Text.ToString();
                    m_InOutUnit.szUnitOut = szStroke;
                    ushort wUnitOut = m_InOutUnit.GetwUnitOut();
                    m_dataAccessor.SetStrokeValue(wUnitOut, szStroke, CamWndStrokeTB.Text);
                    break;
                case CTRL_ID_STROKE:
                    CheckStrokeValue(CamWndStrokeTB.Text, out bLocalCompareMsgInfo);
                    bMsgBoxShown |= bLocalCompareMsgInfo;
                    break;
                case CTRL_ID_INTERZONE_NO_STROKE:
                    // Initial stroke sets the message-box flag itself instead of going through the
                    // local flag.
                    SetInterzoneNoStroke(CamWndInterzoneNoStrokeTB.Text, out bMsgBoxShown);
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }
        private bool SetCtrlValue(int ctrlId)
        {

            // For callers that only need to know whether to refresh; the message-box result is
            // dropped.
            bool bMsgBoxShown = false;
            return SetCtrlValue(ctrlId, out bMsgBoxShown);
        }
        /// <summary>
        /// コンボボックスに保存している情報を更新します。
        /// </summary>
        private void UpdateCtrlValue()
        {
            // Skips the refresh while a message box is closing, before CamWndCtrlContentInit has
            // finished, or while controls are being filled.
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                return;
            }
            if (!m_initFlg)
            {
                return;
            }
            if (m_isUpdating)
            {
                return;
            }
            int iResolveT = this.m_dataAccessor.GetResolution();

            string szInputUnit = string.Empty;
            string szOutputUnit = string.Empty;
            string szMsg = string.Empty;

            double d1Cycle = 0;
            double dStroke = 0;
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;


            ushort w1CycleT = this.m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szInputUnit);
            // Unlike CheckInputTextBox, the stroke is read here with the last argument true, and
            // that reading is what m_InOutUnit keeps.
            ushort wStrokeT = this.m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szOutputUnit, true);
            m_InOutUnit.szUnitIn = szInputUnit;
            m_InOutUnit.wUnitIn = w1CycleT;
            m_InOutUnit.d1Cycle = d1Cycle;
            m_InOutUnit.w1CycleDecLen = w1CycleDecLen;
            m_InOutUnit.szUnitOut = szOutputUnit;
            m_InOutUnit.wUnitOut = wStrokeT;
            m_InOutUnit.dStroke = dStroke;
            m_InOutUnit.wStrokeDecLen = wStrokeDecLen;

            szInputUnit = m_InOutUnit.GetUnitInText(false);//	リソース文字以外取得
            // Refills unit combos, bracket labels, cycle, stroke and initial stroke texts, and
            // updates each m_szBeforeText, as LoadCamData does.
            CamWndCycleLenUnitCB.Text = m_InOutUnit.GetUnitInText(true);
            CamWndCycleLenUnitLB.Text = (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szInputUnit) ? string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szInputUnit) : m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE);
            CamWndCycleTB.Text = m_InOutUnit.Get1CycleStr();
            this.CamWndCycleTB.m_szBeforeText = CamWndCycleTB.Text;

            szOutputUnit = m_InOutUnit.GetUnitOutText(false);//	リソース文字以外取得

            CamWndStrokeUnitCB.Text = m_InOutUnit.GetUnitOutText(true);
            CamWndStrokeUnitLB.Text = (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szOutputUnit) ? string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szOutputUnit) : m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE);
            CamWndStrokeTB.Text = m_InOutUnit.GetStrokeStr();
            this.CamWndStrokeTB.m_szBeforeText = CamWndStrokeTB.Text;
            CamWndInterzoneNoStrokeTB.Text = GetInterzoneNoStrokeStr();
            CamWndInterzoneNoStrokeTB.m_szBeforeText = CamWndInterzoneNoStrokeTB.Text;
            CamWndInterzoneNoStrokeUnitLB.Text = (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szOutputUnit) ? string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szOutputUnit) : m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE);
            // Same initial stroke range rule as in LoadCamData: fixed for PPM, otherwise from
            // minus to plus the stroke amount.
            if ((ushort)CamDataConstants.ProfileOutUnit.PPM == wStrokeT)
            {
                CamWndInterzoneNoStrokeTB.dValMin = CamDataConstants.SPLINE_INTERZONENOSTROKE_MIN;
                CamWndInterzoneNoStrokeTB.dValMax = STROKE_RADIO_DEFAULT;
            }
            else
            {
                CamWndInterzoneNoStrokeTB.dValMin = -m_InOutUnit.dStroke;
                CamWndInterzoneNoStrokeTB.dValMax = m_InOutUnit.dStroke;
            }

            // Replaces the plain bracket text set above with a version shortened to the label
            // width.
            if (m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_NONE) != szOutputUnit)
            {
                szMsg = string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szOutputUnit);
                szMsg = profileDataMngNumString.GetEllipsisText(this.CamWndInterzoneNoStrokeUnitLB.Font, this.CamWndInterzoneNoStrokeUnitLB.Width, szMsg, m_resourceController.GetString(GXW3StringID.STRID_GXWTHREEDOTLEADER));
                this.CamWndInterzoneNoStrokeUnitLB.Text = szMsg;

            }
            this.objFlexGridData.SetGridUnit(m_sInputType, szInputUnit, szOutputUnit);

            // Redraws the graph with the current point count and resolution before the scales are
            // updated.
            CamGraphUpdate();

            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke stStrokeTemp = new Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke();
            this.m_dataAccessor.GetStrokeData(0, ref stStrokeTemp);

            this.m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, stStrokeTemp.dAngle);

            if (CamWndStrokeRadioButton.Checked)
            {
                this.m_Graph.SetYScale("%", STROKE_RADIO_DEFAULT);
            }
            else
            {
                // In stroke-setting mode the Y maximum is 100 for PPM, otherwise the stroke
                // amount; with the ratio button checked it is 100 percent.
                double dYScaleMax = ((ushort)CamDataConstants.ProfileOutUnit.PPM == m_InOutUnit.wUnitOut) ? STROKE_RADIO_DEFAULT : m_InOutUnit.dStroke;
                this.m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), dYScaleMax);
            }

            return;
        }

        #region Update View
        /// <summary>
        /// CBox のイベント
        /// </summary>
        /// <param name="sender"></param>
        private void ComboBoxOnLostFocus(object sender)
        {
            // Used by both unit combos on Leave; after a write and refresh the range label goes
            // back to the stroke range.
            if (!m_initFlg)
            {
                return;
            }
            int iCtrlId = 0;

            iCtrlId = ((CamWndCombox)sender).ID;
            if (!SetCtrlValue(iCtrlId))
            {
                return;
            }
            UpdateCtrlValue();
            SetScopeRange(CamScopeMode.Stroke);
        }
        /// <summary>
        /// Shared by the resolution and both unit combos; the range label is switched only for the
        /// two unit combos.
        /// </summary>
        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }
            int iCtrlId = 0;

            iCtrlId = ((CamWndCombox)sender).ID;

            if (!SetCtrlValue(iCtrlId))
            {
                return;
            }

            UpdateCtrlValue();
            if (CTRL_ID_STROKE_UNIT == iCtrlId)
            {
                SetScopeRange(CamScopeMode.StrokeUnit);
            }
            else if (CTRL_ID_CYCLE_UNIT == iCtrlId)
            {
                SetScopeRange(CamScopeMode.CycleUnit);
            }
        }
        /// <summary>
        /// Both unit combos pass their Leave event to the shared lost-focus logic.
        /// </summary>
        private void CamWndStrokeUnitCB_ComboBoxOnLeave(object sender, EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }

        private void CamWndStrokeUnitCB_UnitComboBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.StrokeUnit);
        }

        private void CamWndCycleLenUnitCB_ComboBoxOnLeave(object sender, EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }
        private void CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.CycleUnit);
        }

        private void CamWndResolveCB_ComboBoxOnLeave(object sender, EventArgs e)
        {
            // Checks the resolution, which may show a range error, then shows the stroke range.
            ResolveCB_ComboBoxOnLeave();
        }
        private void CamWndResolveCB_ComboBoxOnLostFoucs(object sender, EventArgs e)
        {
            // Stores the resolution only when its text differs from the stored value, and
            // refreshes only if SaveResolveValue accepted it.
            ResolveCB_ComboBoxOnLostFoucs();
        }
        private void CamWndResolveCB_ComboBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Resolve);
        }

        private void CamWndCycleTB_TextBoxOnLostFocus(object sender, EventArgs e)
        {
            // Both text boxes return the range label to the stroke range when they lose focus.
            SetScopeRange(CamScopeMode.Stroke);
        }
        private void CamWndStrokeTB_TextBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }
        /// <summary>
        /// CBox のイベント
        /// </summary>
        /// <param name="sender"></param>
        private void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }
            // Enter in a combo commits the value just as a selection change does.
            if (e.KeyCode == Keys.Return)
            {
                int iCtrlId = 0;

                iCtrlId = ((CamWndCombox)sender).ID;

                if (!SetCtrlValue(iCtrlId))
                {
                    return;
                }

                UpdateCtrlValue();
                if (CTRL_ID_STROKE_UNIT == iCtrlId)
                {
                    SetScopeRange(CamScopeMode.StrokeUnit);
                }
                else if (CTRL_ID_CYCLE_UNIT == iCtrlId)
                {
                    SetScopeRange(CamScopeMode.CycleUnit);
                }
            }
        }
        /// <summary>
        /// TextBox のイベント
        /// </summary>
        /// <param name="sender"></param>
        private void TextBoxOnLeave(object sender, EventArgs e)
        {
            // Shared Leave handler for the cycle, stroke and initial stroke boxes; the sender's ID
            // picks the SetCtrlValue case.
            if (!m_initFlg)
            {
                return;
            }
            int iCtrlId = 0;

            iCtrlId = ((CamWndTextBox)sender).ID;
            if (!SetCtrlValue(iCtrlId))
            {
                return;
            }

            UpdateCtrlValue();
            SetScopeRange(CamScopeMode.Stroke);
        }
        /// <summary>
        /// TextBox のイベント
        /// </summary>
        /// <param name="sender"></param>
        private void CamWndCycleTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }
            // Despite its name, the three text boxes share this handler; Enter commits and
            // refreshes but leaves the range label unchanged.
            if (e.KeyCode == Keys.Return)
            {
                int iCtrlId = 0;

                iCtrlId = ((CamWndTextBox)sender).ID;
                if (!SetCtrlValue(iCtrlId))
                {
                    return;
                }

                UpdateCtrlValue();
            }
        }

        #endregion

        private void CamWndSetMethodFoldChange()
        {
            // Folded width is fixed at 380 and both setting groups are hidden; the arrow turns
            // right.
            this.CamWndSetMethodGB.Width = SETTING_METHOD_FOLD_WIDTH;
            m_bSetMethodGB_Show = const_bDisvisable;
            CamWndSetMethodBtn.RightArrow();
            CamWndCycleLenSetGB.Visible = false;
            CamWndStrokeSetGB.Visible = false;
        }
        private void CamWndSetMethodUnfoldChange()
        {
            // Opened width follows the stroke group: if its right edge is at 790 the group is 840
            // wide.
            this.CamWndSetMethodGB.Width = CamWndStrokeSetGB.Right + 50;
            m_bSetMethodGB_Show = const_bVisable;
            CamWndSetMethodBtn.LeftArrow();
            CamWndCycleLenSetGB.Visible = const_bVisable;
            CamWndStrokeSetGB.Visible = const_bVisable;
        }

        private void CamWndRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons use this handler, so switching raises it for the button turned
            // off and for the one turned on; each call applies the mode and reloads the view.
            SetFreeSplineMode(CamWndStrokeRadioButton.Checked, CamWndStrokeSettingRadioButton.Checked);
            UpdateCtrlValue();
        }
        private void SetFreeSplineMode(bool isStrokeRadio, bool isStrokeValue)
        {
            // Enum GetHashCode gives the underlying value passed to the graph; with neither button
            // checked both modes stay 0 and the stroke label text is left unchanged.
            int graphMode = 0;
            int pointMode = 0;

            if (isStrokeRadio)
            {
                graphMode = CamDataConstants.FREE_SPLINE_MODE.STROKE_RATE.GetHashCode();
                pointMode = CamDataConstants.POINT_MODE.STROKE_RATE.GetHashCode();
                this.m_Graph.SetStrokeText(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_RATE_2);
            }
            else if (isStrokeValue)
            {
                graphMode = CamDataConstants.FREE_SPLINE_MODE.STROKE_VALUE.GetHashCode();
                pointMode = CamDataConstants.POINT_MODE.STROKE_VALUE.GetHashCode();
                this.m_Graph.SetStrokeText(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE);
            }

            this.m_Graph.SetFreeSplineMode(graphMode);
            this.m_Graph.SetPointMode(pointMode);
            this.m_Graph.Refresh();
        }

        private void SetScopeRange(CamScopeMode mode)
        {
            // Fills the range name label and the range value label for the chosen mode; stroke
            // values come fresh from the accessor, except in Stroke mode, which uses
            // m_InOutUnit.dStroke for its bounds.
            string szTo = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_TO);
            string szTempFormat = string.Empty;
            string szRangeNm = "";
            string szRangeMsg = "";
            string szRangeFrom = string.Empty;
            string szRangeTo = string.Empty;
            string szTargetName = string.Empty;
            double d1Cycle = 0;
            double dStroke = 0;
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;
            string szOutputUnit = string.Empty;

            string szInputUnit = string.Empty;
            m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szInputUnit);
            ushort wStrokeT = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szOutputUnit, false);
            int iLen1 = 0;
            int iLen2 = 0;
            // Asks for the previous input range to be cleared before new text is set.
            PostOperationMessage(CamDataConstants.WM_CLEAR_INPUT_RANGE);
            string szUse = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_SETTING_RANGE);
            // English cultures get a space before the range suffix.
            if (szEn == szCultName || szEn_MSF == szCultName)
            {
                szUse = " " + szUse;
            }
            switch (mode)
            {
                case CamScopeMode.Cycle:
                case CamScopeMode.CycleUnit:
                    {
                        // The minimum is formatted with as many decimals as G_1CYCLE_MIN has; the
                        // maximum always uses one decimal.
                        profileDataMngNumString.GetNumberLength(CamDataConstants.G_1CYCLE_MIN, ref iLen2, ref iLen1);
                        szTempFormat = m_InOutUnit.GetFromat((ushort)iLen1);
                        szRangeFrom = string.Format(szTempFormat, CamDataConstants.G_1CYCLE_MIN);
                        szRangeTo = string.Format("{0:F1}", CamDataConstants.G_1CYCLE_MAX);
                        szTargetName = m_InOutUnit.GetUnitInText(false);
                        if ("" != szTargetName)
                        {
                            // CAM_WND_MARGIN doubles as a character limit: a 12-character unit
                            // name is cut to its first 10 characters plus the leader string.
                            if (CAM_WND_MARGIN < szTargetName.Length)
                            {
                                szTargetName = szTargetName.Substring(0, CAM_WND_MARGIN) + m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_THREEDOTLEADER);
                            }
                            szTargetName = string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szTargetName);
                            szRangeMsg = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_1CYCLE_LEN_1) + szTargetName + szUse;
                            CamWndStrokeSetScopeNmLB.Text = szRangeMsg;
                        }
                        else
                        {
                            CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_1CYCLE_LEN_1) + szUse;
                        }
                        CamWndStrokeScope1LB.Text = string.Format("{0} " + szTo + " {1}\n", szRangeFrom, szRangeTo);
                        CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BROKEN_LINE);
                        break;
                    }
                case CamScopeMode.StrokeValue:
                case CamScopeMode.StrokeUnit:
                    {
                        // Format and unit are computed twice in this case; the range text itself
                        // uses the decimal count of G_STROKE_MIN.
                        szTempFormat = m_InOutUnit.GetFromat(wStrokeDecLen);
                        szTargetName = m_InOutUnit.GetUnitOutText(false);
                        if ("" != szTargetName)
                        {
                            if (CAM_WND_MARGIN < szTargetName.Length)
                            {
                                szTargetName = szTargetName.Substring(0, CAM_WND_MARGIN) + m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_THREEDOTLEADER);
                            }
                            szTargetName = string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szTargetName);
                            szRangeMsg = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_VALUE_2) + szTargetName + szUse;
                            CamWndStrokeSetScopeNmLB.Text = szRangeMsg;
                        }
                        else
                        {
                            CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_VALUE_2) + szUse;
                        }
                        szTempFormat = m_InOutUnit.GetFromat(wStrokeDecLen);
                        szTargetName = m_InOutUnit.GetUnitOutText(false);
                        profileDataMngNumString.GetNumberLength(CamDataConstants.G_STROKE_MIN, ref iLen2, ref iLen1);
                        szTempFormat = m_InOutUnit.GetFromat((ushort)iLen1);
                        szRangeFrom = string.Format(szTempFormat, CamDataConstants.G_STROKE_MIN);
                        szRangeTo = string.Format("{0:F1}", CamDataConstants.G_STROKE_MAX);
                        CamWndStrokeScope1LB.Text = string.Format("{0} " + szTo + " {1}\n", szRangeFrom, szRangeTo);
                        CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BROKEN_LINE);
                        break;
                    }
                case CamScopeMode.Stroke:
                    {
                        szTempFormat = m_InOutUnit.GetFromat(wStrokeDecLen);
                        szTargetName = m_InOutUnit.GetUnitOutText(false);
                        szRangeNm = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_11);
                        if ("" != szTargetName)
                        {
                            if (CAM_WND_MARGIN < szTargetName.Length)
                            {
                                szTargetName = szTargetName.Substring(0, CAM_WND_MARGIN) + m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_THREEDOTLEADER);
                            }
                            szTargetName = string.Format(m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BRACKET), szTargetName);
                            szRangeMsg = szRangeNm + szTargetName + szUse;
                            CamWndStrokeSetScopeNmLB.Text = szRangeMsg;
                        }
                        else
                        {
                            CamWndStrokeSetScopeNmLB.Text = szRangeNm + szUse;
                        }
                        // %の時
                        if ((ushort)CamDataConstants.ProfileOutUnit.PPM == wStrokeT)
                        {
                            szRangeFrom = string.Format(szTempFormat, CamDataConstants.SPLINE_STROKE_MIN);
                            szRangeTo = string.Format(szTempFormat, CamDataConstants.SPLINE_STROKE_MAX);
                            CamWndStrokeScope1LB.Text = string.Format("{0} " + szTo + " {1}", szRangeFrom, szRangeTo);
                        }
                        else
                        {
                            szRangeFrom = string.Format(szTempFormat, -m_InOutUnit.dStroke);
                            szRangeTo = string.Format(szTempFormat, m_InOutUnit.dStroke);
                            CamWndStrokeScope1LB.Text = string.Format("{0} " + szTo + " {1}\n", szRangeFrom, szRangeTo);
                            CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BROKEN_LINE);

                        }
                    }
                    break;
                case CamScopeMode.Resolve:
                    {
                        // Matches the limits set on the resolution combo: 8 to 65535.
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_FREESPLINE_RESOLUTION);
                        CamWndStrokeScope1LB.Text = string.Format("{0} " + szTo + " {1}", 8, 65535);
                    }
                    break;
                case CamScopeMode.InterzoneNoStroke:
                    // Range is from minus to plus the stroke amount just read, formatted with the
                    // stroke's decimal count.
                    szTempFormat = m_InOutUnit.GetFromat(wStrokeDecLen);
                    szRangeFrom = string.Format(szTempFormat, -dStroke);
                    szRangeTo = string.Format(szTempFormat, dStroke);
                    szTargetName = m_InOutUnit.GetUnitOutText(false);
                    if ("" != szTargetName)
                    {
                        if (CAM_WND_MARGIN < szTargetName.Length)
                        {
                            szTargetName = szTargetName.Substring(0, CAM_WND_MARGIN) + m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_THREEDOTLEADER);
                        }
                        szRangeMsg = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_INTERZONENOSTROKE_1) + szTargetName + szUse;
                        CamWndStrokeSetScopeNmLB.Text = szRangeMsg;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_INTERZONENOSTROKE_1) + szUse;
                    }
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szTo + " {1}\n", szRangeFrom, szRangeTo);
                    CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_BROKEN_LINE);

                    break;
                default:
                    break;
            }


        }
        private string GetInterzoneNoStrokeStr()
        {
            // Formats the stroke of point 0 with the stroke setting's decimal count or the value's
            // own, whichever is larger.
            string szUnitStrokeT = string.Empty;
            double dStrokeT = 0;
            ushort wStrokeDecLenT = 0;
            string szUnitOutT = string.Empty;
            m_dataAccessor.GetStrokeValue(ref dStrokeT, ref wStrokeDecLenT, ref szUnitOutT, false);
            string szTempFormat = m_InOutUnit.GetFromat(wStrokeDecLenT);
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke stStrokeT = new Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke();
            this.m_dataAccessor.GetStrokeData(0, ref stStrokeT);
            int iLen1 = 0, iLen2 = 0;
            // With the stroke set to 2 decimals and an initial stroke of 0.125, the 3-decimal
            // format is chosen, so the shown value keeps all its digits.
            profileDataMngNumString.GetNumberLength(stStrokeT.dStroke, ref iLen2, ref iLen1);
            szTempFormat = (iLen1 > wStrokeDecLenT) ? m_InOutUnit.GetFromat((ushort)iLen1) : szTempFormat;//精度は変わらないときinitial strokeは変わらない
            string strResult = string.Format(szTempFormat, stStrokeT.dStroke);
            return strResult;
        }
        private void SetInterzoneNoStroke(string szValue, out bool bMsgBoxShown)
        {
            // Text that does not parse as a double is left alone: no message box and nothing
            // stored.
            string szUnitStrokeT = string.Empty;
            double dValue = 0;
            double dStrokeT = 0;
            ushort wStrokeDecLenT = 0;
            m_dataAccessor.GetStrokeValue(ref dStrokeT, ref wStrokeDecLenT, ref szUnitStrokeT, false);

            int iLen1 = 0, iLen2 = 0;
            bMsgBoxShown = false;
            if (double.TryParse(szValue, out dValue))
            {
                profileDataMngNumString.GetNumberLength(szValue, ref iLen2, ref iLen1, false);
                // More than 15 digits in total is refused; "123456789.1234567" has 9 + 7 = 16
                // digits and gets the decimal error message.
                if (15 < (iLen1 + iLen2))
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                    return;
                }
                else if (dValue > this.CamWndInterzoneNoStrokeTB.dValMax || dValue < this.CamWndInterzoneNoStrokeTB.dValMin)
                {
                    // Limits are the ones LoadCamData or UpdateCtrlValue last set on the text box.
                    ProfileDataMngMessageBox.ShowRangErrorMsg(this.CamWndInterzoneNoStrokeTB.dValMin, this.CamWndInterzoneNoStrokeTB.dValMax, CamDataConstants.FUNCTION_MIN, CamDataConstants.FUNCTION_MIN, CamDataConstants.NOT_DIAPHYSIS);
                    bMsgBoxShown = true;
                    return;
                }
                else
                {
                    // Only dStroke of point 0 changes; the other fields of that point are read
                    // first and written back unchanged.
                    Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke stStrokeT = new Mileria.GXW3.Controller.Managed.ProfileDataCalculator.stCamStroke();
                    this.m_dataAccessor.GetStrokeData(0, ref stStrokeT);
                    stStrokeT.dStroke = dValue;
                    this.m_dataAccessor.SetStrokeData(0, ref stStrokeT, true, false);
                }

            }

        }


        /// <summary>
        /// 詳細ボタンの初期状態を切り替えます。
        ///		0：押されていた状態
        ///		1：押されていない状態
        /// 保存されている開閉フラグによって、詳細ボタンの初期状態を設定します。
        /// </summary>
        private void UpdateDetailButton()
        {
            // The flag is turned into a show state and then the opposite action runs, which flips
            // it again: a stored 0 leaves the group folded and any other value leaves it open.
            m_bSetMethodGB_Show = (0 == this.m_dataAccessor.GetInOutFlag()) ? const_bVisable : const_bDisvisable;
            if (m_bSetMethodGB_Show)
            {
                CamWndSetMethodFoldChange();
            }
            else
            {
                CamWndSetMethodUnfoldChange();
            }
        }
        private void CamSplineInterpolationEditor_Resize(object sender, EventArgs e)
        {
            // Below 1100 pixels the split container keeps 1100 − 10 − 10 = 1080 and panelBase
            // scrolls; otherwise it is 20 pixels narrower than panelBase.
            if (panelBase.Width < CAM_WND_MIN_WIDTH)
            {
                this.splitContainer1.Width = CAM_WND_MIN_WIDTH - CAM_WND_MARGIN - CAM_WND_MARGIN;
            }
            else
            {
                this.splitContainer1.Width = panelBase.Width - 2 * CAM_WND_MARGIN;
            }

            // The height test uses this control's height, but the larger case takes panelBase's
            // height; below 600 the container stays at 590.
            if (this.Height < CAM_WND_MIN_HEIGHTH)
            {
                this.splitContainer1.Height = CAM_WND_MIN_HEIGHTH - CAM_WND_MARGIN;
            }
            else
            {
                this.splitContainer1.Height = panelBase.Height - CAM_WND_MARGIN;
            }

        }

        private void panelGraph_Resize(object sender, EventArgs e)
        {
            // Keeps the graph panel at least 350 high and the stroke panel at least 200 when the
            // container is tall enough: in a 647-high container a 300-high graph panel becomes
            // 350, and a 500-high one becomes 447.
            if (!this.m_isUpdating)
            {
                if ((splitContainer1.Panel1.Height < CAM_WND_PANEL1_HEIGHTH) && (CAM_WND_PANEL1_HEIGHTH < splitContainer1.Height))
                {
                    splitContainer1.SplitterDistance = CAM_WND_PANEL1_HEIGHTH;
                }
                else
                {
                    if ((splitContainer1.Panel1.Height > splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH) && (0 < (splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH)))
                    {
                        splitContainer1.SplitterDistance = splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH;
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Repaints the whole container after the splitter is dragged.
            this.splitContainer1.Refresh();
        }
        /// <summary>
        /// 1Cycleの範囲チェック
        /// </summary>
        /// <param name="szValue"></param>
        /// <param name="bMsgBoxShown"></param>
        private void Check1CycleValue(string szValue, out bool bMsgBoxShown)
        {
            // Checks the digit count, then the range, then whether existing data fits the new
            // length, and only then stores the value and shows the cycle range.
            double dValue = 0;
            int iLen1 = 0;
            int iLen2 = 0;

            bool bRet = false;
            bMsgBoxShown = false;
            double dMin = 0;


            // If GetNumberLength returns false nothing is checked or stored and no message
            // appears.
            if (profileDataMngNumString.GetNumberLength(szValue, ref iLen2, ref iLen1, false))
            {
                dMin = this.objFlexGridData.GetCurveMax1CycleDecLen(iLen1);
                if (15 < (iLen1 + iLen2))
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                }
                else
                {
                    bRet = true;
                }
            }
            if (bRet)
            {
                bool bCheckLimit = true;
                // The range test reads the text box, which is the same text SetCtrlValue passed
                // in.
                double.TryParse(CamWndCycleTB.Text, out dValue);
                if (dValue > this.CamWndCycleTB.dValMax || dValue < this.CamWndCycleTB.dValMin)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(this.CamWndCycleTB.dValMin, this.CamWndCycleTB.dValMax, CamDataConstants.FUNCTION_MIN, CamDataConstants.FUNCTION_MIN, CamDataConstants.NOT_DIAPHYSIS);
                    bMsgBoxShown = true;
                    bRet = false;
                    return;
                }
                else
                {
                    string szInputUnit = CamWndCycleLenUnitCB.Text.ToString();
                    m_InOutUnit.szUnitIn = szInputUnit;
                    ushort w1UnitIn = m_InOutUnit.GetwUnitin();
                    // A trial call with false tests the new length; when it fails, the user is
                    // asked to confirm, Cancel stops with nothing stored, and any other answer
                    // repeats the call with true before storing the value.
                    bCheckLimit = m_dataAccessor.Set1CycleRange(szValue, w1UnitIn, false);
                    if (!bCheckLimit)
                    {
                        DialogResult iResut = ProfileDataMngMessageBox.ShowChange1CycleInformationMsg();
                        bMsgBoxShown = true;
                        if (DialogResult.Cancel == iResut)
                        {
                            return;
                        }
                    }
                    if (!bCheckLimit)
                    {
                        if (double.TryParse(CamWndCycleTB.Text, out dValue))
                        {
                            m_dataAccessor.Set1CycleRange(szValue, w1UnitIn, true);
                        }
                    }
                    m_dataAccessor.Set1CycleValue(w1UnitIn, szInputUnit, szValue);
                    SetScopeRange(CamScopeMode.Cycle);
                }
            }
        }
        /// <summary>
        /// 分解能に対しての範囲チェック8～65535
        /// </summary>
        private void ResolveCB_ComboBoxOnLeave()
        {
            bool bMsgBoxShown = false;
            CheckResolveValue(out bMsgBoxShown);
            SetScopeRange(CamScopeMode.Stroke);
        }
        /// <summary>
        /// 分解能に対しての範囲チェック8～65535
        /// </summary>
        private void ResolveCB_ComboBoxOnLostFoucs()
        {
            if (m_dataAccessor.GetResolution().ToString() == CamWndResolveCB.Text)
            {
                return;
            }

            if (!SaveResolveValue())
            {
                return;
            }
            UpdateCtrlValue();
        }
        private bool SaveResolveValue()
        {
            // Returns true only if the text parses as a ushort and is at least
            // CAM_USE_RESOVLE_MIN; that value is stored without any message box.
            ushort wValue = 0;
            bool bChanged = false;

            bChanged = ushort.TryParse(CamWndResolveCB.Text.ToString(), out wValue);
            if (!bChanged)
            {
                return bChanged;
            }
            bChanged = false;
            if (CamDataConstants.CAM_USE_RESOVLE_MIN <= wValue)
            {
                m_dataAccessor.SetResolution(wValue);
                bChanged = true;
            }

            return bChanged;
        }
        private void CheckResolveValue(out bool bMsgBoxShown)
        {
            ushort wValue = 0;
            bMsgBoxShown = false;
            // Text that is not a ushort, for example "70000", leaves wValue at 0, which is then
            // compared with the minimum.
            ushort.TryParse(CamWndResolveCB.Text.ToString(), out wValue);
            if (CamDataConstants.CAM_USE_RESOVLE_MIN > wValue)
            {
                ProfileDataMngMessageBox.ShowRangErrorMsg(CamDataConstants.CAM_USE_RESOVLE_MIN, CamDataConstants.CAM_USE_RESOVLE_MAX, CamDataConstants.FUNCTION_MIN, CamDataConstants.FUNCTION_MIN, CamDataConstants.NOT_DIAPHYSIS);
                bMsgBoxShown = true;
                return;
            }
            else
            {
                // Only the lower limit is checked here; the upper limit comes from the ushort
                // parse.
                m_dataAccessor.SetResolution(wValue);
            }

        }
        private void CheckStrokeValue(string szValue, out bool bMsgBoxShown)
        {
            // Skipped while controls are being filled; text that does not parse is ignored without
            // a message.
            bMsgBoxShown = false;
            if (m_isUpdating)
            {
                return;
            }
            double dValue = 0;
            int iLen1 = 0;
            int iLen2 = 0;

            if (double.TryParse(szValue, out dValue))
            {
                profileDataMngNumString.GetNumberLength(szValue, ref iLen2, ref iLen1, false);
                if (15 < (iLen1 + iLen2))
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                    return;
                }

                if (dValue > CamWndStrokeTB.dValMax || dValue < CamWndStrokeTB.dValMin)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(this.CamWndStrokeTB.dValMin, CamWndStrokeTB.dValMax, CamDataConstants.FUNCTION_MIN, CamDataConstants.FUNCTION_MIN, CamDataConstants.NOT_DIAPHYSIS);
                    bMsgBoxShown = true;
                    return;
                }
                else
                {
                    // The accepted value is kept in m_InOutUnit and stored with the current stroke
                    // unit code and text.
                    m_InOutUnit.dStroke = dValue;
                    m_dataAccessor.SetStrokeValue(m_InOutUnit.wUnitOut, m_InOutUnit.szUnitOut, szValue);
                }

            }
        }
        public override void UpdateView()
        {
            // Reloads every control from the accessor.
            LoadCamData();
        }
        private void CSVControlName()
        {
            // Sizes labels to their measured text and places each input 10 pixels right of its
            // label, 2 pixels higher; each setting group is label plus input plus 40 pixels wide,
            // so a 62-pixel label and 160-pixel box give 262.
            Graphics clsGraphics = this.CreateGraphics();

            this.CamWndCycleLenLabel.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_1CYCLE_LEN);
            SizeF lbSize1cycle = clsGraphics.MeasureString(this.CamWndCycleLenLabel.Text, this.Font);
            this.CamWndCycleLenLabel.Width = (int)lbSize1cycle.Width;
            CamWndCycleTB.Location = new Point(CamWndCycleLenLabel.Right + CAM_WND_MARGIN, CamWndCycleLenLabel.Location.Y - 2);
            this.CamWndCycleUnitSetLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_SCOPE_UNIT1);
            CamWndCycleLenUnitCB.Location = new Point(CamWndCycleLenLabel.Right + CAM_WND_MARGIN, CamWndCycleUnitSetLB.Location.Y - 2);

            this.CamWndStrokeLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_VALUE_1);
            SizeF lbSizeStrokeValue = clsGraphics.MeasureString(CamWndStrokeLB.Text, this.Font);
            CamWndStrokeLB.Width = (int)lbSizeStrokeValue.Width;
            CamWndStrokeTB.Location = new Point(CamWndStrokeLB.Right + CAM_WND_MARGIN, CamWndStrokeLB.Location.Y - 2);
            this.CamWndStrokeUnitSetLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_SCOPE_UNIT2);
            CamWndStrokeUnitCB.Location = new Point(CamWndStrokeLB.Right + CAM_WND_MARGIN, CamWndStrokeUnitSetLB.Location.Y - 2);

            CamWndCycleLenSetGB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_1CYCLE_LEN_SCOPE);
            CamWndCycleLenSetGB.Width = CamWndCycleLenLabel.Width + CamWndCycleTB.Width + 4 * CAM_WND_MARGIN;
            CamWndCycleLenSetGB.Height = CamWndCycleTB.Bottom + CONTROL_EDGE_DISTANCE;

            CamWndStrokeSetGB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_VALUE);
            CamWndStrokeSetGB.Width = CamWndStrokeLB.Width + CamWndStrokeTB.Width + 4 * CAM_WND_MARGIN;
            CamWndStrokeSetGB.Height = CamWndStrokeTB.Bottom + CONTROL_EDGE_DISTANCE;

            // The stroke group sits 50 pixels right of the cycle group, which is why the unfolded
            // width adds 50 to its right edge.
            CamWndStrokeSetGB.Location = new Point(CamWndCycleLenSetGB.Right + 50, CamWndCycleLenSetGB.Location.Y);

            CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_VALUE_RANGE);

            CamWndSetMethodGB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_DETAILED_SETTING);
            CamWndResolveLB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_RESOVLE);

            this.CamWndStrokeGB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_WAVE);

            this.CamWndLableInterzoneNoStroke.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_INITIAL_STROKE);
            this.CamWndLabelFreeSpline.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_FREE_SPLINE_INTERPOLATION_DETAILS);
            this.CamWndSplineGB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_SPLINE_INTERPOLATION_DETAILED);
            this.CamWndGraphUnitGB.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_GRAPH_UNIT_3);
            this.CamWndStrokeSettingRadioButton.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_VALUE_SETTING_UNIT);
            SizeF lbSizeStrokeSet = clsGraphics.MeasureString(CamWndStrokeSettingRadioButton.Text, this.Font);
            // 20 pixels are added to the measured text so the radio button text is not clipped.
            this.CamWndStrokeSettingRadioButton.Width = (int)lbSizeStrokeSet.Width + 20;
            this.CamWndStrokeRadioButton.Text = m_resourceController.GetString(GXW3StringID.STRID_GXWPROFILEDATAEDITORVIEW_STROKE_RATE_2);

            // The setting group ends 7 pixels below the stroke group.
            this.CamWndSetMethodGB.Height = this.CamWndStrokeSetGB.Bottom + CONTROL_EDGE_DISTANCE;

            clsGraphics.Dispose();

        }

        private void InterzoneNoStrokeTextBoxOnGotFocus(object sender, EventArgs e)
        {
            // Shows the initial stroke range while its box has focus.
            SetScopeRange(CamScopeMode.InterzoneNoStroke);
        }

        private void TextBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        protected override void OpenCamWndSetMethod()
        {
            // Only opens the setting group; if it is already open nothing changes and no flag is
            // saved.
            if (!m_bSetMethodGB_Show)
            {
                this.CamWndSetMethodUnfoldChange();
                int iInoutFlg = m_bSetMethodGB_Show ? 1 : 0;
                this.m_dataAccessor.SetInOutFlag(iInoutFlg);
            }
        }

        protected override void SetEditorReadOnly()
        {
            // Makes the input controls, the graph and the grid read-only.
            this.SetControlReadOnly();
            this.m_Graph.SetGraphReadOnly();
            this.objFlexGridData.SetFlexGridReadOnly();
        }

        protected override void GetReadOnlyCtrlTbl(out Control[] ctrlTbl)
        {
            // The six input controls that are made read-only: resolution, stroke, stroke unit,
            // cycle, cycle unit and initial stroke.
            ctrlTbl = new Control[]
            {
                CamWndResolveCB, CamWndStrokeTB, CamWndStrokeUnitCB, 
                    CamWndCycleTB, CamWndCycleLenUnitCB, 
                    CamWndInterzoneNoStrokeTB
            };
        }


        protected override void SetEditorGridReadOnly()
        {
            // Only the grid becomes read-only; the other controls stay editable.
            this.objFlexGridData.SetFlexGridReadOnly();
        }

        private void CamWndCycleLenUnitCB_MouseEnter(object sender, EventArgs e)
        {
            // Unit texts may be up to 31 characters, so the full text is shown as a tooltip.
            m_ToolTip.SetToolTip(this.CamWndCycleLenUnitCB, this.CamWndCycleLenUnitCB.Text);
        }

        private void CamWndStrokeUnitCB_MouseEnter(object sender, EventArgs e)
        {
            m_ToolTip.SetToolTip(this.CamWndStrokeUnitCB, this.CamWndStrokeUnitCB.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Removes every handler InitializeComponent attached before the designer components
            // are disposed.
            if (disposing)
            {
                this.CamWndStrokeTB.GotFocus -= new System.EventHandler(this.CamWndStrokeTB_OnGotFocus);
                this.CamWndStrokeTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
                this.CamWndStrokeTB.Leave -= new System.EventHandler(this.TextBoxOnLeave);

                this.CamWndStrokeTB.LostFocus -= new System.EventHandler(this.CamWndStrokeTB_TextBoxOnLostFocus);
                this.CamWndStrokeUnitCB.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxSelectedIndexChanged);
                this.CamWndStrokeUnitCB.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
                this.CamWndStrokeUnitCB.GotFocus -= new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
                this.CamWndStrokeUnitCB.Enter -= new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
                this.CamWndStrokeUnitCB.Leave -= new System.EventHandler(this.CamWndStrokeUnitCB_ComboBoxOnLeave);
                this.CamWndStrokeUnitCB.MouseEnter -= new System.EventHandler(this.CamWndStrokeUnitCB_MouseEnter);
                this.CamWndCycleTB.GotFocus -= new System.EventHandler(this.CamWndCycleTB_OnGotFocus);
                this.CamWndCycleTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
                this.CamWndCycleTB.Leave -= new System.EventHandler(this.TextBoxOnLeave);
                this.CamWndCycleTB.LostFocus -= new System.EventHandler(this.CamWndCycleTB_TextBoxOnLostFocus);
                this.CamWndCycleLenUnitCB.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxSelectedIndexChanged);
                this.CamWndCycleLenUnitCB.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
                this.CamWndCycleLenUnitCB.Leave -= new System.EventHandler(this.CamWndCycleLenUnitCB_ComboBoxOnLeave);
                this.CamWndCycleLenUnitCB.GotFocus -= new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
                this.CamWndCycleLenUnitCB.Enter -= new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
                this.CamWndCycleLenUnitCB.MouseEnter -= new System.EventHandler(this.CamWndCycleLenUnitCB_MouseEnter);
                this.CamWndResolveCB.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxSelectedIndexChanged);
                this.CamWndResolveCB.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
                this.CamWndResolveCB.LostFocus -= new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLostFoucs);
                this.CamWndResolveCB.Leave -= new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLeave);
                this.CamWndResolveCB.GotFocus -= new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
                this.CamWndResolveCB.Enter -= new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
                this.CamWndStrokeGB.SizeChanged -= new System.EventHandler(this.CamWndStrokeGB_SizeChanged);
                this.CamWndStrokeSettingRadioButton.CheckedChanged -= new System.EventHandler(this.CamWndRadioButton_CheckedChanged);
                this.CamWndStrokeRadioButton.CheckedChanged -= new System.EventHandler(this.CamWndRadioButton_CheckedChanged);
                this.CamWndInterzoneNoStrokeTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
                this.CamWndInterzoneNoStrokeTB.Leave -= new System.EventHandler(this.TextBoxOnLeave);
                this.CamWndInterzoneNoStrokeTB.GotFocus -= new System.EventHandler(this.InterzoneNoStrokeTextBoxOnGotFocus);
                this.CamWndInterzoneNoStrokeTB.LostFocus -= new System.EventHandler(this.TextBoxOnLostFocus);
                this.CamWndSetMethodBtn.Click -= new System.EventHandler(this.CamWndSetMethodBtn_Click);
                this.CamWndSetMethodBtn.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.CamWndSetMethodBtn_KeyDown);
                this.splitContainer1.SplitterMoved -= new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
                this.splitContainer1.Panel1.Resize -= new System.EventHandler(this.panelGraph_Resize);
                this.Resize -= new System.EventHandler(this.CamSplineInterpolationEditor_Resize);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamSplineInterpolationEditor));
            this.panelBase = new System.Windows.Forms.Panel();
            this.CamWndSetMethodGB = new System.Windows.Forms.GroupBox();
            this.CamWndPointCountTB = new CamWndTextBox();
            this.CamWndStrokeScope1LB = new System.Windows.Forms.Label();
            this.CamWndStrokeSetScopeNmLB = new System.Windows.Forms.Label();
            this.CamWndStrokeSetGB = new System.Windows.Forms.GroupBox();
            this.CamWndStrokeUnitLB = new System.Windows.Forms.Label();
            this.CamWndStrokeTB = new CamWndTextBox();
            this.CamWndStrokeLB = new System.Windows.Forms.Label();
            this.CamWndStrokeUnitCB = new CamWndCombox();
            this.CamWndStrokeUnitSetLB = new System.Windows.Forms.Label();
            this.CamWndCycleLenSetGB = new System.Windows.Forms.GroupBox();
            this.CamWndCycleLenUnitLB = new System.Windows.Forms.Label();
            this.CamWndCycleTB = new CamWndTextBox();
            this.CamWndCycleLenLabel = new System.Windows.Forms.Label();
            this.CamWndCycleUnitSetLB = new System.Windows.Forms.Label();
            this.CamWndCycleLenUnitCB = new CamWndCombox();
            this.CamWndResolveCB = new CamWndCombox();
            this.CamWndResolveLB = new System.Windows.Forms.Label();
            this.SettingMethodImageList = new System.Windows.Forms.ImageList(this.components);
            this.CamWndSetMethodTB = new System.Windows.Forms.Label();
            this.CamWndStrokeGB = new System.Windows.Forms.GroupBox();
            this.CamWndLabelFreeSpline = new System.Windows.Forms.Label();
            this.CamWndSplineGB = new System.Windows.Forms.GroupBox();
            this.CamWndGraphUnitGB = new System.Windows.Forms.GroupBox();
            this.CamWndStrokeSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.CamWndStrokeRadioButton = new System.Windows.Forms.RadioButton();
            this.CamWndInterzoneNoStrokeUnitLB = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoStrokeTB = new CamWndTextBox();
            this.CamWndLableInterzoneNoStroke = new System.Windows.Forms.Label();
            this.CamWndStrokeFlexGridPL = new System.Windows.Forms.Panel();
            this.CamWndCurveDetailPanel = new System.Windows.Forms.Panel();
            this.m_Graph = new ProfileDataGraph((short)CamDataConstants.CamInputKind.FREE_SPLINE, 360);
            this.objFlexGridData = new FlexGridData(this.m_bPrint);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.CamWndSetMethodBtn = new CamRoundButton();
            this.CamWndSetMethodGB.SuspendLayout();
            this.CamWndStrokeSetGB.SuspendLayout();
            this.CamWndCycleLenSetGB.SuspendLayout();
            this.CamWndStrokeGB.SuspendLayout();
            this.CamWndSplineGB.SuspendLayout();
            this.CamWndGraphUnitGB.SuspendLayout();
            this.CamWndCurveDetailPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.splitContainer1);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(CAM_WND_MARGIN, CAM_WND_MARGIN);
            this.panelBase.Name = "panel1";
            this.panelBase.Size = new System.Drawing.Size(964, 647);
            this.panelBase.AutoScroll = true;
            this.panelBase.TabIndex = 0;
            // 
            // CamWndSetMethodGB
            // 
            this.CamWndSetMethodGB.Controls.Add(this.CamWndPointCountTB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndStrokeScope1LB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndStrokeSetScopeNmLB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndStrokeSetGB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndCycleLenSetGB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndResolveCB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndResolveLB);
            this.CamWndSetMethodGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndSetMethodGB.Location = new System.Drawing.Point(0, 5);
            this.CamWndSetMethodGB.Name = "CamWndSetMethodGB";
            this.CamWndSetMethodGB.Size = new System.Drawing.Size(1263, 90);
            this.CamWndSetMethodGB.TabIndex = 0;
            this.CamWndSetMethodGB.TabStop = false;
            this.CamWndSetMethodGB.Text = "設定方法:";
            // 
            // CamWndPointCountTB
            // 
            this.CamWndPointCountTB.Enabled = false;
            this.CamWndPointCountTB.Location = new System.Drawing.Point(64, 19);
            this.CamWndPointCountTB.Name = "CamWndPointCountTB";
            this.CamWndPointCountTB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CamWndPointCountTB.Size = new System.Drawing.Size(86, 19);
            this.CamWndPointCountTB.TabIndex = 3;
            this.CamWndPointCountTB.Text = "1";
            this.CamWndPointCountTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndPointCountTB.Visible = false;
            // 
            // CamWndStrokeScope1LB
            // 
            this.CamWndStrokeScope1LB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeScope1LB.Location = new System.Drawing.Point(21, 56);
            this.CamWndStrokeScope1LB.Name = "CamWndStrokeScope1LB";
            this.CamWndStrokeScope1LB.Size = new System.Drawing.Size(350, 25);
            this.CamWndStrokeScope1LB.TabIndex = 5;
            this.CamWndStrokeScope1LB.Text = "-100.0000000 ～ 100.0000000 [%]";
            this.CamWndStrokeScope1LB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CamWndStrokeSetScopeNmLB
            // 
            this.CamWndStrokeSetScopeNmLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeSetScopeNmLB.Location = new System.Drawing.Point(12, 43);
            this.CamWndStrokeSetScopeNmLB.Name = "CamWndStrokeSetScopeNmLB";
            this.CamWndStrokeSetScopeNmLB.Size = new System.Drawing.Size(365, 12);
            this.CamWndStrokeSetScopeNmLB.TabIndex = 4;
            this.CamWndStrokeSetScopeNmLB.Text = "ストローク設定範囲:";
            // 
            // CamWndStrokeSetGB
            // 
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeUnitLB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeTB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeLB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeUnitCB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeUnitSetLB);
            this.CamWndStrokeSetGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndStrokeSetGB.Location = new System.Drawing.Point(530, 16);
            this.CamWndStrokeSetGB.Name = "CamWndStrokeSetGB";
            this.CamWndStrokeSetGB.Size = new System.Drawing.Size(260, 65);
            this.CamWndStrokeSetGB.TabIndex = 7;
            this.CamWndStrokeSetGB.TabStop = false;
            this.CamWndStrokeSetGB.Text = "ストローク量設定";
            // 
            // CamWndStrokeUnitLB
            // 
            this.CamWndStrokeUnitLB.AutoSize = true;
            this.CamWndStrokeUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeUnitLB.Location = new System.Drawing.Point(181, 45);
            this.CamWndStrokeUnitLB.Name = "CamWndStrokeUnitLB";
            this.CamWndStrokeUnitLB.Size = new System.Drawing.Size(19, 12);
            this.CamWndStrokeUnitLB.TabIndex = 5;
            this.CamWndStrokeUnitLB.Text = "[%]";
            // 
            // CamWndStrokeTB
            // 
            this.CamWndStrokeTB.Location = new System.Drawing.Point(87, 40);
            this.CamWndStrokeTB.Name = "CamWndStrokeTB";
            this.CamWndStrokeTB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CamWndStrokeTB.Size = new System.Drawing.Size(160, 19);
            this.CamWndStrokeTB.TabIndex = 4;
            this.CamWndStrokeTB.Text = "1000000";
            this.CamWndStrokeTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndStrokeTB.GotFocus += new System.EventHandler(this.CamWndStrokeTB_OnGotFocus);
            this.CamWndStrokeTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndStrokeTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndStrokeTB.LostFocus += new System.EventHandler(this.CamWndStrokeTB_TextBoxOnLostFocus);
            // 
            // CamWndStrokeLB
            // 
            this.CamWndStrokeLB.AutoSize = true;
            this.CamWndStrokeLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeLB.Location = new System.Drawing.Point(11, 38);
            this.CamWndStrokeLB.Name = "CamWndStrokeLB";
            this.CamWndStrokeLB.Size = new System.Drawing.Size(75, 12);
            this.CamWndStrokeLB.TabIndex = 3;
            this.CamWndStrokeLB.Text = "ストローク量:±";
            // 
            // CamWndStrokeUnitCB
            // 
            this.CamWndStrokeUnitCB.FormattingEnabled = true;
            this.CamWndStrokeUnitCB.Location = new System.Drawing.Point(87, 15);
            this.CamWndStrokeUnitCB.Name = "CamWndStrokeUnitCB";
            this.CamWndStrokeUnitCB.Size = new System.Drawing.Size(160, 20);
            this.CamWndStrokeUnitCB.TabIndex = 2;
            this.CamWndStrokeUnitCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndStrokeUnitCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndStrokeUnitCB.GotFocus += new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndStrokeUnitCB.Enter += new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndStrokeUnitCB.Leave += new System.EventHandler(this.CamWndStrokeUnitCB_ComboBoxOnLeave);
            this.CamWndStrokeUnitCB.MouseEnter += new System.EventHandler(this.CamWndStrokeUnitCB_MouseEnter);
            // 
            // CamWndStrokeUnitSetLB
            // 
            this.CamWndStrokeUnitSetLB.AutoSize = true;
            this.CamWndStrokeUnitSetLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeUnitSetLB.Location = new System.Drawing.Point(11, 15);
            this.CamWndStrokeUnitSetLB.Name = "CamWndStrokeUnitSetLB";
            this.CamWndStrokeUnitSetLB.Size = new System.Drawing.Size(31, 12);
            this.CamWndStrokeUnitSetLB.TabIndex = 1;
            this.CamWndStrokeUnitSetLB.Text = "単位:";
            // 
            // CamWndCycleLenSetGB
            // 
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleLenUnitLB);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleTB);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleLenLabel);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleUnitSetLB);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleLenUnitCB);
            this.CamWndCycleLenSetGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndCycleLenSetGB.Location = new System.Drawing.Point(SETTING_METHOD_FOLD_WIDTH, 16);
            this.CamWndCycleLenSetGB.Name = "CamWndCycleLenSetGB";
            this.CamWndCycleLenSetGB.Size = new System.Drawing.Size(244, 65);
            this.CamWndCycleLenSetGB.TabIndex = 6;
            this.CamWndCycleLenSetGB.TabStop = false;
            this.CamWndCycleLenSetGB.Text = "1サイクル長設定";
            // 
            // CamWndCycleLenUnitLB
            // 
            this.CamWndCycleLenUnitLB.AutoSize = true;
            this.CamWndCycleLenUnitLB.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.CamWndCycleLenUnitLB.Location = new System.Drawing.Point(153, 44);
            this.CamWndCycleLenUnitLB.Name = "CamWndCycleLenUnitLB";
            this.CamWndCycleLenUnitLB.Size = new System.Drawing.Size(34, 12);
            this.CamWndCycleLenUnitLB.TabIndex = 5;
            this.CamWndCycleLenUnitLB.Text = "[μm]";
            // 
            // CamWndCycleTB
            // 
            this.CamWndCycleTB.Location = new System.Drawing.Point(75, 39);
            this.CamWndCycleTB.Name = "CamWndCycleTB";
            this.CamWndCycleTB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CamWndCycleTB.Size = new System.Drawing.Size(160, 19);
            this.CamWndCycleTB.TabIndex = 4;
            this.CamWndCycleTB.Text = "360.0000";
            this.CamWndCycleTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndCycleTB.GotFocus += new System.EventHandler(this.CamWndCycleTB_OnGotFocus);
            this.CamWndCycleTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndCycleTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndCycleTB.LostFocus += new System.EventHandler(this.CamWndCycleTB_TextBoxOnLostFocus);
            // 
            // CamWndCycleLenLabel
            // 
            this.CamWndCycleLenLabel.AutoSize = true;
            this.CamWndCycleLenLabel.ForeColor = System.Drawing.Color.Black;
            this.CamWndCycleLenLabel.Location = new System.Drawing.Point(6, 38);
            this.CamWndCycleLenLabel.Name = "CamWndCycleLenLabel";
            this.CamWndCycleLenLabel.Size = new System.Drawing.Size(62, 12);
            this.CamWndCycleLenLabel.TabIndex = 3;
            this.CamWndCycleLenLabel.Text = "1サイクル長:";
            // 
            // CamWndCycleUnitSetLB
            // 
            this.CamWndCycleUnitSetLB.AutoSize = true;
            this.CamWndCycleUnitSetLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndCycleUnitSetLB.Location = new System.Drawing.Point(6, 15);
            this.CamWndCycleUnitSetLB.Name = "CamWndCycleUnitSetLB";
            this.CamWndCycleUnitSetLB.Size = new System.Drawing.Size(31, 12);
            this.CamWndCycleUnitSetLB.TabIndex = 1;
            this.CamWndCycleUnitSetLB.Text = "単位:";
            // 
            // CamWndCycleLenUnitCB
            // 
            this.CamWndCycleLenUnitCB.FormattingEnabled = true;
            this.CamWndCycleLenUnitCB.Location = new System.Drawing.Point(75, 15);
            this.CamWndCycleLenUnitCB.Name = "CamWndCycleLenUnitCB";
            this.CamWndCycleLenUnitCB.Size = new System.Drawing.Size(160, 20);
            this.CamWndCycleLenUnitCB.TabIndex = 2;
            this.CamWndCycleLenUnitCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndCycleLenUnitCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndCycleLenUnitCB.Leave += new System.EventHandler(this.CamWndCycleLenUnitCB_ComboBoxOnLeave);
            this.CamWndCycleLenUnitCB.GotFocus += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndCycleLenUnitCB.Enter += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndCycleLenUnitCB.MouseEnter += new System.EventHandler(this.CamWndCycleLenUnitCB_MouseEnter);
            // 
            // CamWndResolveCB
            // 
            this.CamWndResolveCB.FormattingEnabled = true;
            this.CamWndResolveCB.Location = new System.Drawing.Point(64, 20);
            this.CamWndResolveCB.Name = "CamWndResolveCB";
            this.CamWndResolveCB.Size = new System.Drawing.Size(60, 20);
            this.CamWndResolveCB.TabIndex = 3;
            this.CamWndResolveCB.Visible = false;
            this.CamWndResolveCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndResolveCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndResolveCB.LostFocus += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLostFoucs);
            this.CamWndResolveCB.Leave += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLeave);
            this.CamWndResolveCB.GotFocus += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
            this.CamWndResolveCB.Enter += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
            // 
            // CamWndResolveLB
            // 
            this.CamWndResolveLB.AutoSize = true;
            this.CamWndResolveLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndResolveLB.Location = new System.Drawing.Point(CAM_WND_MARGIN, 23);
            this.CamWndResolveLB.Name = "CamWndResolveLB";
            this.CamWndResolveLB.Size = new System.Drawing.Size(43, 12);
            this.CamWndResolveLB.TabIndex = 2;
            this.CamWndResolveLB.Text = "分解能:";
            // 
            // SettingMethodImageList
            // 
            this.SettingMethodImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SettingMethodImageList.ImageStream")));
            this.SettingMethodImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.SettingMethodImageList.Images.SetKeyName(0, "chevron_L.bmp");
            this.SettingMethodImageList.Images.SetKeyName(1, "Chevron_R.bmp");
            this.SettingMethodImageList.Images.SetKeyName(2, "Chevron_R_en.bmp");
            this.SettingMethodImageList.Images.SetKeyName(3, "chevron_L_en.bmp");
            // 
            // CamWndSetMethodTB
            // 
            this.CamWndSetMethodTB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CamWndSetMethodTB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CamWndSetMethodTB.Location = new System.Drawing.Point(99, 5);
            this.CamWndSetMethodTB.Name = "CamWndSetMethodTB";
            this.CamWndSetMethodTB.Size = new System.Drawing.Size(MICRO_ADJUST_LB_SHIFT_LEFT_DISTANCE, 15);
            // 
            // CamWndStrokeGB
            // 
            this.CamWndStrokeGB.Controls.Add(this.CamWndLabelFreeSpline);
            this.CamWndStrokeGB.Controls.Add(this.CamWndSplineGB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoStrokeUnitLB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoStrokeTB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndLableInterzoneNoStroke);
            this.CamWndStrokeGB.Controls.Add(this.CamWndStrokeFlexGridPL);
            this.CamWndStrokeGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CamWndStrokeGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndStrokeGB.Location = new System.Drawing.Point(29, 460);
            this.CamWndStrokeGB.Name = "CamWndStrokeGB";
            this.CamWndStrokeGB.Size = new System.Drawing.Size(923, 179);
            this.CamWndStrokeGB.TabIndex = 2;
            this.CamWndStrokeGB.TabStop = false;
            this.CamWndStrokeGB.Text = "ストローク設定";
            this.CamWndStrokeGB.SizeChanged += new System.EventHandler(this.CamWndStrokeGB_SizeChanged);
            // 
            // CamWndLabelFreeSpline
            // 
            this.CamWndLabelFreeSpline.AutoSize = true;
            this.CamWndLabelFreeSpline.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelFreeSpline.Location = new System.Drawing.Point(345, CURVE_DETAIL_GB_TOP);
            this.CamWndLabelFreeSpline.Name = "CamWndLabelFreeSpline";
            this.CamWndLabelFreeSpline.Size = new System.Drawing.Size(175, 12);
            this.CamWndLabelFreeSpline.TabIndex = 4;
            this.CamWndLabelFreeSpline.Text = "最低 3区間データを設定してください";
            this.CamWndLabelFreeSpline.Visible = false;
            // 
            // CamWndSplineGB
            // 
            this.CamWndSplineGB.Controls.Add(this.CamWndGraphUnitGB);
            this.CamWndSplineGB.Dock = System.Windows.Forms.DockStyle.Right;
            this.CamWndSplineGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndSplineGB.Location = new System.Drawing.Point(631, 17);
            this.CamWndSplineGB.Name = "CamWndSplineGB";
            this.CamWndSplineGB.Size = new System.Drawing.Size(286, 155);
            this.CamWndSplineGB.TabIndex = 7;
            this.CamWndSplineGB.TabStop = false;
            this.CamWndSplineGB.Text = "スプライン補間の詳細";
            // 
            // CamWndGraphUnitGB
            // 
            this.CamWndGraphUnitGB.Controls.Add(this.CamWndStrokeSettingRadioButton);
            this.CamWndGraphUnitGB.Controls.Add(this.CamWndStrokeRadioButton);
            this.CamWndGraphUnitGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndGraphUnitGB.Location = new System.Drawing.Point(6, 18);
            this.CamWndGraphUnitGB.Name = "CamWndGraphUnitGB";
            this.CamWndGraphUnitGB.Size = new System.Drawing.Size(273, 37);
            this.CamWndGraphUnitGB.TabIndex = 0;
            this.CamWndGraphUnitGB.TabStop = false;
            this.CamWndGraphUnitGB.Text = "グラフ表示単位";
            // 
            // CamWndStrokeSettingRadioButton
            // 
            this.CamWndStrokeSettingRadioButton.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeSettingRadioButton.Location = new System.Drawing.Point(104, 14);
            this.CamWndStrokeSettingRadioButton.Name = "CamWndStrokeSettingRadioButton";
            this.CamWndStrokeSettingRadioButton.Size = new System.Drawing.Size(127, 20);
            this.CamWndStrokeSettingRadioButton.TabIndex = 1;
            this.CamWndStrokeSettingRadioButton.TabStop = true;
            this.CamWndStrokeSettingRadioButton.Text = "ストローク量設定単位";
            this.CamWndStrokeSettingRadioButton.UseVisualStyleBackColor = true;
            this.CamWndStrokeSettingRadioButton.CheckedChanged += new System.EventHandler(this.CamWndRadioButton_CheckedChanged);
            // 
            // CamWndStrokeRadioButton
            // 
            this.CamWndStrokeRadioButton.AutoSize = true;
            this.CamWndStrokeRadioButton.Checked = true;
            this.CamWndStrokeRadioButton.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeRadioButton.Location = new System.Drawing.Point(11, 15);
            this.CamWndStrokeRadioButton.Name = "CamWndStrokeRadioButton";
            this.CamWndStrokeRadioButton.Size = new System.Drawing.Size(79, 16);
            this.CamWndStrokeRadioButton.TabIndex = 0;
            this.CamWndStrokeRadioButton.TabStop = true;
            this.CamWndStrokeRadioButton.Text = "ストローク比";
            this.CamWndStrokeRadioButton.UseVisualStyleBackColor = true;
            this.CamWndStrokeRadioButton.CheckedChanged += new System.EventHandler(this.CamWndRadioButton_CheckedChanged);
            // 
            // CamWndInterzoneNoStrokeUnitLB
            // 
            this.CamWndInterzoneNoStrokeUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndInterzoneNoStrokeUnitLB.Location = new System.Drawing.Point(214, 20);
            this.CamWndInterzoneNoStrokeUnitLB.Name = "CamWndInterzoneNoStrokeUnitLB";
            this.CamWndInterzoneNoStrokeUnitLB.Size = new System.Drawing.Size(100, 12);
            this.CamWndInterzoneNoStrokeUnitLB.TabIndex = 3;
            this.CamWndInterzoneNoStrokeUnitLB.Text = "";
            // 
            // CamWndInterzoneNoStrokeTB
            // 
            this.CamWndInterzoneNoStrokeTB.Location = new System.Drawing.Point(114, 14);
            this.CamWndInterzoneNoStrokeTB.Name = "CamWndInterzoneNoStrokeTB";
            this.CamWndInterzoneNoStrokeTB.Size = new System.Drawing.Size(100, 19);
            this.CamWndInterzoneNoStrokeTB.TabIndex = 2;
            this.CamWndInterzoneNoStrokeTB.Text = "0.00000003";
            this.CamWndInterzoneNoStrokeTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndInterzoneNoStrokeTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndInterzoneNoStrokeTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndInterzoneNoStrokeTB.GotFocus += new System.EventHandler(this.InterzoneNoStrokeTextBoxOnGotFocus);
            this.CamWndInterzoneNoStrokeTB.LostFocus += new System.EventHandler(this.TextBoxOnLostFocus);
            // 
            // CamWndLableInterzoneNoStroke
            // 
            this.CamWndLableInterzoneNoStroke.AutoSize = true;
            this.CamWndLableInterzoneNoStroke.ForeColor = System.Drawing.Color.Black;
            this.CamWndLableInterzoneNoStroke.Location = new System.Drawing.Point(16, CURVE_DETAIL_GB_TOP);
            this.CamWndLableInterzoneNoStroke.Name = "CamWndLableInterzoneNoStroke";
            this.CamWndLableInterzoneNoStroke.Size = new System.Drawing.Size(141, 12);
            this.CamWndLableInterzoneNoStroke.TabIndex = 1;
            this.CamWndLableInterzoneNoStroke.Text = "初期ストローク:";
            // 
            // CamWndStrokeFlexGridPL
            // 
            this.CamWndStrokeFlexGridPL.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CamWndStrokeFlexGridPL.Dock = System.Windows.Forms.DockStyle.None;
            this.CamWndStrokeFlexGridPL.Location = new System.Drawing.Point(CONTROL_EDGE_DISTANCE, 39);
            this.CamWndStrokeFlexGridPL.Name = "CamWndStrokeFlexGridPL";
            this.CamWndStrokeFlexGridPL.Size = new System.Drawing.Size(616, 134);
            this.CamWndStrokeFlexGridPL.TabIndex = 5;

            this.CamWndStrokeFlexGridPL.Controls.Add(this.objFlexGridData);

            // 
            // CamWndCurveDetailPanel
            // 
            this.CamWndCurveDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CamWndCurveDetailPanel.Location = new System.Drawing.Point(3, CONTROL_EDGE_DISTANCE + 8);
            this.CamWndCurveDetailPanel.Name = "CamWndCurveDetailPanel";
            this.CamWndCurveDetailPanel.Size = new System.Drawing.Size(280, 137);
            this.CamWndCurveDetailPanel.TabIndex = 27;
            // 
            // m_Graph
            // 
            this.m_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Graph.Location = new System.Drawing.Point(CURVE_DETAIL_GB_TOP, 106);
            this.m_Graph.Name = "m_Graph";
            this.m_Graph.Size = new System.Drawing.Size(933, 351);
            this.m_Graph.TabIndex = 4;
            // 
            // CamWndSetMethodBtn
            // 
            this.CamWndSetMethodBtn.Location = new System.Drawing.Point(273, 2);
            this.CamWndSetMethodBtn.Name = "CamWndSetMethodBtn";
            this.CamWndSetMethodBtn.Size = new System.Drawing.Size(19, 19);
            this.CamWndSetMethodBtn.TabIndex = 3;
            this.CamWndSetMethodBtn.Click += new System.EventHandler(this.CamWndSetMethodBtn_Click);
            this.CamWndSetMethodBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndSetMethodBtn_KeyDown);

            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(CAM_WND_MARGIN, 0);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.panelGraph_Resize);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.CamWndStrokeGB);
            this.splitContainer1.Size = new System.Drawing.Size(964, 647);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 15;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodBtn);
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodTB);
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodGB);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.m_Graph);
            this.splitContainer2.Size = new System.Drawing.Size(964, 450);
            this.splitContainer2.SplitterDistance = 95;
            this.splitContainer2.TabIndex = 16;
            // 
            // CamSplineInterpolationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.Name = "CamSplineInterpolationEditor";
            this.Size = new System.Drawing.Size(964, 647);
            this.Resize += new System.EventHandler(this.CamSplineInterpolationEditor_Resize);
            this.panelBase.ResumeLayout(false);
            this.CamWndSetMethodGB.ResumeLayout(false);
            this.CamWndSetMethodGB.PerformLayout();
            this.CamWndStrokeSetGB.ResumeLayout(false);
            this.CamWndStrokeSetGB.PerformLayout();
            this.CamWndCycleLenSetGB.ResumeLayout(false);
            this.CamWndCycleLenSetGB.PerformLayout();
            this.CamWndStrokeGB.ResumeLayout(false);
            this.CamWndStrokeGB.PerformLayout();
            this.CamWndSplineGB.ResumeLayout(false);
            this.CamWndGraphUnitGB.ResumeLayout(false);
            this.CamWndGraphUnitGB.PerformLayout();
            this.CamWndCurveDetailPanel.ResumeLayout(false);
            this.CamWndCurveDetailPanel.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Cycle unit combo; its text is mapped to a unit code by m_InOutUnit.GetwUnitin.
        /// </summary>
        private CamWndCombox CamWndCycleLenUnitCB;
        private System.Windows.Forms.Label CamWndCycleUnitSetLB;
        private System.Windows.Forms.Label CamWndCycleLenUnitLB;
        /// <summary>
        /// Cycle length box; its limits are G_1CYCLE_MIN and G_1CYCLE_MAX from LoadCamData.
        /// </summary>
        private CamWndTextBox CamWndCycleTB;

        private System.Windows.Forms.Label CamWndCycleLenLabel;
        /// <summary>
        /// Top panel holds the setting group and graph, bottom panel the stroke group; Panel2 keeps
        /// its size when the control is resized.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;

        #region member variable
        /// <summary>
        /// Stroke amount box; its limits are G_STROKE_MIN and G_STROKE_MAX from LoadCamData.
        /// </summary>
        private CamWndTextBox CamWndStrokeTB;
        private System.Windows.Forms.Label CamWndStrokeUnitLB;
        private System.Windows.Forms.Label CamWndStrokeUnitSetLB;
        private CamWndCombox CamWndStrokeUnitCB;
        private System.Windows.Forms.Label CamWndStrokeLB;
        private System.Windows.Forms.Label CamWndSetMethodTB;
        /// <summary>
        /// Range value text written by SetScopeRange.
        /// </summary>
        private System.Windows.Forms.Label CamWndStrokeScope1LB;
        private System.Windows.Forms.Panel CamWndStrokeFlexGridPL;
        private System.Windows.Forms.Label CamWndInterzoneNoStrokeUnitLB;
        /// <summary>
        /// Initial stroke box; it edits the stroke of point 0, and its limits depend on the stroke
        /// unit.
        /// </summary>
        private CamWndTextBox CamWndInterzoneNoStrokeTB;
        private System.Windows.Forms.Label CamWndLableInterzoneNoStroke;

        /// <summary>
        /// When checked the graph Y axis is in percent and the graph runs in stroke-rate mode.
        /// </summary>
        protected System.Windows.Forms.RadioButton CamWndStrokeRadioButton;
        private System.Windows.Forms.Label CamWndLabelFreeSpline;
        private CamWndTextBox CamWndPointCountTB;
        private System.Windows.Forms.Panel CamWndCurveDetailPanel;

        /// <summary>
        /// Graph created for the free-spline input kind; CamWndCtrlContentInit gives it the
        /// accessor and this window's handle.
        /// </summary>
        private ProfileDataGraph m_Graph;
        private System.Windows.Forms.Panel panelBase;
        /// <summary>
        /// Its top panel with the setting group has a fixed splitter at 95 pixels; the graph fills
        /// the rest.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer2;
        #endregion

        #region デザイナで使用する変数
        /// <summary>
        /// Owns the image list and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 設定方法グループ
        /// </summary>
        private System.Windows.Forms.GroupBox CamWndSetMethodGB;
        /// <summary>
        /// 画面設定方法GBの開くと畳む矢印のイメージ
        /// </summary>
        private System.Windows.Forms.ImageList SettingMethodImageList;
        /// <summary>
        /// 設定方法GBを開閉するボタン
        /// </summary>
        private CamRoundButton CamWndSetMethodBtn;
        private System.Windows.Forms.Label CamWndResolveLB;
        /// <summary>
        /// Hidden in the designer and shown by CamWndTypeDistinguish.
        /// </summary>
        private CamWndCombox CamWndResolveCB;
        /// <summary>
        /// 1Cycle設定グループ
        /// </summary>
        private System.Windows.Forms.GroupBox CamWndCycleLenSetGB;
        /// <summary>
        /// ストローク量設定グループ
        /// </summary>
        private System.Windows.Forms.GroupBox CamWndStrokeSetGB;
        /// <summary>
        /// Holds the grid panel, spline details group and initial stroke controls;
        /// CamWndStrokeGB_SizeChanged lays them out.
        /// </summary>
        private System.Windows.Forms.GroupBox CamWndStrokeGB;
        private System.Windows.Forms.GroupBox CamWndSplineGB;
        /// <summary>
        /// Enabled only when CamGraphUpdate allows drawing.
        /// </summary>
        private System.Windows.Forms.GroupBox CamWndGraphUnitGB;
        private System.Windows.Forms.RadioButton CamWndStrokeSettingRadioButton;
        /// <summary>
        /// Range name text written by SetScopeRange.
        /// </summary>
        private System.Windows.Forms.Label CamWndStrokeSetScopeNmLB;
        #endregion
    }
}
