using C1.Win.C1FlexGrid;
using System;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// ContextMenuのイベント情報クラスです
    /// </summary>
    public class ContextMenuEventArgs : EventArgs
    {
        /// <summary>
        /// マウスポインターの座標
        /// </summary>
        public System.Drawing.Point Point { get; set; }

        /// <summary>
        /// ContextMenuのイベント情報クラスのコンストラクタです
        /// </summary>
        public ContextMenuEventArgs()
        {
            // The point defaults to the origin until the raiser sets it.
            Point = new System.Drawing.Point(0, 0);
        }
    }

    /// <summary>
    /// C1.Win.C1FlexGrid.C1FlexGridの汎用的なコントロールです
    /// </summary>
    public class BaseGridControl : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// 必要なデザイナー変数です
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// BaseGridControlのコンストラクタです
        /// </summary>
        internal BaseGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        internal virtual void Initialize()
        {
        }

        /// <summary>
        /// 現在のグリットセルのテキストを取得する
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <returns>現在のグリットセルのテキスト</returns>
        internal string GetCellText(int row, int col)
        {
            // An empty cell holds null; it is returned as an empty string so callers never need a
            // null check.
            if (null == this[row, col])
            {
                return string.Empty;
            }

            return this[row, col].ToString();
        }

        /// <summary>
        /// 現在のグリットセルに指定されたテキストを設定する
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <param name="value">設定する値</param>
        /// <param name="maxLength">設定する値の最大桁数</param>
        internal void SetCellText(int row, int col, string value, int maxLength = 0)
        {
            string text = string.Empty;

            // A null value is stored as an empty string, never as null.
            if (value != null)
            {
                text = value;
            }

            // A maxLength of zero or less means no limit; otherwise longer text is cut, for
            // example "ABCDEF" with maxLength 4 is stored as "ABCD".
            if (0 < maxLength && maxLength < text.Length)
            {
                this[row, col] = text.Substring(0, maxLength);
            }
            else
            {
                this[row, col] = text;
            }
        }

        /// <summary>
        /// 行を編集可能かを設定します
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="editing">編集可能か</param>
        internal void SetRowEditing(int row, bool editing)
        {
            this.Rows[row].AllowEditing = editing;
        }

        /// <summary>
        /// 列が編集可能かを取得します
        /// </summary>
        /// <param name="col">列位置</param>
        /// <returns>列が編集可能か</returns>
        internal bool IsColAllowEditing(int col)
        {
            return this.Cols[col].AllowEditing;
        }

        /// <summary>
        /// 行を可視状態にするかを設定します
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="visible">可視状態にするか</param>
        internal void SetRowVisible(int row, bool visible)
        {
            this.Rows[row].Visible = visible;
        }

        /// <summary>
        /// 行が可視状態のかを取得します
        /// </summary>
        /// <param name="row">行位置</param>
        /// <returns>行が可視状態か</returns>
        internal bool IsRowVisible(int row)
        {
            // IsVisible is read rather than Visible, so this reports whether the row is actually
            // shown, which CheckFilterValidRow relies on when skipping filtered rows.
            return this.Rows[row].IsVisible;
        }

        /// <summary>
        /// 指定のセルにスタイルを設定します
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <param name="gridStyle">設定するスタイル名</param>
        internal void SetGridCellStyle(int row, int col, string gridStyle)
        {
            CellRange range = this.GetCellRange(row, col);
            // The style name must already exist in Styles; the lookup does not create it.
            range.Style = this.Styles[gridStyle];
        }

        /// <summary>
        /// 選択範囲を設定します
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <param name="rowSel">選択範囲の終点の行位置</param>
        /// <param name="colSel">選択範囲の終点の列位置</param>
        internal void SelectionGridCell(int row, int col, int rowSel, int colSel)
        {
            // Row and Col are set before RowSel and ColSel, because setting the cursor cell resets
            // the selection end to it; reversing the order would lose the range.
            this.Row = row;
            this.Col = col;
            this.RowSel = rowSel;
            this.ColSel = colSel;
        }

        /// <summary>
        /// 指定のセルを選択格にします
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        internal void SelectionGridCell(int row, int col)
        {
            SelectionGridCell(row, col, row, col);
        }

        /// <summary>
        /// 選択範囲が複数かを取得します
        /// </summary>
        /// <param name="cellRange">選択範囲</param>
        /// <returns>選択範囲が複数の場合はtrue、単一の場合はfalse</returns>
        internal bool IsGridCellMultiSelect(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            // True when the range spans more than one row or more than one column, so a single row
            // with two columns counts as multiple.
            return (cellRange.TopRow != cellRange.BottomRow) || cellRange.LeftCol != cellRange.RightCol;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化を行います
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
