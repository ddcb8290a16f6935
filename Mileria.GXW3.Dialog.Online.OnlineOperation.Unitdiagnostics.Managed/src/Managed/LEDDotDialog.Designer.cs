namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    partial class LEDDotDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の生成と配置
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_MonitorStatus = new System.Windows.Forms.Label();
            this.MonitorOperationBtn = new System.Windows.Forms.Button();
            this.MonitorInterval = new System.Windows.Forms.Timer(this.components);
            this.LED01_01 = new System.Windows.Forms.PictureBox();
            this.LED02_01 = new System.Windows.Forms.PictureBox();
            this.LED03_01 = new System.Windows.Forms.PictureBox();
            this.LED04_01 = new System.Windows.Forms.PictureBox();
            this.LED05_01 = new System.Windows.Forms.PictureBox();
            this.LED06_01 = new System.Windows.Forms.PictureBox();
            this.LED07_01 = new System.Windows.Forms.PictureBox();
            this.LED08_01 = new System.Windows.Forms.PictureBox();
            this.LED09_01 = new System.Windows.Forms.PictureBox();
            this.LED10_01 = new System.Windows.Forms.PictureBox();
            this.LED11_01 = new System.Windows.Forms.PictureBox();
            this.LED12_01 = new System.Windows.Forms.PictureBox();
            this.LED13_01 = new System.Windows.Forms.PictureBox();
            this.LED14_01 = new System.Windows.Forms.PictureBox();
            this.LED15_01 = new System.Windows.Forms.PictureBox();
            this.LED16_01 = new System.Windows.Forms.PictureBox();
            this.LED17_01 = new System.Windows.Forms.PictureBox();
            this.LED18_01 = new System.Windows.Forms.PictureBox();
            this.LED19_01 = new System.Windows.Forms.PictureBox();
            this.LED20_01 = new System.Windows.Forms.PictureBox();
            this.LED01_02 = new System.Windows.Forms.PictureBox();
            this.LED02_02 = new System.Windows.Forms.PictureBox();
            this.LED03_02 = new System.Windows.Forms.PictureBox();
            this.LED04_02 = new System.Windows.Forms.PictureBox();
            this.LED05_02 = new System.Windows.Forms.PictureBox();
            this.LED06_02 = new System.Windows.Forms.PictureBox();
            this.LED07_02 = new System.Windows.Forms.PictureBox();
            this.LED08_02 = new System.Windows.Forms.PictureBox();
            this.LED09_02 = new System.Windows.Forms.PictureBox();
            this.LED10_02 = new System.Windows.Forms.PictureBox();
            this.LED11_02 = new System.Windows.Forms.PictureBox();
            this.LED12_02 = new System.Windows.Forms.PictureBox();
            this.LED13_02 = new System.Windows.Forms.PictureBox();
            this.LED14_02 = new System.Windows.Forms.PictureBox();
            this.LED15_02 = new System.Windows.Forms.PictureBox();
            this.LED16_02 = new System.Windows.Forms.PictureBox();
            this.LED17_02 = new System.Windows.Forms.PictureBox();
            this.LED18_02 = new System.Windows.Forms.PictureBox();
            this.LED19_02 = new System.Windows.Forms.PictureBox();
            this.LED20_02 = new System.Windows.Forms.PictureBox();
            this.LED01_03 = new System.Windows.Forms.PictureBox();
            this.LED02_03 = new System.Windows.Forms.PictureBox();
            this.LED03_03 = new System.Windows.Forms.PictureBox();
            this.LED04_03 = new System.Windows.Forms.PictureBox();
            this.LED05_03 = new System.Windows.Forms.PictureBox();
            this.LED06_03 = new System.Windows.Forms.PictureBox();
            this.LED07_03 = new System.Windows.Forms.PictureBox();
            this.LED08_03 = new System.Windows.Forms.PictureBox();
            this.LED09_03 = new System.Windows.Forms.PictureBox();
            this.LED10_03 = new System.Windows.Forms.PictureBox();
            this.LED11_03 = new System.Windows.Forms.PictureBox();
            this.LED12_03 = new System.Windows.Forms.PictureBox();
            this.LED13_03 = new System.Windows.Forms.PictureBox();
            this.LED14_03 = new System.Windows.Forms.PictureBox();
            this.LED15_03 = new System.Windows.Forms.PictureBox();
            this.LED16_03 = new System.Windows.Forms.PictureBox();
            this.LED17_03 = new System.Windows.Forms.PictureBox();
            this.LED18_03 = new System.Windows.Forms.PictureBox();
            this.LED19_03 = new System.Windows.Forms.PictureBox();
            this.LED20_03 = new System.Windows.Forms.PictureBox();
            this.LED01_04 = new System.Windows.Forms.PictureBox();
            this.LED02_04 = new System.Windows.Forms.PictureBox();
            this.LED03_04 = new System.Windows.Forms.PictureBox();
            this.LED04_04 = new System.Windows.Forms.PictureBox();
            this.LED05_04 = new System.Windows.Forms.PictureBox();
            this.LED06_04 = new System.Windows.Forms.PictureBox();
            this.LED07_04 = new System.Windows.Forms.PictureBox();
            this.LED08_04 = new System.Windows.Forms.PictureBox();
            this.LED09_04 = new System.Windows.Forms.PictureBox();
            this.LED10_04 = new System.Windows.Forms.PictureBox();
            this.LED11_04 = new System.Windows.Forms.PictureBox();
            this.LED12_04 = new System.Windows.Forms.PictureBox();
            this.LED13_04 = new System.Windows.Forms.PictureBox();
            this.LED14_04 = new System.Windows.Forms.PictureBox();
            this.LED15_04 = new System.Windows.Forms.PictureBox();
            this.LED16_04 = new System.Windows.Forms.PictureBox();
            this.LED17_04 = new System.Windows.Forms.PictureBox();
            this.LED18_04 = new System.Windows.Forms.PictureBox();
            this.LED19_04 = new System.Windows.Forms.PictureBox();
            this.LED20_04 = new System.Windows.Forms.PictureBox();
            this.LED01_05 = new System.Windows.Forms.PictureBox();
            this.LED02_05 = new System.Windows.Forms.PictureBox();
            this.LED03_05 = new System.Windows.Forms.PictureBox();
            this.LED04_05 = new System.Windows.Forms.PictureBox();
            this.LED05_05 = new System.Windows.Forms.PictureBox();
            this.LED06_05 = new System.Windows.Forms.PictureBox();
            this.LED07_05 = new System.Windows.Forms.PictureBox();
            this.LED08_05 = new System.Windows.Forms.PictureBox();
            this.LED09_05 = new System.Windows.Forms.PictureBox();
            this.LED10_05 = new System.Windows.Forms.PictureBox();
            this.LED11_05 = new System.Windows.Forms.PictureBox();
            this.LED12_05 = new System.Windows.Forms.PictureBox();
            this.LED13_05 = new System.Windows.Forms.PictureBox();
            this.LED14_05 = new System.Windows.Forms.PictureBox();
            this.LED15_05 = new System.Windows.Forms.PictureBox();
            this.LED16_05 = new System.Windows.Forms.PictureBox();
            this.LED17_05 = new System.Windows.Forms.PictureBox();
            this.LED18_05 = new System.Windows.Forms.PictureBox();
            this.LED19_05 = new System.Windows.Forms.PictureBox();
            this.LED20_05 = new System.Windows.Forms.PictureBox();
            this.LED01_06 = new System.Windows.Forms.PictureBox();
            this.LED02_06 = new System.Windows.Forms.PictureBox();
            this.LED03_06 = new System.Windows.Forms.PictureBox();
            this.LED04_06 = new System.Windows.Forms.PictureBox();
            this.LED05_06 = new System.Windows.Forms.PictureBox();
            this.LED06_06 = new System.Windows.Forms.PictureBox();
            this.LED07_06 = new System.Windows.Forms.PictureBox();
            this.LED08_06 = new System.Windows.Forms.PictureBox();
            this.LED09_06 = new System.Windows.Forms.PictureBox();
            this.LED10_06 = new System.Windows.Forms.PictureBox();
            this.LED11_06 = new System.Windows.Forms.PictureBox();
            this.LED12_06 = new System.Windows.Forms.PictureBox();
            this.LED13_06 = new System.Windows.Forms.PictureBox();
            this.LED14_06 = new System.Windows.Forms.PictureBox();
            this.LED15_06 = new System.Windows.Forms.PictureBox();
            this.LED16_06 = new System.Windows.Forms.PictureBox();
            this.LED17_06 = new System.Windows.Forms.PictureBox();
            this.LED18_06 = new System.Windows.Forms.PictureBox();
            this.LED19_06 = new System.Windows.Forms.PictureBox();
            this.LED20_06 = new System.Windows.Forms.PictureBox();
            this.LED01_07 = new System.Windows.Forms.PictureBox();
            this.LED02_07 = new System.Windows.Forms.PictureBox();
            this.LED03_07 = new System.Windows.Forms.PictureBox();
            this.LED04_07 = new System.Windows.Forms.PictureBox();
            this.LED05_07 = new System.Windows.Forms.PictureBox();
            this.LED06_07 = new System.Windows.Forms.PictureBox();
            this.LED07_07 = new System.Windows.Forms.PictureBox();
            this.LED08_07 = new System.Windows.Forms.PictureBox();
            this.LED09_07 = new System.Windows.Forms.PictureBox();
            this.LED10_07 = new System.Windows.Forms.PictureBox();
            this.LED11_07 = new System.Windows.Forms.PictureBox();
            this.LED12_07 = new System.Windows.Forms.PictureBox();
            this.LED13_07 = new System.Windows.Forms.PictureBox();
            this.LED14_07 = new System.Windows.Forms.PictureBox();
            this.LED15_07 = new System.Windows.Forms.PictureBox();
            this.LED16_07 = new System.Windows.Forms.PictureBox();
            this.LED17_07 = new System.Windows.Forms.PictureBox();
            this.LED18_07 = new System.Windows.Forms.PictureBox();
            this.LED19_07 = new System.Windows.Forms.PictureBox();
            this.LED20_07 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();

            //LEDを行毎にまとめる(各行は左端から右端の順)
            System.Windows.Forms.PictureBox[][] ledRows = new System.Windows.Forms.PictureBox[][]
            {
                new System.Windows.Forms.PictureBox[] { this.LED01_01, this.LED02_01, this.LED03_01, this.LED04_01, this.LED05_01, this.LED06_01, this.LED07_01, this.LED08_01, this.LED09_01, this.LED10_01, this.LED11_01, this.LED12_01, this.LED13_01, this.LED14_01, this.LED15_01, this.LED16_01, this.LED17_01, this.LED18_01, this.LED19_01, this.LED20_01 },
                new System.Windows.Forms.PictureBox[] { this.LED01_02, this.LED02_02, this.LED03_02, this.LED04_02, this.LED05_02, this.LED06_02, this.LED07_02, this.LED08_02, this.LED09_02, this.LED10_02, this.LED11_02, this.LED12_02, this.LED13_02, this.LED14_02, this.LED15_02, this.LED16_02, this.LED17_02, this.LED18_02, this.LED19_02, this.LED20_02 },
                new System.Windows.Forms.PictureBox[] { this.LED01_03, this.LED02_03, this.LED03_03, this.LED04_03, this.LED05_03, this.LED06_03, this.LED07_03, this.LED08_03, this.LED09_03, this.LED10_03, this.LED11_03, this.LED12_03, this.LED13_03, this.LED14_03, this.LED15_03, this.LED16_03, this.LED17_03, this.LED18_03, this.LED19_03, this.LED20_03 },
                new System.Windows.Forms.PictureBox[] { this.LED01_04, this.LED02_04, this.LED03_04, this.LED04_04, this.LED05_04, this.LED06_04, this.LED07_04, this.LED08_04, this.LED09_04, this.LED10_04, this.LED11_04, this.LED12_04, this.LED13_04, this.LED14_04, this.LED15_04, this.LED16_04, this.LED17_04, this.LED18_04, this.LED19_04, this.LED20_04 },
                new System.Windows.Forms.PictureBox[] { this.LED01_05, this.LED02_05, this.LED03_05, this.LED04_05, this.LED05_05, this.LED06_05, this.LED07_05, this.LED08_05, this.LED09_05, this.LED10_05, this.LED11_05, this.LED12_05, this.LED13_05, this.LED14_05, this.LED15_05, this.LED16_05, this.LED17_05, this.LED18_05, this.LED19_05, this.LED20_05 },
                new System.Windows.Forms.PictureBox[] { this.LED01_06, this.LED02_06, this.LED03_06, this.LED04_06, this.LED05_06, this.LED06_06, this.LED07_06, this.LED08_06, this.LED09_06, this.LED10_06, this.LED11_06, this.LED12_06, this.LED13_06, this.LED14_06, this.LED15_06, this.LED16_06, this.LED17_06, this.LED18_06, this.LED19_06, this.LED20_06 },
                new System.Windows.Forms.PictureBox[] { this.LED01_07, this.LED02_07, this.LED03_07, this.LED04_07, this.LED05_07, this.LED06_07, this.LED07_07, this.LED08_07, this.LED09_07, this.LED10_07, this.LED11_07, this.LED12_07, this.LED13_07, this.LED14_07, this.LED15_07, this.LED16_07, this.LED17_07, this.LED18_07, this.LED19_07, this.LED20_07 },
            };

            foreach (System.Windows.Forms.PictureBox[] ledRow in ledRows)
            {
                foreach (System.Windows.Forms.PictureBox led in ledRow)
                {
                    ((System.ComponentModel.ISupportInitialize)(led)).BeginInit();
                }
            }
            this.SuspendLayout();
            // 
            // label_MonitorStatus
            // 
            this.label_MonitorStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_MonitorStatus.Location = new System.Drawing.Point(210, 15);
            this.label_MonitorStatus.Name = "label_MonitorStatus";
            this.label_MonitorStatus.Size = new System.Drawing.Size(102, 21);
            this.label_MonitorStatus.TabIndex = 12;
            this.label_MonitorStatus.Text = "label1";
            this.label_MonitorStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MonitorOperationBtn
            // 
            this.MonitorOperationBtn.Location = new System.Drawing.Point(210, 53);
            this.MonitorOperationBtn.Name = "MonitorOperationBtn";
            this.MonitorOperationBtn.Size = new System.Drawing.Size(102, 25);
            this.MonitorOperationBtn.TabIndex = 13;
            this.MonitorOperationBtn.Text = "モニタ開始";
            this.MonitorOperationBtn.UseVisualStyleBackColor = true;
            this.MonitorOperationBtn.Click += new System.EventHandler(this.MonitorOperationBtn_Click);
            // 
            // MonitorInterval
            // 
            this.MonitorInterval.Tick += new System.EventHandler(this.MonitorInterval_Tick);
            // 
            // LED01_01 ～ LED20_07 (8x8ドット、行は上から、列は左から8ピクセル間隔)
            // 
            for (int row = 0; row < ledRows.Length; row++)
            {
                for (int col = 0; col < ledRows[row].Length; col++)
                {
                    System.Windows.Forms.PictureBox led = ledRows[row][col];
                    led.BackColor = System.Drawing.Color.Black;
                    led.ErrorImage = null;
                    led.InitialImage = null;
                    led.Location = new System.Drawing.Point(20 + (col * 8), 20 + (row * 8));
                    led.Name = string.Format("LED{0:00}_{1:00}", col + 1, row + 1);
                    led.Size = new System.Drawing.Size(8, 8);
                    led.TabIndex = (row * 20) + (19 - col);
                    led.TabStop = false;
                }
            }
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 80);
            this.groupBox1.TabIndex = 140;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(20, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 55);
            this.panel1.TabIndex = 142;
            // 
            // LEDDotDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 92);
            foreach (System.Windows.Forms.PictureBox[] ledRow in ledRows)
            {
                //各行は右端から左端の順に追加する
                for (int col = ledRow.Length - 1; col >= 0; col--)
                {
                    this.Controls.Add(ledRow[col]);
                }
            }
            this.Controls.Add(this.MonitorOperationBtn);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_MonitorStatus);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LEDDotDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LEDDotDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CloseBtn_Click);
            foreach (System.Windows.Forms.PictureBox[] ledRow in ledRows)
            {
                foreach (System.Windows.Forms.PictureBox led in ledRow)
                {
                    ((System.ComponentModel.ISupportInitialize)(led)).EndInit();
                }
            }
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_MonitorStatus;
        private System.Windows.Forms.Button MonitorOperationBtn;
        private System.Windows.Forms.Timer MonitorInterval;
        private System.Windows.Forms.PictureBox LED01_01, LED02_01, LED03_01, LED04_01, LED05_01, LED06_01, LED07_01, LED08_01, LED09_01, LED10_01, LED11_01, LED12_01, LED13_01, LED14_01, LED15_01, LED16_01, LED17_01, LED18_01, LED19_01, LED20_01;
        private System.Windows.Forms.PictureBox LED01_02, LED02_02, LED03_02, LED04_02, LED05_02, LED06_02, LED07_02, LED08_02, LED09_02, LED10_02, LED11_02, LED12_02, LED13_02, LED14_02, LED15_02, LED16_02, LED17_02, LED18_02, LED19_02, LED20_02;
        private System.Windows.Forms.PictureBox LED01_03, LED02_03, LED03_03, LED04_03, LED05_03, LED06_03, LED07_03, LED08_03, LED09_03, LED10_03, LED11_03, LED12_03, LED13_03, LED14_03, LED15_03, LED16_03, LED17_03, LED18_03, LED19_03, LED20_03;
        private System.Windows.Forms.PictureBox LED01_04, LED02_04, LED03_04, LED04_04, LED05_04, LED06_04, LED07_04, LED08_04, LED09_04, LED10_04, LED11_04, LED12_04, LED13_04, LED14_04, LED15_04, LED16_04, LED17_04, LED18_04, LED19_04, LED20_04;
        private System.Windows.Forms.PictureBox LED01_05, LED02_05, LED03_05, LED04_05, LED05_05, LED06_05, LED07_05, LED08_05, LED09_05, LED10_05, LED11_05, LED12_05, LED13_05, LED14_05, LED15_05, LED16_05, LED17_05, LED18_05, LED19_05, LED20_05;
        private System.Windows.Forms.PictureBox LED01_06, LED02_06, LED03_06, LED04_06, LED05_06, LED06_06, LED07_06, LED08_06, LED09_06, LED10_06, LED11_06, LED12_06, LED13_06, LED14_06, LED15_06, LED16_06, LED17_06, LED18_06, LED19_06, LED20_06;
        private System.Windows.Forms.PictureBox LED01_07, LED02_07, LED03_07, LED04_07, LED05_07, LED06_07, LED07_07, LED08_07, LED09_07, LED10_07, LED11_07, LED12_07, LED13_07, LED14_07, LED15_07, LED16_07, LED17_07, LED18_07, LED19_07, LED20_07;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
    }
}
