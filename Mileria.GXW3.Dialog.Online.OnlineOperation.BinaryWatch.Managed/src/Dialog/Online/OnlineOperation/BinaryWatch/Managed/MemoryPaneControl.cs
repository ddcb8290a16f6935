/*
 * Shows controller-supplied memory data in a grid pane and keeps the grid's display format, label
 * list and focused cell consistent as they change. InitializeEditor must be called first: it
 * stores the controller, prepares the grid and installs a cell mapper built from the default
 * display format and the controller's label list. Format changes and label refreshes replace or
 * update that mapper, and format changes put the focus back on the cell showing the same label.
 * Monitoring start, stop and status are passed straight to the controller. RowEditTextRenderer is
 * a cell renderer that ignores double-click and F2 on text cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Syncfusion.Windows.Forms;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// オンラインメモリパネル
    /// </summary>
    public class MemoryPaneControl : UserControl
    {
        //// コントローラ
        public MemoryController Controller;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryPaneControl()
        {
            // The grid is built here, but Controller stays null until InitializeEditor runs, so
            // the monitor methods and UpdateBinaryWatch need that call first.
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when both the grid setup and the label read succeed; on either failure
        /// it returns false at once and the later steps do not run.
        /// </summary>
        public bool InitializeEditor(MemoryController controller)
        {
            bool ret = false;
            this.Controller = controller;
            ret = grid.InitializeEditor(controller);
            if (!ret)
            {
                return ret;
            }

            // デフォルト表示形式
            DisplayTypeBinaryData ditsr = new DisplayTypeBinaryData();
            // Filled by the controller through the ref parameter; the list handed to the mapper is
            // whatever the call leaves here.
            List<LabelInfo> listLabelInfo = new List<LabelInfo>();
            // A failed label read ends initialization before any mapper is built, leaving the
            // grid's existing mapper.
            ret = this.Controller.BinaryWatchCtrl.GetEntityLabelInfoList(ref listLabelInfo);
            if (!ret)
            {
                return ret;
            }
            // メモリビューはNOCOMMENT設定
            grid.Mapper = new OnlineCellDeviceMapper(ditsr, grid.Mapper);
            // Labels are attached before comments are updated, because the comment update works on
            // the mapper's current label list.
            grid.Mapper.LabelInfoList = listLabelInfo;
            grid.UpdateLabelComment(false);
            // This builds a second mapper around the one just installed and moves focus to the
            // first data row or column if needed.
            UpdateDispType(ditsr);

            return ret;
        }

        /// <summary>
        /// 表示形式更新
        /// </summary>
        /// <param name="displayType"></param>
        private void UpdateDispType(DisplayTypeBinaryData displayType)
        {
            // The current cell's label is taken before the mapper is swapped so focus can be
            // placed back on the same data after the layout changes.
            CellLabelInfo info = GetCurrentCellLabelInfo();
            // When no label info can be made, the method does nothing, and the new display type is
            // not applied either.
            if (info != null)
            {
                grid.BeginUpdate(BeginUpdateOptions.Invalidate);
                // The column type is read from the old layout, before the new mapper changes the
                // columns.
                int targetColIndex = grid.GetColType(GetCurrentCol());
                grid.Mapper = new OnlineCellDeviceMapper(displayType, grid.Mapper);
                grid.ReloadLabelInfo();

                // -1 marks "not set"; if LabelToRowCol leaves the value unchanged, the clamps
                // below turn it into row 1 or the first memory-data column.
                int rowTo = -1;
                int colTo = -1;

                //カレントセルのフォーカスを復元
                grid.LabelToRowCol(info, targetColIndex, ref rowTo, ref colTo);
                //フォーカス行は1以下にならないように
                if (rowTo < 1)
                {
                    // Row 0 is the column header row, so a result of -1 or 0 becomes 1.
                    rowTo = 1;
                }
                // The column is also kept at or to the right of the first memory-data column.
                if (colTo < grid.GetColTypeMemoryData())
                {
                    colTo = grid.GetColTypeMemoryData();
                }
                // BeginUpdate and EndUpdate wrap the mapper swap and the move, so the grid
                // repaints once after the focus lands.
                grid.CurrentCell.MoveTo(rowTo, colTo, GridSetCurrentCellOptions.ScrollInView);
                grid.EndUpdate(true);
            }
        }

        /// <summary>
        /// 現在ｾﾙのLabelInfoを返す
        /// </summary>
        /// <returns></returns>
        private CellLabelInfo GetCurrentCellLabelInfo()
        {
            // Converts the grid position into the mapper's data coordinates, so a label can be
            // looked up independently of the header row and of non-memory columns.
            CellLabelInfo info = null;

            // ﾀｲﾄﾙｺﾗﾑやﾍｯﾀﾞｺﾗﾑを含めたｾﾙから8進数ﾓｰﾄﾞなどを含んだ
            // ｾﾙを返すので補正する
            int row = GetCurrentRow();
            int col = GetCurrentCol();
            // 行補正
            row -= 1;
            // After removing the header row, grid row 5 becomes data row 4, and a row outside
            // 0..GetRowCount()-1 falls back to data row 0.
            if (0 > row || GetRowCount() <= row)
            {
                row = 0;
            }
            // 列補正
            if (grid.IsMemoryCol(col))
            {
                // For example, if the first memory-data column is 2, grid column 5 becomes data
                // column 3.
                col -= grid.GetColTypeMemoryData();
            }
            if (0 > col || GetColCount() <= col)
            {
                // A column outside the mapper's column count falls back to the first label column
                // in the line.
                col = grid.Mapper.GetFirstLabelColInLine();
            }

            // A disabled current cell makes the first label column in the line the target.
            if (!GetCellEnable(GetCurrentRow(),GetCurrentCol()))
            {
                // The enabled check uses the uncorrected grid position, not the corrected row and
                // column.
                col = grid.Mapper.GetFirstLabelColInLine();
            }

            // ｾﾙを返す
            info = grid.CreateCellLabelInfo(row, col);
            if (info == null)
            {
                // If this fallback also returns null, the caller receives null.
                info = grid.CreateCellLabelInfo(0, grid.Mapper.GetFirstLabelColInLine());
            }
            return info;
        }


        /// <summary>
        /// 表示形式設定ダイアログ表示
        /// </summary>
        public void ShowDisplayTypeDialog()
        {
            DisplayTypeBinaryData before = new DisplayTypeBinaryData();
            // The old format is copied first, because the dialog gets its own copy and the comment
            // mode is compared afterwards.
            before.Copy(grid.Mapper.DisplayType);

            // The dialog works on its own copy of the format, so cancelling leaves the grid's
            // mapper untouched.
            using (DisplayTypeDialog dialog = new DisplayTypeDialog())
            {
                dialog.InitializeSetting();
                dialog.DisplayType.Copy(grid.Mapper.DisplayType);
                // If the dialog is not accepted, the method returns without reloading comments or
                // changing the format.
                if (DialogResult.OK != dialog.ShowDialog()) return;

                DisplayTypeBinaryData after = dialog.DisplayType;

                // コメントを直したら再読込
                if (before.DispType != after.DispType)
                {
                    // Comments are reloaded only when DispType changed, before the mapper is
                    // rebuilt.
                    grid.UpdateLabelComment(true);
                }

                UpdateDispType(dialog.DisplayType);
            }  
        }

        /// <summary>
        /// 全てを選択
        /// </summary>
        /// <returns></returns>
        public bool EditSelectAll()
        {
            return grid.EditSelectAll();
        }


        /// <summary>
        /// Tells whether the current cell is in a memory column, using the grid's column index, not
        /// the mapper's data column.
        /// </summary>
        public bool IsMemoryCol
        {
            get { return grid.IsMemoryCol(grid.CurrentCell.ColIndex); }
        }

        /// <summary>
        /// 現在行を返す
        /// </summary>
        /// <returns></returns>
        public int GetCurrentRow()
        {
            return grid.CurrentCell.RowIndex;
        }

        /// <summary>
        /// 現在列を返す
        /// </summary>
        /// <returns></returns>
        /// <remarks>!メモリとテキストを含む!</remarks>
        public int GetCurrentCol()
        {
            // The returned index counts header, memory and text columns, so it must be corrected
            // before it is used as a mapper column.
            return grid.CurrentCell.ColIndex;
        }

        /// <summary>
        /// 行数を返す
        /// </summary>
        /// <returns>行数</returns>
        public int GetRowCount()
        {
            return grid.RowCount;
        }

        /// <summary>
        /// 列数を返す
        /// </summary>
        /// <returns>列数</returns>
        public int GetColCount()
        {
            // This is the mapper's column count, not grid.ColCount, which GetCellEnable uses.
            return grid.Mapper.ColCount;
        }

        public int GetCellBits()
        {
            return grid.Mapper.CellBits;
        }


        /// <summary>
        /// セルの Enabledフラグを返す
        /// </summary>
        public bool GetCellEnable(int rowIndex, int colIndex)
        {
            // A position outside the grid returns false, so callers treat it like a disabled cell.
            bool ret = false;
            // The upper bounds are inclusive, so an index equal to the count reaches the grid
            // indexer.
            if (0 <= rowIndex && grid.RowCount >= rowIndex &&
                0 <= colIndex && grid.ColCount >= colIndex)
            {
                ret = grid[rowIndex, colIndex].Enabled;
            }
            return ret;
        }

        /// <summary>
        /// Re-reads the controller's label list and applies it to the current mapper without
        /// changing the display format; if the read fails, nothing changes and monitoring is left
        /// as it was.
        /// </summary>
        public void UpdateBinaryWatch()
        {
            List<LabelInfo> listLabelInfo = new List<LabelInfo>();
            if (this.Controller.BinaryWatchCtrl.GetEntityLabelInfoList(ref listLabelInfo))
            {
                // Monitoring is stopped before labels change and started again afterwards, so the
                // device read uses the new labels.
                if (!StopMonitor())
                {
                    return;
                }

                // The mapper's labels are set first, then comments are updated, then the grid
                // reloads its label data.
                grid.Mapper.LabelInfoList = listLabelInfo;
                grid.UpdateLabelComment(false);
                grid.ReloadLabelInfo();

                StartMonitor();
            }
        }

        /// <summary>
        /// ﾓﾆﾀ開始
        /// </summary>
        public bool StartMonitor()
        {
            // As written this always returns true, whatever the controller does.
            this.Controller.StartMonitor();
            return true;
        }

        /// <summary>
        /// ﾓﾆﾀ終了
        /// </summary>
        public bool StopMonitor()
        {
            this.Controller.StopMonitor();
            return true;
        }

        /// <summary>
        /// ﾓﾆﾀ状態を返す
        /// </summary>
        /// <returns></returns>
        public bool GetMonitorStatus()
        {
            return this.Controller.IsMonitor;
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released before the controller, then the base control.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing && Controller != null)
            {
                // This pane disposes its controller, which stops any running monitoring and
                // releases the status slot.
                Controller.Dispose();
                // Clearing the field means a second Dispose call skips the controller.
                Controller = null;
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryPaneControl));
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth1 = new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 100);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth2 = new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 69);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth3 = new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth4 = new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth5 = new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth6 = new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth7 = new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth8 = new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth9 = new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth10 = new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth11 = new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth12 = new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth13 = new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth14 = new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth15 = new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth16 = new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth17 = new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth18 = new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 80);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth19 = new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 80);
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRowHeight gridRowHeight1 = new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21);
            this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
            this.grid = new Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed.OnlineGridControl(this.components);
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
            this.grid.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.grid.BackColor2 = System.Drawing.Color.AliceBlue;
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.AutoSize = true;
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Enabled = false;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); //"203, 199, 184", "238, 234, 216"
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle1.StyleInfo.WrapText = false;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle2.StyleInfo.WrapText = false;
            gridBaseStyle3.Name = "Row Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); //"203, 199, 184", "238, 234, 216"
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
            gridColWidth1,
            gridColWidth2,
            gridColWidth3,
            gridColWidth4,
            gridColWidth5,
            gridColWidth6,
            gridColWidth7,
            gridColWidth8,
            gridColWidth9,
            gridColWidth10,
            gridColWidth11,
            gridColWidth12,
            gridColWidth13,
            gridColWidth14,
            gridColWidth15,
            gridColWidth16,
            gridColWidth17,
            gridColWidth18,
            gridColWidth19});
            this.grid.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grid.DisableBackColor = System.Drawing.SystemColors.Control;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DragSelectedCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.None;
            this.grid.EnterKeyBehavior = Syncfusion.Windows.Forms.Grid.GridDirectionType.Right;
            this.grid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2003;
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
            this.grid.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.grid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid.RowCount = 0;
            this.grid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            gridRowHeight1});
            this.grid.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
            this.grid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.grid.Size = new System.Drawing.Size(834, 350);
            this.grid.SmartSizeBox = false;
            this.grid.SmoothMouseWheelScrolling = false;
            this.grid.TabIndex = 1;
            this.grid.ThemesEnabled = true;
            this.grid.UseRightToLeftCompatibleTextBox = true;
            this.grid.CellToolTip.AutoPopDelay = 2000;
            // 
            // MemoryPaneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "MemoryPaneControl";
            this.Size = new System.Drawing.Size(834, 418);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;

        private ImageList viewFilterImageList;
        /// <summary>
        /// Protected so that derived panes can reach the grid and its mapper directly.
        /// </summary>
        protected OnlineGridControl grid;
    }


    /// <summary>
    /// RowEditTextRenderer
    /// </summary>
    internal class RowEditTextRenderer : RowEditMemoryRenderer
    {
        /// <summary>
        /// Adds nothing to the constructor; only the editing input is changed.
        /// </summary>
        public RowEditTextRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
        }

        /// <summary>
        /// The base handler is not called, so double-clicking a text cell never starts editing.
        /// </summary>
        protected override void OnDoubleClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
            // Textでは編集させないのでダブルクリックは規定動作を行わない
            return;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Textでは編集させないのでF2は規定動作を行わない
            if (Keys.F2 == e.KeyCode)
            {
                // F2 is marked handled so it does not open the editor; other keys keep the base
                // behaviour.
                e.Handled = true;
                return;
            }
            // Every key except F2 keeps the base behaviour, including navigation.
            base.OnKeyDown(e);
        }
    }


}
