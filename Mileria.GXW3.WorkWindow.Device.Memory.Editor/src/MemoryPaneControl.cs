/*
 * Hosts one pane of an offline device memory editor as a WinForms user control, with a filter
 * strip docked at the top and a grid filling the rest. InitializeEditor binds the pane to a
 * MemoryController and must run before most other members, since they use Controller or the grid's
 * mapper. Display types are stored per pane number in the controller's data adapter;
 * OnUpdateDispType reads this pane's type back, rebuilds the grid's cell mapper and puts the
 * cursor back on the same device. The handler is subscribed only while the control is enabled.
 * Edit commands such as clear, undo, cut, copy, paste and select all try the filter first and fall
 * back to the grid.
 */
using Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System.Drawing;
using Mileria.GXW3.Resource.Common;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// オフラインデバイスメモリエディタ(パネル)
    /// </summary>
    public partial class MemoryPaneControl : UserControl
    {
        #region フィールド
        /// <summary>コントローラ</summary>
        protected MemoryController Controller;
        #endregion

        #region プロパティ
        /// <summary>
        /// パネル番号
        /// </summary>
        public int PaneNo { get; set; }

        /// <summary>
        /// 編集中か
        /// </summary>
        public bool IsEditing { get { return grid.IsEditing; } }

        /// <summary>
        /// 入力・表示のコンバーター
        /// </summary>
        public CellDeviceDataConverter Converter { get { return grid.Converter; } }

        #endregion プロパティ

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryPaneControl()
        {
            // InitializeComponent is virtual and calls the virtual SetGridAndFilterInstance and
            // InitializeComponentFilter, so subclass overrides run here, before any subclass
            // constructor body.
            InitializeComponent();
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <returns></returns>
        public virtual bool InitializeEditor(MemoryController controller)
        {
            bool result = false;
            // コントローラを保存
            Controller = controller;

            // PaneNo must be set before this call, because it picks which pane's display type is
            // read.
            ProjectInfo.Project.DisplayTypeData dispType;
            Controller.DataAdapter.GetDisplayType(PaneNo, out dispType);
            // The mapper is built before the grid is initialized, so grid.InitializeEditor works
            // against the pane's current display type.
            grid.Mapper = CreateCellDeviceMapper(dispType);
            // If the grid fails to initialize, the method returns early, so the filter is never
            // wired up and no event handler is subscribed.
            result = grid.InitializeEditor(controller);
            if (!result)
            {
                return result;
            }
            // The filter gets the pane number and a direct reference to the grid before its own
            // initialization.
            filter.PaneNo = PaneNo;
            filter.grid = grid;
            result = filter.InitializeEditor(controller);
            if (!result)
            {
                return result;
            }

            // Subscription happens only when enabled. Afterwards OnEnabledChanged adds or removes
            // the handler as Enabled changes.
            if (this.Enabled)
            {
                Controller.UpdateDispTypeEventHandler += new System.EventHandler<PaneEventArgs>(OnUpdateDispType);
            }

            return result;
        }

        /// <summary>
        /// 左右入替後UpdateDispType発火
        /// </summary>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            // Controller is null until InitializeEditor runs, so Enabled changes before then
            // subscribe nothing.
            if (Controller != null)
            {
                if (this.Enabled)
                {
                    Controller.UpdateDispTypeEventHandler += new System.EventHandler<PaneEventArgs>(OnUpdateDispType);
                }
                else
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // target and method, not instance.
                    Controller.UpdateDispTypeEventHandler -= new System.EventHandler<PaneEventArgs>(OnUpdateDispType);
                }
            }

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 表示形式の更新を反映する
        /// </summary>
        protected void OnUpdateDispType(object sender, PaneEventArgs e)
        {
            // A null argument refreshes every pane that receives it. Events tagged with another
            // pane's number are ignored.
            if (e != null && e.PaneNo != this.PaneNo)
            {
                return;
            }

            // topRowOffset is how far the current row sits below the top visible row, or -1 if the
            // current cell is off screen. For example, current row 25 with top row 20 gives 5; if
            // the device later lands on row 40, the top row becomes 35.
            int topRowOffset = -1;
            if (grid.CurrentCell.IsVisible)
            {
                topRowOffset = grid.CurrentCell.RowIndex - grid.TopRowIndex;
            }

            // Grid row 0 is the header row (rows below 1 are later treated as having no
            // selection), so the mapper receives the row minus one.
            int row = this.GetCurrentRow() - 1;
            int col = this.GetCurrentCol();
            // A memory column is shifted left by one. Outside memory columns, a fallback column is
            // used: 1 when the current mapper shows bits, otherwise 0.
            if (grid.IsMemoryCol(col))
            {
                col--;
            }
            else
            {
                col = ProjectInfo.Project.DisplayTypeData.DispTypeBits == grid.Mapper.DisplayType.DispType ? 1 : 0;
            }
            // Captures the device under the cursor in the old layout, so it can be found again
            // after the mapper is replaced.
            ProjectInfo.Project.DeviceNoSet oldDeviceNoSet = grid.Mapper.CreateDeviceNoSet(row, col);

            ProjectInfo.Project.DisplayTypeData dispType;
            Controller.DataAdapter.GetDisplayType(PaneNo, out dispType);

            // Painting is batched until EndUpdate below, so the intermediate reload states are not
            // drawn.
            grid.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            // crossDigit is true only when the display type actually changed. It is used solely to
            // decide whether the overflow message appears.
            bool crossDigit = dispType.DispType != grid.Mapper.DisplayType.DispType;
            // The column type is read before the mapper changes, so the device is looked up again
            // in the same kind of column.
            int turgetColType = grid.GetColType(GetCurrentCol());

            //viewコントロールの表示系情報を更新
            grid.Selections.Clear();
            // The new mapper is created from the old one and then the device info is reloaded.
            // This is the only place outside InitializeEditor where the mapper is replaced.
            grid.Mapper = CreateCellDeviceMapper(dispType);
            grid.ReloadDeviceInfo();

            // フォーカス復元
            row = grid.CurrentCell.RowIndex;
            // A row below 1 means the cursor is on the header row or nowhere, so focus goes to the
            // device name cell instead of a memory cell.
            if (row < 1)
            {
                // 選択行がないので0行へ移動
                grid.MoveToDeviceNameCell(grid.DeviceInfo);
            }
            else
            {
                col = grid.CurrentCell.ColIndex;
                // When no device could be captured, the position left by the reload is kept as the
                // target.
                if (oldDeviceNoSet != null)
                {
                    grid.DeviceToRowCol(oldDeviceNoSet, turgetColType, out row, out col);
                    // 非メモリエリアの先頭列より左にある場合は、メモリエリアを再度表示
                    if (col < grid.GetColStartPosition())
                    {
                        // If the device maps to a column left of the start position, the display
                        // offset is reset to 0. The memory data is then redrawn without reloading,
                        // and the device is mapped again so row and col match the new layout.
                        grid.Mapper.DisplayOffset = 0;
                        grid.RefreshMemoryData(false);
                        grid.DeviceToRowCol(oldDeviceNoSet, turgetColType, out row, out col);
                    }

                    // The earlier on-screen offset is restored, clamped so the top row is never
                    // above row 1.
                    if (-1 != topRowOffset)
                    {
                        //現表示位置にカレントを移動
                        grid.SetTopRow(System.Math.Max(row - topRowOffset, 1));
                    }
                }

                // If the target cell cannot become current, for example because it is disabled,
                // the cursor falls back to the first editable cell.
                if (!grid.CurrentCell.MoveTo(row, col, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView))
                {
                    // 元のセルへ移動できない場合は、最初の編集可能セルへ移動
                    MoveCurrentCellToFirstEnabledCell();
                }
            }

            // Ends the batch opened by BeginUpdate.
            grid.EndUpdate(true);

            // The overflow message appears only when the row count equals int.MaxValue - 1 and the
            // display type changed in this call.
            if (int.MaxValue - 1 == GetRowCount())
            {
                if (crossDigit)
                {
                    MessageBox.Show(Controller.DataAdapter.GetString(GXW3StringID.IDS_EDITOR_MESSAGE_ITEM_VALUE_OVERFLOW),
                        Controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// コンテキストメニュー表示
        /// </summary>
        public void ShowContextMenu()
        {
            // おおよその右下座標を算出しコンテキストメニューイベント発生
            Rectangle rect = grid.RangeInfoToRectangle(grid.CurrentCell.RangeInfo);
            // The menu is anchored at the bottom-right corner of the current cell's rectangle,
            // converted to screen coordinates.
            ContextMenuEventArgs e = new ContextMenuEventArgs();
            e.Point = grid.PointToScreen(new Point(rect.Right, rect.Bottom));
            Controller.ShowContextMenu(this, e);
        }

        /// <summary>
        /// 表示形式ダイアログ表示
        /// </summary>
        public void ShowDisplayTypeDialog()
        {
            ProjectInfo.Project.DisplayTypeData dispType;
            // If this pane has no display type, no dialog is shown.
            if (!Controller.DataAdapter.GetDisplayType(PaneNo, out dispType))
            {
                return;
            }

            // The using block disposes the modal dialog on every exit path.
            using (DisplayTypeDialog dialog = new DisplayTypeDialog())
            {
                dialog.InitializeSetting(Controller.DataAdapter, GetDeviceInfo());
                dialog.DisplayType = dispType;
                // Any result other than OK leaves the stored display type unchanged.
                if (DialogResult.OK != dialog.ShowDialog())
                {
                    return;
                }

                // Only the stored type is written here. The grid is rebuilt only when
                // OnUpdateDispType runs.
                Controller.DataAdapter.SetDisplayType(PaneNo, dialog.DisplayType);
            }
        }

        /// <summary>
        /// ペイン内容をコピー
        /// </summary>
        public virtual void Copy(MemoryPaneControl src)
        {
            // Copies the filter state and the source pane's display type. Grid cells are not
            // copied directly.
            SuspendLayout();
            filter.Copy(src.filter);

            ProjectInfo.Project.DisplayTypeData srcDispType;
            Controller.DataAdapter.GetDisplayType(src.PaneNo, out srcDispType);
            Controller.DataAdapter.SetDisplayType(PaneNo, srcDispType);
            ResumeLayout(true);
        }

        #region 機能メニュー

        /// <summary>
        /// クリア可能か
        /// </summary>
        public virtual bool CanEditClear()
        {
            // The filter may clear even on a read-only device. The grid may clear only when the
            // device is writable.
            return filter.CanEditClear() || (!IsReadonlyDevice() && grid.CanEditClear());
        }
        /// <summary>
        /// クリア実行
        /// </summary>
        public virtual bool EditClear()
        {
            // Whichever of filter or grid can act first handles the command, and its result is
            // returned as is.
            if (filter.CanEditClear())
            {
                return filter.EditClear();
            }
            else if (grid.CanEditClear())
            {
                return grid.EditClear();
            }
            return false;
        }

        /// <summary>
        /// *すべて選択を実行する
        /// </summary>
        public virtual bool EditSelectAll()
        {
            // Grid select-all runs only when the filter reports that it did not handle the
            // command.
            if (filter.EditSelectAll())
            {
                return true;
            }
            return grid.EditSelectAll();
        }

        /// <summary>
        /// 表示コメントクリア可能か
        /// </summary>
        public bool CanClearViewingComments()
        {
            // This uses the grid's own IsReadonlyDevice property, not the virtual method below, so
            // subclass overrides of that method do not affect it.
            return !grid.IsReadonlyDevice;
        }
        /// <summary>
        /// 表示コメントをクリアする
        /// </summary>
        public bool ClearViewingComments()
        {
            return grid.ClearViewingComments();
        }

        /// <summary>
        /// デバイスメモリ編集の戻す可能か
        /// </summary>
        public virtual bool CanEditUndo()
        {
            // Unlike clear, cut and paste, a read-only device blocks undo for the filter as well
            // as the grid.
            if (IsReadonlyDevice())
                return false;
            return filter.CanEditUndo() || grid.CanEditUndo();
        }

        /// <summary>
        /// デバイスメモリ編集の戻す実行
        /// </summary>
        public virtual bool EditUndo()
        {
            // WaitCursor shows the busy cursor until the using block ends, including on early
            // returns.
            using (new WaitCursor())
            {
                if (filter.CanEditUndo())
                {
                    return filter.EditUndo();
                }
                else if (grid.CanEditUndo())
                {
                    return grid.EditUndo();
                }
                return false;
            }
        }

        /// <summary>
        /// デバイスメモリ編集のやり直し可能か
        /// </summary>
        public virtual bool CanEditRedo()
        {
            // As with undo, a read-only device blocks redo for both the filter and the grid.
            if (IsReadonlyDevice())
                return false;
            return filter.CanEditRedo() || grid.CanEditRedo();
        }

        /// <summary>
        /// デバイスメモリ編集のやり直し実行
        /// </summary>
        public virtual bool EditRedo()
        {
            using (new WaitCursor())
            {
                if (filter.CanEditRedo())
                {
                    return filter.EditRedo();
                }
                else if (grid.CanEditRedo())
                {
                    return grid.EditRedo();
                }
                return false;
            }
        }

        /// <summary>
        /// デバイスメモリ編集の切り取り可能か
        /// </summary>
        public virtual bool CanEditCut()
        {
            // The filter may cut regardless of read-only state. The grid needs a writable device.
            return filter.CanEditCut() || (!IsReadonlyDevice() && grid.CanEditCut());
        }

        /// <summary>
        /// デバイスメモリ編集の切り取り実行
        /// </summary>
        public virtual bool EditCut()
        {
            using (new WaitCursor())
            {
                if (filter.CanEditCut())
                {
                    return filter.EditCut();
                }
                else if (grid.CanEditCut())
                {
                    return grid.EditCut();
                }
                return false;
            }
        }

        /// <summary>
        /// デバイスメモリ編集のコピー可能か
        /// </summary>
        public virtual bool CanEditCopy()
        {
            // Copy has no read-only check, because it does not change device memory.
            return filter.CanEditCopy() || grid.CanEditCopy();
        }

        /// <summary>
        /// デバイスメモリ編集のコピー実行
        /// </summary>
        public virtual bool EditCopy()
        {
            using (new WaitCursor())
            {
                if (filter.CanEditCopy())
                {
                    return filter.EditCopy();
                }
                else if (grid.CanEditCopy())
                {
                    return grid.EditCopy();
                }
                return false;
            }
        }

        /// <summary>
        /// デバイスメモリ編集の貼り付け可能か
        /// </summary>
        public virtual bool CanEditPaste()
        {
            // The filter may paste regardless of read-only state. The grid needs a writable
            // device.
            return filter.CanEditPaste() || (!IsReadonlyDevice() && grid.CanEditPaste());
        }

        /// <summary>
        /// デバイスメモリ編集の貼り付け実行
        /// </summary>
        public virtual bool EditPaste()
        {
            using (new WaitCursor())
            {
                if (filter.CanEditPaste())
                {
                    return filter.EditPaste();
                }
                else if (grid.CanEditPaste())
                {
                    return grid.EditPaste();
                }
                return false;
            }
        }


        /// <summary>
        /// 一括入力編集の一括入力可能チェック
        /// </summary>
        public bool CanFill()
        {
            // Fill is offered only on a writable device, and then only if the grid allows it.
            if (IsReadonlyDevice())
                return false;

            return grid.CanFill();
        }

        /// <summary>
        /// 一括入力編集の文字列一括入力可能チェック
        /// </summary>
        public bool CanInputString()
        {
            if (IsReadonlyDevice())
                return false;
            return grid.CanInputString();
        }

        /// <summary>
        /// 一括入力編集のビット反転可能チェック
        /// </summary>
        public bool CanBitInverse()
        {
            // Bit inversion has no read-only check at this level; the grid alone decides.
            return grid.CanBitInverse();
        }


        /// <summary>
        /// デバイスメモリデータを更新
        /// </summary>
        public void RefreshMemoryData(bool reload = true)
        {
            // reload defaults to true. OnUpdateDispType passes false to redraw from data that is
            // already loaded.
            grid.RefreshMemoryData(reload);
        }

        /// <summary>
        /// 編集確定
        /// </summary>
        public void EndEdit()
        {
            // Calling this when no edit is in progress does nothing.
            if (grid.IsEditing)
            {
                grid.EndEdit();
            }
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        public DeviceInfo GetDeviceInfo()
        {
            return grid.DeviceInfo;
        }
        #endregion

        /// <summary>
        /// デバイスメモリデータの作成
        /// </summary>
        public ProjectInfo.Project.DeviceMemoryData CreateMemoryData(int rowIndex, int colindex)
        {
            return grid.CreateMemoryData(rowIndex, colindex);
        }

        #region プロパティ
        /// <summary>
        /// カレントセルがメモリエリアか
        /// </summary>
        public bool IsMemoryCol
        {
            // Evaluated against the grid's current cell each time it is read.
            get { return grid.IsMemoryCol(grid.CurrentCell.ColIndex); }
        }

        /// <summary>
        /// カレントセルの行を取得
        /// </summary>
        public int GetCurrentRow()
        { return grid.CurrentCell.RowIndex; }

        /// <summary>
        /// カレントセルの列を取得
        /// </summary>
        public int GetCurrentCol()
        { return grid.CurrentCell.ColIndex; }

        /// <summary>
        /// 行数取得
        /// </summary>
        public int GetRowCount()
        { return grid.RowCount; }

        /// <summary>
        /// 列数取得
        /// </summary>
        public int GetColCount()
        { return grid.Mapper.ColCount; }

        /// <summary>
        /// 編集中のビット数を返す
        /// </summary>
        public int GetCellBits()
        {
            return grid.Mapper.CellBits;
        }

        /// <summary>
        /// 選択されたデバイスの範囲を返す
        /// </summary>
        /// <param name="noBit">true:ビット指定を除外して判定する</param>
        public bool GetSelectedDevice(bool noBit, out DeviceInfo firstDevice, out DeviceInfo lastDevice)
        {
            return grid.GetSelectedDevice(noBit, out firstDevice, out lastDevice);
        }

        /// <summary>
        /// デバイス(プロジェクト内)状態が読み出し専用か
        /// </summary>
        protected virtual bool IsReadonlyDevice()
        {
            // Virtual, so subclasses can change when a device counts as read-only. The default
            // uses the device info's IsReadonly flag.
            if (!GetDeviceInfo().IsReadonly)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイスメモリ範囲変更(DevMemRangeRW)の対象セルが選択されているか
        /// </summary>
        public bool IsDevMemRangeRWTargetCellSelected()
        {
            // The target must be in a memory column and must not be the header row 0.
            if (!grid.IsMemoryCol(GetCurrentCol()))
            {
                return false;
            }
            if (GetCurrentRow() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CellDeviceMapperインスタンスの作成
        /// </summary>
        protected virtual CellDeviceMapper CreateCellDeviceMapper(ProjectInfo.Project.DisplayTypeData displayType)
        {
            // The previous mapper is passed to the new one. On the first call from
            // InitializeEditor, this is whatever mapper the grid already holds.
            return new OfflineCellDeviceMapper(displayType, grid.Mapper);
        }

        /// <summary>
        /// フィルタにデバイス名を反映する
        /// </summary>
        public void Jump(string deviceName)
        {
            // deviceName is passed by reference, so the filter may rewrite it, but the rewritten
            // value is not used here.
            filter.ApplyDeviceName(ref deviceName, true);
        }

        /// <summary>
        /// 初期値一括設定ダイアログへの初期値入力を行う
        /// </summary>
        public string GetSelectedDeviceInitialValueCombo(int paneNo)
        {
            return filter.GetSelectedDeviceInitialValueCombo(paneNo);
        }

        /// <summary>
        /// 最初の編集可能セルへ移動
        /// </summary>
        public void MoveCurrentCellToFirstEnabledCell()
        {
            grid.MoveCurrentCellToFirstEnabledCell();
        }

        /// <summary>
        /// フォーカスをマトリックスにセットする
        /// </summary>
        public void FocusGrid()
        {
            grid.Focus();
        }

        /// <summary>
        /// デバイスメモリ範囲変更(DevMemRangeRW)ダイアログ表示が可能か
        /// </summary>
        public bool CanDevMemRangeRW()
        {
            return grid.CanDevMemRangeRW();
        }

        /// <summary>
        /// デバイスメモリデータの取得ワード数を返す
        /// </summary>
        public int GetDataTypeWords()
        {
            return grid.Mapper.DataTypeWords;
        }
        #endregion
#endregion

        #region 自動生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list and tooltip, and is also passed to the grid's
            // constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナで生成されたコンポーネントの初期化
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryPaneControl));
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            SetGridAndFilterInstance();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // viewFilterImageList
            // 
            this.viewFilterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewFilterImageList.ImageStream")));
            this.viewFilterImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.viewFilterImageList.Images.SetKeyName(0, "Expand_large.bmp");
            this.viewFilterImageList.Images.SetKeyName(1, "Collapse_large.bmp");
            // 
            // grid
            // 
            this.grid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row)));
            this.grid.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.AutoSize = true;
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Enabled = false;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle1.StyleInfo.WrapText = false;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle2.StyleInfo.WrapText = false;
            gridBaseStyle3.Name = "Row Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.Name = "Column Header";
            gridBaseStyle4.StyleInfo.AutoSize = true;
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.grid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.ColCount = 2;
            this.grid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 80)});
            this.grid.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grid.DisableBackColor = System.Drawing.SystemColors.Control;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DragSelectedCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.None;
            this.grid.EnterKeyBehavior = Syncfusion.Windows.Forms.Grid.GridDirectionType.Down;
            this.grid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.grid.Location = new System.Drawing.Point(0, 68);
            this.grid.Name = "grid";
            this.grid.NumberedColHeaders = false;
            this.grid.NumberedRowHeaders = false;
            this.grid.OptimizeDrawBackground = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.AutoSize = false;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle2.StyleInfo.CellType = "Header";
            gridRangeStyle2.StyleInfo.Text = "";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle3.StyleInfo.CellType = "Header";
            this.grid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3});
            this.grid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.grid.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.grid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid.RowCount = 0;
            this.grid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grid.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
            this.grid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.WhenGridActive;
            this.grid.Size = new System.Drawing.Size(834, 350);
            this.grid.SmartSizeBox = false;
            this.grid.SmoothMouseWheelScrolling = false;
            this.grid.TabIndex = 1;
            this.grid.ThemesEnabled = true;
            this.grid.UseRightToLeftCompatibleTextBox = true;
            // 
            // MemoryPaneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            InitializeComponentFilter();
            this.Name = "MemoryPaneControl";
            this.Size = new System.Drawing.Size(834, 418);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>コントロールクラスのインスタンスを設定する</summary>
        protected virtual void SetGridAndFilterInstance()
        {
            // Virtual, so subclasses can supply other grid and filter types. It runs inside
            // InitializeComponent before the grid's BeginInit, so the grid exists when the
            // designer properties are set.
            this.grid = new Mileria.GXW3.WorkWindow.Device.Memory.Editor.OfflineGridControl(this.components);
            this.filter = new Mileria.GXW3.WorkWindow.Device.Memory.Editor.OfflineFilterControl();
        }
        /// <summary>
        /// UI コンポーネントの初期化
        /// </summary>
        protected virtual void InitializeComponentFilter()
        {
            // The filter is added after the grid. WinForms docks the later-added control first, so
            // the top-docked filter takes its strip and the grid fills what is left.
            filter.Dock = System.Windows.Forms.DockStyle.Top;
            filter.Location = new System.Drawing.Point(0, 0);
            filter.Name = "filter";
            // This is only a placeholder; InitializeEditor assigns the pane's real number.
            filter.PaneNo = 0;
            filter.Size = new System.Drawing.Size(834, 42);
            filter.TabIndex = 0;
            this.Controls.Add(this.filter);
        }
        #endregion 自動生成されたコード

        #region 非表示メンバー
        /// <summary>コンポーネントの一覧</summary>
        protected System.ComponentModel.IContainer components;
        /// <summary>ビューフィルタ表示状況用のイメージリスト</summary>
        protected System.Windows.Forms.ImageList viewFilterImageList;
        /// <summary>グリッドデータコントロール</summary>
        protected OfflineGridControl grid;
        /// <summary>フィルターコントロール</summary>
        protected MemoryFilterControl filter;
        /// <summary>ツールチップ</summary>
        protected System.Windows.Forms.ToolTip toolTip1;
        #endregion 非表示メンバー

    }
}
