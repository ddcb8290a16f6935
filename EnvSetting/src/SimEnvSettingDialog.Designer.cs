namespace EnvSetting
{
    partial class SimEnvSettingDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimEnvSettingDialog));
            this.datagrid = new System.Windows.Forms.DataGridView();
            this.dgSlot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgUnitType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label_message = new System.Windows.Forms.Label();
            this.button_default = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.directionButton_MoveUp = new EnvSetting.DirectionButton();
            this.directionButton_MoveDown = new EnvSetting.DirectionButton();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // datagrid
            // 
            this.datagrid.AllowUserToAddRows = false;
            this.datagrid.AllowUserToDeleteRows = false;
            this.datagrid.AllowUserToResizeColumns = false;
            this.datagrid.AllowUserToResizeRows = false;
            this.datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgSlot,
            this.dgUnitType});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.datagrid.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.datagrid, "datagrid");
            this.datagrid.MultiSelect = false;
            this.datagrid.Name = "datagrid";
            this.datagrid.RowHeadersVisible = false;
            this.datagrid.RowTemplate.Height = 21;
            this.datagrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.datagrid.StandardTab = true;
            this.datagrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.datagrid_CellBeginEdit);
            this.datagrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagrid_CellEndEdit);
            this.datagrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagrid_CellMouseClick);
            this.datagrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.datagrid_CurrentCellDirtyStateChanged);
            
            // 
            // dgSlot
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dgSlot.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgSlot, "dgSlot");
            this.dgSlot.MaxInputLength = 10;
            this.dgSlot.Name = "dgSlot";
            this.dgSlot.ReadOnly = true;
            this.dgSlot.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSlot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgUnitType
            // 
            this.dgUnitType.AutoComplete = false;
            this.dgUnitType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgUnitType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgUnitType.DropDownWidth = 200;
            this.dgUnitType.FillWeight = 250F;
            resources.ApplyResources(this.dgUnitType, "dgUnitType");
            this.dgUnitType.MaxDropDownItems = 5;
            this.dgUnitType.Name = "dgUnitType";
            this.dgUnitType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // label_message
            // 
            resources.ApplyResources(this.label_message, "label_message");
            this.label_message.Name = "label_message";
            // 
            // button_default
            // 
            resources.ApplyResources(this.button_default, "button_default");
            this.button_default.Name = "button_default";
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // directionButton_MoveUp
            // 
            this.directionButton_MoveUp.Direction = EnvSetting.DirectionButton.DirectionType.Up;
            this.directionButton_MoveUp.DirectionColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.directionButton_MoveUp, "directionButton_MoveUp");
            this.directionButton_MoveUp.Name = "directionButton_MoveUp";
            this.directionButton_MoveUp.UseVisualStyleBackColor = true;
            this.directionButton_MoveUp.Click += new System.EventHandler(this.button_MoveUp_Click);
            // 
            // directionButton_MoveDown
            // 
            this.directionButton_MoveDown.Direction = EnvSetting.DirectionButton.DirectionType.Down;
            this.directionButton_MoveDown.DirectionColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.directionButton_MoveDown, "directionButton_MoveDown");
            this.directionButton_MoveDown.Name = "directionButton_MoveDown";
            this.directionButton_MoveDown.UseVisualStyleBackColor = true;
            this.directionButton_MoveDown.Click += new System.EventHandler(this.button_MoveDown_Click);
            // 
            // SimEnvSettingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.directionButton_MoveDown);
            this.Controls.Add(this.directionButton_MoveUp);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.datagrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimEnvSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView datagrid;
        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.Button button_default;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSlot;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgUnitType;
        private EnvSetting.DirectionButton directionButton_MoveUp;
        private EnvSetting.DirectionButton directionButton_MoveDown;
    }
}
