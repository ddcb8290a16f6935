/*
 * A modal dialog that edits one axis's positioning settings through an IParameterOperation
 * controller. The constructor builds two C1FlexGrid grids from the display data list: one for
 * positioning and return-to-origin parameters, one for ten positioning data points. While doing so
 * it records, in m_cellRangeDic, which cell range shows each parameter ID, and tags each cell with
 * that ID. Values reach the cells only through the controller's ParamChanged event, and edits go
 * back through ParamChangeRequest from the validate handlers. m_editFlag records whether any value
 * really changed, so that closing with the title bar asks before leaving, while OK first runs the
 * controller's end-setting check.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// 位置決め軸詳細表示ダイアログ
    /// </summary>
    public partial class PosiSettingDlg : Form
    {
        #region フィールド

        /// <summary>文字列テーブル</summary>
        private StringTable m_stringTable = null;

        /// <summary>対象軸</summary>
        private int m_axis = 0;

        /// <summary>コントローラ</summary>
        private IParameterOperation m_controller = null;

        /// <summary>表示データリスト</summary>
        private ReadOnlyCollection<ParamUIData> m_paramUIDataList = null;

        /// <summary>eIDトークン|セル範囲の辞書</summary>
        private Dictionary<string, CellRange> m_cellRangeDic = null;

        /// <summary>編集フラグ</summary>
        private bool m_editFlag = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// [ 参照 ] 軸番号
        /// </summary>
        public int Axis
        {
            get
            {
                return this.m_axis;
            }
        }

        #endregion

        #region 関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="axis">軸情報</param>
        /// <param name="stringTable">文字列テーブル</param>
        /// <param name="model">モデル</param>
        /// <param name="paramUIDataList">表示データリスト</param>
        public PosiSettingDlg(int axis, StringTable stringTable, IParam model, ReadOnlyCollection<ParamUIData> paramUIDataList)
        {
            // The axis must be stored before the controller is built and before the grids are set
            // up, because PosiSettingCntr and every ID name built in this class use m_axis.
            m_axis = axis;
            m_paramUIDataList = paramUIDataList;
            m_stringTable = stringTable;

            // フォント名設定
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            
            // 言語確理
            if ("ko-KR" == m_stringTable.GetCulture() ||
                "zh-TW" == m_stringTable.GetCulture())
            {
                // フォントサイズ変更
                int defaultLanguageFontSize = 8;

                // Korean and Traditional Chinese cultures get an 8 point form font that keeps the
                // current name and style. This is set before InitializeComponent, so the child
                // controls added there pick it up as the ambient form font.
                this.Font = new System.Drawing.Font(this.Font.Name, defaultLanguageFontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            InitializeComponent();
            // Called after InitializeComponent so that this.Controls already holds every
            // designer-created control.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // The dictionary has to exist before InitAllParamDisplay fills it and before any
            // ParamChanged notification looks cells up in it.
            m_cellRangeDic = new Dictionary<string, CellRange>();
            m_controller = new PosiSettingCntr(model, m_axis);
            // This subscription is the only path by which parameter values and enabled, error and
            // selectable states are written into the grid cells.
            m_controller.ParamChanged += new EventHandler<Model.ParamChangedArgs>(ParameterChangedHandler);
            
            // Grid rows, styles and cell tags are laid out here before the dialog is shown; cell
            // values stay empty until the controller raises ParamChanged.
            this.InitAllParamDisplay(m_paramUIDataList);

            #region 文字列設定

            // The localized title template is filled with the axis number, so for axis 2 the {0}
            // placeholder becomes 2; the checkbox text on the next line is built the same way.
            this.Text = string.Format(m_stringTable.GetString(GXW3StringID.SID_FormTitleBuiltInFunc_PosiSettingDlg), this.Axis);
            this.useCheckBox.Text = string.Format(m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ContentMessage001), this.Axis);
            this.posiSetPramGroup.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_GroupTitlePosiSetParam);
            this.posiDataGroup.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_GroupTitlePosiData);
            this.expGroup.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ButtonText_Explanation);
            this.defaultButton.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ButtonText_Default);
            this.checkButton.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ButtonText_Check);
            this.okButton.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ButtonText_Execute);
            this.cancelButton.Text = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ButtonText_Cancel);

            #endregion
        }

        /// <summary>
        /// 全パラメータ表示初期化処理
        /// </summary>
        /// <param name="input"></param>
        private void InitAllParamDisplay(ReadOnlyCollection<ParamUIData> input)
        {
            // Any exception during layout is swallowed, so the dialog still opens. For example, if
            // an expected ID is missing from input, First throws and the remaining grids and the
            // left alignment below are skipped.
            try
            {
                this.posiSetParamGrid.Tree.Column = 0;
                // Column 0 acts as a tree so that the positioning and return-to-origin header rows
                // become collapsible nodes with their parameters as children; FocusOnError relies
                // on this when it expands a parent node.
                this.posiSetParamGrid.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines | TreeStyleFlags.Leaf;
            
                // The order matters: InitReturnParamGrid works out its first row from the number
                // of positioning parameters, so it assumes InitPosiParamGrid has already used the
                // rows above it in the same grid. All of these rows must fit in the 19 rows set in
                // the designer.
                this.InitPosiParamGrid(input);
                this.InitReturnParamGrid(input);
                this.InitPosiDataGrid(input);

                foreach (CellRange tempRange in m_cellRangeDic.Values)
                {
                    // This runs after all three grids are set up, so every data cell that has a
                    // parameter ID is left-aligned through its own per-ID style.
                    tempRange.Style.TextAlign = TextAlignEnum.LeftCenter;
                }            
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 位置決めパラメータグリッド初期化処理
        /// </summary>
        /// <param name="input"></param>
        private void InitPosiParamGrid(ReadOnlyCollection<ParamUIData> input)
        {
            // 位置決めパラメータ情報設定処理
            int rowIndex = this.posiSetParamGrid.Rows.Fixed;
            // Column 0 holds the item names as row captions, and column 1 holds the editable
            // values.
            this.posiSetParamGrid.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ItemName);
            this.posiSetParamGrid.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_Setting);

            // The positioning header takes the first non-fixed row and becomes a level-0 tree
            // node; its parameters follow as level-1 children.
            this.posiSetParamGrid.Rows[rowIndex].Caption = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_PosiParam_Header);
            this.posiSetParamGrid.Rows[rowIndex].IsNode = true;
            this.posiSetParamGrid.Rows[rowIndex].Node.Level = 0;

            // StyleNew gives this row its own style, so the bold font and item back color apply to
            // this header row and not to the whole grid; StyleFixedNew on the next lines does the
            // same for its fixed cell.
            CellStyle PosiParamBaseBackStyle = this.posiSetParamGrid.Rows[rowIndex].StyleNew;
            PosiParamBaseBackStyle.BackColor = GridTemplate.ItemBackColor;
            PosiParamBaseBackStyle.Font = new System.Drawing.Font(this.posiSetParamGrid.Font, System.Drawing.FontStyle.Bold);

            CellStyle PosiParamFixedColBaselBackStyle = this.posiSetParamGrid.Rows[rowIndex].StyleFixedNew;
            PosiParamFixedColBaselBackStyle.BackColor = GridTemplate.ItemBackColor;
            PosiParamFixedColBaselBackStyle.Font = new System.Drawing.Font(this.posiSetParamGrid.Font, System.Drawing.FontStyle.Bold);
            // rowIndex now points at the first parameter row, and parameter i sits at row rowIndex
            // + i.
            rowIndex++;

            for (int i = 0; i < ParamIDUtil.PosiParams.Count(); ++i)
            {
                // The ID built from axis, category and parameter name is used in three ways: to
                // look up the display data, to name the cell style, and as the dictionary key used
                // by ParameterChangedHandler and FocusOnError.
                string idName = ParamIDUtil.GetIdName("AXIS{0:0}", this.m_axis, "PosiParam", ParamIDUtil.PosiParams[i]);
                // First throws InvalidOperationException when input has no entry for this ID, and
                // that aborts the rest of InitAllParamDisplay.
                ParamUIData tempData = input.First(d => d.IDName == idName);

                this.posiSetParamGrid.Rows[i + rowIndex].Caption = tempData.DisplayName;
                this.posiSetParamGrid.Rows[i + rowIndex].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
                this.posiSetParamGrid.Rows[i + rowIndex].IsNode = true;
                this.posiSetParamGrid.Rows[i + rowIndex].Node.Level = 1;

                // Each parameter gets its own named style, so settings made later on one cell,
                // such as the DataMap set in GridCellHandller or Format, do not leak into other
                // cells.
                CellStyle tempCellStyle = this.posiSetParamGrid.Styles.Add(idName);
                ParamUIDataWithUnit tempWithUnitData = tempData as ParamUIDataWithUnit;

                if (tempWithUnitData != null)
                {
                    // Parameters with a unit are shown as an integer followed by the unit text,
                    // which is passed through ViewUtil.ZeroEscape before it is appended to the "0
                    // " format pattern; parameters without a unit keep the style's default format
                    // and data type.
                    tempCellStyle.Format = "0 " + ViewUtil.ZeroEscape(tempWithUnitData.Unit);
                    tempCellStyle.DataType = typeof(int);
                }

                this.posiSetParamGrid.SetCellStyle(i + rowIndex, 1, tempCellStyle);
                CellRange tempRange = this.posiSetParamGrid.GetCellRange(i + rowIndex, 1);
                // The UserDataTemplate tag is how the enter, validate and key handlers find the
                // parameter ID behind a cell; cells without this tag are ignored by all of them.
                tempRange.UserData = new UserDataTemplate(idName);
                tempRange.Style = tempCellStyle;

                // Dictionary.Add throws on a duplicate ID, so each parameter ID may appear only
                // once across both grids.
                m_cellRangeDic.Add(idName, tempRange);
            }

            if (rowIndex < 1)
            {
                return;
            }

            // ヘッダ中央寄せ設定処理
            CellStyle tempHeaderStyle = this.posiSetParamGrid.Styles.Add("header");
            // The "header" style centers the text of row 0 and of the top-left corner cell of the
            // settings grid.
            tempHeaderStyle.TextAlign = TextAlignEnum.CenterCenter;
            this.posiSetParamGrid.Rows[0].Style = tempHeaderStyle;
            this.posiSetParamGrid.SetCellStyle(0, 0, tempHeaderStyle);
        }

        /// <summary>
        /// 基準位置復帰グリッド初期化処理
        /// </summary>
        /// <param name="input"></param>
        private void InitReturnParamGrid(ReadOnlyCollection<ParamUIData> input)
        {
            // 基準位置復帰パラメータ情報設定処理
            int rowIndex = this.posiSetParamGrid.Rows.Fixed + ParamIDUtil.PosiParams.Count()  +1;

            // 行見出し設定
            this.posiSetParamGrid.Rows[rowIndex].Caption = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_R2OParam_Header);
            // The return-to-origin header row sits right after the last positioning parameter row.
            // For example, with one fixed row and 8 positioning parameters, the positioning header
            // is row 1, the parameters are rows 2 to 9 and this header is row 10.
            this.posiSetParamGrid.Rows[rowIndex].IsNode = true;
            this.posiSetParamGrid.Rows[rowIndex].Node.Level = 0;

            // This gives the header the same bold, item-colored look as the positioning header,
            // through its own row style.
            CellStyle r2oParamBaseBackStyle = this.posiSetParamGrid.Rows[rowIndex].StyleNew;
            r2oParamBaseBackStyle.BackColor = GridTemplate.ItemBackColor;
            r2oParamBaseBackStyle.Font = new System.Drawing.Font(this.posiSetParamGrid.Font, System.Drawing.FontStyle.Bold);

            CellStyle r2oParamFixedColBaselBackStyle = this.posiSetParamGrid.Rows[rowIndex].StyleFixedNew;
            r2oParamFixedColBaselBackStyle.BackColor = GridTemplate.ItemBackColor;
            r2oParamFixedColBaselBackStyle.Font = new System.Drawing.Font(this.posiSetParamGrid.Font, System.Drawing.FontStyle.Bold);

            // Return-to-origin parameter i is placed at rowIndex + i as a level-1 child of the
            // header above.
            rowIndex++;

            for (int i = 0; i < ParamIDUtil.ReturnToOrigineParams.Count(); ++i)
            {
                // The category "ReturnToOrigineParam" is part of the ID; FocusOnError compares
                // categories and sends only "PosiParam" IDs to this grid.
                string idName = ParamIDUtil.GetIdName("AXIS{0:0}", this.m_axis, "ReturnToOrigineParam", ParamIDUtil.ReturnToOrigineParams[i]);
                ParamUIData tempData = input.First(d => d.IDName == idName);

                this.posiSetParamGrid.Rows[i + rowIndex].Caption = tempData.DisplayName;
                this.posiSetParamGrid.Rows[i + rowIndex].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
                this.posiSetParamGrid.Rows[i + rowIndex].IsNode = true;
                this.posiSetParamGrid.Rows[i + rowIndex].Node.Level = 1;

                // As in InitPosiParamGrid, each parameter gets its own named style, unit format
                // and UserData tag, and is added to the dictionary.
                CellStyle tempCellStyle = this.posiSetParamGrid.Styles.Add(idName);
                ParamUIDataWithUnit tempWithUnitData = tempData as ParamUIDataWithUnit;

                if (tempWithUnitData != null)
                {
                    tempCellStyle.Format = "0 " + ViewUtil.ZeroEscape(tempWithUnitData.Unit);
                    tempCellStyle.DataType = typeof(int);
                }

                this.posiSetParamGrid.SetCellStyle(i + rowIndex, 1, tempCellStyle);
                CellRange tempRange = this.posiSetParamGrid.GetCellRange(i + rowIndex, 1);
                tempRange.UserData = new UserDataTemplate(idName);
                tempRange.Style = tempCellStyle;

                // These entries share m_cellRangeDic with the other grids, so their IDs must
                // differ from every positioning and data ID.
                m_cellRangeDic.Add(idName, tempRange);
            }
        }

        /// <summary>
        /// 位置決めデータグリッド初期化処理
        /// </summary>
        /// <param name="input"></param>
        private void InitPosiDataGrid(ReadOnlyCollection<ParamUIData> input)
        {
            // 位置決めデータリスト表示
            string idName = null;
            // This is reused for each cell in the nested loop below.
            CellRange tempRange;

            // 列タイトル設定処理
            IList<string> tempText = new List<string>();
            this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_UnitSpeed);
            this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_UnitLength);
            this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_UnitTime);
            // Six column headings are added in a fixed order; the loop below gives column j + 1
            // the heading tempText[j], so PosiDataParams must list its parameters in the same
            // order and must not hold more than six.
            tempText.Add(this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_CommandSpeed_Header));
            tempText.Add(this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_PosiAddress_Header));
            tempText.Add(this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ADTime_Header));
            tempText.Add(this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_DSTime_Header));
            tempText.Add(this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_DwellTime_Header));
            tempText.Add(this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_ApproachOption_Header));

            for (int j = 0; j < ParamIDUtil.PosiDataParams.Count(); j++)
            {
                // Column 0 holds the point label, so the parameter columns start at 1; the
                // designer makes 7 columns, which fits the six headings.
                this.posiDataGrid.Cols[j + 1].Caption = tempText[j];
            }

            // 行情報設定処理
            for (int i = 0; i < 10; ++i)
            {
                // The point-number template is filled with the 1-based point number using
                // invariant culture, so point index 0 is labeled with 1.
                this.posiDataGrid.Rows[i + 1].Caption = String.Format(System.Globalization.CultureInfo.InvariantCulture, this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_PointNo), (i + 1));
                this.posiDataGrid.Rows[i + 1].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;

                for (int j = 0; j < ParamIDUtil.PosiDataParams.Count(); ++j)
                {
                    // The extra "No{0:0}" segment puts the point number into the ID, so each point
                    // and column pair gets its own key, style and dictionary entry.
                    idName = ParamIDUtil.GetIdName("AXIS{0:0}", this.m_axis, "No{0:0}", i + 1, ParamIDUtil.PosiDataParams[j]);
                    // As with the settings grid, a missing ID makes First throw and stops the rest
                    // of the layout.
                    ParamUIData tempData = input.First(d => d.IDName == idName);

                    CellStyle tempCellStyle = this.posiDataGrid.Styles.Add(idName);
                    ParamUIDataWithUnit tempWithUnitData = tempData as ParamUIDataWithUnit;

                    if (tempWithUnitData != null)
                    {
                        tempCellStyle.Format = "0 " + ViewUtil.ZeroEscape(tempWithUnitData.Unit);
                        tempCellStyle.DataType = typeof(int);
                    }

                    // Cell (i + 1, j + 1) is point i + 1 and data parameter j; the per-ID style
                    // carries the unit format and any later DataMap.
                    this.posiDataGrid.SetCellStyle(i + 1, j + 1, tempCellStyle);
                    tempRange = this.posiDataGrid.GetCellRange(i + 1, j + 1);
                    tempRange.UserData = new UserDataTemplate(idName);
                    tempRange.Style = tempCellStyle;

                    m_cellRangeDic.Add(idName, tempRange);
                }
            }

            // ヘッダ中央寄せ設定処理
            CellStyle tempHeaderStyle = this.posiDataGrid.Styles.Add("header");
            tempHeaderStyle.TextAlign = TextAlignEnum.CenterCenter;
            // Word wrap lets long column headings break across two lines instead of being cut off.
            tempHeaderStyle.WordWrap = true;
            this.posiDataGrid.Rows[0].Style = tempHeaderStyle;
            // Rows.MaxSize is the grid-wide row height limit; it is raised to twice row 0's
            // displayed height so that a two-line heading fits, and row 0 is then given that full
            // height.
            this.posiDataGrid.Rows.MaxSize = this.posiDataGrid.Rows[0].HeightDisplay * 2;
            this.posiDataGrid.Rows[0].Height = this.posiDataGrid.Rows.MaxSize;
        }

        /// <summary>
        /// パラメータ変更イベントハンドラ処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">変更したパラメータの組</param>
        private void ParameterChangedHandler(object sender, ParamChangedArgs e)
        {
            // 変更したパラメータの数だけループ
            foreach (ParamBase tempParam in e.ParamList)
            {
                // 辞書にIDキーが存在する場合（グリッドにIDが表示されている場合）
                if (m_cellRangeDic.ContainsKey(tempParam.IDName))
                {
                    // Only parameters that have a cell are handled here, so changes to parameters
                    // of other axes or other screens are skipped.
                    CellRange tempRange = m_cellRangeDic[tempParam.IDName];
                    
                    // Value, edit state, error marking and selectable list are all refreshed from
                    // the changed parameter.
                    this.GridCellHandller(tempRange, tempParam);
                }
                else if (tempParam.IDName == ParamIDUtil.GetIdName("AXIS{0:0}", m_axis, "Func", "Use")) // 位置決め機能使用チェックボックス
                {
                    // Only the value 1 checks the box; any other value clears it. Setting Checked
                    // from code does not raise Validating, so this update does not send a change
                    // request back to the controller.
                    if (1 == tempParam.CurrentValue)
                    {
                        this.useCheckBox.Checked = true;
                    }
                    else
                    {
                        this.useCheckBox.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 位置決め軸詳細のパラメータ変更イベントハンドラからのグリッドセル制御ルーチン
        /// </summary>
        /// <param name="targetCell">対象セルレンジ</param>
        /// <param name="targetParam">対象パラメータ</param>
        private void GridCellHandller(CellRange targetCell, ParamBase targetParam)
        {
            // モデルからパラメータ値等を取得してビューに反映する
            UserDataTemplate tempUserData = targetCell.UserData as UserDataTemplate;

            // A cell without a UserDataTemplate tag is not a parameter cell and is left as it is.
            if (tempUserData == null)
            {
                return;
            }

            // The raw integer value is stored, and the cell's per-ID style Format turns it into
            // text with the unit.
            targetCell.Data = targetParam.CurrentValue;

            // Enabled and error state are applied through GridTemplate helpers, so cells can be
            // locked or flagged as the model's state changes.
            GridTemplate.ChangeCanEdit(targetCell, targetParam.Enabled);
            GridTemplate.ChangeIsError(targetCell, targetParam.IsError);

            // 配置可能範囲有れば
            ISelectableRange tempSelectableRangeParam = targetParam as ISelectableRange;
            // For parameters with a selectable table, the cell shows text choices instead of
            // numbers: the display values and the currently allowed values are combined into a
            // DataMap keyed by integer value.
            if (tempSelectableRangeParam != null)
            {
                // First throws when the ID is not in the display list. A display entry without a
                // value list makes the method stop, and the cell keeps its previous DataMap.
                ParamUIDataWithValues tempUIDataWithValues = m_paramUIDataList.First(p => p.IDName == targetParam.IDName) as ParamUIDataWithValues;

                if (tempUIDataWithValues == null)
                {
                    return;
                }

                SortedList<int, string> tempDataMap = ViewUtil.CreateDataMap(tempUIDataWithValues.DisplayValues, tempSelectableRangeParam.SelectableTable);
                // The DataMap is set on this cell's own style, so other cells are not affected.
                // Grid_ValidateEdit later uses it to turn the chosen text back into its key.
                targetCell.Style.DataMap = tempDataMap;
            }
        }

        /// <summary>
        /// ダイアログ表示完了時の処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void PosiSettingDlg_Shown(object sender, EventArgs e)
        {
            // The edit flag is cleared here, so any change made while the grids were being set up
            // does not count as a user edit.
            m_editFlag = false;

            // The controller is started only after the grids, dictionary and ParamChanged handler
            // are all in place, so any values it reports can be shown.
            m_controller.InitOnShowDialog();
            // With no active control, no cell is highlighted at first and the explanation box
            // stays empty until the user enters a grid or the checkbox.
            ActiveControl = null;
        }

        /// <summary>
        /// グリッド入力対象セル移動時イベントハンドラ処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void Grid_EnterCell(object sender, EventArgs e)
        {
            // This handler is attached only to the two grids, so sender is always a C1FlexGrid.
            C1FlexGrid grid = sender as C1FlexGrid;
            UserDataTemplate userData = grid.GetCellRange(grid.Row, grid.Col).UserData as UserDataTemplate;
            // The tag of the current cell decides which explanation is shown; a fixed or untagged
            // cell passes null.
            GridEnterEventProc(grid, userData);
        }

        /// <summary>
        /// グリッド入力対象セル移動到着時イベントハンドラ処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void Grid_Enter(object sender, EventArgs e)
        {
            // Enter covers focus that comes into a grid without a cell change, for example by
            // tabbing in, which EnterCell alone would not report.
            C1FlexGrid grid = sender as C1FlexGrid;
            UserDataTemplate userData = grid.GetCellRange(grid.Row, grid.Col).UserData as UserDataTemplate;
            GridEnterEventProc(grid, userData);
        }

        /// <summary>
        /// グリッド入力対象セル移動通知処理実体
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="userData">グリッドユーザデータ</param>
        private void GridEnterEventProc(C1FlexGrid grid, UserDataTemplate userData)
        {
            // Both grids go through GridTemplate.InitSelectStyle before the current row's fixed
            // cell is restyled, because the previous selection may be in the other grid.
            GridTemplate.InitSelectStyle(this.posiSetParamGrid);
            GridTemplate.InitSelectStyle(this.posiDataGrid);

            if (userData != null)
            {
                // 説明テキストボックス表示
                this.UpdateGuidance(userData.IdName);
            }
            else
            {
                // Header and label cells have no tag, so the explanation box is cleared for them.
                this.expBox.Text = "";
            }

            // 行固定列を強調表示
            grid.Rows[grid.Row].StyleFixedNew.Font = new System.Drawing.Font(grid.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
        }

        /// <summary>
        /// グリッドセル編集値保存前イベントハンドラ処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">グリッド編集値保存前イベント引数</param>
        private void Grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // The raw editor text is checked here before the grid commits it, so the controller
            // decides whether the edit is accepted.
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;
            int newValue = 0;
            ErrorID errorID = ErrorID.NoError;
            
            // ユーザデータがない場合は通常のセルなので処理終了
            if (userData == null)
            {
                // Cells without a tag are plain cells and are committed without any check.
                return;
            }

            // The editor holds the uncommitted text, and the DataMap tells whether this cell shows
            // text choices or plain numbers.
            System.Windows.Forms.Control tmpEditor = grid.Editor;
            IDictionary map = cellRange.Style.DataMap;

            // 編集前の値
            int beforeChangeValue = (int)m_controller.GetParam(userData.IdName).CurrentValue;

            try
            {
                if (map != null)
                {
                    // For cells with a DataMap, the display text is looked up to find its key.
                    // Text that matches no entry falls back to the previous value instead of
                    // raising an error. For example, with the map {0: "OFF", 1: "ON"}, choosing
                    // "ON" sends 1.
                    newValue = beforeChangeValue;
                    foreach (DictionaryEntry tempEntry in map)
                    {
                        // 原本ではdictの条件外の値はエラーとなったが、
                        // 不向きなので、例外にならないよう処理追加
                        if ((string)tempEntry.Value == tmpEditor.Text)
                        {
                            newValue = (int)tempEntry.Key;
                            break;
                        }
                    }
                }
                else
                {
                    // Plain numbers are parsed with invariant culture. Empty or non-numeric text
                    // raises FormatException, and text that is too large for an int, such as
                    // "99999999999", raises OverflowException; both are handled below.
                    newValue = int.Parse(tmpEditor.Text, System.Globalization.CultureInfo.InvariantCulture);
                }

                // The controller may reject the value and return an error ID, and in that case the
                // edit is cancelled in finally.
                errorID = m_controller.ParamChangeRequest(userData.IdName, newValue);

                // 編集前と実際の編集値同じ場合で比較する
                int afterChangeValue = (int)m_controller.GetParam(userData.IdName).CurrentValue;
                // The edit flag is set only when the stored value really changed, so re-entering
                // the same number does not trigger the confirmation on close.
                if (beforeChangeValue != afterChangeValue)
                {
                    m_editFlag = true;
                }
            }
            catch (ArgumentNullException)
            {
                // 空欄で入力された場合は入力なしエラー
                // (無効値は本関数の前のチェックで全て弾いているため、ここでは無効値のことは考えなくて良い)
                errorID = ErrorID.NotEnteredError;
            }
            catch (FormatException)
            {
                // 値の取得エラー。大抵は値に半角小文字が含まれていると例外発生する。
                if (string.IsNullOrWhiteSpace(tmpEditor.Text))
                {
                   // Blank or whitespace-only input is reported as missing input rather than as
                   // out of range.
                   errorID = ErrorID.NotEnteredError;  // 空文字、空文字を含む文字列の場合は入力なしエラー
                }
                else
                {
                   // Any other text that cannot be parsed, such as letters, is reported with the
                   // same range message as a numeric value outside the limits.
                   errorID = ErrorID.OutOfRangeError;  // 範囲外エラー
                }
            }
            catch (OverflowException)
            {
                // 数値化できない程の長い値入力
                errorID = ErrorID.OutOfRangeError;
            }
            finally
            {
                // エラー有りなら、エラー表示の元編集前の値に戻した後で編集をキャンセル
                if (errorID != ErrorID.NoError)
                {
                    // For an error, a message is shown, the editor text is reset to the cell's
                    // committed value, and the edit is cancelled, so the old value stays in the
                    // cell.
                    this.ShowErrorMessage(errorID, userData.IdName);
                    tmpEditor.Text = grid[e.Row, e.Col].ToString();
                    e.Cancel = true;
                }
                else
                {
                    // When there is no error, the grid commits the edit; the committed value is
                    // the controller's, since ParamChanged may already have rewritten the cell.
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// 位置決めパラメータセル入力イベントハンドラ処理関数
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void posiSetParamGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // The designer attaches both this handler and r2oParamGrid_KeyPressEdit to
            // posiSetParamGrid, so each key press in that grid goes through both of them.
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            // Key filtering depends only on the parameter-name part of the tagged ID; names not
            // listed here get no filtering.
            string tmpParamName = ParamIDUtil.GetParamName(userData.IdName);

            // ストローク リミット(＋) ( SW Stroke upper limit )、ストローク リミット(－) ( SW Stroke lower limit )
            // 対象が「ストローク リミット(＋) ( SW Stroke upper limit )、ストローク リミット(－) ( SW Stroke lower limit )」なら
            if (tmpParamName == "SWStrokeUpperLimt" || tmpParamName == "SWStrokeLowerLimit")
            {
                // Both stroke limits use the same KeyCheck arguments, which differ from the speed
                // arguments in the next branch.
                GridTemplate.KeyCheck(grid, e, 10, true);
            }

            // コマンド速度上限、コマンド速度バイアス。
            // 対象が「コマンド速度上限、コマンド速度バイアス」なら
            else if (tmpParamName == "SpeedLimit" || tmpParamName == "BiasSpeed")
            {
                GridTemplate.KeyCheck(grid, e, 6, false);
            }
        }

        /// <summary>
        /// 基準位置復帰セル入力イベントハンドラ処理関数
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void r2oParamGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // This also runs for positioning parameter cells. Its name checks do not overlap those
            // in posiSetParamGrid_KeyPressEdit, so KeyCheck is called at most once per key press.
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            // The name is taken from the ID tag, as in the positioning handler.
            string tmpParamName = ParamIDUtil.GetParamName(userData.IdName);

            // 復帰開始アドレス ( Origine address )
            // 対象が「復帰開始アドレス ( Origine address )」なら
            if (tmpParamName == "OrigineAddress")
            {
                // The origin address uses the same KeyCheck arguments as the stroke limits and the
                // position address.
                GridTemplate.KeyCheck(grid, e, 10, true);
            }

            // 復帰速度 ( Return speed ) 、 クリープ速度 ( Creep speed ) 。
            // 対象が「復帰速度 ( Return speed ) 、 クリープ速度 ( Creep speed ) 」なら
           else if (tmpParamName == "ReturnSpeed" || tmpParamName == "CreepSpeed")
            {
                // The return and creep speeds use the same arguments as the other speed fields.
                GridTemplate.KeyCheck(grid, e, 6, false);
            }

            // 復帰加速時間 ( Return AD time )、復帰減速時間 ( Return DS time ) 、
            // 復帰停止時間 ( Return dwell time )
            // 対象が「復帰加速時間 ( Return AD time )、復帰減速時間 ( Return DS time ) 、復帰停止時間 ( Return dwell time )」なら
            else if (tmpParamName == "ReturnADTime" || tmpParamName == "ReturnDSTime" ||
                tmpParamName == "ReturnDwellTime")
            {
                // The three return timing fields share the arguments used for the positioning data
                // time columns.
                GridTemplate.KeyCheck(grid, e, 5, false);
            }

            // ドグ ON 設定値 ( Dog on )
            // 対象が「ドグ ON 設定値 ( Dog on ) 」なら
            else if (tmpParamName == "DogOn")
            {
                // Dog on uses 10 like the addresses, but with false as the last argument.
                GridTemplate.KeyCheck(grid, e, 10, false);
            }
        }

        /// <summary>
        /// 位置決めデータセル入力イベントハンドラ処理関数
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void posiDataGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // This handler is attached only to posiDataGrid; all ten point rows share the same
            // per-column rules because the rule depends only on the parameter name.
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            // The point number in the ID has no effect here; only the parameter name decides the
            // KeyCheck arguments.
            string tmpParamName = ParamIDUtil.GetParamName(userData.IdName);

            // 加速時間、減速時間、停止時間。
            // 対象が「加速時間 (AD time)、減速時間 (DS time)、停止時間 (Dwell time) {電流値}」なら
            if (tmpParamName == "ADTime" || tmpParamName == "DSTime" ||
               tmpParamName == "DwellTime")
            {
                // The time columns use the same KeyCheck arguments as the return timing fields in
                // the other grid.
                GridTemplate.KeyCheck(grid, e, 5, false);
            }

            // 指令速度 (Command speed)
            // 対象が「指令速度 (Command speed)」なら
            else if (tmpParamName == "CommandSpeed")
            {
                // The command speed uses the same arguments as the speed limits and the return
                // speeds.
                GridTemplate.KeyCheck(grid, e, 6, false);
            }

            // 位置値 (Position address)
            // 対象が「位置値 (Position address)」なら
            else if (tmpParamName == "PosiAddress")
            {
                // The position address uses the same arguments as the stroke limits and the origin
                // address.
                GridTemplate.KeyCheck(grid, e, 10, true);
            }
        }

        /// <summary>
        /// [デフォルト]ボタンクリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            string str1, str2;

            // 初期化確理メッセージ
            str1 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgPopupTitle);
            str2 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgDefaultInquiry);
            // Defaults are applied only if the user answers Yes; any other answer leaves every
            // parameter as it is.
            DialogResult result = ViewUtil.ShowYesNoMessage(str1, str2);

            if (DialogResult.Yes == result)
            {
                // The controller resets the values, and the new values reach the grid through
                // ParamChanged.
                this.m_controller.ProcDefaultButton();
                // After defaults are applied, the dialog counts as edited even if no value
                // differed, so closing with the title bar will ask for confirmation.
                m_editFlag = true;
            }
        }

        /// <summary>
        /// [チェック]ボタンクリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void checkButton_Click(object sender, EventArgs e)
        {
            CheckResultData checkResult = null;
            // The check runs without closing the dialog and returns an error ID together with the
            // ID of the parameter to focus.
            checkResult = this.m_controller.ProcCheckButton();
            
            // ShowErrorMessage is called even when there is no error, because its NoError case
            // shows the success message.
            this.ShowErrorMessage(checkResult.ErrorID, checkResult.FocusIDName);

            // エラーが無かったら終了
            if (ErrorID.NoError == checkResult.ErrorID)
            {
                // When the check passes, focus does not move.
                return;
            }

            // エラーが合ったらエラー対象のセルにフォーカスを当てる
            this.FocusOnError(checkResult);
        }

        /// <summary>
        /// [実行]ボタンクリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Closing goes ahead only if the controller's end-setting check passes.
            CheckResultData checkResult = m_controller.ProcEndSettingButton();

            if (ErrorID.NoError == checkResult.ErrorID)
            {
                // The flag is cleared before DialogResult closes the form, so FormClosing does not
                // ask whether to save.
                m_editFlag = false;
                // For a modal form, setting DialogResult to a value other than None closes it, so
                // the caller receives OK.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open, the error is shown, and the cell that caused
                // it is selected.
                this.ShowErrorMessage(checkResult.ErrorID, checkResult.FocusIDName);

                // エラーが合ったらエラー対象のセルにフォーカスを当てる
                this.FocusOnError(checkResult);
            }
        }

        /// <summary>
        /// [キャンセル]ボタンクリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where an open grid edit is ended and, if the flag is set,
            // the user is asked before the dialog closes.
            this.Close();
        }

        /// <summary>
        /// 位置決めパラメータ複写示ダイアログ　クローズ時処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void PosiSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // アクティブなコントロール取得
            System.Windows.Forms.Control tmpActiveCtrl = this.ActiveControl;
            
            // While a grid cell is being edited, the active control is the grid's editor, whose
            // parent is the grid itself.
            if (tmpActiveCtrl != null)
            {
                // アクティブなコントロールがグリッドなら
                C1FlexGrid tmpGirdCtrl = tmpActiveCtrl.Parent as C1FlexGrid;
                // The open edit is finished before the close goes on, so an editor is not left
                // open on the closing form.
                if (tmpGirdCtrl != null)
                {
                    // グリッドの編集を強制終了する
                    tmpGirdCtrl.FinishEditing(true);
                }
            }

            // ユーザが[×]でウィンドウを閉じようとして、かつ編集フラグが立っていたら
            if (CloseReason.UserClosing == e.CloseReason && m_editFlag == true)
            {
                // The confirmation is shown only when the user closes the dialog and m_editFlag is
                // true, which happens after a real value change or after applying defaults.
                string str1, str2;
                
                // メッセージ確認
                str1 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgPopupTitle);
                str2 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgSaveInquiry);
                DialogResult result = ViewUtil.ShowYesNoMessage(str1, str2);

                // Answering No cancels the close and keeps the dialog open with its current
                // values.
                if (DialogResult.No == result)
                {
                    // 閉じる処理を中止
                    e.Cancel = true;
                    return;
                }
                else if (DialogResult.Yes == result)
                {
                    // Answering Yes calls the controller's ProcCancelButton before the form
                    // closes; any other answer closes the form without this call.
                    m_controller.ProcCancelButton();                    
                }
            }
        }

        /// <summary>
        /// 位置決め機能使用チェックボックスフォーカス処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void useCheckBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating runs when focus leaves the checkbox, so the change is sent once the user
            // moves away from it, not on every click.
            CheckBox cb = sender as CheckBox;
            int newValue;

            // 位置決め機能使用パラメータID取得
            string idName = ParamIDUtil.GetIdName("AXIS{0:0}", this.m_axis, "Func", "Use");

            if (cb.Checked == true)
            {
                // The checked state is turned into the parameter's integer form: 1 for checked and
                // 0 for cleared, the same values that ParameterChangedHandler reads back.
                newValue = 1;
            }
            else
            {
                newValue = 0;
            }
            
            // 編集前の値
            int beforeChangeValue = m_controller.GetParam(idName).CurrentValue;

            // 位置決め機能使用有効設定を要求
            m_controller.ParamChangeRequest(idName, newValue);

            // 編集後の値
            int afterChangeValue = m_controller.GetParam(idName).CurrentValue;

            // 編集前と実際の編集値で比較する
            if (beforeChangeValue != afterChangeValue)
            {
                // As in Grid_ValidateEdit, only a real change in the stored value sets the edit
                // flag, so toggling the box twice and leaving it sets nothing.
                m_editFlag = true;
            }
        }

        /// <summary>
        /// 位置決め機能使用チェックボックスグリッド入力対象セル移動到着時イベントハンドラ処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void useCheckBox_Enter(object sender, EventArgs e)
        {
            // Selection styling in both grids is reset because focus has moved from a grid to the
            // checkbox.
            GridTemplate.InitSelectStyle(this.posiSetParamGrid);
            GridTemplate.InitSelectStyle(this.posiDataGrid);

            // The Func/Use ID has no grid cell, so its explanation is shown here instead of
            // through GridEnterEventProc.
            string idName = ParamIDUtil.GetIdName("AXIS{0:0}", this.m_axis, "Func", "Use");
            // 説明テキストボックス表示
            this.UpdateGuidance(idName);
        }

        /// <summary>
        /// エラーダイアログ表示関数
        /// </summary>
        /// <param name="errorID">エラー内容</param>
        /// <param name="targetIdName">対象パラメータID（入力無し、範囲外時に指定。それ以外では無視しても可と想定）</param>
        private void ShowErrorMessage(ErrorID errorID, string targetIdName)
        {
            // Any exception here, such as a missing display entry or a parameter without a numeric
            // range, is swallowed, and no dialog is shown.
            try
            {
                ParamUIData paramterUIData = null;
                INumericRange numericRange = null;
                string tempM001 = null;

                // Every message uses the same popup title; only the body depends on the error ID.
                string title = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgPopupTitle);

                // エラーナンバーによって表示文変更
                switch (errorID)
                {
                    // エラー無しの場合
                    case ErrorID.NoError:

                        // NoError still shows a message, which checkButton_Click uses to report a
                        // successful check.
                        tempM001 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MiscMessage001);

                        break;

                    // PosiMsg6 shows a fixed message that does not refer to any parameter, so
                    // targetIdName is not used.
                    case ErrorID.PosiMsg6:

                        tempM001 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgM010);

                        break;

                    case ErrorID.NotEnteredError:

                        // Missing input and out-of-range input show the same message, filled with
                        // the display name and the lower and upper limits. For example, a template
                        // with {0}, {1} and {2} and limits 1 and 100 gives the name followed by 1
                        // and 100.
                        paramterUIData = m_paramUIDataList.First(p => p.IDName == targetIdName);
                        numericRange = m_controller.GetParam(targetIdName) as INumericRange;

                        tempM001 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgM020);
                        tempM001 = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            tempM001, paramterUIData.DisplayName, numericRange.LowerLimit, numericRange.UpperLimit);

                        break;

                    case ErrorID.OutOfRangeError:

                        // This is the same lookup and message as NotEnteredError, so both errors
                        // read alike to the user.
                        paramterUIData = m_paramUIDataList.First(p => p.IDName == targetIdName);
                        numericRange = m_controller.GetParam(targetIdName) as INumericRange;

                        tempM001 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgM020);
                        tempM001 = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                            tempM001, paramterUIData.DisplayName, numericRange.LowerLimit, numericRange.UpperLimit);

                        break;

                    case ErrorID.OutOfSelectableError:

                        // Selectable-list errors show only the parameter name, since a list has no
                        // numeric range.
                        paramterUIData = m_paramUIDataList.First(p => p.IDName == targetIdName);

                        tempM001 = m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_MsgM030);
                        tempM001 = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            tempM001, paramterUIData.DisplayName);

                        break;

                    default:
                        // For any other error ID, no dialog is shown.
                        return;
                }

                ViewUtil.ShowErrorMessage(title, tempM001);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// エラー対象へのフォーカス処理
        /// </summary>
        /// <param name="checkResult">パラメータチェック結果</param>
        private void FocusOnError(CheckResultData checkResult)
        {
            // IDs without a grid cell, such as Func/Use, cannot be focused, so the error message
            // is the only feedback for them.
            if (m_cellRangeDic.ContainsKey(checkResult.FocusIDName))
            {
                CellRange targetRange = m_cellRangeDic[checkResult.FocusIDName];
                // The target grid is chosen by category or by parameter name. IDs that are neither
                // in the positioning category nor data parameter names leave targetGrid null, and
                // nothing is focused.
                string targetCategory = ParamIDUtil.GetCategory(checkResult.FocusIDName);
                string targetParam = ParamIDUtil.GetParamName(checkResult.FocusIDName);
                C1FlexGrid targetGrid = null;

                // 位置決めパラメータ
                if (targetCategory == "PosiParam")
                {
                    targetGrid = this.posiSetParamGrid;
                }
                // 位置決めデータ
                else if (ParamIDUtil.PosiDataParams.Contains(targetParam))
                {
                    targetGrid = this.posiDataGrid;
                }
                
                if (targetGrid != null)
                {
                    // The grid is focused first so that the selection made below is visible.
                    targetGrid.Focus();

                    // データが非表示になっている（折りたたまれている）ならば表示する
                    var row = targetGrid.Rows[targetRange.TopRow];
                    // A parameter row is a level-1 child of a header node, so a collapsed header
                    // is expanded first or the selected row would stay hidden.
                    if (row.IsNode && row.Node.Parent != null)
                    {
                        row.Node.Parent.Expanded = true;
                    }

                    // 該当グリッドを該当セルにフォーカス
                    targetGrid.Select(targetRange, true);

                    // 該当グリッドを該当セルに遷移
                    targetGrid.ShowCell(targetRange.TopRow, targetRange.LeftCol);
                }
            }
        }

        /// <summary>
        /// 説明文更新
        /// </summary>
        /// <param name="targetIdName">説明対象のパラメータ</param>
        private void UpdateGuidance(string targetIdName)
        {
            // If this stays empty, the explanation box is cleared.
            string guidance = "";
            ParamBase tempParamBase = null;

            try
            {
                // A FormatException from GetParam ends the method early, and the explanation box
                // keeps its previous text.
                tempParamBase = this.m_controller.GetParam(targetIdName);
            }
            catch (System.FormatException)
            {
                return;
            }

            // 該当項目が存在しなければ
            if (!this.m_paramUIDataList.Any(p => p.IDName == targetIdName))
            {
                // IDs without display data also leave the box unchanged, which avoids First
                // throwing on the next line.
                return;
            }
            
            // 説明文の取得をまず実施
            guidance = this.m_paramUIDataList.First(p => p.IDName == targetIdName).Guidance;

            // 数値範囲系パラメータの場合（位置決めパラメータ全てが数値範囲系に相当の想定）、説明文に括弧追記する処理追加
            INumericRange tempRangeParam = tempParamBase as INumericRange;
            // The range line is added only when the parameter has numeric limits and the display
            // data has a unit.
            ParamUIDataWithUnit tempUIDataWithUnit = this.m_paramUIDataList.First(p => p.IDName == targetIdName) as ParamUIDataWithUnit;
            if (tempRangeParam != null &&
                tempUIDataWithUnit != null)
            {
                string messageString = null;

                // When both limits are equal, there is only one allowed value, so a single value
                // with its unit is shown instead of a range.
                if (tempRangeParam.LowerLimit == tempRangeParam.UpperLimit)
                {
                    string templateString = this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_WithUnitValue);
                    messageString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        templateString, tempRangeParam.LowerLimit, tempUIDataWithUnit.Unit);
                }
                else
                {
                    // Otherwise the range template is filled with lower, upper and unit; for
                    // example, limits 1 and 100 with unit "ms" give the range text with 1, 100 and
                    // "ms".
                    string templateString = this.m_stringTable.GetString(GXW3StringID.SID_Control_BuiltInFuncSetting_SettingRange);
                    messageString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        templateString, tempRangeParam.LowerLimit, tempRangeParam.UpperLimit, tempUIDataWithUnit.Unit);
                }

                // A blank line separates the range text from the explanation.
                guidance += "\r\n\r\n";
                guidance += messageString;
            }

            // The text is shown in the read-only, multi-line, non-wrapping box from the designer.
            this.expBox.Text = guidance;      
        }

        /// <summary>
        /// グリッドフォーマット調整
        /// </summary>
        public void AutoResizeCols()
        {
            // 位置決めパラメータは折り返し無しで幅を合わせる
            ViewUtil.AutoResizeColsForSingleLineHeader(this.posiSetParamGrid);

            // 位置決めデータは折り返し有りで幅を合わせる
            ViewUtil.AutoResizeColsForMultiLineHeader(this.posiDataGrid);
        }

        #endregion
    }
}
