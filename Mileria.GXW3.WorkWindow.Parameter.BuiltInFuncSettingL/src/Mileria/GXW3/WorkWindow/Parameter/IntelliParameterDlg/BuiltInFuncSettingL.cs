/*
 * Runs a modal dialog that edits a set of integer parameters held by a controller and shows them
 * in three grids, plus four status labels with detail buttons for two axes and two channels. The
 * host calls Initialize with a string-keyed dictionary, which is converted to ID/value pairs and
 * loaded into the controller. ParameterChangedHandler then copies each changed value, editability,
 * error flag and choice list into the mapped grid cell or label. Grid edits go back through
 * ParamChangeRequest in Grid_ValidateEdit, and the four detail dialogs share one model instance
 * with the controller. On OK the controller runs a final check, and only when it passes are all
 * values written into the dictionary that GetOutputData returns; m_editFlag tracks unsaved changes
 * and drives the discard prompt on close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// 組込み機能設定のメインダイアログ
    /// </summary>
    public partial class BuiltInFuncSettingL : Form, ISpecialToolDialog
    {
        #region カラー定義
        /// <summary>有効の文字色</summary> 
        private static readonly Color UsingColor = Color.Black;
        /// <summary>無効の文字色</summary>
        private static readonly Color NoUsingColor = Color.Blue;
        /// <summary>エラーの文字色</summary>
        private static readonly Color ErrorColor = Color.Red;
        #endregion//カラー定義

        #region メンバ変数定義
        /// <summary>入力辞書</summary>
        private Dictionary<string, List<string>> m_inputDic = null;

        /// <summary>出力辞書</summary>
        private Dictionary<string, List<string>> m_outputDic = null;

        /// <summary>文字列テーブル</summary>
        private StringTable m_stringTable = null;

        /// <summary>位置決めの詳細設定ダイアログ(軸1)</summary>
        private PosiSettingDlg m_posiSettingDlg1 = null;

        /// <summary>位置決めの詳細設定ダイアログ(軸2)</summary>
        private PosiSettingDlg m_posiSettingDlg2 = null;

        /// <summary>高速カウンタの詳細設定ダイアログ(CH1)</summary>
        private CounterSettingDlg m_counterSettingDlg1 = null;

        /// <summary>高速カウンタの詳細設定ダイアログ(CH2)</summary>
        private CounterSettingDlg m_counterSettingDlg2 = null;

        /// <summary>モデル部分の入出力インスタンス</summary>
        private IOParamOperation m_ioParamOperation = null;

        /// <summary>コントローラのインスタンス</summary>
        private IParameterOperationMain m_controller = null;

        /// <summary>全パラメータのUI用データ</summary>
        private ReadOnlyCollection<ParamUIData> m_paramUIDataList = null;

        /// <summary>グリッドとセル範囲の対応辞書</summary>
        private Dictionary<string, CellRange> m_cellRangeDic = null;

        /// <summary>位置決め・高速カウンタの使用状態とラベルの対応辞書</summary>
        private Dictionary<string, Label> m_useLabelDic = null;

        /// <summary>太字</summary>
        private Font m_boldFont = null;

        /// <summary>細字</summary>
        private Font m_nousingFont = null;

        /// <summary>全体エラーのID辞書</summary>
        private Dictionary<ErrorID, string> m_mainErrorMessageDic = null;

        /// <summary>編集されているか</summary>
        private bool m_editFlag = false;
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuiltInFuncSettingL()
        {
            // The string table is created before anything else because the font name, culture,
            // captions and every message below come from it; this form owns it and disposes it in
            // Dispose.
            m_stringTable = StringTable.CreateStringTable<BuiltInFuncSettingL>(this);
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            // For the Korean and Traditional Chinese cultures the form font is rebuilt at 8
            // points, keeping its name, style, charset and vertical flag; every other culture
            // keeps the size left by ChangeFontName.
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                int fontSize = 8;
                this.Font = new Font(this.Font.Name, fontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // Both label fonts are derived from this.Font after the culture adjustment, so the
            // status labels follow the resized dialog font. They are separate Font objects owned
            // by this form and released in Dispose, not the form's own Font.
            m_boldFont = new Font(this.Font, FontStyle.Bold);
            m_nousingFont = new Font(this.Font, FontStyle.Regular);

            // InitializeComponent runs only after the form font is settled, so the designer
            // controls inherit it; the text-render change must come after, because it walks the
            // control collection this call builds.
            this.InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // One model instance goes to the controller here and to all four detail dialogs below,
            // so edits made in any of them land in the same parameter set. Subscribing to
            // ParamChanged now, before Initialize is called, lets the values loaded later reach
            // the grids and labels.
            IParam paramModel = new ParamModel();
            m_controller = new MainCntr(paramModel);
            m_controller.ParamChanged += new EventHandler<ParamChangedArgs>(ParameterChangedHandler);

            m_ioParamOperation = new IOParamOperation();
            // The profile accessor is needed only long enough to build the UI description list,
            // and the using block disposes it straight after. m_paramUIDataList is the table later
            // searched by IDName for captions, guidance text and display value lists.
            using (ProfileAccessOperation profileAccess = new ProfileAccessOperation(m_stringTable))
            {
                m_paramUIDataList = profileAccess.GetParamUIData();
            }

            // Both dictionaries must exist before InitAllParamDisplay, which fills them. They map
            // parameter ID names to the grid cell or status label showing that parameter, and
            // ParameterChangedHandler, FocusOnError and the button handlers all depend on them.
            m_cellRangeDic = new Dictionary<string, CellRange>();
            m_useLabelDic = new Dictionary<string, Label>();

            this.InitMainErrorMessageDictionary();

            // The first argument selects axis or channel 1 or 2. Each dialog is created once and
            // reused by every click of its button; ShowDialog hides rather than disposes it, so it
            // lives until this form's Dispose.
            m_posiSettingDlg1 = new PosiSettingDlg(1, m_stringTable, paramModel, m_paramUIDataList);
            m_posiSettingDlg2 = new PosiSettingDlg(2, m_stringTable, paramModel, m_paramUIDataList);
            m_counterSettingDlg1 = new CounterSettingDlg(1, m_stringTable, paramModel, m_paramUIDataList);
            m_counterSettingDlg2 = new CounterSettingDlg(2, m_stringTable, paramModel, m_paramUIDataList);

            // Builds the grid cells and label bindings from the UI data only; no parameter values
            // are shown yet, they arrive when the host calls Initialize.
            this.InitAllParamDisplay(m_paramUIDataList);

            // 文字列
            this.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Form_Title_String);
            // The designer texts are replaced with localized strings. The axis and channel group
            // titles each share one format string, filled with "1" or "2" as argument 0.
            this.posiSetGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_Pos_String);
            this.axis1Group.Text = string.Format(m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_Axis_String), "1");
            this.axis1SettingButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Detail_String);
            this.axis2Group.Text = string.Format(m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_Axis_String), "2");
            this.axis2SettingButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Detail_String);
            this.couterGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_HSC_String);
            this.ch1Group.Text = string.Format(m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_CH_String), "1");
            this.ch1SettingButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Detail_String);
            this.ch2Group.Text = string.Format(m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_CH_String), "2");
            this.ch2SettingButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Detail_String);
            this.inputSignalGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_InputSig_String);
            this.outputSignalGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_OutputSig_String);
            this.redSettingGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_RAS_String);
            this.ledSettingGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_LED_String);
            this.expGroup.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Group_Exp_String);
            this.defaultButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Default_String);
            this.checkButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Check_String);
            this.okButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_OK_String);
            this.cancelButton.Text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Button_Cancel_String);
        }


        /// <summary>
        /// 全体エラーのIDと文字列の辞書を作成する
        /// </summary>
        private void InitMainErrorMessageDictionary()
        {
            // Builds the lookup ShowErrorMessage uses for dialog-wide errors: NoError plus
            // MainMsg1 to MainMsg38, 39 entries, each text read from the string table. An ErrorID
            // present here is always reported with this fixed text alone and never reaches the
            // per-parameter cases, so adding an ID here changes how it is shown.
            m_mainErrorMessageDic = new Dictionary<ErrorID, string>();
            string errorMessage = null;

            // エラーメッセージを取得し、辞書へ格納する
            //エラーなし メッセージなし
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_NoError);
            // Because NoError has an entry, any path that passes a NoError result to
            // ShowErrorMessage, such as the check button on success, still opens a message box
            // with this text.
            m_mainErrorMessageDic.Add(ErrorID.NoError, errorMessage);

            //全体エラー メッセージ1
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg1);
            // Dictionary.Add throws on a repeated key, so each ErrorID can be added only once in
            // this sequence.
            m_mainErrorMessageDic.Add(ErrorID.MainMsg1, errorMessage);

            //全体エラー メッセージ2
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg2);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg2, errorMessage);

            //全体エラー メッセージ3
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg3);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg3, errorMessage);

            //全体エラー メッセージ4
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg4);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg4, errorMessage);

            //全体エラー メッセージ5
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg5);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg5, errorMessage);

            //全体エラー メッセージ6
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg6);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg6, errorMessage);

            //全体エラー メッセージ7
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg7);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg7, errorMessage);

            //全体エラー メッセージ8
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg8);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg8, errorMessage);

            //全体エラー メッセージ9
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg9);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg9, errorMessage);

            //全体エラー メッセージ10
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg10);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg10, errorMessage);

            //全体エラー メッセージ11
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg11);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg11, errorMessage);

            //全体エラー メッセージ12
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg12);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg12, errorMessage);

            //全体エラー メッセージ13
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg13);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg13, errorMessage);

            //全体エラー メッセージ14
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg14);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg14, errorMessage);

            //全体エラー メッセージ15
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg15);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg15, errorMessage);

            //全体エラー メッセージ16
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg16);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg16, errorMessage);

            //全体エラー メッセージ17
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg17);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg17, errorMessage);

            //全体エラー メッセージ18
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg18);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg18, errorMessage);

            //全体エラー メッセージ19
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg19);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg19, errorMessage);

            //全体エラー メッセージ20
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg20);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg20, errorMessage);

            //全体エラー メッセージ21
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg21);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg21, errorMessage);

            //全体エラー メッセージ22
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg22);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg22, errorMessage);

            //全体エラー メッセージ23
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg23);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg23, errorMessage);

            //全体エラー メッセージ24
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg24);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg24, errorMessage);

            //全体エラー メッセージ25
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg25);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg25, errorMessage);

            //全体エラー メッセージ26
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg26);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg26, errorMessage);

            //全体エラー メッセージ27
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg27);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg27, errorMessage);

            //全体エラー メッセージ28
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg28);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg28, errorMessage);

            //全体エラー メッセージ29
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg29);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg29, errorMessage);

            //全体エラー メッセージ30
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg30);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg30, errorMessage);

            //全体エラー メッセージ31
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg31);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg31, errorMessage);

            //全体エラー メッセージ32
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg32);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg32, errorMessage);

            //全体エラー メッセージ33
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg33);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg33, errorMessage);

            //全体エラー メッセージ34
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg34);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg34, errorMessage);

            //全体エラー メッセージ35
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg35);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg35, errorMessage);

            //全体エラー メッセージ36
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg36);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg36, errorMessage);

            //全体エラー メッセージ37
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg37);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg37, errorMessage);

            //全体エラー メッセージ38
            errorMessage = m_stringTable.GetString(GXW3StringID.ErrMsg_MainMsg38);
            m_mainErrorMessageDic.Add(ErrorID.MainMsg38, errorMessage);
        }


        /// <summary>
        /// 初期化時に呼び出す、パラメータに対する表示の設定を検索する
        /// </summary>
        private void InitAllParamDisplay(ReadOnlyCollection<ParamUIData> input)
        {
            // Runs the four setup steps in order, then left-aligns every mapped cell. Any
            // exception, for example First finding no UI entry for a built ID, ends the remaining
            // steps and the alignment pass without a message, so the dialog opens partly set up.
            try
            {
                this.InitInputSignalGrid(input);
                this.InitOutputSignalGrid(input);
                this.InitLEDSettingUI(input);
                this.InitUseUI();

                // グリッドの表記揺れをなくす
                foreach (CellRange range in m_cellRangeDic.Values)
                {
                    // Each cell carries its own named style, so alignment has to be set per cell
                    // range; setting it on the grid's normal style would not override these
                    // per-cell styles.
                    range.Style.TextAlign = TextAlignEnum.LeftCenter;
                }
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// 入力信号のグリッドを初期化する
        /// </summary>
        /// <param name="input">入力の辞書</param>
        private void InitInputSignalGrid(ReadOnlyCollection<ParamUIData> input)
        {
            string idName = null;
            ParamUIData uiData = null;

            // 入力信号の列タイトル部分
            idName = ParamIDUtil.GetIdName("Main", "Xn{0:X}", 0, "InputSignalFunc");
            // The column caption comes from the display name of the index-0 parameter of that
            // column; the loop builds IDs from the same name parts, so the first entry stands for
            // the whole column. First throws InvalidOperationException when nothing matches, which
            // InitAllParamDisplay catches.
            uiData = input.First(d => d.IDName == idName);
            inputSignalGrid.Cols[1].Caption = uiData.DisplayName;

            idName = ParamIDUtil.GetIdName("Main", "Xn{0:X}", 0, "InputResponse");
            uiData = input.First(d => d.IDName == idName);
            inputSignalGrid.Cols[2].Caption = uiData.DisplayName;

            // 入力信号の行ごとの部分
            for (int i = 0; i < 16; i++)
            {
                // Data rows start at 1 because row 0 is the header. The designer sets 17 rows, so
                // i from 0 to 15 fills rows 1 to 16 exactly; the row caption format receives i
                // under the invariant culture.
                inputSignalGrid.Rows[i + 1].Caption = string.Format(CultureInfo.InvariantCulture, m_stringTable.GetString(GXW3StringID.ParameterDlg_Grid_XIn_String), i);
                inputSignalGrid.Rows[i + 1].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;

                // The function and response cells of each row are built alike: an ID for index i,
                // a check that a UI entry exists, a style, UserData and a dictionary entry.
                idName = ParamIDUtil.GetIdName("Main", "Xn{0:X}", i, "InputSignalFunc");
                uiData = input.First(d => d.IDName == idName);
                // Each cell gets a style named after its parameter ID, so GridCellHandller can
                // later give it its own DataMap, editability and error look without affecting
                // neighbouring cells.
                inputSignalGrid.Styles.Add(idName);
                CellRange range = inputSignalGrid.GetCellRange(i + 1, 1);
                range.Style = inputSignalGrid.Styles[idName];
                // The function cell is seeded with 0 before any value arrives; the response cell
                // is left empty until ParamChanged supplies data.
                inputSignalGrid.SetData(range, 0);
                // UserData carries the ID name; the enter and validate handlers read it back to
                // learn which parameter a cell edits, and cells without it are ignored by them.
                range.UserData = new UserDataTemplate(idName);
                // Dictionary.Add throws on a duplicate key, so every row must produce a distinct
                // ID name, and each ID appears in at most one grid.
                m_cellRangeDic.Add(idName, range);

                idName = ParamIDUtil.GetIdName("Main", "Xn{0:X}", i, "InputResponse");
                uiData = input.First(d => d.IDName == idName);
                inputSignalGrid.Styles.Add(idName);
                range = inputSignalGrid.GetCellRange(i + 1, 2);
                range.Style = inputSignalGrid.Styles[idName];
                range.UserData = new UserDataTemplate(idName);
                m_cellRangeDic.Add(idName, range);
            }

            // 列タイトル部分のスタイル設定
            CellStyle headerStyle = inputSignalGrid.Styles.Add("header");
            // Centered, wrapping header text lets long display names break over two lines in the
            // taller header row set below.
            headerStyle.TextAlign = TextAlignEnum.CenterCenter;
            headerStyle.WordWrap = true;
            inputSignalGrid.Rows[0].Style = headerStyle;

            // 列タイトル部分の高さ調整
            inputSignalGrid.Rows.MaxSize = inputSignalGrid.Rows[0].HeightDisplay * 2;
            // MaxSize was just set to twice the header's displayed height, and the header now
            // takes that height. Example: a header showing at 18 pixels, the designer's default
            // row size, gives 36. MaxSize applies to every row, so data rows are capped at the
            // same 36.
            inputSignalGrid.Rows[0].Height = inputSignalGrid.Rows.MaxSize;
        }


        /// <summary>
        /// 出力信号のグリッドを初期化する
        /// </summary>
        /// <param name="input">入力の辞書</param>
        private void InitOutputSignalGrid(ReadOnlyCollection<ParamUIData> input)
        {
            string idName = null;
            ParamUIData uiData = null;

            // 出力信号の列タイトル部分
            idName = ParamIDUtil.GetIdName("Main", "Yn{0:X}", 0, "OutputSignalFunc");
            // Same layout as the input grid, with the output parameter names for the two column
            // captions taken from index 0.
            uiData = input.First(d => d.IDName == idName);
            outputSignalGrid.Cols[1].Caption = uiData.DisplayName;

            idName = ParamIDUtil.GetIdName("Main", "Yn{0:X}", 0, "ErrorOutputMode");
            uiData = input.First(d => d.IDName == idName);
            outputSignalGrid.Cols[2].Caption = uiData.DisplayName;

            // 出力信号の行ごとの部分
            for (int i = 0; i < 8; i++)
            {
                // The designer gives this grid 9 rows, so i from 0 to 7 fills rows 1 to 8 below
                // the header row.
                outputSignalGrid.Rows[i + 1].Caption = string.Format(CultureInfo.InvariantCulture, m_stringTable.GetString(GXW3StringID.ParameterDlg_Grid_YOut_String), i);
                outputSignalGrid.Rows[i + 1].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;

                idName = ParamIDUtil.GetIdName("Main", "Yn{0:X}", i, "OutputSignalFunc");
                uiData = input.First(d => d.IDName == idName);
                outputSignalGrid.Styles.Add(idName);
                CellRange range = outputSignalGrid.GetCellRange(i + 1, 1);
                range.Style = outputSignalGrid.Styles[idName];
                // Unlike the input grid, no starting data is written here, so both columns stay
                // empty until a ParamChanged event supplies values.
                range.UserData = new UserDataTemplate(idName);
                m_cellRangeDic.Add(idName, range);

                idName = ParamIDUtil.GetIdName("Main", "Yn{0:X}", i, "ErrorOutputMode");
                uiData = input.First(d => d.IDName == idName);
                outputSignalGrid.Styles.Add(idName);
                range = outputSignalGrid.GetCellRange(i + 1, 2);
                range.Style = outputSignalGrid.Styles[idName];
                range.UserData = new UserDataTemplate(idName);
                m_cellRangeDic.Add(idName, range);
            }

            // 列タイトル部分のスタイル設定
            CellStyle headerStyle = outputSignalGrid.Styles.Add("header");
            // The header gets the same centered, wrapping style and the same height doubling as
            // the input grid.
            headerStyle.TextAlign = TextAlignEnum.CenterCenter;
            headerStyle.WordWrap = true;
            outputSignalGrid.Rows[0].Style = headerStyle;

            // 列タイトル部分の高さ調整
            outputSignalGrid.Rows.MaxSize = outputSignalGrid.Rows[0].HeightDisplay * 2;
            // Example: a header displayed at 18 pixels makes both MaxSize and the header height
            // 36.
            outputSignalGrid.Rows[0].Height = outputSignalGrid.Rows.MaxSize;
        }


        /// <summary>
        /// LED表示設定を初期化する
        /// </summary>
        /// <param name="input">入力の辞書</param>
        private void InitLEDSettingUI(ReadOnlyCollection<ParamUIData> input)
        {
            string idName = null;

            // The LED setting is a single parameter, cast to the UI variant that carries display
            // values. The cast yields null for another subtype, and reading DisplayName then
            // throws, which InitAllParamDisplay catches.
            idName = ParamIDUtil.GetIdName("Main", "RAS", "LED");
            ParamUIDataWithValues uiData = input.First(d => d.IDName == idName) as ParamUIDataWithValues;

            // The data row is the first non-fixed row. With the designer's two rows and one fixed
            // header row it is row 1; the cell sits in column 1, beside the row caption.
            int idx = ledSettingGrid.Rows.Fixed;
            ledSettingGrid.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.ParameterDlg_Grid_LedNumber_String);
            ledSettingGrid.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.ParameterDlg_Grid_StatusContent_String);

            ledSettingGrid.Rows[idx].Caption = uiData.DisplayName;
            ledSettingGrid.Rows[idx].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            ledSettingGrid.Styles.Add(idName);
            CellRange range = ledSettingGrid.GetCellRange(idx, 1);
            range.Style = ledSettingGrid.Styles[idName];
            range.UserData = new UserDataTemplate(idName);
            m_cellRangeDic.Add(idName, range);

            // Header styling needs a fixed row to style; with no fixed rows the data row would be
            // row 0, so the method stops after binding the cell.
            if (idx < 1)
            {
                return;
            }

            // The header row gets centered text but no word wrap, unlike the signal grids;
            // AutoResizeCols treats this grid as single-line accordingly.
            CellStyle headerStyle = ledSettingGrid.Styles.Add("header");
            headerStyle.TextAlign = TextAlignEnum.CenterCenter;
            ledSettingGrid.Rows[0].Style = headerStyle;

            // The top-left fixed cell is styled too, so the corner matches the column captions.
            ledSettingGrid.SetCellStyle(0, 0, headerStyle);
        }


        /// <summary>
        /// 位置決め・高速カウンタの使用状態を初期化する
        /// </summary>
        private void InitUseUI()
        {
            // 位置決め・高速カウンタの使用状態ラベルとその辞書を初期化する
            m_useLabelDic.Add(ParamIDUtil.GetIdName("AXIS{0:0}", 1, "Func", "Use"), this.axis1UseLabel);
            // Labels are keyed by the same Use parameter IDs the controller reports, so
            // ParameterChangedHandler, Initialize and the button handlers can find them. Axes and
            // channels are built from different name patterns with index 1 or 2.
            m_useLabelDic.Add(ParamIDUtil.GetIdName("AXIS{0:0}", 2, "Func", "Use"), this.axis2UseLabel);
            m_useLabelDic.Add(ParamIDUtil.GetIdName("CH{0:0}", 1, "Func", "Use"), this.ch1UseLabel);
            m_useLabelDic.Add(ParamIDUtil.GetIdName("CH{0:0}", 2, "Func", "Use"), this.ch2UseLabel);

            // 未エラー、未使用状態への変更
            this.ChangeUseUI(this.axis1UseLabel, false, false);
            // All four labels start as not used and without error; Initialize replaces this once
            // real values are loaded.
            this.ChangeUseUI(this.axis2UseLabel, false, false);
            this.ChangeUseUI(this.ch1UseLabel, false, false);
            this.ChangeUseUI(this.ch2UseLabel, false, false);
        }

        /// <summary>
        /// 位置決め・高速カウンタの使用状態とエラー状態を描画する
        /// </summary>
        /// <param name="targetLabel">対象のラベル</param>
        /// <param name="use">使用中かどうか</param>
        /// <param name="error">エラー中かどうか</param>
        private void ChangeUseUI(Label targetLabel, bool use, bool error)
        {
            // 位置決め・高速カウンタの使用状態ラベルを取得する
            string text = "";
            // The defaults hold the not-used, no-error look. The four branches cover every
            // combination of the two flags, so one of them always runs and sets the text.
            Font font = m_nousingFont;
            Color color = NoUsingColor;

            // Example: use true and error true gives the use-error text in bold red; use false and
            // error true gives the not-used error text, also bold red. Error decides the color
            // first, and use only matters for the text.
            if (error == true && use == true)
            {
                text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Message_Use_Error_String);
                font = m_boldFont;
                color = ErrorColor;
            }
            else if (error == true && use == false)
            {
                text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Message_NoUse_Error_String);
                font = m_boldFont;
                color = ErrorColor;
            }
            else if (error == false && use == true)
            {
                text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Message_Use_String);
                font = m_boldFont;
                color = UsingColor;
            }
            else if (error == false && use == false)
            {
                text = m_stringTable.GetString(GXW3StringID.ParameterDlg_Message_NoUse_String);
                font = m_nousingFont;
                color = NoUsingColor;
            }

            // Text, font and color are written together, so a label never mixes the look of two
            // states.
            targetLabel.Text = text;
            targetLabel.Font = font;
            targetLabel.ForeColor = color;
        }
        #endregion//初期化

        #region ISpecialToolDialog
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="szInputDic">入力</param>
        /// <returns>初期化結果（true:正常,false:異常）</returns>
        public bool Initialize(Dictionary<string, List<string>> szInputDic)
        {
            // Output starts as the very dictionary the host passed in, so until OK succeeds
            // GetOutputData returns that same object.
            m_inputDic = szInputDic;
            m_outputDic = m_inputDic;

            // パラメータ値の初期化
            Dictionary<string, int> paramValues = m_ioParamOperation.GetParamValuesFromISpecialToolInput(szInputDic);

            // Only the controller load and the UI refresh are inside the try. A FormatException
            // there makes Initialize return false; one thrown by the conversion above is not
            // caught here and reaches the caller.
            try
            {
                // SetAllParamInit loads the values, and any ParamChanged it raises updates grids
                // and labels through the handler. It returns the function names whose state is
                // shown afterwards. Column widths are fitted after loading so they match the texts
                // now present, in this form and in all four detail dialogs.
                ReadOnlyCollection<string> funcList = m_controller.SetAllParamInit(paramValues);
                this.AutoResizeCols();
                m_posiSettingDlg1.AutoResizeCols();
                m_posiSettingDlg2.AutoResizeCols();
                m_counterSettingDlg1.AutoResizeCols();
                m_counterSettingDlg2.AutoResizeCols();

                // 機能ごとのエラー、使用状態を初期化する
                if (funcList.Count > 0)
                {
                    string useName = null;
                    foreach (string func in funcList)
                    {
                        // Each function name becomes its Use ID; names without a matching label
                        // are skipped. Use is true only when the current value is exactly 1, so 0
                        // or any other value shows as not used.
                        useName = ParamIDUtil.GetIdName(func, "Func", "Use");
                        if (m_useLabelDic.ContainsKey(useName))
                        {
                            Label useLabel = m_useLabelDic[useName];
                            bool use = m_controller.GetParam(useName).CurrentValue == 1;
                            bool error = m_controller.GetFuncError(func);
                            this.ChangeUseUI(useLabel, use, error);
                        }
                    }
                }
            }
            catch (FormatException)
            {
                return false;
            }

            // True means the values loaded and the UI refreshed without a FormatException.
            return true;
        }


        /// <summary>
        /// 出力データを返す
        /// </summary>
        /// <returns>出力</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // Before a successful OK this is the input dictionary; after one it is the dictionary
            // SetParamValuesToISpecialToolOutput returned.
            return m_outputDic;
        }


        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {
            // 処理なし
        }
        #endregion//ISpecialToolDialog

        #region コントローラのハンドラ
        /// <summary>
        /// パラメータに変更があるときハンドラが呼び出される
        /// </summary>
        /// <param name="sender">EventHandlerの引数</param>
        /// <param name="e">EventHandlerの引数</param>
        private void ParameterChangedHandler(object sender, ParamChangedArgs e)
        {
            // Each changed parameter updates at most one target: a grid cell when its ID is mapped
            // to one, otherwise a status label. IDs in neither dictionary are ignored here.
            foreach (ParamBase param in e.ParamList)
            {
                // グリッドの変更
                if (m_cellRangeDic.ContainsKey(param.IDName))
                {
                    CellRange targetCell = m_cellRangeDic[param.IDName];
                    this.GridCellHandller(targetCell, param);
                }
                // 位置決め・高速カウンタの使用状態ラベルの変更
                else if (m_useLabelDic.ContainsKey(param.IDName))
                {
                    Label targetLabel = m_useLabelDic[param.IDName];
                    // Use is read from the changed parameter itself, while the error flag is asked
                    // from the controller for the whole function. A FormatException from that
                    // lookup leaves the label as it was.
                    bool use = 1 == param.CurrentValue;
                    try
                    {
                        bool error = m_controller.GetFuncError(ParamIDUtil.GetFunc(param.IDName));
                        this.ChangeUseUI(targetLabel, use, error);
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
        }
        #endregion//ハンドラ

        #region 有効・無効状態の変更
        /// <summary>
        /// グリッドの表示を変更する
        /// </summary>
        /// <param name="targetCell">対象のセル範囲</param>
        /// <param name="targetParam">コントローラから得られた対象のパラメータ</param>
        private void GridCellHandller(CellRange targetCell, ParamBase targetParam)
        {
            // Cells built by the init methods carry UserDataTemplate; any other cell is left
            // unchanged.
            UserDataTemplate userData = targetCell.UserData as UserDataTemplate;
            if (userData == null)
            {
                return;
            }

            // Value, editability and error marking are copied from the parameter on every change,
            // so the grid mirrors the controller's state rather than what was typed into it.
            targetCell.Data = targetParam.CurrentValue;
            GridTemplate.ChangeCanEdit(targetCell, targetParam.Enabled);
            GridTemplate.ChangeIsError(targetCell, targetParam.IsError);

            // 選択可能な数値、ブールで表示設定を管理するかどうか
            ISelectableRange selectableRange = targetParam as ISelectableRange;
            // Only parameters implementing ISelectableRange get a choice list. The map is rebuilt
            // on each change from the display texts and the current selectable table, so when the
            // allowed set changes the offered choices change with it.
            if (selectableRange != null)
            {
                // First throws if no UI entry matches, and the exception leaves this handler. A UI
                // entry of another subtype gives null, and the cell keeps its previous DataMap.
                ParamUIDataWithValues item = m_paramUIDataList.First(p => p.IDName == targetParam.IDName) as ParamUIDataWithValues;
                if (item == null)
                {
                    return;
                }

                //　表示辞書の作成
                SortedList<int, string> displayMap = ViewUtil.CreateDataMap(item.DisplayValues, selectableRange.SelectableTable);

                // グリッドの現在入力表示設定
                targetCell.Style.DataMap = displayMap;
            }
        }
        #endregion

        #region 変更されたかどうか
        /// <summary>
        /// 軸1の設定ボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void axis1SettingButton_Click(object sender, EventArgs e)
        {
            // The detail dialog opens centered over this form. Only an OK result marks the main
            // dialog edited, but the label is refreshed after any result, since the detail dialog
            // works on the shared model.
            m_posiSettingDlg1.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = m_posiSettingDlg1.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                m_editFlag = true;
            }

            // The function name and its Use ID are built with the same pattern and index as in
            // InitUseUI, so the indexer finds the label; a key missing from the dictionary would
            // throw KeyNotFoundException.
            string func = ParamIDUtil.GetFunc("AXIS{0:0}", 1);
            string useName = ParamIDUtil.GetIdName(func, "Func", "Use");
            bool use = m_controller.GetParam(useName).CurrentValue == 1;
            bool error = m_controller.GetFuncError(func);
            Label useLabel = m_useLabelDic[useName];
            this.ChangeUseUI(useLabel, use, error);
        }


        /// <summary>
        /// 軸2の設定ボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void axis2SettingButton_Click(object sender, EventArgs e)
        {
            // Same steps as the axis 1 handler, for the second axis dialog and its label.
            m_posiSettingDlg2.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = m_posiSettingDlg2.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                m_editFlag = true;
            }

            string func = ParamIDUtil.GetFunc("AXIS{0:0}", 2);
            string useName = ParamIDUtil.GetIdName(func, "Func", "Use");
            bool use = m_controller.GetParam(useName).CurrentValue == 1;
            bool error = m_controller.GetFuncError(func);
            Label useLabel = m_useLabelDic[useName];
            this.ChangeUseUI(useLabel, use, error);
        }


        /// <summary>
        /// CH1の設定ボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ch1SettingButton_Click(object sender, EventArgs e)
        {
            // Same steps for the first channel's counter dialog; the channel pattern differs from
            // the axis one, so the key matches the CH1 entry added in InitUseUI.
            m_counterSettingDlg1.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = m_counterSettingDlg1.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                m_editFlag = true;
            }

            string func = ParamIDUtil.GetFunc("CH{0:0}", 1);
            string useName = ParamIDUtil.GetIdName(func, "Func", "Use");
            bool use = m_controller.GetParam(useName).CurrentValue == 1;
            bool error = m_controller.GetFuncError(func);
            Label useLabel = m_useLabelDic[useName];
            this.ChangeUseUI(useLabel, use, error);
        }


        /// <summary>
        /// CH2の設定ボタンクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ch2SettingButton_Click(object sender, EventArgs e)
        {
            // Same steps for the second channel's counter dialog and its label.
            m_counterSettingDlg2.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = m_counterSettingDlg2.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                m_editFlag = true;
            }

            string func = ParamIDUtil.GetFunc("CH{0:0}", 2);
            string useName = ParamIDUtil.GetIdName(func, "Func", "Use");
            bool use = m_controller.GetParam(useName).CurrentValue == 1;
            bool error = m_controller.GetFuncError(func);
            Label useLabel = m_useLabelDic[useName];
            this.ChangeUseUI(useLabel, use, error);
        }
        #endregion//有効・無効状態の変更

        #region デフォルト・チェック・OK・キャンセル

        /// <summary>
        /// デフォルトボタンの処理
        /// </summary>
        /// <param name="sender">e</param>
        /// <param name="e">EventArgs</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            // A Yes/No confirmation comes first; any answer other than Yes changes nothing.
            string boxCaption = m_stringTable.GetString(GXW3StringID.ErrMsg_MsgBoxCaption);
            string messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_MsgBoxSetDef);
            DialogResult result = ViewUtil.ShowYesNoMessage(boxCaption, messageBoxText);

            if (System.Windows.Forms.DialogResult.Yes == result)
            {
                // The controller resets every parameter to its default and the dialog counts as
                // edited, so closing later asks before discarding.
                m_controller.ProcDefaultButton();
                m_editFlag = true;

                // 機能のエラー、使用状態を変更する
                string[] useNameList = new string[]{
                    ParamIDUtil.GetIdName("AXIS{0:0}", 1, "Func", "Use"),
                    ParamIDUtil.GetIdName("AXIS{0:0}", 2, "Func", "Use"),
                    ParamIDUtil.GetIdName("CH{0:0}", 1, "Func", "Use"),
                    ParamIDUtil.GetIdName("CH{0:0}", 2, "Func", "Use")
                };
                // The two arrays are parallel: index 0 to 3 pairs each Use ID with its label, so
                // both must keep the same order. All four labels are refreshed explicitly after
                // the reset.
                Label[] useLabelList = new Label[] { axis1UseLabel, axis2UseLabel, ch1UseLabel, ch2UseLabel };
                for (int idx = 0; idx < useNameList.Count(); idx++)
                {
                    string useName = useNameList[idx];
                    // GetFunc takes the function name back out of the Use ID, giving the same name
                    // the detail buttons build directly.
                    string func = ParamIDUtil.GetFunc(useName);
                    Label useLabel = useLabelList[idx];
                    bool use = m_controller.GetParam(useName).CurrentValue == 1;
                    bool error = m_controller.GetFuncError(func);
                    this.ChangeUseUI(useLabel, use, error);
                }
            }

        }


        /// <summary>
        /// チェックボタンの処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void checkButton_Click(object sender, EventArgs e)
        {
            // The check result is always shown, even on success through the NoError entry; focus
            // moves only when there is an error.
            CheckResultData checkResult = null;
            checkResult = m_controller.ProcCheckButton();
            this.ShowErrorMessage(checkResult);

            if (checkResult.ErrorID == ErrorID.NoError)
            {
                return;
            }
            this.FocusOnError(checkResult);
        }


        /// <summary>
        /// OKボタンの処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Unlike the check button, a passing final check shows no message: values are written
            // out and the form closes. A failing one leaves the form open with the message and
            // focus on the error.
            CheckResultData checkResult = m_controller.ProcEndSettingButton();
            if (checkResult.ErrorID == ErrorID.NoError)
            {
                // Every parameter is flattened into an ID-to-value dictionary; ToDictionary throws
                // if two parameters share an IDName.
                Dictionary<string, int> output = m_controller.GetAllParam().ToDictionary(d => d.IDName, d => d.CurrentValue);
                m_outputDic = m_ioParamOperation.SetParamValuesToISpecialToolOutput(m_outputDic, output);
                // Clearing the flag before Close lets FormClosing finish without the discard
                // prompt.
                m_editFlag = false;
                this.Close();
            }
            else
            {
                this.ShowErrorMessage(checkResult);
                this.FocusOnError(checkResult);
            }
        }


        /// <summary>
        /// キャンセルボタンの処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks before discarding when edits exist. The
            // designer also makes this the form's CancelButton with DialogResult Cancel, so Esc
            // reaches the same path.
            this.Close();
        }


        /// <summary>
        /// フォームを閉じるとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void BuiltInFuncSettingL_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An open cell editor is committed first, so a value still being typed goes through
            // Grid_ValidateEdit and may set m_editFlag before the check below. While editing, the
            // active control is the editor, whose parent is the grid.
            Control activeControl = this.ActiveControl;
            if (activeControl != null)
            {
                C1FlexGrid grid = activeControl.Parent as C1FlexGrid;
                if (grid != null)
                {
                    grid.FinishEditing(true);
                }
            }

            // Only closes started by the user prompt; closes from code paths reported with another
            // reason, such as application exit, skip it. Answering No cancels the close and keeps
            // the dialog open.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                if (m_editFlag)
                {
                    string boxCaption = m_stringTable.GetString(GXW3StringID.ErrMsg_MsgBoxCaption);
                    string messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_MsgBoxDisposeOk);
                    DialogResult result = ViewUtil.ShowYesNoMessage(boxCaption, messageBoxText);

                    if (System.Windows.Forms.DialogResult.No == result)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion//デフォルト・チェック・OK・キャンセル

        #region エラーメーセージ表示
        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        /// <param name="checkResult">チェック結果</param>
        private void ShowErrorMessage(CheckResultData checkResult)
        {
            // エラーメッセージ表示
            string boxCaption = m_stringTable.GetString(GXW3StringID.ErrMsg_MsgBoxCaption);
            // The caption is shared by all messages; the text is chosen in two stages, dialog-wide
            // first, then per parameter.
            string messageBoxText = null;

            //
            // 全体エラー
            //

            if (m_mainErrorMessageDic.ContainsKey(checkResult.ErrorID) == true)
            {
                // Dialog-wide errors, NoError included, are matched first and shown with their
                // fixed text.
                messageBoxText = m_mainErrorMessageDic[checkResult.ErrorID];
                // エラーメッセージ表示
                ViewUtil.ShowErrorMessage(boxCaption, messageBoxText);
                return;
            }

            //
            // 個別エラー
            //
            try
            {
                // 各エラーに定義されたメッセージフォーマットが範囲パラメータで異なるため 型毎に個別処理を行う
                ParamUIData uiData = null;
                INumericRange target = null;

                // Per-parameter messages need different arguments, so each ID is handled
                // separately. Example: for an out-of-range error the format string gets the
                // display name, lower limit and upper limit as arguments 0, 1 and 2; a not-entered
                // error uses the same message and arguments.
                switch (checkResult.ErrorID)
                {
                // FocusIDName must name both a UI entry and a parameter; a missing entry makes
                // First throw, and the catch below suppresses the message.
                case ErrorID.NotEnteredError:
                    {
                        uiData = m_paramUIDataList.First(p => p.IDName == checkResult.FocusIDName);
                        // The as cast yields null for a parameter without numeric limits; reading
                        // its limits then throws, which the catch below turns into no message.
                        target = m_controller.GetParam(checkResult.FocusIDName) as INumericRange;

                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_ErrorMsg2);
                        messageBoxText = string.Format(CultureInfo.InvariantCulture, messageBoxText, uiData.DisplayName, target.LowerLimit, target.UpperLimit);
                    }
                    break;
                case ErrorID.OutOfRangeError:
                    {
                        uiData = m_paramUIDataList.First(p => p.IDName == checkResult.FocusIDName);
                        target = m_controller.GetParam(checkResult.FocusIDName) as INumericRange;

                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_ErrorMsg2);
                        messageBoxText = string.Format(CultureInfo.InvariantCulture, messageBoxText, uiData.DisplayName, target.LowerLimit, target.UpperLimit);
                    }
                    break;
                // A selection error only needs the display name as argument 0.
                case ErrorID.OutOfSelectableError:
                    {
                        uiData = m_paramUIDataList.First(p => p.IDName == checkResult.FocusIDName);

                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_ErrorMsg4);
                        messageBoxText = string.Format(CultureInfo.InvariantCulture, messageBoxText, uiData.DisplayName);
                    }
                    break;
                // The remaining listed IDs show a fixed text with no arguments.
                case ErrorID.PosiMsg6:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_ErrorMsg3);
                    }
                    break;
                case ErrorID.CounterMsg3:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_CounterMsg3);
                    }
                    break;
                case ErrorID.CounterMsg4_1:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_CounterMsg4_1);
                    }
                    break;
                case ErrorID.CounterMsg4_2:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_CounterMsg4_2);
                    }
                    break;
                case ErrorID.CounterMsg4_3:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_CounterMsg4_3);
                    }
                    break;
                case ErrorID.CounterMsg4_4:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_CounterMsg4_4);
                    }
                    break;
                case ErrorID.CounterMsg4_5:
                    {
                        messageBoxText = m_stringTable.GetString(GXW3StringID.ErrMsg_CounterMsg4_5);
                    }
                    break;
                // Any ID not listed here or in the dialog-wide dictionary produces no message box.
                default:
                    {
                        return;
                    }
                }

                // Every exception from lookup, casting or formatting is caught, and the method
                // then ends without showing anything.
                ViewUtil.ShowErrorMessage(boxCaption, messageBoxText);
            }
            catch (System.Exception)
            {
            }
            // Both the dialog-wide and per-parameter paths show at most one message box per call.
            return;
        }


        /// <summary>
        /// 説明欄を更新する
        /// </summary>
        /// <param name="targetIdName">対象</param>
        private void UpdateGuidance(string targetIdName)
        {
            string guidance = "";
            try
            {
                // The controller call is used only as a check: an ID it rejects with
                // FormatException leaves the description unchanged.
                m_controller.GetParam(targetIdName);
            }
            catch (FormatException)
            {
                return;
            }

            // An ID with no UI entry also leaves the description unchanged; Any before First keeps
            // First from throwing.
            if (!m_paramUIDataList.Any(p => p.IDName == targetIdName))
            {
                return;
            }

            guidance = m_paramUIDataList.First(p => p.IDName == targetIdName).Guidance;

            // 入力信号の場合、フィルタ時間無効適用について追加する
            if ("InputSignalFunc" == ParamIDUtil.GetParamName(targetIdName))
            {
                // For an input function cell a further note is appended after a CR LF line break.
                guidance += "\r\n";
                guidance += m_stringTable.GetString(GXW3StringID.ParameterDlg_Filter_Unactive_Documents_String);
            }

            // The text box is read-only, so this text is display only.
            expBox.Text = guidance;
        }
        #endregion//エラーメーセージ表示

        #region エラー項目の表示位置に画面を移動する
        /// <summary>
        /// エラー箇所にフォーカスを合わせる
        /// </summary>
        /// <param name="checkResult">エラー情報</param>
        private void FocusOnError(CheckResultData checkResult)
        {
            // グリッド上でのエラーの場合
            if (m_cellRangeDic.ContainsKey(checkResult.FocusIDName))
            {
                // Grid errors select the failing cell; any other ID moves focus to the matching
                // detail button.
                CellRange target = m_cellRangeDic[checkResult.FocusIDName];
                C1FlexGrid targetGrid = null;
                string stepParamName = ParamIDUtil.GetParamName(checkResult.FocusIDName);

                // The grid is chosen by the parameter-name part of the ID. A mapped ID whose name
                // is none of these five leaves targetGrid null, and nothing happens.
                if ("InputSignalFunc" == stepParamName || "InputResponse" == stepParamName)
                {
                    targetGrid = inputSignalGrid;
                }
                else if ("OutputSignalFunc" == stepParamName || "ErrorOutputMode" == stepParamName)
                {
                    targetGrid = outputSignalGrid;
                }
                else if ("LED" == stepParamName)
                {
                    targetGrid = ledSettingGrid;
                }

                // Focus goes to the grid before selecting, so the selection shows as active.
                if (targetGrid != null)
                {
                    targetGrid.Focus();

                    // If the row belongs to a tree node with a parent, the parent is expanded so
                    // the row is visible; ShowCell then scrolls the cell into view.
                    Row uppderRow = targetGrid.Rows[target.TopRow];
                    if (uppderRow.IsNode && uppderRow.Node.Parent != null)
                    {
                        uppderRow.Node.Parent.Expanded = true;
                    }

                    targetGrid.Select(target, true);
                    targetGrid.ShowCell(target.TopRow, target.LeftCol);
                }
            }
            // ボタン上でのエラーの場合
            else
            {
                string useName = null;
                string func = null;

                // 軸1
                useName = ParamIDUtil.GetIdName("AXIS{0:0}", 1, "Func", "Use");
                func = ParamIDUtil.GetFunc("AXIS{0:0}", 1);
                // A function matches either by its Use ID or by any ID of the same function.
                // Checks run axis 1, axis 2, CH1, CH2, and the first match wins; an ID of no known
                // function leaves focus unchanged.
                if (checkResult.FocusIDName == useName
                    || ParamIDUtil.GetFunc(checkResult.FocusIDName) == func)
                {
                    this.axis1SettingButton.Focus();
                    return;
                }

                // 軸2
                useName = ParamIDUtil.GetIdName("AXIS{0:0}", 2, "Func", "Use");
                func = ParamIDUtil.GetFunc("AXIS{0:0}", 2);
                if (checkResult.FocusIDName == useName
                    || ParamIDUtil.GetFunc(checkResult.FocusIDName) == func)
                {
                    this.axis2SettingButton.Focus();
                    return;
                }

                // CH1
                useName = ParamIDUtil.GetIdName("CH{0:0}", 1, "Func", "Use");
                func = ParamIDUtil.GetFunc("CH{0:0}", 1);
                if (checkResult.FocusIDName == useName
                    || ParamIDUtil.GetFunc(checkResult.FocusIDName) == func)
                {
                    this.ch1SettingButton.Focus();
                    return;
                }

                // CH2
                useName = ParamIDUtil.GetIdName("CH{0:0}", 2, "Func", "Use");
                func = ParamIDUtil.GetFunc("CH{0:0}", 2);
                if (checkResult.FocusIDName == useName
                    || ParamIDUtil.GetFunc(checkResult.FocusIDName) == func)
                {
                    this.ch2SettingButton.Focus();
                    return;
                }
            }
        }
        #endregion

        #region グリッド操作(入力状態の参照)

        /// <summary>
        /// グリッドのセルに入った時、説明欄を切り替える
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void Grid_EnterCell(object sender, EventArgs e)
        {
            // EnterCell and Enter both resolve the current cell and share GridEnterEventProc. The
            // sender is one of the three grids wired in the designer; the as cast is not
            // null-checked.
            C1FlexGrid obj = sender as C1FlexGrid;
            UserDataTemplate userData = obj.GetCellRange(obj.Row, obj.Col).UserData as UserDataTemplate;

            this.GridEnterEventProc(obj, userData);
        }

        /// <summary>
        /// グリッドにフォーカスするとき、説明欄を切り替える
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void Grid_Enter(object sender, EventArgs e)
        {
            // Entering a grid by keyboard or mouse refreshes the description for the cell already
            // current in it.
            C1FlexGrid obj = sender as C1FlexGrid;
            UserDataTemplate userData = obj.GetCellRange(obj.Row, obj.Col).UserData as UserDataTemplate;

            this.GridEnterEventProc(obj, userData);
        }

        // 内部処理
        // グリッドにフォーカスするとき、説明欄を切り替える
        private void GridEnterEventProc(C1FlexGrid grid, UserDataTemplate userData)
        {
            // グリッドの表記揺れをなくす
            GridTemplate.InitSelectStyle(inputSignalGrid);
            // The selection styles of all three grids are reset together, whichever grid raised
            // the event.
            GridTemplate.InitSelectStyle(outputSignalGrid);
            GridTemplate.InitSelectStyle(ledSettingGrid);

            // Cells with UserData show their parameter's guidance; headers and other unmapped
            // cells clear it. The current row's header is then drawn bold italic, using a new Font
            // built from the grid font on each call.
            if (userData != null)
            {
                // 説明欄を更新する
                this.UpdateGuidance(userData.IdName);
            }
            else
            {
                expBox.Text = "";
            }

            // 選択行の行見出しを強調表示する
            grid.Rows[grid.Row].StyleFixedNew.Font = new Font(grid.Font, FontStyle.Bold | FontStyle.Italic);
        }
        #endregion//グリッド操作(入力状態の参照)

        #region グリッド操作(入力状態の変更)
        /// <summary>
        /// グリッドの入力が止まるとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ValidateEditEventArgs</param>
        private void Grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Validation path: the editor text is mapped back to a number, the controller
            // validates and applies it, the result decides the edit flag, and a rejected value is
            // reverted.
            C1FlexGrid obj = sender as C1FlexGrid;
            CellRange cell = obj.GetCellRange(e.Row, e.Col);

            UserDataTemplate userData = cell.UserData as UserDataTemplate;
            int initValue = 0;

            if (userData == null)
            {
                return;
            }

            // 変更前の値を取得する
            Control editor = obj.Editor;
            IDictionary dataMap = cell.Style.DataMap;
            // oldValue is read before the request, so comparing it with the value read afterwards
            // detects a real change; an unchanged value leaves the flag as it was.
            int oldValue = m_controller.GetParam(userData.IdName).CurrentValue;

            // 入力が文字の場合、辞書で数値に変換する
            if (dataMap != null)
            {
                // With a choice list, the editor text is compared with each display string; the
                // first match supplies its key. No match sends the old value, so the request
                // changes nothing.
                initValue = oldValue;
                foreach (DictionaryEntry pair in dataMap)
                {
                    if ((string)pair.Value == editor.Text)
                    {
                        initValue = (int)pair.Key;
                        break;
                    }
                }
            }

            // 範囲チェック等を行う
            ErrorID result = m_controller.ParamChangeRequest(userData.IdName, initValue);
            // 変更後の値を取得する
            int newValue = m_controller.GetParam(userData.IdName).CurrentValue;
            // 編集された場合
            if (oldValue != newValue)
            {
                // The edit flag follows the controller's stored value, so typing the same value
                // again does not count as an edit.
                m_editFlag = true;
            }

            // 入力範囲ではない場合はキャンセルして内容をもとに戻す
            if (result != ErrorID.NoError)
            {
                // メッセージ表示
                this.ShowErrorMessage(new CheckResultData(userData.IdName, result));

                // On rejection the message is shown for this cell's parameter, the editor text is
                // reset to the cell's stored data and the edit is cancelled, so the rejected input
                // is not written to the cell.
                editor.Text = obj[e.Row, e.Col].ToString();
                e.Cancel = true;
            }
        }
        #endregion//グリッド操作(入力状態の変更)

        /// <summary>
        /// Dispose時の処理(dispose="true")
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Owned fonts, the four detail dialogs and the string table are released only when
            // disposing managed resources; each field is nulled, so a second call skips it.
            if (disposing)
            {
                if (m_boldFont != null)
                {
                    m_boldFont.Dispose();
                    m_boldFont = null;
                }

                if (m_nousingFont != null)
                {
                    m_nousingFont.Dispose();
                    m_nousingFont = null;
                }

                if (m_posiSettingDlg1 != null)
                {
                    m_posiSettingDlg1.Dispose();
                    m_posiSettingDlg1 = null;
                }

                if (m_posiSettingDlg2 != null)
                {
                    m_posiSettingDlg2.Dispose();
                    m_posiSettingDlg2 = null;
                }
                if (m_counterSettingDlg1 != null)
                {
                    m_counterSettingDlg1.Dispose();
                    m_counterSettingDlg1 = null;
                }
                if (m_counterSettingDlg2 != null)
                {
                    m_counterSettingDlg2.Dispose();
                    m_counterSettingDlg2 = null;
                }
                if (m_stringTable != null)
                {
                    m_stringTable.Dispose();
                    m_stringTable = null;
                }
            }
            // Designer components are disposed separately, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs last so the fields above are released before the form's own
            // handles.
            base.Dispose(disposing);
        }

        #region ダイアログを開いたとき
        /// <summary>
        /// 列幅を調整する
        /// </summary>
        public void AutoResizeCols()
        {
            // The two signal grids have wrapping headers and the LED grid a single-line one, so
            // each uses the matching helper. Initialize calls this after loading values, and it is
            // public so widths can be fitted again later.
            ViewUtil.AutoResizeColsForMultiLineHeader(this.inputSignalGrid);
            ViewUtil.AutoResizeColsForMultiLineHeader(this.outputSignalGrid);
            ViewUtil.AutoResizeColsForSingleLineHeader(this.ledSettingGrid);
        }
        #endregion
    }
}
