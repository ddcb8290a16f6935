using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>
    /// 減速比の変更ダイアログ 
    /// </summary>
    partial class ReduceRatioDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LB_RRDlg_Gear_Explain_Input = new System.Windows.Forms.Label();
            this.CB_RRDlg_GearType = new System.Windows.Forms.ComboBox();
            this.GB_RRDlg_SettingRange = new System.Windows.Forms.GroupBox();
            this.LB_RRDlg_Gear_SettingRange_Min = new System.Windows.Forms.Label();
            this.LB_RRDlg_Gear_SettingRange_To = new System.Windows.Forms.Label();
            this.LB_RRDlg_Gear_SettingRange_Max = new System.Windows.Forms.Label();
            this.LB_RRDlg_Gear_Explain_OK = new System.Windows.Forms.Label();
            this.BT_RRDlg_OK = new System.Windows.Forms.Button();
            this.BT_RRDlg_Cancel = new System.Windows.Forms.Button();
            this.PB_RRDlg_GearType = new System.Windows.Forms.PictureBox();
            this.LB_RRDlg_Gear_fomula_NL = new System.Windows.Forms.Label();
            this.LB_RRDlg_Gear_fomula_NM = new System.Windows.Forms.Label();
            this.TB_RRDlg_Gear_fomula_NL = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.TB_RRDlg_Gear_fomula_NM = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.LB_RRDlg_Gear_Name_NM = new System.Windows.Forms.Label();
            this.LB_RRDlg_Gear_Name_NL = new System.Windows.Forms.Label();
            this.TB_RRDlg_Diameter_fomula_NL = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.TB_RRDlg_Diameter_fomula_NM = new Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.EGearTextBox();
            this.LB_RRDlg_Diameter_fomula_NL = new System.Windows.Forms.Label();
            this.LB_RRDlg_Diameter_fomula_NM = new System.Windows.Forms.Label();
            this.LB_RRDlg_Diameter_Name_NM = new System.Windows.Forms.Label();
            this.LB_RRDlg_Diameter_Name_NL = new System.Windows.Forms.Label();
            this.LB_RRDlg_Diameter_Explain = new System.Windows.Forms.Label();
            this.GB_RRDlg_SettingRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RRDlg_GearType)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_RRDlg_Gear_Explain_Input
            // 
            this.LB_RRDlg_Gear_Explain_Input.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Gear_Explain_Input.Location = new System.Drawing.Point(14, 8);
            this.LB_RRDlg_Gear_Explain_Input.Name = "LB_RRDlg_Gear_Explain_Input";
            this.LB_RRDlg_Gear_Explain_Input.Size = new System.Drawing.Size(291, 42);
            this.LB_RRDlg_Gear_Explain_Input.TabIndex = 12;
            this.LB_RRDlg_Gear_Explain_Input.Text = "歯数または直径の値から減速比を設定します。\\n下図の設定比欄に値を入力してください。";
            // 
            // CB_RRDlg_GearType
            // 
            this.CB_RRDlg_GearType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RRDlg_GearType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CB_RRDlg_GearType.FormattingEnabled = true;
            this.CB_RRDlg_GearType.Location = new System.Drawing.Point(12, 53);
            this.CB_RRDlg_GearType.Name = "CB_RRDlg_GearType";
            this.CB_RRDlg_GearType.Size = new System.Drawing.Size(206, 22);
            this.CB_RRDlg_GearType.TabIndex = 0;
            this.CB_RRDlg_GearType.SelectedIndexChanged += new System.EventHandler(this.ON_CB_RRDlg_GearType_Changed);
            // 
            // GB_RRDlg_SettingRange
            // 
            this.GB_RRDlg_SettingRange.Controls.Add(this.LB_RRDlg_Gear_SettingRange_Min);
            this.GB_RRDlg_SettingRange.Controls.Add(this.LB_RRDlg_Gear_SettingRange_To);
            this.GB_RRDlg_SettingRange.Controls.Add(this.LB_RRDlg_Gear_SettingRange_Max);
            this.GB_RRDlg_SettingRange.Font = new System.Drawing.Font("Tahoma", 9F);
            this.GB_RRDlg_SettingRange.Location = new System.Drawing.Point(12, 336);
            this.GB_RRDlg_SettingRange.Name = "GB_RRDlg_SettingRange";
            this.GB_RRDlg_SettingRange.Size = new System.Drawing.Size(293, 43);
            this.GB_RRDlg_SettingRange.TabIndex = 10;
            this.GB_RRDlg_SettingRange.TabStop = false;
            this.GB_RRDlg_SettingRange.Text = "groupBox1";
            // 
            // LB_RRDlg_Gear_SettingRange_Min
            // 
            this.LB_RRDlg_Gear_SettingRange_Min.Location = new System.Drawing.Point(62, 19);
            this.LB_RRDlg_Gear_SettingRange_Min.Name = "LB_RRDlg_Gear_SettingRange_Min";
            this.LB_RRDlg_Gear_SettingRange_Min.Size = new System.Drawing.Size(90, 15);
            this.LB_RRDlg_Gear_SettingRange_Min.TabIndex = 0;
            this.LB_RRDlg_Gear_SettingRange_Min.Text = "1";
            this.LB_RRDlg_Gear_SettingRange_Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_RRDlg_Gear_SettingRange_To
            // 
            this.LB_RRDlg_Gear_SettingRange_To.AutoSize = true;
            this.LB_RRDlg_Gear_SettingRange_To.Location = new System.Drawing.Point(164, 19);
            this.LB_RRDlg_Gear_SettingRange_To.Name = "LB_RRDlg_Gear_SettingRange_To";
            this.LB_RRDlg_Gear_SettingRange_To.Size = new System.Drawing.Size(19, 14);
            this.LB_RRDlg_Gear_SettingRange_To.TabIndex = 1;
            this.LB_RRDlg_Gear_SettingRange_To.Text = "～";
            // 
            // LB_RRDlg_Gear_SettingRange_Max
            // 
            this.LB_RRDlg_Gear_SettingRange_Max.Location = new System.Drawing.Point(191, 19);
            this.LB_RRDlg_Gear_SettingRange_Max.Name = "LB_RRDlg_Gear_SettingRange_Max";
            this.LB_RRDlg_Gear_SettingRange_Max.Size = new System.Drawing.Size(90, 15);
            this.LB_RRDlg_Gear_SettingRange_Max.TabIndex = 2;
            this.LB_RRDlg_Gear_SettingRange_Max.Text = "2147483647";
            this.LB_RRDlg_Gear_SettingRange_Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_RRDlg_Gear_Explain_OK
            // 
            this.LB_RRDlg_Gear_Explain_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_RRDlg_Gear_Explain_OK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Gear_Explain_OK.Location = new System.Drawing.Point(12, 382);
            this.LB_RRDlg_Gear_Explain_OK.Name = "LB_RRDlg_Gear_Explain_OK";
            this.LB_RRDlg_Gear_Explain_OK.Size = new System.Drawing.Size(293, 19);
            this.LB_RRDlg_Gear_Explain_OK.TabIndex = 9;
            this.LB_RRDlg_Gear_Explain_OK.Text = "OKボタンを押下すると減速比欄に反映します。";
            this.LB_RRDlg_Gear_Explain_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BT_RRDlg_OK
            // 
            this.BT_RRDlg_OK.Location = new System.Drawing.Point(147, 415);
            this.BT_RRDlg_OK.Name = "BT_RRDlg_OK";
            this.BT_RRDlg_OK.Size = new System.Drawing.Size(73, 24);
            this.BT_RRDlg_OK.TabIndex = 3;
            this.BT_RRDlg_OK.Text = "OK";
            this.BT_RRDlg_OK.UseVisualStyleBackColor = true;
            this.BT_RRDlg_OK.Click += new System.EventHandler(this.ON_BT_RRDlg_OK_Click);
            // 
            // BT_RRDlg_Cancel
            // 
            this.BT_RRDlg_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_RRDlg_Cancel.Location = new System.Drawing.Point(229, 415);
            this.BT_RRDlg_Cancel.Name = "BT_RRDlg_Cancel";
            this.BT_RRDlg_Cancel.Size = new System.Drawing.Size(73, 24);
            this.BT_RRDlg_Cancel.TabIndex = 4;
            this.BT_RRDlg_Cancel.Text = "Cancel";
            this.BT_RRDlg_Cancel.UseVisualStyleBackColor = true;
            this.BT_RRDlg_Cancel.Click += new System.EventHandler(this.ON_BT_RRDlg_Cancel_Click);
            // 
            // PB_RRDlg_GearType
            // 
            this.PB_RRDlg_GearType.Image = global::Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.Properties.Resources.GENSOKU_GEAR;
            this.PB_RRDlg_GearType.Location = new System.Drawing.Point(12, 79);
            this.PB_RRDlg_GearType.Name = "PB_RRDlg_GearType";
            this.PB_RRDlg_GearType.Size = new System.Drawing.Size(293, 251);
            this.PB_RRDlg_GearType.TabIndex = 11;
            this.PB_RRDlg_GearType.TabStop = false;
            // 
            // LB_RRDlg_Gear_fomula_NL
            // 
            this.LB_RRDlg_Gear_fomula_NL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_RRDlg_Gear_fomula_NL.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Gear_fomula_NL.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Gear_fomula_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_fomula_NL.Location = new System.Drawing.Point(62, 105);
            this.LB_RRDlg_Gear_fomula_NL.Name = "LB_RRDlg_Gear_fomula_NL";
            this.LB_RRDlg_Gear_fomula_NL.Size = new System.Drawing.Size(120, 19);
            this.LB_RRDlg_Gear_fomula_NL.TabIndex = 8;
            this.LB_RRDlg_Gear_fomula_NL.Text = "歯数 Z2　= ";
            this.LB_RRDlg_Gear_fomula_NL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_RRDlg_Gear_fomula_NM
            // 
            this.LB_RRDlg_Gear_fomula_NM.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_RRDlg_Gear_fomula_NM.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Gear_fomula_NM.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Gear_fomula_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_fomula_NM.Location = new System.Drawing.Point(66, 289);
            this.LB_RRDlg_Gear_fomula_NM.Name = "LB_RRDlg_Gear_fomula_NM";
            this.LB_RRDlg_Gear_fomula_NM.Size = new System.Drawing.Size(120, 19);
            this.LB_RRDlg_Gear_fomula_NM.TabIndex = 7;
            this.LB_RRDlg_Gear_fomula_NM.Text = "歯数 Z1　= ";
            this.LB_RRDlg_Gear_fomula_NM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_RRDlg_Gear_fomula_NL
            // 
            this.TB_RRDlg_Gear_fomula_NL.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.TB_RRDlg_Gear_fomula_NL.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_RRDlg_Gear_fomula_NL.Location = new System.Drawing.Point(193, 289);
            this.TB_RRDlg_Gear_fomula_NL.Name = "TB_RRDlg_Gear_fomula_NL";
            this.TB_RRDlg_Gear_fomula_NL.Size = new System.Drawing.Size(80, 19);
            this.TB_RRDlg_Gear_fomula_NL.TabIndex = 2;
            this.TB_RRDlg_Gear_fomula_NL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_RRDlg_Gear_fomula_NL.TextChanged += new System.EventHandler(this.ON_TB_RRDlg_Gear_fomula_NL_TextChanged);
            this.TB_RRDlg_Gear_fomula_NL.GotFocus += new System.EventHandler(this.ON_TB_RRDlg_Gear_fomula_NL_GotFocus);
            this.TB_RRDlg_Gear_fomula_NL.LostFocus += new System.EventHandler(this.ON_TB_RRDlg_Gear_fomula_NL_LostFocus);
            // 
            // TB_RRDlg_Gear_fomula_NM
            // 
            this.TB_RRDlg_Gear_fomula_NM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_RRDlg_Gear_fomula_NM.Location = new System.Drawing.Point(186, 105);
            this.TB_RRDlg_Gear_fomula_NM.Name = "TB_RRDlg_Gear_fomula_NM";
            this.TB_RRDlg_Gear_fomula_NM.Size = new System.Drawing.Size(80, 19);
            this.TB_RRDlg_Gear_fomula_NM.TabIndex = 1;
            this.TB_RRDlg_Gear_fomula_NM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_RRDlg_Gear_fomula_NM.TextChanged += new System.EventHandler(this.ON_TB_RRDlg_Gear_fomula_NM_TextChanged);
            this.TB_RRDlg_Gear_fomula_NM.GotFocus += new System.EventHandler(this.ON_TB_RRDlg_Gear_fomula_NM_GotFocus);
            this.TB_RRDlg_Gear_fomula_NM.LostFocus += new System.EventHandler(this.ON_TB_RRDlg_Gear_fomula_NM_LostFocus);
            // 
            // LB_RRDlg_Gear_Name_NM
            // 
            this.LB_RRDlg_Gear_Name_NM.AutoSize = true;
            this.LB_RRDlg_Gear_Name_NM.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Gear_Name_NM.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Gear_Name_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_Name_NM.Location = new System.Drawing.Point(50, 212);
            this.LB_RRDlg_Gear_Name_NM.Name = "LB_RRDlg_Gear_Name_NM";
            this.LB_RRDlg_Gear_Name_NM.Size = new System.Drawing.Size(46, 14);
            this.LB_RRDlg_Gear_Name_NM.TabIndex = 6;
            this.LB_RRDlg_Gear_Name_NM.Text = "モータ側";
            // 
            // LB_RRDlg_Gear_Name_NL
            // 
            this.LB_RRDlg_Gear_Name_NL.AutoSize = true;
            this.LB_RRDlg_Gear_Name_NL.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Gear_Name_NL.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Gear_Name_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_Name_NL.Location = new System.Drawing.Point(201, 147);
            this.LB_RRDlg_Gear_Name_NL.Name = "LB_RRDlg_Gear_Name_NL";
            this.LB_RRDlg_Gear_Name_NL.Size = new System.Drawing.Size(43, 14);
            this.LB_RRDlg_Gear_Name_NL.TabIndex = 5;
            this.LB_RRDlg_Gear_Name_NL.Text = "負荷側";
            // 
            // TB_RRDlg_Diameter_fomula_NL
            // 
            this.TB_RRDlg_Diameter_fomula_NL.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_RRDlg_Diameter_fomula_NL.Location = new System.Drawing.Point(203, 278);
            this.TB_RRDlg_Diameter_fomula_NL.Name = "TB_RRDlg_Diameter_fomula_NL";
            this.TB_RRDlg_Diameter_fomula_NL.Size = new System.Drawing.Size(80, 19);
            this.TB_RRDlg_Diameter_fomula_NL.TabIndex = 2;
            this.TB_RRDlg_Diameter_fomula_NL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_RRDlg_Diameter_fomula_NL.TextChanged += new System.EventHandler(this.ON_TB_RRDlg_Diameter_fomula_NL_TextChanged);
            this.TB_RRDlg_Diameter_fomula_NL.GotFocus += new System.EventHandler(this.ON_TB_RRDlg_Diameter_fomula_NL_GotFocus);
            this.TB_RRDlg_Diameter_fomula_NL.LostFocus += new System.EventHandler(this.ON_TB_RRDlg_Diameter_fomula_NL_LostFocus);
            // 
            // TB_RRDlg_Diameter_fomula_NM
            // 
            this.TB_RRDlg_Diameter_fomula_NM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TB_RRDlg_Diameter_fomula_NM.Location = new System.Drawing.Point(186, 88);
            this.TB_RRDlg_Diameter_fomula_NM.Name = "TB_RRDlg_Diameter_fomula_NM";
            this.TB_RRDlg_Diameter_fomula_NM.Size = new System.Drawing.Size(80, 19);
            this.TB_RRDlg_Diameter_fomula_NM.TabIndex = 1;
            this.TB_RRDlg_Diameter_fomula_NM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TB_RRDlg_Diameter_fomula_NM.TextChanged += new System.EventHandler(this.ON_TB_RRDlg_Diameter_fomula_NM_TextChanged);
            this.TB_RRDlg_Diameter_fomula_NM.GotFocus += new System.EventHandler(this.ON_TB_RRDlg_Diameter_fomula_NM_GotFocus);
            this.TB_RRDlg_Diameter_fomula_NM.LostFocus += new System.EventHandler(this.ON_TB_RRDlg_Diameter_fomula_NM_LostFocus);
            // 
            // LB_RRDlg_Diameter_fomula_NL
            // 
            this.LB_RRDlg_Diameter_fomula_NL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_RRDlg_Diameter_fomula_NL.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_fomula_NL.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Diameter_fomula_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_fomula_NL.Location = new System.Drawing.Point(62, 88);
            this.LB_RRDlg_Diameter_fomula_NL.Name = "LB_RRDlg_Diameter_fomula_NL";
            this.LB_RRDlg_Diameter_fomula_NL.Size = new System.Drawing.Size(120, 19);
            this.LB_RRDlg_Diameter_fomula_NL.TabIndex = 4;
            this.LB_RRDlg_Diameter_fomula_NL.Text = "直径 D2 = ";
            this.LB_RRDlg_Diameter_fomula_NL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_RRDlg_Diameter_fomula_NM
            // 
            this.LB_RRDlg_Diameter_fomula_NM.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_RRDlg_Diameter_fomula_NM.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_fomula_NM.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Diameter_fomula_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_fomula_NM.Location = new System.Drawing.Point(80, 278);
            this.LB_RRDlg_Diameter_fomula_NM.Name = "LB_RRDlg_Diameter_fomula_NM";
            this.LB_RRDlg_Diameter_fomula_NM.Size = new System.Drawing.Size(120, 19);
            this.LB_RRDlg_Diameter_fomula_NM.TabIndex = 3;
            this.LB_RRDlg_Diameter_fomula_NM.Text = "直径 D1 = ";
            this.LB_RRDlg_Diameter_fomula_NM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_RRDlg_Diameter_Name_NM
            // 
            this.LB_RRDlg_Diameter_Name_NM.AutoSize = true;
            this.LB_RRDlg_Diameter_Name_NM.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_Name_NM.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Diameter_Name_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_Name_NM.Location = new System.Drawing.Point(56, 265);
            this.LB_RRDlg_Diameter_Name_NM.Name = "LB_RRDlg_Diameter_Name_NM";
            this.LB_RRDlg_Diameter_Name_NM.Size = new System.Drawing.Size(46, 14);
            this.LB_RRDlg_Diameter_Name_NM.TabIndex = 2;
            this.LB_RRDlg_Diameter_Name_NM.Text = "モータ側";
            // 
            // LB_RRDlg_Diameter_Name_NL
            // 
            this.LB_RRDlg_Diameter_Name_NL.AutoSize = true;
            this.LB_RRDlg_Diameter_Name_NL.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_Name_NL.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Diameter_Name_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_Name_NL.Location = new System.Drawing.Point(182, 162);
            this.LB_RRDlg_Diameter_Name_NL.Name = "LB_RRDlg_Diameter_Name_NL";
            this.LB_RRDlg_Diameter_Name_NL.Size = new System.Drawing.Size(43, 14);
            this.LB_RRDlg_Diameter_Name_NL.TabIndex = 1;
            this.LB_RRDlg_Diameter_Name_NL.Text = "負荷側";
            // 
            // LB_RRDlg_Diameter_Explain
            // 
            this.LB_RRDlg_Diameter_Explain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LB_RRDlg_Diameter_Explain.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_Explain.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_RRDlg_Diameter_Explain.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_Explain.Location = new System.Drawing.Point(33, 311);
            this.LB_RRDlg_Diameter_Explain.Name = "LB_RRDlg_Diameter_Explain";
            this.LB_RRDlg_Diameter_Explain.Size = new System.Drawing.Size(250, 14);
            this.LB_RRDlg_Diameter_Explain.TabIndex = 0;
            this.LB_RRDlg_Diameter_Explain.Text = "D1とD2は同一単位系で設定してください";
            this.LB_RRDlg_Diameter_Explain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ReduceRatioDialog
            // 
            this.AcceptButton = this.BT_RRDlg_OK;
            this.CancelButton = this.BT_RRDlg_Cancel;
            this.ClientSize = new System.Drawing.Size(317, 450);
            this.Controls.Add(this.LB_RRDlg_Diameter_Explain);
            this.Controls.Add(this.LB_RRDlg_Diameter_Name_NL);
            this.Controls.Add(this.LB_RRDlg_Diameter_Name_NM);
            this.Controls.Add(this.LB_RRDlg_Diameter_fomula_NM);
            this.Controls.Add(this.LB_RRDlg_Diameter_fomula_NL);
            this.Controls.Add(this.TB_RRDlg_Diameter_fomula_NM);
            this.Controls.Add(this.TB_RRDlg_Diameter_fomula_NL);
            this.Controls.Add(this.LB_RRDlg_Gear_Name_NL);
            this.Controls.Add(this.LB_RRDlg_Gear_Name_NM);
            this.Controls.Add(this.TB_RRDlg_Gear_fomula_NM);
            this.Controls.Add(this.TB_RRDlg_Gear_fomula_NL);
            this.Controls.Add(this.LB_RRDlg_Gear_fomula_NM);
            this.Controls.Add(this.LB_RRDlg_Gear_fomula_NL);
            this.Controls.Add(this.BT_RRDlg_Cancel);
            this.Controls.Add(this.BT_RRDlg_OK);
            this.Controls.Add(this.LB_RRDlg_Gear_Explain_OK);
            this.Controls.Add(this.GB_RRDlg_SettingRange);
            this.Controls.Add(this.PB_RRDlg_GearType);
            this.Controls.Add(this.CB_RRDlg_GearType);
            this.Controls.Add(this.LB_RRDlg_Gear_Explain_Input);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReduceRatioDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReductionRatioDialog";
            this.GB_RRDlg_SettingRange.ResumeLayout(false);
            this.GB_RRDlg_SettingRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RRDlg_GearType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Control : ラベル
        /// DLG上の説明文を表示します。 
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_Explain_Input;

        /// <summary>
        /// Control : コンボボックス
        /// 機械種別を選択します。
        /// </summary>
        private System.Windows.Forms.ComboBox CB_RRDlg_GearType;

        /// <summary>
        /// Control : 画像ボックス(ピクチャーボックス)
        /// 現在選択されている機械種別を画像で表示します。
        /// </summary>
        private System.Windows.Forms.PictureBox PB_RRDlg_GearType;

        /// <summary>
        /// Control : グループボックス
        /// 減速比の範囲を表示する領域。 
        /// </summary>
        private System.Windows.Forms.GroupBox GB_RRDlg_SettingRange;

        /// <summary>
        /// Control : ラベル
        /// DLG上の説明文を表示します。 
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_Explain_OK;

        /// <summary>
        /// Control : ボタン 
        /// このボタンを押すと、減速比の変更ダイアログで設定した内容にウィンドウの表示が変更になります。
        /// </summary>
        private System.Windows.Forms.Button BT_RRDlg_OK;

        /// <summary>
        /// Control : ボタン
        /// このボタンを押すと、減速比の変更ダイアログで設定した内容を無効化し
        /// 元の画面の状態に戻ります。
        /// </summary>
        private System.Windows.Forms.Button BT_RRDlg_Cancel;

        /// <summary>
        /// Control : ラベル
        /// 負荷側の歯数を示すラベル。
        /// 設定歯数(分子負荷側)の入力欄の左側に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_fomula_NL;

        /// <summary>
        /// Control : ラベル
        /// モータ側の歯数を示すラベル。
        /// 設定歯数(分子モータ側)の入力欄の左側に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_fomula_NM;

        /// <summary>
        /// Control : テキストボックス 
        /// 負荷側の歯数を入力する入力欄
        /// 設定歯数(負荷側)
        /// </summary>
        private EGearTextBox TB_RRDlg_Gear_fomula_NL;

        /// <summary>
        /// Control : テキストボックス  
        /// モータ側の歯数を入力する入力欄
        /// 設定歯数(モータ側)
        /// </summary>
        private EGearTextBox TB_RRDlg_Gear_fomula_NM;

        /// <summary>
        /// Control : ラベル
        /// 歯数がモータ側で有ることを示す。
        /// 設定値左側(モータ側)下段に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_Name_NM;

        /// <summary>
        /// Control : ラベル
        /// 設定値の範囲の最小値
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_SettingRange_Min;

        /// <summary>
        /// Control : ラベル 
        /// "～"
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_SettingRange_To;

        /// <summary>
        /// Control : ラベル 
        /// 設定値の範囲の最大値
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_SettingRange_Max;

        /// <summary>
        /// Control : ラベル
        /// 歯数が負荷側で有ることを示す。
        /// 設定値右側(負荷側)下段に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Gear_Name_NL;

        /// <summary>
        /// Control : テキストボックス
        /// 負荷側の直径を入力する入力欄
        /// 設定直径(分子負荷側)
        /// </summary>
        private EGearTextBox TB_RRDlg_Diameter_fomula_NL;

        /// <summary>
        /// Control : テキストボックス
        /// モータ側の直径を入力する入力欄
        /// 設定直径(分子モータ側)
        /// </summary>
        private EGearTextBox TB_RRDlg_Diameter_fomula_NM;

        /// <summary>
        /// Control : ラベル
        /// 負荷側の直径を示すラベル。
        /// 設定直径(分子負荷側)の入力欄の左側に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Diameter_fomula_NL;

        /// <summary>
        /// Control : ラベル
        /// モータ側の直径を示すラベル。
        /// 設定直径(分子モータ側)の入力欄の左側に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Diameter_fomula_NM;
        /// <summary>
        /// Control : ラベル
        /// 直径がモータ側で有ることを示す。
        /// 設定値左側(モータ側)下段に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Diameter_Name_NM;

        /// <summary>
        /// Control : ラベル
        /// 直径が負荷側で有ることを示す。
        /// 設定値右側(負荷側)下段に表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Diameter_Name_NL;




        /// <summary>
        /// Control : ラベル
        /// 設定直径(分子負荷側)にてD1とD2は同一単位系で設定してください
        /// という旨の説明文表示
        /// </summary>
        private System.Windows.Forms.Label LB_RRDlg_Diameter_Explain;

    }
}
