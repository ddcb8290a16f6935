namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class MemConfCheckDialog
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

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SettingButtonI45_4_4 = new System.Windows.Forms.Button();
            this.SettingButtonI45_4_3 = new System.Windows.Forms.Button();
            this.SettingButtonI45_4_2 = new System.Windows.Forms.Button();
            this.SettingButtonI45_4_1 = new System.Windows.Forms.Button();
            this.SettingButtonI45_3_4 = new System.Windows.Forms.Button();
            this.SettingButtonI45_3_3 = new System.Windows.Forms.Button();
            this.SettingButtonI45_3_2 = new System.Windows.Forms.Button();
            this.SettingButtonI45_3_1 = new System.Windows.Forms.Button();
            this.SettingButtonI45_2_4 = new System.Windows.Forms.Button();
            this.SettingButtonI45_2_3 = new System.Windows.Forms.Button();
            this.SettingButtonI45_2_2 = new System.Windows.Forms.Button();
            this.SettingButtonI45_2_1 = new System.Windows.Forms.Button();
            this.SettingButtonEND_1_4 = new System.Windows.Forms.Button();
            this.SettingButtonEND_1_3 = new System.Windows.Forms.Button();
            this.SettingButtonEND_1_2 = new System.Windows.Forms.Button();
            this.SettingButtonEND_1_1 = new System.Windows.Forms.Button();
            this.SettingButtonI45_1_4 = new System.Windows.Forms.Button();
            this.SettingButtonI45_1_3 = new System.Windows.Forms.Button();
            this.SettingButtonI45_1_2 = new System.Windows.Forms.Button();
            this.SettingButtonI45_1_1 = new System.Windows.Forms.Button();
            this.label_CPUM4 = new System.Windows.Forms.Label();
            this.label_CPUM3 = new System.Windows.Forms.Label();
            this.label_CPUM2 = new System.Windows.Forms.Label();
            this.label_CPUM1 = new System.Windows.Forms.Label();
            this.label_CPU4 = new System.Windows.Forms.Label();
            this.label_CPU3 = new System.Windows.Forms.Label();
            this.label_CPU2 = new System.Windows.Forms.Label();
            this.label_CPU1 = new System.Windows.Forms.Label();
            this.cpuComDirectionButton = new System.Windows.Forms.Button();
            this.label_RefleshI454 = new System.Windows.Forms.Label();
            this.label_RefleshI453 = new System.Windows.Forms.Label();
            this.label_RefleshI452 = new System.Windows.Forms.Label();
            this.label_RefleshI451 = new System.Windows.Forms.Label();
            this.label_I454 = new System.Windows.Forms.Label();
            this.label_I453 = new System.Windows.Forms.Label();
            this.label_I452 = new System.Windows.Forms.Label();
            this.label_I451 = new System.Windows.Forms.Label();
            this.label_Refresh8 = new System.Windows.Forms.Label();
            this.label_Refresh7 = new System.Windows.Forms.Label();
            this.label_Refresh6 = new System.Windows.Forms.Label();
            this.label_Refresh5 = new System.Windows.Forms.Label();
            this.label_Send4 = new System.Windows.Forms.Label();
            this.label_Send3 = new System.Windows.Forms.Label();
            this.label_Send2 = new System.Windows.Forms.Label();
            this.label_Send1 = new System.Windows.Forms.Label();
            this.label_Data43 = new System.Windows.Forms.Label();
            this.label_Data42 = new System.Windows.Forms.Label();
            this.label_Data41 = new System.Windows.Forms.Label();
            this.label_SendData4 = new System.Windows.Forms.Label();
            this.label_Data33 = new System.Windows.Forms.Label();
            this.label_Data32 = new System.Windows.Forms.Label();
            this.label_Data31 = new System.Windows.Forms.Label();
            this.label_SendData3 = new System.Windows.Forms.Label();
            this.label_Data23 = new System.Windows.Forms.Label();
            this.label_Data22 = new System.Windows.Forms.Label();
            this.label_Data21 = new System.Windows.Forms.Label();
            this.label_SendData2 = new System.Windows.Forms.Label();
            this.label_Data13 = new System.Windows.Forms.Label();
            this.label_Data12 = new System.Windows.Forms.Label();
            this.label_Data11 = new System.Windows.Forms.Label();
            this.label_SendData1 = new System.Windows.Forms.Label();
            this.label_RefleshEnd4 = new System.Windows.Forms.Label();
            this.label_RefleshEnd3 = new System.Windows.Forms.Label();
            this.label_RefleshEnd2 = new System.Windows.Forms.Label();
            this.label_RefleshEnd1 = new System.Windows.Forms.Label();
            this.label_End4 = new System.Windows.Forms.Label();
            this.label_End3 = new System.Windows.Forms.Label();
            this.label_End2 = new System.Windows.Forms.Label();
            this.label_End1 = new System.Windows.Forms.Label();
            this.label_Refresh4 = new System.Windows.Forms.Label();
            this.label_Refresh3 = new System.Windows.Forms.Label();
            this.label_Refresh2 = new System.Windows.Forms.Label();
            this.label_Refresh1 = new System.Windows.Forms.Label();
            this.label_CpuMem4 = new System.Windows.Forms.Label();
            this.label_CpuMem3 = new System.Windows.Forms.Label();
            this.label_CpuMem2 = new System.Windows.Forms.Label();
            this.label_CpuMem1 = new System.Windows.Forms.Label();
            this.label_BufferMem4 = new System.Windows.Forms.Label();
            this.label_BufferMem3 = new System.Windows.Forms.Label();
            this.label_BufferMem2 = new System.Windows.Forms.Label();
            this.label_BufferMem1 = new System.Windows.Forms.Label();
            this.label_Addr_No4_End = new System.Windows.Forms.Label();
            this.label_Addr_No4_Start = new System.Windows.Forms.Label();
            this.label_Addr_No3_End = new System.Windows.Forms.Label();
            this.label_Addr_No3_Start = new System.Windows.Forms.Label();
            this.label_Addr_No2_End = new System.Windows.Forms.Label();
            this.label_Addr_No2_Start = new System.Windows.Forms.Label();
            this.label_Addr_No1_End = new System.Windows.Forms.Label();
            this.label_Addr_No1_Start = new System.Windows.Forms.Label();
            this.label_Mem4 = new System.Windows.Forms.Label();
            this.label_Mem3 = new System.Windows.Forms.Label();
            this.label_Mem2 = new System.Windows.Forms.Label();
            this.label_Mem1 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(19, 55);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(851, 548);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SettingButtonI45_4_4);
            this.groupBox1.Controls.Add(this.SettingButtonI45_4_3);
            this.groupBox1.Controls.Add(this.SettingButtonI45_4_2);
            this.groupBox1.Controls.Add(this.SettingButtonI45_4_1);
            this.groupBox1.Controls.Add(this.SettingButtonI45_3_4);
            this.groupBox1.Controls.Add(this.SettingButtonI45_3_3);
            this.groupBox1.Controls.Add(this.SettingButtonI45_3_2);
            this.groupBox1.Controls.Add(this.SettingButtonI45_3_1);
            this.groupBox1.Controls.Add(this.SettingButtonI45_2_4);
            this.groupBox1.Controls.Add(this.SettingButtonI45_2_3);
            this.groupBox1.Controls.Add(this.SettingButtonI45_2_2);
            this.groupBox1.Controls.Add(this.SettingButtonI45_2_1);
            this.groupBox1.Controls.Add(this.SettingButtonEND_1_4);
            this.groupBox1.Controls.Add(this.SettingButtonEND_1_3);
            this.groupBox1.Controls.Add(this.SettingButtonEND_1_2);
            this.groupBox1.Controls.Add(this.SettingButtonEND_1_1);
            this.groupBox1.Controls.Add(this.SettingButtonI45_1_4);
            this.groupBox1.Controls.Add(this.SettingButtonI45_1_3);
            this.groupBox1.Controls.Add(this.SettingButtonI45_1_2);
            this.groupBox1.Controls.Add(this.SettingButtonI45_1_1);
            this.groupBox1.Controls.Add(this.label_CPUM4);
            this.groupBox1.Controls.Add(this.label_CPUM3);
            this.groupBox1.Controls.Add(this.label_CPUM2);
            this.groupBox1.Controls.Add(this.label_CPUM1);
            this.groupBox1.Controls.Add(this.label_CPU4);
            this.groupBox1.Controls.Add(this.label_CPU3);
            this.groupBox1.Controls.Add(this.label_CPU2);
            this.groupBox1.Controls.Add(this.label_CPU1);
            this.groupBox1.Controls.Add(this.cpuComDirectionButton);
            this.groupBox1.Controls.Add(this.label_RefleshI454);
            this.groupBox1.Controls.Add(this.label_RefleshI453);
            this.groupBox1.Controls.Add(this.label_RefleshI452);
            this.groupBox1.Controls.Add(this.label_RefleshI451);
            this.groupBox1.Controls.Add(this.label_I454);
            this.groupBox1.Controls.Add(this.label_I453);
            this.groupBox1.Controls.Add(this.label_I452);
            this.groupBox1.Controls.Add(this.label_I451);
            this.groupBox1.Controls.Add(this.label_Refresh8);
            this.groupBox1.Controls.Add(this.label_Refresh7);
            this.groupBox1.Controls.Add(this.label_Refresh6);
            this.groupBox1.Controls.Add(this.label_Refresh5);
            this.groupBox1.Controls.Add(this.label_Send4);
            this.groupBox1.Controls.Add(this.label_Send3);
            this.groupBox1.Controls.Add(this.label_Send2);
            this.groupBox1.Controls.Add(this.label_Send1);
            this.groupBox1.Controls.Add(this.label_Data43);
            this.groupBox1.Controls.Add(this.label_Data42);
            this.groupBox1.Controls.Add(this.label_Data41);
            this.groupBox1.Controls.Add(this.label_SendData4);
            this.groupBox1.Controls.Add(this.label_Data33);
            this.groupBox1.Controls.Add(this.label_Data32);
            this.groupBox1.Controls.Add(this.label_Data31);
            this.groupBox1.Controls.Add(this.label_SendData3);
            this.groupBox1.Controls.Add(this.label_Data23);
            this.groupBox1.Controls.Add(this.label_Data22);
            this.groupBox1.Controls.Add(this.label_Data21);
            this.groupBox1.Controls.Add(this.label_SendData2);
            this.groupBox1.Controls.Add(this.label_Data13);
            this.groupBox1.Controls.Add(this.label_Data12);
            this.groupBox1.Controls.Add(this.label_Data11);
            this.groupBox1.Controls.Add(this.label_SendData1);
            this.groupBox1.Controls.Add(this.label_RefleshEnd4);
            this.groupBox1.Controls.Add(this.label_RefleshEnd3);
            this.groupBox1.Controls.Add(this.label_RefleshEnd2);
            this.groupBox1.Controls.Add(this.label_RefleshEnd1);
            this.groupBox1.Controls.Add(this.label_End4);
            this.groupBox1.Controls.Add(this.label_End3);
            this.groupBox1.Controls.Add(this.label_End2);
            this.groupBox1.Controls.Add(this.label_End1);
            this.groupBox1.Controls.Add(this.label_Refresh4);
            this.groupBox1.Controls.Add(this.label_Refresh3);
            this.groupBox1.Controls.Add(this.label_Refresh2);
            this.groupBox1.Controls.Add(this.label_Refresh1);
            this.groupBox1.Controls.Add(this.label_CpuMem4);
            this.groupBox1.Controls.Add(this.label_CpuMem3);
            this.groupBox1.Controls.Add(this.label_CpuMem2);
            this.groupBox1.Controls.Add(this.label_CpuMem1);
            this.groupBox1.Controls.Add(this.label_BufferMem4);
            this.groupBox1.Controls.Add(this.label_BufferMem3);
            this.groupBox1.Controls.Add(this.label_BufferMem2);
            this.groupBox1.Controls.Add(this.label_BufferMem1);
            this.groupBox1.Controls.Add(this.label_Addr_No4_End);
            this.groupBox1.Controls.Add(this.label_Addr_No4_Start);
            this.groupBox1.Controls.Add(this.label_Addr_No3_End);
            this.groupBox1.Controls.Add(this.label_Addr_No3_Start);
            this.groupBox1.Controls.Add(this.label_Addr_No2_End);
            this.groupBox1.Controls.Add(this.label_Addr_No2_Start);
            this.groupBox1.Controls.Add(this.label_Addr_No1_End);
            this.groupBox1.Controls.Add(this.label_Addr_No1_Start);
            this.groupBox1.Controls.Add(this.label_Mem4);
            this.groupBox1.Controls.Add(this.label_Mem3);
            this.groupBox1.Controls.Add(this.label_Mem2);
            this.groupBox1.Controls.Add(this.label_Mem1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(17, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(888, 609);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // SettingButtonI45_4_4
            // 
            this.SettingButtonI45_4_4.Location = new System.Drawing.Point(798, 554);
            this.SettingButtonI45_4_4.Name = "SettingButtonI45_4_4";
            this.SettingButtonI45_4_4.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_4_4.TabIndex = 21;
            this.SettingButtonI45_4_4.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_4_4.UseVisualStyleBackColor = true;
            this.SettingButtonI45_4_4.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_4_3
            // 
            this.SettingButtonI45_4_3.Location = new System.Drawing.Point(798, 470);
            this.SettingButtonI45_4_3.Name = "SettingButtonI45_4_3";
            this.SettingButtonI45_4_3.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_4_3.TabIndex = 20;
            this.SettingButtonI45_4_3.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_4_3.UseVisualStyleBackColor = true;
            this.SettingButtonI45_4_3.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_4_2
            // 
            this.SettingButtonI45_4_2.Location = new System.Drawing.Point(798, 386);
            this.SettingButtonI45_4_2.Name = "SettingButtonI45_4_2";
            this.SettingButtonI45_4_2.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_4_2.TabIndex = 19;
            this.SettingButtonI45_4_2.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_4_2.UseVisualStyleBackColor = true;
            this.SettingButtonI45_4_2.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_4_1
            // 
            this.SettingButtonI45_4_1.Location = new System.Drawing.Point(798, 300);
            this.SettingButtonI45_4_1.Name = "SettingButtonI45_4_1";
            this.SettingButtonI45_4_1.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_4_1.TabIndex = 18;
            this.SettingButtonI45_4_1.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_4_1.UseVisualStyleBackColor = true;
            this.SettingButtonI45_4_1.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_3_4
            // 
            this.SettingButtonI45_3_4.Location = new System.Drawing.Point(608, 554);
            this.SettingButtonI45_3_4.Name = "SettingButtonI45_3_4";
            this.SettingButtonI45_3_4.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_3_4.TabIndex = 16;
            this.SettingButtonI45_3_4.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_3_4.UseVisualStyleBackColor = true;
            this.SettingButtonI45_3_4.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_3_3
            // 
            this.SettingButtonI45_3_3.Location = new System.Drawing.Point(608, 470);
            this.SettingButtonI45_3_3.Name = "SettingButtonI45_3_3";
            this.SettingButtonI45_3_3.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_3_3.TabIndex = 15;
            this.SettingButtonI45_3_3.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_3_3.UseVisualStyleBackColor = true;
            this.SettingButtonI45_3_3.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_3_2
            // 
            this.SettingButtonI45_3_2.Location = new System.Drawing.Point(608, 386);
            this.SettingButtonI45_3_2.Name = "SettingButtonI45_3_2";
            this.SettingButtonI45_3_2.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_3_2.TabIndex = 14;
            this.SettingButtonI45_3_2.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_3_2.UseVisualStyleBackColor = true;
            this.SettingButtonI45_3_2.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_3_1
            // 
            this.SettingButtonI45_3_1.Location = new System.Drawing.Point(608, 300);
            this.SettingButtonI45_3_1.Name = "SettingButtonI45_3_1";
            this.SettingButtonI45_3_1.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_3_1.TabIndex = 13;
            this.SettingButtonI45_3_1.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_3_1.UseVisualStyleBackColor = true;
            this.SettingButtonI45_3_1.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_2_4
            // 
            this.SettingButtonI45_2_4.Location = new System.Drawing.Point(418, 554);
            this.SettingButtonI45_2_4.Name = "SettingButtonI45_2_4";
            this.SettingButtonI45_2_4.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_2_4.TabIndex = 11;
            this.SettingButtonI45_2_4.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_2_4.UseVisualStyleBackColor = true;
            this.SettingButtonI45_2_4.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_2_3
            // 
            this.SettingButtonI45_2_3.Location = new System.Drawing.Point(418, 470);
            this.SettingButtonI45_2_3.Name = "SettingButtonI45_2_3";
            this.SettingButtonI45_2_3.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_2_3.TabIndex = 10;
            this.SettingButtonI45_2_3.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_2_3.UseVisualStyleBackColor = true;
            this.SettingButtonI45_2_3.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_2_2
            // 
            this.SettingButtonI45_2_2.Location = new System.Drawing.Point(418, 386);
            this.SettingButtonI45_2_2.Name = "SettingButtonI45_2_2";
            this.SettingButtonI45_2_2.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_2_2.TabIndex = 9;
            this.SettingButtonI45_2_2.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_2_2.UseVisualStyleBackColor = true;
            this.SettingButtonI45_2_2.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_2_1
            // 
            this.SettingButtonI45_2_1.Location = new System.Drawing.Point(418, 300);
            this.SettingButtonI45_2_1.Name = "SettingButtonI45_2_1";
            this.SettingButtonI45_2_1.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_2_1.TabIndex = 8;
            this.SettingButtonI45_2_1.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_2_1.UseVisualStyleBackColor = true;
            this.SettingButtonI45_2_1.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonEND_1_4
            // 
            this.SettingButtonEND_1_4.Location = new System.Drawing.Point(798, 182);
            this.SettingButtonEND_1_4.Name = "SettingButtonEND_1_4";
            this.SettingButtonEND_1_4.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonEND_1_4.TabIndex = 17;
            this.SettingButtonEND_1_4.Tag = ((ushort)101).ToString();
            this.SettingButtonEND_1_4.UseVisualStyleBackColor = true;
            this.SettingButtonEND_1_4.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonEND_1_3
            // 
            this.SettingButtonEND_1_3.Location = new System.Drawing.Point(608, 182);
            this.SettingButtonEND_1_3.Name = "SettingButtonEND_1_3";
            this.SettingButtonEND_1_3.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonEND_1_3.TabIndex = 12;
            this.SettingButtonEND_1_3.Tag = ((ushort)101).ToString();
            this.SettingButtonEND_1_3.UseVisualStyleBackColor = true;
            this.SettingButtonEND_1_3.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonEND_1_2
            // 
            this.SettingButtonEND_1_2.Location = new System.Drawing.Point(418, 182);
            this.SettingButtonEND_1_2.Name = "SettingButtonEND_1_2";
            this.SettingButtonEND_1_2.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonEND_1_2.TabIndex = 7;
            this.SettingButtonEND_1_2.Tag = ((ushort)101).ToString();
            this.SettingButtonEND_1_2.UseVisualStyleBackColor = true;
            this.SettingButtonEND_1_2.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonEND_1_1
            // 
            this.SettingButtonEND_1_1.Location = new System.Drawing.Point(225, 182);
            this.SettingButtonEND_1_1.Name = "SettingButtonEND_1_1";
            this.SettingButtonEND_1_1.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonEND_1_1.TabIndex = 2;
            this.SettingButtonEND_1_1.Tag = ((ushort)101).ToString();
            this.SettingButtonEND_1_1.UseVisualStyleBackColor = true;
            this.SettingButtonEND_1_1.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_1_4
            // 
            this.SettingButtonI45_1_4.Location = new System.Drawing.Point(225, 554);
            this.SettingButtonI45_1_4.Name = "SettingButtonI45_1_4";
            this.SettingButtonI45_1_4.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_1_4.TabIndex = 6;
            this.SettingButtonI45_1_4.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_1_4.UseVisualStyleBackColor = true;
            this.SettingButtonI45_1_4.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_1_3
            // 
            this.SettingButtonI45_1_3.Location = new System.Drawing.Point(225, 470);
            this.SettingButtonI45_1_3.Name = "SettingButtonI45_1_3";
            this.SettingButtonI45_1_3.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_1_3.TabIndex = 5;
            this.SettingButtonI45_1_3.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_1_3.UseVisualStyleBackColor = true;
            this.SettingButtonI45_1_3.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_1_2
            // 
            this.SettingButtonI45_1_2.Location = new System.Drawing.Point(225, 386);
            this.SettingButtonI45_1_2.Name = "SettingButtonI45_1_2";
            this.SettingButtonI45_1_2.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_1_2.TabIndex = 4;
            this.SettingButtonI45_1_2.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_1_2.UseVisualStyleBackColor = true;
            this.SettingButtonI45_1_2.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // SettingButtonI45_1_1
            // 
            this.SettingButtonI45_1_1.Location = new System.Drawing.Point(225, 300);
            this.SettingButtonI45_1_1.Name = "SettingButtonI45_1_1";
            this.SettingButtonI45_1_1.Size = new System.Drawing.Size(37, 24);
            this.SettingButtonI45_1_1.TabIndex = 3;
            this.SettingButtonI45_1_1.Tag = ((ushort)102).ToString();
            this.SettingButtonI45_1_1.UseVisualStyleBackColor = true;
            this.SettingButtonI45_1_1.Click += new System.EventHandler(this.OnClickSettingButton);
            // 
            // label_CPUM4
            // 
            this.label_CPUM4.AutoSize = true;
            this.label_CPUM4.Location = new System.Drawing.Point(738, 68);
            this.label_CPUM4.Name = "label_CPUM4";
            this.label_CPUM4.Size = new System.Drawing.Size(0, 12);
            this.label_CPUM4.TabIndex = 73;
            // 
            // label_CPUM3
            // 
            this.label_CPUM3.AutoSize = true;
            this.label_CPUM3.Location = new System.Drawing.Point(541, 68);
            this.label_CPUM3.Name = "label_CPUM3";
            this.label_CPUM3.Size = new System.Drawing.Size(0, 12);
            this.label_CPUM3.TabIndex = 72;
            // 
            // label_CPUM2
            // 
            this.label_CPUM2.AutoSize = true;
            this.label_CPUM2.Location = new System.Drawing.Point(346, 68);
            this.label_CPUM2.Name = "label_CPUM2";
            this.label_CPUM2.Size = new System.Drawing.Size(0, 12);
            this.label_CPUM2.TabIndex = 71;
            // 
            // label_CPUM1
            // 
            this.label_CPUM1.AutoSize = true;
            this.label_CPUM1.Location = new System.Drawing.Point(161, 68);
            this.label_CPUM1.Name = "label_CPUM1";
            this.label_CPUM1.Size = new System.Drawing.Size(0, 12);
            this.label_CPUM1.TabIndex = 70;
            // 
            // label_CPU4
            // 
            this.label_CPU4.AutoSize = true;
            this.label_CPU4.Location = new System.Drawing.Point(673, 52);
            this.label_CPU4.Name = "label_CPU4";
            this.label_CPU4.Size = new System.Drawing.Size(62, 12);
            this.label_CPU4.TabIndex = 69;
            this.label_CPU4.Text = "label_CPU4";
            // 
            // label_CPU3
            // 
            this.label_CPU3.AutoSize = true;
            this.label_CPU3.Location = new System.Drawing.Point(477, 52);
            this.label_CPU3.Name = "label_CPU3";
            this.label_CPU3.Size = new System.Drawing.Size(62, 12);
            this.label_CPU3.TabIndex = 68;
            this.label_CPU3.Text = "label_CPU3";
            // 
            // label_CPU2
            // 
            this.label_CPU2.AutoSize = true;
            this.label_CPU2.Location = new System.Drawing.Point(288, 52);
            this.label_CPU2.Name = "label_CPU2";
            this.label_CPU2.Size = new System.Drawing.Size(62, 12);
            this.label_CPU2.TabIndex = 67;
            this.label_CPU2.Text = "label_CPU2";
            // 
            // label_CPU1
            // 
            this.label_CPU1.AutoSize = true;
            this.label_CPU1.Location = new System.Drawing.Point(100, 52);
            this.label_CPU1.Name = "label_CPU1";
            this.label_CPU1.Size = new System.Drawing.Size(62, 12);
            this.label_CPU1.TabIndex = 66;
            this.label_CPU1.Text = "label_CPU1";
            // 
            // cpuComDirectionButton
            // 
            this.cpuComDirectionButton.Location = new System.Drawing.Point(569, 18);
            this.cpuComDirectionButton.Name = "cpuComDirectionButton";
            this.cpuComDirectionButton.Size = new System.Drawing.Size(301, 25);
            this.cpuComDirectionButton.TabIndex = 1;
            this.cpuComDirectionButton.Text = "cpuComDirectionButton";
            this.cpuComDirectionButton.UseVisualStyleBackColor = true;
            this.cpuComDirectionButton.Click += new System.EventHandler(this.cpuComDirectionButton_Click);
            // 
            // label_RefleshI454
            // 
            this.label_RefleshI454.AutoSize = true;
            this.label_RefleshI454.BackColor = System.Drawing.Color.White;
            this.label_RefleshI454.Location = new System.Drawing.Point(152, 565);
            this.label_RefleshI454.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshI454.MaximumSize = new System.Drawing.Size(0, 14);
            this.label_RefleshI454.Name = "label_RefleshI454";
            this.label_RefleshI454.Size = new System.Drawing.Size(93, 12);
            this.label_RefleshI454.TabIndex = 64;
            this.label_RefleshI454.Text = "label_RefleshI454";
            // 
            // label_RefleshI453
            // 
            this.label_RefleshI453.AutoSize = true;
            this.label_RefleshI453.BackColor = System.Drawing.Color.White;
            this.label_RefleshI453.Location = new System.Drawing.Point(152, 480);
            this.label_RefleshI453.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshI453.MaximumSize = new System.Drawing.Size(0, 14);
            this.label_RefleshI453.Name = "label_RefleshI453";
            this.label_RefleshI453.Size = new System.Drawing.Size(93, 12);
            this.label_RefleshI453.TabIndex = 63;
            this.label_RefleshI453.Text = "label_RefleshI453";
            // 
            // label_RefleshI452
            // 
            this.label_RefleshI452.AutoSize = true;
            this.label_RefleshI452.BackColor = System.Drawing.Color.White;
            this.label_RefleshI452.Location = new System.Drawing.Point(152, 395);
            this.label_RefleshI452.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshI452.MaximumSize = new System.Drawing.Size(0, 14);
            this.label_RefleshI452.Name = "label_RefleshI452";
            this.label_RefleshI452.Size = new System.Drawing.Size(93, 12);
            this.label_RefleshI452.TabIndex = 62;
            this.label_RefleshI452.Text = "label_RefleshI452";
            // 
            // label_RefleshI451
            // 
            this.label_RefleshI451.AutoSize = true;
            this.label_RefleshI451.BackColor = System.Drawing.Color.White;
            this.label_RefleshI451.Location = new System.Drawing.Point(152, 310);
            this.label_RefleshI451.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshI451.MaximumSize = new System.Drawing.Size(0, 14);
            this.label_RefleshI451.Name = "label_RefleshI451";
            this.label_RefleshI451.Size = new System.Drawing.Size(93, 12);
            this.label_RefleshI451.TabIndex = 61;
            this.label_RefleshI451.Text = "label_RefleshI451";
            // 
            // label_I454
            // 
            this.label_I454.AutoSize = true;
            this.label_I454.BackColor = System.Drawing.Color.White;
            this.label_I454.Location = new System.Drawing.Point(152, 553);
            this.label_I454.Margin = new System.Windows.Forms.Padding(0);
            this.label_I454.Name = "label_I454";
            this.label_I454.Size = new System.Drawing.Size(54, 12);
            this.label_I454.TabIndex = 60;
            this.label_I454.Text = "label_I454";
            // 
            // label_I453
            // 
            this.label_I453.AutoSize = true;
            this.label_I453.BackColor = System.Drawing.Color.White;
            this.label_I453.Location = new System.Drawing.Point(152, 468);
            this.label_I453.Margin = new System.Windows.Forms.Padding(0);
            this.label_I453.Name = "label_I453";
            this.label_I453.Size = new System.Drawing.Size(54, 12);
            this.label_I453.TabIndex = 59;
            this.label_I453.Text = "label_I453";
            // 
            // label_I452
            // 
            this.label_I452.AutoSize = true;
            this.label_I452.BackColor = System.Drawing.Color.White;
            this.label_I452.Location = new System.Drawing.Point(152, 383);
            this.label_I452.Margin = new System.Windows.Forms.Padding(0);
            this.label_I452.Name = "label_I452";
            this.label_I452.Size = new System.Drawing.Size(54, 12);
            this.label_I452.TabIndex = 58;
            this.label_I452.Text = "label_I452";
            // 
            // label_I451
            // 
            this.label_I451.AutoSize = true;
            this.label_I451.BackColor = System.Drawing.Color.White;
            this.label_I451.Location = new System.Drawing.Point(152, 298);
            this.label_I451.Margin = new System.Windows.Forms.Padding(0);
            this.label_I451.Name = "label_I451";
            this.label_I451.Size = new System.Drawing.Size(54, 12);
            this.label_I451.TabIndex = 57;
            this.label_I451.Text = "label_I451";
            // 
            // label_Refresh8
            // 
            this.label_Refresh8.AutoSize = true;
            this.label_Refresh8.BackColor = System.Drawing.Color.White;
            this.label_Refresh8.Location = new System.Drawing.Point(152, 541);
            this.label_Refresh8.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh8.Name = "label_Refresh8";
            this.label_Refresh8.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh8.TabIndex = 56;
            this.label_Refresh8.Text = "label_Refresh8";
            // 
            // label_Refresh7
            // 
            this.label_Refresh7.AutoSize = true;
            this.label_Refresh7.BackColor = System.Drawing.Color.White;
            this.label_Refresh7.Location = new System.Drawing.Point(152, 456);
            this.label_Refresh7.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh7.Name = "label_Refresh7";
            this.label_Refresh7.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh7.TabIndex = 55;
            this.label_Refresh7.Text = "label_Refresh7";
            // 
            // label_Refresh6
            // 
            this.label_Refresh6.AutoSize = true;
            this.label_Refresh6.BackColor = System.Drawing.Color.White;
            this.label_Refresh6.Location = new System.Drawing.Point(152, 371);
            this.label_Refresh6.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh6.Name = "label_Refresh6";
            this.label_Refresh6.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh6.TabIndex = 54;
            this.label_Refresh6.Text = "label_Refresh6";
            // 
            // label_Refresh5
            // 
            this.label_Refresh5.AutoSize = true;
            this.label_Refresh5.BackColor = System.Drawing.Color.White;
            this.label_Refresh5.Location = new System.Drawing.Point(152, 286);
            this.label_Refresh5.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh5.Name = "label_Refresh5";
            this.label_Refresh5.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh5.TabIndex = 53;
            this.label_Refresh5.Text = "label_Refresh5";
            // 
            // label_Send4
            // 
            this.label_Send4.AutoSize = true;
            this.label_Send4.BackColor = System.Drawing.Color.White;
            this.label_Send4.Location = new System.Drawing.Point(175, 514);
            this.label_Send4.Margin = new System.Windows.Forms.Padding(0);
            this.label_Send4.Name = "label_Send4";
            this.label_Send4.Size = new System.Drawing.Size(64, 12);
            this.label_Send4.TabIndex = 52;
            this.label_Send4.Text = "label_Send4";
            // 
            // label_Send3
            // 
            this.label_Send3.AutoSize = true;
            this.label_Send3.BackColor = System.Drawing.Color.White;
            this.label_Send3.Location = new System.Drawing.Point(175, 430);
            this.label_Send3.Margin = new System.Windows.Forms.Padding(0);
            this.label_Send3.Name = "label_Send3";
            this.label_Send3.Size = new System.Drawing.Size(64, 12);
            this.label_Send3.TabIndex = 51;
            this.label_Send3.Text = "label_Send3";
            // 
            // label_Send2
            // 
            this.label_Send2.AutoSize = true;
            this.label_Send2.BackColor = System.Drawing.Color.White;
            this.label_Send2.Location = new System.Drawing.Point(175, 346);
            this.label_Send2.Margin = new System.Windows.Forms.Padding(0);
            this.label_Send2.Name = "label_Send2";
            this.label_Send2.Size = new System.Drawing.Size(64, 12);
            this.label_Send2.TabIndex = 50;
            this.label_Send2.Text = "label_Send2";
            // 
            // label_Send1
            // 
            this.label_Send1.AutoSize = true;
            this.label_Send1.BackColor = System.Drawing.Color.White;
            this.label_Send1.Location = new System.Drawing.Point(175, 263);
            this.label_Send1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Send1.Name = "label_Send1";
            this.label_Send1.Size = new System.Drawing.Size(64, 12);
            this.label_Send1.TabIndex = 49;
            this.label_Send1.Text = "label_Send1";
            // 
            // label_Data43
            // 
            this.label_Data43.AutoSize = true;
            this.label_Data43.BackColor = System.Drawing.Color.White;
            this.label_Data43.Location = new System.Drawing.Point(718, 523);
            this.label_Data43.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data43.Name = "label_Data43";
            this.label_Data43.Size = new System.Drawing.Size(69, 12);
            this.label_Data43.TabIndex = 48;
            this.label_Data43.Text = "label_Data43";
            // 
            // label_Data42
            // 
            this.label_Data42.AutoSize = true;
            this.label_Data42.BackColor = System.Drawing.Color.White;
            this.label_Data42.Location = new System.Drawing.Point(526, 523);
            this.label_Data42.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data42.Name = "label_Data42";
            this.label_Data42.Size = new System.Drawing.Size(69, 12);
            this.label_Data42.TabIndex = 47;
            this.label_Data42.Text = "label_Data42";
            // 
            // label_Data41
            // 
            this.label_Data41.AutoSize = true;
            this.label_Data41.BackColor = System.Drawing.Color.White;
            this.label_Data41.Location = new System.Drawing.Point(332, 523);
            this.label_Data41.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data41.Name = "label_Data41";
            this.label_Data41.Size = new System.Drawing.Size(69, 12);
            this.label_Data41.TabIndex = 46;
            this.label_Data41.Text = "label_Data41";
            // 
            // label_SendData4
            // 
            this.label_SendData4.AutoSize = true;
            this.label_SendData4.BackColor = System.Drawing.Color.White;
            this.label_SendData4.Location = new System.Drawing.Point(147, 502);
            this.label_SendData4.Margin = new System.Windows.Forms.Padding(0);
            this.label_SendData4.Name = "label_SendData4";
            this.label_SendData4.Size = new System.Drawing.Size(88, 12);
            this.label_SendData4.TabIndex = 45;
            this.label_SendData4.Text = "label_SendData4";
            // 
            // label_Data33
            // 
            this.label_Data33.AutoSize = true;
            this.label_Data33.BackColor = System.Drawing.Color.White;
            this.label_Data33.Location = new System.Drawing.Point(718, 446);
            this.label_Data33.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data33.Name = "label_Data33";
            this.label_Data33.Size = new System.Drawing.Size(69, 12);
            this.label_Data33.TabIndex = 44;
            this.label_Data33.Text = "label_Data33";
            // 
            // label_Data32
            // 
            this.label_Data32.AutoSize = true;
            this.label_Data32.BackColor = System.Drawing.Color.White;
            this.label_Data32.Location = new System.Drawing.Point(526, 446);
            this.label_Data32.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data32.Name = "label_Data32";
            this.label_Data32.Size = new System.Drawing.Size(69, 12);
            this.label_Data32.TabIndex = 43;
            this.label_Data32.Text = "label_Data32";
            // 
            // label_Data31
            // 
            this.label_Data31.AutoSize = true;
            this.label_Data31.BackColor = System.Drawing.Color.White;
            this.label_Data31.Location = new System.Drawing.Point(332, 446);
            this.label_Data31.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data31.Name = "label_Data31";
            this.label_Data31.Size = new System.Drawing.Size(69, 12);
            this.label_Data31.TabIndex = 42;
            this.label_Data31.Text = "label_Data31";
            // 
            // label_SendData3
            // 
            this.label_SendData3.AutoSize = true;
            this.label_SendData3.BackColor = System.Drawing.Color.White;
            this.label_SendData3.Location = new System.Drawing.Point(147, 418);
            this.label_SendData3.Margin = new System.Windows.Forms.Padding(0);
            this.label_SendData3.Name = "label_SendData3";
            this.label_SendData3.Size = new System.Drawing.Size(88, 12);
            this.label_SendData3.TabIndex = 41;
            this.label_SendData3.Text = "label_SendData3";
            // 
            // label_Data23
            // 
            this.label_Data23.AutoSize = true;
            this.label_Data23.BackColor = System.Drawing.Color.White;
            this.label_Data23.Location = new System.Drawing.Point(718, 363);
            this.label_Data23.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data23.Name = "label_Data23";
            this.label_Data23.Size = new System.Drawing.Size(69, 12);
            this.label_Data23.TabIndex = 40;
            this.label_Data23.Text = "label_Data23";
            // 
            // label_Data22
            // 
            this.label_Data22.AutoSize = true;
            this.label_Data22.BackColor = System.Drawing.Color.White;
            this.label_Data22.Location = new System.Drawing.Point(526, 363);
            this.label_Data22.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data22.Name = "label_Data22";
            this.label_Data22.Size = new System.Drawing.Size(69, 12);
            this.label_Data22.TabIndex = 39;
            this.label_Data22.Text = "label_Data22";
            // 
            // label_Data21
            // 
            this.label_Data21.AutoSize = true;
            this.label_Data21.BackColor = System.Drawing.Color.White;
            this.label_Data21.Location = new System.Drawing.Point(332, 363);
            this.label_Data21.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data21.Name = "label_Data21";
            this.label_Data21.Size = new System.Drawing.Size(69, 12);
            this.label_Data21.TabIndex = 38;
            this.label_Data21.Text = "label_Data21";
            // 
            // label_SendData2
            // 
            this.label_SendData2.AutoSize = true;
            this.label_SendData2.BackColor = System.Drawing.Color.White;
            this.label_SendData2.Location = new System.Drawing.Point(147, 334);
            this.label_SendData2.Margin = new System.Windows.Forms.Padding(0);
            this.label_SendData2.Name = "label_SendData2";
            this.label_SendData2.Size = new System.Drawing.Size(88, 12);
            this.label_SendData2.TabIndex = 37;
            this.label_SendData2.Text = "label_SendData2";
            // 
            // label_Data13
            // 
            this.label_Data13.AutoSize = true;
            this.label_Data13.BackColor = System.Drawing.Color.White;
            this.label_Data13.Location = new System.Drawing.Point(718, 282);
            this.label_Data13.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data13.Name = "label_Data13";
            this.label_Data13.Size = new System.Drawing.Size(69, 12);
            this.label_Data13.TabIndex = 36;
            this.label_Data13.Text = "label_Data13";
            // 
            // label_Data12
            // 
            this.label_Data12.AutoSize = true;
            this.label_Data12.BackColor = System.Drawing.Color.White;
            this.label_Data12.Location = new System.Drawing.Point(526, 282);
            this.label_Data12.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data12.Name = "label_Data12";
            this.label_Data12.Size = new System.Drawing.Size(69, 12);
            this.label_Data12.TabIndex = 35;
            this.label_Data12.Text = "label_Data12";
            // 
            // label_Data11
            // 
            this.label_Data11.AutoSize = true;
            this.label_Data11.BackColor = System.Drawing.Color.White;
            this.label_Data11.Location = new System.Drawing.Point(332, 282);
            this.label_Data11.Margin = new System.Windows.Forms.Padding(0);
            this.label_Data11.Name = "label_Data11";
            this.label_Data11.Size = new System.Drawing.Size(69, 12);
            this.label_Data11.TabIndex = 34;
            this.label_Data11.Text = "label_Data11";
            // 
            // label_SendData1
            // 
            this.label_SendData1.AutoSize = true;
            this.label_SendData1.BackColor = System.Drawing.Color.White;
            this.label_SendData1.Location = new System.Drawing.Point(147, 250);
            this.label_SendData1.Margin = new System.Windows.Forms.Padding(0);
            this.label_SendData1.Name = "label_SendData1";
            this.label_SendData1.Size = new System.Drawing.Size(88, 12);
            this.label_SendData1.TabIndex = 33;
            this.label_SendData1.Text = "label_SendData1";
            // 
            // label_RefleshEnd4
            // 
            this.label_RefleshEnd4.AutoSize = true;
            this.label_RefleshEnd4.BackColor = System.Drawing.Color.White;
            this.label_RefleshEnd4.Location = new System.Drawing.Point(731, 185);
            this.label_RefleshEnd4.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshEnd4.Name = "label_RefleshEnd4";
            this.label_RefleshEnd4.Size = new System.Drawing.Size(97, 12);
            this.label_RefleshEnd4.TabIndex = 32;
            this.label_RefleshEnd4.Text = "label_RefleshEnd4";
            // 
            // label_RefleshEnd3
            // 
            this.label_RefleshEnd3.AutoSize = true;
            this.label_RefleshEnd3.BackColor = System.Drawing.Color.White;
            this.label_RefleshEnd3.Location = new System.Drawing.Point(541, 185);
            this.label_RefleshEnd3.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshEnd3.Name = "label_RefleshEnd3";
            this.label_RefleshEnd3.Size = new System.Drawing.Size(97, 12);
            this.label_RefleshEnd3.TabIndex = 31;
            this.label_RefleshEnd3.Text = "label_RefleshEnd3";
            // 
            // label_RefleshEnd2
            // 
            this.label_RefleshEnd2.AutoSize = true;
            this.label_RefleshEnd2.BackColor = System.Drawing.Color.White;
            this.label_RefleshEnd2.Location = new System.Drawing.Point(354, 185);
            this.label_RefleshEnd2.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshEnd2.Name = "label_RefleshEnd2";
            this.label_RefleshEnd2.Size = new System.Drawing.Size(97, 12);
            this.label_RefleshEnd2.TabIndex = 30;
            this.label_RefleshEnd2.Text = "label_RefleshEnd2";
            // 
            // label_RefleshEnd1
            // 
            this.label_RefleshEnd1.AutoSize = true;
            this.label_RefleshEnd1.BackColor = System.Drawing.Color.White;
            this.label_RefleshEnd1.Location = new System.Drawing.Point(160, 185);
            this.label_RefleshEnd1.Margin = new System.Windows.Forms.Padding(0);
            this.label_RefleshEnd1.Name = "label_RefleshEnd1";
            this.label_RefleshEnd1.Size = new System.Drawing.Size(97, 12);
            this.label_RefleshEnd1.TabIndex = 29;
            this.label_RefleshEnd1.Text = "label_RefleshEnd1";
            // 
            // label_End4
            // 
            this.label_End4.AutoSize = true;
            this.label_End4.BackColor = System.Drawing.Color.White;
            this.label_End4.Location = new System.Drawing.Point(731, 172);
            this.label_End4.Margin = new System.Windows.Forms.Padding(0);
            this.label_End4.Name = "label_End4";
            this.label_End4.Size = new System.Drawing.Size(58, 12);
            this.label_End4.TabIndex = 28;
            this.label_End4.Text = "label_End3";
            // 
            // label_End3
            // 
            this.label_End3.AutoSize = true;
            this.label_End3.BackColor = System.Drawing.Color.White;
            this.label_End3.Location = new System.Drawing.Point(541, 172);
            this.label_End3.Margin = new System.Windows.Forms.Padding(0);
            this.label_End3.Name = "label_End3";
            this.label_End3.Size = new System.Drawing.Size(58, 12);
            this.label_End3.TabIndex = 27;
            this.label_End3.Text = "label_End3";
            // 
            // label_End2
            // 
            this.label_End2.AutoSize = true;
            this.label_End2.BackColor = System.Drawing.Color.White;
            this.label_End2.Location = new System.Drawing.Point(354, 172);
            this.label_End2.Margin = new System.Windows.Forms.Padding(0);
            this.label_End2.Name = "label_End2";
            this.label_End2.Size = new System.Drawing.Size(58, 12);
            this.label_End2.TabIndex = 26;
            this.label_End2.Text = "label_End2";
            // 
            // label_End1
            // 
            this.label_End1.AutoSize = true;
            this.label_End1.BackColor = System.Drawing.Color.White;
            this.label_End1.Location = new System.Drawing.Point(161, 172);
            this.label_End1.Margin = new System.Windows.Forms.Padding(0);
            this.label_End1.Name = "label_End1";
            this.label_End1.Size = new System.Drawing.Size(58, 12);
            this.label_End1.TabIndex = 25;
            this.label_End1.Text = "label_End1";
            // 
            // label_Refresh4
            // 
            this.label_Refresh4.AutoSize = true;
            this.label_Refresh4.BackColor = System.Drawing.Color.White;
            this.label_Refresh4.Location = new System.Drawing.Point(731, 160);
            this.label_Refresh4.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh4.Name = "label_Refresh4";
            this.label_Refresh4.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh4.TabIndex = 24;
            this.label_Refresh4.Text = "label_Refresh4";
            // 
            // label_Refresh3
            // 
            this.label_Refresh3.AutoSize = true;
            this.label_Refresh3.BackColor = System.Drawing.Color.White;
            this.label_Refresh3.Location = new System.Drawing.Point(541, 160);
            this.label_Refresh3.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh3.Name = "label_Refresh3";
            this.label_Refresh3.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh3.TabIndex = 23;
            this.label_Refresh3.Text = "label_Refresh3";
            // 
            // label_Refresh2
            // 
            this.label_Refresh2.AutoSize = true;
            this.label_Refresh2.BackColor = System.Drawing.Color.White;
            this.label_Refresh2.Location = new System.Drawing.Point(353, 160);
            this.label_Refresh2.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh2.Name = "label_Refresh2";
            this.label_Refresh2.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh2.TabIndex = 22;
            this.label_Refresh2.Text = "label_Refresh2";
            // 
            // label_Refresh1
            // 
            this.label_Refresh1.AutoSize = true;
            this.label_Refresh1.BackColor = System.Drawing.Color.White;
            this.label_Refresh1.Location = new System.Drawing.Point(161, 160);
            this.label_Refresh1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Refresh1.Name = "label_Refresh1";
            this.label_Refresh1.Size = new System.Drawing.Size(79, 12);
            this.label_Refresh1.TabIndex = 21;
            this.label_Refresh1.Text = "label_Refresh1";
            // 
            // label_CpuMem4
            // 
            this.label_CpuMem4.AutoSize = true;
            this.label_CpuMem4.BackColor = System.Drawing.Color.White;
            this.label_CpuMem4.Location = new System.Drawing.Point(738, 136);
            this.label_CpuMem4.Margin = new System.Windows.Forms.Padding(0);
            this.label_CpuMem4.Name = "label_CpuMem4";
            this.label_CpuMem4.Size = new System.Drawing.Size(83, 12);
            this.label_CpuMem4.TabIndex = 20;
            this.label_CpuMem4.Text = "label_CpuMem4";
            // 
            // label_CpuMem3
            // 
            this.label_CpuMem3.AutoSize = true;
            this.label_CpuMem3.BackColor = System.Drawing.Color.White;
            this.label_CpuMem3.Location = new System.Drawing.Point(545, 136);
            this.label_CpuMem3.Margin = new System.Windows.Forms.Padding(0);
            this.label_CpuMem3.Name = "label_CpuMem3";
            this.label_CpuMem3.Size = new System.Drawing.Size(83, 12);
            this.label_CpuMem3.TabIndex = 19;
            this.label_CpuMem3.Text = "label_CpuMem3";
            // 
            // label_CpuMem2
            // 
            this.label_CpuMem2.AutoSize = true;
            this.label_CpuMem2.BackColor = System.Drawing.Color.White;
            this.label_CpuMem2.Location = new System.Drawing.Point(361, 136);
            this.label_CpuMem2.Margin = new System.Windows.Forms.Padding(0);
            this.label_CpuMem2.Name = "label_CpuMem2";
            this.label_CpuMem2.Size = new System.Drawing.Size(83, 12);
            this.label_CpuMem2.TabIndex = 18;
            this.label_CpuMem2.Text = "label_CpuMem2";
            // 
            // label_CpuMem1
            // 
            this.label_CpuMem1.AutoSize = true;
            this.label_CpuMem1.BackColor = System.Drawing.Color.White;
            this.label_CpuMem1.Location = new System.Drawing.Point(169, 136);
            this.label_CpuMem1.Margin = new System.Windows.Forms.Padding(0);
            this.label_CpuMem1.Name = "label_CpuMem1";
            this.label_CpuMem1.Size = new System.Drawing.Size(83, 12);
            this.label_CpuMem1.TabIndex = 17;
            this.label_CpuMem1.Text = "label_CpuMem1";
            // 
            // label_BufferMem4
            // 
            this.label_BufferMem4.AutoSize = true;
            this.label_BufferMem4.BackColor = System.Drawing.Color.White;
            this.label_BufferMem4.Location = new System.Drawing.Point(723, 121);
            this.label_BufferMem4.Margin = new System.Windows.Forms.Padding(0);
            this.label_BufferMem4.Name = "label_BufferMem4";
            this.label_BufferMem4.Size = new System.Drawing.Size(95, 12);
            this.label_BufferMem4.TabIndex = 16;
            this.label_BufferMem4.Text = "label_BufferMem4";
            // 
            // label_BufferMem3
            // 
            this.label_BufferMem3.AutoSize = true;
            this.label_BufferMem3.BackColor = System.Drawing.Color.White;
            this.label_BufferMem3.Location = new System.Drawing.Point(530, 121);
            this.label_BufferMem3.Margin = new System.Windows.Forms.Padding(0);
            this.label_BufferMem3.Name = "label_BufferMem3";
            this.label_BufferMem3.Size = new System.Drawing.Size(95, 12);
            this.label_BufferMem3.TabIndex = 15;
            this.label_BufferMem3.Text = "label_BufferMem3";
            // 
            // label_BufferMem2
            // 
            this.label_BufferMem2.AutoSize = true;
            this.label_BufferMem2.BackColor = System.Drawing.Color.White;
            this.label_BufferMem2.Location = new System.Drawing.Point(346, 121);
            this.label_BufferMem2.Margin = new System.Windows.Forms.Padding(0);
            this.label_BufferMem2.Name = "label_BufferMem2";
            this.label_BufferMem2.Size = new System.Drawing.Size(95, 12);
            this.label_BufferMem2.TabIndex = 14;
            this.label_BufferMem2.Text = "label_BufferMem2";
            // 
            // label_BufferMem1
            // 
            this.label_BufferMem1.AutoSize = true;
            this.label_BufferMem1.BackColor = System.Drawing.Color.White;
            this.label_BufferMem1.Location = new System.Drawing.Point(154, 121);
            this.label_BufferMem1.Margin = new System.Windows.Forms.Padding(0);
            this.label_BufferMem1.Name = "label_BufferMem1";
            this.label_BufferMem1.Size = new System.Drawing.Size(95, 12);
            this.label_BufferMem1.TabIndex = 13;
            this.label_BufferMem1.Text = "label_BufferMem1";
            // 
            // label_Addr_No4_End
            // 
            this.label_Addr_No4_End.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No4_End.Location = new System.Drawing.Point(8, 566);
            this.label_Addr_No4_End.Name = "label_Addr_No4_End";
            this.label_Addr_No4_End.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No4_End.TabIndex = 12;
            this.label_Addr_No4_End.Text = "U3E4\\HG6143";
            this.label_Addr_No4_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No4_Start
            // 
            this.label_Addr_No4_Start.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No4_Start.Location = new System.Drawing.Point(8, 501);
            this.label_Addr_No4_Start.Name = "label_Addr_No4_Start";
            this.label_Addr_No4_Start.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No4_Start.TabIndex = 11;
            this.label_Addr_No4_Start.Text = "U3E3\\HG0";
            this.label_Addr_No4_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No3_End
            // 
            this.label_Addr_No3_End.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No3_End.Location = new System.Drawing.Point(8, 477);
            this.label_Addr_No3_End.Name = "label_Addr_No3_End";
            this.label_Addr_No3_End.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No3_End.TabIndex = 10;
            this.label_Addr_No3_End.Text = "U3E2\\HG6143";
            this.label_Addr_No3_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No3_Start
            // 
            this.label_Addr_No3_Start.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No3_Start.Location = new System.Drawing.Point(8, 417);
            this.label_Addr_No3_Start.Name = "label_Addr_No3_Start";
            this.label_Addr_No3_Start.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No3_Start.TabIndex = 9;
            this.label_Addr_No3_Start.Text = "U3E2\\HG0";
            this.label_Addr_No3_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No2_End
            // 
            this.label_Addr_No2_End.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No2_End.Location = new System.Drawing.Point(8, 391);
            this.label_Addr_No2_End.Name = "label_Addr_No2_End";
            this.label_Addr_No2_End.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No2_End.TabIndex = 8;
            this.label_Addr_No2_End.Text = "U3E1\\HG6143";
            this.label_Addr_No2_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No2_Start
            // 
            this.label_Addr_No2_Start.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No2_Start.Location = new System.Drawing.Point(8, 331);
            this.label_Addr_No2_Start.Name = "label_Addr_No2_Start";
            this.label_Addr_No2_Start.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No2_Start.TabIndex = 7;
            this.label_Addr_No2_Start.Text = "U3E1\\HG0";
            this.label_Addr_No2_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No1_End
            // 
            this.label_Addr_No1_End.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No1_End.Location = new System.Drawing.Point(7, 306);
            this.label_Addr_No1_End.Name = "label_Addr_No1_End";
            this.label_Addr_No1_End.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No1_End.TabIndex = 6;
            this.label_Addr_No1_End.Text = "HG6143";
            this.label_Addr_No1_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Addr_No1_Start
            // 
            this.label_Addr_No1_Start.BackColor = System.Drawing.SystemColors.Control;
            this.label_Addr_No1_Start.Location = new System.Drawing.Point(7, 246);
            this.label_Addr_No1_Start.Name = "label_Addr_No1_Start";
            this.label_Addr_No1_Start.Size = new System.Drawing.Size(88, 20);
            this.label_Addr_No1_Start.TabIndex = 5;
            this.label_Addr_No1_Start.Text = "HG0";
            this.label_Addr_No1_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Mem4
            // 
            this.label_Mem4.BackColor = System.Drawing.SystemColors.Control;
            this.label_Mem4.Location = new System.Drawing.Point(16, 191);
            this.label_Mem4.Name = "label_Mem4";
            this.label_Mem4.Size = new System.Drawing.Size(80, 20);
            this.label_Mem4.TabIndex = 4;
            this.label_Mem4.Text = "G524287";
            this.label_Mem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Mem3
            // 
            this.label_Mem3.BackColor = System.Drawing.SystemColors.Control;
            this.label_Mem3.Location = new System.Drawing.Point(36, 120);
            this.label_Mem3.Name = "label_Mem3";
            this.label_Mem3.Size = new System.Drawing.Size(60, 20);
            this.label_Mem3.TabIndex = 3;
            this.label_Mem3.Text = "G2048";
            this.label_Mem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Mem2
            // 
            this.label_Mem2.BackColor = System.Drawing.SystemColors.Control;
            this.label_Mem2.Location = new System.Drawing.Point(36, 96);
            this.label_Mem2.Name = "label_Mem2";
            this.label_Mem2.Size = new System.Drawing.Size(60, 20);
            this.label_Mem2.TabIndex = 2;
            this.label_Mem2.Text = "G2047";
            this.label_Mem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Mem1
            // 
            this.label_Mem1.BackColor = System.Drawing.SystemColors.Control;
            this.label_Mem1.Location = new System.Drawing.Point(36, 78);
            this.label_Mem1.Name = "label_Mem1";
            this.label_Mem1.Size = new System.Drawing.Size(60, 20);
            this.label_Mem1.TabIndex = 1;
            this.label_Mem1.Text = "G0";
            this.label_Mem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(781, 631);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(113, 32);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "button1";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // MemConfCheckDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(917, 673);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemConfCheckDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SystemParameter";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_Addr_No4_End;
        private System.Windows.Forms.Label label_Addr_No4_Start;
        private System.Windows.Forms.Label label_Addr_No3_End;
        private System.Windows.Forms.Label label_Addr_No3_Start;
        private System.Windows.Forms.Label label_Addr_No2_End;
        private System.Windows.Forms.Label label_Addr_No2_Start;
        private System.Windows.Forms.Label label_Addr_No1_End;
        private System.Windows.Forms.Label label_Addr_No1_Start;
        private System.Windows.Forms.Label label_Mem4;
        private System.Windows.Forms.Label label_Mem3;
        private System.Windows.Forms.Label label_Mem2;
        private System.Windows.Forms.Label label_Mem1;
        private System.Windows.Forms.Label label_RefleshEnd4;
        private System.Windows.Forms.Label label_RefleshEnd3;
        private System.Windows.Forms.Label label_RefleshEnd2;
        private System.Windows.Forms.Label label_RefleshEnd1;
        private System.Windows.Forms.Label label_End4;
        private System.Windows.Forms.Label label_End3;
        private System.Windows.Forms.Label label_End2;
        private System.Windows.Forms.Label label_End1;
        private System.Windows.Forms.Label label_Refresh4;
        private System.Windows.Forms.Label label_Refresh3;
        private System.Windows.Forms.Label label_Refresh2;
        private System.Windows.Forms.Label label_Refresh1;
        private System.Windows.Forms.Label label_CpuMem4;
        private System.Windows.Forms.Label label_CpuMem3;
        private System.Windows.Forms.Label label_CpuMem2;
        private System.Windows.Forms.Label label_CpuMem1;
        private System.Windows.Forms.Label label_BufferMem4;
        private System.Windows.Forms.Label label_BufferMem3;
        private System.Windows.Forms.Label label_BufferMem2;
        private System.Windows.Forms.Label label_BufferMem1;
        private System.Windows.Forms.Label label_Data13;
        private System.Windows.Forms.Label label_Data12;
        private System.Windows.Forms.Label label_Data11;
        private System.Windows.Forms.Label label_SendData1;
        private System.Windows.Forms.Label label_Data43;
        private System.Windows.Forms.Label label_Data42;
        private System.Windows.Forms.Label label_Data41;
        private System.Windows.Forms.Label label_SendData4;
        private System.Windows.Forms.Label label_Data33;
        private System.Windows.Forms.Label label_Data32;
        private System.Windows.Forms.Label label_Data31;
        private System.Windows.Forms.Label label_SendData3;
        private System.Windows.Forms.Label label_Data23;
        private System.Windows.Forms.Label label_Data22;
        private System.Windows.Forms.Label label_Data21;
        private System.Windows.Forms.Label label_SendData2;
        private System.Windows.Forms.Label label_I454;
        private System.Windows.Forms.Label label_I453;
        private System.Windows.Forms.Label label_I452;
        private System.Windows.Forms.Label label_I451;
        private System.Windows.Forms.Label label_Refresh8;
        private System.Windows.Forms.Label label_Refresh7;
        private System.Windows.Forms.Label label_Refresh6;
        private System.Windows.Forms.Label label_Refresh5;
        private System.Windows.Forms.Label label_Send4;
        private System.Windows.Forms.Label label_Send3;
        private System.Windows.Forms.Label label_Send2;
        private System.Windows.Forms.Label label_Send1;
        private System.Windows.Forms.Label label_RefleshI454;
        private System.Windows.Forms.Label label_RefleshI453;
        private System.Windows.Forms.Label label_RefleshI452;
        private System.Windows.Forms.Label label_RefleshI451;
        private System.Windows.Forms.Button cpuComDirectionButton;
        private System.Windows.Forms.Label label_CPUM4;
        private System.Windows.Forms.Label label_CPUM3;
        private System.Windows.Forms.Label label_CPUM2;
        private System.Windows.Forms.Label label_CPUM1;
        private System.Windows.Forms.Label label_CPU4;
        private System.Windows.Forms.Label label_CPU3;
        private System.Windows.Forms.Label label_CPU2;
        private System.Windows.Forms.Label label_CPU1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button SettingButtonI45_1_1;
        private System.Windows.Forms.Button SettingButtonI45_1_2;
        private System.Windows.Forms.Button SettingButtonEND_1_4;
        private System.Windows.Forms.Button SettingButtonEND_1_3;
        private System.Windows.Forms.Button SettingButtonEND_1_2;
        private System.Windows.Forms.Button SettingButtonEND_1_1;
        private System.Windows.Forms.Button SettingButtonI45_1_4;
        private System.Windows.Forms.Button SettingButtonI45_1_3;
        private System.Windows.Forms.Button SettingButtonI45_4_4;
        private System.Windows.Forms.Button SettingButtonI45_4_3;
        private System.Windows.Forms.Button SettingButtonI45_4_2;
        private System.Windows.Forms.Button SettingButtonI45_4_1;
        private System.Windows.Forms.Button SettingButtonI45_3_4;
        private System.Windows.Forms.Button SettingButtonI45_3_3;
        private System.Windows.Forms.Button SettingButtonI45_3_2;
        private System.Windows.Forms.Button SettingButtonI45_3_1;
        private System.Windows.Forms.Button SettingButtonI45_2_4;
        private System.Windows.Forms.Button SettingButtonI45_2_3;
        private System.Windows.Forms.Button SettingButtonI45_2_2;
        private System.Windows.Forms.Button SettingButtonI45_2_1;
    }
}
