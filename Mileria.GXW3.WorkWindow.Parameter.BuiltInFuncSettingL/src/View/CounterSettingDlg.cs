/*
 * Shows and edits one counter channel's settings in a two-level tree grid, plus a separate "use"
 * check box. The constructor builds one grid row per basic and application setting, keyed by ID
 * name in m_cellRangeDic. After that, cell contents change only through the controller's
 * ParamChanged event. Grid edits, the check box, and the default, check, OK and cancel buttons all
 * go to the controller as requests and never write cells directly. m_editFlag records whether any
 * request changed a stored value, so that closing by the user can ask before discarding changes
 * through ProcCancelButton.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// 高速カウンタ機能詳細設定画面
    /// </summary>
    public partial class CounterSettingDlg : Form
    {
        /// <summary>
        /// 文字テーブル
        /// </summary>
        private StringTable m_stringTable;
        /// <summary>
        /// チャンネル
        /// </summary>
        private int m_ch;
        /// <summary>
        /// Created in the constructor for this channel and the given model. Every read, change
        /// request and button action goes through it.
        /// </summary>
        private IParameterOperation m_controller;

        /// <summary>
        /// UI metadata for all parameters, such as display names, guidance, units and selectable
        /// display values. Lookups use First on IDName, which throws when an ID is missing.
        /// </summary>
        private ReadOnlyCollection<ParamUIData> m_paramUIDataList;

        /// <summary>
        /// Maps each parameter ID name to its value cell in column 1. It is filled only during
        /// initialisation and is the only route by which ParameterChangedHandler and FocusOnError
        /// find a cell.
        /// </summary>
        private Dictionary<string, CellRange> m_cellRangeDic;

        /// <summary>
        /// True once a grid edit, check box change or default reset has changed a stored value. It
        /// is cleared when the dialog is shown and after OK succeeds, and read by
        /// CounterSettingDlg_FormClosing to decide whether to ask before closing.
        /// </summary>
        private bool m_editFlag;

        /// <summary>
        /// カウンタチャンネル(UnitNo)
        /// </summary>
        public int CH
        {
            // The channel number passed to the constructor. It is also formatted into the window
            // title and check box caption.
            get { return m_ch; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ch">UnitNo</param>
        /// <param name="stringTable">文字テーブル</param>
        /// <param name="model">パラメータモデル管理クラス</param>
        /// <param name="paramUIDataList">高速カウンタ機能UI表示情報</param>
        public CounterSettingDlg(int ch, StringTable stringTable, Control.IParam model, ReadOnlyCollection<ParamUIData> paramUIDataList)
        {
            // The channel and UI list are stored before anything else, because InitAllParamDisplay
            // and the controller both need them.
            m_ch = ch;
            m_paramUIDataList = paramUIDataList;

            m_stringTable = stringTable;

            // フォントサイズ調整
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            // For these two cultures the font is rebuilt at 8 points, keeping the name, style and
            // GDI settings. This happens before InitializeComponent creates the child controls.
            if (m_stringTable.GetCulture() == "ko-KR" || m_stringTable.GetCulture() == "zh-TW")
            {
                Font newFont = new System.Drawing.Font(this.Font.Name, 8, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                this.Font = newFont;
            }

            // Designer layout must exist before the grid can be configured below.
            InitializeComponent();

            // RenderText画一化
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // The dictionary and the event subscription are created before InitAllParamDisplay
            // fills the grid. Any ParamChanged raised later can then find every registered cell.
            m_cellRangeDic = new Dictionary<string, CellRange>();
            m_controller = new CounterSettingCntr(model, m_ch);
            m_controller.ParamChanged += new EventHandler<ParamChangedArgs>(ParameterChangedHandler);

            // A failure inside this call is swallowed, so the dialog still opens with a partly
            // built grid.
            InitAllParamDisplay(m_paramUIDataList);

            // The title and check box caption are format strings that receive the channel number.
            // The other captions are used as they are, replacing the designer's text.
            this.Text = string.Format(m_stringTable.GetString(GXW3StringID._10020), CH);
            this.useCheckBox.Text = string.Format(m_stringTable.GetString(GXW3StringID._10023), CH);
            this.basicSettingGroup.Text = m_stringTable.GetString(GXW3StringID._10024);
            this.expGroup.Text = m_stringTable.GetString(GXW3StringID._10007);
            this.defaultButton.Text = m_stringTable.GetString(GXW3StringID._10008);
            this.checkButton.Text = m_stringTable.GetString(GXW3StringID._10009);
            this.okButton.Text = m_stringTable.GetString(GXW3StringID._10010);
            this.cancelButton.Text = m_stringTable.GetString(GXW3StringID._10011);
        }

        /// <summary>
        /// 初期表示処理
        /// </summary>
        /// <param name="input">高速カウンタ機能UI表示情報</param>
        private void InitAllParamDisplay(ReadOnlyCollection<ParamUIData> input)
        {
            // Any exception from building the grid, such as First finding no UI entry or a
            // duplicate ID in the dictionary, ends the build silently. The alignment loop below
            // then does not run.
            try
            {
                //ツリー表示の設定
                this.counterSettingGrid.Tree.Column = 0;
                // Column 0 holds the tree, so the group rows and setting rows collapse and expand
                // there.
                this.counterSettingGrid.Tree.Style = TreeStyleFlags.CompleteLeaf;

                // 基本設定
                this.InitBasicSettingGrid(input);
                // 応用設定
                this.InitApplicationSettingGrid(input);

                // Runs only after both sections are built, so every registered value cell is left
                // aligned.
                foreach (CellRange cr in m_cellRangeDic.Values)
                {
                    cr.Style.TextAlign = TextAlignEnum.LeftCenter;
                }
            }
            catch (System.Exception)
            {
                //なにもしない
            }
        }

        /// <summary>
        /// 基本設定グリッドの初期表示
        /// </summary>
        /// <param name="input">高速カウンタ機能UI表示情報</param>
        private void InitBasicSettingGrid(ReadOnlyCollection<ParamUIData> input)
        {
            // Rows are laid out from the first non-fixed row. The group node comes first, then one
            // level-1 row per entry of ParamIDUtil.BasicSettings, in list order.
            string idName = null;
            ParamUIData uiInfo = null;
            CellRange cr;
            // All row indexes in this section are relative to this value.
            // InitApplicationSettingGrid repeats the same arithmetic to find where its own section
            // starts.
            int rw = this.counterSettingGrid.Rows.Fixed;

            //リストの初期化
            this.counterSettingGrid.Cols[0].Caption = m_stringTable.GetString(GXW3StringID._10080);
            this.counterSettingGrid.Cols[1].Caption = m_stringTable.GetString(GXW3StringID._10081);

            // 基本設定 --- ツリー
            this.counterSettingGrid.Rows[rw].Caption = m_stringTable.GetString(GXW3StringID._10021);
            // The group row is a level-0 node with a bold font and the item back color on both its
            // scrollable and fixed cells, so it stands apart from the setting rows.
            this.counterSettingGrid.Rows[rw].IsNode = true;
            // ルート ---
            this.counterSettingGrid.Rows[rw].Node.Level = 0;
            CellStyle basicSettingGroupStyle = this.counterSettingGrid.Rows[rw].StyleNew;
            basicSettingGroupStyle.BackColor = GridTemplate.ItemBackColor;
            basicSettingGroupStyle.Font =
                new Font(this.counterSettingGrid.Font, FontStyle.Bold);
            CellStyle basicSettingGroupFixedStyle = this.counterSettingGrid.Rows[rw].StyleFixedNew;
            basicSettingGroupFixedStyle.BackColor = GridTemplate.ItemBackColor;
            basicSettingGroupFixedStyle.Font =
                new Font(this.counterSettingGrid.Font, FontStyle.Bold);

            rw++;
            // Each setting is placed at rw + i, so the setting at index 0 sits directly under the
            // group node. Every row must fit within the grid's row count set in the designer.
            for (int i = 0; i < ParamIDUtil.BasicSettings.Count(); i++)
            {
                // The full ID combines the "CH{0:0}" pattern, the channel, the section name and
                // the setting name. The same call pattern is used wherever this class looks up a
                // parameter.
                idName = ParamIDUtil.GetIdName(
                    "CH{0:0}",
                    this.m_ch,
                    "BasicSetting",
                    ParamIDUtil.BasicSettings[i]);
                // First throws if the UI list has no entry for this ID. InitAllParamDisplay
                // catches that and stops initialisation.
                uiInfo = input.First(d => d.IDName == idName);

                this.counterSettingGrid.Rows[rw + i].Caption = uiInfo.DisplayName;
                this.counterSettingGrid.Rows[rw + i].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;

                this.counterSettingGrid.Rows[rw + i].IsNode = true;
                this.counterSettingGrid.Rows[rw + i].Node.Level = 1;

                // Each parameter gets its own named style, so a format or DataMap set later for
                // one cell does not change any other cell.
                CellStyle targetStyle = this.counterSettingGrid.Styles.Add(idName);
                ParamUIDataWithUnit uiInfo_unit = uiInfo as ParamUIDataWithUnit;
                if (uiInfo_unit != null)
                {
                    // Numeric settings with a unit show the value through the "0" digit pattern
                    // followed by the unit text. The unit text goes through ZeroEscape first. For
                    // example, a value of 100 appears as "100 " followed by the unit.
                    targetStyle.Format = ("0 " + ViewUtil.ZeroEscape(uiInfo_unit.Unit));
                    targetStyle.DataType = typeof(int);
                }
                // The style is applied to the cell and again through the CellRange, and UserData
                // stores the ID. Later handlers read that UserData to tell value cells apart from
                // headers and group rows.
                this.counterSettingGrid.SetCellStyle(rw + i, 1, targetStyle);

                // セルに対し、ユーザーデータの設定を行う
                cr = this.counterSettingGrid.GetCellRange(rw + i, 1);
                cr.UserData = new UserDataTemplate(idName);
                cr.Style = targetStyle;

                // 初期表示用パラメータをディクショナリに追加
                m_cellRangeDic.Add(idName, cr);
            }

            // Row 0 is then given a centered header style, shared with cell (0,0).
            if (rw < 1)
            {
                return;
            }

            // Styles.Add is called with the name "header", separate from the per-parameter style
            // names.
            CellStyle headerStyle = this.counterSettingGrid.Styles.Add("header");
            headerStyle.TextAlign = TextAlignEnum.CenterCenter;
            this.counterSettingGrid.Rows[0].Style = headerStyle;

            this.counterSettingGrid.SetCellStyle(0, 0, headerStyle);
        }

        /// <summary>
        /// 応用設定グリッドの初期表示
        /// </summary>
        /// <param name="input">高速カウンタ機能UI表示情報</param>
        private void InitApplicationSettingGrid(ReadOnlyCollection<ParamUIData> input)
        {
            string idName = null;
            ParamUIData uiInfo = null;
            CellRange cr;
            // The application group starts after the fixed rows, the basic group node and all
            // basic settings. For example, with 1 fixed row and 8 basic settings, the group node
            // is at row 10 and its first setting at row 11.
            int rw = this.counterSettingGrid.Rows.Fixed + ParamIDUtil.BasicSettings.Count() + 1;

            // 応用設定 --- ツリー
            this.counterSettingGrid.Rows[rw].Caption = m_stringTable.GetString(GXW3StringID._10022);
            // Built like the basic section, except that the bold font goes only on the scrollable
            // style of the group row.
            this.counterSettingGrid.Rows[rw].IsNode = true;
            // ルート ---
            this.counterSettingGrid.Rows[rw].Node.Level = 0;
            CellStyle applicationSettingGroupStyle = this.counterSettingGrid.Rows[rw].StyleNew;
            applicationSettingGroupStyle.BackColor = GridTemplate.ItemBackColor;
            this.counterSettingGrid.Rows[rw].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            applicationSettingGroupStyle.Font =
                new Font(this.counterSettingGrid.Font, FontStyle.Bold);

            rw++;
            // Same per-row steps as the basic loop. Every ApplicationSettings entry needs a
            // matching UI entry and an ID that is not already in m_cellRangeDic.
            for (int i = 0; i < ParamIDUtil.ApplicationSettings.Count(); i++)
            {
                idName = ParamIDUtil.GetIdName(
                    "CH{0:0}",
                    this.m_ch,
                    "ApplicationSetting",
                    ParamIDUtil.ApplicationSettings[i]);
                // A missing UI entry throws here and ends initialisation through the caller's
                // catch.
                uiInfo = input.First(d => d.IDName == idName);

                this.counterSettingGrid.Rows[rw + i].Caption = uiInfo.DisplayName;
                this.counterSettingGrid.Rows[rw + i].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;

                this.counterSettingGrid.Rows[rw + i].IsNode = true;
                this.counterSettingGrid.Rows[rw + i].Node.Level = 1;

                CellStyle targetStyle = this.counterSettingGrid.Styles.Add(idName);
                ParamUIDataWithUnit uiInfo_unit = uiInfo as ParamUIDataWithUnit;
                if (uiInfo_unit != null)
                {
                    // Unit cells use the same escaped "0 unit" format and int data type as in the
                    // basic section.
                    targetStyle.Format = ("0 " + ViewUtil.ZeroEscape(uiInfo_unit.Unit));
                    targetStyle.DataType = typeof(int);
                }

                // The per-ID style is set here and on the CellRange, matching the basic section.
                this.counterSettingGrid.SetCellStyle(rw + i, 1, targetStyle);

                // セルに対し、ユーザーデータの設定を行う
                cr = this.counterSettingGrid.GetCellRange(rw + i, 1);
                // UserData carries the ID, which edit validation, key filtering and guidance use
                // to find the parameter.
                cr.UserData = new UserDataTemplate(idName);
                cr.Style = targetStyle;

                // 初期表示用パラメータをディクショナリに追加
                m_cellRangeDic.Add(idName, cr);
            }
        }

        /// <summary>
        /// パラメータ変更イベントハンドラ
        /// </summary>
        /// <param name="sender">データ送信元</param>
        /// <param name="e">パラメータ変更イベント引数</param>
        private void ParameterChangedHandler(object sender, ParamChangedArgs e)
        {
            // A single event can report several parameters. Each one is matched either to a grid
            // cell or to the channel's "Use" flag, and any other ID is ignored.
            foreach (ParamBase p in e.ParamList)
            {
                // Grid parameters are matched by dictionary key, so only IDs registered during
                // initialisation are refreshed.
                if (this.m_cellRangeDic.ContainsKey(p.IDName))
                {
                    // 対象セルの取得
                    CellRange targetCell = this.m_cellRangeDic[p.IDName];
                    // The cell's value, editability, error marking and selectable choices are all
                    // refreshed here.
                    GridCellHandller(targetCell, p);
                }
                else if (p.IDName == ParamIDUtil.GetIdName("CH{0:0}", this.m_ch, "Func", "Use"))
                {
                    // Only a current value of 1 checks the box. Any other value unchecks it.
                    if (1 == p.CurrentValue)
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
        /// セルに対し、データ更新を行う
        /// </summary>
        /// <param name="targetCell">対象セル</param>
        /// <param name="targetParam">変更パラメータ</param>
        private void GridCellHandller(CellRange targetCell, ParamBase targetParam)
        {
            // Cells without UserData are never updated. This covers any range that reached here
            // without being built by the init methods.
            UserDataTemplate userData = targetCell.UserData as UserDataTemplate;
            if (userData == null)
            {
                return;
            }

            //Gridの入力項目設定
            targetCell.Data = targetParam.CurrentValue;
            GridTemplate.ChangeCanEdit(targetCell, targetParam.Enabled);
            GridTemplate.ChangeIsError(targetCell, targetParam.IsError);

            // Selectable parameters get a DataMap on every change. The allowed choices can
            // therefore change as other parameters change.
            ISelectableRange targetParam_sr = targetParam as ISelectableRange;
            if (targetParam_sr != null)
            {
                // The UI entry must also carry display values. If it does not, the earlier Data,
                // editability and error updates stay in place, but no DataMap is set.
                ParamUIDataWithValues targetInfo = this.m_paramUIDataList.First(p => p.IDName == targetParam.IDName) as ParamUIDataWithValues;
                if (targetInfo == null)
                {
                    return;
                }

                // Keys are internal values and values are display strings. Grid_ValidateEdit
                // relies on this shape when it turns edited text back into a number.
                SortedList<int, string> displayTable = ViewUtil.CreateDataMap(targetInfo.DisplayValues, targetParam_sr.SelectableTable);
                targetCell.Style.DataMap = displayTable;
            }
        }

        #region フォーム関連のイベントハンドラ

        /// <summary>
        /// ダイアログ表示時イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void CounterSettingDlg_Shown(object sender, EventArgs e)
        {
            // Editing starts clean each time the dialog is shown. Changes made before this point
            // do not trigger the close prompt.
            m_editFlag = false;

            // 起動時初期化
            m_controller.InitOnShowDialog();

            // 画面表示時に、フォーカス対象がなくなるため
            this.ActiveControl = null;
        }

        #endregion

        #region グリッド関連のイベントハンドラ

        /// <summary>
        /// セルEnter時イベント
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void Grid_EnterCell(object sender, System.EventArgs e)
        {
            // データ取得
            C1FlexGrid grid = sender as C1FlexGrid;
            // The current cell's UserData is null for header and group rows, which clears the
            // explanation box.
            UserDataTemplate userData = grid.GetCellRange(grid.Row, grid.Col).UserData as UserDataTemplate;

            GridEnterEventProc(grid, userData);
        }

        /// <summary>
        /// Enter時イベント
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void Grid_Enter(object sender, System.EventArgs e)
        {
            // データ取得
            C1FlexGrid grid = sender as C1FlexGrid;
            // Entering the grid reuses the current row and column. The guidance is then refreshed
            // even when the cell itself has not changed.
            UserDataTemplate userData = grid.GetCellRange(grid.Row, grid.Col).UserData as UserDataTemplate;

            GridEnterEventProc(grid, userData);
        }

        /// <summary>
        /// グリッドEnter時の共通処理
        /// </summary>
        /// <param name="grid">Gridオブジェクト</param>
        /// <param name="userData">ユーザーデータ</param>
        private void GridEnterEventProc(C1FlexGrid grid, UserDataTemplate userData)
        {
            // The previous row's highlight is reset first, then the current row header is set to
            // bold italic. Only one row appears selected.
            GridTemplate.InitSelectStyle(this.counterSettingGrid);
            if (userData != null)
            {
                // Shows the guidance text for the parameter, plus a range line when the parameter
                // has numeric limits and a unit.
                this.UpdateGuidance(userData.IdName);
            }
            else
            {
                this.expBox.Text = "";
            }

            grid.Rows[grid.Row].StyleFixedNew.Font =
                new Font(grid.Font, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// Turns the editor text into an internal value, asks the controller to store it, and
        /// blocks the edit if the request fails. It also sets m_editFlag when the stored value
        /// actually changes.
        /// </summary>
        void Grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cr = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cr.UserData as UserDataTemplate;

            int value = 0;
            ErrorID setResult = ErrorID.NoError;

            // Header and group cells are not validated and always accept the edit.
            if (userData == null)
            {
                return;
            }

            // The editor control is read directly, because its text is what the user typed or
            // chose.
            System.Windows.Forms.Control editBox = grid.Editor;

            // A non-null DataMap means the cell is a selection list built by GridCellHandller.
            // Otherwise the text must be an integer.
            System.Collections.IDictionary selectableTable = cr.Style.DataMap;
            // Read before the request so a change can be detected afterwards, since the controller
            // may store a different value than the one requested.
            int oldValue = this.m_controller.GetParam(userData.IdName).CurrentValue;

            try
            {
                // The loop searches the map for the display string that equals the editor text. If
                // the text matches the entry for key 2, then 2 is requested. If nothing matches,
                // the old value is sent again, which leaves the parameter unchanged.
                if (selectableTable != null)
                {
                    // 入力値(文字列)から内部値の逆引きを行う
                    value = oldValue;

                    foreach (System.Collections.DictionaryEntry kv in selectableTable)
                    {
                        if ((string)kv.Value == editBox.Text)
                        {
                            value = (int)kv.Key;
                            break;
                        }
                    }
                }
                else
                {
                    // 選択肢がなければ、文字列から直接解析する
                    value = int.Parse(editBox.Text, CultureInfo.InvariantCulture);
                }

                // The controller decides whether the value is accepted. Any result other than
                // NoError is reported in the finally block below.
                setResult = this.m_controller.ParamChangeRequest(userData.IdName, value);

                int newValue = this.m_controller.GetParam(userData.IdName).CurrentValue;
                // Comparing stored values means that re-entering the same value does not mark the
                // dialog as edited.
                if (oldValue != newValue)
                {
                    this.m_editFlag = true;
                }
            }
            catch (ArgumentNullException)
            {
                // 入力値無し
                setResult = ErrorID.NotEnteredError;
            }
            catch (FormatException)
            {
                // 変換不能
                if (String.IsNullOrWhiteSpace(editBox.Text))
                {
                    setResult = ErrorID.NotEnteredError;
                }
                else
                {
                    setResult = ErrorID.OutOfRangeError;
                }
            }
            catch (OverflowException)
            {
                // 範囲オーバー
                setResult = ErrorID.OutOfRangeError;
            }
            finally
            {
                // On any non-zero result, the user gets the message, the editor text is reset to
                // the cell's stored value, and the edit is cancelled so the editor stays open.
                if (setResult != 0)
                {
                    this.ShowErrorMessage(setResult, userData.IdName);
                    editBox.Text = grid[e.Row, e.Col].ToString();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 基本設定グリッド 編集キー監視
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">編集キーイベント引数</param>
        private void basicSettingGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // The designer attaches both this handler and appSettingGrid_KeyPressEdit to the same
            // grid event. Each handler filters by parameter name, so keys are checked by at most
            // one of them.
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cr = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cr.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            string paramName = ParamIDUtil.GetParamName(userData.IdName);

            // Only these five basic settings get key filtering, with arguments 10 and true. All
            // other basic settings accept any key.
            if (new string[] { "PresetValue", "OutputPointNo1", "OutputPointNo2", "CounterUpperLimit", "CounterLowerLimit" }.Contains<string>(paramName))
            {
                GridTemplate.KeyCheck(grid, e, 10, true);
            }
        }

        /// <summary>
        /// 応用設定グリッド 編集キー監視
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">編集キーイベント引数</param>
        private void appSettingGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;
            CellRange cr = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cr.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            string paramName = ParamIDUtil.GetParamName(userData.IdName);

            // Each application setting gets its own KeyCheck argument: 5 for SamplingTime, 3 for
            // the two ratio settings, and 6 for PulsePerOne, all with false. Other names are not
            // filtered.
            if ("SamplingTime" == paramName)
            {
                GridTemplate.KeyCheck(grid, e, 5, false);
            }
            else if ("FrequencyTimes" == paramName || "RotationSpeedTimes" == paramName)
            {
                GridTemplate.KeyCheck(grid, e, 3, false);
            }
            else if ("PulsePerOne" == paramName)
            {
                GridTemplate.KeyCheck(grid, e, 6, false);
            }
        }

        #endregion

        #region チェックボックス関連

        /// <summary>
        /// 使用するチェックボックスのValidatingイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">チェックボックスキャンセルイベント引数</param>
        private void useCheckBox_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the check box. It sends 1 for checked and 0 for unchecked to
            // the channel's "Use" parameter.
            CheckBox checkBox = sender as CheckBox;
            string idName = ParamIDUtil.GetIdName(
                "CH{0:0}",
                this.m_ch,
                "Func",
                "Use");

            // The request result is not shown to the user. The result reaches the check box only
            // through ParamChanged, which sets Checked from the stored value.
            int value;
            if (checkBox.Checked == true)
            {
                value = 1;
            }
            else
            {
                value = 0;
            }

            // 変更前値の取得
            int oldValue = this.m_controller.GetParam(idName).CurrentValue;

            // 設定要求
            ErrorID setResult = this.m_controller.ParamChangeRequest(idName, value);

            // 変更後の値が変わっているかどうかをチェック
            int newValue = this.m_controller.GetParam(idName).CurrentValue;
            // Only a real change in the stored value sets m_editFlag.
            if (oldValue != newValue)
            {
                this.m_editFlag = true;
            }
        }

        /// <summary>
        /// 使用するチェックボックスのEnterイベントハンドラ
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void useCheckBox_Enter(object sender, System.EventArgs e)
        {
            // 一旦選択状態を解除
            GridTemplate.InitSelectStyle(this.counterSettingGrid);

            // Grid selection is cleared so the guidance box describes the check box and not the
            // last grid row.
            string idName = ParamIDUtil.GetIdName(
                "CH{0:0}",
                this.m_ch,
                "Func",
                "Use");

            this.UpdateGuidance(idName);
        }

        #endregion

        #region ボタン押下関連のハンドラ

        /// <summary>
        /// デフォルトボタンの押下ハンドラ
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void defaultButton_Click(object sender, System.EventArgs e)
        {
            // The user is asked first, and only a Yes answer runs the controller's default reset.
            string caption = m_stringTable.GetString(GXW3StringID._20000);
            string message = this.m_stringTable.GetString(GXW3StringID._20006);

            System.Windows.Forms.DialogResult answer = ViewUtil.ShowYesNoMessage(caption, message);

            if (DialogResult.Yes == answer)
            {
                this.m_controller.ProcDefaultButton();
                // The flag is set without comparing values, so a default reset always triggers the
                // close prompt.
                this.m_editFlag = true;
            }
        }

        /// <summary>
        /// チェックボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void checkButton_Click(object sender, System.EventArgs e)
        {
            // The check button always shows a message, including the NoError message when
            // everything is valid. Focus moves only when there is an error.
            CheckResultData result = null;

            result = this.m_controller.ProcCheckButton();

            this.ShowErrorMessage(result.ErrorID, result.FocusIDName);

            if (result.ErrorID == ErrorID.NoError)
            {
                return;
            }

            this.FocusOnError(result);
        }

        /// <summary>
        /// OKボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The dialog closes only on NoError. Clearing m_editFlag first stops the
            // unsaved-changes prompt in CounterSettingDlg_FormClosing.
            CheckResultData result = this.m_controller.ProcEndSettingButton();

            if (result.ErrorID == ErrorID.NoError)
            {
                this.m_editFlag = false;
                DialogResult = DialogResult.OK;
                return;
            }

            // On failure the dialog stays open, shows the reason and selects the cell named by
            // FocusIDName.
            this.ShowErrorMessage(result.ErrorID, result.FocusIDName);
            this.FocusOnError(result);
        }

        /// <summary>
        /// キャンセルボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">送信通知元</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel. Either way, closing goes
            // through CounterSettingDlg_FormClosing.
            this.Close();
        }

        /// <summary>
        /// FormClosingイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">値が変更されていた場合の警告画面生成</param>
        private void CounterSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集中の値のValidatingイベントを処理する
            System.Windows.Forms.Control targetControl = this.ActiveControl;
            // If the active control's parent is the grid, a cell editor is open. Editing is
            // finished before the m_editFlag check below.
            if (targetControl != null)
            {
                C1.Win.C1FlexGrid.C1FlexGrid grid = targetControl.Parent as C1.Win.C1FlexGrid.C1FlexGrid;
                if (grid != null)
                {
                    grid.FinishEditing(true);
                }
            }

            // The prompt appears only for closes started by the user after a real change. Other
            // close reasons and unchanged dialogs close without asking.
            if ((e.CloseReason == CloseReason.UserClosing) && (this.m_editFlag == true))
            {
                string caption = m_stringTable.GetString(GXW3StringID._20000);
                string message = m_stringTable.GetString(GXW3StringID._20007);

                DialogResult answer = ViewUtil.ShowYesNoMessage(caption, message);

                // No keeps the dialog open. Yes lets the controller discard the changes, and then
                // the close continues.
                if (DialogResult.No == answer)
                {
                    e.Cancel = true;
                    return;
                }

                if (DialogResult.Yes == answer)
                {
                    this.m_controller.ProcCancelButton();
                }
            }
        }

        #endregion

        /// <summary>
        /// メッセージ表示処理
        /// </summary>
        /// <param name="errorID">エラーID</param>
        /// <param name="targetIdName">対象パラメータ名</param>
        private void ShowErrorMessage(ErrorID errorID, string targetIdName)
        {
            // Any exception while building the message, such as a missing UI entry or a parameter
            // without a numeric range, is swallowed and no message box appears.
            try
            {
                ParamUIData uiInfo = null;
                INumericRange param_numrange = null;
                string message = "";
                string caption = m_stringTable.GetString(GXW3StringID._20000);

                // Not-entered and out-of-range errors use the same string, formatted with the
                // display name and the lower and upper limits. Error IDs without a case return
                // without showing anything.
                switch (errorID)
                {
                    case ErrorID.NoError: // 正常
                        message = m_stringTable.GetString(GXW3StringID._20100);

                        break;

                    case ErrorID.NotEnteredError: // 未入力
                        uiInfo = this.m_paramUIDataList.First(p => p.IDName == targetIdName);
                        param_numrange = this.m_controller.GetParam(targetIdName) as INumericRange;

                        message = m_stringTable.GetString(GXW3StringID._20002);
                        message = string.Format(CultureInfo.InvariantCulture, message, uiInfo.DisplayName, param_numrange.LowerLimit, param_numrange.UpperLimit);
                        break;

                    case ErrorID.OutOfRangeError: // 上下限範囲エラー
                        uiInfo = this.m_paramUIDataList.First(p => p.IDName == targetIdName);
                        param_numrange = this.m_controller.GetParam(targetIdName) as INumericRange;

                        message = m_stringTable.GetString(GXW3StringID._20002);
                        message = string.Format(CultureInfo.InvariantCulture, message, uiInfo.DisplayName, param_numrange.LowerLimit, param_numrange.UpperLimit);
                        break;

                    case ErrorID.OutOfSelectableError:  // 選択肢外エラー
                        uiInfo = this.m_paramUIDataList.First(p => p.IDName == targetIdName);

                        message = m_stringTable.GetString(GXW3StringID._20004);
                        message = string.Format(CultureInfo.InvariantCulture, message, uiInfo.DisplayName);

                        break;

                    //------- 高速カウンタ固有 ----------
                    case ErrorID.CounterMsg3:
                        message = m_stringTable.GetString(GXW3StringID._20200);
                        break;

                    case ErrorID.CounterMsg4_1:
                        message = m_stringTable.GetString(GXW3StringID._20202);
                        break;

                    case ErrorID.CounterMsg4_2:
                        message = m_stringTable.GetString(GXW3StringID._20203);
                        break;

                    case ErrorID.CounterMsg4_3:
                        message = m_stringTable.GetString(GXW3StringID._20204);
                        break;

                    case ErrorID.CounterMsg4_4:
                        message = m_stringTable.GetString(GXW3StringID._20205);
                        break;

                    case ErrorID.CounterMsg4_5:
                        message = m_stringTable.GetString(GXW3StringID._20206);
                        break;
                    //--------------------

                    default:
                        return;
                }

                // Every handled case ends here. NoError also shows a box, which is how the check
                // button reports success.
                ViewUtil.ShowErrorMessage(caption, message);
            }
            catch (System.Exception)
            {
                //表示だけの機能なのでなにもしない
            }
        }

        /// <summary>
        /// パラメータ異常時エラーフォーカス移動処理
        /// </summary>
        /// <param name="checkResult">パラメータチェック結果データ</param>
        private void FocusOnError(CheckResultData checkResult)
        {
            // IDs not in m_cellRangeDic, such as the "Use" flag, leave focus unchanged.
            if (this.m_cellRangeDic.ContainsKey(checkResult.FocusIDName))
            {
                CellRange targetRange = this.m_cellRangeDic[checkResult.FocusIDName];

                C1FlexGrid grid = this.counterSettingGrid;
                if (grid != null)
                {
                    // 現在フォーカスがあるUserControlにフォーカスを移す
                    grid.Focus();

                    // 該当セルをアクティブにし、表示領域に表示する
                    Row targetRow = grid.Rows[targetRange.TopRow];
                    // A collapsed parent node is expanded so the target row can be shown.
                    if (targetRow.IsNode && (targetRow.Node.Parent != null))
                    {
                        targetRow.Node.Parent.Expanded = true;
                    }

                    // The cell is selected first and then scrolled into view at its top-left
                    // position.
                    grid.Select(targetRange, true);
                    grid.ShowCell(targetRange.TopRow, targetRange.LeftCol);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Fills the explanation box with the parameter's guidance text, plus a blank line and a
        /// range line when a numeric range and a unit are both available. It leaves the box
        /// unchanged if the controller lookup throws FormatException or if the ID has no UI entry.
        /// </summary>
        private void UpdateGuidance(string targetIdName)
        {
            string guidanceMessage = "";
            ParamBase param = null;

            try
            {
                // Only FormatException is caught here. Other exceptions from the controller reach
                // the caller.
                param = this.m_controller.GetParam(targetIdName);
            }
            catch (FormatException)
            {
                return;
            }

            if (!this.m_paramUIDataList.Any(p => p.IDName == targetIdName))
            {
                return;
            }

            guidanceMessage = this.m_paramUIDataList.First(p => p.IDName == targetIdName).Guidance;

            INumericRange param_numrange = param as INumericRange;
            ParamUIDataWithUnit param_unit = this.m_paramUIDataList.First(p => p.IDName == targetIdName) as ParamUIDataWithUnit;
            if (param_numrange != null && param_unit != null)
            {
                string rangeMessage = null;

                // Equal limits use the single-value format with the value and unit. Otherwise the
                // range format takes the lower limit, the upper limit and the unit, so limits of 0
                // and 100 fill three placeholders.
                if (param_numrange.LowerLimit == param_numrange.UpperLimit)
                {
                    string message = this.m_stringTable.GetString(GXW3StringID._10019);
                    rangeMessage = string.Format(CultureInfo.InvariantCulture, message, param_numrange.LowerLimit, param_unit.Unit);
                }
                else
                {
                    string message = this.m_stringTable.GetString(GXW3StringID._10018);
                    rangeMessage = string.Format(CultureInfo.InvariantCulture, message, param_numrange.LowerLimit, param_numrange.UpperLimit, param_unit.Unit);
                }

                guidanceMessage += "\r\n\r\n";
                guidanceMessage += rangeMessage;
            }

            this.expBox.Text = guidanceMessage;
        }

        /// <summary>
        /// カラム幅の自動調整処理
        /// </summary>
        public void AutoResizeCols()
        {
            // Column widths for counterSettingGrid are adjusted by ViewUtil's helper for grids
            // with a single-line header.
            ViewUtil.AutoResizeColsForSingleLineHeader(this.counterSettingGrid);
        }
    }

}
