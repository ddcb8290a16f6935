/*
 * Edits a list of device designation rows in a DataGridView bound to a view model's
 * SettingItemList, and keeps cell colours and ReadOnly states in step with the style flags each
 * row item reports per property. Small edits flow one way: grid validation hands the value to the
 * row item, and the item's ListChanged event restyles and re-locks just that cell. Bulk clear and
 * delete instead clone the view model, change the clone, and hand it to ChangeViewModel.
 * ChangeViewModel rebinds the grid, restores scroll and selection, then disposes the old view
 * model. The isEdited flag gathers every kind of edit so that FormClosing can ask before unsaved
 * work is discarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.View.CustomControls;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.Utility;

namespace Recording.UserInterfaceLayer.View.Setting.DeviceIndividualDesignation
{
    internal partial class DeviceIndividualDesignationForm : Form
    {
        #region 内部クラス定義

        /// <summary>
        /// Snapshot of the grid's view state, taken by GetRenderingPatemerter before a rebind and
        /// applied by SetRenderingPatemerter afterwards. Points hold the column in X and the row in
        /// Y.
        /// </summary>
        private class RenderingPatemerter
        {
            public int FirstDisplayedScrollingRowIndex { get; set; }          // 描画領域の先頭行インデックス
            public int FirstDisplayedScrollingColumnIndex { get; set; }       // 描画領域の先頭列インデックス
            public Point CurrentCellAddress { get; set; }                     // カレントセル位置
            public bool AreAllCellsSelected { get; internal set; }            // すべてのセルが選択状態か否か
            /// <summary>
            /// Left empty when AreAllCellsSelected is true, because the restore then calls
            /// SelectAll instead of marking each cell.
            /// </summary>
            public List<Point> SelectedCells { get; set; }                   // 選択セルの位置のリスト
        }
        #endregion


        #region 定数定義

        /// <summary>セルのクリア処理実行を切り替える閾値</summary>
        private const int ThresholdForClearCell = 30000;
        /// <summary>行のクリア処理実行を切り替える閾値</summary>
        private const int ThresholdForDeleteRow = 30000;

        #endregion


        #region メンバ変数定義

        /// <summary>
        /// Reset to false in Load. Set when a bound property of a row changes, when a paste or
        /// clear reports a change, and on every row deletion. FormClosing reads it to decide
        /// whether to confirm closing.
        /// </summary>
        private bool isEdited;                                                                          // 機種個別指定画面で新規エントリ以外に入力操作された場合に真となるフラグ

        /// <summary>
        /// Replaced by ChangeViewModel and set to null by the Disposed handler. The event
        /// subscriptions always follow whichever instance this field currently holds.
        /// </summary>
        private DeviceIndividualDesignationViewModel viewModel;                                         // ビューモデル

        /// <summary>
        /// 入力不能とすべきセルの順番（ReadOnly = true の Cell.Tag に格納し、必要時にツリーを走査しないようにしてある）
        /// </summary>
        private int readOnlyCellSequenceNo;

        /// <summary>DataGridView.RowsAdded イベント ハンドラの DataGridView.OnRowsAdded 処理を一時抑止するか否か</summary>
        private bool suspendRefreshCellReadOnlyOnRowsAdded;

        /// <summary>スタイルのキャッシュ</summary>
        private readonly Dictionary<Tuple<int, ItemStatusFlags>, DataGridViewCellStyle> CellStyleCache = new Dictionary<Tuple<int, ItemStatusFlags>, DataGridViewCellStyle>();

        #endregion


        #region プロパティ定義

        /// <summary>
        /// 機種個別指定画面のモデルにアクセスするプロパティ。
        /// </summary>
        public DeviceIndividualDesignationSetting Model {
            // Returns null once the form has been disposed, because the Disposed handler clears
            // viewModel.
            get {
                return this.viewModel?.Model;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 機種個別指定画面のインスタンスを生成する。
        /// </summary>
        public DeviceIndividualDesignationForm(DeviceIndividualDesignationSetting model, bool isSafetyCycleTime)
        {
            // The columns are created here, so this call must come before the loop that reads
            // deviceDataGridView.Columns.
            this.InitializeComponent();

            // Seeds the cache with a copy of each column's default style under
            // ItemStatusFlags.None. GetOrCreateCellStyle builds every other variant from this
            // entry, and its dictionary indexer throws if a column index has no seed.
            for (int i = 0; i < deviceDataGridView.ColumnCount; i++) {
                var column = deviceDataGridView.Columns[i];
                //スタイルを事前に作成しておいてキャッシュしておく
                CellStyleCache[Tuple.Create(i, ItemStatusFlags.None)] = new DataGridViewCellStyle(column.DefaultCellStyle);
            }

            // ビューモデルを作成する
            this.viewModel = new DeviceIndividualDesignationViewModel(isSafetyCycleTime) {
                Model = model
            };
            // Runs after viewModel is assigned, because it subscribes to that view model's
            // PropertyChanged and ListChanged events.
            this.AddEventHandlers();
        }
        #endregion


        #region コンストラクタ（デザイナ専用）

        /// <summary>
        /// 機種個別指定画面のインスタンスを生成する（デザイナ専用）。
        /// </summary>
        private DeviceIndividualDesignationForm()
            : this(null, false)
        {
            // Delegates with a null model and false, so a view model still exists and the event
            // wiring in the main constructor still runs.
            ;
        }
        #endregion


        #region メソッド

        /// <summary>
        /// DataGridViewCellStyle の Cache 処理つきゲッター
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="styleKind"></param>
        /// <returns></returns>
        private DataGridViewCellStyle GetOrCreateCellStyle(int columnIndex, ItemStatusFlags styleKind)
        {
            // One cached style exists per pair of column index and flag combination. Every cell
            // with the same pair shares that single DataGridViewCellStyle instance.
            var key = Tuple.Create(columnIndex, styleKind);
            DataGridViewCellStyle result ;
            // A cache hit returns the shared instance, so changing a returned style would change
            // every cell that uses the same key.
            if (CellStyleCache.TryGetValue(key, out result)) return result;

            var dummyKey = Tuple.Create(columnIndex, ItemStatusFlags.None);

            // A missing variant starts as a copy of the column's seeded base style, which keeps
            // per-column settings such as right alignment and the LightGray read-only columns.
            result = new DataGridViewCellStyle(CellStyleCache[dummyKey]);
            // Stored before it is adjusted; the cache holds the same reference, so the colour
            // changes below end up in the cached entry too.
            CellStyleCache[key] = result;
            // Red text is shown for any of the flags tested by IsForeColorRed.
            if (IsForeColorRed(styleKind)) {
                result.ForeColor = Color.Red;
            }
            // The validation-error background is applied before the read-only check.
            if (styleKind.HasFlag(ItemStatusFlags.BackColorRedByValidationError)) {
                result.BackColor = Color.Red;
            }
            // Because it comes last, a read-only background wins over a validation error. For
            // example, BackColorRedByValidationError together with ReadOnlyByInputMode gives
            // LightGray, not red.
            if (styleKind.HasFlag(ItemStatusFlags.ReadOnly) ||
                styleKind.HasFlag(ItemStatusFlags.ReadOnlyByInputMode) ||
                styleKind.HasFlag(ItemStatusFlags.ReadOnlyByDependicy)) {
                result.BackColor = Color.LightGray;
            }
            return result;
        }
        /// <summary>
        /// 機種個別指定画面に対してイベントハンドラを追加する EventHandler。
        /// </summary>
        private void AddEventHandlers()
        {
            // The Disposed handler is always attached. The view model events are attached only
            // when a view model exists.
            this.Disposed += DeviceIndividualDesignationForm_Disposed;
            if (null != this.viewModel) {
                this.viewModel.PropertyChanged += this.ViewModel_PropertyChanged;
                this.viewModel.SettingItemList.ListChanged += this.SettingItemList_ListChanged;
            }
        }


        /// <summary>
        /// 機種個別指定画面に対して追加したイベントハンドラを削除する EventHandler。
        /// </summary>
        private void RemoveEventHandlers()
        {
            // Mirrors AddEventHandlers, so calling it before a view model swap stops the outgoing
            // instance's events from reaching this form.
            this.Disposed -= DeviceIndividualDesignationForm_Disposed;
            if (null != this.viewModel) {
                this.viewModel.PropertyChanged -= this.ViewModel_PropertyChanged;
                this.viewModel.SettingItemList.ListChanged -= this.SettingItemList_ListChanged;
            }
        }

        /// <summary>
        /// リソースファイルから表示文字列(ラベルなど)をロードします。
        /// </summary>
        private void LoadResources()
        {
            // The window title and the top separator label both show the same resource text.
            this.Text = Properties.UIResources.UI_00130000;

            this.deviceHorizontalSeparatorLabel.Text = Properties.UIResources.UI_00130000;
            this.deviceTypeComboBoxColumn.HeaderText = Properties.UIResources.UI_00130005;
            this.startDeviceColumn.HeaderText = Properties.UIResources.UI_00130006;
            this.endDeviceColumn.HeaderText = Properties.UIResources.UI_00130007;
            this.pointTextColumn.HeaderText = Properties.UIResources.UI_00130008;
            this.sizeTextColumn.HeaderText = Properties.UIResources.UI_00140004;
            this.collectRangeColumn.HeaderText = Properties.UIResources.UI_00130009;
            // Sets the text of the corner cell where the row headers meet the column headers.
            this.deviceDataGridView.TopLeftHeaderCell.Value = Properties.UIResources.UI_00000012;

            this.targetDeviceSizeLabel.Text= Properties.UIResources.UI_00130014;
            this.unitLabel.Text = Properties.UIResources.UI_00000025;

            this.okButton.Text = Properties.UIResources.UI_00000001;
            this.cancelButton.Text = Properties.UIResources.UI_00000002;

            this.copyToolStripMenuItem.Text = Properties.UIResources.UI_00130015;
            this.pasteToolStripMenuItem.Text = Properties.UIResources.UI_00130016;
            this.deleteRowToolStripMenuItem.Text = Properties.UIResources.UI_00130001;
            this.inputModeToolStripMenuItem.Text = Properties.UIResources.UI_00130002;
            this.inputModeEndDeviceToolStripMenuItem.Text = Properties.UIResources.UI_00130003;
            this.inputModePointToolStripMenuItem.Text = Properties.UIResources.UI_00130004;
            // Attaches tooltips to the two warning icons that RefreshSizeTextStyle and
            // RefreshSafetyCycleTimeWarning show and hide.
            this.toolTip.SetToolTip(this.warningPictureBox, Properties.UIResources.UI_00130023);
            this.toolTip.SetToolTip(this.safetyCycleTimeWarningPictureBox, Properties.UIResources.UI_00130024);
        }

        /// <summary>
        /// ビューを初期化します。
        /// </summary>
        private void InitializeView()
        {
            // コンボボックスのデータ ソースに追加
            this.deviceTypeComboBoxColumn.DataSource = this.viewModel.DeviceKindItemList;

            // 繰り返しデータ フィールドを設定
            this.deviceTypeComboBoxColumn.ValueMember = nameof(DeviceKindItemViewModel.Text);

            // コンボボックスの表示メンバを設定
            this.deviceTypeComboBoxColumn.DisplayMember = nameof(DeviceKindItemViewModel.Text);

            // 列のデータ フィールドを設定
            this.deviceDataGridView.AutoGenerateColumns = false;
            // These DataPropertyName values are the view model property names. GetStyle receives
            // them, and SettingItemList_ListChanged compares against them.
            this.deviceTypeComboBoxColumn.DataPropertyName = nameof(DeviceIndividualDesignationItemViewModel.DeviceType);
            this.startDeviceColumn.DataPropertyName = nameof(DeviceIndividualDesignationItemViewModel.StartDevice);
            this.endDeviceColumn.DataPropertyName = nameof(DeviceIndividualDesignationItemViewModel.EndDevice);
            this.pointTextColumn.DataPropertyName = nameof(DeviceIndividualDesignationItemViewModel.PointText);
            this.collectRangeColumn.DataPropertyName = nameof(DeviceIndividualDesignationItemViewModel.CollectRange);
            this.sizeTextColumn.DataPropertyName = nameof(DeviceIndividualDesignationItemViewModel.SizeText);

            // Binding raises RowsAdded for every row. Suppressing the handler avoids per-cell
            // refreshes here, because RefreshViewByInputMode below runs RefreshCellReadOnly once
            // over all rows.
            this.suspendRefreshCellReadOnlyOnRowsAdded = true; // DataGridView.RowsAdded イベント ハンドラの DataGridView.OnRowsAdded 処理を一時抑止
            {
                // DataSource を指定する
                this.deviceDataGridView.DataSource = this.viewModel.SettingItemList;
            }
            // The flag must be cleared again, or rows added later would keep their stale ReadOnly
            // state.
            this.suspendRefreshCellReadOnlyOnRowsAdded = false; // DataGridView.RowsAdded イベント ハンドラの DataGridView.OnRowsAdded 処理への抑止を解除

            // 入力操作依存で変化する部分
            this.RefreshViewByInputMode();

            // 対象機種値（合計）
            this.RefreshSizeText();
            // 対象機種値（合計）の文字色を再表示する
            this.RefreshSizeTextStyle();
            // 安全サイクルタイム計測の警告表示を再表示する
            this.RefreshSafetyCycleTimeWarning();
        }

        /// <summary>
        /// 選択セルの内容をクリアします。
        /// </summary>
        private void ClearCell()
        {
            // Shows a wait cursor for the whole clear; disposing the returned object at the end of
            // the block restores the cursor.
            using (MouseCursorHelper.ChangeWaitCursorAsDisposable(this)) {
                // ダミー行の１行は発生しない
                if (ThresholdForClearCell <= this.deviceDataGridView.RowCount) {
                    // プログレスバー表示の設定の準備
                    var progressSetting = new ProgressSetting() {
                        Style = ProgressSetting.ProgressStyle.Marquee,
                        ProgressFormTitle = Properties.UIResources.UI_00130019,
                        Overview = Properties.UIResources.UI_00130022,
                    };
                    // Reached only at 30000 rows or more. The work then runs through a marquee
                    // progress form, while smaller grids clear directly below. For example, 29999
                    // rows clear directly and 30000 rows use the progress form.
                    using (var progress = new NoCancelProgressForm()) {
                        using (var planner = new Planner(progress)) {
                            // The phase wraps ClearSelectedCellsCore, which reads the selection,
                            // clears a clone of the view model and swaps it in.
                            using (var phase = new CommonDelegatePhase(progressSetting, () => this.ClearSelectedCellsCore())) {
                                // The progress form takes its title and overview text from the
                                // same setting object the phase uses.
                                progress.SettingChange(progressSetting);
                                planner.Items.Enqueue(phase);

                                // Runs the queued phase with this form as owner.
                                planner.Execute(this);
                            }
                        }
                    }
                    // Returns so the direct call below does not clear the cells a second time.
                    return;
                }

                // Small grids take this direct path with no progress form.
                this.ClearSelectedCellsCore();
            }
        }

        /// <summary>
        /// 入力操作によってビューを更新します。
        /// </summary>
        private void RefreshViewByInputMode()
        {
            // Exactly one of the two mode menu items is checked, matching the view model's
            // InputMode.
            if (InputModeKind.EndDevice == this.viewModel.InputMode) {
                this.inputModeEndDeviceToolStripMenuItem.Checked = true;
                this.inputModePointToolStripMenuItem.Checked = false;
            }
            else {
                this.inputModeEndDeviceToolStripMenuItem.Checked = false;
                this.inputModePointToolStripMenuItem.Checked = true;
            }

            //入力操作によって終了デバイス and 点数 start and end 列のスタイルが変わるので更新する
            this.deviceDataGridView.SuspendLayout();

            // Only the end-device and point columns depend on the input mode, so only they are
            // restyled for each row.
            for (int rowIndex = 0; rowIndex < this.deviceDataGridView.RowCount; rowIndex++) {
                //スタイル更新
                this.RefreshCellStyle(rowIndex, this.endDeviceColumn.Index);
                // The end-device column is refreshed on the line above; this refreshes the point
                // column for the same row.
                this.RefreshCellStyle(rowIndex, this.pointTextColumn.Index);
               }

            //ReadOnly更新
            this.RefreshCellReadOnly();

            // Ends the layout suspension begun before the loops, after the ReadOnly refresh.
            this.deviceDataGridView.ResumeLayout();
        }

        /// <summary>
        /// Cell.Tag を使ったキャッシュを使用してセルの入力可否を更新する
        /// </summary>
        private void RefreshCellReadOnly()
        {
            // A lazy query over the start, end and point columns in column-major order: all rows
            // of the start column, then the end column, then the point column. It is enumerated
            // twice, so the second pass sees ReadOnly values already reset by the first. The
            // device type, collect range and size columns are not covered.
            var allCells =
                new[] { startDeviceColumn, endDeviceColumn, pointTextColumn }.SelectMany(column => this.deviceDataGridView.Rows.Cast<DataGridViewRow>(), (column, row) => this.deviceDataGridView[column.Index, row.Index]);
            // Unlocks every currently read-only cell in these columns, in descending Tag order.
            // Each such cell must carry an int Tag, which both refresh methods assign whenever
            // they set ReadOnly.
            foreach (var cell in
                allCells.Where(cell => cell.ReadOnly).OrderByDescending(cell => (int)cell.Tag)) {
                cell.ReadOnly = false;
            }

            // A cell is read-only if its style has any of the three read-only flags.
            Func<ItemStatusFlags, bool> isReadOnly = (styleKind) => styleKind.HasFlag(ItemStatusFlags.ReadOnly)
                    || styleKind.HasFlag(ItemStatusFlags.ReadOnlyByDependicy)
                    || styleKind.HasFlag(ItemStatusFlags.ReadOnlyByInputMode) ;
            // Restarts numbering, so tags run 0, 1, 2… in query order. For example, with 3 rows
            // where only start row 1 and end row 0 are locked, start row 1 gets 0 and end row 0
            // gets 1.
            this.readOnlyCellSequenceNo = 0;
            foreach (var cell in allCells) {
                // Flags come from the row's item, looked up by the column's bound property name.
                var styleKind = this.viewModel.SettingItemList[cell.RowIndex].GetStyle(cell.OwningColumn.DataPropertyName);
                if (isReadOnly(styleKind)) {
                    cell.Tag = this.readOnlyCellSequenceNo;
                    this.readOnlyCellSequenceNo++;
                    cell.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Cell.Tag を使ったキャッシュを使用してセルの入力可否を更新する
        /// </summary>
        private void RefreshCellReadOnlyForSingle(int rowIndex, int columnIndex)
        {
            // Rows beyond the list count have no item to query, so they are skipped.
            if (this.viewModel.SettingItemList.Count <= rowIndex) return;

            var cell = this.deviceDataGridView[columnIndex, rowIndex];
            bool readOnly = cell.ReadOnly;
            var styleKind  = this.viewModel.SettingItemList[rowIndex].GetStyle(cell.OwningColumn.DataPropertyName);
            bool shouldReadOnly = styleKind.HasFlag(ItemStatusFlags.ReadOnly)
                || styleKind.HasFlag(ItemStatusFlags.ReadOnlyByDependicy)
                || styleKind.HasFlag(ItemStatusFlags.ReadOnlyByInputMode);

            // A cell that newly becomes read-only takes the next number, continuing after the last
            // number handed out by RefreshCellReadOnly.
            if (shouldReadOnly && !readOnly) {
                cell.Tag = this.readOnlyCellSequenceNo;
                this.readOnlyCellSequenceNo++;
                cell.ReadOnly = shouldReadOnly;
            }

            // A cell that should be editable and is locked is unlocked and its Tag cleared. Cells
            // already in the correct state are left untouched.
            if (!shouldReadOnly) {
                if (readOnly) {
                    cell.Tag = null;
                    cell.ReadOnly = shouldReadOnly;
                }
            }
        }

        /// <summary>
        /// 対象機種値（合計）を表示します。
        /// </summary>
        private void RefreshSizeText()
        {
            // Copies the view model's formatted total into the read-only text box.
            this.targetDeviceSizeTextBox.Text = this.viewModel.SizeText;
        }

        /// <summary>
        /// 対象機種値（合計）の文字色を表示します。
        /// </summary>
        private void RefreshSizeTextStyle()
        {
            // The same red flags used for cells also decide the total's text colour and the
            // warning icon's visibility.
            if (IsForeColorRed(this.viewModel.TotalSizeTextStyle)) {
                this.targetDeviceSizeTextBox.ForeColor = Color.Red;
                // The background is set to Control in both branches, so the read-only text box
                // keeps one look whichever colour the text takes.
                this.targetDeviceSizeTextBox.BackColor = SystemColors.Control;
                this.warningPictureBox.Visible = true;
            }
            else {
                this.targetDeviceSizeTextBox.ForeColor = SystemColors.WindowText;
                this.targetDeviceSizeTextBox.BackColor = SystemColors.Control;
                this.warningPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// 安全サイクルタイム計測の警告表示を再表示します。
        /// </summary>
        private void RefreshSafetyCycleTimeWarning()
        {
            // Shows or hides the second warning icon straight from the view model's boolean.
            this.safetyCycleTimeWarningPictureBox.Visible = this.viewModel.SafetyCycleTimeWarning;
        }

        /// <summary>
        /// セルスタイルを表示します。
        /// </summary>
        /// <param name="rowIndex">行添え字</param>
        /// <param name="columnIndex">列添え字</param>
        private void RefreshCellStyle(int rowIndex, int columnIndex)
        {
            // Row indices beyond the bound list are ignored.
            if (this.viewModel.SettingItemList.Count <= rowIndex) return;

            var cell = this.deviceDataGridView[columnIndex, rowIndex];
            var styleKind = this.viewModel.SettingItemList[rowIndex].GetStyle(cell.OwningColumn.DataPropertyName);

            // Assigns a cached shared style rather than a new object. CellFormatting calls this
            // for every formatted cell, so caching avoids an allocation per paint.
            cell.Style = this.GetOrCreateCellStyle(cell.ColumnIndex, styleKind);
        }

        /// <summary>コピー操作の動作</summary>
        private void Copy()
        {
            // Clipboard copying is handed entirely to the helper.
            DataGridViewCopyHelper.CopyAsync(this.deviceDataGridView);
        }

        /// <summary>貼り付け操作の動作</summary>
        private void Paste()
        {
            // 動的に生成するダミー行はエディットされない可能性があるが、弾き出した場合はエディットされたと判断する。
            this.isEdited |= DeviceIndividualDesignationPasteHelper.Paste(this.viewModel, this.deviceDataGridView, this.ChangeViewModel);
        }

        /// <summary>行削除操作の動作</summary>
        private void DeleteRow()
        {
            // 有効にできなくしてあるが、一応処理できないケースは跳ね返す。
            if (!this.CanDeleteRow()) return;

            // メッセージボックスを出す
            var dr = MessageHelper.ShowWarningMessage(this, UIMessages.MW_00130005, MessageHelper.ConfirmMessageButtons.YesNo);

            // The deletion runs only when the user answers Yes to the warning.
            if (DialogResult.Yes == dr) {// Yes が選択されたら

                // カーソルを砂時計にする
                using (MouseCursorHelper.ChangeWaitCursorAsDisposable(this)) {
                    // ダミー行の１行は発生しない
                    if (ThresholdForDeleteRow <= this.deviceDataGridView.RowCount) {
                        // プログレスバー表示の設定の準備
                        var progressSetting = new ProgressSetting() {
                            Style = ProgressSetting.ProgressStyle.Marquee,
                            ProgressFormTitle = Properties.UIResources.UI_00130019,
                            Overview = Properties.UIResources.UI_00130022,
                        };
                        // Same 30000-row threshold and progress pattern as ClearCell, wrapping
                        // DeleteSelectedRowsCore.
                        using (var progress = new NoCancelProgressForm()) {
                            using (var planner = new Planner(progress)) {
                                using (var phase = new CommonDelegatePhase(progressSetting, () => this.DeleteSelectedRowsCore())) {
                                    progress.SettingChange(progressSetting);
                                    planner.Items.Enqueue(phase);

                                    planner.Execute(this);
                                }
                            }
                        }
                        // Returns so the direct deletion below does not run again.
                        return;
                    }

                    // Grids below the threshold delete directly.
                    this.DeleteSelectedRowsCore();
                }
            }
        }

        /// <summary>
        ///  行削除操作が可能か否かを判定する。
        /// </summary>
        /// <returns>行削除可能ならば真、さもなければ偽</returns>
        private bool CanDeleteRow()
        {
            // DataGridView の静的部分のうち、選択しているセルの数を取得する。
            int cellCount = this.deviceDataGridView.GetCellCount(DataGridViewElementStates.Selected);
            // When the last row's item is empty, its selected cells do not count. For example, 5
            // selected cells with 2 of them on an empty last row leave 3, so deletion is allowed.
            // If all selected cells are on that row the count drops to 0.
            if (1 <= this.deviceDataGridView.RowCount) {
                // DataGridView の最終行が動的に生成される行であった場合は、
                // 選択しているセルの数から、その行で選択しているセルの数を減ずる。
                DataGridViewRow lastRow = this.deviceDataGridView.Rows[this.deviceDataGridView.RowCount - 1];
                // The grid is bound to SettingItemList, so the row's bound item is taken as a row
                // view model.
                var item = lastRow.DataBoundItem as DeviceIndividualDesignationItemViewModel;
                if (item.IsEmpty()) {
                    for (int cellIndex = 0; cellIndex < lastRow.Cells.Count; cellIndex++) {
                        if (lastRow.Cells[cellIndex].Selected) {
                            cellCount -= 1;
                        }
                    }
                }
            }

            // Deletion is allowed only when at least one selected cell lies outside an empty last
            // row.
            return 0 < cellCount;
        }

        /// <summary>指定列のセル幅を自動調整します。</summary>
        /// <param name="columnIndex">指定列添え字</param>
        private void ResizeColumn(int columnIndex)
        {
            // Negative indices are ignored.
            if (0 > columnIndex) return;

            // Fits the column to the cells currently shown rather than to all rows.
            this.deviceDataGridView.AutoResizeColumn(columnIndex, DataGridViewAutoSizeColumnMode.DisplayedCells);
        }

        /// <summary>
        /// コンボボックス項目の描画情報を取得します。
        /// </summary>
        private static bool TryGetDrawStringParameter(DataGridViewComboBoxEditingControl comboBox, int index, out string drawingText,
            out Brush brush)
        {
            // A negative index means no item to draw. Returning false makes the DrawItem handler
            // draw only the background and the focus rectangle.
            if (0 > index) {
                drawingText = null;
                brush = null;
                return false;
            }

            // Items are DeviceKindItemViewModel because InitializeView binds the combo column to
            // DeviceKindItemList.
            var item = (DeviceKindItemViewModel)comboBox.Items[index];
            drawingText = item.Text;
            // Items flagged red are drawn in red; all others are drawn in black.
            if (IsForeColorRed(item.Style)) {
                brush = Brushes.Red;
            }
            else {
                brush = Brushes.Black;
            }

            return true;
        }

        /// <summary>
        /// True if any of the six listed flags is set. Cell styles, the total size text box and the
        /// combo items all use this one rule.
        /// </summary>
        private static bool IsForeColorRed(ItemStatusFlags style)
        {
            return style.HasFlag(ItemStatusFlags.ForeColorRedByUnconvertedOrNoTarget) ||
            style.HasFlag(ItemStatusFlags.ForeColorRedByOutOfRange) ||
            style.HasFlag(ItemStatusFlags.SafetyCycleTimeAndStanderdProgram) ||
            style.HasFlag(ItemStatusFlags.SafetyProgramAndStanderdDevice) ||
            style.HasFlag(ItemStatusFlags.StanderdProgramAndSafetyDevice) ||
            style.HasFlag(ItemStatusFlags.SafetyCycleTimeAndStanderdDevice);
        }

        /// <summary>
        /// 列が表示内にあれば真、さもなくば偽。
        /// </summary>
        private bool ColumnIsDisplayed(int columnIndex, bool includePartialColumn = true)
        {
            // The last visible column is the first plus the displayed count minus one. For
            // example, first 2 and count 5 gives columns 2 to 6. Passing false leaves out a partly
            // visible column.
            int firstColumn = this.deviceDataGridView.FirstDisplayedScrollingColumnIndex;
            int lastColumn = firstColumn + this.deviceDataGridView.DisplayedColumnCount(includePartialColumn) - 1;

            if ((columnIndex < firstColumn) || (columnIndex > lastColumn)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 行が表示内にあれば真、さもなくば偽。
        /// </summary>
        private bool RowIsDisplayed(int rowIndex, bool includePartialRow = true)
        {
            // Same arithmetic as for columns. With includePartialRow false, a row cut off at the
            // bottom counts as not displayed.
            int firstRow = this.deviceDataGridView.FirstDisplayedScrollingRowIndex;
            int lastRow = firstRow + this.deviceDataGridView.DisplayedRowCount(includePartialRow) - 1;

            if ((rowIndex < firstRow) || (rowIndex > lastRow)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラーのあった最初のセルを表示スクロールしてメッセージを出す
        /// </summary>
        private void SelectAndScrollFirstErrorCell()
        {
            // 編集画面の最後のリストを確認する。
            for (int rowIndex = 0; rowIndex < this.deviceDataGridView.RowCount; rowIndex++) {
                // Scans row by row and then column by column, so the first error found is the
                // topmost one, and the leftmost within that row.
                var errModel = (DeviceIndividualDesignationItemViewModel)this.deviceDataGridView.Rows[rowIndex].DataBoundItem;
                for (int columnIndex = 0; columnIndex < this.deviceDataGridView.ColumnCount; columnIndex++) {
                    var style = errModel.GetStyle(this.deviceDataGridView.Columns[columnIndex].DataPropertyName);
                    // Validation errors on cells locked by the input mode are skipped, so the user
                    // is never sent to a cell they cannot edit.
                    if (style.HasFlag(ItemStatusFlags.BackColorRedByValidationError) && !style.HasFlag(ItemStatusFlags.ReadOnlyByInputMode)) {
                        // The current cell is set first; the scroll checks below then only act if
                        // the cell is still not fully visible.
                        this.deviceDataGridView.CurrentCell = this.deviceDataGridView[columnIndex, rowIndex];

                        //エラーのあった最初のセルが表示外ならスクロールして表示する。
                        if (!this.RowIsDisplayed(rowIndex, false)) {
                            this.deviceDataGridView.FirstDisplayedScrollingRowIndex = rowIndex;
                        }
                        if (!this.ColumnIsDisplayed(columnIndex, false)) {
                            this.deviceDataGridView.FirstDisplayedScrollingColumnIndex = columnIndex;
                        }

                        // The information message is shown after the grid has moved to the error
                        // cell.
                        MessageHelper.ShowInformationMessage(this, UIMessages.MI_00130004);

                        //最後にフォーカスする
                        this.deviceDataGridView.Focus();
                        // Stops at the first error, so only one cell is selected and one message
                        // shown.
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps a property name raised by ListChanged to the column it affects. Four cases use
        /// style property names, while the collect range case uses the value property name itself.
        /// Any other name, including SizeText, gives -1 and false.
        /// </summary>
        private bool TryConvertStylePropertyNameToColumnIndex(string stylePropertyName, out int columnIndex)
        {
            switch (stylePropertyName) {
            case nameof(DeviceIndividualDesignationItemViewModel.DeviceTypeStyle):
                columnIndex = deviceTypeComboBoxColumn.Index;
                return true;

            case nameof(DeviceIndividualDesignationItemViewModel.StartDeviceStyle):
                columnIndex = startDeviceColumn.Index;
                return true;

            case nameof(DeviceIndividualDesignationItemViewModel.EndDeviceStyle):
                columnIndex = endDeviceColumn.Index;
                return true;

            case nameof(DeviceIndividualDesignationItemViewModel.PointTextStyle):
                columnIndex = pointTextColumn.Index;
                return true;

            case nameof(DeviceIndividualDesignationItemViewModel.CollectRange):
                columnIndex = collectRangeColumn.Index;
                return true;

            default:
                columnIndex = -1;
                return false;
            }
        }

        /// <summary>
        /// Called with a new, already modified view model. It swaps the view model, rebinds the
        /// grid, restores the view, then disposes the old instance.
        /// </summary>
        private void ChangeViewModel(DeviceIndividualDesignationViewModel newViewModel)
        {
            // A call from another thread is re-run synchronously on the UI thread before any
            // control is touched.
            if (this.InvokeRequired) {
                this.Invoke(
                    new Action(() => this.ChangeViewModel(newViewModel))
                    );
                return;
            }
            // The old instance is kept so it can be disposed only after the grid has been rebound
            // to the new list.
            var originalViewModel = viewModel;
            // Handlers are detached while viewModel still refers to the old instance, so its
            // events stop reaching this form.
            this.RemoveEventHandlers();
            {
                // The footer refreshes below read from the new view model straight away.
                this.viewModel = newViewModel;

                // 対象機種値（合計）
                this.RefreshSizeText();
                // 対象機種値（合計）の文字色を再表示する
                this.RefreshSizeTextStyle();
                // 安全サイクルタイム計測の警告表示を再表示する
                this.RefreshSafetyCycleTimeWarning();
            }
            // Subscribes to the new instance; AddEventHandlers also re-adds the Disposed handler
            // that RemoveEventHandlers took off.
            this.AddEventHandlers();

            // Scroll, current cell and selection are captured before DataSource changes, because
            // the grid's rows are rebuilt by the rebind.
            var renderingPatemerter = this.GetRenderingPatemerter();

            // RowsAdded is suppressed during the rebind; RefreshCellReadOnly then re-locks all
            // cells in one pass instead.
            suspendRefreshCellReadOnlyOnRowsAdded = true; // DataGridView.RowsAdded イベント ハンドラの DataGridView.OnRowsAdded 処理を一時抑止
            {
                // DataSource を指定する
                deviceDataGridView.DataSource = newViewModel?.SettingItemList;
            }
            suspendRefreshCellReadOnlyOnRowsAdded = false; // DataGridView.RowsAdded イベント ハンドラの DataGridView.OnRowsAdded 処理への抑止を解除
            // Renumbers the read-only tags for the new rows. Styles are not set here;
            // CellFormatting applies them as the cells are painted.
            RefreshCellReadOnly();

            // Restores the captured view state, clamped to the new list's size.
            this.SetRenderingPatemerter(renderingPatemerter);

            // Nothing is disposed when there was no previous view model.
            if (null == originalViewModel) return;

            // Disposed last, after the grid and the event handlers have moved to the new instance.
            originalViewModel.Dispose();
        }

        /// <summary>
        /// 現在の画面表示に関するパラメータを取得する
        /// </summary>
        /// <returns>現在の表示画面に関する描画のパラメータ</returns>
        private RenderingPatemerter GetRenderingPatemerter()
        {
            // The current cell address uses X for the column and Y for the row; -1 in either means
            // there is no current cell.
            var result = new RenderingPatemerter() {
                FirstDisplayedScrollingRowIndex = this.deviceDataGridView.FirstDisplayedScrollingRowIndex,
                FirstDisplayedScrollingColumnIndex = this.deviceDataGridView.FirstDisplayedScrollingColumnIndex,
                CurrentCellAddress = this.deviceDataGridView.CurrentCellAddress,
                AreAllCellsSelected = this.deviceDataGridView.AreAllCellsSelected(false),
                SelectedCells = new List<Point>()
            };
            // When every cell is selected, the individual cells are not collected, which avoids
            // walking a very large grid.
            if (!result.AreAllCellsSelected) {
                foreach (DataGridViewCell selectedCell in this.deviceDataGridView.SelectedCells) {
                    result.SelectedCells.Add(new Point(selectedCell.ColumnIndex, selectedCell.RowIndex));
                }
            }
            return result;
        }

        /// <summary>
        /// 描画のパラメータを画面に表示する
        /// </summary>
        /// <param name="parameter">表示する描画のパラメータ</param>
        private void SetRenderingPatemerter(RenderingPatemerter parameter)
        {
            // Layout is suspended while the current cell, the scroll position and the selection
            // are reapplied.
            this.deviceDataGridView.SuspendLayout();

            // カレントセル位置を復元する。
            if (0 <= parameter.CurrentCellAddress.X && 0 <= parameter.CurrentCellAddress.Y) {
                // The new list may be shorter, for example after a deletion. A current cell at row
                // 9 is not restored when only 5 rows remain.
                if (parameter.CurrentCellAddress.X < deviceDataGridView.ColumnCount && parameter.CurrentCellAddress.Y < this.deviceDataGridView.RowCount) {
                    DataGridViewCell currentCell = this.deviceDataGridView[parameter.CurrentCellAddress.X, parameter.CurrentCellAddress.Y];
                    this.deviceDataGridView.CurrentCell = currentCell;
                }
            }

            // スクロール位置を復元する。
            if (parameter.FirstDisplayedScrollingRowIndex < this.deviceDataGridView.RowCount) {
                // A stored scroll row is applied only when it is below the new row count.
                this.deviceDataGridView.FirstDisplayedScrollingRowIndex = parameter.FirstDisplayedScrollingRowIndex;
            }
            if (parameter.FirstDisplayedScrollingColumnIndex < this.deviceDataGridView.ColumnCount) {
                // Same check for the horizontal scroll position.
                this.deviceDataGridView.FirstDisplayedScrollingColumnIndex = parameter.FirstDisplayedScrollingColumnIndex;
            }

            // 選択セルの選択を復元する
            this.deviceDataGridView.ClearSelection();
            // A full selection is reapplied with SelectAll.
            if (parameter.AreAllCellsSelected) {
                this.deviceDataGridView.SelectAll();
            }
            else {
                foreach (Point p in parameter.SelectedCells) {
                    // Cells that fall outside the new bounds are skipped; the rest are reselected
                    // one by one.
                    if (p.X < this.deviceDataGridView.ColumnCount && p.Y < this.deviceDataGridView.RowCount) {
                        this.deviceDataGridView[p.X, p.Y].Selected = true;
                    }
                }
            }

            // Ends the layout suspension begun at the top of this method.
            this.deviceDataGridView.ResumeLayout();
        }

        #region イベントハンドラー

        /// <summary>
        /// (DataGridViewContextMenu)の"コピー"メニュー項目がクックされた場合のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and Ctrl+C both go through Copy.
            this.Copy();
        }


        /// <summary>
        /// (DataGridViewContextMenu)が開く際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The menu is cancelled while a cell is being edited, so copy, paste and delete never
            // act on a cell in the middle of an edit.
            if (this.deviceDataGridView.IsCurrentCellInEditMode) {
                e.Cancel = true;
                return;
            }

            // Enabled each time the menu opens, using the same check DeleteRow repeats.
            this.deleteRowToolStripMenuItem.Enabled = this.CanDeleteRow();
        }


        /// <summary>
        /// (機種個別指定画面)が読み込まれた際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceIndividualDesignationForm_Load(object sender, EventArgs e)
        {
            // Order matters: texts are loaded before the grid is bound, and font adjustment runs
            // last so it applies to the final texts and menu.
            this.isEdited = false;
            this.LoadResources();
            this.InitializeView();

            // Adjusts the form's fonts; the context menu strip is adjusted separately on the next
            // line.
            UserInterfaceLayer.Helper.FontSizeAdjustHelper.AdjustFont(this);
            UserInterfaceLayer.Helper.FontSizeAdjustHelper.AjustFontForMenuStrip(this.contextMenuStrip1);
        }


        /// <summary>
        /// (機種個別指定画面)が閉じられる際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceIndividualDesignationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // "OK"が選択されたら何もしない
            if (DialogResult.OK == this.DialogResult) return;

            // 編集していなければ何もしない
            if (!this.isEdited) return;

            // 終了しますか？
            var dr = MessageHelper.ShowWarningMessage(this, UIMessages.MW_00000000, MessageHelper.ConfirmMessageButtons.YesNo);

            // "Yes"が選択されたら何もしない
            if (DialogResult.Yes == dr) return;

            // Reached only when the dialog is not closing with OK, there were edits, and the user
            // did not choose Yes; cancelling keeps the form open.
            e.Cancel = true;
        }


        /// <summary>
        /// After this handler runs, the Model property returns null.
        /// </summary>
        private void DeviceIndividualDesignationForm_Disposed(object sender, EventArgs e)
        {
            // Detaches the view model events before the view model is disposed.
            this.RemoveEventHandlers();

            this.viewModel.Dispose();
            this.viewModel = null;
        }

        /// <summary>
        /// (DataGridView)でセルの検証が行な(パラメタあり)われる際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a cell whose value was actually changed is validated; moving through cells
            // without editing does nothing.
            if (!deviceDataGridView.IsCurrentCellDirty) return;

            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            // Becomes null when the formatted value is not a string.
            string formattedValue = e.FormattedValue as string;

            // DataGridView 初期化中に行われた場合は対象外
            if (0 > rowIndex) return;
            if (0 > columnIndex) return;

            // This local shadows the viewModel field and holds the row item being edited.
            var viewModel = deviceDataGridView.Rows[rowIndex].DataBoundItem as DeviceIndividualDesignationItemViewModel;

            // Each editable column has its own validator on the row item; the collect range and
            // size columns are read-only and are not validated.
            if (columnIndex == this.deviceTypeComboBoxColumn.Index) {
                DeviceIndividualDesignationItem.ValidateProgramNoErrorId message;
                // On failure, a non-empty message is shown, then validation is cancelled and the
                // edit rolled back, so the cell returns to its earlier value.
                if (!viewModel.ValidateDeviceType(formattedValue, out message)) {
                    string text = message.ToUIMessage();
                    if (!string.IsNullOrEmpty(text)) {
                        MessageHelper.ShowInformationMessage(this, text);
                    }
                    // Cancelling the event keeps focus on the cell; CancelEdit on the next line
                    // throws away the typed value.
                    e.Cancel = true;
                    this.deviceDataGridView.CancelEdit();
                }
            } else if (columnIndex == this.startDeviceColumn.Index) {
                DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId message;
                string[] arguments;
                // Start and end device failures share showAlertForStartEndDevice, which formats
                // the message with the validator's arguments.
                if (!viewModel.ValidateStartDevice(formattedValue, out message, out arguments)) {
                    this.showAlertForStartEndDevice(message, arguments);
                    e.Cancel = true;
                    this.deviceDataGridView.CancelEdit();
                }
            } else if (columnIndex == this.endDeviceColumn.Index) {
                DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId message;
                string[] arguments;
                // Same handling as the start device, using the end device validator.
                if (!viewModel.ValidateEndDevice(formattedValue, out message, out arguments)) {
                    this.showAlertForStartEndDevice(message, arguments);
                    e.Cancel = true;
                    this.deviceDataGridView.CancelEdit();
                }
            } else if (columnIndex == this.pointTextColumn.Index) {
                DeviceIndividualDesignationItem.ValidatePointErrorId message;
                UInt32 pointNumber;
                // The parsed point number is passed into the message text.
                if (!viewModel.ValidatePointText(formattedValue, out message, out pointNumber)) {
                    string text = message.ToUIMessage(pointNumber);
                    if (!string.IsNullOrEmpty(text)) {
                        MessageHelper.ShowInformationMessage(this, text);
                    }
                    e.Cancel = true;
                    this.deviceDataGridView.CancelEdit();
                }
            }
        }


        /// <summary>
        /// (DataGridView)でセル内容の描画が要求される際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 行ヘッダ・セルの場合
            if (0 > e.ColumnIndex && 0 <= e.RowIndex) {
                // 通常の操作でヘッダ・セルを描画させる。
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                // ヘッダ・セルの内容を描画する。
                var rect = e.CellBounds;
                // Shrinks the header rectangle by 2 pixels on each side so the number clears the
                // border.
                rect.Inflate(-2, -2);
                // Draws the 1-based row number right-aligned in the row header; row index 0 shows
                // "1". The top-left cell (row -1) is left to default painting.
                TextRenderer.DrawText(
                    e.Graphics,
                    (e.RowIndex + 1).ToString(CultureInfo.InvariantCulture),
                    e.CellStyle.Font,
                    rect,
                    e.CellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Marks the painting done so the grid does not paint over the number.
                e.Handled = true;
            }
        }


        /// <summary>
        /// (DataGridView)の列の境界線がダブルクリックされた際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceDataGridView_ColumnDividerDoubleClick(object sender, DataGridViewColumnDividerDoubleClickEventArgs e)
        {
            // Fits the column to the cells currently shown; a negative index is ignored.
            this.ResizeColumn(e.ColumnIndex);
            // Marking the event handled stops the grid's own auto-size from also running.
            e.Handled = true;
        }


        /// <summary>
        /// (DataGridView)でセルの編集を行うコントロールを表示された直後のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Reads the column index from the editing control's grid; -1 when there is no current
            // cell.
            var editingControlDataGridView = this.deviceDataGridView.EditingControl as IDataGridViewEditingControl;
            int columnIndex = editingControlDataGridView.EditingControlDataGridView.CurrentCell?.ColumnIndex ?? -1;
            if (-1 == columnIndex) return;

            // 機種区分のコンボボックスコントロールだったら
            if (columnIndex == this.deviceTypeComboBoxColumn.Index) {
                var comboBoxEditingControl = e.Control as DataGridViewComboBoxEditingControl;
                // Owner drawing lets DataGridViewComboBoxEditingControl_DrawItem colour each item
                // by its style flags.
                comboBoxEditingControl.DrawMode = DrawMode.OwnerDrawFixed;
                // The editing control can be shown again for later edits, so the handler is
                // removed before it is added to avoid drawing each item twice.
                comboBoxEditingControl.DrawItem -= this.DataGridViewComboBoxEditingControl_DrawItem;
                comboBoxEditingControl.DrawItem += this.DataGridViewComboBoxEditingControl_DrawItem;
            }
        }

        /// <summary>
        /// (機種個別指定画面)上でキーが押下されている状態が続いている場合のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeviceDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // [Delete]
            if (Keys.Delete == e.KeyCode) {
                // Delete clears the selected cells and is marked handled before the clear runs.
                e.Handled = true;
                this.ClearCell();
            } else if (e.Control && Keys.V == e.KeyCode) {
                // Ctrl+V pastes without setting Handled.
                this.Paste();
            } else if (e.Control && Keys.C == e.KeyCode) {
                // Ctrl+C is marked handled so only the helper's copy runs, not the grid's built-in
                // copy.
                this.Copy();
                e.Handled = true;
            }
        }


        /// <summary>
        /// (DataGridViewComboBoxEditingControl)の項目が描画される際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DataGridViewComboBoxEditingControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Safe to cast: the handler is attached only to the device type combo editing control.
            var comboBox = (DataGridViewComboBoxEditingControl)sender;

            // The background and focus rectangle are always drawn; the text is drawn only when
            // TryGetDrawStringParameter finds an item.
            e.DrawBackground();

            string drawingText;
            Brush brush;
            if (TryGetDrawStringParameter(comboBox, e.Index, out drawingText, out brush)) {
                // Draws the item text with the red or black brush chosen from its style.
                e.Graphics.DrawString(drawingText, e.Font, brush, e.Bounds, StringFormat.GenericDefault);
            }

            // Draws the focus rectangle after the text.
            e.DrawFocusRectangle();
        }


        /// <summary>
        /// (DataGridViewContextMenu)の"行を削除する"メニュー項目がクリックされた場合のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void DeleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The confirmation message and the row-count threshold are handled inside DeleteRow.
            this.DeleteRow();
        }


        /// <summary>
        /// (DataGridViewContextMenu)の"終了デバイス指定で入力する"メニュー項目がクリックされた場合のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void InputModeEndDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mode is set on the view model first, so the style flags read by
            // RefreshViewByInputMode already reflect the new mode.
            using (MouseCursorHelper.ChangeWaitCursorAsDisposable(this)) {
                this.viewModel.InputMode = InputModeKind.EndDevice;
                this.RefreshViewByInputMode();
            }
        }


        /// <summary>
        /// (DataGridViewContextMenu)の"点数指定で入力する"メニュー項目がクリックされた場合のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void InputModePointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same order as the end-device handler, switching to point input.
            using (MouseCursorHelper.ChangeWaitCursorAsDisposable(this)) {
                this.viewModel.InputMode = InputModeKind.Point;
                this.RefreshViewByInputMode();
            }
        }


        /// <summary>
        /// "機種個別指定画面"の"OK"ボタンがクリックされた際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Changes are accepted only when the whole list passes validation. Setting
            // DialogResult to OK before Close makes FormClosing skip its confirmation.
            if (this.viewModel.ValidateForAcceptChanges()) {
                this.viewModel.AcceptChanges();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else {
                // On failure, the first error cell is brought into view and a message is shown.
                this.SelectAndScrollFirstErrorCell();
            }
        }


        /// <summary>
        /// (DataGridContextMenu)の"貼り付けする"メニュー項目が選択された際のイベント。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares Paste with the Ctrl+V shortcut.
            this.Paste();
        }

        /// <summary>
        /// (ListChanged)ビューモデル(設定項目リスト)が変更された場合のイベントハンドラー。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void SettingItemList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only item-level changes are handled; resets and additions come through rebinding and
            // RowsAdded.
            if (ListChangedType.ItemChanged == e.ListChangedType) {
                int rowIndex = e.NewIndex;
                // A negative index has no row to refresh, so it is ignored.
                if (0 > rowIndex) return;

                // Both value and style property changes arrive here under the item's property
                // name.
                string propertyName = e.PropertyDescriptor.Name;
                // Only a change to a property bound to a column counts as an edit; style property
                // changes do not set isEdited.
                if (this.deviceDataGridView.Columns.Cast<DataGridViewColumn>().Any(x => x.DataPropertyName == propertyName)) {
                    this.isEdited = true;
                }

                int columnIndex;
                // Names that do not map to a column stop here without restyling any cell.
                if (!this.TryConvertStylePropertyNameToColumnIndex(propertyName, out columnIndex)) return;

                //スタイル更新
                RefreshCellStyle(rowIndex, columnIndex);

                // ReadOnlyのフラグも更新しなければならない
                RefreshCellReadOnlyForSingle(rowIndex, columnIndex);
            }
        }

        /// <summary>
        /// Refreshes the footer controls when the matching view model properties change, after
        /// marshalling to the UI thread if needed.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-run synchronously on the UI thread when raised from another thread.
            if (this.InvokeRequired) {
                this.Invoke(
                    new Action(() => this.ViewModel_PropertyChanged(sender, e))
               );
                return;
            }

            // Property names that do not match any case are ignored.
            switch (e.PropertyName) {
            case nameof(this.viewModel.SizeText): {
                    // 値が更新されたら、編集中でないセルに対して表示更新
                    this.RefreshSizeText();
                }
                break;

            case nameof(this.viewModel.TotalSizeTextStyle): {
                    // 値が更新されたら、編集中でないセルに対して文字色を表示更新
                    this.RefreshSizeTextStyle();
                }
                break;

            case nameof(this.viewModel.SafetyCycleTimeWarning): {
                // 値が更新されたら、安全サイクルタイム計測の警告表示を更新
                    this.RefreshSafetyCycleTimeWarning();
                }
                break;
            }
        }

        /// <summary>
        /// Reapplies the cached style every time a cell is formatted, so colours follow the current
        /// flags even after a rebind without an explicit refresh.
        /// </summary>
        private void DeviceDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells (index -1) are skipped.
            if (0 > e.RowIndex || 0 > e.ColumnIndex) return;
            this.RefreshCellStyle(e.RowIndex, e.ColumnIndex);
        }

        private void DeviceDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Lets the helper adjust the selection on a right-click before the context menu opens.
            UserInterfaceLayer.Helper.DetaGridViewContextMenuHelper.ChangeSelectedCellsWhenRightClick(sender as DataGridView, e);
        }


        private void DeviceDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Out-of-range indices are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= this.deviceDataGridView.RowCount) return;
            if (e.ColumnIndex < 0 || e.ColumnIndex >= this.deviceDataGridView.ColumnCount) return;

            // Entering edit mode narrows the selection to the edited cell alone.
            this.deviceDataGridView.ClearSelection();
            this.deviceDataGridView[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void DeviceDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Skipped while a DataSource is being assigned; the caller refreshes all cells
            // afterwards.
            if (this.suspendRefreshCellReadOnlyOnRowsAdded) return ;
            //行が追加された行番号に対してのみ処理を行う
            for (int rowIndex = 0; rowIndex < e.RowCount; rowIndex++) {
                for (int columnIndex = 0; columnIndex < this.deviceDataGridView.ColumnCount; columnIndex++) {
                    // Added rows start at e.RowIndex, so offsets 0 to e.RowCount-1 cover exactly
                    // the new rows, across every column.
                    RefreshCellReadOnlyForSingle(e.RowIndex + rowIndex, columnIndex);
                }
            }
        }
        #endregion

        private void ClearSelectedCellsCore()
        {
            // Each selected cell becomes a pair of its row index and bound property name, which is
            // the form ClearItems takes.
            var setting = new List<Tuple<int, string>>() ;
            foreach (var cell in this.deviceDataGridView.SelectedCells.Cast<DataGridViewCell>()) {
                setting.Add(Tuple.Create(cell.RowIndex, cell.OwningColumn.DataPropertyName));
            }

            // The clear runs on a clone that is then swapped in by ChangeViewModel; the bool it
            // returns is OR-ed into isEdited.
            var m = this.viewModel.Clone();
            this.isEdited|=m.ClearItems(setting);
            // Swapping in the clone rebinds the grid and disposes the view model it replaces.
            this.ChangeViewModel(m);
        }

        private void DeleteSelectedRowsCore()
        {
            int[] indices;
            // With every cell selected, all row indices are used. For example, 4 rows gives 0, 1,
            // 2, 3.
            if (this.deviceDataGridView.AreAllCellsSelected(true)) {
                indices = Enumerable.Range(0, this.deviceDataGridView.RowCount).ToArray();
            }
            else {
                // Otherwise each row with at least one selected cell is included once; cells at
                // (col 0, row 2), (col 3, row 2) and (col 1, row 5) give rows 2 and 5.
                indices = (from DataGridViewCell cell in this.deviceDataGridView.SelectedCells
                    select cell.RowIndex).Distinct().ToArray();

            }
            // Rows are removed from a clone, which ChangeViewModel then swaps in.
            var m = this.viewModel.Clone();
            m.RemoveItems(indices);
            this.ChangeViewModel(m);
            // isEdited is set after every deletion that reaches this point.
            this.isEdited = true;
        }

        private void showAlertForStartEndDevice(DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId errorId,
            string[] msgArgs)
        {
            // An empty message text means no message box is shown.
            string text = errorId.ToUIMessage(msgArgs);
            if (!string.IsNullOrEmpty(text)) {
                MessageHelper.ShowInformationMessage(this, text);
            }
        }
    }
}
