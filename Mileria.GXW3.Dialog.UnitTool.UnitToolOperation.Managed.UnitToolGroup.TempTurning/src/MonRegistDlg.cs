/*
 * Runs a dialog in which the user picks which temperature-control parameters to monitor, for the
 * common data and for channels 1 to 4. Each of the five panels pairs a left grid of candidate
 * parameters with a right grid of registered ones. The constructor localizes the controls and
 * builds the selector tree. The caller fills the working list with SetMonParamDataList before the
 * dialog is shown. On Load the left grids are built from the state classes chosen by control mode
 * and Q mode, and the right grids from the working list. The Add and Delete buttons edit that list
 * in place and then rebuild every right grid. OK renumbers the list's row indexes, and the caller
 * reads the list back through GetMonParamDataList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// モニタ登録ダイアログ
    /// </summary>
    public partial class MonRegistDlg : Form
    {
        /// <summary>
        /// Used to ask for Q mode, to append tree rows to the grids, and, in Q mode, to look up
        /// U-device addresses.
        /// </summary>
        private TempTurningHandller m_handller;             // ハンドラへのアクセスを決めるハンドル
        /// <summary>
        /// Source of the control mode, the channel value passed to the state classes, the
        /// per-channel unit and minimum-increment lists, and the monitor-status grid whose row
        /// count sets the colors and row indexes of new entries.
        /// </summary>
        private TempTurningDlg m_Parent;                    // モニタダイアログのクラス
        /// <summary>
        /// Supplies every caption, category header and parameter name that this dialog compares.
        /// Because rows are matched by their displayed text, the same table must give the same
        /// strings here and in the state classes.
        /// </summary>
        private StringTable m_stringTable;                  // StringTableオブジェクト

        /// <summary>
        /// The working list of registered parameters, shared by MakeRightGrid, AddCheckParam,
        /// DeleteCheckParam and MonDataListReNumber. The right grids are always rebuilt from it,
        /// never read back from it.
        /// </summary>
        private List<TempTurningDlg.GRID_DATA> m_stMonDataList; // モニタパラメータ格納リスト
        /// <summary>
        /// Counts the parameters added while this dialog is open. It starts at 0 and only
        /// AddCheckParam changes it, by adding one after each add that succeeds. Deletions leave it
        /// alone, so later additions keep moving on through the colors and row indexes.
        /// </summary>
        private int m_AddParamIndex;                            // モニタ登録パラメータ割合せ

        /// <summary>
        /// モニター登録画面の初期化に使用する、親ダイアログと、ハンドラのクラス
        /// </summary>
        /// <param name="tempTurningHandller">ハンドラへのアクセスを決めるハンドル</param>
        /// <param name="ParentDlg">モニタダイアログのクラス</param>
        public MonRegistDlg(ref TempTurningHandller tempTurningHandller, TempTurningDlg ParentDlg)
        {
            // Created first because the font name, the culture check and every caption below come
            // from it.
            this.m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            // Applies the string table's font name to the form before any control exists.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, this.m_stringTable.GetFontName());

            // Only these two cultures get a smaller form font. Every other culture keeps the size
            // that ChangeFontName left.
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                int iFontSize = 8;
                // Rebuilds the Font with only the size changed to 8 points, keeping name, style,
                // charset and vertical flag. This runs before InitializeComponent, so controls
                // created there that set no font of their own inherit it; the designer gives each
                // grid its own 9-point font.
                this.Font = new System.Drawing.Font(this.Font.Name, iFontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // Creates the panels, grids and buttons and wires the designer-side events, including
            // the Load handler that builds the grids.
            InitializeComponent();

            // Runs after InitializeComponent so that it sees the full control collection.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // Removes the placeholder nodes that the designer put in the tree. The localized tree
            // built below replaces them.
            this.m_Param_treeView.Nodes.Clear();

            // 画面説明　画面ウインドウテキストのダイアログ名称取得
            this.Text = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MontableRegist);

            // The five child nodes are created in the order common, CH1, CH2, CH3, CH4. Channel
            // numbers are appended as plain digits after the localized prefix.
            TreeNode tn_Common = new TreeNode(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CommonParam));
            TreeNode tn_CH1 = new TreeNode(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CHparam) + "1");
            TreeNode tn_CH2 = new TreeNode(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CHparam) + "2");
            TreeNode tn_CH3 = new TreeNode(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CHparam) + "3");
            TreeNode tn_CH4 = new TreeNode(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CHparam) + "4");
            // The array order fixes each child's Index (0 = common, 1 to 4 = channels), and
            // m_Param_treeView_AfterSelect switches panels on exactly those indexes.
            TreeNode[] tnArray = { tn_Common, tn_CH1, tn_CH2, tn_CH3, tn_CH4 };

            // A single root node holds the five children. The root's own Index is 0 as well, so
            // selecting it shows the common panel.
            TreeNode mytreenode = new TreeNode(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_DataSelect), tnArray);

            // The left grids get localized captions: column 0 is the display name, column 1 the
            // check box and column 2 the R/W attribute. These replace the captions from the
            // designer's ColumnInfo.
            m_c1FlexGrid_LeftTree_Common.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_DispScreen);
            m_c1FlexGrid_LeftTree_Common.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_LeftTree_Common.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_LeftTree_CH1.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_DispScreen);
            m_c1FlexGrid_LeftTree_CH1.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_LeftTree_CH1.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_LeftTree_CH2.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_DispScreen);
            m_c1FlexGrid_LeftTree_CH2.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_LeftTree_CH2.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_LeftTree_CH3.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_DispScreen);
            m_c1FlexGrid_LeftTree_CH3.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_LeftTree_CH3.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_LeftTree_CH4.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_DispScreen);
            m_c1FlexGrid_LeftTree_CH4.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_LeftTree_CH4.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            // The right grids use a different caption for column 0 than the left grids. Columns 1
            // and 2 carry the same check and R/W captions.
            m_c1FlexGrid_RightTree_Common.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ListScreenMon);
            m_c1FlexGrid_RightTree_Common.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_RightTree_Common.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_RightTree_CH1.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ListScreenMon);
            m_c1FlexGrid_RightTree_CH1.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_RightTree_CH1.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_RightTree_CH2.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ListScreenMon);
            m_c1FlexGrid_RightTree_CH2.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_RightTree_CH2.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_RightTree_CH3.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ListScreenMon);
            m_c1FlexGrid_RightTree_CH3.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_RightTree_CH3.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            m_c1FlexGrid_RightTree_CH4.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ListScreenMon);
            m_c1FlexGrid_RightTree_CH4.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Check);
            m_c1FlexGrid_RightTree_CH4.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);

            // The OK and Cancel buttons keep the DialogResult values set in the designer; only
            // their text is localized here.
            m_button_OK.Text = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_OK);
            m_button_Cancel.Text = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Cancel);

            // The root is added only after its children exist, so the tree shows all five entries
            // from the start.
            this.m_Param_treeView.Nodes.Add(mytreenode);

            // CH1のグリッドをオーナードローに設定
            m_c1FlexGrid_LeftTree_CH1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            m_c1FlexGrid_RightTree_CH1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;


            // Both references must be set before Load, because MakeLeftGrid and AddCheckParam read
            // them.
            this.m_Parent = ParentDlg;
            this.m_handller = tempTurningHandller;

            // Created empty here. SetMonParamDataList has to be called after construction and
            // before the dialog is shown, because MakeRightGrid reads this list during Load.
            this.m_stMonDataList = new List<TempTurningDlg.GRID_DATA>();

            // The designer wires the BeforeEdit handlers only for the common and CH1 left grids.
            // These lines give CH2 to CH4 the same handler, so no left grid lets the R/W column be
            // edited.
            this.m_c1FlexGrid_LeftTree_CH2.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_LeftTree_CH3.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_LeftTree_CH4.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);

            // The right grids get the same column-2 edit block, so the R/W text that MakeRightGrid
            // writes cannot be edited either.
            this.m_c1FlexGrid_RightTree_Common.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_RightTree_CH1.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_RightTree_CH2.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_RightTree_CH3.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_RightTree_CH4.BeforeEdit += new RowColEventHandler(m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
        }

        /// <summary>
        /// 右ツリーのGridへのデータセット
        /// </summary>
        /// <param name="stMonDataList">モニタパラメータ格納リスト</param>
        public void SetMonParamDataList(List<TempTurningDlg.GRID_DATA> stMonDataList)
        {
            // Appends one entry per source item and never clears the list first, so a second call
            // adds to whatever is already registered. An empty source list leaves the list
            // unchanged.
            for (int i = 0; i < stMonDataList.Count; i++)
            {
                // A fresh GRID_DATA receives only iCH and ParamData from the source item. Any
                // other member keeps its default.
                TempTurningDlg.GRID_DATA stMonData = new TempTurningDlg.GRID_DATA();
                stMonData.iCH = stMonDataList[i].iCH;
                stMonData.ParamData = stMonDataList[i].ParamData;
                m_stMonDataList.Add(stMonData);
            }
        }

        /// <summary>
        /// 登録可能データ格納リストの取得
        /// </summary>
        public List<TempTurningDlg.GRID_DATA> GetMonParamDataList()
        {
            // Returns the dialog's own list object, not a copy. It reflects every Add and Delete
            // made while the dialog was open, and OK additionally renumbers each entry's
            // iRowIndex.
            return this.m_stMonDataList;
        }

        /// <summary>
        /// 左ツリーのGridを作る
        /// </summary>
        private void MakeLeftGrid()
        {
            // Filled by one state class's GetRegistDefaultDataList. Each dictionary maps a
            // zero-based channel index to one parameter definition.
            List<Dictionary<int, State.Data>> StateData = new List<Dictionary<int, State.Data>>();

            // Q mode and the other mode use parallel families of state classes (the _Q suffix).
            // The control mode picks one class within the chosen family.
            if (false == m_handller.GetIsQMode())
            {
                // The control mode comes from the parent dialog and is compared with the handler's
                // control-type enum cast to short.
                switch (m_Parent.m_controlMode)
                {
                    // Each state class is built with the parent's m_iCH and fills StateData by
                    // reference. MakeLeftGrid, and AddCheckParam below, repeat the same selection,
                    // so the candidates shown and the definitions looked up always come from the
                    // same class.
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        // 通常モード
                        NormalState normalState = new NormalState(m_Parent.m_iCH);
                        normalState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        // ２ｐ モード
                        HeatCoolState heatCoolState = new HeatCoolState(m_Parent.m_iCH);
                        heatCoolState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        // ２ＰＥｘ モード
                        HeatCoolExState heatCoolExState = new HeatCoolExState(m_Parent.m_iCH);
                        heatCoolExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        // ミキシングモード
                        MixtureState mixtureState = new MixtureState(m_Parent.m_iCH);
                        mixtureState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        // ミキシングＥｘ モード
                        MixtureExState mixtureExState = new MixtureExState(m_Parent.m_iCH);
                        mixtureExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        // ポジションモード
                        PositionState positionState = new PositionState(m_Parent.m_iCH);
                        positionState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        // ポジションＥｘ モード
                        PositionExState positionExState = new PositionExState(m_Parent.m_iCH);
                        positionExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    // A control mode with no case leaves StateData empty. The left grids then keep
                    // only their caption row and get no check boxes.
                    default:
                        break;
                }
            }
            else // m_handller.GetIsQMode() == true
            {
                // The Q branch has no default case, so an unknown mode likewise leaves StateData
                // empty.
                switch (m_Parent.m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        // 通常モード
                        NormalState_Q normalState = new NormalState_Q(m_Parent.m_iCH);
                        normalState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        // ２ｐ モード
                        HeatCoolState_Q heatCoolState = new HeatCoolState_Q(m_Parent.m_iCH);
                        heatCoolState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        // ２ＰＥｘ モード
                        HeatCoolExState_Q heatCoolExState = new HeatCoolExState_Q(m_Parent.m_iCH);
                        heatCoolExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        // ミキシングモード
                        MixtureState_Q mixtureState = new MixtureState_Q(m_Parent.m_iCH);
                        mixtureState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        // ミキシングＥｘ モード
                        MixtureExState_Q mixtureExState = new MixtureExState_Q(m_Parent.m_iCH);
                        mixtureExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        // ポジションモード
                        PositionState_Q positionState = new PositionState_Q(m_Parent.m_iCH);
                        positionState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        // ポジションＥｘ モード
                        PositionExState_Q positionExState = new PositionExState_Q(m_Parent.m_iCH);
                        positionExState.GetRegistDefaultDataList(ref StateData);
                        break;
                }
            }

            {
                // Reassigned for every parameter to the grid that will receive its rows, either
                // the common grid or one channel's grid.
                C1FlexGrid Get_c1FlexGrid_Left = null;

                // Skips the whole build when no state class produced data.
                if (0 < StateData.Count)
                {
                    for (int i = 0; i < StateData.Count; i++)
                    {
                        // The dictionary key is the zero-based channel index. Iteration order
                        // decides the row order, and therefore which category header each
                        // parameter ends up under.
                        foreach (KeyValuePair<int, State.Data> data in StateData[i])
                        {
                            // 共通データ設定
                            if (ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE == data.Value.commflg)
                            {
                                bool isExist = false;
                                // The grid is found by its Name string through the panel's
                                // Controls collection. Renaming the designer control would break
                                // this lookup.
                                Get_c1FlexGrid_Left = (C1FlexGrid)m_panel_Common.Controls["m_c1FlexGrid_LeftTree_Common"];

                                // 同一内容が無いか確認。
                                for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                {
                                    // Header rows are recognised only by their visible text. The
                                    // scan covers all rows except the last, and the caption row 0
                                    // never matches a category name.
                                    if ((string)Get_c1FlexGrid_Left[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_InputSignalCount))
                                    {
                                        isExist = true;
                                        break;
                                    }
                                }

                                if (isExist == false)
                                {
                                    // Level 0 makes a category header row. For common data the
                                    // input-signal header is ensured first, before the item's own
                                    // category header.
                                    m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_InputSignalCount), 0);
                                }

                            }
                            else  // ( ENUM_COMMFLG.COMMFLG_CH == data.Value.commflg )
                            {
                                // Maps the zero-based key to the one-based control names. For
                                // example, key 2 selects m_panel_CH3 and its grid
                                // m_c1FlexGrid_LeftTree_CH3. Only the panel and grid named CH1 to
                                // CH4 exist, so the keys must be 0 to 3.
                                Get_c1FlexGrid_Left = (C1FlexGrid)this.Controls["m_panel_CH" + (data.Key + 1).ToString()].Controls["m_c1FlexGrid_LeftTree_CH" + (data.Key + 1).ToString()];
                            }

                            // カテゴリー設定
                            switch (data.Value.category)
                            {
                                // Every category case follows the same pattern: look for a header
                                // row with the category's localized text, and add it at level 0
                                // only if it is absent, so each grid shows each header at most
                                // once.
                                case ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM:
                                    {
                                        bool isExist = false;

                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            // Two categories whose localized text is the same
                                            // would share a single header row, because the text is
                                            // the only key.
                                            if ((string)Get_c1FlexGrid_Left[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ControlParam))
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ControlParam), 0);
                                        }
                                        break;
                                    }
                                // The input-signal category reuses the same header text as the one
                                // ensured for common data, so for common items this case normally
                                // finds the header already present.
                                case ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL:
                                    {
                                        bool isExist = false;

                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if ((string)Get_c1FlexGrid_Left[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_InputSignalCount))
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_InputSignalCount), 0);
                                        }
                                        break;
                                    }
                                // Limiter, alarm, loop direction, rising temperature, simultaneous
                                // rising, auto-tuning, disturbance suppression and overshoot each
                                // map to their own header text, in the same way.
                                case ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Limiter) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Limiter), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_ALARM:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Alarm) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Alarm), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ForwardOreverseDirection) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ForwardOreverseDirection), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTemp) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTemp), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTempSimOper) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTempSimOper), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_AutoTurning) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_AutoTurning), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_YourDataSuppression) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_YourDataSuppression), 0);
                                        }
                                        break;
                                    }
                                case ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT:
                                    {
                                        bool isExist = false;
                                        // 同一内容が無いか確認。
                                        for (int j = 0; j < (Get_c1FlexGrid_Left.Rows.Count - 1); j++)
                                        {
                                            if (m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_OvershootPrevention) == (string)Get_c1FlexGrid_Left[j, 0])
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }

                                        if (isExist == false)
                                        {
                                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_OvershootPrevention), 0);
                                        }
                                        break;
                                    }
                                // Categories without a case get no header; the parameter row is
                                // just appended below whatever header row precedes it.
                                default:
                                    break;
                            }

                            // 名称格納
                            m_handller.GridAddNodeItem(Get_c1FlexGrid_Left, data.Value.szParamName, 1);

                            // データ属性格納
                            switch (data.Value.access)
                            {
                                // The R/W text goes to column 2 of the last row, so this relies on
                                // GridAddNodeItem having just appended the name row at the bottom.
                                // An access value without a case leaves column 2 empty.
                                case ENUM_DATA_ACCESS.DATA_ACCESS_R:
                                    // 属性を\R\に格納
                                    Get_c1FlexGrid_Left[(Get_c1FlexGrid_Left.Rows.Count - 1), 2] = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ReadOnly);
                                    break;
                                case ENUM_DATA_ACCESS.DATA_ACCESS_W:
                                    // 属性を\W\に格納
                                    Get_c1FlexGrid_Left[(Get_c1FlexGrid_Left.Rows.Count - 1), 2] = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_WriteOnly);
                                    break;
                                case ENUM_DATA_ACCESS.DATA_ACCESS_RW:
                                    // 属性を\RW\に格納
                                    Get_c1FlexGrid_Left[(Get_c1FlexGrid_Left.Rows.Count - 1), 2] = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);
                                    break;

                            }
                        }
                    }
                }
            }


            // チェック列の画像位置設定
            m_c1FlexGrid_LeftTree_Common.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            // Centers the check-box image in column 1 of each left grid.
            m_c1FlexGrid_LeftTree_CH1.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            m_c1FlexGrid_LeftTree_CH2.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            m_c1FlexGrid_LeftTree_CH3.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            m_c1FlexGrid_LeftTree_CH4.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;


            // Each range covers column 1 from row 1 to the last row, skipping the caption row 0.
            // For a grid with 6 rows, that is rows 1 to 5.
            CellRange myCellRange_Common = m_c1FlexGrid_LeftTree_Common.GetCellRange(1, 1, m_c1FlexGrid_LeftTree_Common.Rows.Count - 1, 1);
            CellRange myCellRange_CH1 = m_c1FlexGrid_LeftTree_CH1.GetCellRange(1, 1, m_c1FlexGrid_LeftTree_CH1.Rows.Count - 1, 1);
            CellRange myCellRange_CH2 = m_c1FlexGrid_LeftTree_CH2.GetCellRange(1, 1, m_c1FlexGrid_LeftTree_CH2.Rows.Count - 1, 1);
            CellRange myCellRange_CH3 = m_c1FlexGrid_LeftTree_CH3.GetCellRange(1, 1, m_c1FlexGrid_LeftTree_CH3.Rows.Count - 1, 1);
            CellRange myCellRange_CH4 = m_c1FlexGrid_LeftTree_CH4.GetCellRange(1, 1, m_c1FlexGrid_LeftTree_CH4.Rows.Count - 1, 1);

            // The check box is applied only when the grid has at least one data row. With only the
            // caption row the range would run from row 1 to row 0.
            if (1 < m_c1FlexGrid_LeftTree_Common.Rows.Count)
            {
                // Setting Unchecked both shows a check box on every data row, headers included,
                // and clears it.
                myCellRange_Common.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_LeftTree_CH1.Rows.Count)
            {
                myCellRange_CH1.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_LeftTree_CH2.Rows.Count)
            {
                myCellRange_CH2.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_LeftTree_CH3.Rows.Count)
            {
                myCellRange_CH3.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_LeftTree_CH4.Rows.Count)
            {
                myCellRange_CH4.Checkbox = CheckEnum.Unchecked;
            }
        }

        /// <summary>
        /// 右ツリーのGridを作る
        /// </summary>
        private void MakeRightGrid()
        {
            List<Dictionary<int, State.Data>> StateData = new List<Dictionary<int, State.Data>>();

            // The right grids are rebuilt entirely from the working list, so the list order fixes
            // the row order.
            foreach (TempTurningDlg.GRID_DATA data in m_stMonDataList)
            {
                C1FlexGrid Get_c1FlexGrid_Right = null;
                // Starts from the stored category. Only the control-order category is remapped
                // below.
                ENUM_PARAM_GROUP RightGroup = data.ParamData.Param_Category;

                if (data.ParamData.CHCommflg == ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE)
                {
                    // Entries flagged as common go to the common right grid, whatever their iCH.
                    Get_c1FlexGrid_Right = (C1FlexGrid)m_panel_Common.Controls["m_c1FlexGrid_RightTree_Common"];
                }
                else
                {
                    // On this side iCH is already one-based, so iCH 2 selects m_panel_CH2. Only
                    // iCH 1 to 4 name an existing panel.
                    Get_c1FlexGrid_Right = (C1FlexGrid)this.Controls["m_panel_CH" + data.iCH.ToString()].Controls["m_c1FlexGrid_RightTree_CH" + data.iCH.ToString()];
                }


                // Control-order entries are shown under other headers. The checks that follow run
                // in sequence, so the last one that matches wins.
                if (ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER == RightGroup)
                {
                    // 共通の制御指令ー＞入力信号
                    if (data.ParamData.CHCommflg == ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE)
                    {
                        // A common control-order entry defaults to the input-signal header.
                        RightGroup = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                    }

                    // IndexOf looks for the localized text anywhere in the parameter name. -1
                    // means not found, so any name containing one of these three texts moves to
                    // input signal.
                    if (-1 != data.ParamData.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ContOrde_UsingPermission))
                        || -1 != data.ParamData.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ContOrde_Operation))
                        || -1 != data.ParamData.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ContOrde_AllStopState))
                        )
                    {
                        // 制御指令ー＞入力信号
                        RightGroup = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                    }

                    // A name containing the suppression text overrides the input-signal choice
                    // above.
                    if (-1 != data.ParamData.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_YourDataSuppression)))
                    {
                        // 制御指令ー＞抑制
                        RightGroup = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                    }

                    // 名称種別を過電流かAD異常かを確認
                    if (-1 != data.ParamData.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_OverCurrentClear)) ||
                        -1 != data.ParamData.szParamName.IndexOf(m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ADAbnormalClear)))
                    {
                        // 制御指令ー＞制御パラメータ　に修正
                        RightGroup = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                    }

                }
                // The same header-once pattern as on the left side, applied to the right grid
                // chosen for this entry.
                switch (RightGroup)
                {
                    case ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM:
                        {
                            bool isExist = false;

                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ControlParam))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ControlParam), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_InputSignalCount))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_InputSignalCount), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Limiter))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Limiter), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_ALARM:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Alarm))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_Alarm), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ForwardOreverseDirection))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_ForwardOreverseDirection), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTemp))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTemp), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTempSimOper))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_RisingTempSimOper), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_AutoTurning))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_AutoTurning), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_YourDataSuppression))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_YourDataSuppression), 0);
                            }
                            break;
                        }
                    case ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT:
                        {
                            bool isExist = false;
                            // 同一内容が無いか確認。
                            for (int j = 0; j < (Get_c1FlexGrid_Right.Rows.Count - 1); j++)
                            {
                                if ((string)Get_c1FlexGrid_Right[j, 0] == m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_OvershootPrevention))
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (isExist == false)
                            {
                                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, m_stringTable.GetString(GXW3StringID.TEMPTURNING_CATEGORY_OvershootPrevention), 0);
                            }
                            break;
                        }
                    // A control-order entry that no rule remapped, or any category without a case,
                    // gets no header; its row then falls under the preceding header.
                    default:
                        break;
                }

                // 名称格納
                m_handller.GridAddNodeItem(Get_c1FlexGrid_Right, data.ParamData.szParamName, 1);

                // データ属性格納
                switch (data.ParamData.Data_Access)
                {
                    // Column 2 of the row just appended gets the localized R, W or R/W text. Any
                    // other access value leaves it blank.
                    case ENUM_DATA_ACCESS.DATA_ACCESS_R:
                        // 属性を\R\に格納
                        Get_c1FlexGrid_Right[(Get_c1FlexGrid_Right.Rows.Count - 1), 2] = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_ReadOnly);
                        break;
                    case ENUM_DATA_ACCESS.DATA_ACCESS_W:
                        // 属性を\W\に格納
                        Get_c1FlexGrid_Right[(Get_c1FlexGrid_Right.Rows.Count - 1), 2] = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_WriteOnly);
                        break;
                    case ENUM_DATA_ACCESS.DATA_ACCESS_RW:
                        // 属性を\RW\に格納
                        Get_c1FlexGrid_Right[(Get_c1FlexGrid_Right.Rows.Count - 1), 2] = m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_R_Write);
                        break;
                }
            }

            // チェック列の画像位置設定
            m_c1FlexGrid_RightTree_Common.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            // Centers the check-box image in column 1 of each right grid.
            m_c1FlexGrid_RightTree_CH1.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            m_c1FlexGrid_RightTree_CH2.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            m_c1FlexGrid_RightTree_CH3.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;
            m_c1FlexGrid_RightTree_CH4.Cols[1].ImageAlign = ImageAlignEnum.CenterCenter;

            // Covers column 1 from row 1 to the last row of each right grid, excluding the caption
            // row.
            CellRange myCellRange_Common = m_c1FlexGrid_RightTree_Common.GetCellRange(1, 1, m_c1FlexGrid_RightTree_Common.Rows.Count - 1, 1);
            CellRange myCellRange_CH1 = m_c1FlexGrid_RightTree_CH1.GetCellRange(1, 1, m_c1FlexGrid_RightTree_CH1.Rows.Count - 1, 1);
            CellRange myCellRange_CH2 = m_c1FlexGrid_RightTree_CH2.GetCellRange(1, 1, m_c1FlexGrid_RightTree_CH2.Rows.Count - 1, 1);
            CellRange myCellRange_CH3 = m_c1FlexGrid_RightTree_CH3.GetCellRange(1, 1, m_c1FlexGrid_RightTree_CH3.Rows.Count - 1, 1);
            CellRange myCellRange_CH4 = m_c1FlexGrid_RightTree_CH4.GetCellRange(1, 1, m_c1FlexGrid_RightTree_CH4.Rows.Count - 1, 1);

            // UpdateRightGrid leaves only the caption row, so a channel with no registered entries
            // keeps Rows.Count 1 and gets no check boxes.
            if (1 < m_c1FlexGrid_RightTree_Common.Rows.Count)
            {
                myCellRange_Common.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_RightTree_CH1.Rows.Count)
            {
                myCellRange_CH1.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_RightTree_CH2.Rows.Count)
            {
                myCellRange_CH2.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_RightTree_CH3.Rows.Count)
            {
                myCellRange_CH3.Checkbox = CheckEnum.Unchecked;
            }
            if (1 < m_c1FlexGrid_RightTree_CH4.Rows.Count)
            {
                myCellRange_CH4.Checkbox = CheckEnum.Unchecked;
            }
        }

        /// <summary>
        /// 左Gridにチェックが入っているパラメータを右Gridへと追加
        /// </summary>
        /// <param name="iCH">制御ＣＨ</param>
        /// <param name="c1FrexGrid_Add">参照元Grid</param>
        /// <param name="c1FrexGrid_View">影響を受けるGrid</param>
        private void AddCheckParam(int iCH, C1FlexGrid c1FrexGrid_Add, C1FlexGrid c1FrexGrid_View)
        {
            // Reused for each scanned row of the source grid; only the check box in column 1 is
            // read from it.
            CellRange myCellRange;
            // Rebuilt with the same state-class selection as MakeLeftGrid, so every checked name
            // can be resolved back to its full definition.
            List<Dictionary<int, State.Data>> StateData = new List<Dictionary<int, State.Data>>();

            if (false == m_handller.GetIsQMode())
            {
                switch (m_Parent.m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        // 通常モード
                        NormalState normalState = new NormalState(m_Parent.m_iCH);
                        normalState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        // ２ｐ モード
                        HeatCoolState heatCoolState = new HeatCoolState(m_Parent.m_iCH);
                        heatCoolState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        // ２ＰＥｘ モード
                        HeatCoolExState heatCoolExState = new HeatCoolExState(m_Parent.m_iCH);
                        heatCoolExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        // ミキシングモード
                        MixtureState mixtureState = new MixtureState(m_Parent.m_iCH);
                        mixtureState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        // ミキシングＥｘ モード
                        MixtureExState mixtureExState = new MixtureExState(m_Parent.m_iCH);
                        mixtureExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        // ポジションモード
                        PositionState positionState = new PositionState(m_Parent.m_iCH);
                        positionState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        // ポジションＥｘ モード
                        PositionExState positionExState = new PositionExState(m_Parent.m_iCH);
                        positionExState.GetRegistDefaultDataList(ref StateData);
                        break;
                }
            }
            else // m_handller.GetIsQMode() == true
            {
                switch (m_Parent.m_controlMode)
                {
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_NORMAL:
                        // 通常モード
                        NormalState_Q normalState = new NormalState_Q(m_Parent.m_iCH);
                        normalState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL:
                        // ２ｐ モード
                        HeatCoolState_Q heatCoolState = new HeatCoolState_Q(m_Parent.m_iCH);
                        heatCoolState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX:
                        // ２ＰＥｘ モード
                        HeatCoolExState_Q heatCoolExState = new HeatCoolExState_Q(m_Parent.m_iCH);
                        heatCoolExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX:
                        // ミキシングモード
                        MixtureState_Q mixtureState = new MixtureState_Q(m_Parent.m_iCH);
                        mixtureState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX_EX:
                        // ミキシングＥｘ モード
                        MixtureExState_Q mixtureExState = new MixtureExState_Q(m_Parent.m_iCH);
                        mixtureExState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION:
                        // ポジションモード
                        PositionState_Q positionState = new PositionState_Q(m_Parent.m_iCH);
                        positionState.GetRegistDefaultDataList(ref StateData);
                        break;
                    case (short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_POSITION_EX:
                        // ポジションＥｘ モード
                        PositionExState_Q positionExState = new PositionExState_Q(m_Parent.m_iCH);
                        positionExState.GetRegistDefaultDataList(ref StateData);
                        break;
                }
            }

            // Scans every row of the source grid, including row 0 and the category headers. Those
            // rows add nothing unless their text equals a parameter name in StateData.
            for (int i = 0; i < c1FrexGrid_Add.Rows.Count; i++)
            {
                // A single-cell range at column 1 of row i.
                myCellRange = c1FrexGrid_Add.GetCellRange(i, 1, i, 1);

                // Only rows whose box is Checked are added. Unchecked rows are ignored.
                if (CheckEnum.Checked == myCellRange.Checkbox)
                {
                    bool isExist = false;

                    // すでに登録済かのチェック
                    foreach (TempTurningDlg.GRID_DATA data in m_stMonDataList)
                    {
                        // A name already registered for the same iCH is skipped. The same name on
                        // another channel is allowed, so each channel can register its own copy.
                        if (data.ParamData.szParamName == (string)c1FrexGrid_Add[i, 0] && data.iCH == iCH)
                        {
                            isExist = true;
                            break;
                        }
                    }

                    // New entries are built only for names that are not yet registered.
                    if (isExist == false)
                    {
                        // 比較Switchが外ループかつ、部分一致対策にここにフラグを設置
                        bool isSuccess = false;

                        // データ一致検索
                        for (int i_cnt = 0; i_cnt < StateData.Count; ++i_cnt)
                        {
                            // Stops scanning further dictionaries once a definition has been used,
                            // so one checked row adds at most one entry.
                            if (isSuccess == true) break;

                            foreach (KeyValuePair<int, State.Data> data in StateData[i_cnt])
                            {
                                // For a channel button, only definitions whose key equals iCH
                                // minus 1 match; CH3 accepts key 2. For the common button (iCH 0)
                                // any key matches, so the first definition found with that name is
                                // used.
                                if ((iCH == 0 || (iCH - 1) == data.Key) && data.Value.szParamName == (string)c1FrexGrid_Add[i, 0])
                                {
                                    // グリッドデータ生成
                                    TempTurningDlg.GRID_DATA gridData = new TempTurningDlg.GRID_DATA();

                                    // ＣＨ指定確認
                                    gridData.iCH = iCH;

                                    // 制御ＣＨが通信かどうかの確認結果を格納
                                    gridData.ParamData.CHCommflg = data.Value.commflg;

                                    // ステートマシンのパラメータ分類名
                                    gridData.ParamData.Param_Category = data.Value.category;

                                    // パラメータ名称格納
                                    gridData.ParamData.szParamName = data.Value.szParamName;

                                    // グラフ種別格納
                                    gridData.ParamData.chart_Type = data.Value.chart_Type;

                                    // データ種別格納
                                    gridData.ParamData.Data_Type = data.Value.data_Type;

                                    // デバイス種別格納
                                    gridData.ParamData.DeviceType = data.Value.deviceType;

                                    // 描画方法格納
                                    gridData.ParamData.ProtWay = data.Value.protWay;

                                    // グラフ表示可能格納
                                    // 初期値をtrueに切り替え
                                    gridData.ParamData.Dispgraph = true;
                                    // Names in this list are registered with Dispgraph false;
                                    // every other name keeps true. The Q list also contains the
                                    // coolant temperature rate, which the list for the other mode
                                    // does not.
                                    if (true == m_handller.GetIsQMode())
                                    {
                                        // Qモードの場合
                                        if (data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterCurrent)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_PowerProvidingRate)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterDC)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterBreakingSettingTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterBreakingJudge)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MVInitValue)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV1_Init)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV2_Init)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV1_Open)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV2_Open)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV1_Close)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV2_Close)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_OverrunSetTempChange)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_AutoTurning_WorkingTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_NonAutoTurning_OpeTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Work_Cooling_NonAutoTurning_OpeTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTempRate)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTempDrop_Approach)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTempDrop)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_TempRateLimitOn_Off)
                                            )
                                        {
                                            // Turned off only when the name equals one of the
                                            // listed texts exactly.
                                            gridData.ParamData.Dispgraph = false;
                                        }
                                    }
                                    else
                                    {
                                        // Qモード以外の場合
                                        if (data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterCurrent)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_PowerProvidingRate)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterDC)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterBreakingSettingTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_HeaterBreakingJudge)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MVInitValue)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV1_Init)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV2_Init)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV1_Open)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV2_Open)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV1_Close)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_MV2_Close)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_OverrunSetTempChange)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_AutoTurning_WorkingTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_NonAutoTurning_OpeTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_Work_Cooling_NonAutoTurning_OpeTemp)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTempDrop_Approach)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_CoolantTempDrop)
                                            || data.Value.szParamName == m_stringTable.GetString(GXW3StringID.TEMPTURNING_TEXT_TempRateLimitOn_Off)
                                            )
                                        {
                                            // Same rule for the other mode's list.
                                            gridData.ParamData.Dispgraph = false;
                                        }

                                    }

                                    // デバイス種別による分岐
                                    if (false == m_handller.GetIsQMode())
                                    {
                                        // 非Ｑモード
                                        switch (gridData.ParamData.DeviceType)
                                        {
                                            // For X and Y devices the channel key is added to the
                                            // base address: base 16 with key 2 gives 18.
                                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                                // Ｘ（RIO)の場合
                                                gridData.ParamData.dAddress = data.Value.dAddress + data.Key;
                                                break;
                                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                                // Ｙ（RIO)の場合
                                                gridData.ParamData.dAddress = data.Value.dAddress + data.Key;
                                                break;
                                            // For U devices each channel is 200 apart: base 100
                                            // with iCH 3 gives 100 + 2*200 = 500. Device types
                                            // without a case keep the dAddress that the new
                                            // GRID_DATA started with.
                                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                                // Ｕ（XYデータ）かDP1-U,2-U,3-U,4-U（U）
                                                gridData.ParamData.dAddress = data.Value.dAddress + ((iCH - 1) * 200);
                                                // Word-with-separate-bit data keeps the base address
                                                // with no per-channel offset.
                                                if (data.Value.data_Type == ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT)
                                                {
                                                    // コンパイル時のアドレス設定がCH数分以上あった場合アドレスが変わっているようなので固定
                                                    gridData.ParamData.dAddress = data.Value.dAddress;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Ｑモード
                                        switch (gridData.ParamData.DeviceType)
                                        {
                                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X:
                                                // Ｘ（RIO)の場合
                                                gridData.ParamData.dAddress = data.Value.dAddress + data.Key;
                                                break;
                                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y:
                                                // Ｙ（RIO)の場合
                                                gridData.ParamData.dAddress = data.Value.dAddress + data.Key;
                                                break;
                                            case TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U:
                                                // Ｕ（XYデータ）かＱＵ（Ｕ）
                                                gridData.ParamData.dAddress = m_handller.GetParamAddressQ(data.Value.szVariableName, (iCH - 1));
                                                break;
                                        }
                                    }

                                    // データ単位設定
                                    int Check_iCH = iCH - 1;
                                    // Turns the one-based channel into an index, clamped at 0, so
                                    // common entries (iCH 0) use the CH1 entry of the parent's
                                    // lists.
                                    if (0 > Check_iCH)
                                    {
                                        Check_iCH = 0;
                                    }

                                    if (ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE == data.Value.engUnit)
                                    {
                                        // The unit is taken from the parent's per-channel list
                                        // only when the definition defers to the input range.
                                        // Otherwise the definition's own unit is used.
                                        gridData.ParamData.Data_EngUnit = m_Parent.m_engUnit_CHList[Check_iCH];
                                    }
                                    else
                                    {
                                        gridData.ParamData.Data_EngUnit = data.Value.engUnit;
                                    }

                                    // 最小単位取得
                                    if (ENUM_MIN_INC.MIN_INC_INPUTRANGE == data.Value.minInc)
                                    {
                                        // The minimum increment follows the same rule as the unit,
                                        // using the same clamped index.
                                        gridData.ParamData.Data_MinInc = m_Parent.m_minInc_CHList[Check_iCH];
                                    }
                                    else
                                    {
                                        gridData.ParamData.Data_MinInc = data.Value.minInc;
                                    }

                                    // データのアクセス格納
                                    gridData.ParamData.Data_Access = data.Value.access;

                                    // コンボボックスの説明を格納
                                    gridData.ParamData.Dictionary_ComboVal = data.Value.Dictionary_ComboVal;

                                    // モニタのカラーコード格納
                                    if (((C1FlexGrid)m_Parent.m_c1FlexGrid_MonStatus).Rows.Count - 1 + m_AddParamIndex > 8)
                                    {
                                        // 割り算
                                        int Surplus = 0;
                                        // The color number is n = parent monitor-grid row count -
                                        // 1 + m_AddParamIndex. Above 8 it wraps with n mod 8: with
                                        // 10 rows and 2 earlier adds, n = 11, remainder 3, light
                                        // green.
                                        System.Math.DivRem(((C1FlexGrid)m_Parent.m_c1FlexGrid_MonStatus).Rows.Count - 1 + m_AddParamIndex, 8, out Surplus);
                                        switch (Surplus)
                                        {
                                            // Remainders 1 to 7 give the first seven colors in
                                            // order.
                                            case 1:// 青
                                                gridData.ParamData.monitorColor = Color.Blue;
                                                break;
                                            case 2:// 赤
                                                gridData.ParamData.monitorColor = Color.Red;
                                                break;
                                            case 3:// ライトグリーン
                                                gridData.ParamData.monitorColor = Color.LightGreen;
                                                break;
                                            case 4:// オレンジ
                                                gridData.ParamData.monitorColor = Color.Orange;
                                                break;
                                            case 5:// 黄色
                                                gridData.ParamData.monitorColor = Color.Yellow;
                                                break;
                                            case 6:// ピンク
                                                gridData.ParamData.monitorColor = Color.Pink;
                                                break;
                                            case 7:// 水色
                                                gridData.ParamData.monitorColor = Color.LightBlue;
                                                break;
                                            // A remainder of 0 (n = 16, 24, and so on) is the
                                            // eighth color, so the wrapped cycle matches the
                                            // unwrapped one.
                                            case 0:// 紫色
                                                gridData.ParamData.monitorColor = Color.Purple;
                                                break;

                                        }
                                    }
                                    else
                                    {
                                        // ８色まで
                                        switch (((C1FlexGrid)m_Parent.m_c1FlexGrid_MonStatus).Rows.Count - 1 + m_AddParamIndex)
                                        {
                                            // For n from 1 to 8 the number picks the color
                                            // directly: a parent grid with 3 rows and no earlier
                                            // adds gives n = 2, red. For n 0 or below no case
                                            // matches and monitorColor is left unset.
                                            case 1:// 青
                                                gridData.ParamData.monitorColor = Color.Blue;
                                                break;
                                            case 2:// 赤
                                                gridData.ParamData.monitorColor = Color.Red;
                                                break;
                                            case 3:// ライトグリーン
                                                gridData.ParamData.monitorColor = Color.LightGreen;
                                                break;
                                            case 4:// オレンジ
                                                gridData.ParamData.monitorColor = Color.Orange;
                                                break;
                                            case 5:// 黄色
                                                gridData.ParamData.monitorColor = Color.Yellow;
                                                break;
                                            case 6:// ピンク
                                                gridData.ParamData.monitorColor = Color.Pink;
                                                break;
                                            case 7:// 水色
                                                gridData.ParamData.monitorColor = Color.LightBlue;
                                                break;
                                            case 8:// 紫色
                                                gridData.ParamData.monitorColor = Color.Purple;
                                                break;
                                        }
                                    }

                                    // Provisional row: the parent's row count plus the adds so
                                    // far. OK's MonDataListReNumber later replaces this with the
                                    // list position plus 2.
                                    gridData.ParamData.iRowIndex = ((C1FlexGrid)m_Parent.m_c1FlexGrid_MonStatus).Rows.Count + m_AddParamIndex;
                                    gridData.ParamData.iColIndex = 2;

                                    // 検索
                                    int j = 0;
                                    // j walks the working list and is never reset, so together
                                    // with k the two indexes make one ordered pass that finds
                                    // where the new entry goes.
                                    int k;

                                    // 左ツリーと右ツリーのパラメータを合わせるため、左ツリーで出現した順に、右ツリーにデータを格納するようループをかける。
                                    for (k = 0; k < c1FrexGrid_Add.Rows.Count; ++k)
                                    {
                                        // 入力した制御チャンネルと、同一の制御チャンネルを探し、その中に、登録データが埋まっていたらそこに挿入する
                                        for (; j < m_stMonDataList.Count; j++)
                                        {
                                            // Moves j forward to the next entry registered for the
                                            // same iCH. If there is none, j ends at Count and the
                                            // entry is inserted at the end.
                                            if (m_stMonDataList[j].iCH == iCH)
                                            {
                                                break;
                                            }
                                        }

                                        // If that entry belongs to left row k, j skips past it.
                                        // For example, with list [CH1:A, CH1:C] and left rows A,
                                        // B, C, adding B skips A at k for A and stops at C.
                                        if (j < m_stMonDataList.Count && m_stMonDataList[j].ParamData.szParamName == (string)c1FrexGrid_Add[k, 0])
                                        {
                                            for (; j < m_stMonDataList.Count; ++j)
                                            {
                                                // Skips every consecutive entry with the same name,
                                                // so entries already placed for an earlier left row
                                                // stay ahead of the new one.
                                                if (m_stMonDataList[j].ParamData.szParamName != (string)c1FrexGrid_Add[k, 0])
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        // The first left row whose text equals the new name
                                        // decides the spot; in the example B is inserted at index
                                        // 1, giving [A, B, C] in left-grid order.
                                        if (gridData.ParamData.szParamName == (string)c1FrexGrid_Add[k, 0])
                                        {
                                            m_stMonDataList.Insert(j, gridData);
                                            break;
                                        }
                                    }

                                    // Counted only after a definition was found and inserted, so
                                    // the next add in this dialog gets the next color and row
                                    // index.
                                    m_AddParamIndex++;
                                    isSuccess = true;
                                    // Leaves the dictionary loop; the isSuccess check then stops
                                    // the outer loop as well.
                                    break;
                                }
                            }

                        }
                    }
                }
            }

        }

        /// <summary>
        /// 右Gridにチェックが入っているパラメータを削除
        /// </summary>
        /// <param name="iCH">制御ＣＨ</param>
        /// <param name="c1FrexGrid_Add">参照元Grid</param>
        /// <param name="c1FrexGrid_View">影響を受けるGrid</param>
        private void DeleteCheckParam(int iCH, C1FlexGrid c1FrexGrid_Add, C1FlexGrid c1FrexGrid_View)
        {
            // Reads only the view grid; the parameter passed as c1FrexGrid_Add is not read.
            CellRange myCellRange;

            // Viewに登録されていたら
            for (int i = 0; i < c1FrexGrid_View.Rows.Count; i++)
            {
                // A single-cell range at column 1 of row i in the right grid.
                myCellRange = c1FrexGrid_View.GetCellRange(i, 1, i, 1);
                bool isDelete = false;
                if (CheckEnum.Checked == myCellRange.Checkbox)
                {
                    // 検索
                    int j;
                    // For every checked right-grid row the whole working list is scanned again,
                    // and entries matching both the row's name and iCH are removed.
                    for (j = 0; j < m_stMonDataList.Count; j++)
                    {
                        // Rows番号修正
                        if (isDelete)
                        {
                            // ここに入るのは、消したあとの行のみかつ、消された場所以降
                            m_stMonDataList[j].ParamData.iRowIndex = j + 2;
                        }

                        // Matches by displayed name and channel together, so deleting on CH2
                        // leaves the same name registered on other channels. Header rows match
                        // nothing unless their text equals a registered name.
                        if (m_stMonDataList[j].ParamData.szParamName == (string)c1FrexGrid_View[i, 0] && m_stMonDataList[j].iCH == iCH)
                        {
                            // The removed entry's row index, kept to tell whether it was the last
                            // row of the parent's monitor grid.
                            int Rows = m_stMonDataList[j].ParamData.iRowIndex;
                            m_stMonDataList.Remove(m_stMonDataList[j]);
                            // Removing the last list element leaves nothing after it to renumber,
                            // so the scan ends.
                            if (j >= m_stMonDataList.Count)
                            {
                                break;
                            }

                            // 最終行の削除でなければ、詰めた行の番号を修正
                            if (Rows != ((C1FlexGrid)m_Parent.m_c1FlexGrid_MonStatus).Rows.Count)
                            {
                                // The entry that moved into position j is renumbered right away
                                // unless the removed entry sat on the parent grid's last row.
                                m_stMonDataList[j].ParamData.iRowIndex = j + 2;
                            }
                            isDelete = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 右Gridの初期化と再登録
        /// </summary>
        private void UpdateRightGrid()
        {
            // RemoveRange(1, Count - 1) drops every row except the caption row 0. With Count 1 it
            // removes nothing.
            m_c1FlexGrid_RightTree_Common.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_Common.Rows.Count - 1);
            m_c1FlexGrid_RightTree_CH1.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH1.Rows.Count - 1);
            m_c1FlexGrid_RightTree_CH2.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH2.Rows.Count - 1);
            m_c1FlexGrid_RightTree_CH3.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH3.Rows.Count - 1);
            m_c1FlexGrid_RightTree_CH4.Rows.RemoveRange(1, m_c1FlexGrid_RightTree_CH4.Rows.Count - 1);

            // Rebuilding everything from the working list keeps the five right grids consistent
            // with it after any Add or Delete.
            MakeRightGrid();
        }

        /// <summary>
        /// 画面表示時
        /// </summary>
        private void MonRegistDlg_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has set m_Parent and m_handller, which MakeLeftGrid
            // needs.
            MakeLeftGrid();

            // Shows whatever SetMonParamDataList put in the working list before the dialog was
            // shown.
            MakeRightGrid();

            // 最初は共用を表示
            m_panel_Common.Visible = true;
            // All five panels share the same position and size in the designer, so visibility
            // alone decides which one is seen. The common panel is shown first, matching tree
            // index 0.
            m_panel_CH1.Visible = false;
            m_panel_CH2.Visible = false;
            m_panel_CH3.Visible = false;
            m_panel_CH4.Visible = false;
        }

        /// <summary>
        /// OK
        /// </summary>
        private void m_button_OK_Click(object sender, EventArgs e)
        {
            // Renumbers row indexes before closing, so the caller reads a list whose iRowIndex
            // runs 2, 3, 4 and so on in list order.
            MonDataListReNumber();
            this.Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without renumbering. Changes already made by Add and Delete stay in the
            // working list.
            this.Close();
        }

        /// <summary>
        /// TreeNodeクリック
        /// </summary>
        private void m_Param_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Switches on the node's index within its parent. The root is index 0 in the tree's
            // top level, so it shows the common panel like the first child.
            switch (e.Node.Index)
            {
                // Each case shows exactly one panel and hides the other four. An index without a
                // case leaves visibility unchanged.
                case 0:
                    m_panel_Common.Visible = true;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = false;
                    break;
                case 1:
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = true;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = false;
                    break;
                case 2:
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = true;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = false;
                    break;
                case 3:
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = true;
                    m_panel_CH4.Visible = false;
                    break;
                case 4:
                    m_panel_Common.Visible = false;
                    m_panel_CH1.Visible = false;
                    m_panel_CH2.Visible = false;
                    m_panel_CH3.Visible = false;
                    m_panel_CH4.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 左ツリー（共通）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_Common_DoubleClick(object sender, EventArgs e)
        {
            // Toggles the check box in column 1 of each selected row. The same logic is repeated
            // for each of the ten grids.
            CellRange myCellRange;

            // Scans every row, the caption row included, and acts only on rows marked Selected.
            for (int i = 0; i < m_c1FlexGrid_LeftTree_Common.Rows.Count; i++)
            {
                if (m_c1FlexGrid_LeftTree_Common.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_LeftTree_Common.GetCellRange(i, 1, i, 1);
                    // Checked becomes Unchecked. Any other state, including no check box at all,
                    // becomes Checked.
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 左ツリー（CH1）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH1_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH1 left grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_LeftTree_CH1.Rows.Count; i++)
            {
                if (m_c1FlexGrid_LeftTree_CH1.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_LeftTree_CH1.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 左ツリー（CH2）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH2_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH2 left grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_LeftTree_CH2.Rows.Count; i++)
            {
                if (m_c1FlexGrid_LeftTree_CH2.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_LeftTree_CH2.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 左ツリー（CH3）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH3_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH3 left grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_LeftTree_CH3.Rows.Count; i++)
            {
                if (m_c1FlexGrid_LeftTree_CH3.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_LeftTree_CH3.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 左ツリー（CH4）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH4_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH4 left grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_LeftTree_CH4.Rows.Count; i++)
            {
                if (m_c1FlexGrid_LeftTree_CH4.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_LeftTree_CH4.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 右ツリー（共通）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_RightTree_Common_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the common right grid, marking rows for Delete.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_RightTree_Common.Rows.Count; i++)
            {
                if (m_c1FlexGrid_RightTree_Common.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_RightTree_Common.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 右ツリー（CH1）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH1_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH1 right grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_RightTree_CH1.Rows.Count; i++)
            {
                if (m_c1FlexGrid_RightTree_CH1.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_RightTree_CH1.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 右ツリー（CH2）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH2_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH2 right grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_RightTree_CH2.Rows.Count; i++)
            {
                if (m_c1FlexGrid_RightTree_CH2.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_RightTree_CH2.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 右ツリー（CH3）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH3_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH3 right grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_RightTree_CH3.Rows.Count; i++)
            {
                if (m_c1FlexGrid_RightTree_CH3.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_RightTree_CH3.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 右ツリー（CH4）ダブルクリック
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH4_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for the CH4 right grid.
            CellRange myCellRange;

            for (int i = 0; i < m_c1FlexGrid_RightTree_CH4.Rows.Count; i++)
            {
                if (m_c1FlexGrid_RightTree_CH4.Rows[i].Selected)
                {
                    myCellRange = m_c1FlexGrid_RightTree_CH4.GetCellRange(i, 1, i, 1);
                    if (CheckEnum.Checked == myCellRange.Checkbox)
                    {
                        myCellRange.Checkbox = CheckEnum.Unchecked;
                    }
                    else
                    {
                        myCellRange.Checkbox = CheckEnum.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 左ツリーのCH用グリッドRの編集前のため、値セットとイベントを制御する為のフック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_ForCH_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Cancels editing only in column 2, the R/W column that MakeLeftGrid and MakeRightGrid
            // fill. Columns 0 and 1 stay editable as configured.
            int col = e.Col;
            if (col.Equals(2))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 左ツリーの共用用グリッドRの編集前のため、値セットとイベントを制御する為のフック
        /// </summary>
        private void m_c1FlexGrid_LeftTree_ForCT_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Same column-2 block; the designer wires it to the common left grid only.
            int col = e.Col;
            if (col.Equals(2))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 通信追加ボタンクリック
        /// </summary>
        private void m_button_Add_Common_Click(object sender, EventArgs e)
        {
            // iCH 0 marks common entries. The matching right grid is passed but not read by
            // AddCheckParam; UpdateRightGrid rebuilds all right grids afterwards.
            AddCheckParam(0, m_c1FlexGrid_LeftTree_Common, m_c1FlexGrid_RightTree_Common);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 通信削除ボタンクリック
        /// </summary>
        private void m_button_Delete_Common_Click(object sender, EventArgs e)
        {
            // iCH 0 removes common entries whose names are checked in the common right grid, then
            // all right grids are rebuilt.
            DeleteCheckParam(0, m_c1FlexGrid_LeftTree_Common, m_c1FlexGrid_RightTree_Common);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH1ボタンクリック
        /// </summary>
        private void m_button_Add_CH1_Click(object sender, EventArgs e)
        {
            // iCH 1 restricts matching to definitions with key 0 and gives U addresses no channel
            // offset.
            AddCheckParam(1, m_c1FlexGrid_LeftTree_CH1, m_c1FlexGrid_RightTree_CH1);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH1削除ボタンクリック
        /// </summary>
        private void m_button_Delete_CH1_Click(object sender, EventArgs e)
        {
            // Removes CH1 entries whose names are checked in the CH1 right grid.
            DeleteCheckParam(1, m_c1FlexGrid_LeftTree_CH1, m_c1FlexGrid_RightTree_CH1);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH2ボタンクリック
        /// </summary>
        private void m_button_Add_CH2_Click(object sender, EventArgs e)
        {
            // iCH 2 matches definitions with key 1; U addresses get an offset of 200.
            AddCheckParam(2, m_c1FlexGrid_LeftTree_CH2, m_c1FlexGrid_RightTree_CH2);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH2削除ボタンクリック
        /// </summary>
        private void m_button_Delete_CH2_Click(object sender, EventArgs e)
        {
            // Removes CH2 entries whose names are checked in the CH2 right grid.
            DeleteCheckParam(2, m_c1FlexGrid_LeftTree_CH2, m_c1FlexGrid_RightTree_CH2);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH3ボタンクリック
        /// </summary>
        private void m_button_Add_CH3_Click(object sender, EventArgs e)
        {
            // iCH 3 matches definitions with key 2; U addresses get an offset of 400.
            AddCheckParam(3, m_c1FlexGrid_LeftTree_CH3, m_c1FlexGrid_RightTree_CH3);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH3削除ボタンクリック
        /// </summary>
        private void m_button_Delete_CH3_Click(object sender, EventArgs e)
        {
            // Removes CH3 entries whose names are checked in the CH3 right grid.
            DeleteCheckParam(3, m_c1FlexGrid_LeftTree_CH3, m_c1FlexGrid_RightTree_CH3);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH4ボタンクリック
        /// </summary>
        private void m_button_Add_CH4_Click(object sender, EventArgs e)
        {
            // iCH 4 matches definitions with key 3; U addresses get an offset of 600.
            AddCheckParam(4, m_c1FlexGrid_LeftTree_CH4, m_c1FlexGrid_RightTree_CH4);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// 制御CH4削除ボタンクリック
        /// </summary>
        private void m_button_Delete_CH4_Click(object sender, EventArgs e)
        {
            // Removes CH4 entries whose names are checked in the CH4 right grid.
            DeleteCheckParam(4, m_c1FlexGrid_LeftTree_CH4, m_c1FlexGrid_RightTree_CH4);
            this.UpdateRightGrid();
        }

        /// <summary>
        /// カテゴリーのチェック
        /// </summary>
        /// <param name="sender">チェック入れた奴</param>
        /// <param name="e">行番列番</param>
        private void CheckLink(object sender, RowColEventArgs e)
        {
            // カテゴリーのチェック状態を配下の項目へ反映
            CellRange Check; // チェックを操作したセル
            // Range running from the row below the clicked one down through as many rows as the
            // matched node has direct children.
            CellRange Nocheck; // 配下の項目のセル
            // Every CellChecked handler passes its own grid as sender, so one routine serves all
            // ten grids.
            C1FlexGrid c1FlexGrid = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            // The clicked row's column-0 text identifies the node. Parameter rows and headers are
            // told apart only by whether a node with that text has children.
            string Data = (string)c1FlexGrid[e.Row, 0];

            // Scans every outline node of the grid and compares each node's data with the clicked
            // text.
            foreach (Node Item in c1FlexGrid.Nodes)
            {
                // Only nodes whose data equals the text exactly take part; a parameter row with no
                // children changes nothing below it.
                if ((string)Item.Data == Data) // クリックしたデータのチェック入れたらアイテム分をループ
                {
                    // The body runs once per child, each time applying the same state to the same
                    // range.
                    for (int j = 0; j < Item.Children; j++)
                    {
                        Check = c1FlexGrid.GetCellRange(e.Row, e.Col, e.Row, e.Col);
                        // Example: a header on row 3 with 4 children covers rows 4 to 7 in the
                        // clicked column. This relies on the children sitting directly below the
                        // header with no rows in between.
                        Nocheck = c1FlexGrid.GetCellRange(e.Row + 1, e.Col, e.Row + Item.Children, e.Col);

                        // The children copy the clicked cell: Unchecked clears them, any other
                        // state checks them. Changing a child never changes its header.
                        if (CheckEnum.Unchecked == Check.Checkbox)
                        {
                            Nocheck.Checkbox = CheckEnum.Unchecked;
                        }
                        else
                        {
                            Nocheck.Checkbox = CheckEnum.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 左ツリー（共通）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_LeftTree_Common_CellChecked(object sender, RowColEventArgs e)
        {
            // Lets a header's check box check or clear its children in the common left grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 左ツリー（CH1）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH1_CellChecked(object sender, RowColEventArgs e)
        {
            // Same header-to-children propagation for the CH1 left grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 左ツリー（CH2）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH2_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH2 left grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 左ツリー（CH3）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH3_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH3 left grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 左ツリー（CH4）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_LeftTree_CH4_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH4 left grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 右ツリー（共通）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_RightTree_Common_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation in the common right grid, so checking a header marks all its
            // entries for Delete.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 右ツリー（CH1）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH1_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH1 right grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 右ツリー（CH2）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH2_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH2 right grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 右ツリー（CH3）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH3_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH3 right grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// 右ツリー（CH4）にチェックされた
        /// </summary>
        private void m_c1FlexGrid_RightTree_CH4_CellChecked(object sender, RowColEventArgs e)
        {
            // Same propagation for the CH4 right grid.
            CheckLink(sender, e);
        }

        /// <summary>
        /// モニタグリッドのindex付け直し
        /// </summary>
        private void MonDataListReNumber()
        {
            // Makes the row index follow list order: list entry 0 gets 2, entry 1 gets 3. This
            // overwrites the provisional values from AddCheckParam and the partial renumbering in
            // DeleteCheckParam.
            for (int i = 0; i < m_stMonDataList.Count; i++)
            {
                // ヘッダとCMを合わせるのに+2
                m_stMonDataList[i].ParamData.iRowIndex = i + 2;
            }
        }
    }
}
