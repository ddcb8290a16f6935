/*
 * Provides a C1FlexGrid subclass with fixed startup settings and per-cell editing rules, plus
 * static helpers for numeric key filtering, cell colouring, tree-row fonts and text rendering.
 * Cells carry a UserDataTemplate in UserData. Its CanEdit and IsError flags drive both the cell
 * colours, through ChangeCanEdit and ChangeIsError, and whether BeforeEdit lets an edit begin.
 * While a cell is edited, StartEdit saves the cell style's Format and DataType into instance
 * fields and LeaveEdit writes them back, so these two handlers must run in that order for one cell
 * at a time. A single ToolTip per grid shows the hovered cell's display text.
 * IntelliTextRenderCtrl walks a control tree and turns off compatible text rendering on selected
 * control types.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    ///GridTemplateクラスはC1FlexGridを継承します。
    /// </summary>
    public class GridTemplate : C1FlexGrid
    {
        #region Define

        #region Initial Value

        /// <summary>Initial Setting AllowDragging</summary>
        private const AllowDraggingEnum AllowDraggingInit = AllowDraggingEnum.None;

        /// <summary>Initial Setting AllowResizing</summary>
        private const AllowResizingEnum AllowResizingInit = AllowResizingEnum.Columns;

        /// <summary>Initial Setting AllowSorting</summary>
        private const AllowSortingEnum AllowSortingInit = AllowSortingEnum.None;

        /// <summary>Initial Setting AutoGenerateCulumns</summary>
        private const bool AutoGenerateCulumnsInit = false;

        /// <summary>Initial Setting DrawMode</summary>
        private const DrawModeEnum DrawModeInit = DrawModeEnum.Normal;

        /// <summary>Initial Setting EditOptions</summary>
        private const EditFlags EditOptionsInit = (EditFlags.EditOnFocus | EditFlags.EditOnKeyDown | EditFlags.EditOnPaste | EditFlags.AdvancedKeys);

        /// <summary>Initial Setting ExtendLastCol</summary>
        private const bool ExtendLastColInit = false;

        /// <summary>Initial Setting KeyActionEnter</summary>
        private const KeyActionEnum KeyActionEnterInit = KeyActionEnum.MoveDown;

        /// <summary>Initial Setting RowsDefaultSize</summary>
        private const int RowsDefaultSizeInit = 16;

        /// <summary>Initial Setting ScrollBar</summary>
        private const ScrollBars ScrollBarsInit = ScrollBars.Both;

        /// <summary>Initial Setting ScrollOptions</summary>
        private const ScrollFlags ScrollOptionsInit = ScrollFlags.None;

        /// <summary>Initial Setting ShowSortPosition</summary>
        private const ShowSortPositionEnum ShowSortPositionInit = ShowSortPositionEnum.None;

        /// <summary>Initial Setting SelectionMode</summary>
        private const SelectionModeEnum SelectionModeInit = SelectionModeEnum.Cell;

        /// <summary>Initial Setting HighLightEnum</summary>
        private const HighLightEnum HighLightEnumInit = HighLightEnum.WithFocus;
        #endregion Initial Value

        #region ToolTip
        /// <summary> ToolTip 表示時間 </summary>
        private const int AutoPopDelayTime = 5000;
        /// <summary> ToolTip 表示遅延時間 </summary>
        private const int InitialDelayTime = 500;
        /// <summary> ToolTip Tip表示速度 </summary>
        private const int ReshowDelayTime = 100;

        /// <summary>ToolTipのインスタンス</summary>
        private ToolTip m_toolTip;
        #endregion ToolTip

        #region Edit
        /// <summary>編集開始前のフォーマット</summary>
        private string m_formatTemp;
        /// <summary>編集開始前のデータ型</summary>
        private Type m_dataTypeTemp;
        #endregion Edit

        #region Cell BackGround/ForeColor
        /// <summary> NormalCellColor </summary>
        public static readonly Color NormalCellColor = Color.White;
        /// <summary> NormalForeColor </summary>
        public static readonly Color NormalForeColor = Color.Black;
        /// <summary> MaskedCellColor </summary>
        public static readonly Color MaskedCellColor = Color.LightGray;
        /// <summary> MaskedForeColor </summary>
        public static readonly Color MaskedForeColor = Color.Black;
        /// <summary> ErrorCellColor </summary>
        public static readonly Color ErrorCellColor = Color.Red;
        /// <summary> ErrorForeColor </summary>
        public static readonly Color ErrorForeColor = Color.White;
        /// <summary> ItemBackColor </summary>
        public static readonly Color ItemBackColor = Color.FromArgb(214, 232, 255);
        #endregion Cell BackGround/ForeColor

        #endregion Define

        #region Constructor

        /// <summary>GridTempalteクラスインスタンス初期化</summary>
        public GridTemplate() : base()
        {
            //Initial Property
            AllowDragging = AllowDraggingInit;
            // These assignments apply the Init constants, and the DefaultValue attributes on the
            // redeclared properties below carry the same values. A designer therefore treats these
            // startup settings as defaults and does not serialize them unless they are changed.
            AllowResizing = AllowResizingInit;
            AllowSorting = AllowSortingInit;
            AutoGenerateColumns = AutoGenerateCulumnsInit;
            DrawMode = DrawModeInit;
            EditOptions = EditOptionsInit;
            ExtendLastCol = ExtendLastColInit;
            KeyActionEnter = KeyActionEnterInit;
            // Rows.DefaultSize gives the height used by rows that have no explicit height of their
            // own.
            Rows.DefaultSize = RowsDefaultSizeInit;
            ScrollBars = ScrollBarsInit;
            ScrollOptions = ScrollOptionsInit;
            ShowSortPosition = ShowSortPositionInit;
            SelectionMode = SelectionModeInit;
            // Normal cells start white, the same colour that ChangeCanEdit and ChangeIsError
            // assign to an editable cell without error.
            Styles.Normal.BackColor = NormalCellColor;
            HighLight = HighLightEnumInit;

            #region ToolTip Setting
            // One ToolTip serves the whole grid; MouseEnterCell swaps its text per cell. The
            // delays are in milliseconds: 0.5 s before the first tip appears, 5 s visible, and 0.1
            // s between successive tips.
            m_toolTip = new ToolTip();
            m_toolTip.AutoPopDelay = AutoPopDelayTime;
            m_toolTip.InitialDelay = InitialDelayTime;
            m_toolTip.ReshowDelay = ReshowDelayTime;
            // With ShowAlways false, the tip is shown only while the owning form is active.
            m_toolTip.ShowAlways = false;
            #endregion ToolTip Setting

            //Event Register
            MouseEnterCell += GridTemplate_MouseEnterCell;
            // MouseEnterCell and MouseLeaveCell share m_toolTip. StartEdit and LeaveEdit share
            // m_formatTemp and m_dataTypeTemp, and each value StartEdit saves is the one LeaveEdit
            // restores.
            MouseLeaveCell += GridTemplate_MouseLeaveCell;
            BeforeEdit += GridTemplate_BeforeEdit;
            SetupEditor += GridTemplate_SetupEditor;
            StartEdit += GridTemplate_StartEdit;
            LeaveEdit += GridTemplate_LeaveEdit;
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Each property below is redeclared with new only to attach a DefaultValue equal to the
        /// constructor's Init constant. Getters and setters pass straight through to the base
        /// class, so runtime behaviour is unchanged.
        /// </summary>
        [DefaultValue(AllowDraggingEnum.None)]
        public new AllowDraggingEnum AllowDragging
        {
            get
            {
                return base.AllowDragging;
            }
            set
            {
                base.AllowDragging = value;
            }
        }

        [DefaultValue(AllowResizingEnum.Columns)]
        public new AllowResizingEnum AllowResizing
        {
            get
            {
                return base.AllowResizing;
            }
            set
            {
                base.AllowResizing = value;
            }
        }

        [DefaultValue(AllowSortingEnum.None)]
        public new AllowSortingEnum AllowSorting
        {
            get
            {
                return base.AllowSorting;
            }
            set
            {
                base.AllowSorting = value;
            }
        }

        [DefaultValue(false)]
        public new bool AutoGenerateColumns
        {
            get
            {
                return base.AutoGenerateColumns;
            }
            set
            {
                base.AutoGenerateColumns = value;
            }
        }

        [DefaultValue(DrawModeEnum.Normal)]
        public new DrawModeEnum DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            set
            {
                base.DrawMode = value;
            }
        }

        /// <summary>
        /// The flags are listed in a different order from EditOptionsInit, but the OR gives the
        /// same value, so the default still matches.
        /// </summary>
        [DefaultValue(EditFlags.AdvancedKeys | EditFlags.EditOnFocus | EditFlags.EditOnKeyDown | EditFlags.EditOnPaste)]
        public new EditFlags EditOptions
        {
            get
            {
                return base.EditOptions;
            }
            set
            {
                base.EditOptions = value;
            }
        }

        [DefaultValue(false)]
        public new bool ExtendLastCol
        {
            get
            {
                return base.ExtendLastCol;
            }
            set
            {
                base.ExtendLastCol = value;
            }
        }

        [DefaultValue(KeyActionEnum.MoveDown)]
        public new KeyActionEnum KeyActionEnter
        {
            get
            {
                return base.KeyActionEnter;
            }
            set
            {
                base.KeyActionEnter = value;
            }
        }

        [DefaultValue(ScrollBars.Both)]
        public new ScrollBars ScrollBars
        {
            get
            {
                return base.ScrollBars;
            }
            set
            {
                base.ScrollBars = value;
            }
        }

        [DefaultValue(ScrollFlags.None)]
        public new ScrollFlags ScrollOptions
        {
            get
            {
                return base.ScrollOptions;
            }
            set
            {
                base.ScrollOptions = value;
            }
        }

        [DefaultValue(ShowSortPositionEnum.None)]
        public new ShowSortPositionEnum ShowSortPosition
        {
            get
            {
                return base.ShowSortPosition;
            }
            set
            {
                base.ShowSortPosition = value;
            }
        }

        [DefaultValue(SelectionModeEnum.Cell)]
        public new SelectionModeEnum SelectionMode
        {
            get
            {
                return base.SelectionMode;
            }
            set
            {
                base.SelectionMode = value;
            }
        }

        /// <summary>
        /// WithFocus highlights the selection only while the grid has focus.
        /// </summary>
        [DefaultValue(HighLightEnum.WithFocus)]
        public new HighLightEnum HighLight
        {
            get
            {
                return base.HighLight;
            }
            set
            {
                base.HighLight = value;
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="grid">C1.Win.C1flexGrid.C1Edit</param>
        /// <param name="e">C1.Win.C1FlexGrid.KeyPressEditEventArgs</param>
        /// <param name="maxLength">最大桁数</param>
        /// <param name="canInputMinus">-(マイナス)入力可能フラグ</param>
        /// <remarks>数値入力のみ許可し、最大桁数を越える入力は無視する</remarks>
        public static void KeyCheck(C1FlexGrid grid, KeyPressEditEventArgs e, int maxLength, bool canInputMinus)
        {
            //設定値エディットを取得
            TextBox tmp = grid.Editor as TextBox;
            // The filter acts only when the active editor is a TextBox; with any other editor the
            // key is left alone. Any key that reaches the end without an early return gets Handled
            // = true and is discarded, which covers letters, '.' and a disallowed '-'.
            if (tmp == null)
            {
                return;
            }

            //Control
            if (Char.IsControl(e.KeyChar))
            {
                // Control characters such as Backspace pass through, so deleting and editing keys
                // still work whatever the length.
                e.Handled = false;
                return;
            }


            //現在値取得
            //    1234
            // "1[2]34"
            // 1:通常文字使用カウント
            //  "":選択文字使用カウント
            int textCount = 0;     //通常文字使用カウント
            // Both counts describe the text before the key is applied. A typed key replaces the
            // selected characters, so textCount - selectCount is the length left around the new
            // character.
            int selectCount = 0;   //選択文字使用カウント

            //通常文字使用カウント
            textCount = tmp.Text.Length;

            //選択文字使用カウント
            selectCount = tmp.SelectedText.Length;

            //'-'入力時
            if ('-' == e.KeyChar)
            {
                // When canInputMinus is true, a '-' is accepted wherever the caret is. When it is
                // false, the key falls through, fails the digit test and is discarded at the end.
                if (canInputMinus)
                {
                    e.Handled = false;
                    return;
                }
            }

            //0～9 の数字の場合
            if (Char.IsDigit(e.KeyChar))
            {
                //先頭の文字であること
                if (textCount == 0)
                {
                    // An empty editor accepts a first digit without consulting maxLength. Below
                    // this point the text is non-empty, so First() has a character to read.
                    e.Handled = false;
                    return;
                }

                //[-]マイナス記号が最初にあるならば
                if ('-' == tmp.Text.First())
                {
                    //入力文字数
                    if ((textCount - selectCount) <= maxLength)
                    {
                        // A leading '-' does not count toward maxLength, hence the <= test.
                        // Example with maxLength 3: "-12" gives 3 - 0 = 3 <= 3, so the digit is
                        // allowed and the text becomes "-123". On "-123", 4 <= 3 fails and the
                        // digit is dropped.
                        e.Handled = false;
                        return;
                    }
                }
                else //必要桁数確認
                {
                    //入力文字数
                    if ((textCount - selectCount) < maxLength)
                    {
                        // Without a leading '-', the length is capped at maxLength. With maxLength
                        // 3: "12" gives 2 < 3 and becomes "123". "123" gives 3 < 3, which is
                        // false, so the key is ignored, unless one digit is selected, where 3 - 1
                        // = 2 < 3 lets the key replace it.
                        e.Handled = false;
                        return;
                    }
                }
            }

            //入力値を無視
            e.Handled = true;
        }

        /// <summary>
        /// Sets CanEdit on the range's UserDataTemplate and recolours the range from both flags
        /// together, so an error colour set earlier survives a change of editability. BeforeEdit
        /// reads the same flag, so this call also decides whether the cells can be edited.
        /// </summary>
        public static void ChangeCanEdit(CellRange cellRange, bool canEdit)
        {
            // The as-cast yields null when UserData is missing or of another type, and the range
            // is then left untouched.
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;
            if (userData == null)
            {
                return;
            }

            userData.CanEdit = canEdit;

            //cell background/fore color
            Dictionary<Colors, Color> colorDictionary = CellBackGroudColorDefinition(userData.CanEdit, userData.IsError);
            // Both keys are always present, because CellBackGroudColorDefinition fills a pair for
            // every flag combination.
            cellRange.Style.BackColor = colorDictionary[Colors.CellColor];
            cellRange.Style.ForeColor = colorDictionary[Colors.ForeColor];
        }

        /// <summary>
        /// Counterpart of ChangeCanEdit for the error flag. Error colours take precedence, so
        /// setting false falls back to white or grey according to the current CanEdit.
        /// </summary>
        public static void ChangeIsError(CellRange cellRange, bool isError)
        {
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;
            if (userData == null)
            {
                return;
            }
            userData.IsError = isError;

            //cell background/fore color
            Dictionary<Colors, Color> colorDictionary = CellBackGroudColorDefinition(userData.CanEdit, userData.IsError);
            cellRange.Style.BackColor = colorDictionary[Colors.CellColor];
            cellRange.Style.ForeColor = colorDictionary[Colors.ForeColor];
        }

        /// <summary>BackGroundColorDefinition</summary>
        /// <param name="canEdit">true:編集可能 false:編集不可</param>
        /// <param name="isError">true:エラー</param>
        private static Dictionary<Colors, Color> CellBackGroudColorDefinition(bool canEdit, bool isError)
        {
            // A new dictionary is built on each call. The three branches cover all four flag
            // combinations, so it always holds exactly CellColor and ForeColor. Example: canEdit
            // false with isError true takes the first branch, giving red with white text, the same
            // as an editable cell in error.
            Dictionary<Colors, Color> retValue = new Dictionary<Colors, Color>();

            //エラー
            //error:1
            if (isError)
            {
                retValue.Add(Colors.CellColor, ErrorCellColor);
                retValue.Add(Colors.ForeColor, ErrorForeColor);
            }
            //編集可能エラー無し(通常)
            //edit:1 error:0
            else if (canEdit && !isError)
            {
                retValue.Add(Colors.CellColor, NormalCellColor);
                retValue.Add(Colors.ForeColor, NormalForeColor);
            }
            //編集不可
            //edit:0 & error:0
            else if (!canEdit && !isError)
            {
                // Only a non-editable cell without error reaches here and gets a light grey
                // background.
                retValue.Add(Colors.CellColor, MaskedCellColor);
                retValue.Add(Colors.ForeColor, MaskedForeColor);
            }

            return retValue;
        }

        /// <summary>CellEditDefinition</summary>
        /// <param name="canEdit">true:編集可能 false:編集不可</param>
        /// <param name="isError">error:true</param>
        private static bool CellEditDefinition(bool canEdit, bool isError)
        {
            //編集可能 & エラー
            if (canEdit == true)
            {
                // These checks return false only for canEdit false with isError false. Every other
                // combination returns true, so a cell in error stays editable even when CanEdit is
                // false.
                if (isError == true)
                {
                    return true; //編集可能&エラー
                }
            }

            //編集不可 & エラー
            if (canEdit == false)
            {
                if (isError == true)
                {
                    return true; //編集不可&エラー
                }
            }

            //編集可能 & エラー無し
            if (canEdit == true && isError == false)
            {
                return true;   //編集可能&エラー非表示
            }

            //編集不可 & エラー無し
            if (canEdit == false && isError == false)
            {
                return false;   //編集不可&エラー非表示
            }

            // No pair of bools reaches this line, since the four checks above cover every
            // combination.
            return true;
        }

        /// <summary>
        /// Sets a font on every row's StyleFixedNew. Level-0 tree nodes get a bold copy of the grid
        /// font; other node rows and ordinary rows get the regular style. A new Font object is
        /// created for each row.
        /// </summary>
        public static void InitSelectStyle(C1FlexGrid targetGrid)
        {
            foreach (Row gridRow in targetGrid.Rows)
            {
                //ツリー設定行以外のFontは設定しない
                if (gridRow.IsNode)
                {
                    // Level-0 nodes are the same rows that BeforeEdit always refuses to edit.
                    if (gridRow.Node.Level == 0)
                    {
                        gridRow.StyleFixedNew.Font = new Font(targetGrid.Font, FontStyle.Bold);
                    }
                    else
                    {
                        gridRow.StyleFixedNew.Font = new Font(targetGrid.Font, FontStyle.Regular);
                    }
                }
                else
                {
                    gridRow.StyleFixedNew.Font = new Font(targetGrid.Font, FontStyle.Regular);
                }
            }
        }
        #endregion Public Method

        #region EventHandler

        /// <summary>BeforeEditイベント ハンドラ</summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>RowColEventHandlerに対するハンドラ</remarks>
        private void GridTemplate_BeforeEdit(object sender, RowColEventArgs e)
        {
            //treeの指定row,colにedit開始の指示が来た場合の処理(キャンセル)です
            if ((this.Rows[e.Row].IsNode == true) && (this.Rows[e.Row].Node.Level == 0))
            {
                // 編集をキャンセルする
                e.Cancel = true;
                // Level-0 node rows are cancelled before UserData is read, so no flag can make
                // them editable.
                return;
            }

            //可変に設定したセルをuserDataで判定する
            CellRange cellrange = GetCellRange(e.Row, e.Col);
            // Cells without a UserDataTemplate are not restricted here and keep the grid's normal
            // edit behaviour.
            UserDataTemplate userData = cellrange.UserData as UserDataTemplate;
            if (userData != null)
            {
                //編集が禁止でエラーが発生していない場合
                if (!CellEditDefinition(userData.CanEdit, userData.IsError))
                {
                    // Only CanEdit false with IsError false leads here, as worked through in
                    // CellEditDefinition.
                    e.Cancel = true;//編集しない
                }
            }
        }

        /// <summary>MouseLeaveCellイベント ハンドラ</summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>MouseLeaveCellに対するハンドラ</remarks>
        private void GridTemplate_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // Clearing the text as the pointer leaves keeps the previous cell's tip from showing
            // over the next cell.
            m_toolTip.SetToolTip(this, "");
        }

        /// <summary>MouseEnterCellイベント ハンドラ</summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>MouseEnterCellに対するハンドラ</remarks>
        private void GridTemplate_MouseEnterCell(object sender, RowColEventArgs e)
        {
            //表示するデータ取得
            string dispData = GetDataDisplay(e.Row, e.Col);

            //空白は除く
            if (!String.IsNullOrWhiteSpace(dispData))
            {
                //ツールチップを表示
                m_toolTip.SetToolTip(this, dispData);
            }
            else
            {
                // Null, empty or whitespace-only display text clears the tip rather than setting
                // that text.
                m_toolTip.SetToolTip(this, "");
            }
        }

        /// <summary>SetupEditorイベント ハンドラ</summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>SetupEditorに対するハンドラ</remarks>
        private void GridTemplate_SetupEditor(object sender, RowColEventArgs e)
        {
            //指定Row&Colのエディタ
            TextBox tmp = Editor as TextBox;
            if (tmp != null)
            {
                // Editor text is left-aligned while editing, whatever alignment the cell itself
                // uses.
                tmp.TextAlign = HorizontalAlignment.Left;
            }
        }

        /// <summary>StartEdit ハンドラ</summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void GridTemplate_StartEdit(object sender, RowColEventArgs e)
        {
            //該当セルスタイル
            CellStyle cellStyle = GetCellStyle(e.Row, e.Col);
            // When GetCellStyle yields null, nothing is saved or changed for this edit.
            if (cellStyle == null)
            {
                return;
            }

            //初期値を保存しておく
            m_formatTemp = cellStyle.Format;
            // These are instance fields shared by all cells, so they hold only the values of the
            // cell most recently put into edit mode.
            m_dataTypeTemp = cellStyle.DataType;

            //指定Row&Colのエディタ
            TextBox tmp = Editor as TextBox;
            // Format and DataType are saved even when the editor is not a TextBox; in that case
            // LeaveEdit simply writes back the unchanged values. Otherwise Format stays blank and
            // DataType stays String until LeaveEdit restores them.
            if (tmp != null)
            {
                //フォーマット条件は編集中は反映しない
                cellStyle.Format = "";

                //編集開始時にセルのStringTypeをStringにする
                cellStyle.DataType = typeof(System.String);
            }
        }

        /// <summary>LeaveEdit ハンドラ</summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void GridTemplate_LeaveEdit(object sender, RowColEventArgs e)
        {
            //該当セルスタイル
            CellStyle cellStyle = GetCellStyle(e.Row, e.Col);
            // When GetCellStyle yields null, the saved values are left in the fields and nothing
            // is restored.
            if (cellStyle == null)
            {
                return;
            }

            //初期値に戻す
            cellStyle.Format = m_formatTemp;
            // The restored values are the last ones StartEdit saved on this grid instance.
            cellStyle.DataType = m_dataTypeTemp;
        }

        #endregion
    }

    /// <summary>UserData Class for GridTemplate</summary>
    /// <remarks>一段下層のアイテム名の取得/変更を行うクラス</remarks>
    public class UserDataTemplate
    {
        #region Member

        /// <summary>一段下層アイテム名</summary>
        private string m_idName;
        /// <summary>編集可能フラグ設定</summary>
        private bool m_canEdit;
        /// <summary>エラー状態設定</summary>
        private bool m_isError;

        /// <summary>UsetData.Colum or UserData.Row の ID取得</summary>
        public string IdName
        {
            // IdName is read-only and set only by the constructor.
            get { return m_idName; }
        }

        /// <summary>
        /// BeforeEdit reads this through CellEditDefinition. Setting it directly does not recolour
        /// the cell; ChangeCanEdit sets the flag and recolours together.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                return m_canEdit;
            }
            set
            {
                m_canEdit = value;
            }
        }

        /// <summary>
        /// Setting this directly leaves the colours as they were; ChangeIsError sets the flag and
        /// recolours together.
        /// </summary>
        public bool IsError
        {
            get
            {
                return m_isError;
            }
            set
            {
                m_isError = value;
            }
        }
        #endregion Member

        /// <summary>初期化</summary>
        /// <param name="idName">子ID</param>
        public UserDataTemplate(string idName)
        {
            // New instances start editable and error-free, which CellBackGroudColorDefinition maps
            // to the white and black normal colours.
            m_idName = idName;          //一下アイテム名
            m_canEdit = true;           //編集可能にする
            m_isError = false;          //エラーは発生なしにする
        }
    }

    /// <summary>コントロールの最新テキストレンダラを使用しないように修正　</summary>
    public class IntelliTextRenderCtrl
    {
        #region Public Method

        /// <summary>
        /// 階層内テキストレンダラ修正
        /// </summary>
        /// <param name="ctrls">変更対象フォーム配下のコントロールを格納した、コントロールコレクション</param>
        public static void ChgTextRender(System.Windows.Forms.Control.ControlCollection ctrls)
        {
            // A null collection ends the walk. Control.Controls is never null, so the recursion
            // ends at controls that have no children. Setting UseCompatibleTextRendering to false
            // makes these controls draw text with GDI TextRenderer instead of GDI+.
            if (ctrls == null)
            {
                return;
            }

            // 配下に存在するコントロールを取得
            foreach (System.Windows.Forms.Control ctrl in ctrls)
            {
                // 各コントロールについて互換性を false に設定

                if (ctrl is Label)
                {
                    ((Label)ctrl).UseCompatibleTextRendering = false;
                }

                // Each type test is a separate if with is, so derived types match as well, for
                // example GridTemplate under the C1FlexGrid test. CheckBox and RadioButton derive
                // from ButtonBase rather than Button, so they need their own checks.
                if (ctrl is Button)
                {
                    ((Button)ctrl).UseCompatibleTextRendering = false;
                }

                if (ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).UseCompatibleTextRendering = false;
                }

                if (ctrl is RadioButton)
                {
                    ((RadioButton)ctrl).UseCompatibleTextRendering = false;
                }

                if (ctrl is GroupBox)
                {
                    ((GroupBox) ctrl).UseCompatibleTextRendering = false;
                }

                // After the type checks, every control, matched or not, is descended into, so
                // controls nested inside panels or group boxes are reached as well.
                if (ctrl is C1FlexGrid)
                {
                    ((C1FlexGrid)ctrl).UseCompatibleTextRendering = false;
                }

                //////////////////////////////////////////////////////////////
                // 配下にコントロールを保有している場合、再帰的に処理を実施
                //////////////////////////////////////////////////////////////
                ChgTextRender(ctrl.Controls);
            }
        }

        #endregion Public Method
    }
}
