namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class FavoriteSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.dataGridView_Setting = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DispSetting = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Favorite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button_Default = new System.Windows.Forms.Button();
            this.button_ParaPrg = new System.Windows.Forms.Button();
            this.button_Label = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Setting)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(254, 344);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 30);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(340, 344);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Setting
            // 
            this.dataGridView_Setting.AllowUserToAddRows = false;
            this.dataGridView_Setting.AllowUserToDeleteRows = false;
            this.dataGridView_Setting.AllowUserToResizeColumns = false;
            this.dataGridView_Setting.AllowUserToResizeRows = false;
            this.dataGridView_Setting.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView_Setting.ColumnHeadersHeight = 20;
            this.dataGridView_Setting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Setting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_DispSetting,
            this.Column_Favorite});
            this.dataGridView_Setting.GridColor = System.Drawing.Color.Black;
            this.dataGridView_Setting.Location = new System.Drawing.Point(12, 59);
            this.dataGridView_Setting.MultiSelect = false;
            this.dataGridView_Setting.Name = "dataGridView_Setting";
            this.dataGridView_Setting.RowHeadersVisible = false;
            this.dataGridView_Setting.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_Setting.RowTemplate.Height = 21;
            this.dataGridView_Setting.Size = new System.Drawing.Size(403, 260);
            this.dataGridView_Setting.StandardTab = true;
            this.dataGridView_Setting.TabIndex = 4;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "Column1";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Name.Width = 165;
            // 
            // Column_DispSetting
            // 
            this.Column_DispSetting.HeaderText = "Column2";
            this.Column_DispSetting.Name = "Column_DispSetting";
            this.Column_DispSetting.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_DispSetting.Width = 82;
            // 
            // Column_Favorite
            // 
            this.Column_Favorite.HeaderText = "Column1";
            this.Column_Favorite.Name = "Column_Favorite";
            this.Column_Favorite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Favorite.Width = 150;
            // 
            // button_Default
            // 
            this.button_Default.Location = new System.Drawing.Point(12, 344);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(170, 30);
            this.button_Default.TabIndex = 5;
            this.button_Default.Text = "button1";
            this.button_Default.UseVisualStyleBackColor = true;
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // button_ParaPrg
            // 
            this.button_ParaPrg.Location = new System.Drawing.Point(12, 17);
            this.button_ParaPrg.Name = "button_ParaPrg";
            this.button_ParaPrg.Size = new System.Drawing.Size(170, 26);
            this.button_ParaPrg.TabIndex = 1;
            this.button_ParaPrg.Text = "button1";
            this.button_ParaPrg.UseVisualStyleBackColor = true;
            this.button_ParaPrg.Click += new System.EventHandler(this.button_ParaPrg_Click);
            // 
            // button_Label
            // 
            this.button_Label.Location = new System.Drawing.Point(209, 17);
            this.button_Label.Name = "button_Label";
            this.button_Label.Size = new System.Drawing.Size(170, 26);
            this.button_Label.TabIndex = 3;
            this.button_Label.Text = "button3";
            this.button_Label.UseVisualStyleBackColor = true;
            this.button_Label.Click += new System.EventHandler(this.button_Label_Click);
            // 
            // FavoriteSetting
            // 
            this.AcceptButton = this.btn_Cancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(430, 386);
            this.Controls.Add(this.button_Label);
            this.Controls.Add(this.button_ParaPrg);
            this.Controls.Add(this.button_Default);
            this.Controls.Add(this.dataGridView_Setting);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FavoriteSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FavoriteSetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FavoriteSetting_FormClosing);
            this.Load += new System.EventHandler(this.FavoriteSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Setting)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.DataGridView dataGridView_Setting;
        private System.Windows.Forms.Button button_Default;
        private System.Windows.Forms.Button button_ParaPrg;
        private System.Windows.Forms.Button button_Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_DispSetting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Favorite;
    }
}
