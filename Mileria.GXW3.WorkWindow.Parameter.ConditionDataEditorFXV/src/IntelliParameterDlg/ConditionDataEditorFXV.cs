/*
 * Shows up to ten condition entries in a grid and lets the user edit one entry at a time through
 * ConditionDataEditDialogFXV or clear entries. It converts between the controller's string-list
 * dictionary and ConditionParam objects. The constructor builds an eleven-row grid and fills
 * m_Params with empty entries. Initialize must then be called with the input dictionary:
 * AnalysisInputData decodes it into m_Params, and the grid text and error colouring are drawn from
 * those entries. Slot i of m_Params always backs grid row i + 1, and every edit or delete updates
 * both together and then re-runs CheckRowData for that row. GetOutputData packs m_Params back into
 * five strings per slot, under the same key family the input used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.ConditionDataEditorFXV;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public partial class ConditionDataEditorFXV : System.Windows.Forms.Form, ISpecialToolDialog
    {
        // 最大値
        private const int iMaxDataCount = 10;
        /// <summary>
        /// Grid rows including the fixed header row: row 0 is the header and rows 1 to 10 map to
        /// the ten m_Params slots.
        /// </summary>
        private const int iMaxRowCount = 11;
        /// <summary>
        /// Columns including the fixed number column: row number, condition operator text and
        /// content text, addressed by the column constants below.
        /// </summary>
        private const int iMaxColCount = 3;

        // カラム番号
        private const int iColNo = 0;
        private const int iColCondition = 1;
        private const int iColContent = 2;

        /// <summary>
        /// Used by CheckRowData only for entries whose OIndex is 8. The key is the active axis
        /// value (1 to 4), and the list holds the IIndex values whose content cell gets the red
        /// error style for that axis. For example, with active axis 2 an entry with IIndex 5 is
        /// marked, while one with IIndex 3 is not; an active axis outside 1 to 4 marks nothing.
        /// </summary>
        private static Dictionary<int, List<int>> IIndexErrorDicFor8 = new Dictionary<int, List<int>>()
        {
            {1,new List<int>() { 0, 2, 4, 6, 8, 10, 12 } },
            {2,new List<int>() { 1, 2, 5, 6, 9, 10, 13 } },
            {3,new List<int>() { 3, 4, 5, 6, 11, 12, 13 } },
            {4,new List<int>() { 7, 8, 9, 10, 11, 12, 13 } }
        };


        /// <summary>入力キー1（工程変更STEPなし）</summary>
        private String[] InputKey1 = new String[] { "IN1", "IN2", "IN3", "IN4", "IN5", "IN6", "IN7", "IN8", "IN9", "IN10", "IN11", "IN12", "IN13", "IN14"};
        /// <summary>入力キー2（工程変更STEPあり）</summary>
        private String[] InputKey2 = new String[] { "Prm1", "Prm2", "Prm3", "Prm4", "Prm5", "Prm6", "Prm7", "Prm8", "Prm9", "Prm10", "TOPXY", "UnitName", "Prm11", "ActivateAxis" };
        
        /// <summary>
        /// One entry per grid data row; slot i is shown in grid row i + 1. A slot with a null
        /// ItemInfo counts as empty: it is skipped when drawing and written out as empty strings.
        /// </summary>
        private ConditionParam[] m_Params = new ConditionParam[iMaxDataCount];

        /// <summary>
        /// Taken from the first item of "IN11". It is shown in the window title after the read-only
        /// marker and passed to the edit dialog as TopXY.
        /// </summary>
        private string m_szTopXY;
        /// <summary>
        /// Taken from the first item of "IN12". It follows the colon in the window title and is
        /// passed to the edit dialog.
        /// </summary>
        private string m_szUnitName;
        /// <summary>
        /// Parsed from the first item of "IN13"; it stays at its previous value when that key is
        /// absent or its list is empty, and it is handed to the edit dialog.
        /// </summary>
        private int m_iChannelAxis;
        /// <summary>
        /// Starts as the designer text and is replaced by the localized title in Initialize, which
        /// then builds the window caption from it.
        /// </summary>
        private string m_szTitle;
        /// <summary>
        /// When true, Initialize disables the edit and delete buttons and mainGrid_DoubleClick
        /// returns at once, so double-click and Enter cannot open the edit dialog either.
        /// </summary>
        private Boolean m_bReadOnly;
        /// <summary>工程変更STEPありフラグ</summary>
        private Boolean m_bReturnLabelFlg;
        /// <summary>
        /// Read from "IN14" or "ActivateAxis". It selects which IIndexErrorDicFor8 list
        /// CheckRowData checks and is handed to the edit dialog.
        /// </summary>
        private int m_iActivateAxis;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionDataEditorFXV()
        {
            // Called on the bare form before InitializeComponent, whereas the text-render change
            // below is given this.Controls and so runs after the child controls exist.
            StringResource.Instance.ChangeFontInControl(this);
            this.InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
            // Resizes the grid to the fixed row and column counts and writes headers, row numbers
            // and styles; it needs mainGrid, which InitializeComponent creates.
            this.InitializeMainGrid();

            this.m_iChannelAxis = 0;
            // Placeholder until Initialize loads the localized title.
            this.m_szTitle = this.Text;
            this.m_iActivateAxis = 0;

            // Fills every slot so later code can read ItemInfo without null checks;
            // AnalysisInputData replaces these objects again.
            for (int i = 0; i < m_Params.Count(); i++)
            {
                m_Params[i] = new ConditionParam();
            }

            // Makes the Escape key press closeButton, whose handler closes the form.
            this.CancelButton = this.closeButton;

            this.m_bReadOnly = false;
            this.m_bReturnLabelFlg = false;
        }

        /// <summary>
        /// コントローラーからのデータにより、さらに画面を初期化するメソッド
        /// </summary>
        /// <param name="szInputDataDic"></param>
        /// <returns>成功ならtrue/失敗ならfalse</returns>
        public bool Initialize(Dictionary<string, List<string>> szInputDataDic)
        {
            // Loaded here rather than in the constructor. The caption below combines it with the
            // read-only marker, TopXY and UnitName.
            this.m_szTitle = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_TITLE);
            

            // データをみて、フォーム初期データ作成
            bool retBool = this.AnalysisInputData(szInputDataDic);

            string szTopXY = m_szTopXY;
            string szReadOnly = "";
            if (this.m_bReadOnly)
            {
                szReadOnly = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_READ_ONLY_DISP);
            }
            // The caption is the title, then the read-only marker (empty when editable), a space,
            // TopXY, a colon and UnitName; a null TopXY or UnitName adds nothing to the string.
            this.Text = this.m_szTitle + szReadOnly + " " + szTopXY + ":" + m_szUnitName;

            // Rows are drawn even when AnalysisInputData returned false, from whatever slots it
            // filled before stopping; rows whose slot has no ItemInfo are left untouched.
            for(int i = 0;i < m_Params.Count();i++)
            {
                if(m_Params[i].ItemInfo != null)
                {
                    // #### テーブルをみて、グリッドデータ作成
                    this.mainGrid[i + 1, iColCondition] = m_Params[i].ItemInfo.Operater;
                    // For entries whose OIndex is 6 or 7, the first placeholder shows a monitor or
                    // control item's display text instead of the raw Param1 number.
                    string szAddOnCmb = GetMonCtrlString(m_Params[i]);
                    // Content is a composite format template from the item table: {0} takes the
                    // text above, and {1} to {3} take Param2, Param3 and Param4.
                    this.mainGrid[i + 1, iColContent] = string.Format(m_Params[i].ItemInfo.Content,szAddOnCmb,m_Params[i].Param2,m_Params[i].Param3,m_Params[i].Param4);
                    // Colours the content cell red when the entry is flagged for the current
                    // active axis.
                    this.CheckRowData(i);
                }
            }

            // Only the buttons are disabled here; the double-click and Enter paths check
            // m_bReadOnly themselves.
            if (this.m_bReadOnly)
            {
                this.editButton.Enabled = false;
                this.delButton.Enabled = false;
            }
            else
            {
                this.editButton.Enabled = true;
                this.delButton.Enabled = true;
            }

            // Button captions are loaded last, replacing the designer placeholder texts.
            this.closeButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_CLOSE);
            this.delButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_DELETE);
            this.editButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_DATAEDIT);

            // Returns the parse result after the grid has already been filled, so the caller
            // decides whether a false result matters.
            return retBool;
        }

        /// <summary>
        /// GRID初期化メソッド
        /// </summary>
        private void InitializeMainGrid()
        {
            // Overrides the designer's 50 rows with one header row plus iMaxDataCount data rows.
            this.mainGrid.Rows.Count = iMaxRowCount;   // フィックス含めた行カウント
            this.mainGrid.Cols.Count = iMaxColCount;   // フィックス含めた列カウント
            
            this.mainGrid.Cols[iColNo].Width = 40;
            this.mainGrid.Cols[iColCondition].Width = 120;
            this.mainGrid.Cols[iColContent].Width = 440;         

            this.mainGrid[0, iColNo] = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_NUMBER);
            this.mainGrid[0, iColCondition] = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_CONDITION);
            this.mainGrid[0, iColContent] = StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_CONTENT);

            // データ部分作成
            for (int i = 1; i < this.mainGrid.Rows.Count; i++)
            {
                // Row numbers 1 to 10 in the first column, matching m_Params index + 1.
                this.mainGrid[i, iColNo] = i;
            }

            // グリッドのスタイルの作成、変更
            this.mainGrid.Styles.Add("CenterAlign");
            this.mainGrid.Styles["CenterAlign"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            this.mainGrid.Styles.Add("LeftAlign");
            this.mainGrid.Styles["LeftAlign"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            // A red background with white text marks entries flagged by CheckRowData; LeftAlign
            // restores the normal look.
            this.mainGrid.Styles.Add("ErrorLeftAlign");
            this.mainGrid.Styles["ErrorLeftAlign"].BackColor = Color.Red;
            this.mainGrid.Styles["ErrorLeftAlign"].ForeColor = Color.White;
            this.mainGrid.Styles["ErrorLeftAlign"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

            // ヘッダのスタイル変更
            this.mainGrid.SetCellStyle(0, iColNo, "CenterAlign");
            this.mainGrid.SetCellStyle(0, iColCondition, "CenterAlign");
            this.mainGrid.SetCellStyle(0, iColContent, "CenterAlign");

            // データ部分のスタイル変更
            for (int i = 1; i < this.mainGrid.Rows.Count; i++)
            {
                this.mainGrid.SetCellStyle(i, iColNo, "CenterAlign");
                this.mainGrid.SetCellStyle(i, iColCondition, "LeftAlign");
                this.mainGrid.SetCellStyle(i, iColContent, "LeftAlign");
            }

            //編集をすべて禁止
            this.mainGrid.AllowEditing = false;
        }

        /// <summary>
        /// 編集ボタンが押下されたときに呼ばれるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editButton_Click(object sender, EventArgs e)
        {
            // Shares the double-click path, which edits the grid's current row.
            this.mainGrid_DoubleClick(sender, e);
        }

        /// <summary>
        /// 削除ボタンが押下されたときに呼ばれるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delButton_Click(object sender, EventArgs e)
        {
            // カレントセル行が0以下または最大値を超える場合は削除できない
            int nowRow = this.mainGrid.Row;
            // The current row must be a data row from 1 to 10; row 0 is the header.
            if (nowRow < 1 || nowRow > iMaxDataCount)
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_EMPTY), StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // 選択されている行範囲の取得
            C1.Win.C1FlexGrid.CellRange gridRange = this.mainGrid.Selection;

            // 選択行が1行の場合
            if(gridRange.r1 == gridRange.r2)
            {
                // 条件が空だった場合
                if(this.mainGrid[nowRow, iColCondition] == null || String.IsNullOrEmpty(this.mainGrid[nowRow, iColCondition].ToString()))
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_EMPTY), StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // 削除確認ダイアログの表示固定文字列に条件を挿入
                string szMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_DELETE_CONF_ONE), this.mainGrid[nowRow, iColContent].ToString());

                // 削除確認ダイアログの表示
                DialogResult result = MessageBox.Show(szMessage, StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_ERROR), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                // 確認ダイアログでYesが押下の場合は削除
                if (DialogResult.Yes == result)
                {
                    // Grid cells and the backing slot are cleared together, with m_Params indexed
                    // by row minus one. CheckRowData then re-evaluates the content cell style.
                    this.mainGrid[nowRow, iColCondition] = "";
                    this.mainGrid[nowRow, iColContent] = "";
                    this.m_Params[nowRow - 1].Clear();
                    this.CheckRowData(nowRow - 1);
                }
            }
            else {
                // Set when any selected row has a non-empty condition. The confirmation is shown
                // only if at least one row in the selection holds data.
                bool emptyflag = false;
                // Checks every row of the selection, not just the current row.
                for(var i = gridRange.r1; i <= gridRange.r2;i++){
                    if(!String.IsNullOrEmpty((string)this.mainGrid.GetData(i,iColCondition))){
                        emptyflag = true;
                    }
                }
                if(!emptyflag){
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_EMPTY), StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // 削除確認ダイアログの表示
                DialogResult result = MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_DELETE_CONF_ALL),
                    StringResource.Instance.GetString(GXW3StringID.STRID_CONDEDITOR_PARAM_ERROR),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation);

                // 確認ダイアログでYesが押下の場合は削除
                if (DialogResult.Yes == result)
                {
                    // Every selected row is cleared, including rows that were already empty; row i
                    // maps to m_Params[i - 1].
                    for (var i = gridRange.r1; i <= gridRange.r2; i++)
                    {
                        this.mainGrid[i, iColCondition] = "";
                        this.mainGrid[i, iColContent] = "";
                        this.m_Params[i - 1].Clear();
                        this.CheckRowData(i - 1);
                    }

                }
            }

        }

        /// <summary>
        /// 閉じるボタンが押下されたときに呼ばれるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Only closes the form and changes no data. GetOutputData reads m_Params rather than
            // the grid, so the edited entries are still readable afterwards.
            this.Close();
        }
        
        /// <summary>
        /// 入力データを解析して画面の初期状態を作成する。
        /// </summary>
        /// <param name="szInputDataDic">入力データ</param>
        /// <returns>成功：true 失敗：false</returns>
        public Boolean AnalysisInputData(Dictionary<string, List<string>> szInputDataDic)
        {
            // Ends up holding the last TryParse result; the early returns cover every other
            // failure.
            Boolean retBool = true;

            List<string> szInputData = new List<string>();

            //クリアしておく
            for (int i = 0; i < m_Params.Count(); i++)
            {
                // Starts from empty slots, so a repeated analysis keeps no entries from an earlier
                // input.
                m_Params[i] = new ConditionParam();
            }

            // 入力インデックス作成
            List<List<string>> iOperator  = new List<List<string>>();
            // Each of the ten slots is looked up by its "IN" key first and its alternate key
            // second. A slot missing under both names rejects the whole input.
            for(int i = 0;i < iMaxDataCount;i++){
                // プライマリキーか判定する
                if(szInputDataDic.ContainsKey(InputKey1[i])){
                    iOperator.Add(szInputDataDic[InputKey1[i]]);
                }else if(szInputDataDic.ContainsKey(InputKey2[i])){
                    iOperator.Add(szInputDataDic[InputKey2[i]]);
                    // Once any slot is found under the alternate key, GetOutputData writes all ten
                    // slots back under the alternate keys; this flag is not reset here.
                    m_bReturnLabelFlg = true;
                }else{
                    // どちらでもない
                    return false;
                }
            }

            // Keys 10 to 12 of each key array must exist under one of the two names, or the input
            // is rejected.
            List<string> iTargetAddress = new List<string>();
            List<string> iParam1 = new List<string>();
            List<string> iParam2 = new List<string>();

            if(szInputDataDic.ContainsKey(InputKey1[10])){
                iTargetAddress = szInputDataDic[InputKey1[10]];
            }else if(szInputDataDic.ContainsKey(InputKey2[10])){
                iTargetAddress = szInputDataDic[InputKey2[10]];
            }else{
                return false;
            }

            if( szInputDataDic.ContainsKey(InputKey1[11])){
                iParam1 = szInputDataDic[InputKey1[11]];
            }else if( szInputDataDic.ContainsKey(InputKey2[11])){
                iParam1 = szInputDataDic[InputKey2[11]];
            }else{
                return false;
            }

            if( szInputDataDic.ContainsKey(InputKey1[12])){
                iParam2 = szInputDataDic[InputKey1[12]];
            }else if( szInputDataDic.ContainsKey(InputKey2[12])){
                iParam2 = szInputDataDic[InputKey2[12]];
            }else{
                return false;
            }

            // The active axis is read from "IN14" or, failing that, from "ActivateAxis"; a
            // dictionary with neither returns false here. Its first item
            // must parse as an int.
            if(szInputDataDic.ContainsKey(InputKey1[13])){
                retBool = int.TryParse(szInputDataDic[InputKey1[13]][0],out m_iActivateAxis);
                if(!retBool){
                    return false;
                }
            } else if(szInputDataDic.ContainsKey(InputKey2[13])){
                retBool = int.TryParse(szInputDataDic[InputKey2[13]][0],out m_iActivateAxis);
                if(!retBool){
                    return false;
                }
            } else {
                return false;
            }

            // リファレンステーブルを抜いておく
            ItemInfomation[] itemInfoTbl = ConditionDataEditDialogFXV.itemInfoTbl;

            // The slot index advances for every operator list, including skipped ones, so slot i
            // always corresponds to the i-th key.
            int paramCounter = 0;
            
            foreach (List<string> str in iOperator)
            {
                // A list with fewer than two items, or an empty target or operation string below,
                // leaves the slot empty.
                if (2 > str.Count)
                {   //入力なしなら閉じる
                    paramCounter++;
                    continue;
                }

                if(string.IsNullOrEmpty(str[0]) || string.IsNullOrEmpty(str[1]))
                {   //入力なしなら閉じる
                    paramCounter++;
                    continue;
                }

                int iTarget = 0;
                int iOpe = 0;

                // A non-numeric target or operation rejects the input, leaving the slots filled so
                // far in place.
                retBool = int.TryParse(str[0], out iTarget);
                if (!retBool)
                {
                    return false;
                }

                retBool = int.TryParse(str[1], out iOpe);
                if (!retBool)
                {
                    return false;
                }


                // Linear search of the shared item table for the row whose Target and OpeId both
                // match; the first match wins.
                for (int i = 0; i < itemInfoTbl.Count();i++)
                {
                    if(itemInfoTbl[i].Target == iTarget && itemInfoTbl[i].OpeId == iOpe)
                    {
                        m_Params[paramCounter].ItemInfo = itemInfoTbl[i];
                        break;
                    }
                }

                // An unknown target and operation pair rejects the whole input.
                if (m_Params[paramCounter].ItemInfo == null)
                {
                    return false;
                }

                // OIndex and IIndex are derived from the raw target and operation strings by
                // ParseInParamO and ParseInParamI.
                m_Params[paramCounter].OIndex = ParseInParamO(str[0], str[1]);
                m_Params[paramCounter].IIndex = ParseInParamI(str[0], str[1]);

                // メインデータが足りない分は0で埋める
                while (str.Count != 5)
                {
                    // Pads the list to five items with "0" so that str[2] to str[4] exist. The
                    // items are added to the list held in the caller's dictionary.
                    str.Add("0");
                }

                // str[2] is passed as the address, and str[3] and str[4] as the two packed
                // parameter words. Each ParseInParam method picks and unpacks its field according
                // to OpeId.
                m_Params[paramCounter].Param1 = ParseInParam1(m_Params[paramCounter].ItemInfo.OpeId, str[2], str[3], str[4]);
                m_Params[paramCounter].Param2 = ParseInParam2(m_Params[paramCounter].ItemInfo.OpeId, str[2], str[3], str[4]);
                m_Params[paramCounter].Param3 = ParseInParam3(m_Params[paramCounter].ItemInfo.OpeId, str[2], str[3], str[4]);
                m_Params[paramCounter].Param4 = ParseInParam4(m_Params[paramCounter].ItemInfo.OpeId, str[2], str[3], str[4]);
                paramCounter++;
            }

            //以降、正しいくなかったらFalseでよい

            //ToPXY
            if (szInputDataDic.ContainsKey("IN11"))
            {
                // These three values are read only under the literal "IN" names. When a key is
                // missing or its list is empty, the field keeps its previous value.
                szInputData = szInputDataDic["IN11"];

                if (0 < szInputData.Count)
                {
                    this.m_szTopXY = szInputData[0];
                }
            }
            //UnitName
            if (szInputDataDic.ContainsKey("IN12"))
            {
                szInputData = szInputDataDic["IN12"];

                if (0 < szInputData.Count)
                {
                    this.m_szUnitName = szInputData[0];
                }
            }
            //ChannelAxis
            if (szInputDataDic.ContainsKey("IN13"))
            {
                szInputData = szInputDataDic["IN13"];
                if (0 < szInputData.Count)
                {
                    // A failed parse here makes the method return false, even though all slots are
                    // already filled.
                    retBool = int.TryParse(szInputData[0], out this.m_iChannelAxis);
                }
            }


            // True unless an earlier return fired or the "IN13" parse failed.
            return retBool;
        }

        /// <summary>
        /// 出力データ返却
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            Dictionary<string, List<string>> retDic = new Dictionary<string, List<string>>();
            List<string> alllist = new List<string>();
            List<string> list = new List<string>();         // 出力する文字列リスト
            List<string> list1 = new List<string>();        // 出力する文字列リスト
            List<string> list2 = new List<string>();        // 出力する文字列リスト
            List<string> list3 = new List<string>();        // 出力する文字列リスト
                                                            // Paramクラスから文字列リストを作成す
            list = this.SetDataGridData(0);
            // Indices 0 to 4 select target, operation id, address, packed parameter 1 and packed
            // parameter 2, each returned as a ten-item list.
            list1 = this.SetDataGridData(1);
            list2 = this.SetDataGridData(2);
            list3 = this.SetDataGridData(3);
            alllist = this.SetDataGridData(4);
            List<List<string>> lislist = new List<List<string>>();
            // out文字列の解析
            for (int i = 0; i < iMaxDataCount; i++)
            {
                // Each slot becomes a five-item list in the same order as the input lists; an
                // empty slot gives five empty strings.
                List<string> param = new List<string>(); ;
                param.Add(list[i]);
                param.Add(list1[i]);
                param.Add(list2[i]);
                param.Add(list3[i]);
                param.Add(alllist[i]);
                lislist.Add(param);
            }

            // Keys follow the family the input used, and only the ten slot keys are written; keys
            // 10 to 13 are not part of the output.
            if (this.m_bReturnLabelFlg)
            {
                for (int i = 0; i < iMaxDataCount; i++)
                {
                    retDic.Add(InputKey2[i],lislist[i]);
                }
            }
            else
            {
                for (int i = 0; i < iMaxDataCount; i++)
                {
                    retDic.Add(InputKey1[i], lislist[i]);
                }
            }


            // カラムのリストを返却する
            return retDic;
        }

        /// <summary>
        /// Produces one string per slot for the field chosen by iGetNum: 0 target, 1 operation id,
        /// 2 address, 3 and 4 packed parameters. Empty slots give "", and any other iGetNum adds
        /// nothing for filled slots.
        /// </summary>
        private List<string> SetDataGridData(int iGetNum)
        {
            List<string> retList = new List<string>();
            for (int i = 0; i < iMaxDataCount; i++)
            {
                if (m_Params[i] == null || m_Params[i].ItemInfo == null)
                {
                    retList.Add("");
                }
                else
                {
                    switch (iGetNum)
                    {
                        case 0:
                            retList.Add(m_Params[i].ItemInfo.Target.ToString());
                            break;
                        case 1:
                            retList.Add(m_Params[i].ItemInfo.OpeId.ToString());
                            break;
                        case 2:
                            retList.Add(this.MakeOutAddressString(m_Params[i]));
                            break;
                        case 3:
                            retList.Add(this.MakeOutParam1String(m_Params[i]));
                            break;
                        case 4:
                            retList.Add(this.MakeOutParam2String(m_Params[i]));
                            break;
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Reverses the address handling of ParseInParam1 and ParseInParam2. OpeId 1 to 4 and 6
        /// keep the address in Param1, OpeId 5 keeps it in Param2, and every other operation writes
        /// "0".
        /// </summary>
        private string MakeOutAddressString(ConditionParam param)
        {
            string retStr = "";
            switch(param.ItemInfo.OpeId)
            {
                case 1:             // D = D
                case 2:             // MDh = MDh
                case 3:             // MDd = MDd
                case 4:             // MDb = MDb
                case 6:             // D = MDD
                    retStr = param.Param1.ToString();
                    break;
                case 5:             // SM = SM
                    retStr = param.Param2.ToString();
                    break;
                default:
                    retStr = "0";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Rebuilds the first packed parameter word as low + high * 0x10000, with low and high
        /// taken from Param1 or Param2 according to OpeId. Operations not listed give "0".
        /// </summary>
        private string MakeOutParam1String(ConditionParam param)
        {
            long szData1 = 0;
            long szData2 = 0;

            switch (param.ItemInfo.OpeId)
            {
                case 1:             // D = D
                case 2:             // MDh = MDh
                case 3:             // MDd = MDd
                case 4:             // MDb = MDb
                case 6:             // D = MDD
                    szData1 = param.Param2;
                    break;
                case 5:             // SM = SM
                case 7:             // D = w / d
                case 8:             // L / X = D
                    szData1 = param.Param1;
                    break;
                case 16:            // D -- ++ ! +- +* +/
                case 80:            // D & &b = M + - * /
                case 144:           // D && == != <= > & >b
                case 208:           // MD M + - * /
                    szData1 = param.Param1;
                    break;
                case 32:            // SM -- ++ ! +- +* +/
                case 96:            // D h = M + - * /
                case 160:           // D h = M == != <= < >
                case 224:           // MD h M + - * /
                    szData2 = param.Param1;
                    break;
                case 48:            // L -- ++
                case 112:           // D d = M + - * /
                case 176:           // D d = M == != <= < >
                    szData1 = param.Param1;
                    szData2 = param.Param2;
                    break;
            }

            // Example for OpeId 48: input 196613 (0x00030005) was split into Param1 5 and Param2
            // 3, and 5 + 3 * 65536 gives 196613 again. For OpeId 32 only the high half was kept,
            // so Param1 2 yields 131072 and the original low 16 bits are not restored.
            string retStr = ((Int64)(szData1 + (((Int64)szData2) * 0x10000))).ToString();
            return retStr;
        }

        /// <summary>
        /// Uses the same packing for the second parameter word. OpeId 1 to 4, 7, 8, 16, 32 and 48
        /// match no case and write "0".
        /// </summary>
        private string MakeOutParam2String(ConditionParam param)
        {
            long szData1 = 0;
            long szData2 = 0;
            switch (param.ItemInfo.OpeId)
            {
                case 5:             // SM = SM
                case 6:             // D = MDD
                    szData1 = param.Param3;
                    break;
                case 64:            // D && == != <= > & >b
                    szData1 = param.Param1;
                    break;
                case 80:            // D & &b = M + - * /
                case 96:            // D h M == != <= < >
                    szData1 = param.Param2;
                    break;
                case 112:           // D d = M + - * /
                    szData1 = param.Param3;
                    break;
                case 128:            // D && == != <= > & >b
                    szData2 = param.Param1;
                    break;
                case 144:            // || == != <= > & >b
                case 160:            // h = M == != <= < >
                    szData2 = param.Param2;
                    break;
                case 176:            // d = M == != <= < >
                    szData2 = param.Param3;
                    break;
                case 208:           // MD M + - * /
                case 224:           // MD h M + - * /
                    szData1 = param.Param2;
                    szData2 = param.Param3;
                    break;
                case 192:           // MD M + - * /
                    szData1 = param.Param1;
                    szData2 = param.Param2;
                    break;
            }

            // Example for OpeId 208: the input word 0x00070004 (458756) became Param2 4 and Param3
            // 7, and 4 + 7 * 65536 restores 458756.
            string retStr = ((Int64)(szData1 + (((Int64)szData2) * 0x10000))).ToString();
            return retStr;
        }

        /// <summary>
        /// in文字列を解析する 
        /// funcbit -> operation
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        private int ParseInParamO(string str1,string str2)
        {
            // Maps the operation code to OIndex. Codes 1 to 8 give 0 to 7, and the grouped codes
            // 16 to 224 in steps of 16 give 8. Anything else, including text that does not parse,
            // gives 0, the same as code 1.
            int retO = 0;
            int opeNum = 0;
            int.TryParse(str2, out opeNum);

            switch(opeNum)
            {
                case 1:
                    retO = 0;
                    break;
                case 2:
                    retO = 1;
                    break;
                case 3:
                    retO = 2;
                    break;
                case 4:
                    retO = 3;
                    break;
                case 5:
                    retO = 4;
                    break;
                case 6:
                    retO = 5;
                    break;
                case 7:
                    retO = 6;
                    break;
                case 8:
                    retO = 7;
                    break;
                case 16:
                case 32:
                case 48:
                case 64:
                case 80:
                case 96:
                case 112:
                case 128:
                case 144:
                case 160:
                case 176:
                case 192:
                case 208:
                case 224:
                    retO = 8;
                    break;                  
                default:
                    break;
            }
            return retO;
        }

        private int ParseInParamI(string str1, string str2)
        {
            // Targets 1 and 3 give IIndex 0, and targets 2 and 4 give 1, whatever the operation.
            // Target 5 gives the operation code divided by 16 minus one, e.g. 144 gives 8,
            // covering 0 to 13 for codes 16 to 224. Other targets, or other codes with target 5,
            // give 0.
            int retI = 0;
            int tgtNum = 0;
            int opeNum = 0;
            int.TryParse(str1, out tgtNum);
            int.TryParse(str2, out opeNum);

            switch (tgtNum)
            {
                case 1:         // D
                case 3:         // MDd
                    retI = 0;
                    break;
                case 2:         // MDh
                case 4:         // MDb
                    retI = 1;
                    break;
                case 5:         // SM
                    switch(opeNum)
                    {
                        case 16:            // -- ++ ! +- +* +/
                            retI = 0;
                            break;
                        case 32:            // -- ++ ! +- +* +/
                            retI = 1;
                            break;
                        case 48:            // -- ++
                            retI = 2;
                            break;
                        case 64:            // && == != <= > & >b
                            retI = 3;
                            break;
                        case 80:            // & + - * /
                            retI = 4;
                            break;
                        case 96:            // h + - * /
                            retI = 5;
                            break;
                        case 112:           // d = M + - * /
                            retI = 6;
                            break;
                        case 128:           // && == != <= > & >b
                            retI = 7;
                            break;
                        case 144:           // || == != <= > & >b
                            retI = 8;
                            break;
                        case 160:           // h = M == != <= < >
                            retI = 9;
                            break;
                        case 176:           // d = M == != <= < > 
                            retI = 10;
                            break;
                        case 192:           // MD M + - * /
                            retI = 11;
                            break;
                        case 208:           // MD M + - * /
                            retI = 12;
                            break;
                        case 224:           // MD h M + - * /
                            retI = 13;
                            break;
                    }
                    break;
                default:
                    break;
            }
            return retI;
        }

        private long ParseInParam1(int iOpe,string strAddr,string strParam1,string strParam2)
        {
            // All three strings are parsed as long, with failures read as 0, and the result is the
            // field stored in Param1 for this OpeId. Codes using >> 16 keep the upper 16-bit half
            // and codes using & 0xFFFF keep the lower half; for example, 0x00050003 gives 5 for
            // OpeId 32 and 3 for OpeId 48.
            long retLong = 0;
            long addrNum = 0;
            long param1Num = 0;
            long param2Num = 0;
            long.TryParse(strAddr, out addrNum);
            long.TryParse(strParam1, out param1Num);
            long.TryParse(strParam2, out param2Num);
            switch (iOpe)
            {
                case 1:             //D = D
                case 2:             //MDh = MDh
                case 3:             //MDd = MDd
                case 4:             //MDb = MDb
                case 6:
                    retLong = addrNum;
                    break;
                case 5:             //D = SD
                case 7:             //D = w / d
                case 8:             //L / X = D
                    retLong = param1Num;
                    break;
                case 16:            // D -- ++ ! +- +* +/
                    retLong = param1Num;
                    break;
                case 32:            // SM -- ++ ! +- +* +/
                    retLong = param1Num >> 16;
                    break;
                case 48:            // L -- ++
                    retLong = param1Num & 0xFFFF;
                    break;
                case 64:            // D && == != <= > & >b
                    retLong = param2Num;
                    break;
                case 80:            // D & &b = M + - * /
                    retLong = param1Num;
                    break;
                case 96:            // D h M == != <= < >
                    retLong = param1Num >> 16;
                    break;
                case 112:           // D d = M + - * /
                    retLong = param1Num & 0xFFFF;
                    break;
                case 128:            // D && == != <= > & >b
                    retLong = param2Num >> 16;
                    break;
                case 144:            // || == != <= > & >b
                    retLong = param1Num;
                    break;
                case 160:            // h = M == != <= < >
                    retLong = param1Num >> 16;
                    break;
                case 176:            // d = M == != <= < >
                    retLong = param1Num & 0xFFFF;
                    break;
                case 192:           // MD M + - * /
                    retLong = param2Num & 0xFFFF;
                    break;
                case 208:           // MD M + - * /
                    retLong = param1Num;
                    break;
                case 224:           // MD h M + - * /
                    retLong = param1Num >> 16;
                    break;
            }

            return retLong;
        }

        private long ParseInParam2(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            // Param2 holds the address for OpeId 5 and the first parameter word for OpeId 1 to 4
            // and 6; other listed codes store a whole or halved parameter word. (x & 0xFFFF0000)
            // >> 16 keeps bits 16 to 31, so 0x00050003 gives 5. Unlisted codes give 0.
            long retLong = 0;
            long addrNum = 0;
            long param1Num = 0;
            long param2Num = 0;
            long.TryParse(strAddr, out addrNum);
            long.TryParse(strParam1, out param1Num);
            long.TryParse(strParam2, out param2Num);
            switch (iOpe)
            {
                case 1:             //D = D
                case 2:             //MDh = MDh
                case 3:             //MDd = MDd
                case 4:             //MDb = MDb
                case 6:
                    retLong = param1Num;
                    break;
                case 5:             //D = SD
                    retLong = addrNum;
                    break;
                case 48:            // L -- ++
                    retLong = (param1Num & 0xFFFF0000) >> 16;
                    break;
                case 80:            // D & &b = M + - * /
                    retLong = param2Num ;
                    break;
                case 96:            // D h M == != <= < >
                    retLong = param2Num ;
                    break;
                case 112:           // D d = M + - * /
                    retLong = (param1Num & 0xFFFF0000) >> 16;
                    break;
                case 144:            // || == != <= > & >b
                    retLong = param2Num >> 16;
                    break;
                case 160:            // h = M == != <= < >
                    retLong = param2Num >> 16;
                    break;
                case 176:            // d = M == != <= < >
                    retLong = (param1Num & 0xFFFF0000) >> 16;
                    break;
                case 192:           // MD M + - * /
                    retLong = (param2Num & 0xFFFF0000) >> 16;
                    break;
                case 208:           // MD M + - * /
                    retLong = param2Num & 0xFFFF;
                    break;
                case 224:           // MD h M + - * /
                    retLong = param2Num & 0xFFFF;
                    break;
            }

            return retLong;
        }

        private long ParseInParam3(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            // OpeId 5, 6 and 112 store the whole second parameter word, and 176, 208 and 224 store
            // its upper half; every other operation leaves Param3 at 0.
            long retLong = 0;
            long param2Num = 0;
            long.TryParse(strParam2, out param2Num);
            switch (iOpe)
            {
                case 5:             //D = SD
                    retLong = param2Num;
                    break;
                case 6:             // SD = D
                    retLong = param2Num;
                    break;
                case 112:           // D d = M + - * /
                    retLong = param2Num;
                    break;
                case 176:            // d = M == != <= < >
                    retLong = param2Num >> 16;
                    break;
                case 208:           // MD M + - * /
                    retLong = param2Num >> 16;
                    break;
                case 224:           // MD h M + - * /
                    retLong = param2Num >> 16;
                    break;
            }


            return retLong;
        }

        private long ParseInParam4(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            // Only OpeId 6 carries a fourth field, the address; all other operations give 0.
            long retLong = 0;
            long addrNum = 0;
            long.TryParse(strAddr, out addrNum);
            switch (iOpe)
            {
                case 6:             // SD = D
                    retLong = addrNum;
                    break;
            }


            return retLong;
        }
        
        /// <summary>
        /// マウスダブルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_DoubleClick(object sender, EventArgs e)
        {
            // リードオンリー対策
            if (this.m_bReadOnly)
            {
                return;
            }

            int row = this.mainGrid.Row;
            // Ignores the header row and anything outside the ten data rows.
            if (row < 1 || row > iMaxDataCount)
            {
                return;
            }
            // The dialog receives a Clone of this entry, and m_Params is replaced only when it
            // returns OK, so Cancel leaves both the slot and the grid unchanged.
            ConditionParam cdParam = this.m_Params[row - 1];
            if (cdParam == null)
            {
                cdParam = new ConditionParam();
            }

            ConditionDataEditDialogFXV dlg = new ConditionDataEditDialogFXV();

            dlg.StartPosition = FormStartPosition.CenterParent;

            dlg.TopXY = this.m_szTopXY;
            dlg.UnitName = this.m_szUnitName;
            dlg.Condition = (ConditionParam)cdParam.Clone();    // クローンを変換しないとアドレスが渡されるみたい
            dlg.ChannelAxis = this.m_iChannelAxis;
            dlg.ActivateAxis = m_iActivateAxis;
            dlg.ResetControls();

            DialogResult result = dlg.ShowDialog(this);

            if (DialogResult.OK == result)
            {
                ConditionParam retParam = dlg.Condition;
                // The object returned by the dialog becomes the slot. The operator text, content
                // text and error style are then refreshed the same way Initialize draws them.
                this.m_Params[row - 1] = retParam;
                ItemInfomation itemInfo = retParam.ItemInfo;

                this.mainGrid[row, iColCondition] = itemInfo.Operater;

                string szAddOnCmb = GetMonCtrlString(retParam);
                string szContent = string.Format(itemInfo.Content,szAddOnCmb,retParam.Param2,retParam.Param3,retParam.Param4);

                this.mainGrid[row, iColContent] = szContent;
                
                CheckRowData(row - 1);
            }

        }

        private string GetMonCtrlString(ConditionParam param)
        {
            // For OIndex 6 or 7 (operation codes 7 and 8), Param1 is looked up by SigId in the
            // monitor list when IIndex is 0 and in the control list otherwise. The result is that
            // item's display text, or "" when nothing matches; every other entry shows Param1 as a
            // decimal number.
            string retStr = "";
            MoniCtrlComboItem[] items;
            if (6 == param.OIndex || 7 == param.OIndex)
            {
                if (param.IIndex == 0)
                {
                    items = ConditionDataEditDialogFXV.comboMonitorItems;
                }
                else
                {
                    items = ConditionDataEditDialogFXV.comboControlItems;
                }

                // ここで検索
                for (int i = 0; i < items.Count(); i++)
                {
                    if (param.Param1 == items[i].SigId)
                    {
                        retStr = items[i].DispItem.ToString();
                        break;
                    }
                }
            }
            else
            {
                retStr = param.Param1.ToString();
            }

            return retStr;
        }

        /// <summary>
        /// マウスキー入力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_KeyPressEdit(object sender, KeyPressEventArgs e)
        {
            // Enter opens the same edit dialog as a double-click; setting Handled keeps the grid
            // from processing the key as well.
            if('\r' == e.KeyChar)
            {
                this.mainGrid_DoubleClick(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate() 
        { 

        }

        /// <summary>
        /// 行のチェックする
        /// </summary>
        private void CheckRowData(int iCount)
        {            
            // Resets the content cell to the normal style first, so a row that is no longer
            // flagged loses its red colouring. iCount is the m_Params index, and the grid row is
            // iCount + 1.
            this.mainGrid.SetCellStyle(iCount+1, iColContent, "LeftAlign");
            if(8 == this.m_Params[iCount].OIndex)
            {
                List<int> errList = new List<int>();
                // An active axis with no entry in the table (anything but 1 to 4) leaves the row
                // unmarked.
                if(!IIndexErrorDicFor8.TryGetValue(this.m_iActivateAxis,out errList))
                {
                    return;
                }
                // Example: with active axis 3, an entry with target 5 and operation 112 has OIndex
                // 8 and IIndex 6. It is marked because 6 is in the list for axis 3.
                if(errList.Contains(this.m_Params[iCount].IIndex))
                {
                    this.mainGrid.SetCellStyle(iCount+1, iColContent, "ErrorLeftAlign");
                }
            }
        }

    }
}
