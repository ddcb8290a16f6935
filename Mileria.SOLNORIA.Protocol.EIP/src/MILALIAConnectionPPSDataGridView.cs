/*
 * Configures a DataGridView that shows five text columns for connection PPS settings: connection
 * number, scan list type, class, PPS and comment. The constructor creates and styles the columns
 * but does not attach them; they appear only after AddPPSColumnRange is called.
 * AutoGenerateColumns is turned off, so a bound data source fills only these columns, matched by
 * their DataPropertyName. The nested enum lists the columns in the same order as they are added.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// コネクション設定のPPS用のDataGridView
    /// </summary>
    public class MILALIAConnectionPPSDataGridView : DataGridView
    {
        /// <summary>
        /// コネクション番号の列
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnConnectionNo;
        /// <summary>
        /// スキャンリスト種別の列
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnScanListType;
        /// <summary>
        /// CLASSの列
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnCLASS;
        /// <summary>
        /// PPSの列
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnPPS;
        /// <summary>
        /// コメントの列
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnComment;
        /// <summary>
        /// コンポーネントのコンテナ
        /// </summary>
        private IContainer components; 
        /// <summary>
        /// MILALIAConnectionPPSDataGridViewのコンストラクタです
        /// </summary>
        public MILALIAConnectionPPSDataGridView()
            : base()
        {
            // InitializeComponent only sets the control's name and layout, so running it before
            // the columns are built does not affect them.
            this.InitializeComponent();
            // The columns are created here but stay detached from the grid until AddPPSColumnRange
            // adds them.
            this.m_ColumnConnectionNo = new DataGridViewTextBoxColumn();
            this.m_ColumnScanListType = new DataGridViewTextBoxColumn();
            this.m_ColumnCLASS = new DataGridViewTextBoxColumn();
            this.m_ColumnPPS = new DataGridViewTextBoxColumn();
            this.m_ColumnComment = new DataGridViewTextBoxColumn();
            // 
            // m_ColumnConnectionNo
            // 
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            // Only the connection number column gets centered cells; the other columns use the
            // grid's default style.
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // When a data source is bound, each cell shows the item property whose name equals
            // DataPropertyName, and a name with no matching property leaves the column empty.
            this.m_ColumnConnectionNo.DataPropertyName = "ColumnConnectionNo";
            this.m_ColumnConnectionNo.HeaderText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_GRIDCOLUMN_CONNECTIONNO;
            // Widths are in pixels, and a minimum of 2 lets the user drag a column almost shut.
            this.m_ColumnConnectionNo.Width = 32;
            this.m_ColumnConnectionNo.MinimumWidth = 2;
            this.m_ColumnConnectionNo.DefaultCellStyle = cellStyle1;
            // 
            // m_ColumnScanListType
            // 
            this.m_ColumnScanListType.DataPropertyName = "ColumnScanListType";
            // Header texts come from the project's resources.
            this.m_ColumnScanListType.HeaderText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_GRIDCOLUMN_SCANLISTTYPE;
            this.m_ColumnScanListType.Width = 84;
            this.m_ColumnScanListType.MinimumWidth = 2;
            // 
            // m_ColumnCLASS
            // 
            this.m_ColumnCLASS.DataPropertyName = "ColumnConnectionType";
            // The header reads CLASS, but the column is bound to ColumnConnectionType, in line
            // with the CONNECTIONTYPE enum entry in the same position.
            this.m_ColumnCLASS.HeaderText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_GRIDCOLUMN_CLASS;
            this.m_ColumnCLASS.Width = 84;
            this.m_ColumnCLASS.MinimumWidth = 2;
            // 
            // m_ColumnPPS
            // 
            this.m_ColumnPPS.DataPropertyName = "ColumnPPS";
            // The PPS values come from the bound item's ColumnPPS property.
            this.m_ColumnPPS.HeaderText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_GRIDCOLUMN_PPS;
            this.m_ColumnPPS.Width = 80;
            this.m_ColumnPPS.MinimumWidth = 2;
            // 
            // m_ColumnComment
            // 
            this.m_ColumnComment.DataPropertyName = "ColumnComment";
            // The comment column is the widest of the five, at 120 pixels.
            this.m_ColumnComment.HeaderText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_GRIDCOLUMN_COMMENT;
            this.m_ColumnComment.Width = 120;
            this.m_ColumnComment.MinimumWidth = 2;
            // 
            // MILALIAConnectionPPSDataGridView
            // 
            this.AutoGenerateColumns = false;
            // Double buffering reduces flicker when the grid redraws many rows.
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// PPS用のカラムを追加する
        /// </summary>
        public void AddPPSColumnRange(){
            // The array order sets the display order and matches the ConnectionColumnType
            // ordinals, from CONNECTIONNO at 0 to COMMENT at 4. A second call would try to add
            // columns that already belong to this grid.
            Columns.AddRange(new DataGridViewColumn[] { m_ColumnConnectionNo, m_ColumnScanListType, m_ColumnCLASS, m_ColumnPPS, m_ColumnComment });
        }
        /// <summary>
        /// DataGridViewを開放する
        /// </summary>
        /// <param name="disposing">破棄フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not on the finalizer path.
            if (disposing && (this.components != null))
            {
                // Disposing the container also disposes the components it holds.
                this.components.Dispose();
            }
            // The base call releases the grid itself, together with the columns attached to it.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designerで必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MILALIAConnectionPPSDataGridView
            // 
            this.Name = "MILALIAConnectionPPSDataGridView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Columnの種類を定義したEnum
        /// </summary>
        public enum ConnectionColumnType
        {
            /// <summary>
            /// コネクション番号
            /// </summary>
            CONNECTIONNO,
            /// <summary>
            /// スキャンリストの種別
            /// </summary>
            SCANLISTTYPE,
            /// <summary>
            /// コネクションの種別
            /// </summary>
            CONNECTIONTYPE,
            /// <summary>
            /// PPS定義
            /// </summary>
            PPS,
            /// <summary>
            /// コメント
            /// </summary>
            COMMENT,
        }
    }
}
