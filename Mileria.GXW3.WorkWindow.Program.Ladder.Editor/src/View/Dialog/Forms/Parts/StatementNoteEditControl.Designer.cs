namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    partial class StatementNoteEditControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatementNoteEditControl));
            this.m_description = new System.Windows.Forms.Label();
            this.m_grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // m_description
            // 
            this.m_description.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_description.AutoSize = true;
            this.m_description.Location = new System.Drawing.Point(3, 145);
            this.m_description.Name = "m_description";
            this.m_description.Size = new System.Drawing.Size(0, 12);
            this.m_description.TabIndex = 0;
            this.m_description.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // m_grid
            // 
            this.m_grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.m_grid.ColumnInfo = resources.GetString("m_grid.ColumnInfo");
            this.m_grid.ExtendLastCol = true;
            this.m_grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
            this.m_grid.Location = new System.Drawing.Point(2, 10);
            this.m_grid.Name = "m_grid";
            this.m_grid.Rows.Count = 2;
            this.m_grid.Rows.DefaultSize = 18;
            this.m_grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_grid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.m_grid.Size = new System.Drawing.Size(560, 132);
            this.m_grid.StyleInfo = resources.GetString("m_grid.StyleInfo");
            this.m_grid.TabIndex = 1;
            this.m_grid.SelChange += new System.EventHandler(this.OnSelChange);
            this.m_grid.LeaveCell += new System.EventHandler(this.OnLeaveCell);
            this.m_grid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnGridSetupEditor);
            this.m_grid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.OnGridValidateEdit);
            this.m_grid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnGridStartEdit);
            this.m_grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnEditStatementNote);
            this.m_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.m_grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.m_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.OnKeyDownEdit);
            this.m_grid.ChangeEdit += new System.EventHandler(this.OnChangeEdit);
            this.m_grid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.OnKeyPressEdit);
            // 
            // StatementNoteEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_grid);
            this.Controls.Add(this.m_description);
            this.Name = "StatementNoteEditControl";
            this.Size = new System.Drawing.Size(570, 158);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label m_description;  //説明文ラベル
        protected C1.Win.C1FlexGrid.C1FlexGrid m_grid;     //セルコントロール
    }
}
