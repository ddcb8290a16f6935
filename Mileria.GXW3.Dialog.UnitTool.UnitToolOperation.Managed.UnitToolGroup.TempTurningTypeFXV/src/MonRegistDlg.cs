/*
 * Lets the user choose which parameters are registered for monitoring, for a common area and for
 * channels 1 to 4, by checking rows in a left grid of available parameters and moving them to a
 * right grid of registered ones. The caller fills the working list with SetMonParamDataList, the
 * Load handler builds the left grids from the parent dialog's two group control modes through
 * GetControlState and State.MergeTargetList, and builds the right grids from m_stMonDataList. Add
 * and delete buttons change m_stMonDataList in place, and UpdateRightGrid then redraws every right
 * grid from it. The tree view switches which of five overlapping panels is shown. OK renumbers
 * each entry's iRowIndex by list position before closing, and the caller reads the list back with
 * GetMonParamDataList.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// モニタ登録画面
    /// </summary>
    public partial class MonRegistDlg : Form
    {
        /// <summary>
        /// 温調ハンドラ
        /// </summary>
        private TempTurningHandller m_handller;

        /// <summary>
        /// 親画面
        /// </summary>
        private TempTurningDlg m_Parent;

        /// <summary>
        /// 文字列管理
        /// </summary>
        private StringTable m_stringTable;

        /// <summary>
        /// モニタ登録データリスト
        /// </summary>
        private List<GRID_DATA> m_stMonDataList;

        /// <summary>
        /// 追加項目位置
        /// </summary>
        private int m_AddParamIndex;

        /// <summary>
        /// モニタ登録画面コンストラクタ
        /// </summary>
        /// <param name="tempTurningHandller">温調ハンドラ</param>
        /// <param name="ParentDlg">温調画面</param>
        public MonRegistDlg(ref TempTurningHandller tempTurningHandller, TempTurningDlg ParentDlg)
        {
            // The string table is created first because it supplies the font name and the culture
            // checked below.
            m_stringTable = StringTable.CreateStringTable(this);
            // Applies the font name before InitializeComponent, so the designer-created controls,
            // which set no font of their own, inherit it from the form.
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            // 0 means keep the current size; only the culture check below replaces it.
            float fontSize = 0;
            if (0f == fontSize)
            {
                // Korean and Traditional Chinese cultures get an 8 point font; every other culture
                // leaves fontSize at 0 and the font size unchanged.
                if (("ko-KR" == m_stringTable.GetCulture()) || ("zh-TW" == m_stringTable.GetCulture()))
                {
                    fontSize = 8;
                }
            }
            if (0f != fontSize)
            {
                // Rebuilds the font with only the size changed, keeping name, style, GDI character
                // set and vertical flag, measured in points.
                System.Drawing.Font newFont = new System.Drawing.Font(Font.Name, fontSize, Font.Style, System.Drawing.GraphicsUnit.Point, Font.GdiCharSet, Font.GdiVerticalFont);
                Font = newFont;
            }
            // Runs after the font is set so the controls created here pick it up; anything that
            // touches controls must stay below this call.
            InitializeComponent();

            // Receives the form's Controls only after InitializeComponent has filled them.
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            //--- ツリービュー初期化
            m_Param_treeView.Nodes.Clear();
            //モニタ登録
            this.Text = m_stringTable.GetString(GXW3StringID.MonRegistDlg_MonRegistInit);
            // Labels come from the string table, and the channel nodes append the digits 1 to 4;
            // their order must match the panel order in m_Param_treeView_AfterSelect.
            TreeNode selTree = new TreeNode(m_stringTable.GetString(GXW3StringID.MonRegistDlg_TreeCommon));//共通
            TreeNode selTreeCH1 = new TreeNode(m_stringTable.GetString(GXW3StringID.MonRegistDlg_TreeCH) + "1");//チャンネル
            TreeNode selTreeCH2 = new TreeNode(m_stringTable.GetString(GXW3StringID.MonRegistDlg_TreeCH) + "2");//チャンネル
            TreeNode selTreeCH3 = new TreeNode(m_stringTable.GetString(GXW3StringID.MonRegistDlg_TreeCH) + "3");//チャンネル
            TreeNode selTreeCH4 = new TreeNode(m_stringTable.GetString(GXW3StringID.MonRegistDlg_TreeCH) + "4");//チャンネル
            
            // The array order gives each child its Index: 0 for common, 1 to 4 for the channels,
            // which m_Param_treeView_AfterSelect switches on.
            TreeNode[] treeNodeTemp = { selTree, selTreeCH1, selTreeCH2, selTreeCH3, selTreeCH4 };
            // Root node holding the five children; it is the only root node, so its own Index is
            // also 0 and selecting it shows the common panel too.
            TreeNode treeDefaultTemp = new TreeNode(m_stringTable.GetString(GXW3StringID.MonRegistDlg_TreeName), treeNodeTemp);
            // Column captions are localized before any data rows are added at Load.
            LocalInit_LeftTree();
            LocalInit_RightTree();
            //--- ボタンテキスト設定
            m_button_OK.Text = m_stringTable.GetString(GXW3StringID.CommonMessageBox_OK);           //OK
            // OK and Cancel texts come from the shared message box strings and replace the
            // designer text.
            m_button_Cancel.Text = m_stringTable.GetString(GXW3StringID.CommonMessageBox_Cancel);   //キャンセル

            //--- ツリービューにノードを追加
            m_Param_treeView.Nodes.Add(treeDefaultTemp);
            //--- スタイルをセットする
            m_c1FlexGrid_LeftTree_CH1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            m_c1FlexGrid_RightTree_CH1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;

            // The parent supplies the group control modes, the per-channel unit lists and the
            // monitor status grid read by the add methods and by Load, so it must not be null.
            m_Parent = ParentDlg;

            // Used to append heading and item rows to the grids through GridAddNodeItem.
            m_handller = tempTurningHandller;

            // Created last, so SetMonParamDataList can only be called after construction; the list
            // starts empty, so without that call the right grids show no rows.
            m_stMonDataList = new List<GRID_DATA>();
        }
        /// <summary>
        /// 左ツリーグリッド初期化
        /// </summary>
        private void LocalInit_LeftTree()
        {
            // Column 0 holds the name, column 1 the checkbox and column 2 the access text; other
            // methods index these columns by number, so the order must not change.
            m_c1FlexGrid_LeftTree_Common.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColDisplay); //画面表示
            m_c1FlexGrid_LeftTree_Common.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_LeftTree_Common.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_LeftTree_CH1.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColDisplay); //画面表示
            m_c1FlexGrid_LeftTree_CH1.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_LeftTree_CH1.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_LeftTree_CH2.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColDisplay); //画面表示
            m_c1FlexGrid_LeftTree_CH2.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_LeftTree_CH2.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_LeftTree_CH3.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColDisplay); //画面表示
            m_c1FlexGrid_LeftTree_CH3.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_LeftTree_CH3.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_LeftTree_CH4.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColDisplay); //画面表示
            m_c1FlexGrid_LeftTree_CH4.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_LeftTree_CH4.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W
        }
        /// <summary>
        /// 右ツリーグリッド初期化
        /// </summary>
        private void LocalInit_RightTree()
        {
            // The right grids use a different caption for column 0 but the same three-column
            // layout as the left grids.
            m_c1FlexGrid_RightTree_Common.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCommonDisplay); //共通表示
            m_c1FlexGrid_RightTree_Common.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_RightTree_Common.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_RightTree_CH1.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCommonDisplay); //共通表示
            m_c1FlexGrid_RightTree_CH1.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_RightTree_CH1.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_RightTree_CH2.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCommonDisplay); //共通表示
            m_c1FlexGrid_RightTree_CH2.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_RightTree_CH2.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_RightTree_CH3.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCommonDisplay); //共通表示
            m_c1FlexGrid_RightTree_CH3.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_RightTree_CH3.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W

            m_c1FlexGrid_RightTree_CH4.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCommonDisplay); //共通表示
            m_c1FlexGrid_RightTree_CH4.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColCheck);   //チェック
            m_c1FlexGrid_RightTree_CH4.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);  //R/W
        }
        /// <summary>
        /// モニタパラメータリスト情報設定
        /// </summary>
        /// <param name="stMonDataList">モニタデータ情報格納リスト</param>
        public void SetMonParamDataList(List<GRID_DATA> stMonDataList)
        {
            // Clears instead of replacing the list, so the object later returned by
            // GetMonParamDataList stays the same one.
            m_stMonDataList.Clear();
            for (int i = 0; i < stMonDataList.Count; i++)
            {
                // A new GRID_DATA per entry means later Insert and Remove calls change only this
                // dialog's list, not the caller's list; ParamData is assigned as it is.
                GRID_DATA stTemp = new GRID_DATA();
                stTemp.iCH = stMonDataList[i].iCH;
                stTemp.ParamData = stMonDataList[i].ParamData;

                m_stMonDataList.Add(stTemp);
            }

        }
        /// <summary>
        /// モニタパラメータリスト情報取得
        /// </summary>
        /// <returns></returns>
        public List<GRID_DATA> GetMonParamDataList()
        {
            // Returns the live list, not a copy, so every add and delete made in the dialog is
            // seen by the caller whether it closed by OK or Cancel; only OK also renumbers
            // iRowIndex.
            return m_stMonDataList;
        }
        /// <summary>
        /// グリッドの開始準備
        /// </summary>
        /// <param name="gridRange">対象グリッド</param>
        private void InitMakeGridDispStyle(ref C1.Win.C1FlexGrid.C1FlexGrid gridRange)
        {
            // Centers the checkbox image in column 1.
            gridRange.Cols[1].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
            // Covers column 1 from row 1 to the last row, skipping the heading row 0.
            C1.Win.C1FlexGrid.CellRange rng = gridRange.GetCellRange(1, 1, gridRange.Rows.Count - 1, 1);
            // With only the heading row the range would run from row 1 back to row 0, so it is
            // applied only when a data row exists; every data row, category headings included,
            // gets an unchecked box and any earlier check is dropped.
            if (1 < gridRange.Rows.Count)
            {
                rng.Checkbox = C1.Win.C1FlexGrid.CheckEnum.Unchecked;
            }
        }
        /// <summary>
        /// アクセスグリッド
        /// </summary>
        /// <param name="eAccess"></param>
        /// <returns></returns>
        private string GetMakeGridAccessStr(ACCESS eAccess)
        {
            string strAccess;
            // RW reuses the access column caption string, and any value other than the three
            // handled gives an empty cell.
            if (eAccess == ACCESS.READ)
            {
                strAccess = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccessRead);
            }
            else if (eAccess == ACCESS.WRITE)
            {
                strAccess = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccessWrite);
            }
            else if (eAccess == ACCESS.RW)
            {
                strAccess = m_stringTable.GetString(GXW3StringID.MonRegistDlg_bindColAccess);
            }
            else
            {
                strAccess = "";
            }
            return strAccess;
        }
        /// <summary>
        /// 左グリッド作成
        /// </summary>
        private void MakeLeftGrid()
        {
            //--- 希望パラメータ定義
            List<Dictionary<int, State.Data>> resultTargetChList = new List<Dictionary<int, State.Data>>();

            //--- 対象制御モードパラメータ定義
            List<List<Dictionary<int, State.Data>>> targetDataList = new List<List<Dictionary<int, State.Data>>>();

            //--- 対象データリスト取得
            LocalGetMakeLeftGridDataList(ref targetDataList, m_Parent.m_controlMode_GR1, ENUM_GR.GR1);
            // Adds one list per group, GR1 first and then GR2, each chosen by that group's control
            // mode in the parent dialog.
            LocalGetMakeLeftGridDataList(ref targetDataList, m_Parent.m_controlMode_GR2, ENUM_GR.GR2);

            //--- マージしたリストを作成
            State.MergeTargetList(targetDataList, out resultTargetChList);

            //--- 作成したリストを処理
            for (int ch = 0; ch < resultTargetChList.Count; ch++)
            {
                // Each pair's key is a zero-based channel, so key 0 is CH1, and its value
                // describes one parameter with its category, flags and access.
                foreach (KeyValuePair<int, State.Data> pair in resultTargetChList[ch])
                {
                    //--- 対象グリッド取得
                    C1.Win.C1FlexGrid.C1FlexGrid gridRange = LocalGetMakeLeftGridC1FlexGrid(pair);

                    //--- カテゴリ
                    if (pair.Value.m_category == CATEGORY.CTRL_ORDER)
                    {
                        // Adds the category heading only the first time it is needed in that grid;
                        // after the branch the item row is added and its access text is written to
                        // the grid's last row, taken to be the item just added.
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryCtrlOrder);//制御指令
                    }
                    else if (pair.Value.m_category == CATEGORY.INPUT_SIGNAL)
                    {
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryInputSignal);//入力信号
                    }
                    else if (pair.Value.m_category == CATEGORY.LIMITOR)
                    {
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryLimitor);//リミッタ
                    }
                    else if (pair.Value.m_category == CATEGORY.ALARM)
                    {
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryAlarm);//警報
                    }
                    else if (pair.Value.m_category == CATEGORY.LOOP_DIRECT)
                    {
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryLoopDirect);//ループ方向
                    }
                    else if (pair.Value.m_category == CATEGORY.RISE_TEMP)
                    {
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryRiseTemp);//立ち上がり
                    }
                    else if (pair.Value.m_category == CATEGORY.AUTO_TURNING)
                    {
                        LocalSetMakeLeftGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryAutoTurning);//自動PID定数計算1
                    }
                    else
                    {
                        // An unhandled category ends the whole method at once, so the remaining
                        // pairs are not added and the InitMakeGridDispStyle calls below are not
                        // reached.
                        return;
                    }

                    //--- ノードアイテムを登録
                    m_handller.GridAddNodeItem(gridRange, pair.Value.m_szParamName, 1);

                    //--- アクセス登録
                    gridRange[gridRange.Rows.Count - 1, 2] = GetMakeGridAccessStr(pair.Value.m_access);

                }
            }

            // Runs after all rows exist so each data row in all five left grids gets an unchecked
            // checkbox.
            InitMakeGridDispStyle(ref m_c1FlexGrid_LeftTree_Common);
            InitMakeGridDispStyle(ref m_c1FlexGrid_LeftTree_CH1);
            InitMakeGridDispStyle(ref m_c1FlexGrid_LeftTree_CH2);
            InitMakeGridDispStyle(ref m_c1FlexGrid_LeftTree_CH3);
            InitMakeGridDispStyle(ref m_c1FlexGrid_LeftTree_CH4);

        }
        /// <summary>
        /// 左グリッド作成(対象データリスト取得)
        /// </summary>
        /// <param name="targetDataList">対象リスト</param>
        /// <param name="sGRMode">制御モード</param>
        /// <param name="eGR">グループ種類</param>
        private void LocalGetMakeLeftGridDataList(ref List<List<Dictionary<int, State.Data>>> targetDataList, Int16 sGRMode, ENUM_GR eGR)
        {
            //--- 制御モードによってStateを変更
            State controlState;
            // GetControlState assigns a new state on every path, unknown modes included, which
            // fall back to the normal state.
            GetControlState(sGRMode, out controlState);

            //--- 対象データリスト取得
            if (controlState != null)
            {
                //--- 初期設定データ取得
                //--- 希望パラメータ定義
                List<Dictionary<int, State.Data>> returnChList = new List<Dictionary<int, State.Data>>();
                // Fills returnChList with the group's default registration data; it is added to
                // targetDataList even if it comes back empty.
                controlState.GetRegistDefaultDataList(eGR, ref returnChList);
                targetDataList.Add(returnChList);
            }
        }
        /// <summary>
        /// 左グリッド作成(対象グリッド取得)
        /// </summary>
        /// <param name="pair">データ群</param>
        private C1.Win.C1FlexGrid.C1FlexGrid LocalGetMakeLeftGridC1FlexGrid(KeyValuePair<int, State.Data> pair)
        {
            C1.Win.C1FlexGrid.C1FlexGrid retgrid;
            // Common parameters go to the common grid whatever their key; all others pick a
            // channel grid by control name.
            if (pair.Value.m_commflg == COMMON_DATA_FLG.TRUE)
            {
                retgrid = (C1.Win.C1FlexGrid.C1FlexGrid)m_panel_Common.Controls["m_c1FlexGrid_LeftTree_Common"];
            }
            else
            {
                // pair.Key is zero-based, so key 0 selects m_panel_CH1 and its left grid; a key
                // outside 0 to 3 names no panel, the Controls indexer returns null and reading
                // Controls from it throws. The lookup depends on the Name strings set in
                // InitializeComponent.
                retgrid = (C1.Win.C1FlexGrid.C1FlexGrid)((Panel)this.Controls["m_panel_CH" + (pair.Key + 1).ToString()]).Controls["m_c1FlexGrid_LeftTree_CH" + (pair.Key + 1).ToString()];
            }
            return retgrid;
        }
        /// <summary>
        /// 左グリッド作成(ノードアイテム登録)
        /// </summary>
        /// <param name="handller">温調ハンドラ</param>
        /// <param name="c1FlexGrid">対象グリッド</param>
        /// <param name="iStrID">文字列管理ID</param>
        private void LocalSetMakeLeftGridNodeItem(ref TempTurningHandller handller, C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid, GXW3StringID iStrID)
        {
            //--- ツリー見出し登録
            bool bExist = false;
            // Scans every row except the last for a heading with this text; in MakeLeftGrid a new
            // heading is always followed at once by its item row, so a heading is not the last row
            // when this scan runs again.
            for (int iGridCount = 0; iGridCount < c1FlexGrid.Rows.Count - 1; iGridCount++)
            {
                if ((string)c1FlexGrid[iGridCount, 0] == m_stringTable.GetString(iStrID))
                {
                    bExist = true;
                    break;
                }
            }

            // A category already present gets no second heading.
            if (!bExist)
            {
                //--- ノードアイテムを登録
                handller.GridAddNodeItem(c1FlexGrid, m_stringTable.GetString(iStrID), 0);
            }
        }
        /// <summary>
        /// 右グリッド作成
        /// </summary>
        private void MakeRightGrid()
        {
            //--- 作成したリストを処理
            foreach (GRID_DATA stMonData in m_stMonDataList)
            {
                //--- 対象グリッド取得
                C1.Win.C1FlexGrid.C1FlexGrid gridRange = LocalGetMakeRightGridC1FlexGrid(stMonData);
                //--- カテゴリ
                CATEGORY category = LocalGetMakeRightGridCategory(stMonData.ParamData);
                // The category comes from LocalGetMakeRightGridCategory rather than straight from
                // ParamData, so common control orders and some named entries land under a
                // different heading than on the left.
                if (category == CATEGORY.CTRL_ORDER)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryCtrlOrder);//制御指令
                }
                else if (category == CATEGORY.INPUT_SIGNAL)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryInputSignal);//入力信号
                }
                else if (category == CATEGORY.LIMITOR)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryLimitor);//リミッタ
                }
                else if (category == CATEGORY.ALARM)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryAlarm);//警報
                }
                else if (category == CATEGORY.LOOP_DIRECT)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryLoopDirect);//ループ方向
                }
                else if (category == CATEGORY.RISE_TEMP)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryRiseTemp);//立ち上がり
                }
                else if (category == CATEGORY.AUTO_TURNING)
                {
                    LocalSetMakeRightGridNodeItem(ref m_handller, gridRange, GXW3StringID.MonRegistDlg_CategoryAutoTurning);//自動PID定数計算1
                }
                else
                {
                    // Unlike MakeLeftGrid, an unhandled category only skips this entry; entries
                    // remapped to CTRL_PARAM match no branch here, so they stay in m_stMonDataList
                    // with no row in any right grid.
                    continue;
                }

                //--- ノードアイテムを登録
                m_handller.GridAddNodeItem(gridRange, stMonData.ParamData.szParamName, 1);

                //--- アクセス登録
                gridRange[gridRange.Rows.Count - 1, 2] = GetMakeGridAccessStr(stMonData.ParamData.Data_Access);
            }

            // Resets every right-grid checkbox; since UpdateRightGrid calls this method after each
            // add or delete, right-grid checks do not survive those buttons.
            InitMakeGridDispStyle(ref m_c1FlexGrid_RightTree_Common);
            InitMakeGridDispStyle(ref m_c1FlexGrid_RightTree_CH1);
            InitMakeGridDispStyle(ref m_c1FlexGrid_RightTree_CH2);
            InitMakeGridDispStyle(ref m_c1FlexGrid_RightTree_CH3);
            InitMakeGridDispStyle(ref m_c1FlexGrid_RightTree_CH4);
        }
        /// <summary>
        /// 右グリッド作成(対象グリッド取得)
        /// </summary>
        /// <param name="MonData">データ群</param>
        private C1.Win.C1FlexGrid.C1FlexGrid LocalGetMakeRightGridC1FlexGrid(GRID_DATA MonData)
        {
            C1.Win.C1FlexGrid.C1FlexGrid retgrid;
            // Common entries go to the common grid; all others select a channel grid from iCH.
            if (MonData.ParamData.CHCommflg == COMMON_DATA_FLG.TRUE)
            {
                retgrid = (C1.Win.C1FlexGrid.C1FlexGrid)m_panel_Common.Controls["m_c1FlexGrid_RightTree_Common"];
            }
            else
            {
                // Unlike the left side, iCH is one-based here, so iCH 1 gives m_panel_CH1; a
                // non-common entry with iCH 0 or above 4 names no panel, and reading Controls from
                // the null result throws.
                retgrid = (C1.Win.C1FlexGrid.C1FlexGrid)((Panel)this.Controls["m_panel_CH" + MonData.iCH.ToString()]).Controls["m_c1FlexGrid_RightTree_CH" + MonData.iCH.ToString()];
            }
            return retgrid;
        }
        /// <summary>
        /// 右グリッド作成(カテゴリ取得)
        /// </summary>
        /// <param name="cParamdata">パラメター情報</param>
        /// <returns></returns>
        private CATEGORY LocalGetMakeRightGridCategory(GRID_DATA.PARAM_DATA cParamdata)
        {
            // Only CTRL_ORDER is remapped; every other category is returned unchanged.
            CATEGORY category = cParamdata.Param_Category;
            if (category == CATEGORY.CTRL_ORDER)
            {
                //--- 共通の制御指令 ⇒　入力信号に振り分ける
                if (cParamdata.CHCommflg == COMMON_DATA_FLG.TRUE)
                {
                    // The checks below run one after another, so a later match overrides an
                    // earlier one.
                    category = CATEGORY.INPUT_SIGNAL;
                }
                //--- 手動操作量 ⇒ 入力信号に振り分ける
                if (cParamdata.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamHandOpen)) != -1 ||
                    cParamdata.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamHandClose)) != -1 ||
                    cParamdata.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamHandOpenClose)) != -1)
                {
                    // Names are matched by substring through IndexOf, so any name containing one
                    // of the three hand-operation texts counts, not only an exact match.
                    category = CATEGORY.INPUT_SIGNAL;//入力信号
                }

                //--- SV2を制御指令⇒制御パラメータに振り分ける
                if (cParamdata.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamSVList2)) != -1 ||
                    cParamdata.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamSVListTwo)) != -1)
                {
                    // Checked last, so a name containing one of the two SV2 texts ends as
                    // CTRL_PARAM even when the common flag or a hand-operation text matched first;
                    // MakeRightGrid has no branch for CTRL_PARAM.
                    category = CATEGORY.CTRL_PARAM;
                }
            }
            return category;
        }
        /// <summary>
        /// 右グリッド作成(ノードアイテム登録)
        /// </summary>
        /// <param name="handller">温調ハンドラ</param>
        /// <param name="c1FlexGrid">対象グリッド</param>
        /// <param name="iStrID">文字列管理ID</param>
        private void LocalSetMakeRightGridNodeItem(ref TempTurningHandller handller, C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid, GXW3StringID iStrID)
        {
            //--- ツリー見出し登録
            bool bExist = false;
            // Same heading scan as LocalSetMakeLeftGridNodeItem, also leaving out the last row.
            for (int iGridCount = 0; iGridCount < c1FlexGrid.Rows.Count - 1; iGridCount++)
            {
                if ((string)c1FlexGrid[iGridCount, 0] == m_stringTable.GetString(iStrID))
                {
                    bExist = true;
                    break;
                }
            }
            // Adds through m_handller rather than the handller parameter; every call shown passes
            // m_handller itself, so they are the same object.
            if (!bExist)
            {
                //--- ノードアイテムを登録
                m_handller.GridAddNodeItem(c1FlexGrid, m_stringTable.GetString(iStrID), 0);
            }
        }
        /// <summary>
        /// ノードアイテム登録(対象項目をリストに追加)
        /// </summary>
        /// <param name="iCH"></param>
        /// <param name="c1FrexGrid_Add"></param>
        /// <param name="c1FrexGrid_View"></param>
        private void AddCheckParam(int iCH, C1.Win.C1FlexGrid.C1FlexGrid c1FrexGrid_Add, C1.Win.C1FlexGrid.C1FlexGrid c1FrexGrid_View)
        {
            //--- 希望パラメータ定義
            List<Dictionary<int, State.Data>> resultTargetChList = new List<Dictionary<int, State.Data>>();

            //--- 対象制御モードパラメータ定義
            List<List<Dictionary<int, State.Data>>> targetDataList = new List<List<Dictionary<int, State.Data>>>();

            //--- 対象データリスト取得
            LocalGetAddCheckParamDataList(ref targetDataList, m_Parent.m_controlMode_GR1, ENUM_GR.GR1);
            // Rebuilds the merged data at click time from the parent's current control modes, the
            // same way MakeLeftGrid does, so the names looked up below are matched against the
            // same parameter set that produced the left-grid rows.
            LocalGetAddCheckParamDataList(ref targetDataList, m_Parent.m_controlMode_GR2, ENUM_GR.GR2);

            //--- マージしたリストを作成
            State.MergeTargetList(targetDataList, out resultTargetChList);

            //--- チェックされた項目を処理
            for (int GridRowCount = 0; GridRowCount < c1FrexGrid_Add.Rows.Count; GridRowCount++)
            {
                // The loop starts at row 0 and visits heading rows too; a checked heading is
                // passed on, but LocalAddParam adds it only if some parameter has exactly that
                // name.
                C1.Win.C1FlexGrid.CellRange rng = c1FrexGrid_Add.GetCellRange(GridRowCount, 1, GridRowCount, 1);
                if (C1.Win.C1FlexGrid.CheckEnum.Checked == rng.Checkbox)
                {
                    // Skips a name already registered for this same iCH; the same parameter can
                    // still be registered again for another channel or for common.
                    if (LocalCheckParamErrFlg(m_stMonDataList, c1FrexGrid_Add, GridRowCount, iCH) == false)
                    {
                        //--- 対象登録
                        LocalAddParam(resultTargetChList, c1FrexGrid_Add, GridRowCount, iCH);
                    }
                }
            }
        }
        /// <summary>
        /// ノードアイテム登録(リストに存在するかチェック)
        /// </summary>
        /// <param name="stMonDataList"></param>
        /// <param name="c1FlexGrid"></param>
        /// <param name="iRowCount"></param>
        /// <param name="iCH"></param>
        /// <returns></returns>
        private bool LocalCheckParamErrFlg(List<GRID_DATA> stMonDataList, C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid, int iRowCount, int iCH)
        {
            // Reads the m_stMonDataList field, not the stMonDataList parameter; the only caller
            // passes that field anyway.
            foreach (GRID_DATA stMonData in m_stMonDataList)
            {
                if (stMonData.ParamData.szParamName == (string)c1FlexGrid[iRowCount, 0] && stMonData.iCH == iCH)
                {
                    // true means the row is already registered for this channel, so the caller
                    // does not add it.
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 対象をリストに追加
        /// </summary>
        /// <param name="targetCHList"></param>
        /// <param name="c1FlexGrid"></param>
        /// <param name="iRowCount"></param>
        /// <param name="iCH"></param>
        private void LocalAddParam(List<Dictionary<int, State.Data>> targetCHList, C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid, int iRowCount, int iCH)
        {
            // Set once an entry is added, so only the first matching pair across all channel
            // dictionaries is used.
            bool retFlg = false;
            // Goes through the channel dictionaries of the merged list in order.
            for (int i = 0; i < targetCHList.Count; i++)
            {
                if (retFlg == false)
                {
                    foreach (KeyValuePair<int, State.Data> pair in targetCHList[i])
                    {
                        // iCH 0 for common accepts a pair from any channel dictionary; iCH 1 to 4
                        // needs pair.Key equal to iCH minus 1, so iCH 3 matches key 2.
                        if ((iCH == 0) || ((iCH - 1) == pair.Key))
                        {
                            // Names are compared exactly with column 0 of the checked left-grid
                            // row.
                            if (pair.Value.m_szParamName == (string)c1FlexGrid[iRowCount, 0])
                            {
                                // The entry is built from the pair's own data; fields that depend
                                // on the channel or on the parent dialog come from the helper
                                // methods below.
                                GRID_DATA AddDataList = new GRID_DATA();
                                // iCH is stored as given, so common entries keep 0 and channel
                                // entries 1 to 4, which LocalGetMakeRightGridC1FlexGrid,
                                // DeleteParam and the duplicate check all match against.
                                AddDataList.iCH = iCH;
                                //--- 共通設定でCH=0
                                AddDataList.ParamData.CHCommflg = pair.Value.m_commflg;
                                AddDataList.ParamData.Param_Category = pair.Value.m_category;
                                AddDataList.ParamData.szParamName = pair.Value.m_szParamName;
                                AddDataList.ParamData.chart_Type = pair.Value.m_chart_Type;
                                AddDataList.ParamData.Data_Type = pair.Value.m_data_Type;
                                AddDataList.ParamData.DeviceType = pair.Value.m_deviceType;
                                AddDataList.ParamData.ProtWay = pair.Value.m_protWay;
                                // The helpers use pair.Key, not iCH, for address and bit offsets,
                                // and iCH only for the unit and decimal lookups.
                                AddDataList.ParamData.Dispgraph = GetDispgraphLocalAddParam(pair);
                                AddDataList.ParamData.iAddress = GetAddressLocalAddParam(pair);
                                AddDataList.ParamData.iBitPos = GetBitPosLocalAddParam(pair);
                                AddDataList.ParamData.Data_EngUnit = GetEngUnitLocalAddParam(pair, iCH);
                                AddDataList.ParamData.Data_MinInc = GetMinIncLocalAddParam(pair, iCH);
                                AddDataList.ParamData.Data_Access = pair.Value.m_access;
                                AddDataList.ParamData.Dictionary_ComboVal = pair.Value.m_Dictionary_ComboVal;
                                // Called before m_AddParamIndex is incremented, so the color index
                                // it uses equals this entry's iRowIndex minus one.
                                AddDataList.ParamData.monitorColor = GetMonColorLocalAddParam();
                                AddDataList.ParamData.item = pair.Value.m_index;
                                // Places the entry after the parent's existing status rows plus
                                // every entry added earlier in this dialog: with 5 parent rows the
                                // first add gets 5 and the second 6. Deletes do not lower
                                // m_AddParamIndex, and OK later replaces this value.
                                int iRowIndex = m_Parent.m_c1FlexGrid_MonStatus.Rows.Count + m_AddParamIndex;//現在行数取得
                                AddDataList.ParamData.iRowIndex = iRowIndex;
                                // Every added entry uses column 2.
                                AddDataList.ParamData.iColIndex = 2;

                                //--- 対象項目追加
                                m_stMonDataList.Insert(GetIndexLocalAddParam(pair, c1FlexGrid, iCH), AddDataList);

                                // Counts adds for the dialog's whole lifetime; nothing shown
                                // resets it.
                                m_AddParamIndex++;
                                retFlg = true;
                                // Leaves the foreach; retFlg then keeps the outer loop from
                                // searching the remaining dictionaries.
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// グラフ表示を取得(対象項目をリストに追加)
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private bool GetDispgraphLocalAddParam(KeyValuePair<int, State.Data> pair)
        {
            //--- グラフ表示か
            bool dispgraph = true;
            // Starts true and turns false only when the name equals one of the seventeen localized
            // names listed here, compared exactly rather than by substring.
            if ((m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamModel) == pair.Value.m_szParamName) ||              //操作
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelMainSensor) == pair.Value.m_szParamName) ||         //主調節計測値
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamInput) == pair.Value.m_szParamName) ||              //入力
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelHoldMode) == pair.Value.m_szParamName) ||           //ホールトモード
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelMaxValUpperRange) == pair.Value.m_szParamName) ||   //入力上限
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelMinValLowerRange) == pair.Value.m_szParamName) ||   //入力下限
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelSensorType) == pair.Value.m_szParamName) ||         //センサ種類
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamSensorDir) == pair.Value.m_szParamName) ||          //センサ出力方向
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelOffsetVal) == pair.Value.m_szParamName) ||          //入力オフセット値
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelOffSetableVal) == pair.Value.m_szParamName) ||      //オフセット後入力値
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelSensorVal) == pair.Value.m_szParamName) ||         //センサ補正後測定値
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelSelectMainSensor) == pair.Value.m_szParamName) ||  //主調節計測値選択中信号
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamAddMaxVal) == pair.Value.m_szParamName) ||          //加算後設定値上限リミッタ後
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamAddMinVal) == pair.Value.m_szParamName) ||          //加算後設定値下限リミッタ後
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamMaxVal) == pair.Value.m_szParamName) ||             //加算設定値上限リミッタ値
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ParamMinVal) == pair.Value.m_szParamName) ||             //加算設定値下限リミッタ値
                (m_stringTable.GetString(GXW3StringID.MonRegistDlg_ModelAddVal) == pair.Value.m_szParamName)                //加算設定値2
                )
            {
                dispgraph = false;
            }
            return dispgraph;
        }
        /// <summary>
        /// アドレスを取得(対象項目をリストに追加)
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private int GetAddressLocalAddParam(KeyValuePair<int, State.Data> pair)
        {
            // Device types other than X, Y and U keep address 0.
            int iAddress = 0;
            //--- デバイスアドレス取得
            if ((pair.Value.m_deviceType == DEVICE_TYPE.DEVICE_X) || (pair.Value.m_deviceType == DEVICE_TYPE.DEVICE_Y))
            {
                //--- アドレス
                iAddress = pair.Value.m_iAddress + pair.Key;
            }
            else if (pair.Value.m_deviceType == DEVICE_TYPE.DEVICE_U)
            {
                //--- アドレス
                iAddress = pair.Value.m_iAddress;
                // For X and Y each channel key moves the address by one: base 100 with key 2 gives
                // 102. For U the step is 200 per channel, so base 100 with key 2 gives 500, except
                // for bits inside a word and for common items, which keep the base address.
                if ((pair.Value.m_data_Type != DATATYPE.WORD_SEPALATE_BIT) && (pair.Value.m_data_Type != DATATYPE.WORD_SELECT_BIT) && (pair.Value.m_commflg != COMMON_DATA_FLG.TRUE))
                {
                    iAddress = pair.Value.m_iAddress + pair.Key * 200;
                }
            }
            return iAddress;
        }
        /// <summary>
        /// ビット位置を取得(対象項目をリストに追加)
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private int GetBitPosLocalAddParam(KeyValuePair<int, State.Data> pair)
        {
            int iBitPos = 0;
            // Only a U device with WORD_SELECT_BIT gets a bit position, offset by the channel key:
            // bit 4 with key 1 gives 5. For this type the address keeps its base, so the channel
            // is told apart by the bit.
            if ((pair.Value.m_deviceType == DEVICE_TYPE.DEVICE_U) && (pair.Value.m_data_Type == DATATYPE.WORD_SELECT_BIT))
            {
                iBitPos = pair.Value.m_iBitPos + pair.Key;
            }
            return iBitPos;
        }
        /// <summary>
        /// 単位を取得(対象項目をリストに追加)
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="iCH"></param>
        /// <returns></returns>
        private ENG_UNIT GetEngUnitLocalAddParam(KeyValuePair<int, State.Data> pair, int iCH)
        {
            // Turns the one-based channel into an index into the parent's per-channel lists;
            // common iCH 0 would give -1 and is clamped to 0, so it reads channel 1's entry.
            int iParam = iCH - 1;
            if (0 > iParam)
            {
                iParam = 0;
            }
            ENG_UNIT retEng = pair.Value.m_engUnit;
            // Only the INPUTRANGE placeholder is replaced by the channel's unit; any fixed unit is
            // kept.
            if (pair.Value.m_engUnit == ENG_UNIT.INPUTRANGE)
            {
                retEng = m_Parent.m_engUnit_CHList[iParam];
            }
            return retEng;
        }
        /// <summary>
        /// 単位小数点位置を取得(対象項目をリストに追加)
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="iCH"></param>
        /// <returns></returns>
        private MIN_INC GetMinIncLocalAddParam(KeyValuePair<int, State.Data> pair, int iCH)
        {
            // Same index rule as GetEngUnitLocalAddParam: iCH 3 reads index 2 and iCH 0 reads
            // index 0.
            int iParam = iCH - 1;
            if (0 > iParam)
            {
                iParam = 0;
            }
            MIN_INC retMin = pair.Value.m_minInc;
            // Only the INPUTRANGE placeholder is resolved from the channel's setting in the parent
            // dialog.
            if (pair.Value.m_minInc == MIN_INC.INPUTRANGE)
            {
                retMin = m_Parent.m_minInc_CHList[iParam];
            }
            return retMin;
        }
        /// <summary>
        /// モニタ色を取得(対象項目をリストに追加)
        /// </summary>
        /// <returns></returns>
        private Color GetMonColorLocalAddParam()
        {
            // Blue is kept for any value that no branch below matches.
            Color retClor = Color.Blue;

            // n is the parent's status row count minus one plus the adds so far; above 8 the color
            // cycles on n mod 8, at 8 or below n is used directly.
            if ((m_Parent.m_c1FlexGrid_MonStatus.Rows.Count) - 1 + m_AddParamIndex > 8)
            {
                int iParam = ((m_Parent.m_c1FlexGrid_MonStatus.Rows.Count) - 1 + m_AddParamIndex);
                int iMon = 0;
                // Example: 10 parent rows and 2 earlier adds give n = 11, remainder 3, LightGreen;
                // n = 16 gives remainder 0, Purple.
                Math.DivRem(iParam, 8, out iMon);
                if (iMon == 1)
                {
                    retClor = Color.Blue;
                }
                else if (iMon == 2)
                {
                    retClor = Color.Red;
                }
                else if (iMon == 3)
                {
                    retClor = Color.LightGreen;
                }
                else if (iMon == 4)
                {
                    retClor = Color.Orange;
                }
                else if (iMon == 5)
                {
                    retClor = Color.Yellow;
                }
                else if (iMon == 6)
                {
                    retClor = Color.Pink;
                }
                else if (iMon == 7)
                {
                    retClor = Color.LightBlue;
                }
                else if (iMon == 0)
                {
                    retClor = Color.Purple;
                }
            }
            else
            {
                // Here n = 8 matches no branch and stays Blue, while n = 16 in the branch above
                // gives Purple; a negative n also stays Blue.
                int iParam = ((m_Parent.m_c1FlexGrid_MonStatus.Rows.Count) - 1 + m_AddParamIndex);
                if (iParam == 1)
                {
                    retClor = Color.Blue;
                }
                else if (iParam == 2)
                {
                    retClor = Color.Red;
                }
                else if (iParam == 3)
                {
                    retClor = Color.LightGreen;
                }
                else if (iParam == 4)
                {
                    retClor = Color.Orange;
                }
                else if (iParam == 5)
                {
                    retClor = Color.Yellow;
                }
                else if (iParam == 6)
                {
                    retClor = Color.Pink;
                }
                else if (iParam == 7)
                {
                    retClor = Color.LightBlue;
                }
                else if (iParam == 0)
                {
                    retClor = Color.Purple;
                }
            }
            return retClor;
        }
        /// <summary>
        /// リスト番号を取得(対象項目をリストに追加)
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="c1FlexGrid"></param>
        /// <param name="iCH"></param>
        /// <returns></returns>
        private int GetIndexLocalAddParam(KeyValuePair<int, State.Data> pair, C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid, int iCH)
        {
            // Finds where in m_stMonDataList the new entry goes so that entries of one channel
            // keep the order of the left-grid rows. The cursor only moves forward and never passes
            // Count, so the result is a valid Insert position; when no entry of this channel
            // exists it ends at Count and the entry is appended.
            int IsMonListDataListIndex = 0;
            int IsMonListICHIndex = 0;
            // Walks the left grid from the top, moving the list cursor past entries that belong to
            // rows above the target.
            for (IsMonListDataListIndex = 0; IsMonListDataListIndex < c1FlexGrid.Rows.Count; IsMonListDataListIndex++)
            {
                //--- 対象チャンネルの項目まで進める
                for (; IsMonListICHIndex < m_stMonDataList.Count; IsMonListICHIndex++)
                {
                    // Stops on the next entry of this channel; an entry of this channel already at
                    // the cursor keeps it there.
                    if (m_stMonDataList[IsMonListICHIndex].iCH == iCH)
                    {
                        break;
                    }
                }

                //--- グリッドの行と同じ項目を読み飛ばす
                if ((IsMonListICHIndex < m_stMonDataList.Count) && (m_stMonDataList[IsMonListICHIndex].ParamData.szParamName == (string)c1FlexGrid[IsMonListDataListIndex, 0]))
                {
                    // When this grid row is already registered, steps past that entry and any
                    // directly following entries with the same name.
                    for (; IsMonListICHIndex < m_stMonDataList.Count; IsMonListICHIndex++)
                    {
                        // This inner check compares only the name, not the channel.
                        if (m_stMonDataList[IsMonListICHIndex].ParamData.szParamName != (string)c1FlexGrid[IsMonListDataListIndex, 0])
                        {
                            break;
                        }
                    }
                }

                // Stops at the target row, leaving the cursor just after the same-channel entries
                // for the rows above it. Example: list A(ch1), C(ch1), grid rows A, B, C, adding B
                // for ch1: row A moves the cursor to 1, row B stops with C at the cursor, so B is
                // inserted at 1, between A and C.
                if (pair.Value.m_szParamName == (string)c1FlexGrid[IsMonListDataListIndex, 0])
                {
                    break;
                }
            }
            //--- 対象項目追加
            return IsMonListICHIndex;
        }
        /// <summary>
        /// ノードアイテム登録(対象をリストに追加)
        /// </summary>
        /// <param name="targetDataList">対象リスト</param>
        /// <param name="sGRMode">制御モード</param>
        /// <param name="eGR">グループ種類</param>
        private void LocalGetAddCheckParamDataList(ref List<List<Dictionary<int, State.Data>>> targetDataList, Int16 sGRMode, ENUM_GR eGR)
        {
            //--- 制御モードによってStateを変更
            State controlState;
            // Same steps as LocalGetMakeLeftGridDataList: one list per group, its state chosen
            // from that group's control mode.
            GetControlState(sGRMode, out controlState);

            //--- 対象データリスト取得
            if (controlState != null)
            {
                //--- 初期設定データ取得
                //--- 希望パラメータ定義
                List<Dictionary<int, State.Data>> returnChList = new List<Dictionary<int, State.Data>>();
                // Added even when empty, so each call adds exactly one list to targetDataList.
                controlState.GetRegistDefaultDataList(eGR, ref returnChList);
                targetDataList.Add(returnChList);
            }
        }
        /// <summary>
        /// ノードアイテム登録(リストから対象項目を削除)
        /// </summary>
        /// <param name="iCH"></param>
        /// <param name="c1FrexGrid_Add"></param>
        /// <param name="c1FrexGrid_View"></param>
        private void DeleteCheckParam(int iCH, C1.Win.C1FlexGrid.C1FlexGrid c1FrexGrid_Add, C1.Win.C1FlexGrid.C1FlexGrid c1FrexGrid_View)
        {
            //--- チェックされた項目を処理
            for (int GridRowCount = 0; GridRowCount < c1FrexGrid_View.Rows.Count; GridRowCount++)
            {
                // Visits every right-grid row, heading rows too; a heading removes something only
                // if a registered name equals its text.
                C1.Win.C1FlexGrid.CellRange rng = c1FrexGrid_View.GetCellRange(GridRowCount, 1, GridRowCount, 1);
                // Only m_stMonDataList changes during this loop; the grid keeps its rows until
                // UpdateRightGrid rebuilds it, so GridRowCount stays valid after each delete.
                if (C1.Win.C1FlexGrid.CheckEnum.Checked == rng.Checkbox)
                {
                    //--- 対象削除
                    DeleteParam(iCH, c1FrexGrid_Add, c1FrexGrid_View, GridRowCount);
                }
            }
        }
        /// <summary>
        /// ノードアイテム登録(リストから対象項目を削除)
        /// </summary>
        /// <param name="iCH">チャンネル</param>
        /// <param name="c1FrexGrid_Add">選択リスト</param>
        /// <param name="c1FrexGrid_View">モニタリスト</param>
        /// <param name="iRowCount">行番号</param>
        private void DeleteParam(int iCH, C1.Win.C1FlexGrid.C1FlexGrid c1FrexGrid_Add, C1.Win.C1FlexGrid.C1FlexGrid c1FrexGrid_View, int iRowCount)
        {
            // Becomes true after the match; from then on each entry still visited gets iRowIndex
            // equal to its position plus 2.
            bool m_updataFlg = false;
            // Adding refuses a second entry with the same name and iCH, so entries added in this
            // dialog never give two matches here.
            for (int i = 0; i < m_stMonDataList.Count; i++)
            {
                if (m_updataFlg)
                {
                    m_stMonDataList[i].ParamData.iRowIndex = i + 2;
                }
                // Matches on both the name in the right-grid row and iCH; common entries are
                // removed only with iCH 0.
                if ((m_stMonDataList[i].ParamData.szParamName == (string)c1FrexGrid_View[iRowCount, 0]) && (m_stMonDataList[i].iCH == iCH))
                {
                    // The removed entry's row index decides below whether the entry that moves
                    // into its place is renumbered at once.
                    int iRow2 = m_stMonDataList[i].ParamData.iRowIndex;//削除対象の行数格納

                    //--- 対象項目削除
                    m_stMonDataList.Remove(m_stMonDataList[i]);
                    //数がなかった場合終了する
                    if (i >= m_stMonDataList.Count)
                    {
                        // Removing the last entry leaves nothing after it to renumber.
                        break;
                    }
                    //--- グラフエリアがあった場合グラフの＋行数をいれる

                    if (iRow2 != m_Parent.m_c1FlexGrid_MonStatus.Rows.Count)
                    {
                        // The entry that slid into position i gets i + 2 unless the removed one's
                        // iRowIndex equalled the parent status grid's row count. Example: with
                        // four entries, deleting index 1 gives the entry now at 1 the value 3 here
                        // and the one at 2 the value 4 on the next pass. The loop then moves to i
                        // + 1, so the entry now at i is not compared for a match.
                        m_stMonDataList[i].ParamData.iRowIndex = i + 2;//加算項目に－｛グラフエリア＋１｝
                    }
                    m_updataFlg = true;
                }
            }
        }
        /// <summary>
        /// 決定ボタン押下時に行番号をふりなおす("画面表示"を左上から降っているため)
        /// </summary>
        private void MonDataListReNumber()
        {
            // Numbers entries by list position starting at 2, so index 0 gets 2 and index 1 gets
            // 3; this replaces the values set by LocalAddParam and DeleteParam and runs only on
            // OK.
            for (int i = 0; i < m_stMonDataList.Count; i++)
            {
                m_stMonDataList[i].ParamData.iRowIndex = i + 2;
            }
        }
        /// <summary>
        /// 制御モードに応じたStateを生成する
        /// </summary>
        /// <param name="controlMode">制御モード</param>
        /// <param name="controlState">制御モードに応じたState</param>
        internal static void GetControlState(Int16 controlMode, out State controlState)
        {
            // The four normal and ratio modes and any unknown mode give NormalStateTypeFXV; the
            // four HEAT_COOL modes give HeatCoolStateTypeFXV. Every path assigns a new object, so
            // controlState is never null.
            switch (controlMode)
            {
                case (short)MOD_NORMAL.REV_NOR_MODE:
                case (short)MOD_NORMAL.MAN_NOR_MODE:
                case (short)MOD_NORMAL.MAN_RATIO_MODE:
                case (short)MOD_NORMAL.REV_RATIO_MODE:
                    //--- Normal
                    controlState = new NormalStateTypeFXV();
                    break;
                case (short)MOD_NORMAL.HEAT_COOL_PID_MODE:
                case (short)MOD_NORMAL.HEAT_COOL_PIDLC_MODE:
                case (short)MOD_NORMAL.HEAT_COOL_SINGLE_CIRCLE_MODE:
                case (short)MOD_NORMAL.HEAT_COOL_GAINLIMIT_MODE:
                    //--- HeatCool
                    controlState = new HeatCoolStateTypeFXV();
                    break;
                default:
                    //--- Normal
                    controlState = new NormalStateTypeFXV();
                    break;

            }
        }

        /// <summary>
        /// チェック連動
        /// </summary>
        /// <param name="sender">対象グリッド</param>
        /// <param name="e">引数</param>
        private void CheckLink(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //選択位置取得
            C1.Win.C1FlexGrid.CellRange rngSelect, rngLink;

            //選択行及び、選択グループのテキスト格納
            C1.Win.C1FlexGrid.C1FlexGrid g = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            // Text of the row whose checkbox changed; a grid node whose Data equals this text is
            // taken as that row's node.
            string strSelText = (String)g[e.Row, 0];

            foreach (C1.Win.C1FlexGrid.Node n in g.Nodes)
            {
                // Only a matching node with children spreads the state; for a row with no children
                // nothing else changes.
                if ((String)n.Data == strSelText)
                {
                    for (int ch = 0; ch < n.Children; ch++)
                    {
                        rngSelect = g.GetCellRange(e.Row, e.Col, e.Row, e.Col);
                        // Takes the n.Children rows directly below the clicked row, in the same
                        // column, as its children, which assumes the items sit right under their
                        // heading.
                        rngLink = g.GetCellRange(e.Row + 1, e.Col, e.Row + n.Children, e.Col);
                        // Unchecked on the clicked cell clears all those rows; any other state
                        // checks them all.
                        if (C1.Win.C1FlexGrid.CheckEnum.Unchecked == rngSelect.Checkbox)
                        {
                            rngLink.Checkbox = C1.Win.C1FlexGrid.CheckEnum.Unchecked;
                        }
                        else
                        {
                            rngLink.Checkbox = C1.Win.C1FlexGrid.CheckEnum.Checked;
                        }
                    }
                }
            }   
        }
        /// <summary>
        /// ダブルクリック
        /// </summary>
        ///<param name="e">イベント送出オブジェクト</param>
        /// <param name="gridRange">対象グリッド</param>
        private void DoubleClickEvent(object sender, EventArgs e, ref C1.Win.C1FlexGrid.C1FlexGrid gridRange)
        {
            // Toggles column 1 of every selected row: Checked becomes Unchecked, and any other
            // state becomes Checked.
            for (int GridRowCount = 0; GridRowCount < gridRange.Rows.Count; GridRowCount++)
            {
                if (gridRange.Rows[GridRowCount].Selected)
                {
                    C1.Win.C1FlexGrid.CellRange rngSelect = gridRange.GetCellRange(GridRowCount, 1, GridRowCount , 1);
                    if (C1.Win.C1FlexGrid.CheckEnum.Checked == rngSelect.Checkbox)
                    {
                        rngSelect.Checkbox = C1.Win.C1FlexGrid.CheckEnum.Unchecked;
                    }
                    else
                    {
                        rngSelect.Checkbox = C1.Win.C1FlexGrid.CheckEnum.Checked;
                    }

                }
            }
        }
        /// <summary>
        /// 右グリッド更新
        /// </summary>
        private void UpdateRightGrid()
        {
            //右側グリッドを削除
            m_c1FlexGrid_RightTree_Common.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_Common.Rows.Count - 1);
            // Removes every row after the heading row 0; when only that row exists the count is 0
            // and nothing is removed.
            m_c1FlexGrid_RightTree_CH1.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH1.Rows.Count - 1); 
            m_c1FlexGrid_RightTree_CH2.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH2.Rows.Count - 1); 
            m_c1FlexGrid_RightTree_CH3.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH3.Rows.Count - 1); 
            m_c1FlexGrid_RightTree_CH4.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH4.Rows.Count - 1); 
            // Rebuilds all five right grids from m_stMonDataList, so they always show the list and
            // their checks are cleared; left-grid checks are kept.
            MakeRightGrid();
        }
        /// <summary>
        /// 決定ボタン押下
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_OK_Click(object sender, EventArgs e)
        {
            //モニタリストの番号振りなお
            MonDataListReNumber();
            // Renumbering comes before Close so the caller reading GetMonParamDataList sees the
            // new row indexes; the button's DialogResult is OK from InitializeComponent.
            Close();
        }
        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            // Only closes; changes already made to m_stMonDataList stay in the list returned by
            // GetMonParamDataList.
            Close();
        }
        /// <summary>
        /// ツリービュークリック時
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_Param_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Uses the node's Index among its siblings, so both the root and the common child have
            // Index 0 and show the common panel, while children 1 to 4 show CH1 to CH4. The five
            // panels share one location and size, and each case leaves exactly one visible.
            switch (e.Node.Index)
            {
                case 0:     //共通パラメータ表示
                    //パネル初期化
                    m_panel_Common.Visible = true;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = false;
                    break;
                case 1:
                    //パネル初期化
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = true;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = false;
                    break;
                case 2:
                    //パネル初期化
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = true;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = false;
                    break;
                case 3:
                    //パネル初期化
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = true;
                    m_panel_CH4.Visible = false;
                    break;
                case 4:
                    //パネル初期化
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = true;
                    break;
                default:
                    // Any other index leaves the panels as they are.
                    break;
            }

        }
        /// <summary>
        /// モニタ登録画面オープン時
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void MonRegistDlg_Load(object sender, EventArgs e)
        {
            //--- 左側のグリッドをセット
            MakeLeftGrid();

            //--- 右側のグリッドを作成
            MakeRightGrid();

            //--- パネル一覧の初期化
            m_panel_Common.Visible = true;
            // Load builds the left grids from the parent's control modes and the right grids from
            // m_stMonDataList, so SetMonParamDataList must be called before the dialog is shown;
            // the common panel starts visible, matching the first child node.
            m_panel_CH1.Visible = false;
            m_panel_CH2.Visible = false;
            m_panel_CH3.Visible = false;
            m_panel_CH4.Visible = false;

        }
        /// <summary>
        /// ダブルクリック(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_Common_DoubleClick(object sender, EventArgs e)
        {
            // Passes the grid field by ref; sender is this same grid, the only one wired to this
            // handler.
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_LeftTree_Common);
        }
        /// <summary>
        /// ダブルクリック(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_CH1_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_LeftTree_CH1);
        }
        /// <summary>
        /// ダブルクリック(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_CH2_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_LeftTree_CH2);
        }

        /// <summary>
        /// ダブルクリック(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_CH3_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_LeftTree_CH3);
        }

        /// <summary>
        /// ダブルクリック(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_CH4_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_LeftTree_CH4);
        }

        /// <summary>
        /// ダブルクリック(右ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_RightTree_Common_DoubleClick(object sender, EventArgs e)
        {
            // Right grids toggle the same way, and the resulting check state is what
            // DeleteCheckParam reads.
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_RightTree_Common);
        }
        /// <summary>
        /// ダブルクリック(右ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_RightTree_CH1_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_RightTree_CH1);
        }
        /// <summary>
        /// ダブルクリック(右ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_RightTree_CH2_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_RightTree_CH2);
        }

        /// <summary>
        /// ダブルクリック(右ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_RightTree_CH3_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_RightTree_CH3);
        }

        /// <summary>
        /// ダブルクリック(右ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_RightTree_CH4_DoubleClick(object sender, EventArgs e)
        {
            DoubleClickEvent(sender, e, ref m_c1FlexGrid_RightTree_CH4);
        }
        /// <summary>
        /// ビフォアエディット(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_ForCH_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Cancels any edit in column 2, the access text, so it stays as written by the Make
            // methods; edits in other columns are not cancelled here. InitializeComponent wires
            // this handler only to m_c1FlexGrid_LeftTree_CH1.
            int col = e.Col;
            if (col.Equals(2))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// ビフォアエディット(左ツリーグリッド)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_c1FlexGrid_LeftTree_ForCT_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Same rule as the channel variant; InitializeComponent wires this one only to
            // m_c1FlexGrid_LeftTree_Common, so the other grids have no edit guard.
            int col = e.Col;
            if (col.Equals(2))
            {
                e.Cancel = true;
            }

        }
        /// <summary>
        /// 追加ボタン押下時(共通)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Add_Common_Click(object sender, EventArgs e)
        {
            // iCH 0 marks common entries; the list must be changed before UpdateRightGrid, which
            // redraws from it.
            AddCheckParam(0, m_c1FlexGrid_LeftTree_Common, m_c1FlexGrid_RightTree_Common);
            UpdateRightGrid();
        }
        /// <summary>
        /// 削除ボタン押下時(共通)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Delete_Common_Click(object sender, EventArgs e)
        {
            // Deletes the checked common right-grid rows with iCH 0, then redraws; the left-grid
            // checks are left as they are.
            DeleteCheckParam(0, m_c1FlexGrid_LeftTree_Common, m_c1FlexGrid_RightTree_Common);

            UpdateRightGrid();
        }
        /// <summary>
        /// 追加ボタン押下時(CH1)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Add_CH1_Click(object sender, EventArgs e)
        {
            // Channel buttons pass iCH 1 to 4, which LocalAddParam matches against dictionary key
            // iCH minus 1.
            AddCheckParam(1, m_c1FlexGrid_LeftTree_CH1, m_c1FlexGrid_RightTree_CH1);
            UpdateRightGrid();
        }
        /// <summary>
        /// 削除ボタン押下時(CH1)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Delete_CH1_Click(object sender, EventArgs e)
        {
            // Deletes only entries whose iCH is 1 and whose name is checked in the CH1 right grid.
            DeleteCheckParam(1, m_c1FlexGrid_LeftTree_CH1, m_c1FlexGrid_RightTree_CH1);

            UpdateRightGrid();
        }
        /// <summary>
        /// 追加ボタン押下時(CH2)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Add_CH2_Click(object sender, EventArgs e)
        {
            AddCheckParam(2, m_c1FlexGrid_LeftTree_CH2, m_c1FlexGrid_RightTree_CH2);
            // Redraws after every add, even when nothing was checked or every checked row was
            // already registered.
            UpdateRightGrid();
        }
        /// <summary>
        /// 削除ボタン押下時(CH2)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Delete_CH2_Click(object sender, EventArgs e)
        {
            DeleteCheckParam(2, m_c1FlexGrid_LeftTree_CH2, m_c1FlexGrid_RightTree_CH2);

            // Redraws after every delete, even when no right-grid row was checked.
            UpdateRightGrid();
        }
        /// <summary>
        /// 追加ボタン押下時(CH3)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Add_CH3_Click(object sender, EventArgs e)
        {
            AddCheckParam(3, m_c1FlexGrid_LeftTree_CH3, m_c1FlexGrid_RightTree_CH3);
            // Same order as the other channels: list change first, then the full right-grid
            // rebuild.
            UpdateRightGrid();
        }
        /// <summary>
        /// 削除ボタン押下時(CH3)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Delete_CH3_Click(object sender, EventArgs e)
        {
            DeleteCheckParam(3, m_c1FlexGrid_LeftTree_CH3, m_c1FlexGrid_RightTree_CH3);

            // Deletes only entries whose iCH is 3.
            UpdateRightGrid();
        }
        /// <summary>
        /// 追加ボタン押下時(CH4)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Add_CH4_Click(object sender, EventArgs e)
        {
            AddCheckParam(4, m_c1FlexGrid_LeftTree_CH4, m_c1FlexGrid_RightTree_CH4);
            // Adds for channel 4, which matches dictionary key 3 in LocalAddParam.
            UpdateRightGrid();
        }
        /// <summary>
        /// 削除ボタン押下時(CH4)
        /// </summary>
        /// <param name="sender">発行オブジェクト</param>
        /// <param name="e">引数</param>
        private void m_button_Delete_CH4_Click(object sender, EventArgs e)
        {
            DeleteCheckParam(4, m_c1FlexGrid_LeftTree_CH4, m_c1FlexGrid_RightTree_CH4);

            // The rebuild also clears the CH4 right-grid checks that drove this delete.
            UpdateRightGrid();
        }
        private void m_c1FlexGrid_LeftTree_Common_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Every left grid's CellChecked goes to CheckLink, so checking a category heading
            // checks or clears the item rows below it.
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_LeftTree_CH1_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_LeftTree_CH2_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_LeftTree_CH3_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_LeftTree_CH4_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_RightTree_Common_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Right grids link checks the same way, so checking a heading there marks all its
            // items for the next delete.
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_RightTree_CH1_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_RightTree_CH2_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_RightTree_CH3_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

        private void m_c1FlexGrid_RightTree_CH4_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckLink(sender, e);
        }

    }
}
