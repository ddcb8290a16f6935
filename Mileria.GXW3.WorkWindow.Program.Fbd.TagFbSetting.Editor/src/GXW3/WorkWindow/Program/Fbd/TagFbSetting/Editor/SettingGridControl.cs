/*
 * Hosts a 1001-row by 11-column editing grid, built on BaseGridControl and C1FlexGrid, and turns
 * its key, mouse, edit and selection events into its own events for a host to handle. The host
 * calls Initialize first, because that is where the layout, styles and event wiring are set up.
 * Two fields link separate handlers. KeyDown sets m_spaceKeyTagFbTypeDlgOpen and SetupEditor
 * consumes it, while SetupEditor saves m_startEditText and AfterEdit compares and clears it.
 * MaxTagFB decides which rows get an address, stay editable and may open the type dialog. Cell
 * values go in and out as a SettingGridAccessModelList of SettingGridAccessModel entries, each
 * carrying a status object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Standard.Managed.Globalization;
using C1.Win.C1FlexGrid.Util;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// TAGFB設定グリッドコントロールクラス
    /// </summary>
    public class SettingGridControl : BaseGridControl, ISettingGridControlEvent
    {
        #region 内部プロパティ

        /// <summary>
        /// TagFB の最大数
        /// </summary>
        internal int MaxTagFB { get; set; }

        /// <summary>
        /// バンクの先頭アドレス
        /// </summary>
        internal int HeadPointFileRegisterZR { get; set; }

        #endregion 内部プロパティ

        #region 私有変数

        /// <summary>
        /// [スペース]キー押下時のＴＡＧＦＢ型選択ダイアログ表示フラグ
        /// </summary>
        private bool m_spaceKeyTagFbTypeDlgOpen = false;

        /// <summary> 編集開始時のセルのテキスト </summary>
        private string m_startEditText = string.Empty;

        /// <summary>
        /// 編集中に表示するダミーのコンテキストメニュー
        /// </summary>
        private ContextMenuStrip dummyContextMenuStrip;

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private IContainer components;

        #endregion

        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        public SettingGridControl()
        {
            // InitializeComponent only creates the component container. Grid layout, styles and
            // handler wiring are done in Initialize, which the owner must call before the grid is
            // used.
            InitializeComponent();
        }

        #endregion

        #region ISettingGridControlEvent メンバ

        /// <summary>
        /// グリッド自身からの編集状態変更イベント
        /// </summary>
        public event EventHandler<EditStateChangeEventArgs> EventEditStateChange;

        /// <summary>
        /// グリッド自身からの選択状態変更イベント
        /// </summary>
        public event EventHandler<SelectRangeChangeEventArgs> EventSelectRangeChange;

        /// <summary>
        /// グリッド自身からの右クリックイベントハンドラ
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> EventShowContextMenu;

        /// <summary>
        /// グリッド自身からのDelete押下イベントハンドラ
        /// </summary>
        public event EventHandler EventEditDelete;

        /// <summary>
        /// Raised from SelChange inside a BeginUpdate/EndUpdate pair, with empty arguments,
        /// whenever the current cell changes.
        /// </summary>
        public event EventHandler EventChangeFocus;

        /// <summary>
        /// Raised only when an edit really changes the cell text. The sender is this grid and the
        /// argument is the grid's RowColEventArgs for the edited cell, passed as EventArgs.
        /// </summary>
        public event EventHandler EventAfterEdit;

        /// <summary>
        /// Relayed from AfterResizeColumn with EventArgs.Empty, so subscribers get no column index
        /// and must read the widths themselves.
        /// </summary>
        public event EventHandler EventAfterResizeColumn;

        /// <summary>
        /// グリッド自身のマウスのTAGFB型選択欄のセルクリックイベント
        /// または[スペース]キー押下によるＴＡＧＦＢ型選択ダイアログ表示イベントハンドラ
        /// </summary>
        public event EventHandler EventShowTypeSelectDialog;

        #endregion

        #region 設定グリッドコントロールイベントハンドラ

        /// <summary>
        /// キーが押された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is compared here rather than KeyCode, so only an unmodified Delete matches;
            // Shift+Delete or Ctrl+Delete fall through to the later branches.
            if (Keys.Delete == e.KeyData)
            {
                // The key is marked handled before the event is raised, so the grid's default
                // Delete processing is suppressed even when no one subscribes.
                e.Handled = true;

                if (null != this.EventEditDelete)
                {
                    this.EventEditDelete(this, EventArgs.Empty);
                }
            }

            # region アプリケーションキー,F10キー押下

            else if ((Keys.F10 == e.KeyCode) && ((int)Keys.Shift == ((int)e.Modifiers & (int)Keys.Shift)) ||
                Keys.Apps == e.KeyCode)
            {
                // The condition groups as (Shift+F10) or Apps, and the Apps key matches with any
                // modifiers. The menu position comes from the mouse cursor, not from the selected
                // cell.
                Point p1 = Cursor.Position;
                // Converting to client coordinates and back to screen coordinates gives back the
                // same point, so sent.Point equals Cursor.Position.
                Point p2 = this.PointToClient(p1);

                ContextMenuEventArgs sent = new ContextMenuEventArgs();
                sent.Point = this.PointToScreen(new Point(p2.X, p2.Y));

                if (null != this.EventShowContextMenu)
                {
                    this.EventShowContextMenu(this, sent);
                }
            }

            # endregion

            else if (Keys.Home == (Keys)e.KeyCode && (int)Keys.Control == ((int)e.Modifiers & (int)Keys.Control))
            {
                // Ctrl+Home selects row 1, column 1, the first data cell. This skips header row 0
                // and the row-number column 0.
                this.Select(1, 1);
                e.Handled = true;
            }

            else if (Keys.End == (Keys)e.KeyCode && (int)Keys.Control == ((int)e.Modifiers & (int)Keys.Control))
            {
                // Ctrl+End goes to column 8 of the last row with text in column 1, 2 or 8. When
                // GetDataBottomRow finds no such row it returns 0, and row 1 is used so the header
                // row is never selected. For example, with data in rows 3 and 17 the selection
                // becomes (17, 8).
                int bottomRow = GetDataBottomRow();
                this.Select((0 == bottomRow) ? 1 : bottomRow, 8);
                e.Handled = true;
            }

            # region [スペース]キー押下

            else if (Keys.Space == e.KeyData)
            {
                // Space on a row rejected by SettingGridChecker.CheckValidRow does nothing, and
                // e.Handled is left false. Because KeyData is compared, Shift+Space and similar
                // combinations never reach this branch.
                if (false == SettingGridChecker.CheckValidRow(this, this.Row))
                {
                    return;
                }

                // Columns 1 and 8 open a text editor, and column 2 goes through the type dialog
                // instead. Space in any other column has no effect here.
                if (1 == this.Col || 8 == this.Col)
                {
                    this.StartEditing();
                }
                else if (2 == this.Col)
                {
                    // The flag is read in SettingGridControl_SetupEditor: if an editor is set up
                    // after this key press, that handler closes it and clears the flag. The flag
                    // is set even when no one listens to EventShowTypeSelectDialog.
                    this.m_spaceKeyTagFbTypeDlgOpen = true;

                    if (null != this.EventShowTypeSelectDialog)
                    {
                        this.EventShowTypeSelectDialog(this, EventArgs.Empty);
                    }
                }
            }

            # endregion
        }

        /// <summary>
        /// キー入力時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Initialize sets KeyActionEnter to None, so this handler supplies the Enter movement.
            // Enter moves one column right, and from column 8 it wraps to column 1 of the next
            // row. For example, (5, 3) goes to (5, 4) and (5, 8) goes to (6, 1).
            if ('\r' == e.KeyChar)
            {
                e.Handled = true;

                try
                {
                    // Redraw is suspended during the Row/Col change, and finally guarantees
                    // EndUpdate runs even if the move throws.
                    this.BeginUpdate();

                    if (8 == this.Col)
                    {
                        // In row 1000, the last data row, Enter in column 8 leaves the current
                        // cell where it is.
                        if (1000 > this.Row)
                        {
                            this.Col = 1;
                            // Col is set before Row, so the cell briefly becomes column 1 of the
                            // old row before moving down.
                            this.Row++;
                        }
                    }
                    else
                    {
                        this.Col++;
                    }
                }
                finally
                {
                    this.EndUpdate();
                }
            }
        }

        /// <summary>
        /// カレントセルが変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Handlers of EventChangeFocus run while updates are suspended, so any redrawing
                // they cause is batched until EndUpdate.
                this.BeginUpdate();

                if (null != this.EventChangeFocus)
                {
                    this.EventChangeFocus(this, EventArgs.Empty);
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// セルにマウスダウンした時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // The hit test runs before the grid processes the press. Only a press on a cell's edit
            // button acts here; ShowButtons is WhenEditing, so these buttons appear only while a
            // cell is being edited.
            HitTestInfo hitTest = this.HitTest(e.X, e.Y);

            # region マウスのTAGFB型選択欄のボタンクリック

            if (HitTestTypeEnum.EditButton == hitTest.Type)
            {
                // Only the left button opens the dialog; a right press on the button does nothing
                // here.
                if (MouseButtons.Left != e.Button)
                {
                    return;
                }

                // Rows up to and including MaxTagFB may open the dialog. With the default of 100,
                // row 100 opens it and row 101 returns.
                if (this.MaxTagFB < hitTest.Row)
                {
                    // 最大TAGFB以上のセルはダイアログを開かない
                    return;
                }

                // The hit row and column are passed on, not the current cell, because the press
                // may be on another cell's button.
                this.ShowTypeSelectDialog(hitTest.Row, hitTest.Column);
            }

            # endregion
        }

        /// <summary>
        /// マウスのボタンが押されていた状態から上げられた時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens when the right button is released, at the release point converted to
            // screen coordinates.
            if (MouseButtons.Right == e.Button)
            {
                ContextMenuEventArgs sent = new ContextMenuEventArgs();
                sent.Point = this.PointToScreen(new Point(e.X, e.Y));

                if (null != this.EventShowContextMenu)
                {
                    // This runs only when someone subscribes. If the grid is not focused,
                    // SelectionMouseGridCell moves the selection under the mouse first; a false
                    // result, for a press beside the cells of a data row, suppresses the menu.
                    if (false == this.SelectionMouseGridCell(this.MouseRow, this.MouseCol))
                    {
                        return;
                    }

                    this.EventShowContextMenu(this, sent);
                }
            }
        }

        # region セルエディット関連イベント

        /// <summary>
        /// セル書き込み準備に行う前に発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter inside the editor is swallowed, and the edit-key handling stops here.
            if (e.Alt && Keys.Return == (Keys)e.KeyCode)
            {
                e.Handled = true;
                return;
            }

            # region TAGFB型選択欄でEnterキー押下時(参考欄2板に移動する)

            // Enter while editing column 2 jumps to column 8 of the same row, passing over the
            // read-only columns 3–7. e.Handled is not set, so the grid's own Enter processing
            // still runs.
            if (2 == e.Col && Keys.Return == (Keys)e.KeyCode)
            {
                this.Select(e.Row, 8);
                return;
            }

            # endregion
        }

        /// <summary>
        /// セミオートエディット作成時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_SetupEditor(object sender, RowColEventArgs e)
        {
            # region TAGFB型選択欄でスペースキー押下時(TAGFB型選択ダイアログを表示する)

            // The flag comes from Space pressed on column 2 in SettingGridControl_KeyDown.
            // Clearing it before returning means only the editor setup that follows that key press
            // is cancelled.
            if (this.m_spaceKeyTagFbTypeDlgOpen)
            {
                // スペースキー押下によるTAGFB型選択ダイアログ表示          
                this.m_spaceKeyTagFbTypeDlgOpen = false;
                this.FinishEditing(true); // 編集テキストを消す
                return;
            }

            # endregion

            // An editor that is not a TextBox returns here. m_startEditText then keeps its earlier
            // value, which is normally empty after AfterEdit's reset, and EventEditStateChange is
            // not raised.
            TextBox edit = this.Editor as TextBox;

            if (null == edit)
            {
                return;
            }

            // The starting text is saved so SettingGridControl_AfterEdit can ignore edits that
            // leave the text unchanged.
            this.m_startEditText = edit.Text;

            // 編集中はコンテキストメニューを表示しない
            this.Editor.ContextMenuStrip = this.dummyContextMenuStrip;

            // The limits are 253 for column 1, 256 for column 2 and 1024 for column 8. Any other
            // column returns 0, which leaves the editor's MaxLength as it is.
            int gridMaxLength = GetGridColumnMaxLength(e.Col);
            if (0 < gridMaxLength)
            {
                edit.MaxLength = gridMaxLength;
            }

            // Tells the host that the grid has entered edit mode; SettingGridControl_LeaveEdit
            // later reports SelectState.
            if (null != this.EventEditStateChange)
            {
                this.EventEditStateChange(this, new EditStateChangeEventArgs(EditStateChangeEventArgs.UpdatedState.EditState));
            }
        }

        /// <summary>
        /// データ編集後のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // When the committed text equals the saved starting text, nothing else happens,
                // not even EventAfterEdit. The finally block still empties m_startEditText. If
                // SetupEditor did not save a value, the start text is empty, so only a non-empty
                // result counts as a change.
                if (this.m_startEditText.Equals(this.GetCellText(e.Row, e.Col)))
                {
                    return;
                }

                // Only the editable columns 1, 2 and 8 are restyled. This puts back the white
                // ResetStyle over whatever style the cell had, such as the red CheckResultStyle.
                if (1 == e.Col || 2 == e.Col || 8 == e.Col)
                {
                    this.ResetCellColor(e.Row, e.Col);
                }

                // [名称][型][参考欄2板]の入力がなくなったとき、Apply Name列、Ref Apply Name列をクリア
                this.ClearGridApplyName(e.Row);

                // EventAfterEdit is raised after the apply-name columns may have been cleared, so
                // subscribers already see columns 9 and 10 in their final state.
                if (null != this.EventAfterEdit)
                {
                    this.EventAfterEdit(this, e);
                }
            }
            finally
            {
                // Emptying the field in finally also covers the early return and any exception
                // from a subscriber, so the next edit starts from a clean value.
                this.m_startEditText = String.Empty;
            }
        }

        /// <summary>
        /// 列の幅が変更された後のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時に渡される情報</param>
        private void SettingGridControl_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            // Raised for every column resize; only column 0 is blocked from resizing, by
            // Initialize.
            if (null != this.EventAfterResizeColumn)
            {
                this.EventAfterResizeColumn(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// エディットから離れた時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="args">イベント発生時に渡される情報</param>
        private void SettingGridControl_LeaveEdit(object sender, RowColEventArgs args)
        {
            // Pairs with the EditState notice raised in SettingGridControl_SetupEditor, so the
            // host can track when editing ends.
            if (null != this.EventEditStateChange)
            {
                this.EventEditStateChange(this, new EditStateChangeEventArgs(EditStateChangeEventArgs.UpdatedState.SelectState));
            }
        }

        /// <summary>
        /// 選択情報が変更される前のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="args">イベント発生時に渡される情報</param>
        private void SettingGridControl_BeforeSelChange(object sender, RangeEventArgs args)
        {
            // Row is still the old current row at this point, so this resets that row's number
            // cell to the regular font. Row 0 or a negative value is skipped so the header row is
            // never restyled.
            if (0 >= this.Row)
            {
                return;
            }

            // 列見出しフォントをチェンジ
            this.SetGridCellStyle(this.Row, 0, "FontDefaultStyle");
        }

        /// <summary>
        /// 選択情報が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="args">イベント発生時に渡される情報</param>
        private void SettingGridControl_AfterSelChange(object sender, RangeEventArgs args)
        {
            // 列見出しフォントをチェンジ
            if (0 < this.Row)
            {
                // Row is now the new current row, and its number cell in column 0 gets bold
                // italic. Together with SettingGridControl_BeforeSelChange, this makes the
                // highlight follow the current row.
                this.SetGridCellStyle(this.Row, 0, "FontSelectStyle");
            }

            // セルの選択状態変更イベント
            if (null == this.EventSelectRangeChange)
            {
                return;
            }

            // A range ending at column 10, the last column, counts as a row selection, as made by
            // SelectionMouseGridCell for a row-number click. The event fires only on transitions:
            // moving into such a range sends SelectRow, moving out sends SelectCell, and staying
            // on the same side sends nothing. For example, moving from cell (3, 2) to (3, 1)–(3,
            // 10) sends SelectRow, and then moving to (4, 1)–(4, 10) sends nothing.
            if (10 == args.NewRange.RightCol)
            {
                if (10 != args.OldRange.RightCol)
                {
                    this.EventSelectRangeChange(this, new SelectRangeChangeEventArgs(SelectRangeChangeEventArgs.UpdatedSelectRange.SelectRow));
                }
            }
            else
            {
                if (10 == args.OldRange.RightCol)
                {
                    this.EventSelectRangeChange(this, new SelectRangeChangeEventArgs(SelectRangeChangeEventArgs.UpdatedSelectRange.SelectCell));
                }
            }
        }

        /// <summary>
        ///  編集完了時にテキストを編集コントロールから、保存しようとしている値に変換した後のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="args">イベント発生時に渡される情報</param>
        private void SettingGridControl_ValidateEdit(object sender, ValidateEditEventArgs args)
        {
            // ValidateEdit runs before the value is stored, so trimming the editor text here means
            // the trimmed text is what the cell keeps. Non-TextBox editors are not trimmed.
            TextBox edit = this.Editor as TextBox;

            if (null == edit)
            {
                return;
            }

            // 文字列の先頭、後尾の空白文字を除去
            edit.Text = TagFbControlUtilities.TrimControlData(edit.Text);
        }

        # endregion

        # region ダイアログ表示

        /// <summary>
        /// 型選択ダイアログを表示する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        private void ShowTypeSelectDialog(int row, int col)
        {
            // An open TextBox editor is committed through the base class's FinishEditing before
            // the dialog is requested.
            TextBox edit = this.Editor as TextBox;
            if (null != edit)
            {
                base.FinishEditing();
            }

            // The clicked cell becomes the selection just before the event, so handlers see it as
            // the current cell. With no subscriber, neither the selection nor anything else
            // changes.
            if (null != this.EventShowTypeSelectDialog)
            {
                this.SelectionGridCell(row, col);
                this.EventShowTypeSelectDialog(this, EventArgs.Empty);
            }
        }

        #endregion

        #endregion 設定グリッドコントロールイベントハンドラ

        #region 内部関数

        #region 初期化関連

        /// <summary>
        /// 設定グリッド状態の初期化
        /// </summary>
        internal override void Initialize()
        {
            // base.Initialize runs first, and the property setup and handler wiring are bracketed
            // by BeginInit/EndInit. Any exception stops setup at the step that threw, and the
            // empty catch gives the caller no report.
            try
            {
                base.Initialize();

                this.BeginInit();

                this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                this.ColumnInfo = "10,1,0,0,0,90,Columns:";
                this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                this.Location = new Point(0, 30);
                this.Name = "SettingGridControl";
                // 1001 rows means header row 0 plus data rows 1 to 1000. Every loop in this class
                // is bounded by that range.
                this.Rows.Count = 1001;
                this.Rows.DefaultSize = 18;
                this.Size = new Size(1000, 300);
                this.TabIndex = 1;
                this.KeyDown += this.SettingGridControl_KeyDown;
                this.KeyPress += this.SettingGridControl_KeyPress;
                this.SelChange += this.SettingGridControl_SelChange;
                this.KeyDownEdit += this.SettingGridControl_KeyDownEdit;
                this.SetupEditor += this.SettingGridControl_SetupEditor;
                this.BeforeMouseDown += this.SettingGridControl_BeforeMouseDown;
                this.MouseUp += this.SettingGridControl_MouseUp;
                this.AfterEdit += this.SettingGridControl_AfterEdit;
                this.AfterResizeColumn += this.SettingGridControl_AfterResizeColumn;
                this.LeaveEdit += this.SettingGridControl_LeaveEdit;
                this.BeforeSelChange += this.SettingGridControl_BeforeSelChange;
                this.AfterSelChange += this.SettingGridControl_AfterSelChange;
                this.ValidateEdit += this.SettingGridControl_ValidateEdit;

                this.EndInit();

                this.SelectionMode = SelectionModeEnum.Default;

                // The eleven columns are row numbers in 0, data in 1 to 8, and the apply-name pair
                // in 9 and 10, which are hidden further down.
                this.Cols.Count = 11;
                this.ShowButtons = ShowButtonsEnum.WhenEditing;
                this.AllowSorting = AllowSortingEnum.None;
                this.AllowResizing = AllowResizingEnum.Columns;
                // Columns can be resized except column 0, which holds the row numbers.
                this.Cols[0].AllowResizing = false;    // 行NO列は幅変更禁止

                this.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.UseNumericEditor;

                # region ヘッダ名称

                // Header texts for columns 0 to 8 come from string resources. Columns 9 and 10 use
                // fixed text because they are hidden.
                this[0, 0] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_NUM);
                this[0, 1] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_NAME);
                this[0, 2] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_TYPE);
                this[0, 3] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_DEFAULT);
                this[0, 4] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_UPDATEDATE);
                this[0, 5] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_COMMENT);
                this[0, 6] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_USAGE);
                this[0, 7] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_ADDRESS);
                this[0, 8] = Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_COM03);
                this[0, 9] = "Apply Name";
                this[0, 10] = "Refer Apply Name";

                this.Cols[0].Width = 40;
                this.Cols[1].Width = 160;
                this.Cols[2].Width = 160;
                this.Cols[3].Width = 80;
                this.Cols[4].Width = 130;
                this.Cols[5].Width = 120;
                this.Cols[6].Width = 200;
                this.Cols[7].Width = 100;
                this.Cols[8].Width = 200;
                this.Cols[9].Width = 40;
                this.Cols[10].Width = 40;
                this.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
                this.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[2].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[3].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[4].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[6].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[7].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[8].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[9].TextAlign = TextAlignEnum.LeftCenter;
                this.Cols[10].TextAlign = TextAlignEnum.LeftCenter;

                // Columns 3 to 7 are read-only and use the gray DefaultStyle. UpdateInputColorCols
                // skips them through IsColAllowEditing, so their gray is never replaced.
                this.Cols[3].AllowEditing = false;
                this.Cols[4].AllowEditing = false;
                this.Cols[5].AllowEditing = false;
                this.Cols[6].AllowEditing = false;
                this.Cols[7].AllowEditing = false;

                this.Cols[9].Visible = false;
                this.Cols[10].Visible = false;

                // The resource list gets a leading "|". In C1FlexGrid this makes the column 2
                // combo editable, so a type can be typed as well as picked.
                this.Cols[2].ComboList = "|" + Singleton<TagFbStringResource>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FLGRW_TEXT_TYPES);

                # endregion ヘッダ名称

                # region グリッドスタイル

                // Styles are looked up by name. ResetStyle is white for editable cells, NoInputRow
                // is gray for rows past MaxTagFB, CheckResultStyle is red, and the two Font styles
                // highlight the current row's number.
                this.Styles.Add("DefaultStyle");
                this.Styles["DefaultStyle"].BackColor = Color.LightGray;
                this.Styles["DefaultStyle"].TextAlign = TextAlignEnum.LeftCenter;

                this.Cols[3].Style = this.Styles["DefaultStyle"];
                this.Cols[4].Style = this.Styles["DefaultStyle"];
                this.Cols[5].Style = this.Styles["DefaultStyle"];
                this.Cols[6].Style = this.Styles["DefaultStyle"];
                this.Cols[7].Style = this.Styles["DefaultStyle"];

                this.FocusRect = FocusRectEnum.Heavy;

                this.Styles.Add("FontDefaultStyle");
                this.Styles["FontDefaultStyle"].Font = new Font(Control.DefaultFont, FontStyle.Regular);

                this.Styles.Add("FontSelectStyle");
                this.Styles["FontSelectStyle"].Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
                
                this.Styles.Add("ResetStyle");
                this.Styles["ResetStyle"].BackColor = Color.White;
                this.Styles["ResetStyle"].TextAlign = TextAlignEnum.LeftCenter;

                this.Styles.Add("CheckResultStyle");
                this.Styles["CheckResultStyle"].BackColor = Color.Red;
                this.Styles["CheckResultStyle"].TextAlign = TextAlignEnum.LeftCenter;
                
                this.Styles.Add("NoInputRow");
                this.Styles["NoInputRow"].BackColor = Color.LightGray;
                this.Styles["NoInputRow"].TextAlign = TextAlignEnum.LeftCenter;

                # endregion グリッドスタイル

                this.AllowDragging = AllowDraggingEnum.None;
                // Enter's built-in action is turned off and SettingGridControl_KeyPress handles
                // the movement instead; Tab moves across the columns.
                this.KeyActionEnter = KeyActionEnum.None;
                this.KeyActionTab = KeyActionEnum.MoveAcross;

                // The defaults are 100 editable rows and a bank head of 0. Initialize does not
                // call UpdateAddressAllocationColumns or UpdateColorAndInputRows, so the address
                // column and row colors match these values only after the owner calls them.
                this.MaxTagFB = 100;
                this.HeadPointFileRegisterZR = 0;

                // All data text is cleared first, and then column 0 is numbered 1 to 1000.
                this.InitializeGridData();
                this.UpdateRowNoColumn();
                // This itemless menu is the one SettingGridControl_SetupEditor puts on each
                // TextBox editor.
                this.dummyContextMenuStrip = new ContextMenuStrip();
                this.dummyContextMenuStrip.Name = "dummyContextMenuStrip";
                this.dummyContextMenuStrip.Size = new Size(153, 92);
                this.dummyContextMenuStrip.ResumeLayout(false);

                // Row 1's number is highlighted directly, because no selection-change event has
                // run yet to do it.
                this.SetGridCellStyle(1, 0, "FontSelectStyle");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 設定グリッドデータの初期化
        /// </summary>
        internal void InitializeGridData()
        {
            // グリッドを初期化する
            for (int count = 1; 1000 >= count; count++)
            {
                // Columns 1 to 10 of rows 1 to 1000 are blanked, including the hidden apply-name
                // columns. The row numbers in column 0 are left to UpdateRowNoColumn.
                for (int item = 1; 10 >= item; item++)
                {
                    this.SetCellText(count, item, string.Empty);
                }
            }
        }

        /// <summary>
        /// 行NO列の更新
        /// </summary>
        internal void UpdateRowNoColumn()
        {
            // 行を採番する
            for (int count = 1; 1000 >= count; count++)
            {
                // The number written equals the grid row index. After InsertGridLine or
                // RemoveGridLine shift rows, the numbers no longer match their rows until this
                // runs again.
                this.SetCellText(count, 0, count.ToString());
            }
        }

        /// <summary>
        /// アドレス割付列の更新
        /// </summary>
        internal void UpdateAddressAllocationColumns()
        {
            // アドレス割付列を設定する
            for (int count = 1; 1000 >= count; count++)
            {
                // Every row's address cell is blanked first, so rows past MaxTagFB end up empty.
                // Rows 1 to MaxTagFB get "ZR" followed by TagFbUtilities.GetAddressAllocation of
                // the bank head and the row number.
                this.SetCellText(count, 7, string.Empty);
                if (MaxTagFB >= count)
                {
                    this.SetCellText(count, 7, "ZR" + TagFbUtilities.GetAddressAllocation(this.HeadPointFileRegisterZR, (uint)count).ToString());
                }
            }
        }

        /// <summary>
        /// 色と入力可能な行(セル)の更新
        /// </summary>
        internal void UpdateColorAndInputRows()
        {
            // 色と入力可能な行を設定する(色を変更しないのは、リセットスタイルを要求されたときにリセットスタイルを行うため)
            for (int count = 1; 1000 >= count; count++)
            {
                // 入力可能行に設定
                this.SetRowEditing(count, true);

                // 入力可能な列に入力可能色を設定
                this.UpdateInputColorCols(count, true);
            }

            // 入力不可の行と列に入力不可色を設定
            for (int count = this.MaxTagFB + 1; 1000 >= count; count++)
            {
                // 入力不可行に設定
                this.SetRowEditing(count, false);

                // 入力不可セル設定
                this.UpdateInputColorCols(count, false);
            }
        }

        /// <summary>
        /// 入力列の更新
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="inputColor">入力可能なセルの色変更</param>
        internal void UpdateInputColorCols(int row, bool inputColor)
        {
            // Only columns 1 to 8 are visited, and read-only columns are skipped. With
            // Initialize's settings this restyles just columns 1, 2 and 8, using white for input
            // rows and gray for blocked ones.
            for (int count = 1; 8 >= count; count++)
            {
                if (false == this.IsColAllowEditing(count))
                {
                    continue;
                }

                this.SetGridCellStyle(row, count, inputColor ? "ResetStyle" : "NoInputRow");
            }
        }

        /// <summary>
        /// チェック結果が有効の行の色をリセット
        /// </summary>
        internal void ResetColorValidRows()
        {
            // Only rows 1 to MaxTagFB go back to ResetStyle. Rows beyond it keep whatever style
            // they had, such as NoInputRow.
            for (int count = 1; this.MaxTagFB >= count; count++)
            {
                // 入力可能な列に入力リセット色を設定
                this.UpdateInputColorCols(count, true);
            }
        }

        # endregion 初期化関連

        # region リサイズ

        /// <summary>
        /// コントロールをリサイズする
        /// </summary>
        /// <param name="width">コントロールの幅</param>
        /// <param name="height">コントロールの高さ</param>
        internal void ResizeControl(int width, int height)
        {
            // The height is reduced by 30, and a height of 30 or less becomes 0 so the size is
            // never negative. For example, 330 gives 300 and 20 gives 0.
            this.Size = new Size(width, (30 < height) ? height - 30 : 0);
        }

        # endregion リサイズ

        # region グリッド列幅

        /// <summary>
        /// 設定グリッドの列幅変更
        /// </summary>
        /// <param name="col">対象列</param>
        /// <param name="width">列の幅</param>
        internal void SetGridColumnWidth(int col, int width)
        {
            this.Cols[col].Width = width;
        }

        /// <summary>
        /// リセットのスタイルを適用
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="col">対象列</param>
        internal void ResetCellColor(int row, int col)
        {
            // The white ResetStyle replaces any earlier style on that single cell, such as
            // CheckResultStyle.
            this.SetGridCellStyle(row, col, "ResetStyle");
        }

        # endregion グリッド列幅

        # region グリッド行の編集

        /// <summary>
        /// グリッド行を挿入する
        /// </summary>
        /// <param name="topRow">対象行</param>
        /// <param name="count">挿入する行数</param>
        /// <param name="beforeLine">true:選択された行の上へ挿入 false:選択された行の下へ挿入</param>
        internal void InsertGridLine(int topRow, int count, bool beforeLine = true)
        {
            // With beforeLine false, the rows go below topRow. For example, topRow 5 and count 2
            // insert new rows 5 and 6 when true, and rows 6 and 7 when false. The row count grows
            // by count.
            this.Rows.InsertRange((beforeLine) ? topRow : topRow + 1, count);
        }

        /// <summary>
        /// グリッド行を削除する
        /// </summary>
        /// <param name="topRow">対象行</param>
        /// <param name="count">削除する行数</param>
        internal void RemoveGridLine(int topRow, int count)
        {
            // Removes count rows starting at topRow, including topRow itself, and the rows below
            // move up.
            this.Rows.RemoveRange(topRow, count);
        }

        # endregion グリッド行の編集

        # region グリッド表示及びアクセス

        /// <summary>
        /// マウスダウンの直前のセルを選択状態にする
        /// アクティブでないコントロールのマウス操作でセルを選択状態にするかを判断を行う
        /// </summary>
        /// <param name="mouseRow">マウスダウン時の行</param>
        /// <param name="mouseCol">マウスダウン時の列</param>
        /// <returns>true:成功/false:失敗</returns>
        internal bool SelectionMouseGridCell(int mouseRow, int mouseCol)
        {
            // A focused grid returns true without changing the selection.
            if (this.Focused)
            {
                return true;
            }

            // A negative row or column means the press was not on a cell. If the row is 0 or more,
            // the result is false, which makes SettingGridControl_MouseUp suppress the menu. If
            // the row is negative, the result is true with no focus or selection change. For
            // example, (3, −1) gives false and (−1, 2) gives true.
            if (0 > mouseRow || 0 > mouseCol)
            {
                if (0 <= mouseRow)
                {
                    // セル外マウスダウン
                    return false;
                }

                return true;
            }

            // Focus is taken before selecting, so the selection events run on a focused grid.
            this.Focus();

            // Row 0 is the header row. A click on a data row's number selects columns 1 to 10 of
            // that row, which SettingGridControl_AfterSelChange reports as a row selection because
            // the range ends at column 10.
            if (0 < mouseRow)
            {
                // グリッド内選択
                if (mouseCol == 0)
                {
                    // 左端の行番の列はダウンしても、除く
                    this.SelectionGridCell(mouseRow, 1, mouseRow, 10);
                }
                else
                {
                    // 単独セルを選択する 
                    this.SelectionGridCell(mouseRow, mouseCol);
                }
            }
            else
            {
                // ヘッダ選択
                if (mouseCol == 0)
                {
                    // コーナーをクリック
                    this.SelectionGridCell(1, 1, 1000, 8);
                }
                else
                {
                    // A header click selects that column for rows 1 to 1000. The corner (0, 0)
                    // selects rows 1 to 1000 across columns 1 to 8 only, so it counts as a cell
                    // selection rather than a row selection.
                    this.SelectionGridCell(1, mouseCol, 1000, mouseCol);
                }
            }

            return true;
        }

        /// <summary>
        /// Apply Name列を移動する
        /// </summary>
        /// <param name="topRow">対象行の先頭</param>
        /// <param name="bottomRow">対象行の最終行</param>
        /// <param name="sourceTagFbApplyName">TagFB Apply Name列</param>
        /// <param name="destinationTagFbRefApplyName">TagFB Ref Apply Name列</param>
        internal void MoveGridApplyName(int topRow, int bottomRow, int sourceTagFbApplyName, int destinationTagFbRefApplyName)
        {
            // Copies the source column's text into the destination column for each visible row in
            // the range, and leaves the source unchanged. Rows hidden by the filter keep their old
            // destination text.
            for (int count = topRow; count <= bottomRow; count++)
            {
                if (false == this.IsRowVisible(count))
                {
                    continue;
                }

                // 移動先に設定
                this.SetCellText(count, destinationTagFbRefApplyName, this.GetCellText(count, sourceTagFbApplyName));
            }
        }

        /// <summary>
        /// Apply Name列をクリアする
        /// </summary>
        /// <param name="topRow">対象行の先頭</param>
        /// <param name="bottomRow">対象行の最終行</param>
        /// <param name="colApplyName">対象列</param>
        internal void ClerGridApplyName(int topRow, int bottomRow, int colApplyName)
        {
            // Only visible rows are blanked, so a filtered-out row keeps its text in colApplyName.
            for (int count = topRow; count <= bottomRow; count++)
            {
                if (false == this.IsRowVisible(count))
                {
                    continue;
                }

                // 表示文字列初期化
                this.SetCellText(count, colApplyName, "");
            }
        }

        /// <summary>
        /// Apply Name列を表示する
        /// </summary>
        /// <param name="topRow">対象行の先頭</param>
        /// <param name="bottomRow">対象行の最終行</param>
        /// <param name="colApplyName">対象列</param>
        /// <param name="gridAccessModelList">設定グリッドデータ保持クラスリスト</param>
        internal void SetGridApplyName(int topRow, int bottomRow, int colApplyName, SettingGridAccessModelList gridAccessModelList)
        {
            // For each visible row, the whole list is scanned for entries with that row and
            // colApplyName, so the cost is rows times list size. Entries for other columns or
            // hidden rows are ignored.
            for (int count = topRow; count <= bottomRow; count++)
            {
                if (false == this.IsRowVisible(count))
                {
                    continue;
                }

                // 表示文字列を設定
                foreach (SettingGridAccessModel data in gridAccessModelList)
                {
                    if (count != data.Row || colApplyName != data.Col)
                    {
                        continue;
                    }

                    // The length limit for columns 9 and 10 is 0, which GetGridColumnMaxLength
                    // uses to mean no limit.
                    this.SetCellText(data.Row, data.Col, data.Value, GetGridColumnMaxLength(data.Col));
                }
            }
        }

        /// <summary>
        /// 列の最大文字編集可能サイズを取得する
        /// </summary>
        /// <param name="col">対象列</param>
        /// <returns>0より大きい場合は、サイズ制限あり/0はサイズ制限なし</returns>
        internal int GetGridColumnMaxLength(int col)
        {
            // サイズ制限はなし
            int maxSize = 0;

            // 名称(253文字)、型(256文字)、参考欄２板(1024文字)
            switch (col)
            {
                case 1:
                    maxSize = 253;
                    break;
                case 2:
                    maxSize = 256;
                    break;
                case 8:
                    maxSize = 1024;
                    break;
                default:
                    break;
            }

            // Callers treat 0 as no limit: SettingGridControl_SetupEditor then leaves the editor's
            // MaxLength unchanged.
            return maxSize;
        }

        /// <summary>
        /// Apply Name列をクリアする
        /// </summary>
        /// <param name="row">対象行</param>
        internal void ClearGridApplyName(int row)
        {
            // 名称,型,参考欄2板情報がなくなるとき場合は、APPLY NAMEをクリア
            if (String.IsNullOrEmpty(this.GetCellText(row, 1)) &&
                String.IsNullOrEmpty(this.GetCellText(row, 2)) &&
                String.IsNullOrEmpty(this.GetCellText(row, 8)))
            {
                // Both apply-name columns are cleared only when columns 1, 2 and 8 are all null or
                // empty. If any one of them has text, even a single space, columns 9 and 10 are
                // kept.
                this.SetCellText(row, 9, "");
                this.SetCellText(row, 10, "");
            }
        }
        
        /// <summary>
        /// データ存在最終行を取得する
        /// </summary>
        /// <returns>データ存在最終行</returns>
        internal int GetDataBottomRow()
        {
            // 0 is returned when no row has data. Callers such as Ctrl+End map that to row 1.
            int bottomRow = 0;
            // The scan runs upward from row 1000 and stops at the first row with text in column 1,
            // 2 or 8. For example, with data in rows 3 and 17 the result is 17. Text in the other
            // columns does not count.
            for (int count = 1000; 1 <= count; count--)
            {
                if (String.IsNullOrEmpty(this.GetCellText(count, 1)) &&
                    String.IsNullOrEmpty(this.GetCellText(count, 2)) &&
                    String.IsNullOrEmpty(this.GetCellText(count, 8)))
                {
                    continue;
                }
                bottomRow = count;
                break;
            }
            return bottomRow;
        }

        #endregion

        #region 外部関数

        #region セル設定

        /// <summary>
        /// 設定グリッドに書込む
        /// </summary>
        /// <param name="gridAccessModelList">設定グリッドデータ保持クラスリスト</param>
        public void SetCellData(SettingGridAccessModelList gridAccessModelList)
        {
            // Entries are written in list order, each with its column's length limit, so a later
            // entry for the same cell overwrites an earlier one.
            foreach (SettingGridAccessModel data in gridAccessModelList)
            {
                // CellTextを変更すると CellChangedイベントが発行される
                this.SetCellText(data.Row, data.Col, data.Value, GetGridColumnMaxLength(data.Col));
            }
        }

        #endregion セル設定

        #region セル取得

        /// <summary>
        /// 指定した行の列すべてが対象になる設定グリッドデータ保持クラスリストを取得する
        /// </summary>
        /// <param name="topRow">先頭行</param>
        /// <param name="bottomRow">最終行</param>
        /// <returns>設定グリッドデータ保持クラスリスト</returns>
        public SettingGridAccessModelList GetCellRangeAllColData(int topRow, int bottomRow)
        {
            // Covers columns 0 to 10, so the row numbers and the hidden apply-name columns are
            // included.
            return this.GetCellRangeData(topRow, bottomRow, 0, 10);
        }

        /// <summary>
        /// 選択セル範囲グリッドの換えるべきデータを取得する
        /// </summary>
        /// <returns>設定グリッドデータ保持クラスリスト</returns>
        public SettingGridAccessModelList GetCellRangeData()
        {
            // The bounds come from the current Selection, so the result follows whatever range is
            // selected at the time of the call.
            return this.GetCellRangeData(this.Selection.TopRow, this.Selection.BottomRow, this.Selection.LeftCol, this.Selection.RightCol);
        }

        /// <summary>
        /// 対象グリッドの情報を取得する
        /// </summary>
        /// <param name="topRow">開始行</param>
        /// <param name="bottomRow">終了行</param>
        /// <param name="leftCol">左終端列</param>
        /// <param name="rightCol">右終端列</param>
        /// <returns>設定グリッドデータ保持クラスリスト</returns>
        public SettingGridAccessModelList GetCellRangeData(int topRow, int bottomRow, int leftCol, int rightCol)
        {
            // The bounds are copied onto the list unchanged. When topRow is greater than
            // bottomRow, or leftCol greater than rightCol, the list is empty.
            SettingGridAccessModelList transferData = new SettingGridAccessModelList();
            transferData.TopRow = topRow;
            transferData.BottomRow = bottomRow;
            transferData.LeftCol = leftCol;
            transferData.RightCol = rightCol;
            // 対象列の取得
            for (int row = topRow; row <= bottomRow; row++)
            {
                // Entries are added in row-major order, one per cell. For example, rows 4 to 5
                // across columns 0 to 10 give 22 entries: all of row 4 first, then row 5.
                for (int col = leftCol; col <= rightCol; col++)
                {
                    // 状態を設定
                    SettingGridAccessModelStatus status = new SettingGridAccessModelStatus();
                    // Row validity is checked again for every cell, so each entry has its own
                    // status object even when cells share a row.
                    status.Visible = this.IsRowVisible(row);
                    status.Valid = SettingGridChecker.CheckValidRow(this, row);
                    status.AllowEditing = this.IsColAllowEditing(col);

                    // 条件に一致した情報を設定
                    SettingGridAccessModel model = new SettingGridAccessModel();
                    model.Row = row;
                    model.Col = col;
                    model.Value = this.GetCellText(row, col);
                    model.Status = status;
                    transferData.Add(model);
                }
            }
            return transferData;
        }

        #endregion セル取得

        # region 表示フィルタ

        /// <summary>
        /// 表示フィルタのセットを行う。
        /// </summary>
        /// <param name="filterText">入力フィルタ文字列</param>
        internal void UpdateGridFilterRows(string filterText)
        {
            // The search covers columns 1 to 8 of every row. The row-number column and the hidden
            // apply-name columns are not searched.
            for (int row = 1; 1000 >= row; row++)
            {
                bool findByRow = false;
                for (int col = 1; 8 >= col; col++)
                {
                    string celltext = this.GetCellText(row, col);
                    if (String.IsNullOrEmpty(celltext))
                    {
                        // 空のセルは対象外
                        continue;
                    }
                    // The match is a substring test that ignores case, done by upper-casing both
                    // sides with GXW3CultureInfo.CurrentCulture. An empty filterText matches at
                    // index 0, so every row with any non-empty cell stays visible. A row whose
                    // searched cells are all empty is hidden for any filter. A null filterText
                    // throws once a non-empty cell is reached.
                    if (-1 != celltext.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(filterText.ToUpper(GXW3CultureInfo.CurrentCulture)))
                    {
                        findByRow = true;
                        break;
                    }
                }

                if (findByRow)
                {
                    this.SetRowVisible(row, true);
                }
                else
                {
                    this.SetRowVisible(row, false);
                }
            }
        }

        /// <summary>
        /// 表示フィルタのリセットを行う。
        /// </summary>
        internal void ResetGridFilterRows()
        {
            // Makes all 1000 data rows visible again, whatever filter was applied before.
            for (int row = 1; 1000 >= row; row++)
            {
                this.SetRowVisible(row, true);
            }
        }

        #endregion

        # endregion グリッド表示及びアクセス

        #endregion 外部関数

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here; everything else is left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion コンポーネント
    }

    #region グリッド状態クラス

    /// <summary>
    /// 設定グリッドの選択状態（選択範囲）クラス
    /// </summary>
    public class SettingGridAccessModelStatus
    {
        #region 内部プロパティ
        
        /// <summary>
        /// 行の表示状態
        /// </summary>
        internal bool Visible { get; set; }

        /// <summary>
        /// 入力の有効状態
        /// </summary>
        internal bool Valid { get; set; }
        
        /// <summary>
        /// 入力行の編集可能状態
        /// </summary>
        internal bool AllowEditing { get; set; }

        #endregion 内部プロパティ

        #region 外部コンストラクター

        /// <summary>
        /// 初期値でのコンストラクター
        /// </summary>
        public SettingGridAccessModelStatus()
        {
            // Every flag starts true. GetCellRangeData overwrites all three for each cell it
            // reads.
            this.Visible = true;
            this.Valid = true;
            this.AllowEditing = true;
        }

        #endregion 外部コンストラクター
    }

    /// <summary>
    /// 設定グリッド情報の取得で使用する
    /// </summary>
    public class SettingGridAccessModelStatusSelect
    {
        #region 内部プロパティ

        /// <summary>
        /// 行の表示状態
        /// </summary>
        internal bool TargetVisible { get; set; }

        /// <summary>
        /// 入力の有効状態
        /// </summary>
        internal bool TargetValid { get; set; }

        /// <summary>
        /// 入力行の編集可能状態
        /// </summary>
        internal bool TargetAllowEditing { get; set; }

        /// <summary>
        /// 設定グリッドの指定した状態（選択範囲）クラス
        /// </summary>
        internal SettingGridAccessModelStatus Status { get; set; }

        #endregion 内部プロパティ

        #region 外部コンストラクター

        /// <summary>
        /// 初期値でのコンストラクター
        /// </summary>
        public SettingGridAccessModelStatusSelect()
        {
            // The three Target flags start false, while the nested Status starts with all of its
            // flags true.
            this.TargetVisible = false;
            this.TargetValid = false;
            this.TargetAllowEditing = false;
            this.Status = new SettingGridAccessModelStatus();
        }

        #endregion 外部コンストラクター
    }

    #endregion グリッド状態クラス

    #region グリッド設定データクラス

    /// <summary>
    /// 設定グリッドの表示（設定）のクラス
    /// </summary>
    public class SettingGridAccessModel
    {
        #region 内部プロパティ
        
        /// <summary>
        /// 行
        /// </summary>
        internal int Row { get; set; }

        /// <summary>
        /// 列
        /// </summary>
        internal int Col { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        internal string Value { get; set; }

        /// <summary>
        /// グリッドの状態
        /// </summary>
        internal SettingGridAccessModelStatus Status { get; set; }
        
        #endregion 内部プロパティ

        #region 外部コンストラクター

        /// <summary>
        /// 初期値でのコンストラクター
        /// </summary>
        public SettingGridAccessModel()
        {
            // Status is never null on a new instance. Row and Col start at 0 and Value starts
            // null.
            this.Status = new SettingGridAccessModelStatus();
        }

        #endregion 外部コンストラクター

        #region 内部関数

        /// <summary>
        /// セルの内容が入力されているか
        /// </summary>
        /// <returns>セルの内容と入力の有無(true:入力なし/false:入力あり)</returns>
        internal bool IsValueEmpty()
        {
            // The result is true exactly when Value is null or empty, whatever the column. For
            // example, a Value of " " gives false.
            if (String.IsNullOrEmpty(this.Value))
            {
                return true;
            }

            // ApplyName,Ref ApplyName列
            if (9 == this.Col || 10 == this.Col)
            {
                if (String.IsNullOrEmpty(this.Value))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion 内部関数
    }

    #endregion グリッド設定データクラス
}
