namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	partial class UseDeviceControlPattern1
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// Y
		private System.Windows.Forms.Label DeviceY;
		/// SIG
		private System.Windows.Forms.Label DeviceST;
		/// タイトル
		private System.Windows.Forms.Label deviceTitle;
		/// 型
		private System.Windows.Forms.Label deviceType;
		/// MSM
		private System.Windows.Forms.Label DeviceMSM;
		/// L
		private System.Windows.Forms.Label DeviceL;
		/// F
		private System.Windows.Forms.Label DeviceF;
		/// S
		private System.Windows.Forms.Label DeviceS;
		/// BSB
		private System.Windows.Forms.Label DeviceBSB;
		/// DSD
		private System.Windows.Forms.Label DeviceDSD;
		/// WSW
		private System.Windows.Forms.Label DeviceWSW;
		/// Us
		private System.Windows.Forms.Label DeviceUs;
		/// Z
		private System.Windows.Forms.Label DeviceZ;
		/// R
		private System.Windows.Forms.Label DeviceR;
		/// N
		private System.Windows.Forms.Label DeviceN;
		/// P
		private System.Windows.Forms.Label DeviceP;
		/// I
		private System.Windows.Forms.Label DeviceI;
		/// BL
		private System.Windows.Forms.Label DeviceBL;
		/// TR
		private System.Windows.Forms.Label DeviceTR;
		/// U
		private System.Windows.Forms.Label DeviceU;
		/// K
		private System.Windows.Forms.Label DeviceK;
		/// H
		private System.Windows.Forms.Label DeviceH;
		/// E
		private System.Windows.Forms.Label DeviceE;
		/// DL
		private System.Windows.Forms.Label DeviceDL;
		/// BL(n\S)
		private System.Windows.Forms.Label DeviceBLs;
		/// T
		private System.Windows.Forms.Label DeviceT;
		/// C
		private System.Windows.Forms.Label DeviceC;
		/// X
		private System.Windows.Forms.Label DeviceX;
		/// LZ
		private System.Windows.Forms.Label DeviceLZ;
		/// LC
		private System.Windows.Forms.Label DeviceLC;
		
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
			this.DeviceX = new System.Windows.Forms.Label();
			this.DeviceY = new System.Windows.Forms.Label();
			this.DeviceST = new System.Windows.Forms.Label();
			this.deviceTitle = new System.Windows.Forms.Label();
			this.deviceType = new System.Windows.Forms.Label();
			this.DeviceMSM = new System.Windows.Forms.Label();
			this.DeviceL = new System.Windows.Forms.Label();
			this.DeviceF = new System.Windows.Forms.Label();
			this.DeviceS = new System.Windows.Forms.Label();
			this.DeviceBSB = new System.Windows.Forms.Label();
			this.DeviceDSD = new System.Windows.Forms.Label();
			this.DeviceWSW = new System.Windows.Forms.Label();
			this.DeviceUs = new System.Windows.Forms.Label();
			this.DeviceZ = new System.Windows.Forms.Label();
			this.DeviceR = new System.Windows.Forms.Label();
			this.DeviceN = new System.Windows.Forms.Label();
			this.DeviceP = new System.Windows.Forms.Label();
			this.DeviceI = new System.Windows.Forms.Label();
			this.DeviceBL = new System.Windows.Forms.Label();
			this.DeviceTR = new System.Windows.Forms.Label();
			this.DeviceU = new System.Windows.Forms.Label();
			this.DeviceK = new System.Windows.Forms.Label();
			this.DeviceH = new System.Windows.Forms.Label();
			this.DeviceE = new System.Windows.Forms.Label();
			this.DeviceDL = new System.Windows.Forms.Label();
			this.DeviceBLs = new System.Windows.Forms.Label();
			this.DeviceT = new System.Windows.Forms.Label();
			this.DeviceC = new System.Windows.Forms.Label();
			this.DeviceLZ = new System.Windows.Forms.Label();
			this.DeviceLC = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// DeviceX
			// 
			this.DeviceX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceX.Location = new System.Drawing.Point(13, 20);
			this.DeviceX.Name = "DeviceX";
			this.DeviceX.Size = new System.Drawing.Size(20, 20);
			this.DeviceX.TabIndex = 0;
			this.DeviceX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceY
			// 
			this.DeviceY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceY.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceY.Location = new System.Drawing.Point(33, 20);
			this.DeviceY.Name = "DeviceY";
			this.DeviceY.Size = new System.Drawing.Size(20, 20);
			this.DeviceY.TabIndex = 1;
			this.DeviceY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceST
			// 
			this.DeviceST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceST.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceST.Location = new System.Drawing.Point(67, 60);
			this.DeviceST.Name = "DeviceST";
			this.DeviceST.Size = new System.Drawing.Size(23, 20);
			this.DeviceST.TabIndex = 2;
			this.DeviceST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// deviceTitle
			// 
			this.deviceTitle.AutoSize = true;
			this.deviceTitle.Location = new System.Drawing.Point(13, 5);
			this.deviceTitle.Name = "deviceTitle";
			this.deviceTitle.Size = new System.Drawing.Size(0, 12);
			this.deviceTitle.TabIndex = 3;
			// 
			// deviceType
			// 
			this.deviceType.AutoSize = true;
			this.deviceType.Location = new System.Drawing.Point(155, 5);
			this.deviceType.Name = "deviceType";
			this.deviceType.Size = new System.Drawing.Size(0, 12);
			this.deviceType.TabIndex = 4;
			// 
			// DeviceMSM
			// 
			this.DeviceMSM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceMSM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceMSM.Location = new System.Drawing.Point(53, 20);
			this.DeviceMSM.Name = "DeviceMSM";
			this.DeviceMSM.Size = new System.Drawing.Size(39, 20);
			this.DeviceMSM.TabIndex = 5;
			this.DeviceMSM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceL
			// 
			this.DeviceL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceL.Location = new System.Drawing.Point(92, 20);
			this.DeviceL.Name = "DeviceL";
			this.DeviceL.Size = new System.Drawing.Size(20, 20);
			this.DeviceL.TabIndex = 6;
			this.DeviceL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceF
			// 
			this.DeviceF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceF.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceF.Location = new System.Drawing.Point(112, 20);
			this.DeviceF.Name = "DeviceF";
			this.DeviceF.Size = new System.Drawing.Size(20, 20);
			this.DeviceF.TabIndex = 7;
			this.DeviceF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceS
			// 
			this.DeviceS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceS.Location = new System.Drawing.Point(132, 20);
			this.DeviceS.Name = "DeviceS";
			this.DeviceS.Size = new System.Drawing.Size(20, 20);
			this.DeviceS.TabIndex = 9;
			this.DeviceS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceBSB
			// 
			this.DeviceBSB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceBSB.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceBSB.Location = new System.Drawing.Point(152, 20);
			this.DeviceBSB.Name = "DeviceBSB";
			this.DeviceBSB.Size = new System.Drawing.Size(39, 20);
			this.DeviceBSB.TabIndex = 10;
			this.DeviceBSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceDSD
			// 
			this.DeviceDSD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceDSD.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceDSD.Location = new System.Drawing.Point(191, 20);
			this.DeviceDSD.Name = "DeviceDSD";
			this.DeviceDSD.Size = new System.Drawing.Size(39, 20);
			this.DeviceDSD.TabIndex = 11;
			this.DeviceDSD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceWSW
			// 
			this.DeviceWSW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceWSW.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceWSW.Location = new System.Drawing.Point(230, 20);
			this.DeviceWSW.Name = "DeviceWSW";
			this.DeviceWSW.Size = new System.Drawing.Size(39, 20);
			this.DeviceWSW.TabIndex = 12;
			this.DeviceWSW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceUs
			// 
			this.DeviceUs.BackColor = System.Drawing.SystemColors.Control;
			this.DeviceUs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceUs.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceUs.Location = new System.Drawing.Point(13, 40);
			this.DeviceUs.Name = "DeviceUs";
			this.DeviceUs.Size = new System.Drawing.Size(36, 20);
			this.DeviceUs.TabIndex = 15;
			this.DeviceUs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceZ
			// 
			this.DeviceZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceZ.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceZ.Location = new System.Drawing.Point(49, 40);
			this.DeviceZ.Name = "DeviceZ";
			this.DeviceZ.Size = new System.Drawing.Size(20, 20);
			this.DeviceZ.TabIndex = 16;
			this.DeviceZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceR
			// 
			this.DeviceR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceR.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceR.Location = new System.Drawing.Point(102, 40);
			this.DeviceR.Name = "DeviceR";
			this.DeviceR.Size = new System.Drawing.Size(20, 20);
			this.DeviceR.TabIndex = 17;
			this.DeviceR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceN
			// 
			this.DeviceN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceN.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceN.Location = new System.Drawing.Point(122, 40);
			this.DeviceN.Name = "DeviceN";
			this.DeviceN.Size = new System.Drawing.Size(20, 20);
			this.DeviceN.TabIndex = 19;
			this.DeviceN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceP
			// 
			this.DeviceP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceP.Location = new System.Drawing.Point(142, 40);
			this.DeviceP.Name = "DeviceP";
			this.DeviceP.Size = new System.Drawing.Size(20, 20);
			this.DeviceP.TabIndex = 20;
			this.DeviceP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceI
			// 
			this.DeviceI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceI.Location = new System.Drawing.Point(162, 40);
			this.DeviceI.Name = "DeviceI";
			this.DeviceI.Size = new System.Drawing.Size(20, 20);
			this.DeviceI.TabIndex = 21;
			this.DeviceI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceBL
			// 
			this.DeviceBL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceBL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceBL.Location = new System.Drawing.Point(182, 40);
			this.DeviceBL.Name = "DeviceBL";
			this.DeviceBL.Size = new System.Drawing.Size(33, 20);
			this.DeviceBL.TabIndex = 22;
			this.DeviceBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceTR
			// 
			this.DeviceTR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceTR.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceTR.Location = new System.Drawing.Point(215, 40);
			this.DeviceTR.Name = "DeviceTR";
			this.DeviceTR.Size = new System.Drawing.Size(33, 20);
			this.DeviceTR.TabIndex = 23;
			this.DeviceTR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceU
			// 
			this.DeviceU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceU.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceU.Location = new System.Drawing.Point(248, 40);
			this.DeviceU.Name = "DeviceU";
			this.DeviceU.Size = new System.Drawing.Size(20, 20);
			this.DeviceU.TabIndex = 25;
			this.DeviceU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceK
			// 
			this.DeviceK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceK.Location = new System.Drawing.Point(268, 40);
			this.DeviceK.Name = "DeviceK";
			this.DeviceK.Size = new System.Drawing.Size(20, 20);
			this.DeviceK.TabIndex = 26;
			this.DeviceK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceH
			// 
			this.DeviceH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceH.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceH.Location = new System.Drawing.Point(288, 40);
			this.DeviceH.Name = "DeviceH";
			this.DeviceH.Size = new System.Drawing.Size(20, 20);
			this.DeviceH.TabIndex = 27;
			this.DeviceH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceE
			// 
			this.DeviceE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceE.Location = new System.Drawing.Point(308, 40);
			this.DeviceE.Name = "DeviceE";
			this.DeviceE.Size = new System.Drawing.Size(20, 20);
			this.DeviceE.TabIndex = 28;
			this.DeviceE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceDL
			// 
			this.DeviceDL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceDL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceDL.Location = new System.Drawing.Point(328, 40);
			this.DeviceDL.Name = "DeviceDL";
			this.DeviceDL.Size = new System.Drawing.Size(20, 20);
			this.DeviceDL.TabIndex = 29;
			this.DeviceDL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceBLs
			// 
			this.DeviceBLs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceBLs.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceBLs.Location = new System.Drawing.Point(13, 60);
			this.DeviceBLs.Name = "DeviceBLs";
			this.DeviceBLs.Size = new System.Drawing.Size(34, 20);
			this.DeviceBLs.TabIndex = 30;
			this.DeviceBLs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceT
			// 
			this.DeviceT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceT.Location = new System.Drawing.Point(47, 60);
			this.DeviceT.Name = "DeviceT";
			this.DeviceT.Size = new System.Drawing.Size(20, 20);
			this.DeviceT.TabIndex = 31;
			this.DeviceT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceC
			// 
			this.DeviceC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceC.Location = new System.Drawing.Point(90, 60);
			this.DeviceC.Name = "DeviceC";
			this.DeviceC.Size = new System.Drawing.Size(20, 20);
			this.DeviceC.TabIndex = 32;
			this.DeviceC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceLZ
			// 
			this.DeviceLZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceLZ.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceLZ.Location = new System.Drawing.Point(69, 40);
			this.DeviceLZ.Name = "DeviceLZ";
			this.DeviceLZ.Size = new System.Drawing.Size(33, 20);
			this.DeviceLZ.TabIndex = 37;
			this.DeviceLZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceLC
			// 
			this.DeviceLC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DeviceLC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeviceLC.Location = new System.Drawing.Point(110, 60);
			this.DeviceLC.Name = "DeviceLC";
			this.DeviceLC.Size = new System.Drawing.Size(33, 20);
			this.DeviceLC.TabIndex = 40;
			this.DeviceLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UseDeviceControlPattern1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.DeviceLC);
			this.Controls.Add(this.DeviceLZ);
			this.Controls.Add(this.DeviceY);
			this.Controls.Add(this.DeviceX);
			this.Controls.Add(this.DeviceC);
			this.Controls.Add(this.DeviceT);
			this.Controls.Add(this.DeviceBLs);
			this.Controls.Add(this.DeviceDL);
			this.Controls.Add(this.DeviceE);
			this.Controls.Add(this.DeviceH);
			this.Controls.Add(this.DeviceK);
			this.Controls.Add(this.DeviceU);
			this.Controls.Add(this.DeviceTR);
			this.Controls.Add(this.DeviceBL);
			this.Controls.Add(this.DeviceI);
			this.Controls.Add(this.DeviceP);
			this.Controls.Add(this.DeviceN);
			this.Controls.Add(this.DeviceR);
			this.Controls.Add(this.DeviceZ);
			this.Controls.Add(this.DeviceUs);
			this.Controls.Add(this.DeviceWSW);
			this.Controls.Add(this.DeviceDSD);
			this.Controls.Add(this.DeviceBSB);
			this.Controls.Add(this.DeviceS);
			this.Controls.Add(this.DeviceF);
			this.Controls.Add(this.DeviceL);
			this.Controls.Add(this.DeviceMSM);
			this.Controls.Add(this.deviceType);
			this.Controls.Add(this.deviceTitle);
			this.Controls.Add(this.DeviceST);
			this.Name = "UseDeviceControlPatternOne";
			this.Size = new System.Drawing.Size(485, 94);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
