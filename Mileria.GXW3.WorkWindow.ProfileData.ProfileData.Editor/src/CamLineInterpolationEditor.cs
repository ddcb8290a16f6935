/*
 * Edits one cam profile in a Windows Forms user control: the cycle length and stroke with their
 * units, a grid of points, a graph, and optional minimum and maximum limits for one cycle. All
 * values live in the data accessor that the base class supplies. LoadCamData and UpdateCtrlValue
 * copy them into m_InOutUnit and the controls, and edits go back through SetCtrlValue,
 * Check1CycleValue, CheckStrokeValue or SetLimitValue, which are followed by UpdateCtrlValue. The
 * graph and grid report changes through custom window messages that WndProc dispatches. Two flags
 * gate the flow: m_isUpdating blocks write-back while controls are being filled, and m_initFlg
 * blocks edit handlers until SetSection sees the first real row. The constructor must run before
 * Initialize, and Initialize must succeed before any edit is handled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// Members used here but not declared in this class, such as m_dataAccessor, objFlexGridData,
    /// m_CtrlJumpInfoTbl, m_SplitCtinerLst, m_ToolTip, szCultName, szEn, m_bIsClosing and
    /// PostOperationMessage, are inherited from ProfileDataEditor.
    /// </summary>
    public class CamLineInterpolationEditor : ProfileDataEditor, ICamDataEditor
    {
        /// <summary>
        /// Used as the value for Visible in CamWndTypeDistinguish.
        /// </summary>
        private const bool const_bVisable = true;
        private const bool const_bDisvisable = false;
        /// <summary>
        /// Minimum size that OnClientSizeChanged gives the split container. With a 10 px margin,
        /// the width never drops below 1100 − 2 × 10 = 1080 and the height never below 600 − 10 =
        /// 590.
        /// </summary>
        private const int CAM_WND_MIN_WIDTH = 1100;         
        private const int CAM_WND_MIN_HEIGHTH = 600;        
        /// <summary>
        /// Shared spacing. It is the gap under the grid panel, the gap between a label and its text
        /// box in CSVControlName, and the inset of the split container inside panelBase.
        /// </summary>
        private const int CAM_WND_MARGIN = 10;              
        /// <summary>
        /// Minimum height of the graph pane used by panelGraph_Resize. InitializeComponent also
        /// uses it as the width of the range label CamWndStrokeScope1LB.
        /// </summary>
        private const int CAM_WND_PANEL1_HEIGHTH = 350;     
        /// <summary>
        /// Minimum height that panelGraph_Resize keeps for the lower pane, which holds the stroke
        /// group and grid.
        /// </summary>
        private const int CAM_WND_PANEL2_HEIGHTH = 200;     
        private const int SETTING_METHOD_FOLD_WIDTH = 315;  
        private const int SETTING_METHOD_UNFOLD_WIDTH = 918;  
        /// <summary>
        /// Gap kept between the stroke group's right edge and the controls placed by the fold and
        /// unfold layout methods.
        /// </summary>
        private const int CONTROL_EDGE_DISTANCE = 7;
        /// <summary>
        /// Fixed top of the detail button in both layouts, while CURVE_DETAIL_GB_TOP is the top of
        /// the min/max group or the range label.
        /// </summary>
        private const int CURVE_DETAIL_BTN_TOP = 13;
        private const int CURVE_DETAIL_GB_TOP = 18;
        /// <summary>
        /// How far left of the right edge the range label sits in the folded layout. With a stroke
        /// group 923 px wide the label's Left is 923 − 7 − 170 = 746.
        /// </summary>
        private const int MICRO_ADJUST_LB_SHIFT_LEFT_DISTANCE = 170;
        /// <summary>
        /// Extra offset of the detail button in the folded layout. With a 923 px group and a 20 px
        /// button, the button's Left is 923 − 7 − 20 − 177 = 719.
        /// </summary>
        private const int ONECYCLE_RANGE_SETTING_LOCATION = 177;                
        /// <summary>
        /// One StringTable shared by every instance of the editor. Every localised caption, unit
        /// string and message template here is read from it.
        /// </summary>
        protected static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// False until SetSection receives a row other than −1 or 0. Every edit handler and
        /// UpdateCtrlValue return at once while it is false.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// Set to 3 in Initialize and then replaced by the accessor's input type in LoadCamData. It
        /// is passed to SetGridUnit so the grid can lay out its columns.
        /// </summary>
        protected short m_sInputType;
        /// <summary>
        /// Guard against write-back. It is set in the constructor and around the body of
        /// LoadCamData. SetCtrlValue, CheckStrokeValue, UpdateCtrlValue and panelGraph_Resize do
        /// nothing while it is true.
        /// </summary>
        private bool m_isUpdating;
        /// <summary>
        /// Only the fold and unfold layout methods and the toggle handlers change it. Its value is
        /// what the toggle handlers send to SetCurveFlag.
        /// </summary>
        private bool m_bCurDetailGB_Show;  // true:折れ曲がり線の詳細条件表示中 false:詳細条件非表示       
        /// <summary>
        /// Colours of the ▼ markers beside the maximum and minimum boxes. Initialize sets them, and
        /// LoadCamData applies them.
        /// </summary>
        private Color m_clr1CycleMax;
        private Color m_clr1CycleMin;
        /// <summary>
        /// Working copy of the cycle and stroke values, their units, unit codes and decimal
        /// lengths. Every method that formats a display string refreshes it from the accessor
        /// first, because the format helpers read these fields.
        /// </summary>
        protected ProfileInOutUnit m_InOutUnit;
        /// <summary>
        /// Must be set before InitializeComponent, which passes it to the FlexGridData constructor.
        /// </summary>
        protected bool m_bPrint;
        /// <summary>
        /// Container for designer components such as the image list. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox CamWndSetMethodGB;
        private ImageList SettingMethodImageList;
        private Label CamWndSetMethodTB;
        private Label CamWndResolveLB;
        private CamWndCombox CamWndResolveCB;
        private GroupBox CamWndCycleLenSetGB;
        private Label CamWndCycleUnitSetLB;
        private CamWndCombox CamWndCycleLenUnitCB;
        private Label CamWndCycleLenLabel;
        private CamWndTextBox CamWndCycleTB;
        private Label CamWndCycleLenUnitLB;
        private GroupBox CamWndStrokeSetGB;
        private Label CamWndStrokeUnitSetLB;
        private CamWndCombox CamWndStrokeUnitCB;
        private Label CamWndStrokeLB;
        private Label CamWndStrokeUnitLB;
        private CamWndTextBox CamWndStrokeTB;
        private Label CamWndStrokeSetScopeNmLB;
        private GroupBox CamWndStrokeGB;
        private Label CamWndStrokeScope1LB;
        private Panel CamWndStrokeFlexGridPL;
        private CamRoundButton CamWndCurveDetailBtn;
        private GroupBox CamWnd1CycleMinMaxGB;
        private Label CamWndPosOutMaxLB;
        private CamWndTextBox CamWnd1CycleMaxTB;
        private Label CamWndPosOutMinLB;
        private Label CamWnd1CycleMaxLB;
        private Label CamWnd1CycleMaxUnitLB;
        private Label CamWnd1CycleMinUnitLB;
        private Label CamWnd1CycleMinLB;
        private CamWndTextBox CamWnd1CycleMinTB;
        private Label CamWndPosOutMaxDataLB;
        private Label CamWndPosOutMinDataLB;
        private Label CamWndPointCountTB;
        private Label CamWnd1CycleMinLBL;
        private Label CamWnd1CycleMaxLBL;
        /// <summary>
        /// Created in InitializeComponent with the arguments 0 and 65535. SetDataAccessor,
        /// SetParentHandle and Initialize(0) are called on it in that order in
        /// CamWndCtrlContentInit.
        /// </summary>
        private ProfileDataGraph m_Graph;
        private System.Windows.Forms.Panel panelBase;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Label Cam1CycleSettingRangeLB;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamLineInterpolationEditor() :
            this(false)
        {
            // this(false) has already run by now, including InitializeComponent, CSVControlName
            // and the same culture lookup. This body repeats that lookup.
            if (null != m_resourceController)
            {
                szCultName = m_resourceController.GetCulture();
            }
        }

        /// <summary>
        /// Last highlighted row. It starts at −1, so the first SetSection call with any other row
        /// passes the duplicate check.
        /// </summary>
        private int m_selectedRow = -1;

        /// <summary>
        /// Builds the control tree. The bPrint value reaches the grid because m_bPrint is assigned
        /// before InitializeComponent runs.
        /// </summary>
        public CamLineInterpolationEditor(bool bPrint)
        {
            if (null != m_resourceController)
            {
                szCultName = m_resourceController.GetCulture();
            }
            // Starts true so that combo and text change events fired while the controls are built
            // cannot write into the accessor before Initialize.
            m_isUpdating = true;
            m_bPrint = bPrint;
            // Creates every control and attaches the handlers that Dispose later detaches.
            // CSVControlName depends on these controls existing.
            InitializeComponent();
            // Replaces designer captions with localised strings and repositions text boxes from
            // the measured label widths.
            CSVControlName();
        }

        /// <summary>
        /// Returns false if the base initialisation or the grid initialisation fails. Any exception
        /// from the later steps is rethrown to the caller.
        /// </summary>
        public override bool Initialize(ulong ullElementID, ulong ullTreeViewID, ulong ullSelectedTreeViewID, int iProfileType)
        {
            // Stays false on both early returns. It is set to true only after every step has run
            // without throwing.
            bool result = false;

            try
            {
                // ベースの初期化
                result = base.Initialize(ullElementID, ullTreeViewID, ullSelectedTreeViewID, iProfileType);
                if (false == result)
                {
                    return result;
                }
                // A non-zero code from the grid stops initialisation before any cam data is
                // created or any control is filled.
                int Err = objFlexGridData.Initialize(m_dataAccessor);
                if (Err != 0)
                {
                    return false;
                }
                // ===========================
                // CAMデータの初回作成(全て0)を行う。 
                // ===========================
                m_dataAccessor.CreateNewCamData(CamDataConstants.E_CAM_TYPE.CAM_TYPE_NORMAL);

                // ===========================
                // 設定方法を"直線補間法"初期化とする。
                // ===========================
                m_sInputType = 3;

                // Color.FromArgb(int) takes the alpha from the top byte, which is 0 for 0xFFFF and
                // 0x087DC6. Forcing alpha to 255 keeps both marker colours opaque.
                m_clr1CycleMax = Color.FromArgb(255, Color.FromArgb(0xFFFF));
                m_clr1CycleMin = Color.FromArgb(255, Color.FromArgb(0x087DC6));                               
                // Hands the image list loaded in InitializeComponent to the detail button before
                // the fold or unfold layout calls LeftArrow or RightArrow on it.
                CamWndCurveDetailBtn.imgLst = SettingMethodImageList;
                
                // Must exist before CamWndCtrlContentInit, because LoadCamData, reached from
                // there, writes into every field of this object.
                m_InOutUnit = new ProfileInOutUnit();

                // ユーザーコントロールの初期化
                CamWndCtrlContentInit();
                // m_isUpdating has been true since the constructor. It is cleared only after the
                // controls are filled, so change handlers that fire during filling do not write
                // back to the accessor.
                m_isUpdating = false;

                // The curve flag decides whether the min/max group starts folded or unfolded. The
                // call after it then repositions the group for that state against the current
                // stroke group width.
                UpdateDetailButton();  // 折れ線ボタンの状態を更新
                // Runs the same layout again for the state UpdateDetailButton left behind, so the
                // button and grid panel match the group's visibility.
                CamWnd1CycleMinMaxLocationChange();

                // m_bCurDetailGB_Show has already been set by the fold or unfold layout calls
                // above, so the flag written here matches what is on screen.
                int io = m_bCurDetailGB_Show ? 1 : 0;
                m_dataAccessor.SetInOutFlag(io);

                // ジャンプ先情報テーブルの設定
                m_CtrlJumpInfoTbl = new CTRL_JUMPINFO[] {
				        new CTRL_JUMPINFO((int)GXW3StringID.ID_STRING_84013, this.CamWndSetMethodGB, OFFSET_TRGT_CTRL.NONE)                 /* 設定条件状態      */ 
				        , new CTRL_JUMPINFO((int)GXW3StringID.ID_STRING_82998, this.CamWndPointCountTB, OFFSET_TRGT_CTRL.NONE)          /* 分解能　　　　　　*/
                        , new CTRL_JUMPINFO((int)GXW3StringID.ID_STRING_82959, this.CamWndCycleTB, OFFSET_TRGT_CTRL.NONE)               /* 1サイクル長       */
				        , new CTRL_JUMPINFO((int)GXW3StringID.ID_STRING_82958, this.CamWndCycleLenUnitCB, OFFSET_TRGT_CTRL.NONE)         /* 1サイクル単位　　 */
                        , new CTRL_JUMPINFO((int)GXW3StringID.ID_STRING_82962, this.CamWndStrokeTB, OFFSET_TRGT_CTRL.NONE)              /* ストローク量　　　*/
				        , new CTRL_JUMPINFO((int)GXW3StringID.ID_STRING_82961, this.CamWndStrokeUnitCB, OFFSET_TRGT_CTRL.NONE)          /* ストローク量単位  */ 
                        , new CTRL_JUMPINFO((int)ProfileViewStringID.ID_STRING_83014, this.CamWnd1CycleMinTB, OFFSET_TRGT_CTRL.GROUPBOX)         /* 1サイクル最小値    */ 
				        , new CTRL_JUMPINFO((int)ProfileViewStringID.ID_STRING_83013, this.CamWnd1CycleMaxTB, OFFSET_TRGT_CTRL.GROUPBOX)         /* 1サイクル最大値    */
                };

                // 分割ウィンドウ配列設定
                m_SplitCtinerLst = new SplitContainer[] { splitContainer1, splitContainer2 };

                // ここの設定を最後にしないと最初の保存が鉛直方向を2回保存してしまうことがあるため最後に。
                m_dataAccessor.SetIsChanged(false);
            }
            catch
            {
                // A bare throw keeps the original stack trace. The catch adds no handling of its
                // own.
                throw;   
            }
            // Reached only when both early checks passed and no step threw.
            result = true;

            return result;
        }
        /// <summary>ユーザーコントロールの初期化</summary>
        public void CamWndCtrlContentInit()
        {
            // 1サイクル長単位
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82924));//mm
            // Both unit combos get the same four unit strings in the same order, so the last index
            // is the same unit in each.
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82926));//μm
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82927));//nm
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82928));//pm
            // Selects the last unit added as the default.
            CamWndCycleLenUnitCB.SelectedIndex = CamWndCycleLenUnitCB.Items.Count - 1;

            // SetCtrlValue switches on these IDs. A control whose ID is not one of its four cases
            // makes it return false, and no refresh follows.
            CamWndCycleLenUnitCB.ID = (int)ProfileViewControlID.PROFILEDATA_360LEN_UNIT_COMBOBOX;
            CamWndCycleTB.ID = (int)ProfileViewControlID.PROFILEDATA_360LEN_TEXTBOX;
            // The cycle length box takes at most 19 characters, and its value must lie between
            // 1e-14 and 1e+10. Check1CycleValue compares against the same bounds.
            CamWndCycleTB.MaxLength = 19;
            // With minmax mode the text box itself compares input against dValMin and dValMax.
            // Check1CycleValue reads the same two properties to show its range error.
            CamWndCycleTB.EnableDecimal(true);
            CamWndCycleTB.ckMode = TexBoxCheckMode.minmax;
            CamWndCycleTB.dValMin = 1e-14;
            CamWndCycleTB.dValMax = 1e+10;
            // The unit combos also accept decimal input, because a unit may be typed as well as
            // picked.
            CamWndCycleLenUnitCB.EnableDecimal(true);
            CamWndStrokeUnitCB.EnableDecimal(true);


            // ストローク量単位
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82924));//mm
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82926));//μm
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82927));//nm
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.ID_STRING_82928));//pm
            CamWndStrokeUnitCB.SelectedIndex = CamWndStrokeUnitCB.Items.Count - 1;

            CamWndStrokeUnitCB.ID = (int)ProfileViewControlID.PROFILEDATA_STROKE_UNIT_COMBOBOX;
            CamWndStrokeTB.ID = (int)ProfileViewControlID.PROFILEDATA_STROKE_TEXTBOX;
            // The stroke box uses the same length and range limits as the cycle length box, and
            // CheckStrokeValue tests against them.
            CamWndStrokeTB.MaxLength = 19;
            CamWndStrokeTB.EnableDecimal(true);
            CamWndStrokeTB.ckMode = TexBoxCheckMode.minmax;
            CamWndStrokeTB.dValMin = 1e-14;
            CamWndStrokeTB.dValMax = 1e+10;

            // The graph needs the accessor before Initialize(0), and LoadCamData later sets its
            // scales from the same data.
            m_Graph.SetDataAccessor(m_dataAccessor);
            // グラフィカル表示部コントローラーの親ハンドルを設定
            m_Graph.SetParentHandle(this.Handle);
            // Called after SetParentHandle. Reading this.Handle creates the control's window
            // handle if it does not exist yet.
            m_Graph.Initialize(0);

            // The grid uses the same accessor as the graph, so edits in either one change the same
            // data.
            objFlexGridData.SetDataAccessor(m_dataAccessor);
            // グリッド表示コントローラーの親ハンドルを設定
            objFlexGridData.SetParentHandle(this.Handle);
            // Gives the grid an initial layout with empty unit strings. LoadCamData sets the real
            // input type and units later.
            objFlexGridData.SetGridUnit(15, "", "");

            // The limit boxes allow decimals and 19 characters like the cycle and stroke boxes.
            // Their ranges are set later by Update1CyceLimitGroup.
            CamWnd1CycleMinTB.EnableDecimal(true);
            CamWnd1CycleMaxTB.EnableDecimal(true);
            // Combo text may be up to 31 characters, so a typed unit can be longer than the listed
            // ones.
            CamWndCycleLenUnitCB.MaxLength = 31;
            CamWndStrokeUnitCB.MaxLength = 31;
            // These unit labels stay hidden, but LoadCamData and UpdateCtrlValue still set their
            // text.
            CamWndCycleLenUnitLB.Visible = false;
            CamWndStrokeUnitLB.Visible = false;
            // Same length limit as the cycle box, so a limit can carry as many digits as the cycle
            // length.
            CamWnd1CycleMaxTB.MaxLength = 19;
            CamWnd1CycleMinTB.MaxLength = 19;

            // Runs last, once every control is set up. LoadCamData clears m_isUpdating before it
            // returns, so the flag is already false when Initialize returns from this call.
            LoadCamData();
        }

        /// <summary>CAMデータ表示更新</summary>
        public void LoadCamData()
        {
            // This Graphics is used only to measure the resolution label. It is disposed at the
            // end of the method.
            Graphics tmpGraphics = CreateGraphics();
            // ブレーク中グラフ表示、グリッド表示を止める
            m_isUpdating = true;
            // 入力タイプ（設定方法）
            m_sInputType = m_dataAccessor.GetInputType();
            // Shows the interpolation method name placed into the string template with ID 83013.
            CamWndSetMethodTB.Text = GetInputTypeString();
            // ユーザーコントロールの表示切替
            CamWndTypeDistinguish(m_sInputType);
            // 1サイクル入力／ストローク入力
            string szUnitIn = string.Empty;
            // Default values passed by ref. The accessor calls below overwrite them.
            string sUnitOut = string.Empty;
            double d1Cycle = 0.0;
            double dStroke = 0.0;
            ushort u1CycleDecLen = 0;   // 1サイクル長単位（変換前）
            ushort uStrokDecLen = 0;    // ストローク量単位（変換前）
            // Returns the cycle unit code and fills the value, its decimal length and the unit
            // text through the ref arguments. GetStrokeValue follows the same pattern.
            ushort u1Cycle = m_dataAccessor.Get1CycleValue(ref d1Cycle, ref u1CycleDecLen, ref szUnitIn);
            // Cycle and stroke are both read into m_InOutUnit before any formatting, because every
            // display string below is built from that object.
            ushort uStroke = m_dataAccessor.GetStrokeValue(ref dStroke, ref uStrokDecLen, ref sUnitOut, false);
            // The whole unit object is overwritten, so no value from an earlier load survives into
            // this one.
            m_InOutUnit.szUnitIn = szUnitIn;
            m_InOutUnit.wUnitIn = u1Cycle;
            m_InOutUnit.d1Cycle = d1Cycle;
            m_InOutUnit.w1CycleDecLen = u1CycleDecLen;
            m_InOutUnit.szUnitOut = sUnitOut;
            m_InOutUnit.wUnitOut = uStroke;
            m_InOutUnit.dStroke = dStroke;
            m_InOutUnit.wStrokeDecLen = uStrokDecLen;
            // ストロークの値域
            SetScopeRange(CamScopeMode.CycleUnit);
            // 分解能
            int iPointCount = m_dataAccessor.GetPositionAryCount();
            // Shows the number of positions stored in the accessor.
            CamWndPointCountTB.Text = iPointCount.ToString();
            // The caption changes before it is measured, because the label width depends on the
            // localised text.
            CamWndResolveLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82998);
            // The label is sized to its localised text, and the point count is placed 15 px to its
            // right and raised 2 px to line up with the label baseline.
            SizeF fSizef = tmpGraphics.MeasureString(CamWndResolveLB.Text, this.Font);
            // Truncating to int can make the label up to one pixel narrower than the measured
            // text.
            CamWndResolveLB.Width = (int)(fSizef.Width);
            // With the label at X 10 and 43 px wide, the count label goes to X 10 + 43 + 15 = 68.
            // With the label at Y 20, it goes to Y 18.
            CamWndPointCountTB.Location = new Point((CamWndResolveLB.Location.X + CamWndResolveLB.Width + 15), CamWndResolveLB.Location.Y - 2);
            
            // The marker colours are applied on every load, not only once.
            CamWnd1CycleMinLBL.ForeColor = m_clr1CycleMin;
            CamWnd1CycleMaxLBL.ForeColor = m_clr1CycleMax;
            // 1サイクル単位
            szUnitIn = m_InOutUnit.GetUnitInText(false);
            // The combo gets GetUnitInText(true), while the labels, grid and graph use
            // GetUnitInText(false).
            CamWndCycleLenUnitCB.Text = m_InOutUnit.GetUnitInText(true);
            // Shows the unit in the bracket format unless the unit text equals the string ID
            // 82922, which is then shown as it is.
            CamWndCycleLenUnitLB.Text = (m_resourceController.GetString(GXW3StringID.ID_STRING_82922) != szUnitIn) ? string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szUnitIn) : m_resourceController.GetString(GXW3StringID.ID_STRING_82922);
            // 1サイクル長
            CamWndCycleTB.Text = m_InOutUnit.Get1CycleStr();
            // m_szBeforeText records the displayed value so the text box can tell later whether
            // the user changed it.
            CamWndCycleTB.m_szBeforeText = CamWndCycleTB.Text;
            //ストローク量単位
            sUnitOut = m_InOutUnit.GetUnitOutText(false);
            // The stroke combo follows the same true/false rule as the cycle combo.
            CamWndStrokeUnitCB.Text = m_InOutUnit.GetUnitOutText(true);
            // ストローク量
            CamWndStrokeTB.Text = m_InOutUnit.GetStrokeStr();
            // Recorded after the text is set, so the freshly loaded value is the baseline for
            // later change checks.
            CamWndStrokeTB.m_szBeforeText = CamWndStrokeTB.Text;
            // Same rule as the cycle unit label: the bracket template is used unless the unit
            // equals string ID 82922.
            CamWndStrokeUnitLB.Text = (m_resourceController.GetString(GXW3StringID.ID_STRING_82922) != sUnitOut) ? string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), sUnitOut) : m_resourceController.GetString(GXW3StringID.ID_STRING_82922);

            // グリッドの列幅情報更新
            objFlexGridData.SetGridUnit(m_sInputType, szUnitIn, sUnitOut);

            // グリッド表示更新
            objFlexGridData.InitColInf();

            // グラフ描画更新
            m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, 0.0);
            // The Y axis uses the stroke. Its sign range is decided inside the graph from this
            // single value.
            m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), m_InOutUnit.dStroke);
            // Refreshes the limit boxes and output position labels after both scales are set, so
            // they format with the units just loaded.
            Update1CyceLimitGroup();

            // ブレーク解除
            m_isUpdating = false;

            // Disposed after its only use, the label measurement above.
            tmpGraphics.Dispose();

            // Row 1 with source NONE refreshes the grid highlight but not the graph highlight.
            // m_initFlg is also raised here if it is not already set.
            SetSection(CamDataConstants.MSG_W_PARAM.NONE, 1);

            // Runs after SetSection, so the save sees the state that loading produced.
            m_dataAccessor.SaveDB();
        }

        /// <summary>
        /// 入力タイプ取得+固定表示文字列を付けて返却する
        /// </summary>
        /// <returns>設定方法文字列</returns>
        protected string GetInputTypeString()
        {
            // 文字列変数
            string szInterpolateType = string.Empty;       // 設定方法文字列
            // The method name comes only from string ID 83015. No value read from the accessor
            // affects it.
            szInterpolateType = m_resourceController.GetString(GXW3StringID.ID_STRING_83015);

            // String 83013 is used as a format template with the method name as {0}.
            return string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_83013), szInterpolateType);
        }
        /// <summary>ウィンドウメッセージ受け取りメソッド</summary>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so custom messages are dispatched after default
            // processing.
            base.WndProc(ref m);
            // Messages not listed here get only the base handling above.
            switch (m.Msg)
            {
                // 座標データが変更された
                case (int)WMessageID.WM_GRAPH_CHANGED:
                    // The graph changed the points: the count label, every grid row and the limit
                    // group are refreshed, but the graph is not redrawn here.
                    Graph_Changed();
                    break;
                // グラフパネル、グリッド、テキストボックスでハイライト行が変更された時のメッセージ
                case (int)WMessageID.WM_SET_SECTION:
                    // For WM_SET_SECTION, LParam carries the message source and WParam carries the
                    // row.
                    SetSection((CamDataConstants.MSG_W_PARAM)(int)m.LParam, (int)m.WParam);
                    break;
                case (int)WMessageID.WM_GRID_CHANGED:
                    // The grid changed the points: the graph is redrawn, and the grid is not
                    // touched again.
                    Grid_Changed();
                    break;
                case (int)WMessageID.WM_INTERZONE_START_CHANGED:
                    // Rescales the graph from the cached m_InOutUnit without reading the accessor.
                    InterzoneStart_Changed();
                    break;
                case (int)WMessageID.WM_PROFILEDATA_1CYCLE_LIMIT:
                    // Lets other components ask for a fresh read of the limit values and output
                    // positions.
                    Update1CyceLimitGroup();
                    break;
                case (int)WMessageID.WM_PREPROCESS_INPUT_TEXTBOX:
                    // The returned message-box flag is discarded on this path.
                    CheckInputTextBox();
                    break;
                case (int)WMessageID.WM_CONTROL_GOT_FOCUS:
                    // For WM_CONTROL_GOT_FOCUS, LParam carries the source and WParam carries the
                    // grid column index.
                    Controls_GotFocus((CamDataConstants.MSG_W_PARAM)(int)m.LParam, (int)m.WParam);
                    // Only NONE and grid sources change the range hint. Other sources are ignored
                    // by Controls_GotFocus.
                    break;
            }
        }
        /// <summary>テキストボックスの入力チェック</summary>
        public bool CheckInputTextBox()
        {
            // Filled by the two accessor calls below.
            string sCarrentUnitIn = string.Empty; //入力単位
            double dCarrentCycle = 0;               //入力スケール
            double dCarrentStroke = 0;              //出力スケール
            ushort usDecLenCycle = 0;               //1サイクル長単位（変換前）
            ushort usDecLenStroke = 0;              //ストローク量単位（変換前）
            string sCarrentUnitOut = string.Empty;  //出力単位
            // m_InOutUnit is refreshed from the accessor so that Get1CycleStr and GetStrokeStr
            // below format the stored values. A box counts as edited only when its text differs
            // from that formatted value.
            ushort u1Cycle = m_dataAccessor.Get1CycleValue(ref dCarrentCycle, ref usDecLenCycle, ref sCarrentUnitIn);
            // 単位付のストローク量を獲得
            ushort uStorke = m_dataAccessor.GetStrokeValue(ref dCarrentStroke, ref usDecLenStroke, ref sCarrentUnitOut, false);
            // Same copy as in LoadCamData, so both methods format against identical data.
            m_InOutUnit.szUnitIn = sCarrentUnitIn;
            m_InOutUnit.wUnitIn = u1Cycle;
            m_InOutUnit.d1Cycle = dCarrentCycle;
            m_InOutUnit.w1CycleDecLen = usDecLenCycle;
            m_InOutUnit.szUnitOut = sCarrentUnitOut;
            m_InOutUnit.wUnitOut = uStorke;
            m_InOutUnit.dStroke = dCarrentStroke;
            m_InOutUnit.wStrokeDecLen = usDecLenStroke;
            // bUpdated decides whether UpdateCtrlValue runs, and bMsgBoxShown is what the method
            // returns.
            bool bUpdated = false;
            bool bUpdated_Focus = false;
            bool bUpdated_MsgBox = false;
            bool bMsgBoxShown = false;
            // 1サイクル長
            if (CamWndCycleTB.Text != m_InOutUnit.Get1CycleStr()) // 値が変更されていたら
            {
                // SetCtrlValue returns false while m_isUpdating or the base m_bIsClosing is set,
                // so nothing is stored in that case.
                bUpdated = SetCtrlValue(CamWndCycleTB.ID, out bUpdated_MsgBox);
                // bUpdated_Focus is never set to true in this method, so this OR leaves bUpdated
                // unchanged.
                bUpdated |= bUpdated_Focus;
                // A message shown by either box is kept in bMsgBoxShown, even when the other box
                // is handled after it.
                bMsgBoxShown |= bUpdated_MsgBox;
            }
            // ストローク量
            if (CamWndStrokeTB.Text != m_InOutUnit.GetStrokeStr()) // 値が変更されていたら
            {
                // This assignment replaces the result from the cycle branch. Only the stroke
                // result decides whether UpdateCtrlValue runs when both boxes were edited.
                bUpdated = SetCtrlValue(CamWndStrokeTB.ID, out bUpdated_MsgBox);
                bUpdated |= bUpdated_Focus;
                bMsgBoxShown |= bUpdated_MsgBox;
            }
            // A single refresh follows all edits, so the controls are reloaded once even when both
            // boxes changed.
            if (bUpdated)
            {
                UpdateCtrlValue();
            }

            // Returns true if a validation message was shown for either box.
            return bMsgBoxShown;
        }

        /// <summary>グラフのスケールを更新する</summary>
        private void InterzoneStart_Changed()
        {
            // The values come from the last refresh of m_InOutUnit, not from the accessor.
            m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, 0.0);
            m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), m_InOutUnit.dStroke);
        }

        /// <summary>グラフ座標が変更されたときグリッドの全行を更新する</summary>
        private void Graph_Changed()
        {
            // 位置情報の数を更新する
            int iPointCount = m_dataAccessor.GetPositionAryCount();
            // The count is re-read because graph edits can add or remove points.
            CamWndPointCountTB.Text = iPointCount.ToString();
            // Rewrites every grid row from the accessor.
            objFlexGridData.UpdateGrid();
            // The limits and output positions may depend on the moved points, so they are
            // recomputed after the grid.
            Update1CyceLimitGroup();
        }

        /// <summary>グリッドの値が変化したときに、グラフを更新する</summary>
        private void Grid_Changed()
        {
            // 位置情報の数を更新する
            int iPointCount = m_dataAccessor.GetPositionAryCount();
            // Grid edits can also change the number of points.
            CamWndPointCountTB.Text = iPointCount.ToString();
            // グラフ再描画
            CamGraphUpdate();
            // Runs after the redraw, so the labels reflect the same data as the graph.
            Update1CyceLimitGroup();
        }

        /// <summary>
        /// カム1サイクル最小/最大テキストボックスの内容を更新
        /// </summary>
        private void Update1CyceLimitGroup()
        {
            // The accessor fills these by ref. The cycle decimal length then drives every format
            // used below.
            string szCurUnitIn = string.Empty;
            string szCurUnitOut = string.Empty;
            string szEllipsisText = string.Empty;
            double dCarrentCycle = 0;
            double dCarrentStorke = 0;
            ushort usDecLenCycle = 0;
            ushort usDecLenStroke = 0;
            // 現在の入出力単位と入出力量を取得する
            m_dataAccessor.Get1CycleValue(ref dCarrentCycle, ref usDecLenCycle, ref szCurUnitIn);
            // The stroke value read here is the bound that both output positions are tested
            // against.
            m_dataAccessor.GetStrokeValue(ref dCarrentStorke, ref usDecLenStroke, ref szCurUnitOut, false);
            // 値幅制限を取得する
            double dCyceMin = 0;
            // Filled by Get1CycleLimit: the maximum is the first ref argument and the minimum the
            // second.
            double dCyceMax = 0;
            // While the message box is closing, the method returns before reading limits, so the
            // labels keep their last values.
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                // Nothing is read or changed on this path, so the last values stay on screen.
                return;
            }
            // The maximum comes before the minimum in this call and in Set1CycleLimit.
            m_dataAccessor.Get1CycleLimit(ref dCyceMax, ref dCyceMin);
            // 最少桁数の取得
            profileDataMngNumString.GetLimitValue(usDecLenCycle);

            // 入力単位
            szCurUnitIn = m_InOutUnit.GetUnitInText(false); // 入力単位を取得する
            // An empty unit stays empty and is not wrapped in the bracket template.
            if ("" != szCurUnitIn)
            {
                szCurUnitIn = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szCurUnitIn);
            }
            // Unit labels are shortened with an ellipsis to fit the label width. A unit equal to
            // string ID 82922 is shown unchanged.
            if (m_resourceController.GetString(GXW3StringID.ID_STRING_82922) != szCurUnitIn) //不正値以外判定有
            {
                 // Cut to the label's pixel width with string 83155 as the ellipsis marker.
                 szEllipsisText = profileDataMngNumString.GetEllipsisText(CamWnd1CycleMinUnitLB.Font, CamWnd1CycleMinUnitLB.Width, szCurUnitIn, m_resourceController.GetString(GXW3StringID.ID_STRING_83155));
                 CamWnd1CycleMinUnitLB.Text = szEllipsisText;
            }
            else
            {
                // The value for ID 82922 is shown as it is, without brackets or trimming.
                CamWnd1CycleMinUnitLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82922);
            }
            // Same rule as the minimum unit label.
            if (m_resourceController.GetString(GXW3StringID.ID_STRING_82922) != szCurUnitIn) //不正値以外判定有
            {
                 szEllipsisText = profileDataMngNumString.GetEllipsisText(CamWnd1CycleMaxUnitLB.Font, CamWnd1CycleMaxUnitLB.Width, szCurUnitIn, m_resourceController.GetString(GXW3StringID.ID_STRING_83155));
                 CamWnd1CycleMaxUnitLB.Text = szEllipsisText;
            }
            else
            {
                CamWnd1CycleMaxUnitLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82922);
            }

            // 小数点以上は通常の1サイクル長桁で表示する
            string cycleMinMaxWholeNumFormat = m_InOutUnit.GetFromat(usDecLenCycle);

            // Filled by GetNumberLength with the integer and decimal digit counts of each limit.
            int nMinIntLen = 0;
            int nMinDecLen = 0;
            int nMaxIntLen = 0;
            int nMaxDecLen = 0;

            //最小値のカム1サイクル
            profileDataMngNumString.GetNumberLength(dCyceMin, ref nMinIntLen, ref nMinDecLen);
            // Uses the cycle length's decimal count unless the limit value has more decimals. Then
            // the format is widened so no digits are lost, for example 4 decimals in the cycle
            // length and 0.123456 as the minimum gives 6 decimals.
            string szCycleMinFormat = nMinDecLen > usDecLenCycle ? m_InOutUnit.GetFromat((ushort)nMinDecLen) : cycleMinMaxWholeNumFormat;
            //最大値のカム1サイクル
            profileDataMngNumString.GetNumberLength(dCyceMax, ref nMaxIntLen, ref nMaxDecLen);
            // Same widening rule for the maximum. A maximum with 2 decimals under a 4-decimal
            // cycle length keeps the 4-decimal format.
            string szCycleMaxFormat = nMaxDecLen > usDecLenCycle ? m_InOutUnit.GetFromat((ushort)nMaxDecLen) : cycleMinMaxWholeNumFormat;

            // 最小値入力値
            //最小値の上限は最大値-最小桁分
            double dMinLimitErr = profileDataMngNumString.GetLimitValue(dCyceMax, true);
            // The minimum may reach at most the maximum minus one least-significant step, which
            // keeps min strictly below max.
            CamWnd1CycleMinTB.dValMax = dCyceMax - dMinLimitErr;
            // The minimum's lower bound is always 0.
            CamWnd1CycleMinTB.dValMin = 0;
            // The box receives the cycle decimal length for its own input checks.
            CamWnd1CycleMinTB.w1CycleDecLen = usDecLenCycle;
            // Formatted with the possibly widened format computed above.
            CamWnd1CycleMinTB.Text = string.Format(szCycleMinFormat, dCyceMin);
            // Baseline for detecting later edits to the minimum box.
            CamWnd1CycleMinTB.m_szBeforeText = CamWnd1CycleMinTB.Text;

            // 最大値入力値
            CamWnd1CycleMaxTB.dValMax = m_InOutUnit.d1Cycle;
            //最大値の下限は最小値+最小桁分
            double dMaxLimitErr = profileDataMngNumString.GetLimitValue(dCyceMin, false);
            // The maximum must be at least the minimum plus one least-significant step. For
            // example, min 10.0000 with a step of 0.0001 gives a lower bound of 10.0001.
            CamWnd1CycleMaxTB.dValMin = dCyceMin + dMaxLimitErr;
            CamWnd1CycleMaxTB.w1CycleDecLen = usDecLenCycle;
            // The maximum's upper bound is the cycle length itself, so a maximum equal to the full
            // cycle is allowed.
            CamWnd1CycleMaxTB.Text = string.Format(szCycleMaxFormat, dCyceMax);
            CamWnd1CycleMaxTB.m_szBeforeText = CamWnd1CycleMaxTB.Text;

            // 現在の出力軸の値域を取得
            double dPosOutMin = 0;
            double dPosOutMax = 0;
            // Starts empty. GetStrokeLimitInfo replaces it through the ref argument.
            System.ValueType[] objVal = new System.ValueType[]{}; 
            m_dataAccessor.GetStrokeLimitInfo(ref objVal);
            // GetStrokeLimitInfo returns the maximum at index 0 and the minimum at index 1.
            dPosOutMax = (double)objVal[0];
            // Both elements are unboxed to double, so the accessor must store doubles there.
            dPosOutMin = (double)objVal[1];
            // 出力単位
            string sUnitOut = m_InOutUnit.GetUnitOutText(false);
            // Wrapped in the bracket template only when the unit is not empty.
            if ("" != sUnitOut)
            {
                sUnitOut = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), sUnitOut);
            }
            // Declared once and set in whichever branch formats a position.
            string szStrokeFormat;
            // 最小値の出力値（ストローク量の範囲外なら警告表示）
            if (dPosOutMin > dCarrentStorke || dPosOutMin < -1 * dCarrentStorke)
            {
                // A position outside ±stroke is shown in red with string 83009. With a stroke of
                // 100, a minimum position of −120 is below −100 and takes this branch.
                CamWndPosOutMinDataLB.ForeColor = Color.Red;
                CamWndPosOutMinDataLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83009);
            }
            else
            {
                // The colour is reset to black, because an earlier refresh may have left it red.
                CamWndPosOutMinDataLB.ForeColor = Color.Black;
                // Positions use the stroke's decimal length, not the cycle's.
                szStrokeFormat = m_InOutUnit.GetFromat(usDecLenStroke);
                string szWorkMin = string.Empty;
                // For example, a format with 4 decimals turns −25.5 into −25.5000.
                szWorkMin = string.Format(szStrokeFormat, dPosOutMin);
                if ("" != sUnitOut)
                {
                    // Number then unit, cut to the label width with the same ellipsis marker as
                    // the unit labels.
                    szEllipsisText = string.Format("{0}{1}", szWorkMin, sUnitOut);
                    szEllipsisText = profileDataMngNumString.GetEllipsisText(CamWndPosOutMinDataLB.Font, CamWndPosOutMinDataLB.Width, szEllipsisText, m_resourceController.GetString(GXW3StringID.ID_STRING_83155));
                    CamWndPosOutMinDataLB.Text = szEllipsisText;
                }
                else
                {
                    // Without a unit the number is shown as it is, without trimming.
                    CamWndPosOutMinDataLB.Text = szWorkMin;
                }
            }

            // 最大値の出力値（ストローク量の範囲外なら警告表示）
            if (dPosOutMax > dCarrentStorke || dPosOutMax < -1 * dCarrentStorke)
            {
                // Same ±stroke test as the minimum position.
                CamWndPosOutMaxDataLB.ForeColor = Color.Red;
                CamWndPosOutMaxDataLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83009);
            }
            else
            {
                // The colour is reset to black after an earlier red warning.
                CamWndPosOutMaxDataLB.ForeColor = Color.Black;
                szStrokeFormat = m_InOutUnit.GetFromat(usDecLenStroke);
                string szWork = string.Empty;
                szWork = string.Format(szStrokeFormat, dPosOutMax);
                if ("" != sUnitOut)
                {
                    // Same number-then-unit layout and ellipsis as the minimum position.
                    szEllipsisText = string.Format("{0}{1}", szWork, sUnitOut);
                    szEllipsisText = profileDataMngNumString.GetEllipsisText(CamWndPosOutMaxDataLB.Font, CamWndPosOutMaxDataLB.Width, szEllipsisText, m_resourceController.GetString(GXW3StringID.ID_STRING_83155));
                    CamWndPosOutMaxDataLB.Text = szEllipsisText;
                }
                else
                {
                    // Without a unit the number is shown without trimming.
                    CamWndPosOutMaxDataLB.Text = szWork;
                }
            }
        }

        /// <summary>詳細ボタンクリックイベントハンドラ</summary>
        private void CamWndCurveDetailBtn_Click(System.Object sender, System.EventArgs e)
        {
            // 詳細条件フラグを反転する
            m_bCurDetailGB_Show = !m_bCurDetailGB_Show;
            // 更新をDataAccessorに伝達
            int iCurveCond = m_bCurDetailGB_Show ? 1 : 0;
            // The new state is stored before the layout changes, so the accessor and the screen
            // agree after the click.
            m_dataAccessor.SetCurveFlag(iCurveCond);

            // Moves the button and grid panel and shows or hides the min/max group for the new
            // state.
            CamWnd1CycleMinMaxLocationChange();
        }

        /// <summary>
        /// Repeats the click logic for the Space key. A change to one handler needs the same change
        /// in the other.
        /// </summary>
        private void CamWndCurveDetailBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the group in the same way as a click.
            if (Keys.Space == e.KeyCode)
            {
                // 詳細条件フラグを反転する
                m_bCurDetailGB_Show = !m_bCurDetailGB_Show;
                // 更新をDataAccessorに伝達
                int iCurveCond = m_bCurDetailGB_Show ? 1 : 0;
                m_dataAccessor.SetCurveFlag(iCurveCond);

                CamWnd1CycleMinMaxLocationChange();
            }
        }

        /// <summary>
        /// Attached to GotFocus of the stroke box only.
        /// </summary>
        private void CamWndStrokeTB_OnGotFocus(object sender, System.EventArgs e)
        {
            // Shows the stroke range hint while the stroke box has focus.
            SetScopeRange(CamScopeMode.StrokeValue);
        }

        /// <summary>
        /// 入力値記録GBの位置の再設定
        /// </summary>
        private void CamWnd1CycleMinMaxLocationChange()
        {
            // The layout methods also reassign m_bCurDetailGB_Show, so after this call it matches
            // what is on screen.
            if (m_bCurDetailGB_Show)
            {
                CamWnd1CycleMinMaxUnfoldChange();
            }
            else
            {
                CamWnd1CycleMinMaxFoldChange();
            }
        }

        /// <summary>
        /// ストローク設定範囲GBのサイズが変更
        /// </summary>
        private void CamWndStrokeGB_SizeChanged(object sender, System.EventArgs e)
        {
          // Any resize moves the button, group and grid panel for the current fold state before
          // the grid height is recomputed.
          CamWnd1CycleMinMaxLocationChange();

          // Keeps a 10 px margin under the grid panel. For example, a group height of 179 with the
          // panel top at 39 gives 179 − 39 − 10 = 130.
          CamWndStrokeFlexGridPL.Height = (CamWndStrokeGB.Height - CamWndStrokeFlexGridPL.Top - CAM_WND_MARGIN);
        }

        /// <summary>CAMデータから設定方法を識別した結果を元に、表示を切替える</summary>
        private void CamWndTypeDistinguish(short sInputType)
        {
            // 分解能入力欄
            CamWndPointCountTB.Visible = const_bVisable;
            // 詳細ボタン
            CamWndCurveDetailBtn.Visible = const_bVisable;
            // カム1サイクル最大値/最小値設定値域テキスト
            Cam1CycleSettingRangeLB.Visible = const_bVisable;
        }

        /// <summary>
        /// Propagates a highlighted row to the graph and grid without echoing it back to the
        /// control that sent it.
        /// </summary>
        private void SetSection(CamDataConstants.MSG_W_PARAM msgSrc, int row)
        {
            // The first row other than -1 or 0 marks initialisation as complete. Edit handlers
            // that check m_initFlg do nothing until this happens.
            if ((-1 != row) && (0 != row) && (!m_initFlg))
            {
                // Set once. Later rows never clear it.
                m_initFlg = true;
                // The graph gets its own flag at the same moment.
                m_Graph.SetInitFlg();
            }

            // Repeating the same row returns here, which also stops highlight messages from
            // bouncing between controls.
            if (m_selectedRow == row)
            {	// 選択行に変化なしの場合
                // Returns before any redraw.
                return;	// 処理なし
            }

            // Stored before the highlight is pushed out, so a message that comes back with the
            // same row stops at the check above.
            m_selectedRow = row;
            // A NONE source skips the graph highlight and redraw.
            if (CamDataConstants.MSG_W_PARAM.NONE != msgSrc)
            {
                // Graph-sourced messages also reach this call, so the graph is highlighted again
                // and redrawn.
                m_Graph.SetHighlight(row);
                // グラフ更新
                CamGraphUpdate();
            }

            // Rows that came from the grid are not written back to it.
            if (CamDataConstants.MSG_W_PARAM.MSG_FROM_GRID != msgSrc)
            {
                // Rows that come from the graph, from text boxes or with a NONE source are all
                // pushed to the grid.
                objFlexGridData.SetHighlightRow(row);
            }
        }

        /// <summary>
        /// Attached to GotFocus of the cycle length box.
        /// </summary>
        private void CamWndCycleTB_OnGotFocus(object sender, System.EventArgs e)
        {
            SetScopeRange(CamScopeMode.Cycle);
        }

        /// <summary>
        /// グラフを再描画する
        /// </summary>
        private void CamGraphUpdate()
        {
            // Refresh invalidates the graph and repaints it at once.
            m_Graph.Refresh();
        }

        /// <summary>
        /// 最大最小テキスト入力時処理
        /// </summary>
        private void CamWnd1CycleMinMaxTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter re-reads both limit boxes.
            if (e.KeyCode == Keys.Return)
            {
                // Other keys change only the text. Enter and Leave are the only paths that store
                // limits.
                SetLimitValue();
            }
        }

        private void CamWnd1CycleMinMaxTextBox_Leave(object sender, System.EventArgs e)
        {
            // Leaving either limit box reads both boxes, not only the one that lost focus.
            SetLimitValue();
        }
         /// <summary>
         /// 最大、最小値を保存
         /// </summary>
        private void SetLimitValue()
        {
            // Skips both saving and the refresh while a message box is closing.
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                return;
            }
            // Filled by GetNumberLength for the box being checked. The maximum check reuses the
            // same variables.
            int IntLen = 0;
            int DecLen = 0;
            double dMinCycle = 0;
            double dMaxCycle = 0;

            string szCurUnitIn = string.Empty;
            double dCarrentCycle = 0;
            // Filled by the accessor call below.
            ushort usDecLenCycle = 0;
            // 現在の入出力単位と入出力量を取得する
            m_dataAccessor.Get1CycleValue(ref dCarrentCycle, ref usDecLenCycle, ref szCurUnitIn);

            double dInputeMinCycle = 0;
            double dInputeMaxCycle = 0;
            // The accessor fills these with the stored maximum and minimum.
            m_dataAccessor.Get1CycleLimit(ref dInputeMaxCycle, ref dInputeMinCycle);

            // An empty or unparseable minimum skips saving. The refresh below then restores the
            // stored values.
            if (double.TryParse(CamWnd1CycleMinTB.Text, out dMinCycle)) // 空や不正値は判定しない
            {
                //15桁を超える場合
                if (profileDataMngNumString.GetNumberLength(CamWnd1CycleMinTB.Text, ref IntLen, ref DecLen, false) && 15 < IntLen + DecLen)
                {
                    // Focus returns to the box with too many digits, so its Leave handler runs
                    // again when focus moves away.
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    CamWnd1CycleMinTB.Focus();
                }
                else if (double.TryParse(CamWnd1CycleMaxTB.Text, out dMaxCycle))
                {
                    //15桁を超える場合
                    if (profileDataMngNumString.GetNumberLength(CamWnd1CycleMaxTB.Text, ref IntLen, ref DecLen, false) && 15 < IntLen + DecLen)
                    {
                        // Same digit rule for the maximum box. The minimum was valid at this point
                        // but is not stored.
                        ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                        CamWnd1CycleMaxTB.Focus();
                    }
                    else
                    {
                        // Both limits are stored together, and only when both texts parse and both
                        // have 15 or fewer digits.
                        m_dataAccessor.Set1CycleLimit(dMaxCycle, dMinCycle);
                    }
                }
            }
            // Always reached on the paths above, so each box shows the stored limits again after a
            // rejection, unless UpdateCtrlValue's own guards stop it.
            UpdateCtrlValue();
        }

        /// <summary>
        /// Gaining focus never hides the bar. Only the folded layout hides it, and only when the
        /// limits cover the whole cycle.
        /// </summary>
        private void CamWnd1CycleMinTextBox_OnGotFocus(object sender, System.EventArgs e)
        {
            // The limit bar is shown as soon as either limit box gets focus.
            m_Graph.SetLimitBarVisible(true);
            // The hint shows the minimum box's own dValMin and dValMax.
            SetScopeRange(CamScopeMode.CamCycleMin);
        }

        private void CamWnd1CycleMaxTextBox_OnGotFocus(object sender, System.EventArgs e)
        {
            m_Graph.SetLimitBarVisible(true);
            // The hint shows the maximum box's bounds.
            SetScopeRange(CamScopeMode.CamCycleMax);
        }

        /// <summary>変更されたコントロールの値をデータアクセサに伝える</summary>
        private bool SetCtrlValue(int ctrlId, out bool bMsgBoxShown)
        {
            // Cleared first so every early return leaves a defined value.
            bMsgBoxShown = false;
            // m_bIsClosing here is the base class member, not the message box flag checked in
            // other methods.
            if (m_isUpdating || m_bIsClosing)
            {
                return false;
            }

            // Stays true for the four known IDs. The return value only tells the caller to
            // refresh, not whether the value was accepted.
            bool bRtn = true;
            bool bCheckStoke = false;
            string szUnit = string.Empty;
            string strokeUnit = string.Empty;
            switch (ctrlId)
            {
                // 1サイクル長単位
                case (int)ProfileViewControlID.PROFILEDATA_360LEN_UNIT_COMBOBOX:  
                    // The accessor fills these with the stored cycle before the unit is replaced.
                    double d1Cycle = 0.0;
                    ushort wDecLenCy = 0;
                    ushort w1Cycle = m_dataAccessor.Get1CycleValue(ref d1Cycle, ref wDecLenCy, ref szUnit);
                    // Reads the stored cycle value and then replaces only the unit with the combo
                    // text. Set1CycleValue therefore receives the stored value with the new unit.
                    szUnit = CamWndCycleLenUnitCB.Text.ToString();
                    // The unit code is taken from m_InOutUnit after its text is set to the new
                    // unit.
                    m_InOutUnit.szUnitIn = szUnit;
                    m_InOutUnit.wUnitIn = w1Cycle;
                    m_InOutUnit.d1Cycle = d1Cycle;
                    m_InOutUnit.w1CycleDecLen = wDecLenCy;
                    ushort wUnit = (ushort)(m_InOutUnit.GetwUnitin());
                    // Get1CycleStr formats the stored cycle, so the number in the text box is not
                    // read on this path.
                    m_dataAccessor.Set1CycleValue(wUnit, szUnit, m_InOutUnit.Get1CycleStr());
                    break;
                case (int)ProfileViewControlID.PROFILEDATA_360LEN_TEXTBOX:  // 1サイクル長
                    // Validation messages come from Check1CycleValue. Its flag is passed back to
                    // the caller.
                    Check1CycleValue(CamWndCycleTB.Text, out bCheckStoke);
                    bMsgBoxShown |= bCheckStoke;
                    break;
                // ストローク量単位
                case (int)ProfileViewControlID.PROFILEDATA_STROKE_UNIT_COMBOBOX:
                    // The typed or picked text is taken as it stands.
                    strokeUnit = CamWndStrokeUnitCB.Text.ToString();//新しい単位
                    m_InOutUnit.szUnitOut = strokeUnit;
                    //出力単位を%に変更した時は、数値を変換せずに%を反映させる
                    ushort unitout;
                    // A "%" output unit is stored with code 15 and the text box value as it
                    // stands. The value is not converted.
                    if ("%" == strokeUnit)
                    {
                        unitout = 15;
                    }
                    else
                    {
                        // Other units take the code that m_InOutUnit derives from the new unit
                        // text.
                        unitout=m_InOutUnit.GetwUnitOut();
                    }
                    // The stroke is sent as the current text of the stroke box, not the stored
                    // value.
                    m_dataAccessor.SetStrokeValue(unitout, strokeUnit, CamWndStrokeTB.Text);
                    break;
                case (int)ProfileViewControlID.PROFILEDATA_STROKE_TEXTBOX:  // ストローク量
                    // A message shown by CheckStrokeValue is passed back through the out flag.
                    CheckStrokeValue(CamWndStrokeTB.Text, out bCheckStoke);
                    bMsgBoxShown |= bCheckStoke;
                    break;
                default:
                    // The resolution combo takes this branch, so its handlers never call
                    // UpdateCtrlValue.
                    bRtn = false;
                    break;
            }
            return bRtn;
        }

        /// <summary>
        /// Overload for callers that ignore message boxes. The flag is discarded.
        /// </summary>
        private bool SetCtrlValue(int ctrlId)
        {
            bool bMsgBoxShown = false;
            return SetCtrlValue(ctrlId, out bMsgBoxShown);
        }

        /// <summary>各コントロールの情報を最新の情報に書き換える</summary>
        private void UpdateCtrlValue()
        {
            // Reloads every control from the accessor. It does nothing while closing, before the
            // first real row selection, or during a bulk update.
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                // The message box check comes first, so a closing dialog stops the refresh even
                // after initialisation.
                return;
            }
            // 初期化が終わるまで実行しない。
            if (!m_initFlg)
            {
                // Skips the refresh before the first real row selection.
                return;
            }
            // コントロールの更新中は実施しない
            if (m_isUpdating)
            {
                // Skips the refresh during a fill such as LoadCamData.
                return;
            }

            // 現在値を取得する
            string szCurUnitIn = string.Empty;
            string sCarrentUnitOut = string.Empty;
            double dCarrentCycle = 0;
            double dCarrentStroke = 0;
            ushort usDecLenCycle = 0;
            ushort usDecLenStroke = 0;
            // The accessor is read again here rather than trusting m_InOutUnit, because
            // SetCtrlValue may have changed its fields.
            ushort u1Cycle = m_dataAccessor.Get1CycleValue(ref dCarrentCycle, ref usDecLenCycle, ref szCurUnitIn);
            ushort uStorke = m_dataAccessor.GetStrokeValue(ref dCarrentStroke, ref usDecLenStroke, ref sCarrentUnitOut, false);
            // The unit object is overwritten with the freshly read values before any formatting.
            m_InOutUnit.szUnitIn = szCurUnitIn;
            m_InOutUnit.wUnitIn = u1Cycle;
            m_InOutUnit.d1Cycle = dCarrentCycle;
            m_InOutUnit.w1CycleDecLen = usDecLenCycle;
            m_InOutUnit.szUnitOut = sCarrentUnitOut;
            m_InOutUnit.wUnitOut = uStorke;
            m_InOutUnit.dStroke = dCarrentStroke;
            m_InOutUnit.wStrokeDecLen = usDecLenStroke;

            // 分解能
            int iPointCount = m_dataAccessor.GetPositionAryCount();
            // Reloaded because cycle changes can affect the stored positions.
            CamWndPointCountTB.Text = iPointCount.ToString();

            // 1サイクル単位
            szCurUnitIn = m_InOutUnit.GetUnitInText(false);
            // The combo shows the GetUnitInText(true) form, as in LoadCamData.
            CamWndCycleLenUnitCB.Text = m_InOutUnit.GetUnitInText(true);
            // Same bracket-or-82922 rule as LoadCamData.
            CamWndCycleLenUnitLB.Text = (m_resourceController.GetString(GXW3StringID.ID_STRING_82922) != szCurUnitIn) ? string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szCurUnitIn) : m_resourceController.GetString(GXW3StringID.ID_STRING_82922);

            // 1サイクル長
            CamWndCycleTB.Text = m_InOutUnit.Get1CycleStr();
            // Baseline reset, so CheckInputTextBox sees no change until the user types again.
            CamWndCycleTB.m_szBeforeText = CamWndCycleTB.Text;
            //ストローク量単位
            sCarrentUnitOut = m_InOutUnit.GetUnitOutText(false);
            // The stroke combo is reloaded with the same true/false rule as the cycle combo.
            CamWndStrokeUnitCB.Text = m_InOutUnit.GetUnitOutText(true);
            // Same bracket-or-82922 rule for the stroke unit label.
            CamWndStrokeUnitLB.Text = (m_resourceController.GetString(GXW3StringID.ID_STRING_82922) != sCarrentUnitOut) ? string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), sCarrentUnitOut) : m_resourceController.GetString(GXW3StringID.ID_STRING_82922);
            // ストローク量
            CamWndStrokeTB.Text = m_InOutUnit.GetStrokeStr();
            // Stroke baseline reset in the same way as the cycle baseline.
            CamWndStrokeTB.m_szBeforeText = CamWndStrokeTB.Text;
            // Re-enables the stroke box on every refresh.
            CamWndStrokeTB.Enabled = true;
            // グリッドの列幅情報更新
            objFlexGridData.SetGridUnit(m_sInputType, szCurUnitIn, sCarrentUnitOut);
            // グラフの再描画
            CamGraphUpdate();
            // グラフ描画更新
            m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, 0.0);
            // Unlike LoadCamData, the redraw above runs before the scales are set.
            m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), m_InOutUnit.dStroke);

            // Last step, so the limit boxes are formatted with the units just reloaded.
            Update1CyceLimitGroup();

        }

        /// <summary>変更されたコントロールのイベントハンドラ</summary>
        private void ComboBoxSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Edits made before m_initFlg is set are ignored. This includes combo changes caused
            // by filling the controls during load.
            if (!m_initFlg)
            {
                // Also filters combo changes made while CamWndCtrlContentInit sets SelectedIndex.
                return;
            }
            int ctrlId = 0;
            // The sender must be a CamWndCombox, or the cast throws InvalidCastException.
            ctrlId = ((CamWndCombox)sender).ID;

            // A false return, for example from the resolution combo, ends the handler without a
            // refresh.
            if (!SetCtrlValue(ctrlId))
            {
                return;
            }

            // The refresh runs before the hint, so the hint reads the new unit.
            UpdateCtrlValue();
            // After a unit change, the range hint is refreshed for the combo that changed.
            if ((int)ProfileViewControlID.PROFILEDATA_STROKE_UNIT_COMBOBOX == ctrlId)
            {
                // The range hint is refreshed for the unit just changed.
                SetScopeRange(CamScopeMode.StrokeUnit);
            }
            else if ((int)ProfileViewControlID.PROFILEDATA_360LEN_UNIT_COMBOBOX == ctrlId)
            {
                SetScopeRange(CamScopeMode.CycleUnit);
            }
        }

        /// <summary>
        /// Shared lost-focus path for all three combos. It stores and refreshes but does not touch
        /// the range hint.
        /// </summary>
        private void ComboBoxOnLostFocus(Object sender)
        {
            if (!m_initFlg)
            {
                return;
            }
            int ctrlId = 0;
            ctrlId = ((CamWndCombox)sender).ID;

            if (!SetCtrlValue(ctrlId))
            {
                return;
            }

            UpdateCtrlValue();
        }

        /// <summary>
        /// The stroke unit combo commits when it loses focus.
        /// </summary>
        private void CamWndStrokeUnitCB_ComboBoxOnLostFocus(object sender, System.EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }

        /// <summary>
        /// Attached to both GotFocus and Enter, so one focus change can build the hint twice.
        /// </summary>
        private void CamWndStrokeUnitCB_UnitComboBoxOnGotFocus(object sender, System.EventArgs e)
        {
            SetScopeRange(CamScopeMode.StrokeUnit);
        }

        /// <summary>
        /// The cycle unit combo commits when it loses focus.
        /// </summary>
        private void CamWndCycleLenUnitCB_ComboBoxOnLostFocus(object sender, System.EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }

        /// <summary>
        /// Attached to both GotFocus and Enter of the cycle unit combo.
        /// </summary>
        private void CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus(object sender, System.EventArgs e)
        {
            SetScopeRange(CamScopeMode.CycleUnit);
        }

        /// <summary>
        /// SetCtrlValue returns false for this combo's ID, so this handler ends without a refresh.
        /// </summary>
        private void CamWndResolveCB_ComboBoxOnLostFocus(object sender, System.EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }

        /// <summary>
        /// Shows the Resolve range hint when the resolution combo gets focus.
        /// </summary>
        private void CamWndResolveCB_ComboBoxOnGotFocus(object sender, System.EventArgs e)
        {
            SetScopeRange(CamScopeMode.Resolve);
        }

        /// <summary>
        /// Empty on purpose. Commit happens in Leave and on Enter.
        /// </summary>
        private void CamWndCycleTB_TextBoxOnLostFocus(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty like its cycle counterpart. The stroke box commits in Leave and on Enter.
        /// </summary>
        private void CamWndStrokeTB_TextBoxOnLostFocus(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// ComboBox押下時処理
        /// </summary>
        private void ComboBoxKeyDown(System.Object sender, KeyEventArgs e)
        {
            // Keys pressed before initialisation are ignored.
            if (!m_initFlg)
            {
                return;
            }
            // ｴﾝﾀｰｷｰ
            if (e.KeyCode == Keys.Return)
            {
                // Same sequence as ComboBoxSelectedIndexChanged: store, refresh, then update the
                // hint.
                int ctrlId = 0;
                ctrlId = ((CamWndCombox)sender).ID;

                if (!SetCtrlValue(ctrlId))
                {
                    return;
                }

                UpdateCtrlValue();
                // The range hint is refreshed for the combo that committed.
                if ((int)ProfileViewControlID.PROFILEDATA_STROKE_UNIT_COMBOBOX == ctrlId)
                {
                    SetScopeRange(CamScopeMode.StrokeUnit);
                }
                else if ((int)ProfileViewControlID.PROFILEDATA_360LEN_UNIT_COMBOBOX == ctrlId)
                {
                    SetScopeRange(CamScopeMode.CycleUnit);
                }
            }
        }

        /// <summary>テキストボックスフォーカス開放メソッド</summary>
        private void CamWndStrokeTB_Leave(object sender, System.EventArgs e)
        {
            // Attached to Leave of both the cycle and stroke boxes. The sender's ID selects which
            // value is stored.
            if (!m_initFlg)
            {
                return;
            }
            int ctrlId = 0;
            // The sender must be a CamWndTextBox, or the cast throws InvalidCastException.
            ctrlId = ((CamWndTextBox)sender).ID;

            if (!SetCtrlValue(ctrlId))
            {
                return;
            }

            // Refreshes only when SetCtrlValue returned true.
            UpdateCtrlValue();
        }

        /// <summary>
        /// テキストボックス入力時処理
        /// </summary>
        private void CamWndCycleTB_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Attached to KeyDown of both the cycle and stroke boxes, and it works like their
            // Leave handler.
            if (!m_initFlg)
            {
                return;
            }
            // ｴﾝﾀｰｷｰ
            if (e.KeyCode == Keys.Return)
            {
                int ctrlId = 0;
                // The sender's ID selects whether the cycle or the stroke is stored.
                ctrlId = ((CamWndTextBox)sender).ID;

                if (!SetCtrlValue(ctrlId))
                {
                    return;
                }

                // Refreshes only after Enter and a true result from SetCtrlValue.
                UpdateCtrlValue();
            }
        }

        /// <summary>入力欄のフォーカス変移メッセージを受取り、値域目安欄のテキストを変更する</summary>
        private void Controls_GotFocus(CamDataConstants.MSG_W_PARAM msgSrc, int posId)
        {
            // A NONE source shows the output range hint.
            if (CamDataConstants.MSG_W_PARAM.NONE == msgSrc)
            {
                // A focus message with a NONE source always shows the output range.
                SetScopeRange(CamScopeMode.Output);
            }
            else if (CamDataConstants.MSG_W_PARAM.MSG_FROM_GRID == msgSrc)    // グリッドから発行したメッセージ
            {
                // posId is a grid column index cast to the column enum without a range check.
                CamDataConstants.LabelIndexList_Line pos = (CamDataConstants.LabelIndexList_Line)posId;
                // The grid input column shows the input range (0 to the cycle length). Every other
                // grid column shows ±stroke.
                SetScopeRange((CamDataConstants.LabelIndexList_Line.CAM_GRID_COL_INPUT_IDX == pos)
                                        ? CamScopeMode.Input
                                        : CamScopeMode.Output);
            }
        }
        /// <summary>入力値記録折り畳み</summary>
        private void CamWnd1CycleMinMaxFoldChange()
        {
            // The min/max group is hidden while the range label takes its place.
            CamWnd1CycleMinMaxGB.Visible = false;

            // Positioned from the stroke group's current width, so this must run again whenever
            // that width changes.
            Cam1CycleSettingRangeLB.Left = (CamWndStrokeGB.Width - CONTROL_EDGE_DISTANCE) - MICRO_ADJUST_LB_SHIFT_LEFT_DISTANCE;
            Cam1CycleSettingRangeLB.Top = CURVE_DETAIL_GB_TOP;
            Cam1CycleSettingRangeLB.Visible = true;
            // In the folded layout the button sits left of the range label.
            CamWndCurveDetailBtn.Left = CamWndStrokeGB.Width - CONTROL_EDGE_DISTANCE - CamWndCurveDetailBtn.Width - ONECYCLE_RANGE_SETTING_LOCATION;
            CamWndCurveDetailBtn.Top = CURVE_DETAIL_BTN_TOP;
            // Assigned here even when the caller already set it, so the flag follows the layout.
            m_bCurDetailGB_Show = false;
            // The arrow shows the folded state.
            CamWndCurveDetailBtn.LeftArrow();
            // CAMプロファイルのストローク設定範囲GBの幅を調整
            CamWndStrokeFlexGridPL.Width = CamWndStrokeGB.Width - 14;
            
            //最小値が0かつ最大値が1サイクル長と一致する場合はリミットバーを非表示にする
            if (m_initFlg)
            {

                // Filled by the accessor call below.
                double dMinCycle = 0;
                double dMaxCycle = 0;
                
                // Returns before reading limits while a message box is closing.
                if (ProfileDataMngMessageBox.m_bIsClosing)
                {
                    return;
                }
                m_dataAccessor.Get1CycleLimit(ref dMaxCycle, ref dMinCycle);
                // Exact comparison: 0 and the full cycle length must match exactly. For a cycle of
                // 360, limits 0 and 360 hide the bar, while 0 and 359.9999 leave it as it was.
                if (0 == dMinCycle && m_InOutUnit.d1Cycle == dMaxCycle)
                {
                    // The bar is never shown again here. The limit boxes' focus handlers show it.
                    m_Graph.SetLimitBarVisible(false);
                }                   
            }
        }
        /// <summary>入力値記録展開</summary>
        private void CamWnd1CycleMinMaxUnfoldChange()
        {
            // Unfolding hides the range label so the group can take its place.
            Cam1CycleSettingRangeLB.Visible = false;
            // The group is aligned to the right edge. A 923 px stroke group and a 329 px min/max
            // group give 923 − 7 − 329 = 587.
            CamWnd1CycleMinMaxGB.Left = (CamWndStrokeGB.Width - CONTROL_EDGE_DISTANCE) - CamWnd1CycleMinMaxGB.Width;
            CamWnd1CycleMinMaxGB.Top = CURVE_DETAIL_GB_TOP;
            CamWnd1CycleMinMaxGB.Visible = true;
            // The button goes left of the group. With the group at 587 it lands at 587 − 7 − 20 =
            // 560.
            CamWndCurveDetailBtn.Left = CamWnd1CycleMinMaxGB.Left - CONTROL_EDGE_DISTANCE - CamWndCurveDetailBtn.Width;
            CamWndCurveDetailBtn.Top = CURVE_DETAIL_BTN_TOP;            
            // Assigned here so the flag follows the layout.
            m_bCurDetailGB_Show = true;
            // The arrow shows the unfolded state.
            CamWndCurveDetailBtn.RightArrow();
            // The grid panel gives up the group's width. With the same sizes the panel is 923 −
            // 329 − 14 − 7 = 573 px wide.
            CamWndStrokeFlexGridPL.Width = CamWndStrokeGB.Width - CamWnd1CycleMinMaxGB.Width - 14 - CONTROL_EDGE_DISTANCE;
        }

        /// <summary>値域目安欄のテキストを変更する</summary>
        private void SetScopeRange(CamScopeMode mode)
        {
            // Separator placed between the minimum and maximum in every range line.
            string szRange = m_resourceController.GetString(GXW3StringID.ID_STRING_82723);
            string szOutputUnit = "";
            string szMessage = "";
            string sMin = string.Empty;
            string sMax = string.Empty;
            string szUnitTmp = string.Empty;
            string sCarrentUnit = string.Empty;

            double dCarrentCycle = 0;
            double dCarrentStroke = 0;
            ushort usDecLenCycle = 0;
            ushort usDecLenStroke = 0;

            string sCarrentUnitOut = string.Empty;

            // Re-read for every mode, because the Input and Output modes format directly from
            // these values.
            m_dataAccessor.Get1CycleValue(ref dCarrentCycle, ref usDecLenCycle, ref sCarrentUnit);
            m_dataAccessor.GetStrokeValue(ref dCarrentStroke, ref usDecLenStroke, ref sCarrentUnitOut, false);

            // Its return value is discarded here.
            profileDataMngNumString.GetLimitValue(usDecLenCycle);     //最少桁の獲得
            int MinDecPos = 0;
            int nRangPos = 0;
            // Posted before the labels change. Post queues the message instead of running it at
            // once.
            PostOperationMessage((uint)WMessageID.WM_SET_INPUT_LABEL);

            // Marker appended to every caption below.
            string szStar = m_resourceController.GetString(GXW3StringID.ID_STRING_83156);
            // English cultures put a space before the marker. Other cultures attach it directly to
            // the caption.
            if ((szEn == szCultName) || (szEn_MSF == szCultName))
            {
                // A culture that matches neither English name gets the marker without a space.
                szStar = " " + szStar;
            }

           
            // A mode with no case here, such as Resolve, leaves both labels unchanged.
            switch (mode)
            {

                // Cycle and CycleUnit build the same hint.
                case CamScopeMode.Cycle:  // カム1サイクル長
                case CamScopeMode.CycleUnit:
                    // Cycle and stroke share the fixed range 1e-14 to 1e+10 that the text boxes
                    // enforce. The minimum is printed with enough decimals to show 1e-14 in full.
                    profileDataMngNumString.GetNumberLength(1e-14, ref nRangPos, ref MinDecPos);
                    // The decimal count comes from GetNumberLength on 1e-14, so the minimum is
                    // printed in plain digits rather than exponent form.
                    sMin = string.Format(m_InOutUnit.GetFromat((ushort)MinDecPos), 1e-14);
                    // F1 prints 1e+10 as 10000000000.0.
                    sMax = string.Format("{0:F1}", 1e+10);
                    
                    // 単位描画変更
                    szUnitTmp = m_InOutUnit.GetUnitInText(false);
                    if ("" != szUnitTmp)
                    {
                        // Units longer than 10 characters are cut to 10 characters followed by the
                        // string with ID 83104, so the caption stays short.
                        if (10 < szUnitTmp.Length)
                        {
                            // For example, a 12-character unit keeps its first 10 characters
                            // followed by string 83104.
                            szUnitTmp = szUnitTmp.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szUnitTmp = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szUnitTmp);
                        // The caption is string 83011, then the bracketed unit, then the marker.
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_83011) + szUnitTmp + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83011) + szStar;
                    }
                    // A newline separates the range from the footnote string 83159.
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}\n", sMin, sMax);
                    CamWndStrokeScope1LB.Text = CamWndStrokeScope1LB.Text + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    break;

                // StrokeValue and StrokeUnit show the same fixed range as the cycle, under caption
                // 83012.
                case CamScopeMode.StrokeValue:  // ストローク量
                case CamScopeMode.StrokeUnit:
                    // Its result is discarded. The range below uses the 1e-14 format.
                    m_InOutUnit.GetFromat(usDecLenStroke);

                    // 単位描画変更
                    szOutputUnit = m_InOutUnit.GetUnitOutText(false);
                    if ("" != szOutputUnit)
                    {
                        if (10 < szOutputUnit.Length)
                        {
                            szOutputUnit = szOutputUnit.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szOutputUnit = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szOutputUnit);
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_83012) + szOutputUnit + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83012) + szStar;
                    }
                    // Same plain-digit minimum as the cycle case.
                    profileDataMngNumString.GetNumberLength(1e-14, ref nRangPos, ref MinDecPos);
                    sMin = string.Format(m_InOutUnit.GetFromat((ushort)MinDecPos), 1e-14);
                    sMax = string.Format("{0:F1}", 1e+10);

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}\n", sMin, sMax);
                    CamWndStrokeScope1LB.Text = CamWndStrokeScope1LB.Text + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    break;

                case CamScopeMode.Stroke:  // ストローク
                    // Format with the stroke's decimal count. It is applied to ±dStroke below.
                    string sText = m_InOutUnit.GetFromat(usDecLenStroke);

                    // 単位描画変更
                    szOutputUnit = m_InOutUnit.GetUnitOutText(false);
                    if ("" != szOutputUnit)
                    {
                        if (10 < szOutputUnit.Length)
                        {
                            szOutputUnit = szOutputUnit.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szOutputUnit = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szOutputUnit);
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_82956) + szOutputUnit + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82956) + szStar;
                    }

                    // Stroke mode shows the symmetric band from −stroke to +stroke.
                    sMin = string.Format(sText, -m_InOutUnit.dStroke);
                    // Uses the cached m_InOutUnit.dStroke, not the value just read from the
                    // accessor.
                    sMax = string.Format(sText, m_InOutUnit.dStroke);
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}\n", sMin, sMax);
                    CamWndStrokeScope1LB.Text = CamWndStrokeScope1LB.Text + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    break;

                case CamScopeMode.Input: // 入力座標目安
                    // Input coordinates use the cycle's decimal count.
                    string sInputFomat = m_InOutUnit.GetFromat(usDecLenCycle);

                    // Input coordinates run from 0 to the current cycle length, formatted with the
                    // cycle's decimal count.
                    sMin = string.Format(sInputFomat, 0);
                    // The upper bound is the cycle length just read. For a cycle of 360 with 4
                    // decimals the hint reads 0.0000 to 360.0000.
                    sMax = string.Format(sInputFomat, dCarrentCycle);

                    // 単位描画変更
                    szUnitTmp = m_InOutUnit.GetUnitInText(false);
                    if ("" != szUnitTmp)
                    {
                        if (10 < szUnitTmp.Length)
                        {
                            szUnitTmp = szUnitTmp.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szUnitTmp = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szUnitTmp);
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_83174) + szUnitTmp + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83174) + szStar;     //入力しうる座標：
                    }

                    // Built without a trailing newline. The footnote is appended below with a
                    // leading newline.
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}", sMin, sMax);
                    if (CamScopeMode.Input == mode)
                    {
                        CamWndStrokeScope1LB.Text += "\n" + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    }
                    break;

                case CamScopeMode.Output: // 出力座標目安
                    // Output coordinates use the stroke's decimal count.
                    string sOutFomat = m_InOutUnit.GetFromat(usDecLenStroke);

                    // The band is symmetric: a stroke of 50 with 2 decimals gives −50.00 to 50.00.
                    sMin = string.Format(sOutFomat, -dCarrentStroke);
                    sMax = string.Format(sOutFomat, dCarrentStroke);

                    // 単位描画変更
                    szOutputUnit = m_InOutUnit.GetUnitOutText(false);
                    if ("" != szOutputUnit)
                    {
                        if (10 < szOutputUnit.Length)
                        {
                            szOutputUnit = szOutputUnit.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szOutputUnit = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szOutputUnit);
                        // Caption 83175 for output coordinates.
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_83175) + szOutputUnit + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83175) + szStar;     //出力しうる座標：
                    }

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}", sMin, sMax);
                    if (CamScopeMode.Output == mode)
                    {
                        CamWndStrokeScope1LB.Text += "\n" + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    }
                    break;

                // The min and max modes read their bounds from the text boxes, so
                // Update1CyceLimitGroup must have run first.
                case CamScopeMode.CamCycleMin:  //  カム1サイクル最小値
                    // 単位描画変更
                    szUnitTmp = m_InOutUnit.GetUnitInText(false);
                    if ("" != szUnitTmp)
                    {
                        if (10 < szUnitTmp.Length)
                        {
                            szUnitTmp = szUnitTmp.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szUnitTmp = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szUnitTmp);
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_83169) + szUnitTmp + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83169) + szStar;
                    }

                    // These limits come from the min box's dValMin and dValMax, which
                    // Update1CyceLimitGroup sets. Converting to decimal before ToString prints the
                    // value in plain notation without an exponent.
                    sMin = ((decimal)CamWnd1CycleMinTB.dValMin).ToString();
                    // A bound of 359.9999 prints as 359.9999. Converting a double that large to
                    // decimal would throw OverflowException, but these bounds come from the cycle
                    // range.
                    sMax = ((decimal)CamWnd1CycleMinTB.dValMax).ToString();
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}\n", sMin, sMax);
                    CamWndStrokeScope1LB.Text = CamWndStrokeScope1LB.Text + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    break;

                case CamScopeMode.CamCycleMax:  //  カム1サイクル最大値
                    // 単位描画変更
                    szUnitTmp = m_InOutUnit.GetUnitInText(false);
                    if ("" != szUnitTmp)
                    {
                        if (10 < szUnitTmp.Length)
                        {
                            szUnitTmp = szUnitTmp.Substring(0, 10) + m_resourceController.GetString(GXW3StringID.ID_STRING_83104);
                        }
                        szUnitTmp = string.Format(m_resourceController.GetString(GXW3StringID.ID_STRING_82951), szUnitTmp);
                        szMessage = m_resourceController.GetString(GXW3StringID.ID_STRING_83170) + szUnitTmp + szStar;
                        CamWndStrokeSetScopeNmLB.Text = szMessage;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83170) + szStar;
                    }

                    // Bounds of the maximum box: the minimum plus one step, up to the cycle
                    // length.
                    sMin = ((decimal)CamWnd1CycleMaxTB.dValMin).ToString();
                    sMax = ((decimal)CamWnd1CycleMaxTB.dValMax).ToString();
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRange + " {1}\n", sMin, sMax);
                    CamWndStrokeScope1LB.Text = CamWndStrokeScope1LB.Text + m_resourceController.GetString(GXW3StringID.ID_STRING_83159);
                    break;
            }
        }

        /// <summary>詳細ボタンの状態をカーブフラグに合わせて更新する</summary>
        private void UpdateDetailButton()
        {
            // A curve flag of 0 leads to the folded layout, and any other value to the unfolded
            // one. The layout methods then set m_bCurDetailGB_Show themselves.
            m_bCurDetailGB_Show = (0 == m_dataAccessor.GetCurveFlag()) ? true : false;
            // The fold or unfold method it calls sets m_bCurDetailGB_Show again.
            if (m_bCurDetailGB_Show)
            {
                CamWnd1CycleMinMaxFoldChange();
            }
            else
            {
                CamWnd1CycleMinMaxUnfoldChange();
            }
        }

        ///150%対応
        private void CamLineInterpolationEditor_Resize(object sender, System.EventArgs e)
        {
            // Layout is suspended on every resize and resumed in OnClientSizeChanged.
            this.SuspendLayout();
        }

        /// <summary>グラフパネルリサイズメソッド</summary>
        private void panelGraph_Resize(object sender, System.EventArgs e)
        {
            // Keeps the graph pane at least 350 px tall and the grid pane at least 200 px, when
            // the container is tall enough. For example, with a height of 500 and Panel1 at 300,
            // the splitter moves to 350. With Panel1 at 320, the splitter moves to 300.
            if ((m_isUpdating != true))
            {
                // The first branch applies only when the whole container is taller than 350 px, so
                // a shorter container keeps its split.
                if ((splitContainer1.Panel1.Height < CAM_WND_PANEL1_HEIGHTH) && (splitContainer1.Height > CAM_WND_PANEL1_HEIGHTH))
                {
                    splitContainer1.SplitterDistance = CAM_WND_PANEL1_HEIGHTH;
                }
                else if (splitContainer1.Panel1.Height > (splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH) && (0 < splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH))
                {
                    // The check 0 < Height − 200 keeps the splitter distance positive.
                    splitContainer1.SplitterDistance = splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH;
                }
            }
        }

        /// <summary>
        /// Attached to SplitterMoved.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Repaints the container and its children at once after the user drags the splitter.
            splitContainer1.Refresh();
        }

        /// <summary>
        /// Validates the cycle length text and stores it. The total digits must be 15 or fewer and
        /// the value within the box range. If the accessor refuses the new length, the user must
        /// confirm before it is forced.
        /// </summary>
        private void Check1CycleValue(string szValue, out bool bMsgBoxShown)
        {
            // Filled by TryParse below. It stays 0 if the text does not parse.
            double dCarrentCycle = 0;
            int DecLen = 0;
            int IntLen = 0;
            bool bInput = false;

            // Cleared first so every early return leaves a defined value.
            bMsgBoxShown = false;
            //小数点を判定する
            if (profileDataMngNumString.GetNumberLength(szValue, ref IntLen, ref DecLen, false)) //不正値以外判定有
            {
                // The return value is discarded.
                objFlexGridData.GetLineMax1CycleDecLen(DecLen);
                //15桁を超える場合
                if (15 < IntLen + DecLen)
                {
                    // More than 15 total digits shows the message, and nothing is stored.
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                }
                else
                {                   
                    // Only text that GetNumberLength accepts with 15 digits or fewer reaches the
                    // range and store steps.
                    bInput = true;
                }
            }
            if (bInput)
            {
                // Replaced by the result of Set1CycleRange below.
                bool bAllow = true;
                //範囲内
                double.TryParse(CamWndCycleTB.Text, out dCarrentCycle); // 不正値判定せず
                // Text that does not parse leaves 0, which is below 1e-14 and so shows the range
                // error.
                if (dCarrentCycle > CamWndCycleTB.dValMax || dCarrentCycle < CamWndCycleTB.dValMin)
                {
                    // Passes the box's bounds and 1e-15 for the last two tolerance arguments.
                    ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndCycleTB.dValMin, CamWndCycleTB.dValMax, 1e-15, 1e-15, -1);
                    bMsgBoxShown = true;
                    bInput = false;
                    // Returns before any accessor call, so the stored cycle is unchanged.
                    return;
                }

                // The unit is taken from the combo as it stands, so a unit typed without
                // committing is used too.
                string sCarrentUnitIn = CamWndCycleLenUnitCB.Text.ToString();
                m_InOutUnit.szUnitIn = sCarrentUnitIn;
                // Unit code derived from the text just assigned to m_InOutUnit.
                ushort w1byte = m_InOutUnit.GetwUnitin();
                // 1サイクル更新
                bAllow = m_dataAccessor.Set1CycleRange(szValue, w1byte, false);
                // A false result from the first call asks the user to confirm.
                if (!bAllow)
                {
                    // The answer decides whether the change is forced.
                    DialogResult clickButton = ProfileDataMngMessageBox.ShowChange1CycleInformationMsg();
                    // The caller learns that a dialog was shown, whatever the answer.
                    bMsgBoxShown = true;
                    // Cancel leaves both the length and the unit unchanged.
                    if (DialogResult.Cancel ==  clickButton)//キャンセルは何もしない
                    {
                        // Returns before either store, so the old cycle and unit stay.
                        return;
                    }
                }
                // Reached after any answer other than Cancel when the first call refused.
                if ((!bAllow) && (double.TryParse(CamWndCycleTB.Text, out dCarrentCycle)))// 不正値は判定しない
                {
                    // The second call passes true, which differs from the first call only in that
                    // last argument.
                    m_dataAccessor.Set1CycleRange(szValue, w1byte, true);
                }

                // Reached on success or after confirmation. It stores the value with the unit
                // currently selected in the combo.
                m_dataAccessor.Set1CycleValue(w1byte, sCarrentUnitIn, szValue);
                // The hint is rebuilt for the newly stored length.
                SetScopeRange(CamScopeMode.Cycle);
            }
        }

        /// <summary>
        /// Validates and stores the stroke value. An unparseable value is ignored without a dialog.
        /// On success, the stroke keeps the current output unit.
        /// </summary>
        private void CheckStrokeValue(string szValue, out bool bMsgBoxShown)
        {
            // Cleared first so every early return leaves a defined value.
            bMsgBoxShown = false;
            // Returns without storing during fills.
            if (m_isUpdating)
            {
                return;
            }
            double dCarrentStroke = 0;
            int DecLen = 0;
            int IntLen = 0;
            // Text that does not parse is ignored without a dialog, and the later refresh puts the
            // stored value back.
            if (double.TryParse(szValue, out dCarrentStroke)) //不正値は判定しない
            {
                //小数点を判定する
                profileDataMngNumString.GetNumberLength(szValue, ref IntLen, ref DecLen, false);
                //15桁を超える場合
                if (15 < IntLen + DecLen)
                {
                    // The digit limit is checked before the range.
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                    return;
                }
                //入力可能範囲(上下限)外
                if (dCarrentStroke > CamWndStrokeTB.dValMax || dCarrentStroke < CamWndStrokeTB.dValMin)
                {
                   // The range check uses the stroke box's bounds and the same 1e-15 tolerances as
                   // the cycle check.
                   ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndStrokeTB.dValMin, CamWndStrokeTB.dValMax, 1e-15, 1e-15, -1);
                   bMsgBoxShown = true;
                   return;
                }
                // The cache is updated before storing, but the stored value is the original text.
                m_InOutUnit.dStroke = dCarrentStroke;

                // 単位は前回同様
                m_dataAccessor.SetStrokeValue(m_InOutUnit.wUnitOut, m_InOutUnit.szUnitOut, szValue);
            }
        }

        /// <summary>
        /// Rebuilds the whole view, including the SaveDB call at the end of LoadCamData.
        /// </summary>
        public override void UpdateView()
        {
            LoadCamData();
        }

        /// <summary>
        /// Loads localised label texts and lays out controls from measured text widths, so that
        /// longer translations do not overlap. Each text box sits 10 px right of its label and 2 px
        /// higher.
        /// </summary>
        private void CSVControlName()
        {
            // Used only to measure label text. It is disposed at the end of the method.
            Graphics tmpGraphics = this.CreateGraphics();
            // 1サイクル長：
            CamWndCycleLenLabel.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82959);
            // Measured with the control's font after the caption is set.
            SizeF fSizef = tmpGraphics.MeasureString(CamWndCycleLenLabel.Text, this.Font);
            CamWndCycleLenLabel.Width = (int)(fSizef.Width);
            // With the label at X 6 and 62 px wide, its Right is 68 and the text box goes to X 78,
            // Y 42.
            CamWndCycleTB.Location = new Point((CamWndCycleLenLabel.Right + CAM_WND_MARGIN), CamWndCycleLenLabel.Location.Y - 2);
            // 単位
            CamWndCycleUnitSetLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82958);
            // The unit combo shares the text box's X, so the two line up in one column.
            CamWndCycleLenUnitCB.Location = new Point((CamWndCycleLenLabel.Right + CAM_WND_MARGIN), CamWndCycleUnitSetLB.Location.Y - 2);
            // ストローク量
            CamWndStrokeLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82962);
            // The stroke label is measured separately, so its column can differ from the cycle
            // column.
            SizeF fSizef2 = tmpGraphics.MeasureString(CamWndStrokeLB.Text, this.Font);
            CamWndStrokeLB.Width = (int)(fSizef2.Width);
            // Same 10 px gap and 2 px raise as the cycle text box.
            CamWndStrokeTB.Location = new Point((CamWndStrokeLB.Right + CAM_WND_MARGIN), CamWndStrokeLB.Location.Y - 2);
            // 単位
            CamWndStrokeUnitSetLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82961);
            // The stroke unit combo lines up with the stroke text box.
            CamWndStrokeUnitCB.Location = new Point((CamWndStrokeLB.Right + CAM_WND_MARGIN), CamWndStrokeUnitSetLB.Location.Y - 2);
            // 1サイクル長設定
            CamWndCycleLenSetGB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82957);
            // Group boxes are sized to fit their label and text box, plus 40 px.
            CamWndCycleLenSetGB.Width = (CamWndCycleLenLabel.Width + CamWndCycleTB.Width) + 40;
            // The group ends 5 px below the text box.
            CamWndCycleLenSetGB.Height = CamWndCycleTB.Bottom + 5;
            // ストローク量設定
            CamWndStrokeSetGB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82960);
            CamWndStrokeSetGB.Width = (CamWndStrokeLB.Width + CamWndStrokeTB.Width) + 40;
            CamWndStrokeSetGB.Height = CamWndStrokeTB.Bottom + 5;
            // The stroke group is placed 50 px right of the cycle group, at the same top.
            CamWndStrokeSetGB.Location = new Point((CamWndCycleLenSetGB.Right + 50), CamWndCycleLenSetGB.Location.Y);
            // ストローク量
            CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82956);
            // 設定方法
            CamWndSetMethodGB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82952);
            // The outer group extends 50 px past the stroke group, so it grows with longer
            // translations.
            CamWndSetMethodGB.Width = CamWndStrokeSetGB.Right + 50;
            // The outer group ends 3 px below the stroke group.
            CamWndSetMethodGB.Height = CamWndStrokeSetGB.Bottom + 3;
            // 分解能
            CamWndResolveLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_82954);
            // ストローク設定範囲
            CamWndStrokeGB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83165);
            // カム１サイクル
            CamWnd1CycleMinMaxGB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83005);

            // Both position labels use caption 83008.
            CamWndPosOutMaxLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83008);
            CamWndPosOutMinLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83008);
            CamWnd1CycleMaxLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83007);
            CamWnd1CycleMinLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83006);
            Cam1CycleSettingRangeLB.Text = m_resourceController.GetString(GXW3StringID.ID_STRING_83163);
            // Releases the measuring Graphics.
            tmpGraphics.Dispose();
        }

        /// <summary>
        /// Resumes the layout suspended in the Resize handler, then sizes the split container with
        /// minimums of 1100 × 600. For example, a 900 px wide panel still gets a width of 1100 − 20
        /// = 1080, and the panel's AutoScroll provides scrolling.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            // Pairs with the SuspendLayout in the Resize handler.
            this.ResumeLayout();
            // The split container width never drops below 1080 px. panelBase's AutoScroll covers
            // the overflow.
            if (panelBase.Width < CAM_WND_MIN_WIDTH)
            {
                splitContainer1.Width = CAM_WND_MIN_WIDTH - CAM_WND_MARGIN * 2;
            }
            else
            {
                splitContainer1.Width = panelBase.Width - CAM_WND_MARGIN * 2;
            }

            // The test uses this control's Height, while the else branch sizes from
            // panelBase.Height.
            if (Height < CAM_WND_MIN_HEIGHTH)
            {
                splitContainer1.Height = CAM_WND_MIN_HEIGHTH - CAM_WND_MARGIN;
            }
            else
            {
                splitContainer1.Height = panelBase.Height - CAM_WND_MARGIN;
            }
            // Called last, after the split container has its new size.
            base.OnClientSizeChanged(e);
        }

        /// <summary>
        /// Opens the min/max group and stores the curve flag. It does nothing if the group is
        /// already open.
        /// </summary>
        protected override void OpenCamWnd1CycleMinMax() // 1サイクル最小値最大値を開く
        {
            // Does nothing when the group is already shown, so repeated calls store the flag only
            // once.
            if (!m_bCurDetailGB_Show)
            {
                m_bCurDetailGB_Show = true;
                int io = m_bCurDetailGB_Show ? 1 : 0;
                m_dataAccessor.SetCurveFlag(io);
                // Only the unfold layout runs. The limit bar and hint are left as they are.
                CamWnd1CycleMinMaxUnfoldChange();
            }  
        }

        protected override void SetEditorReadOnly()
        {
            // Makes the value and unit inputs read-only, and then the graph and the grid.
            SetControlReadOnly();
            m_Graph.SetGraphReadOnly();
            objFlexGridData.SetFlexGridReadOnly();
        }

        protected override void SetEditorGridReadOnly()
        {
            // Only the grid becomes read-only. The text boxes and graph stay editable.
            objFlexGridData.SetFlexGridReadOnly();
        }

        /// <summary>
        /// Lists the controls the base class makes read-only, which are all the value and unit
        /// inputs.
        /// </summary>
        protected override void GetReadOnlyCtrlTbl(out System.Windows.Forms.Control[] ctrlTbl)
        {
            // The out array holds the four text boxes and two unit combos, but not the resolution
            // combo or the detail button.
            ctrlTbl = new System.Windows.Forms.Control[] {CamWnd1CycleMaxTB,
                                                            CamWnd1CycleMinTB,
                                                            CamWndStrokeTB,
                                                            CamWndStrokeUnitCB,
                                                            CamWndCycleTB,
                                                            CamWndCycleLenUnitCB};
        }

        /// <summary>
        /// The tooltip text is set each time the mouse enters, so it follows the current unit.
        /// </summary>
        private void CamWndCycleLenUnitCB_MouseEnter(object sender, System.EventArgs e)
        {
            // The tooltip shows the full unit text, which may be wider than the combo box.
            m_ToolTip.SetToolTip(CamWndCycleLenUnitCB, CamWndCycleLenUnitCB.Text);
        }

        /// <summary>
        /// Same tooltip behaviour for the stroke unit combo.
        /// </summary>
        private void CamWndStrokeUnitCB_MouseEnter(object sender, System.EventArgs e)
        {
            m_ToolTip.SetToolTip(CamWndStrokeUnitCB, CamWndStrokeUnitCB.Text);
        }


        /// <summary>
        /// Detaches every handler attached in InitializeComponent before the components are
        /// disposed. New subscriptions need a matching removal here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Runs only for explicit disposal. The finaliser path goes straight to base.Dispose.
            if (disposing)
            {
                CamWndStrokeTB.GotFocus -= new System.EventHandler(CamWndStrokeTB_OnGotFocus);
                // The stroke box's KeyDown is removed with CamWndCycleTB_KeyDown, the handler
                // InitializeComponent attached to it.
                CamWndStrokeTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(CamWndCycleTB_KeyDown);
                CamWndStrokeTB.LostFocus -= new System.EventHandler(CamWndStrokeTB_TextBoxOnLostFocus);
                CamWndStrokeTB.Leave -= new System.EventHandler(CamWndStrokeTB_Leave);
                CamWndStrokeUnitCB.SelectedIndexChanged -= new System.EventHandler(ComboBoxSelectedIndexChanged);
                CamWndStrokeUnitCB.KeyDown -= new System.Windows.Forms.KeyEventHandler(ComboBoxKeyDown);
                CamWndStrokeUnitCB.GotFocus -= new System.EventHandler(CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
                // The Enter subscription is removed separately from GotFocus, because both were
                // attached.
                CamWndStrokeUnitCB.Enter -= new System.EventHandler(CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
                CamWndStrokeUnitCB.LostFocus -= new System.EventHandler(CamWndStrokeUnitCB_ComboBoxOnLostFocus);
                CamWndStrokeUnitCB.MouseEnter -= new System.EventHandler(CamWndStrokeUnitCB_MouseEnter);
                CamWndCycleTB.GotFocus -= new System.EventHandler(CamWndCycleTB_OnGotFocus);
                CamWndCycleTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(CamWndCycleTB_KeyDown);
                CamWndCycleTB.LostFocus -= new System.EventHandler(CamWndCycleTB_TextBoxOnLostFocus);
                // The cycle box's Leave is removed with CamWndStrokeTB_Leave, the handler attached
                // to it.
                CamWndCycleTB.Leave -= new System.EventHandler(CamWndStrokeTB_Leave);
                CamWndCycleLenUnitCB.SelectedIndexChanged -= new System.EventHandler(ComboBoxSelectedIndexChanged);
                CamWndCycleLenUnitCB.KeyDown -= new System.Windows.Forms.KeyEventHandler(ComboBoxKeyDown);
                CamWndCycleLenUnitCB.GotFocus -= new System.EventHandler(CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
                CamWndCycleLenUnitCB.Enter -= new System.EventHandler(CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
                CamWndCycleLenUnitCB.LostFocus -= new System.EventHandler(CamWndCycleLenUnitCB_ComboBoxOnLostFocus);
                CamWndCycleLenUnitCB.MouseEnter -= new System.EventHandler(CamWndCycleLenUnitCB_MouseEnter);
                CamWndResolveCB.SelectedIndexChanged -= new System.EventHandler(ComboBoxSelectedIndexChanged);
                CamWndResolveCB.KeyDown -= new System.Windows.Forms.KeyEventHandler(ComboBoxKeyDown);
                CamWndResolveCB.GotFocus -= new System.EventHandler(CamWndResolveCB_ComboBoxOnGotFocus);
                CamWndResolveCB.LostFocus -= new System.EventHandler(CamWndResolveCB_ComboBoxOnLostFocus);
                CamWndStrokeGB.SizeChanged -= new System.EventHandler(CamWndStrokeGB_SizeChanged);
                CamWnd1CycleMaxTB.GotFocus -= new System.EventHandler(CamWnd1CycleMaxTextBox_OnGotFocus);
                CamWnd1CycleMaxTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(CamWnd1CycleMinMaxTextBox_KeyDown);
                CamWnd1CycleMaxTB.Leave -= new System.EventHandler(CamWnd1CycleMinMaxTextBox_Leave);
                CamWnd1CycleMinTB.GotFocus -= new System.EventHandler(CamWnd1CycleMinTextBox_OnGotFocus);
                CamWnd1CycleMinTB.KeyDown -= new System.Windows.Forms.KeyEventHandler(CamWnd1CycleMinMaxTextBox_KeyDown);
                CamWnd1CycleMinTB.Leave -= new System.EventHandler(CamWnd1CycleMinMaxTextBox_Leave);
                CamWndCurveDetailBtn.Click -= new System.EventHandler(CamWndCurveDetailBtn_Click);
                CamWndCurveDetailBtn.KeyDown -= new KeyEventHandler(CamWndCurveDetailBtn_KeyDown);
                splitContainer1.SplitterMoved -= new SplitterEventHandler(splitContainer1_SplitterMoved);
                // The splitter and Panel1 size handlers are removed before components are
                // disposed.
                splitContainer1.Panel1.SizeChanged -= new System.EventHandler(panelGraph_Resize);
                this.Resize -= new System.EventHandler(CamLineInterpolationEditor_Resize);

                // Releases the image list and the other designer components.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, with the original disposing flag.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree in a fixed order: create every control, suspend layout, set
        /// properties and attach handlers, add children to their parents, then resume layout. The
        /// graph and grid are created here, so m_bPrint must already be set. Each handler attached
        /// here has a matching removal in Dispose. The docked split containers hold the settings
        /// group and graph above the stroke group and grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamLineInterpolationEditor));
            this.panelBase = new System.Windows.Forms.Panel();
            this.CamWndSetMethodGB = new System.Windows.Forms.GroupBox();
            this.CamWndPointCountTB = new System.Windows.Forms.Label();
            this.CamWndStrokeScope1LB = new System.Windows.Forms.Label();
            this.CamWndStrokeSetScopeNmLB = new System.Windows.Forms.Label();
            this.CamWndStrokeSetGB = new System.Windows.Forms.GroupBox();
            this.CamWndStrokeUnitLB = new System.Windows.Forms.Label();
            this.CamWndStrokeTB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndTextBox();
            this.CamWndStrokeLB = new System.Windows.Forms.Label();
            this.CamWndStrokeUnitCB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndCombox();
            this.CamWndStrokeUnitSetLB = new System.Windows.Forms.Label();
            this.CamWndCycleLenSetGB = new System.Windows.Forms.GroupBox();
            this.CamWndCycleLenUnitLB = new System.Windows.Forms.Label();
            this.CamWndCycleTB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndTextBox();
            this.CamWndCycleLenLabel = new System.Windows.Forms.Label();
            this.CamWndCycleUnitSetLB = new System.Windows.Forms.Label();
            this.CamWndCycleLenUnitCB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndCombox();
            this.CamWndResolveCB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndCombox();
            this.CamWndResolveLB = new System.Windows.Forms.Label();
            this.SettingMethodImageList = new System.Windows.Forms.ImageList(this.components);
            this.CamWndSetMethodTB = new System.Windows.Forms.Label();
            this.CamWndStrokeGB = new System.Windows.Forms.GroupBox();
            this.CamWnd1CycleMinMaxGB = new System.Windows.Forms.GroupBox();
            this.CamWnd1CycleMaxLBL = new System.Windows.Forms.Label();
            this.CamWnd1CycleMinLBL = new System.Windows.Forms.Label();
            this.CamWndPosOutMaxDataLB = new System.Windows.Forms.Label();
            this.CamWndPosOutMinDataLB = new System.Windows.Forms.Label();
            this.CamWndPosOutMaxLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleMaxTB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndTextBox();
            this.CamWndPosOutMinLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleMaxLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleMaxUnitLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleMinUnitLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleMinLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleMinTB = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamWndTextBox();
            this.CamWndCurveDetailBtn = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.CamRoundButton();
            this.CamWndStrokeFlexGridPL = new System.Windows.Forms.Panel();
            this.Cam1CycleSettingRangeLB = new System.Windows.Forms.Label();
            this.m_Graph = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.ProfileDataGraph(0, 65535);
            this.objFlexGridData = new Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor.FlexGridData(m_bPrint);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelBase.SuspendLayout();
            this.CamWndSetMethodGB.SuspendLayout();
            this.CamWndStrokeSetGB.SuspendLayout();
            this.CamWndCycleLenSetGB.SuspendLayout();
            this.CamWndStrokeGB.SuspendLayout();
            this.CamWnd1CycleMinMaxGB.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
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
            this.CamWndPointCountTB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CamWndPointCountTB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CamWndPointCountTB.Location = new System.Drawing.Point(64, 16);
            this.CamWndPointCountTB.ForeColor = System.Drawing.Color.Black;
            this.CamWndPointCountTB.Name = "CamWndPointCountTB";
            this.CamWndPointCountTB.Size = new System.Drawing.Size(86, 19);
            this.CamWndPointCountTB.Text = "1";
            // 
            // CamWndStrokeScope1LB
            // 
            this.CamWndStrokeScope1LB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeScope1LB.Location = new System.Drawing.Point(21, 53);
            this.CamWndStrokeScope1LB.Name = "CamWndStrokeScope1LB";
            this.CamWndStrokeScope1LB.Size = new System.Drawing.Size(CAM_WND_PANEL1_HEIGHTH, 25);
            this.CamWndStrokeScope1LB.TabIndex = 5;
            this.CamWndStrokeScope1LB.Text = "-100.0000000 ～ 100.0000000 [%]";
            this.CamWndStrokeScope1LB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CamWndStrokeSetScopeNmLB
            // 
            this.CamWndStrokeSetScopeNmLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeSetScopeNmLB.Location = new System.Drawing.Point(12, 40);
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
            this.CamWndStrokeSetGB.Location = new System.Drawing.Point(530, CAM_WND_MARGIN);
            this.CamWndStrokeSetGB.Name = "CamWndStrokeSetGB";
            this.CamWndStrokeSetGB.Size = new System.Drawing.Size(260, 65);
            this.CamWndStrokeSetGB.TabIndex = 7;
            this.CamWndStrokeSetGB.TabStop = false;
            this.CamWndStrokeSetGB.Text = "ストローク量設定";
            // 
            // CamWndStrokeUnitLB
            // 
            this.CamWndStrokeUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeUnitLB.Location = new System.Drawing.Point(181, 45);
            this.CamWndStrokeUnitLB.AutoSize = true;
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
            this.CamWndStrokeTB.LostFocus += new System.EventHandler(this.CamWndStrokeTB_TextBoxOnLostFocus);
            this.CamWndStrokeTB.Leave += new System.EventHandler(this.CamWndStrokeTB_Leave);
            // 
            // CamWndStrokeLB
            // 
            this.CamWndStrokeLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeLB.Location = new System.Drawing.Point(11, 45);
            this.CamWndStrokeLB.AutoSize = true;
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
            this.CamWndStrokeUnitCB.LostFocus += new System.EventHandler(this.CamWndStrokeUnitCB_ComboBoxOnLostFocus);
            this.CamWndStrokeUnitCB.MouseEnter += new System.EventHandler(this.CamWndStrokeUnitCB_MouseEnter);
            // 
            // CamWndStrokeUnitSetLB
            // 
            this.CamWndStrokeUnitSetLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeUnitSetLB.Location = new System.Drawing.Point(11, 20);
            this.CamWndStrokeUnitSetLB.AutoSize = true;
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
            this.CamWndCycleLenSetGB.Location = new System.Drawing.Point(380, CAM_WND_MARGIN);
            this.CamWndCycleLenSetGB.Name = "CamWndCycleLenSetGB";
            this.CamWndCycleLenSetGB.Size = new System.Drawing.Size(244, 65);
            this.CamWndCycleLenSetGB.TabIndex = 6;
            this.CamWndCycleLenSetGB.TabStop = false;
            this.CamWndCycleLenSetGB.Text = "1サイクル長設定";
            // 
            // CamWndCycleLenUnitLB
            // 
            this.CamWndCycleLenUnitLB.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.CamWndCycleLenUnitLB.Location = new System.Drawing.Point(153, 44);
            this.CamWndCycleLenUnitLB.AutoSize = true;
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
            this.CamWndCycleTB.LostFocus += new System.EventHandler(this.CamWndCycleTB_TextBoxOnLostFocus);
            this.CamWndCycleTB.Leave += new System.EventHandler(this.CamWndStrokeTB_Leave);
            // 
            // CamWndCycleLenLabel
            // 
            this.CamWndCycleLenLabel.AutoSize = true;
            this.CamWndCycleLenLabel.ForeColor = System.Drawing.Color.Black;
            this.CamWndCycleLenLabel.Location = new System.Drawing.Point(6, 44);
            this.CamWndCycleLenLabel.Name = "CamWndCycleLenLabel";
            this.CamWndCycleLenLabel.Size = new System.Drawing.Size(62, 12);
            this.CamWndCycleLenLabel.TabIndex = 3;
            this.CamWndCycleLenLabel.Text = "1サイクル長：";
            // 
            // CamWndCycleUnitSetLB
            // 
            this.CamWndCycleUnitSetLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndCycleUnitSetLB.Location = new System.Drawing.Point(6, 20);
            this.CamWndCycleUnitSetLB.AutoSize = true;
            this.CamWndCycleUnitSetLB.Name = "CamWndCycleUnitSetLB";
            this.CamWndCycleUnitSetLB.Size = new System.Drawing.Size(31, 12);
            this.CamWndCycleUnitSetLB.TabIndex = 1;
            this.CamWndCycleUnitSetLB.Text = "単位：";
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
            this.CamWndCycleLenUnitCB.GotFocus += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndCycleLenUnitCB.Enter += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndCycleLenUnitCB.LostFocus += new System.EventHandler(this.CamWndCycleLenUnitCB_ComboBoxOnLostFocus);
            this.CamWndCycleLenUnitCB.MouseEnter += new System.EventHandler(this.CamWndCycleLenUnitCB_MouseEnter);
            // 
            // CamWndResolveCB
            // 
            this.CamWndResolveCB.FormattingEnabled = true;
            this.CamWndResolveCB.Location = new System.Drawing.Point(64, 20);
            this.CamWndResolveCB.Name = "CamWndResolveCB";
            this.CamWndResolveCB.Size = new System.Drawing.Size(86, 20);
            this.CamWndResolveCB.TabIndex = 3;
            this.CamWndResolveCB.Visible = false;
            this.CamWndResolveCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndResolveCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndResolveCB.GotFocus += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
            this.CamWndResolveCB.LostFocus += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLostFocus);
            // 
            // CamWndResolveLB
            // 
            this.CamWndResolveLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndResolveLB.Location = new System.Drawing.Point(CAM_WND_MARGIN, 20);
            this.CamWndResolveLB.AutoSize = true;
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
            this.CamWndSetMethodTB.Size = new System.Drawing.Size(170, 15);
            // 
            // CamWndStrokeGB
            // 
            this.CamWndStrokeGB.Controls.Add(this.CamWnd1CycleMinMaxGB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndCurveDetailBtn);
            this.CamWndStrokeGB.Controls.Add(this.CamWndStrokeFlexGridPL);
            this.CamWndStrokeGB.Controls.Add(this.Cam1CycleSettingRangeLB);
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
            // CamWnd1CycleMinMaxGB
            // 
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMaxLBL);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMinLBL);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWndPosOutMaxDataLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWndPosOutMinDataLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWndPosOutMaxLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMaxTB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWndPosOutMinLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMaxLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMaxUnitLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMinUnitLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMinLB);
            this.CamWnd1CycleMinMaxGB.Controls.Add(this.CamWnd1CycleMinTB);
            this.CamWnd1CycleMinMaxGB.Dock = System.Windows.Forms.DockStyle.Right;
            this.CamWnd1CycleMinMaxGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWnd1CycleMinMaxGB.Location = new System.Drawing.Point(631, 17);
            this.CamWnd1CycleMinMaxGB.Name = "CamWnd1CycleMinMaxGB";
            this.CamWnd1CycleMinMaxGB.Size = new System.Drawing.Size(329, 155);
            this.CamWnd1CycleMinMaxGB.TabIndex = 7;
            this.CamWnd1CycleMinMaxGB.TabStop = false;
            this.CamWnd1CycleMinMaxGB.Text = "カム1サイクル最小値/最大値";
            // 
            // CamWnd1CycleMaxLBL
            // 
            this.CamWnd1CycleMaxLBL.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleMaxLBL.Location = new System.Drawing.Point(12, 79);
            this.CamWnd1CycleMaxLBL.AutoSize = true;
            this.CamWnd1CycleMaxLBL.Name = "CamWnd1CycleMaxLBL";
            this.CamWnd1CycleMaxLBL.Size = new System.Drawing.Size(17, 12);
            this.CamWnd1CycleMaxLBL.TabIndex = 15;
            this.CamWnd1CycleMaxLBL.Text = "▼";
            // 
            // CamWnd1CycleMinLBL
            // 
            this.CamWnd1CycleMinLBL.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleMinLBL.Location = new System.Drawing.Point(12, 27);
            this.CamWnd1CycleMinLBL.AutoSize = true;
            this.CamWnd1CycleMinLBL.Name = "CamWnd1CycleMinLBL";
            this.CamWnd1CycleMinLBL.Size = new System.Drawing.Size(17, 12);
            this.CamWnd1CycleMinLBL.TabIndex = 14;
            this.CamWnd1CycleMinLBL.Text = "▼";
            // 
            // CamWndPosOutMaxDataLB
            // 
            this.CamWndPosOutMaxDataLB.ForeColor = System.Drawing.Color.Red;
            this.CamWndPosOutMaxDataLB.Location = new System.Drawing.Point(113, 105);
            this.CamWndPosOutMaxDataLB.Name = "CamWndPosOutMaxDataLB";
            this.CamWndPosOutMaxDataLB.Size = new System.Drawing.Size(215, 12);
            this.CamWndPosOutMaxDataLB.TabIndex = 11;
            this.CamWndPosOutMaxDataLB.Text = "     ";
            this.CamWndPosOutMaxDataLB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CamWndPosOutMinDataLB
            // 
            this.CamWndPosOutMinDataLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndPosOutMinDataLB.Location = new System.Drawing.Point(113, 54);
            this.CamWndPosOutMinDataLB.Name = "CamWndPosOutMinDataLB";
            this.CamWndPosOutMinDataLB.Size = new System.Drawing.Size(215, 12);
            this.CamWndPosOutMinDataLB.TabIndex = 10;
            this.CamWndPosOutMinDataLB.Text = "      ";
            this.CamWndPosOutMinDataLB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CamWndPosOutMaxLB
            // 
            this.CamWndPosOutMaxLB.AutoSize = true;
            this.CamWndPosOutMaxLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndPosOutMaxLB.Location = new System.Drawing.Point(29, 105);
            this.CamWndPosOutMaxLB.Name = "CamWndPosOutMaxLB";
            this.CamWndPosOutMaxLB.Size = new System.Drawing.Size(79, 12);
            this.CamWndPosOutMaxLB.TabIndex = 9;
            this.CamWndPosOutMaxLB.Text = "ストローク位置：";
            // 
            // CamWnd1CycleMaxTB
            // 
            this.CamWnd1CycleMaxTB.Location = new System.Drawing.Point(85, 74);
            this.CamWnd1CycleMaxTB.Name = "CamWnd1CycleMaxTB";
            this.CamWnd1CycleMaxTB.Size = new System.Drawing.Size(100, 19);
            this.CamWnd1CycleMaxTB.TabIndex = 8;
            this.CamWnd1CycleMaxTB.Text = "0.0000";
            this.CamWnd1CycleMaxTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWnd1CycleMaxTB.GotFocus += new System.EventHandler(this.CamWnd1CycleMaxTextBox_OnGotFocus);
            this.CamWnd1CycleMaxTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWnd1CycleMinMaxTextBox_KeyDown);
            this.CamWnd1CycleMaxTB.Leave += new System.EventHandler(this.CamWnd1CycleMinMaxTextBox_Leave);
            // 
            // CamWndPosOutMinLB
            // 
            this.CamWndPosOutMinLB.AutoSize = true;
            this.CamWndPosOutMinLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndPosOutMinLB.Location = new System.Drawing.Point(29, 54);
            this.CamWndPosOutMinLB.Name = "CamWndPosOutMinLB";
            this.CamWndPosOutMinLB.Size = new System.Drawing.Size(79, 12);
            this.CamWndPosOutMinLB.TabIndex = 7;
            this.CamWndPosOutMinLB.Text = "ストローク位置：";
            // 
            // CamWnd1CycleMaxLB
            // 
            this.CamWnd1CycleMaxLB.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleMaxLB.Location = new System.Drawing.Point(29, 80);
            this.CamWnd1CycleMaxLB.AutoSize = true;
            this.CamWnd1CycleMaxLB.Name = "CamWnd1CycleMaxLB";
            this.CamWnd1CycleMaxLB.Size = new System.Drawing.Size(43, 12);
            this.CamWnd1CycleMaxLB.TabIndex = 6;
            this.CamWnd1CycleMaxLB.Text = "最大値:";
            // 
            // CamWnd1CycleMaxUnitLB
            // 
            this.CamWnd1CycleMaxUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleMaxUnitLB.Location = new System.Drawing.Point(185, 76);
            this.CamWnd1CycleMaxUnitLB.Name = "CamWnd1CycleMaxUnitLB";
            this.CamWnd1CycleMaxUnitLB.Size = new System.Drawing.Size(142, 12);
            this.CamWnd1CycleMaxUnitLB.TabIndex = 5;
            this.CamWnd1CycleMaxUnitLB.Text = "[degree]";
            this.CamWnd1CycleMaxUnitLB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CamWnd1CycleMinUnitLB
            // 
            this.CamWnd1CycleMinUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleMinUnitLB.Location = new System.Drawing.Point(185, 26);
            this.CamWnd1CycleMinUnitLB.Name = "CamWnd1CycleMinUnitLB";
            this.CamWnd1CycleMinUnitLB.Size = new System.Drawing.Size(142, 12);
            this.CamWnd1CycleMinUnitLB.TabIndex = 4;
            this.CamWnd1CycleMinUnitLB.Text = "[degree]";
            this.CamWnd1CycleMinUnitLB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CamWnd1CycleMinLB
            // 
            this.CamWnd1CycleMinLB.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleMinLB.Location = new System.Drawing.Point(29, 26);
            this.CamWnd1CycleMinLB.AutoSize = true;
            this.CamWnd1CycleMinLB.Name = "CamWnd1CycleMinLB";
            this.CamWnd1CycleMinLB.Size = new System.Drawing.Size(43, 12);
            this.CamWnd1CycleMinLB.TabIndex = 2;
            this.CamWnd1CycleMinLB.Text = "最小値:";
            // 
            // CamWnd1CycleMinTB
            // 
            this.CamWnd1CycleMinTB.Location = new System.Drawing.Point(85, 23);
            this.CamWnd1CycleMinTB.Name = "CamWnd1CycleMinTB";
            this.CamWnd1CycleMinTB.Size = new System.Drawing.Size(100, 19);
            this.CamWnd1CycleMinTB.TabIndex = 0;
            this.CamWnd1CycleMinTB.Text = "0";
            this.CamWnd1CycleMinTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWnd1CycleMinTB.GotFocus += new System.EventHandler(this.CamWnd1CycleMinTextBox_OnGotFocus);
            this.CamWnd1CycleMinTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWnd1CycleMinMaxTextBox_KeyDown);
            this.CamWnd1CycleMinTB.Leave += new System.EventHandler(this.CamWnd1CycleMinMaxTextBox_Leave);
            // 
            // CamWndCurveDetailBtn
            // 
            this.CamWndCurveDetailBtn.Location = new System.Drawing.Point(603, CURVE_DETAIL_BTN_TOP);
            this.CamWndCurveDetailBtn.Name = "CamWndCurveDetailBtn";
            this.CamWndCurveDetailBtn.Size = new System.Drawing.Size(20, 20);
            this.CamWndCurveDetailBtn.TabIndex = 6;
            this.CamWndCurveDetailBtn.Click += new System.EventHandler(this.CamWndCurveDetailBtn_Click);
            this.CamWndCurveDetailBtn.KeyDown += new KeyEventHandler(this.CamWndCurveDetailBtn_KeyDown);
            // 
            // CamWndStrokeFlexGridPL
            // 
            this.CamWndStrokeFlexGridPL.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CamWndStrokeFlexGridPL.Dock = System.Windows.Forms.DockStyle.None;
            this.CamWndStrokeFlexGridPL.Location = new System.Drawing.Point(7, 39);
            this.CamWndStrokeFlexGridPL.Name = "CamWndStrokeFlexGridPL";
            this.CamWndStrokeFlexGridPL.Size = new System.Drawing.Size(575, 134);
            this.CamWndStrokeFlexGridPL.TabIndex = 5;
            this.CamWndStrokeFlexGridPL.Controls.Add(this.objFlexGridData);
            // 
            // Cam1CycleSettingRangeLB
            // 
            this.Cam1CycleSettingRangeLB.AutoSize = true;
            this.Cam1CycleSettingRangeLB.ForeColor = System.Drawing.Color.Black;
            this.Cam1CycleSettingRangeLB.Location = new System.Drawing.Point(747, CURVE_DETAIL_GB_TOP);
            this.Cam1CycleSettingRangeLB.Name = "Cam1CycleRangeSettingLB";
            this.Cam1CycleSettingRangeLB.Size = new System.Drawing.Size(170, 12);
            this.Cam1CycleSettingRangeLB.TabIndex = 17;
            // 
            // m_Graph
            // 
            this.m_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Graph.Location = new System.Drawing.Point(18, 106);
            this.m_Graph.Name = "m_Graph";
            this.m_Graph.Size = new System.Drawing.Size(933, 351);
            this.m_Graph.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(CAM_WND_MARGIN, 0);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterMoved += new SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.SizeChanged += new System.EventHandler(this.panelGraph_Resize);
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
            // splitContainer2.Panel1.Controls
            //
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodTB);
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodGB);

            // 
            // splitContainer2.Panel2.Controls
            //
            this.splitContainer2.Panel2.Controls.Add(this.m_Graph);

            this.splitContainer2.Size = new System.Drawing.Size(964, 450);
            this.splitContainer2.SplitterDistance = 95;
            this.splitContainer2.TabIndex = 16;

            // 
            // CamLineInterpolationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.Name = "CamDataWndControlEditor";
            this.Size = new System.Drawing.Size(964, 647);
            this.AutoScroll = true;
            this.Resize += new System.EventHandler(this.CamLineInterpolationEditor_Resize);
            this.panelBase.ResumeLayout(false);
            this.CamWndSetMethodGB.ResumeLayout(false);
            this.CamWndSetMethodGB.PerformLayout();
            this.CamWndStrokeSetGB.ResumeLayout(false);
            this.CamWndStrokeSetGB.PerformLayout();
            this.CamWndCycleLenSetGB.ResumeLayout(false);
            this.CamWndCycleLenSetGB.PerformLayout();
            this.CamWndStrokeGB.ResumeLayout(false);
            this.CamWnd1CycleMinMaxGB.ResumeLayout(false);
            this.CamWnd1CycleMinMaxGB.PerformLayout();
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
    }
}
