/*
 * A DataGridView subclass that makes DoubleBuffered settable from outside and keeps column header
 * text on one line. It also changes two keys: Escape cancels an open cell edit unless the grid
 * uses EditOnEnter, and an IME key starts editing the current cell. The constructor creates a
 * components container, and Dispose releases it along with the grid.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.Common
{
    internal class CustomDataGridView : DataGridView
    {
        #region "プロパティ"

        /// <summary>
        /// DataGridViewのDoubleBufferedプロパティの表示を有効化
        /// </summary>
        public new bool DoubleBuffered
        {
            // The new modifier hides the protected base property with a public one; both accessors
            // pass straight through to the base value.
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        #endregion

        #region "フィールド"

        /// <summary>
        /// IContainer型のコンポーネントフィールド
        /// </summary>
        private IContainer components = null;

        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// CustomDataGridViewのデフォルトコンストラクタ
        /// </summary>
        public CustomDataGridView()
            : base()
        {
            this.InitializeComponent();
            // Header text that would need more width is not wrapped onto a second line.
            this.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        }

        #endregion

        #region "メソッド"

        #region "protected"

        /// <summary>キーメッセージ処理</summary>
        /// <param name="msg">Windowsメッセージ</param>
        /// <param name="keyData">キー値</param>
        /// <returns>処理ステータス</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ESCキー押下処理
            if (Keys.Escape == keyData)
            {
                // Nothing happens with EditOnEnter or when no editing control is active. Otherwise
                // CancelEdit restores the cell's original value and EndEdit then leaves edit mode.
                if (EditMode != DataGridViewEditMode.EditOnEnter
                    && this.EditingControl != null)
                {
                    this.CancelEdit();
                    this.EndEdit();
                }
            }

            // Escape is still passed to the base handler, so it is not consumed here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <inheritdoc />
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // IME操作開始
            // KeyValue == 229
            if (229 == e.KeyValue)
            {
                // 229 is the Windows key value reported while an IME is handling a key. Starting
                // the edit with selectAll true lets the composed text replace the cell's content
                // in the editing control.
                BeginEdit(true);
            }

            base.OnPreviewKeyDown(e);
        }


        /// <summary>オブジェクトのDispose</summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        
        #endregion

        #endregion
    }
}
