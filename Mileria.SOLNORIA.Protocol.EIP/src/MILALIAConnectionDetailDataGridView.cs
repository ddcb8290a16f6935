/*
 * Provides a DataGridView for editing detail values in which Enter starts and commits a cell edit
 * while keeping the same cell current, instead of moving down a row. ProcessDataGridViewKey and
 * ProcessDialogKey both handle Enter, and each falls back to the base handling if anything inside
 * throws. A right click first selects the clicked cell and gives the grid focus.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MILALIAConnectionDetailDataGridView : DataGridView
    {
        private System.ComponentModel.IContainer components;

        public MILALIAConnectionDetailDataGridView()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            try
            {
                // Masking with KeyCode strips modifiers, so Shift+Enter and Ctrl+Enter also match
                // here.
                if (Keys.Return == (keyData & Keys.KeyCode))
                {
                    // The test is exact: Alt+Enter is consumed with no action, but Alt+Shift+Enter
                    // has modifiers Alt|Shift, which is not Alt, so it commits like plain Enter.
                    if (Keys.Alt != (keyData & Keys.Modifiers))
                    {
                        // Enterキーでセルの編集を終了する
                        DataGridViewCell currentCell = this.CurrentCell;
                        this.EndEdit();
                        // Clearing and restoring the current cell makes the grid leave the cell
                        // and return to it, so the edit is finished while the same cell stays
                        // current.
                        this.CurrentCell = null;
                        this.CurrentCell = currentCell;
                    }
                    return true;
                }
            }
            catch 
            {
                return base.ProcessDialogKey(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            try
            {
                if (null != e)
                {
                    // 未編集状態でエンターキーが押されたときは編集モードに入る
                    if (!this.IsCurrentCellInEditMode)
                    {
                        if (Keys.Return == e.KeyCode)
                        {
                            // BeginEdit(false) opens the editor without selecting all of the
                            // cell's text.
                            this.BeginEdit(false);
                            return true;
                        }
                    }

                    // 編集中の状態でEnterキーが押された場合は編集を終了する
                    else if (Keys.Return == e.KeyCode)
                    {
                        // Ctrlキーと一緒に押されたときは編集を終了しない（改行）
                        if (Keys.Control != (e.KeyData & Keys.Modifiers))
                        {
                            // The modifier test is exact, so Ctrl+Shift+Enter still commits; the
                            // commit then keeps the same cell current, as in ProcessDialogKey.
                            DataGridViewCell currentCell = this.CurrentCell;
                            this.EndEdit();
                            this.CurrentCell = null;
                            this.CurrentCell = currentCell;
                        }
                        // Enter is reported as handled even when the edit stays open, so the base
                        // grid never moves to the next row.
                        return true;
                    }
                }
            }
            catch 
            {
                return base.ProcessDataGridViewKey(e);
            }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // A null argument returns before the base handler, so no CellMouseDown event is raised
            // for it.
            if (null == e)
            {
                return;
            }

            // 右クリックされたセルが選択されていないとき、そのセルのみを選択する
            if ((-1 < e.RowIndex) && (-1 < e.ColumnIndex) && (MouseButtons.Right == e.Button))
            {
                // An index of -1 means a header was clicked, which the outer test excludes; if the
                // clicked cell is already part of a multi-cell selection, that selection is kept.
                if (!this.SelectedCells.Contains(this[e.ColumnIndex, e.RowIndex]))
                {
                    this.ClearSelection();
                    this.CurrentCell = this[e.ColumnIndex, e.RowIndex];
                    this.CurrentCell.Selected = true;
                }
                // フォーカスを持たせる
                this.Focus();
            }

            base.OnCellMouseDown(e);
        }

        /// <summary>
        /// 使用中リソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
