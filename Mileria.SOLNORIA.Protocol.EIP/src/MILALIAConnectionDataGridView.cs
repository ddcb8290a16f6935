/*
 * Shows one row per connection in seven text columns, filled from a data source by property name
 * rather than by generated columns. The constructor builds and styles the columns but does not
 * attach them, so a caller must call AddColumnRange once afterwards to put them on the grid in
 * ConnectionColumnType order. A separate internal class holds fixed column indices for a name,
 * value and unit grid.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MILALIAConnectionDataGridView : DataGridView
    {
        private DataGridViewTextBoxColumn m_ColumnConnectionNo;
        private DataGridViewTextBoxColumn m_ColumnScanListType;
        private DataGridViewTextBoxColumn m_ColumnComment;
        private DataGridViewTextBoxColumn m_ColumnUnitName;
        private DataGridViewTextBoxColumn m_ColumnModuleName;
        private DataGridViewTextBoxColumn m_ColumnIPAddress;
        private DataGridViewTextBoxColumn m_ColumnSlotNo;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 列表列类型
        /// </summary>
        public enum ConnectionColumnType
        {
            /// <summary>
            /// The values run 0 to 6 in the same order that AddColumnRange adds the columns, so
            /// each value equals its column's index when these are the grid's only columns; reorder
            /// both together.
            /// </summary>
            CONNECTIONNO = 0,   // 接続番号
            SCANLISTTYPE,       // スキャンリスト区分
            COMMENT,            // コメント
            UNITNAME,           // ユニット名
            MODULENAME,         // モジュール名
            IPADDRESS,          // IPアドレス
            SLOTNO,             // スロットNo
        }

        public MILALIAConnectionDataGridView()
        {
            InitializeComponent();

            this.m_ColumnConnectionNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnScanListType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnModuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnSlotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();

            // One style object is shared by the connection number, IP address and slot columns, so
            // a later change to it re-aligns all three; the other columns keep the grid's default
            // alignment.
            DataGridViewCellStyle CenterCellStyle = new DataGridViewCellStyle();
            CenterCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // DataPropertyName names the member of each bound item that fills this column; with
            // AutoGenerateColumns off, the data source must expose members with these exact names
            // or the column stays unbound.
            this.m_ColumnConnectionNo.DataPropertyName = "ColumnConnectionNo";
            // Header texts come from resource strings, so localized resource files can change them
            // without code changes.
            this.m_ColumnConnectionNo.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_CONNECTIONNO;
            this.m_ColumnConnectionNo.Width = 32;
            // 2 is the smallest minimum width a DataGridViewColumn accepts, so users can drag each
            // column almost closed.
            this.m_ColumnConnectionNo.MinimumWidth = 2;
            this.m_ColumnConnectionNo.DefaultCellStyle = CenterCellStyle;

            this.m_ColumnScanListType.DataPropertyName = "ColumnScanListType";
            this.m_ColumnScanListType.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_SCANLISTTYPE;
            this.m_ColumnScanListType.Width = 84;
            this.m_ColumnScanListType.MinimumWidth = 2;

            this.m_ColumnComment.DataPropertyName = "ColumnComment";
            this.m_ColumnComment.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_COMMENT;
            this.m_ColumnComment.Width = 120;
            this.m_ColumnComment.MinimumWidth = 2;

            this.m_ColumnUnitName.DataPropertyName = "ColumnUnitName";
            this.m_ColumnUnitName.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_UNITNAME;
            this.m_ColumnUnitName.Width = 150;
            this.m_ColumnUnitName.MinimumWidth = 2;

            this.m_ColumnModuleName.DataPropertyName = "ColumnModuleName";
            this.m_ColumnModuleName.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_MODULENAME;
            this.m_ColumnModuleName.Width = 150;
            this.m_ColumnModuleName.MinimumWidth = 2;

            this.m_ColumnIPAddress.DataPropertyName = "ColumnIPAddress";
            this.m_ColumnIPAddress.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_IPADDRESS;
            this.m_ColumnIPAddress.Width = 100;
            this.m_ColumnIPAddress.MinimumWidth = 2;
            this.m_ColumnIPAddress.DefaultCellStyle = CenterCellStyle;

            this.m_ColumnSlotNo.DataPropertyName = "ColumnSlotNo";
            this.m_ColumnSlotNo.HeaderText = Properties.Resources.CONNECTION_GRIDCOLUMN_SLOTNO;
            this.m_ColumnSlotNo.Width = 70;
            this.m_ColumnSlotNo.MinimumWidth = 2;
            this.m_ColumnSlotNo.DefaultCellStyle = CenterCellStyle;

            // Turned off so that binding a data source does not add a column for every public
            // property of the items; only the seven columns above appear, matched through
            // DataPropertyName.
            this.AutoGenerateColumns = false;

            // Double buffering paints the grid off screen first, which cuts flicker when many rows
            // repaint.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Attaches the seven prepared columns in enum order. Call it once after construction,
        /// since a column that already belongs to a grid cannot be added again.
        /// </summary>
        public void AddColumnRange()
        {
            this.Columns.AddRange(
                    this.m_ColumnConnectionNo,
                    this.m_ColumnScanListType,
                    this.m_ColumnComment,
                    this.m_ColumnUnitName,
                    this.m_ColumnModuleName,
                    this.m_ColumnIPAddress,
                    this.m_ColumnSlotNo
                );
        }

        /// <summary>
        /// 使用中リソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose and only if it exists;
            // base.Dispose runs in every case so the grid's own resources are released.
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
            this.SuspendLayout();
            // 
            // MILALIAConnectionDataGridView
            // 
            this.Name = "MILALIAConnectionDataGridView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// 接続詳細定数クラス
    /// </summary>
    internal class MILALIAConnectionDetailColumn
    {
        /// <summary>
        /// GridViewの「名称」列のインデックス
        /// </summary>
        public static readonly int NAME_INDEX = 0;
        /// <summary>
        /// GridViewの「設定値」列のインデックス
        /// </summary>
        public static readonly int VALUE_INDEX = 1;
        /// <summary>
        /// GridViewの「単位」列のインデックス
        /// </summary>
        public static readonly int UNIT_INDEX = 2;
        /// <summary>
        /// MILALIAConnectionDetailColumn
        /// </summary>
        public MILALIAConnectionDetailColumn() 
        { 
        }
    }
}
