/*
 * Hosts the rotary cutter profile editor, made of a parameter grid, an information panel that
 * describes the selected grid row, and a cam graph; the grid and the graph are both bound to the
 * data accessor held by the base editor. Construction builds the layout and localizes the
 * captions. Initialize must then run to create fresh rotary cutter data, bind the grid and graph,
 * set the graph scales and decide whether the cam curve can be drawn. After that, window messages
 * 1026 and 1027 refresh the graph or the information panel, and resize handlers keep the split
 * panes and the grid area within fixed bounds. Copy, cut and paste go to the grid's open cell
 * editor or are posted to the focused control, and Terminate releases the grid and the accessor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    #region RotCutterEditor

    /// <summary>
    /// ロータリーカッターコントロールクラス
    /// </summary>
    public partial class RotCutterEditor : ProfileDataEditor
    {
        #region デリゲート

        #endregion

        #region 定数定義
       
        /// <summary>
        /// ロータリーカッターウインドウの最小サイズ(幅)
        /// </summary>
        private const int ROTARY_CUTTER_WND_MIN_WIDTH = 900;

        /// <summary>
        /// ロータリーカッターウインドウの最小サイズ(高さ)
        /// </summary>
        private const int ROTARY_CUTTER_WND_MIN_HEIGHTH = 600;

        /// <summary>
        /// ロータリーカッターウインドウ上配置グラフパネルの移動最大高さ
        /// </summary>
        private const int ROTARY_CUTTER_WND_PANEL1_HEIGHTH = 350;

        /// <summary>
        /// ロータリーカッターウインドウ下配置グラフパネルの移動最大高さ
        /// </summary>
        private const int ROTARY_CUTTER_WND_PANEL2_HEIGHTH = 224;

        /// <summary>
        /// ロータリーカッターウインドウの余白
        /// </summary>
        private const int ROTARY_CUTTER_WND_MARGIN = 10;

        /// <summary>
        /// ロータリーカッターウインドウの下余白
        /// </summary>
        private const int ROTARY_CUTTER_WND_BOTTOM = 20;

        /// <summary>
        /// ウインドウの横端、縦端からのコントロール配置余白
        /// </summary>
        private const int CONTROL_EDGE_DISTANCE = 7;

        #endregion 定数定義

        #region public変数定義

        /// <summary>
        /// ロータリーカッターウインドウの条件の構造体
        /// </summary>
        public struct ST_ROT_COND
        {
            /// <summary>
            /// 項目名
            /// </summary>
            public string szName;

            /// <summary>
            /// 条件
            /// </summary>
            public string szCond;

            /// <summary>
            /// 小数点FLAG
            /// </summary>
            public bool bIsDecimal;

            /// <summary>
            /// インタフェース初期化入力
            /// </summary>
            /// <param name="szName">項目名</param>
            /// <param name="szCond">条件</param>
            /// <param name="bIsDecimal">小数点FLAG</param>
            public ST_ROT_COND(string szName, string szCond, bool bIsDecimal)
            {
                // Plain field copy. The ten entries built in Initialize pass a localized name and
                // restriction text, and the flag marks rows whose information text gets the
                // one-decimal-digit notice.
                this.szName = szName;
                this.szCond = szCond;
                this.bIsDecimal = bIsDecimal;
            }
        }

        /// <summary>
        /// 条件の配列
        /// </summary>
        private ST_ROT_COND[] m_szAryItem;

        #endregion public変数定義

        #region private変数定義

        #region サービス

        /// <summary>
        /// GXW3StringTableから参照する
        /// </summary>
        static private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        #endregion サービス

        /// <summary>
        /// 描画中の判断
        /// </summary>
        private bool m_isUpdating;

        #endregion private変数定義

        #region protected変数定義

        /// <summary>
        /// FlexGridコントロールクラス
        /// </summary>
        protected RotCutterFlexGrid m_flexGrid = new RotCutterFlexGrid();

        /// <summary>
        /// 0-印刷プレビューから要求なければならにい　1-印刷プレビューから要求しなければならにい
        /// </summary>
        protected bool m_bPrint;

        #endregion protected変数定義

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RotCutterEditor() : this(false)
        {
        }

        /// <summary>
        /// ロータリーカッターエディターコンストラクタ
        /// </summary>
        /// <param name="bPrint">0-印刷プレビューから要求なければならにい　1-印刷プレビューから要求しなければならにい</param>
        public RotCutterEditor(bool bPrint)
        {
            // The flag is raised before InitializeComponent so that Panel1 resize events fired
            // while the designer layout is applied do not clamp the splitter. It is only cleared
            // at the end of a successful Initialize.
            m_isUpdating = true;
            m_bPrint = bPrint;

            InitializeComponent();

            // Must follow InitializeComponent, because the designer assigns fixed captions that
            // these string table texts replace.
            CSVControlName();
        }

        #endregion コンストラクタ

        #region 公開メソッド(Load)

        /// <summary>
        /// ロータリーカッターエディタ関数
        /// </summary>
        /// <param name="ullElementID">要素ＩＤ</param>
        /// <param name="ullTreeViewID">ツリーＩＤ</param>
        /// <param name="ullSelectedTreeViewID">選択ツリーＩＤ</param>
        /// <param name="iProfileType">プロファイル種類</param>
        /// <returns>0-正常 　1-異常</returns>
        public override bool Initialize(ulong ullElementID, ulong ullTreeViewID, ulong ullSelectedTreeViewID, int iProfileType)
        {
            // These locals are filled through ref parameters by the accessor's Get1CycleValue and
            // GetStrokeValue calls further down.
            bool bRet;
            string szTmpXAxisTitle = string.Empty;
            string szTmpYAxisTitle = string.Empty;
            double dTmpXScaleMax = 0;
            double	dTmpYScaleMax = 0;
            ushort usTmpNumOfDigits = 0;
            ushort usTmpDecimalPointPos = 0;
            // This Graphics object is only used to measure the set-method text, and it is disposed
            // on both return paths below.
            Graphics grGraphics = this.CreateGraphics();

            try
            {
                // プロファイルデータクラスメソッドの初期化
                bRet = base.Initialize(ullElementID, ullTreeViewID, ullSelectedTreeViewID, iProfileType);
                // When the base editor fails to initialize, false is returned before any grid,
                // graph or data setup, and m_isUpdating stays true.
                if (bRet == false)
                {
                    grGraphics.Dispose();

                    return bRet;
                }

                // 条件の配列初期化
                this.m_szAryItem = new ST_ROT_COND[]
                {
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_AXIS_RESOLUTION_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_AXIS_RESOLUTION_INPUT_RESTRICTION), false),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SYNC_AXIS_ACCDEC_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SYNC_AXIS_ACCDEC_INPUT_RESTRICTION), false),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_MACHINE_LEN_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_MACHINE_LEN_INPUT_RESTRICTION), false),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_REF_AXIS_DIST_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_REF_AXIS_DIST_INPUT_RESTRICTION), true),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_REF_AXIS_LENGTH_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_REF_AXIS_LENGTH_INPUT_RESTRICTION), true),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CYCLE_POSITION_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CYCLE_POSITION_INPUT_RESTRICTION), true),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CUTS_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CUTS_INPUT_RESTRICTION), true),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_REF_AXIS_STROKE_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_REF_AXIS_STROKE_INPUT_RESTRICTION), true),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_ACCDEC_WIDTH_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_ACCDEC_WIDTH_INPUT_RESTRICTION), true),
                    new ST_ROT_COND(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_STROKE_COUNT_INFORMATION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_STROKE_COUNT_INPUT_RESTRICTION), false)
                };

                // 新規にデータを作成する。
                this.m_dataAccessor.CreateNewRotaryCutterData();

                // 設定方法の初期化
                RotCutterWndTBSetMethod.Text = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_INFORMATION);
                // MeasureString with the control's font gives the text width, and the label is
                // widened to that width plus the 10-pixel margin; for example, a measured 150.6
                // truncates to 150, so the label becomes 160 wide.
                SizeF tmpSize = grGraphics.MeasureString(RotCutterWndTBSetMethod.Text, base.Font);
                RotCutterWndTBSetMethod.Width = (int)tmpSize.Width + ROTARY_CUTTER_WND_MARGIN;
                // Places the value label 10 pixels right of the caption label's right edge and 2
                // pixels higher; for example, a caption at x 8 with width 59 puts the value label
                // at x 77.
                RotCutterWndTBSetMethod.Location = new System.Drawing.Point(RotCutterWndLBLSetMethod.Location.X + RotCutterWndLBLSetMethod.Width + ROTARY_CUTTER_WND_MARGIN, RotCutterWndLBLSetMethod.Location.Y - 2);

                // ロータリーカッターウインドウの説明欄初期化
                StringBuilder strTmp = new StringBuilder();
                strTmp.AppendLine(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_INFO));

                // This text is replaced straight away by SetItemRange(1), which rebuilds the panel
                // from the same heading plus the first row's name, restriction and range.
                // m_szAryItem must already exist at that point, which is why the array is built
                // earlier in this method.
                this.InfromationLBL_Line1.Text = strTmp.ToString();

                // ロータリーカッターウインドウにスクロールされた条件設定
                SetItemRange(1);

                // FlexGridコントロールに出力した初期化
                this.m_flexGrid.SetDataAccessor(this.m_dataAccessor);
                // Reading Handle creates the control's window handle if it does not exist yet, so
                // the grid receives a valid handle even before the editor is shown.
                this.m_flexGrid.SetParentHandle(this.Handle);

                // グラフ初期化
                this.m_profileDataGraph.SetDataAccessor(this.m_dataAccessor);
                // The graph is bound to the same accessor as the grid and then set to its starting
                // state: initialized with the element ID, its init flag set, and highlighting
                // cleared with -1.
                this.m_profileDataGraph.Initialize(this.m_ullElementID);
                this.m_profileDataGraph.SetInitFlg();
                this.m_profileDataGraph.SetHighlight(-1);
                // The sheet length is read before the x-axis logic because it serves both as the
                // x-scale maximum and as the text stored into one-cycle slot 0.
                double dTmpSum10CycleValue = this.m_dataAccessor.GetRotCutterSheetLength();

                // グラフを描画する処理
                this.m_dataAccessor.Get1CycleValue(ref dTmpXScaleMax, ref usTmpDecimalPointPos, ref szTmpXAxisTitle);

                // When every grid item is entered, the x-scale maximum becomes the sheet length
                // only if MakeCamSplineData succeeds; otherwise it keeps the value that
                // Get1CycleValue returned. The sheet length is stored as text in either case.
                if (this.m_flexGrid.IsItemInputComplete() == true)
                {
                    if (this.m_dataAccessor.MakeCamSplineData() == true)
                    {
                        dTmpXScaleMax = dTmpSum10CycleValue;
                    }

                    this.m_dataAccessor.Set1CycleValue(0, m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SHEET_LENGTH), dTmpSum10CycleValue.ToString());
                }
                else
                {
                    // With incomplete input, 2147483647.0 is used both as the x-scale maximum and,
                    // as text, as the stored one-cycle value, so the two stay consistent.
                    string strTmp1 = "2147483647.0";
                    dTmpXScaleMax = 2147483647.0;

                    this.m_dataAccessor.Set1CycleValue(0, m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SHEET_LENGTH), strTmp1);
                }

                // The axis title comes from Get1CycleValue, and the maximum comes from the branch
                // above.
                this.m_profileDataGraph.SetXScale(szTmpXAxisTitle, dTmpXScaleMax, 0);

                // GetStrokeValue fills the y-scale maximum, the digit count and the y-axis title
                // through its ref parameters.
                this.m_dataAccessor.GetStrokeValue(ref dTmpYScaleMax, ref usTmpNumOfDigits, ref szTmpYAxisTitle, false);

                this.m_profileDataGraph.SetYScale(szTmpYAxisTitle, dTmpYScaleMax);

                // Writes stroke slot 2 with the cycle-position and stroke-number texts after the y
                // scale has been set from the values read just before.
                this.m_dataAccessor.SetStrokeValue(2, m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CYCLE_POSITION), m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_STROKE_NUMBER));

                // The draw decision starts from whether the cam spline can be built, and is then
                // vetoed for a resolution outside 8 to 32768, the same range SetItemRange shows
                // for the resolution row; for example, a resolution of 4 or 40000 disables drawing
                // even when the spline succeeds.
                bool bIsDrawFlag = this.m_dataAccessor.MakeCamSplineData();
                int usTmpResolution = this.m_dataAccessor.GetResolution();
                if (usTmpResolution < 8 || usTmpResolution > 32768)
                {
                    bIsDrawFlag = false;
                }

                // グラフの縦軸のラベル間隔,スケールを算出
                this.m_profileDataGraph.IsBackColorHightLight(bIsDrawFlag);

                // 描画可能ならグラフを描画する
                this.m_profileDataGraph.IsDrawGraph(bIsDrawFlag);

                // 山谷点ボタンの制御設定
                this.m_profileDataGraph.SetPointDataBtnStatus(true, bIsDrawFlag);

                // Only from this point may panelGraph_Resize adjust the splitter; an exception or
                // an early return leaves the flag set.
                m_isUpdating = false;

                // Clears the changed state after the slot writes above, so freshly created data
                // does not count as modified.
                this.m_dataAccessor.SetIsChanged(false);
            }
            catch
            {
                // Rethrows the original exception unchanged.
                throw;
            }

            // Reaching this line always yields true.
            bRet = true;

            grGraphics.Dispose();

            return bRet;
        }

        /// <summary>
        /// コールバック関数
        /// </summary>
        /// <param name="m">WindowsメッセージId</param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first for every message. Afterwards, message 1026 passes its
            // wParam to GraphUpdate, and message 1027 treats its wParam as a 1-based grid row for
            // SetItemRange. Other messages get no extra handling.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case 1026:
                    GraphUpdate(m.WParam);
                    break;
                case 1027:
                    SetItemRange((int)m.WParam);
                    break;
            }
        }

        #endregion 公開メソッド(Load)

        #region 描画

        /// <summary>
        /// ロータリーカッターウインドウにスクロールされた条件設定
        /// </summary>
        /// <param name="iItemIdx">GridRow</param>
        private void SetItemRange(int iItemIdx)
        {
            // Builds the information panel text for one grid row in three steps: pick the row's
            // limits, format them according to the row, then compose the heading, name,
            // restriction, current line, range and an optional decimal notice. iItemIdx is 1-based
            // and indexes m_szAryItem as iItemIdx - 1, so it must lie between 1 and 10 once the
            // array exists.
            double dblMinValueTmp = 0.0f;
            double dblMaxValueTmp = 0.0f;
            string szTmpMin = "";
            string szTmpMax = "";

            // グリッドの範囲を表示しない場合　ロータリーカッターウインドウに出力する内容はFlexGriidより構造体配列
            bool bTmpFlagValueOrRange = true;

            // ロータリーカッターウインドウにスクロールされた行数確認
            switch ((ItemIdex)iItemIdx)
            {
                // Numeric rows set a minimum and a maximum, while the two selection rows set
                // option texts and clear the range flag. A row that matches no case keeps both
                // strings empty, because none of the format branches below apply to it.
                case ItemIdex.ResolutionRow:						// 軸の分解能
                    dblMinValueTmp = 8.0;
                    dblMaxValueTmp = 32768.0;
                    break;
                case ItemIdex.SyncAccRatioRow:					// 同期軸加減速割合
                    dblMinValueTmp = -50.0;
                    dblMaxValueTmp = 50.0;
                    break;
                case ItemIdex.SheetLengthRow:						// 反さん尺
                    dblMinValueTmp = 0.00000000000001;
                    dblMaxValueTmp = 10000000000.00;
                    break;
                case ItemIdex.SheetSyncWidthRow:					// 反同期幅
                    dblMinValueTmp = 0.00000000000001;
                    dblMaxValueTmp = 10000000000.00;
                    break;
                case ItemIdex.SyncAxialLengthRow:					// 同期軸相当尺
                    dblMinValueTmp = 0.00000000000001;
                    dblMaxValueTmp = 9999999999.99999;
                    break;
                case ItemIdex.SyncPosAdjRow:						// 同期起点位置補正
                    dblMinValueTmp = -10000000000.00;
                    dblMaxValueTmp = 10000000000.00;
                    break;
                case ItemIdex.AccDecWidthRow:						// 加減速幅
                    dblMinValueTmp = -10000000000.00;
                    dblMaxValueTmp = 10000000000.00;
                    break;
                case ItemIdex.CutterNumRow:						// 刃数
                    dblMinValueTmp = 1.0;
                    dblMaxValueTmp = 256.0;
                    break;
                case ItemIdex.AccDecMethodRow:					// 加減速方法
                    // This row offers two choices, so min and max carry the two option texts
                    // rather than numbers.
                    szTmpMin = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_ACCDEC_METHOD_START_END);
                    szTmpMax = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_ACCDEC_METHOD_ONLY_START);

                    bTmpFlagValueOrRange = false;
                    break;
                case ItemIdex.SyncAxisLengthOptionRow:			// 同期軸相当尺オプション
                    szTmpMin = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SYNC_AXIS_PROPORTIONAL_LENGTH_USER);
                    szTmpMax = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SYNC_AXIS_PROPORTIONAL_LENGTH_AUTO);

                    bTmpFlagValueOrRange = false;
                    break;
            }

            // 範囲を表示しない場合　文字列変更する必要はなし
            if (bTmpFlagValueOrRange == true)
            {
                // Integer rows print without decimals, giving 8 and 32768, or 1 and 256.
                if ((int)ItemIdex.ResolutionRow == iItemIdx || (int)ItemIdex.CutterNumRow == iItemIdx)
                {
                    szTmpMin = string.Format("{0}", dblMinValueTmp);
                    szTmpMax = string.Format("{0}", dblMaxValueTmp);
                }
                else if ((int)ItemIdex.SheetLengthRow == iItemIdx || (int)ItemIdex.SheetSyncWidthRow == iItemIdx || (int)ItemIdex.SyncAccRatioRow == iItemIdx)
                {
                    // The "0.0" pattern gives exactly one decimal; for example, -50 becomes
                    // "-50.0" and 10000000000 becomes "10000000000.0".
                    szTmpMin = string.Format("{0:0.0}", dblMinValueTmp);
                    szTmpMax = string.Format("{0:0.0}", dblMaxValueTmp);
                }
                else if ((int)ItemIdex.SyncAxialLengthRow == iItemIdx || (int)ItemIdex.SyncPosAdjRow == iItemIdx || (int)ItemIdex.AccDecWidthRow == iItemIdx)
                {
                    int usTmpDigitCount = 0;
                    int usTmpDecimalNumOfDigits = 0;
                    string szTmpfVal = "";
                    string szTmpDotVal = "";

                    // For these rows, the number of decimal places shown for the minimum comes
                    // from GetNumberLength. A count n builds the pattern "{0:Fn}", so n = 2 gives
                    // "{0:F2}".
                    profileDataMngNumString.GetNumberLength(dblMinValueTmp, ref usTmpDigitCount, ref usTmpDecimalNumOfDigits);
                    szTmpfVal = "{0:F";
                    szTmpDotVal = string.Format("{0:D}", usTmpDecimalNumOfDigits);
                    szTmpMin = string.Format(szTmpfVal + szTmpDotVal + "}", dblMinValueTmp);

                    // The acceleration/deceleration width row shows its maximum without a pattern,
                    // giving "10000000000", while the other two rows use one decimal.
                    if ((int)ItemIdex.AccDecWidthRow == iItemIdx)
                    {
                        szTmpMax = string.Format("{0}", dblMaxValueTmp);
                    }
                    else
                    {
                        szTmpMax = string.Format("{0:0.0}", dblMaxValueTmp);
                    }
                }
            }

            // ロータリーカッターウインドウの出力内容
            StringBuilder strTmp = new StringBuilder();
            // The heading always comes first. The name, restriction and current-line entries need
            // m_szAryItem, so before Initialize builds the array only the heading and the range
            // line appear.
            strTmp.AppendLine(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_INFO));
            // ロータリーカッターウインドウの条件の構造体配列が存在すること
            if (m_szAryItem != null)
            {
                strTmp.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_COND_NAME), m_szAryItem[iItemIdx - 1].szName));
                strTmp.AppendLine(m_szAryItem[iItemIdx - 1].szCond);
                strTmp.AppendLine(string.Empty);
                
                // 刃数に略称代入
                if ((int)ItemIdex.CutterNumRow == iItemIdx)
                {
                    // For the cutter-count row, the current-line text joins the item name with the
                    // cuts text from the string table.
                    strTmp.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CURRENT_LINE), m_szAryItem[iItemIdx - 1].szName + m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CUTS)));
                }
                else
                {
                    strTmp.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CURRENT_LINE), m_szAryItem[iItemIdx - 1].szName));
                }
            }
            
            // ロータリーカッターウインドウに出力する内容はFlexGriidより歌う配列
            if (bTmpFlagValueOrRange == true)
            {
                // The range flag picks between the numeric range template and the two-option
                // template; both receive the min and max strings.
                strTmp.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_RANGE_MIN_MAX), szTmpMin, szTmpMax));
            }
            else
            {
                strTmp.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_MIN_MAX), szTmpMin, szTmpMax));
            }

            // 小数点が存在する場合　小数点メッセージ表示
            if (this.m_szAryItem != null && m_szAryItem[iItemIdx - 1].bIsDecimal == true)
            {
                // Only entries built with the decimal flag set, rows 4 to 9, add this notice, and
                // the format call passes no arguments.
                strTmp.AppendLine(string.Format(m_resourceController.GetString(GXW3StringID.IDS_INPUT_UNIT_DIGIT_NUMBER_1DIGIT), new object[]{}));
            }

            // The whole panel text is replaced on each call, so the previous row's description
            // never lingers.
            this.InfromationLBL_Line1.Text = strTmp.ToString();
        }

        /// <summary>
        /// グラフ変更
        /// </summary>
        /// <param name="wParam">IntPtr.Zero-必須項目正常 その他-変三角正常</param>
        private void GraphUpdate(IntPtr wParam)
        {
            // Only a zero wParam triggers a redraw; any other value leaves the graph as it is.
            if (IntPtr.Zero == wParam)
            {
                double dTmpSum10CycleValue = 0.0f;
                string strTmp = string.Empty;

                // Uses the same draw decision as Initialize: spline success, vetoed for a
                // resolution outside 8 to 32768. The point-data button state follows that decision
                // before the scale is set.
                bool bIsDrawFlag = this.m_dataAccessor.MakeCamSplineData();

                int iTmpResolution = this.m_dataAccessor.GetResolution();
                if (iTmpResolution < 8 || iTmpResolution > 32768)
                {
                    bIsDrawFlag = false;
                }

                // 山谷点ボタンの制御設定
                this.m_profileDataGraph.SetPointDataBtnStatus(true, bIsDrawFlag);

                // Unlike Initialize, complete input only reads the sheet length for the x scale
                // and does not write it back to the one-cycle slot. Incomplete input stores and
                // uses 2147483647.0, as Initialize does.
                if (this.m_flexGrid.IsItemInputComplete() == true)
                {
                    dTmpSum10CycleValue = this.m_dataAccessor.GetRotCutterSheetLength();
                }
                else
                {
                    strTmp = "2147483647.0";
                    dTmpSum10CycleValue = 2147483647.0;

                    this.m_dataAccessor.Set1CycleValue(0, m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SHEET_LENGTH), strTmp);
                }

                // The x-axis title here is the sheet-length string itself, rather than the title
                // that Get1CycleValue reported in Initialize.
                this.m_profileDataGraph.SetXScale(
                    m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_SHEET_LENGTH),
                    dTmpSum10CycleValue,
                    0);

                // グラフの縦軸のラベル間隔,スケールを算出
                this.m_profileDataGraph.IsBackColorHightLight(bIsDrawFlag);

                // 描画可能ならグラフを描画する
                this.m_profileDataGraph.IsDrawGraph(bIsDrawFlag);

                // Refresh repaints immediately so that the new scale and draw state show at once.
                this.m_profileDataGraph.Refresh();
            }
        }

        /// <summary>
        /// ロータリーカッターウインドウ外枠
        /// </summary>
        public void CamWndPanelResize()
        {
            // Sizes the inner split container from the base panel, with a floor at the minimum
            // window size, leaving 20 pixels of width and 10 of height. A base panel 800 wide
            // gives 900 - 20 = 880 and one 1200 wide gives 1180; a height of 500 gives 600 - 10 =
            // 590 and 700 gives 690. A larger container then scrolls inside panelBase, which has
            // AutoScroll on.
            if (this.panelBase.Width < ROTARY_CUTTER_WND_MIN_WIDTH)
            {
                this.splitContainer1.Width = ROTARY_CUTTER_WND_MIN_WIDTH - ROTARY_CUTTER_WND_BOTTOM;
            }
            else
            {
                this.splitContainer1.Width = this.panelBase.Width - ROTARY_CUTTER_WND_BOTTOM;
            }

            if (this.panelBase.Height < ROTARY_CUTTER_WND_MIN_HEIGHTH)
            {
                this.splitContainer1.Height = ROTARY_CUTTER_WND_MIN_HEIGHTH - ROTARY_CUTTER_WND_MARGIN;
            }
            else
            {
                this.splitContainer1.Height = this.panelBase.Height - ROTARY_CUTTER_WND_MARGIN;
            }
        }

        #endregion 描画

        #region 制御

        /// <summary>
        /// パラメーター設定枠変更
        /// </summary>
        /// <param name="sender">制御の指標</param>
        /// <param name="e">表示されるかどうか</param>
        private void flexGridGB_SizeChanged([SuppressMessage("Microsoft.Usage","CA2213:DisposableFieldsShouldBeDisposed"), SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]object sender, [SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]EventArgs e)
        {
            // Splits the group box width between the grid panel and the information box. With a
            // group box 923 wide and an information box 455 wide, the grid panel gets 923 - 455 -
            // 20 = 448 and the information box starts at 448 + 10 = 458. Both heights are the
            // group box height less 20, so 179 gives 159.
            this.flexGridPanel.Width = this.flexGridGB.Width - InfromationGB.Width - ROTARY_CUTTER_WND_BOTTOM;
            this.flexGridPanel.Height = this.flexGridGB.Height - ROTARY_CUTTER_WND_BOTTOM;

            this.InfromationGB.Left = this.flexGridPanel.Width + ROTARY_CUTTER_WND_MARGIN;
            this.InfromationGB.Height = this.flexGridGB.Height - ROTARY_CUTTER_WND_BOTTOM;
        }

        /// <summary>
        /// ロータリーカッターウインドウの制御
        /// </summary>
        /// <param name="sender">制御の指標</param>
        /// <param name="e">表示されるかどうか</param>
        private void RotCutterEditor_Resize([SuppressMessage("Microsoft.Usage","CA2213:DisposableFieldsShouldBeDisposed"), SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]object sender, [SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]EventArgs e)
        {
            // Each resize of the editor reapplies the minimum-size sizing of the split container.
            this.CamWndPanelResize();
        }

        /// <summary>
        /// ロータリーカッターグラフ画面が表示制限なし場合のグラフ画面の枠サイズ
        /// </summary>
        /// <param name="sender">制御の指標</param>
        /// <param name="e">表示されるかどうか</param>
        private void panelGraph_Resize([SuppressMessage("Microsoft.Usage","CA2213:DisposableFieldsShouldBeDisposed"), SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]object sender, [SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]EventArgs e)
        {
            // Keeps the graph pane between 350 pixels and the container height less 224, which
            // leaves the grid pane at least 224. For example, with a container height of 600, a
            // graph pane of 300 is raised to 350 and the method returns, while one of 400 exceeds
            // 600 - 224 = 376 and is lowered to 376. Each bound applies only when the container is
            // tall enough for it, and nothing happens while m_isUpdating is set.
            if (this.m_isUpdating == false)
            {
                if (this.splitContainer1.Panel1.Height < ROTARY_CUTTER_WND_PANEL1_HEIGHTH && this.splitContainer1.Height > ROTARY_CUTTER_WND_PANEL1_HEIGHTH)
                {

                    this.splitContainer1.SplitterDistance = ROTARY_CUTTER_WND_PANEL1_HEIGHTH;
                    return;
                }
                else if (this.splitContainer1.Panel1.Height > this.splitContainer1.Height - ROTARY_CUTTER_WND_PANEL2_HEIGHTH && 0 < this.splitContainer1.Height - ROTARY_CUTTER_WND_PANEL2_HEIGHTH)
                {
                    this.splitContainer1.SplitterDistance = this.splitContainer1.Height - ROTARY_CUTTER_WND_PANEL2_HEIGHTH;
                }
            }
        }

        /// <summary>
        /// ロータリーカッターウインドウの画面移動以後実行
        /// </summary>
        /// <param name="sender">制御の指標</param>
        /// <param name="e">表示されるかどうか</param>
        private void splitContainer1_SplitterMoved([SuppressMessage("Microsoft.Usage","CA2213:DisposableFieldsShouldBeDisposed"), SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]object sender, [SuppressMessage("Microsoft.Usage","CA1801:ReviewUnusedParameters")]SplitterEventArgs e)
        {
            // Repaints the whole container after the user drags the splitter.
            this.splitContainer1.Refresh();
        }

        /// <summary>
        /// ロータリーカッターウインドウに名称初期化
        /// </summary>
        private void CSVControlName()
        {
            // Initialize setting information.
            this.RotCutterWndLBLSetMethod.Text = m_resourceController.GetString(GXW3StringID.IDS_SETTING_METHOD);
            this.flexGridGB.Text = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_PARAMETER_SETTING);
            this.InfromationGB.Text = m_resourceController.GetString(GXW3StringID.IDS_ROTARY_CUTTER_CAM_GRAPH_CONDITION);
        }

        /// <summary>
        /// ウインドウが閉じる場合、ポイント変更
        /// </summary>
        /// <returns>protected_bRet-ウインドウを閉じる許可有無</returns>
        public override int Terminate()
        {
            // Releases the grid and the shared data accessor; the return value is always 0.
            this.m_flexGrid.Dispose();
            this.m_dataAccessor.Dispose();

            return 0;
        }

        #endregion 制御

        #region Exposed methods

        /// <summary>
        /// Copy the data of editor.
        /// </summary>
        public override void Copy()
        {
            // While a grid cell editor is open, the copy acts on the edited text; otherwise
            // message 1032 is posted to the focused control.
            if (this.m_flexGrid.RotCutFlexGrid.Editor != null)
            {
                this.m_flexGrid.FlexGridEditDataCopy();
                return;
            }

            PostOperationMessage(1032u);
        }

        /// <summary>
        /// Paste the data of clipboard.
        /// </summary>
        public override void Paste()
        {
            // Same routing as Copy: the open cell editor first, otherwise message 1040 goes to the
            // focused control.
            if (this.m_flexGrid.RotCutFlexGrid.Editor != null)
            {
                this.m_flexGrid.FlexGridEditDataPaste();
                return;
            }

            PostOperationMessage(1040u);
        }

        /// <summary>
        /// Cut the data of editor.
        /// </summary>
        public override void Cut()
        {
            // Same routing as Copy: the open cell editor first, otherwise message 1033 goes to the
            // focused control.
            if (this.m_flexGrid.RotCutFlexGrid.Editor != null)
            {
                this.m_flexGrid.FlexGridEditDataCut();
                return;
            }

            PostOperationMessage(1033u);
        }
        
        /// <summary>
        /// Post Operation Message
        /// </summary>
        /// <param name="Msg">Message</param>
        protected override void PostOperationMessage(uint Msg)
        {
            // A read-only editor posts nothing.
            if (this.m_bIsReadOnly)
            {
                return;
            }

            IntPtr hedit = IntPtr.Zero;
            // When the inner grid has focus, the target is the grid wrapper's handle. Otherwise,
            // the window returned by GetFocus is mapped with Control.FromChildHandle, which also
            // accepts child windows of a managed control; with no managed owner, the method
            // returns without posting.
            if (this.m_flexGrid.RotCutFlexGrid.Focused)
            {
                hedit = this.m_flexGrid.Handle;
            }
            else
            {
                try
                {
                    Control ctrlFocus = Control.FromChildHandle(GetFocus());
                    if (ctrlFocus == null)
                    {
                        return;
                    }

                    hedit = ctrlFocus.Handle;

                }
                catch
                {
                    throw;
                }
            }

            // Posts the operation message to the chosen handle, with zero wParam and lParam.
            PostMessage(hedit, Msg, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion Exposed methods

        #region Public Methods
        /// <summary>
        /// Reads the "ItemIds" entry of the jump information into a long that starts at 0, then
        /// moves the selection to the matching item.
        /// </summary>
        public override void Jump(Dictionary<string, string> jumpInfoDic)
        {
            long itemids = 0;
            GetPostionInfo(jumpInfoDic, "ItemIds", ref itemids);

            JumpToGrid(itemids);
        }

        public void JumpToGrid(long iId)
        {
            // Maps each item string ID to a cell in column 1 of the grid. Row order does not
            // follow the case order: the reference method goes to row 9 and the resolution text
            // goes to row 10. The resolution information ID selects the set-method label instead,
            // and any other ID changes nothing.
            switch (iId)
            {
                case (long)GXW3StringID.IDS_RC_MACHINE_LENGHT:
                    m_flexGrid.RotCutFlexGrid.Select(1, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_SHIFT_COMBO_CHARACTER:
                    m_flexGrid.RotCutFlexGrid.Select(2, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_REF_LINE_MOVE_DISTANCE:
                    m_flexGrid.RotCutFlexGrid.Select(3, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_REF_METHOD:
                    m_flexGrid.RotCutFlexGrid.Select(9, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_REF_LINE_LENGTH:
                    m_flexGrid.RotCutFlexGrid.Select(4, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_CYCLE_POINT_LINE:
                    m_flexGrid.RotCutFlexGrid.Select(5, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_CYCLE_POINT_CHARACTER:
                    m_flexGrid.RotCutFlexGrid.Select(6, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_REF_LINE_CHARACTER:
                    m_flexGrid.RotCutFlexGrid.Select(7, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_A_HOLD:
                    m_flexGrid.RotCutFlexGrid.Select(8, 1);
                    break;
                case (long)GXW3StringID.IDS_RC_RESOLUTION_CHARACTER:
                    m_flexGrid.RotCutFlexGrid.Select(10, 1);
                    break;
                case (long)GXW3StringID.IDS_INF_RESOLUTION:
                    RotCutterWndTBSetMethod.Select();
                    break;
            }
        }
        #endregion Public Methods
        /// <summary>
        /// 入力不可の場合各コントロールを入力不可に
        /// </summary>
        protected override void SetEditorReadOnly()
        {
            // Full lock covering the editor's own controls, the graph and the grid;
            // SetEditorGridReadOnly below locks only the grid.
            SetControlReadOnly();
            m_profileDataGraph.SetGraphReadOnly();
            this.m_flexGrid.SetFlexGridReadOnly();
        }

        /// <summary>
        /// 各コントロールを入力不可に
        /// </summary>
        protected override void SetEditorGridReadOnly()
        {
            this.m_flexGrid.SetFlexGridReadOnly();
        }
        
        [SuppressMessage("Microsoft.Usage","CA2213:DisposableFieldsShouldBeDisposed")]
        protected override void Dispose(bool disposing)
        {
            // Unhooks the four handlers that InitializeComponent attached, then disposes the
            // designer components, then lets the base class finish. The grid and data accessor are
            // disposed in Terminate, not here.
            if (disposing)
            {
                this.flexGridGB.Resize -= this.flexGridGB_SizeChanged;
                this.splitContainer1.SplitterMoved -= this.splitContainer1_SplitterMoved;
                this.splitContainer1.Panel1.Resize -= this.panelGraph_Resize;
                this.Resize -= this.RotCutterEditor_Resize;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
    #endregion RotCutterEditor

    #region プライベートデータクラス

    /// <summary>
    /// コンボボックス値クラス
    /// </summary>
#pragma warning disable
    class ComboxOption
    {
        /// <summary>
        /// Item index 
        /// </summary>
        public ushort Index;

        /// <summary>
        /// Item text
        /// </summary>
        public string Text;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="index">Item index</param>
        /// <param name="text">Item text</param>
        public ComboxOption(ushort index, string text)
        {
            // Pairs an option index with its display text; both public fields are set once here.
            Index = index;
            Text = text;
        }
    }
#pragma warning restore
    #endregion プライベートデータクラス
}
