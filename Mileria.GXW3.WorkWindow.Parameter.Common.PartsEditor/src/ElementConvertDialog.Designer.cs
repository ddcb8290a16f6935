using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	partial class ElementConvertDialog
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label_ConvNota = new System.Windows.Forms.Label();
			this.comboBox_ConvNota = new System.Windows.Forms.ComboBox();
			this.label_Mode = new System.Windows.Forms.Label();
			this.comboBox_Mode = new System.Windows.Forms.ComboBox();
			this.label_DataNum = new System.Windows.Forms.Label();
			this.textBox_DataNum = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox();
			this.label_DataNum_Range = new System.Windows.Forms.Label();
			this.label_NumDigit = new System.Windows.Forms.Label();
			this.comboBox_NumDigit = new System.Windows.Forms.ComboBox();
			this.label_CharDigit = new System.Windows.Forms.Label();
			this.comboBox_CharDigit = new System.Windows.Forms.ComboBox();
			this.label_ConvDataType = new System.Windows.Forms.Label();
			this.comboBox_ConvDataType = new System.Windows.Forms.ComboBox();
			this.label_SignChar = new System.Windows.Forms.Label();
			this.comboBox_SignChar = new System.Windows.Forms.ComboBox();
			this.label_DigitPos = new System.Windows.Forms.Label();
			this.comboBox_DigitPos = new System.Windows.Forms.ComboBox();
			this.label_Delimiter = new System.Windows.Forms.Label();
			this.comboBox_Delimiter = new System.Windows.Forms.ComboBox();
			this.groupBox_DataAera = new System.Windows.Forms.GroupBox();
			this.label_StaDataDescription = new System.Windows.Forms.Label();
			this.textBox_StaDataEnd = new System.Windows.Forms.TextBox();
			this.label_Line = new System.Windows.Forms.Label();
			this.label_StaDataHeadSize = new System.Windows.Forms.Label();
			this.textBox_StaDataHead = new System.Windows.Forms.TextBox();
			this.label_StaDataHead = new System.Windows.Forms.Label();
			this.label_StaDataLenSize = new System.Windows.Forms.Label();
			this.textBox_StaDataLen = new System.Windows.Forms.TextBox();
			this.label_StaDataLen = new System.Windows.Forms.Label();
			this.groupBox_DataAera.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_ElementName
			// 
			this.label_ElementName.TabIndex = 3;
			// 
			// textBox_ElementName
			// 
			this.textBox_ElementName.Location = new System.Drawing.Point(270, 33);
			this.textBox_ElementName.TabIndex = 4;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(380, 463);
			this.button_OK.TabIndex = 1;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(490, 463);
			this.button_Cancel.TabIndex = 2;
			// 
			// label_ConvNota
			// 
			this.label_ConvNota.Location = new System.Drawing.Point(20, 55);
			this.label_ConvNota.Name = "label_ConvNota";
			this.label_ConvNota.Size = new System.Drawing.Size(250, 18);
			this.label_ConvNota.TabIndex = 5;
			this.label_ConvNota.Text = "変換内容(&O)";
			// 
			// comboBox_ConvNota
			// 
			this.comboBox_ConvNota.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_ConvNota.FormattingEnabled = true;
			this.comboBox_ConvNota.Location = new System.Drawing.Point(270, 55);
			this.comboBox_ConvNota.Name = "comboBox_ConvNota";
			this.comboBox_ConvNota.Size = new System.Drawing.Size(210, 20);
			this.comboBox_ConvNota.TabIndex = 6;
			this.comboBox_ConvNota.SelectedIndexChanged += new System.EventHandler(this.comboBox_ConvNota_SelectedIndexChanged);
			// 
			// label_Mode
			// 
			this.label_Mode.Location = new System.Drawing.Point(20, 80);
			this.label_Mode.Name = "label_Mode";
			this.label_Mode.Size = new System.Drawing.Size(250, 18);
			this.label_Mode.TabIndex = 7;
			this.label_Mode.Text = "データ数固定/データ数可変(&M)";
			// 
			// comboBox_Mode
			// 
			this.comboBox_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Mode.FormattingEnabled = true;
			this.comboBox_Mode.Location = new System.Drawing.Point(270, 80);
			this.comboBox_Mode.Name = "comboBox_Mode";
			this.comboBox_Mode.Size = new System.Drawing.Size(210, 20);
			this.comboBox_Mode.TabIndex = 8;
			this.comboBox_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_Mode_SelectedIndexChanged);
			// 
			// label_DataNum
			// 
			this.label_DataNum.Location = new System.Drawing.Point(20, 105);
			this.label_DataNum.Name = "label_DataNum";
			this.label_DataNum.Size = new System.Drawing.Size(250, 18);
			this.label_DataNum.TabIndex = 9;
			this.label_DataNum.Text = "データ数/データ最大数(&A)";
			// 
			// textBox_DataNum
			// 
			this.textBox_DataNum.Location = new System.Drawing.Point(270, 105);
			this.textBox_DataNum.MaxLength = 3;
			this.textBox_DataNum.Name = "textBox_DataNum";
			this.textBox_DataNum.Size = new System.Drawing.Size(210, 19);
			this.textBox_DataNum.TabIndex = 10;
			this.textBox_DataNum.Text = ((ushort)(1)).ToString();
			this.textBox_DataNum.TextChanged += new System.EventHandler(this.textBox_DataNum_TextChanged);
			// 
			// label_DataNum_Range
			// 
			this.label_DataNum_Range.Location = new System.Drawing.Point(500, 105);
			this.label_DataNum_Range.Name = "label_DataNum_Range";
			this.label_DataNum_Range.Size = new System.Drawing.Size(130, 18);
			this.label_DataNum_Range.TabIndex = 11;
			this.label_DataNum_Range.Text = "[設定範囲]1～256";
			// 
			// label_ConvDataType
			// 
			this.label_ConvDataType.Location = new System.Drawing.Point(20, 130);
			this.label_ConvDataType.Name = "label_ConvDataType";
			this.label_ConvDataType.Size = new System.Drawing.Size(250, 18);
			this.label_ConvDataType.TabIndex = 12;
			this.label_ConvDataType.Text = "変換データ型(&V)";
			// 
			// comboBox_ConvDataType
			// 
			this.comboBox_ConvDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_ConvDataType.FormattingEnabled = true;
			this.comboBox_ConvDataType.Location = new System.Drawing.Point(270, 130);
			this.comboBox_ConvDataType.Name = "comboBox_ConvDataType";
			this.comboBox_ConvDataType.Size = new System.Drawing.Size(210, 20);
			this.comboBox_ConvDataType.TabIndex = 13;
			this.comboBox_ConvDataType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ConvDataType_SelectedIndexChanged);
			// 
			// label_NumDigit
			// 
			this.label_NumDigit.Location = new System.Drawing.Point(20, 155);
			this.label_NumDigit.Name = "label_NumDigit";
			this.label_NumDigit.Size = new System.Drawing.Size(250, 18);
			this.label_NumDigit.TabIndex = 14;
			this.label_NumDigit.Text = "桁数(&I)";
			// 
			// comboBox_NumDigit
			// 
			this.comboBox_NumDigit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_NumDigit.FormattingEnabled = true;
			this.comboBox_NumDigit.Location = new System.Drawing.Point(270, 155);
			this.comboBox_NumDigit.Name = "comboBox_NumDigit";
			this.comboBox_NumDigit.Size = new System.Drawing.Size(210, 20);
			this.comboBox_NumDigit.TabIndex = 15;
			this.comboBox_NumDigit.SelectedIndexChanged += new System.EventHandler(this.comboBox_NumDigit_SelectedIndexChanged);
			// 
			// label_CharDigit
			// 
			this.label_CharDigit.Location = new System.Drawing.Point(20, 180);
			this.label_CharDigit.Name = "label_CharDigit";
			this.label_CharDigit.Size = new System.Drawing.Size(250, 18);
			this.label_CharDigit.TabIndex = 16;
			this.label_CharDigit.Text = "桁埋め文字(&C)";
			// 
			// comboBox_CharDigit
			// 
			this.comboBox_CharDigit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_CharDigit.FormattingEnabled = true;
			this.comboBox_CharDigit.Location = new System.Drawing.Point(270, 180);
			this.comboBox_CharDigit.Name = "comboBox_CharDigit";
			this.comboBox_CharDigit.Size = new System.Drawing.Size(210, 20);
			this.comboBox_CharDigit.TabIndex = 17;
			// 
			// label_SignChar
			// 
			this.label_SignChar.Location = new System.Drawing.Point(20, 205);
			this.label_SignChar.Name = "label_SignChar";
			this.label_SignChar.Size = new System.Drawing.Size(250, 18);
			this.label_SignChar.TabIndex = 18;
			this.label_SignChar.Text = "符号文字(&H)";
			// 
			// comboBox_SignChar
			// 
			this.comboBox_SignChar.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_SignChar.FormattingEnabled = true;
			this.comboBox_SignChar.Location = new System.Drawing.Point(270, 205);
			this.comboBox_SignChar.Name = "comboBox_SignChar";
			this.comboBox_SignChar.Size = new System.Drawing.Size(210, 20);
			this.comboBox_SignChar.TabIndex = 19;
			// 
			// label_DigitPos
			// 
			this.label_DigitPos.Location = new System.Drawing.Point(20, 230);
			this.label_DigitPos.Name = "label_DigitPos";
			this.label_DigitPos.Size = new System.Drawing.Size(250, 18);
			this.label_DigitPos.TabIndex = 20;
			this.label_DigitPos.Text = "小数点桁(&U)";
			// 
			// comboBox_DigitPos
			// 
			this.comboBox_DigitPos.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_DigitPos.FormattingEnabled = true;
			this.comboBox_DigitPos.Location = new System.Drawing.Point(270, 230);
			this.comboBox_DigitPos.Name = "comboBox_DigitPos";
			this.comboBox_DigitPos.Size = new System.Drawing.Size(210, 20);
			this.comboBox_DigitPos.TabIndex = 21;
			this.comboBox_DigitPos.SelectedIndexChanged += new System.EventHandler(this.comboBox_DigitPos_SelectedIndexChanged);
			// 
			// label_Delimiter
			// 
			this.label_Delimiter.Location = new System.Drawing.Point(20, 255);
			this.label_Delimiter.Name = "label_Delimiter";
			this.label_Delimiter.Size = new System.Drawing.Size(250, 18);
			this.label_Delimiter.TabIndex = 22;
			this.label_Delimiter.Text = "区切り文字(&E)";
			// 
			// comboBox_Delimiter
			// 
			this.comboBox_Delimiter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Delimiter.FormattingEnabled = true;
			this.comboBox_Delimiter.Location = new System.Drawing.Point(270, 255);
			this.comboBox_Delimiter.Name = "comboBox_Delimiter";
			this.comboBox_Delimiter.Size = new System.Drawing.Size(210, 20);
			this.comboBox_Delimiter.TabIndex = 23;
			// 
			// groupBox_DataAera
			// 
			this.groupBox_DataAera.Controls.Add(this.label_StaDataDescription);
			this.groupBox_DataAera.Controls.Add(this.textBox_StaDataEnd);
			this.groupBox_DataAera.Controls.Add(this.label_Line);
			this.groupBox_DataAera.Controls.Add(this.label_StaDataHeadSize);
			this.groupBox_DataAera.Controls.Add(this.textBox_StaDataHead);
			this.groupBox_DataAera.Controls.Add(this.label_StaDataHead);
			this.groupBox_DataAera.Controls.Add(this.label_StaDataLenSize);
			this.groupBox_DataAera.Controls.Add(this.textBox_StaDataLen);
			this.groupBox_DataAera.Controls.Add(this.label_StaDataLen);
			this.groupBox_DataAera.Location = new System.Drawing.Point(20, 280);
			this.groupBox_DataAera.Name = "groupBox_DataAera";
			this.groupBox_DataAera.Size = new System.Drawing.Size(610, 158);
			this.groupBox_DataAera.TabIndex = 0;
			this.groupBox_DataAera.TabStop = false;
			this.groupBox_DataAera.Text = "データ格納エリア指定";
			// 
			// label_StaDataLen
			// 
			this.label_StaDataLen.Location = new System.Drawing.Point(20, 30);
			this.label_StaDataLen.Name = "label_StaDataLen";
			this.label_StaDataLen.Size = new System.Drawing.Size(210, 18);
			this.label_StaDataLen.TabIndex = 0;
			this.label_StaDataLen.Text = "送受信データ数格納エリア(&D)";
			// 
			// textBox_StaDataLen
			// 
			this.textBox_StaDataLen.Location = new System.Drawing.Point(250, 30);
			this.textBox_StaDataLen.MaxLength = 10;
			this.textBox_StaDataLen.Name = "textBox_StaDataLen";
			this.textBox_StaDataLen.Size = new System.Drawing.Size(210, 19);
			this.textBox_StaDataLen.TabIndex = 1;
			this.textBox_StaDataLen.TextChanged += new System.EventHandler(this.textBox_StaDataLen_TextChanged);
			// 
			// label_StaDataLenSize
			// 
			this.label_StaDataLenSize.Location = new System.Drawing.Point(480, 30);
			this.label_StaDataLenSize.Name = "label_StaDataLenSize";
			this.label_StaDataLenSize.Size = new System.Drawing.Size(110, 18);
			this.label_StaDataLenSize.TabIndex = 2;
			this.label_StaDataLenSize.Text = "(1ワード)";
			// 
			// label_StaDataHead
			// 
			this.label_StaDataHead.Location = new System.Drawing.Point(20, 55);
			this.label_StaDataHead.Name = "label_StaDataHead";
			this.label_StaDataHead.Size = new System.Drawing.Size(210, 18);
			this.label_StaDataHead.TabIndex = 3;
			this.label_StaDataHead.Text = "送受信データ格納エリア(&D)";
			// 
			// textBox_StaDataHead
			// 
			this.textBox_StaDataHead.Location = new System.Drawing.Point(250, 55);
			this.textBox_StaDataHead.MaxLength = 10;
			this.textBox_StaDataHead.Name = "textBox_StaDataHead";
			this.textBox_StaDataHead.Size = new System.Drawing.Size(210, 19);
			this.textBox_StaDataHead.TabIndex = 4;
			this.textBox_StaDataHead.TextChanged += new System.EventHandler(this.textBox_StaDataHead_TextChanged);
			// 
			// label_StaDataHeadSize
			// 
			this.label_StaDataHeadSize.Location = new System.Drawing.Point(480, 55);
			this.label_StaDataHeadSize.Name = "label_StaDataHeadSize";
			this.label_StaDataHeadSize.Size = new System.Drawing.Size(110, 18);
			this.label_StaDataHeadSize.TabIndex = 5;
			this.label_StaDataHeadSize.Text = "(%dワード)";
			// 
			// label_Line
			// 
			this.label_Line.Location = new System.Drawing.Point(355, 74);
			this.label_Line.Name = "label_Line";
			this.label_Line.Size = new System.Drawing.Size(11, 10);
			this.label_Line.TabIndex = 6;
			this.label_Line.Text = "|";
			// 
			// textBox_StaDataEnd
			// 
			this.textBox_StaDataEnd.Location = new System.Drawing.Point(250, 87);
			this.textBox_StaDataEnd.Name = "textBox_StaDataEnd";
			this.textBox_StaDataEnd.ReadOnly = true;
			this.textBox_StaDataEnd.Enabled = false;
			this.textBox_StaDataEnd.Size = new System.Drawing.Size(210, 19);
			this.textBox_StaDataEnd.TabIndex = 7;
			// 
			// label_StaDataDescription
			// 
			this.label_StaDataDescription.Location = new System.Drawing.Point(20, 112);
			this.label_StaDataDescription.Name = "label_StaDataEnd";
			this.label_StaDataDescription.Size = new System.Drawing.Size(460, 37);
			this.label_StaDataDescription.TabIndex = 8;
			this.label_StaDataDescription.Text = "[指定可能なデバイス記号]\r\nX, Y, M, L, B, D, W, R, ZR, G(バッファメモリ)";
			// 
			// ElementConvertDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(650, 503);
			this.Controls.Add(this.groupBox_DataAera);
			this.Controls.Add(this.comboBox_Delimiter);
			this.Controls.Add(this.label_Delimiter);
			this.Controls.Add(this.comboBox_DigitPos);
			this.Controls.Add(this.label_DigitPos);
			this.Controls.Add(this.comboBox_SignChar);
			this.Controls.Add(this.label_SignChar);
			this.Controls.Add(this.comboBox_ConvDataType);
			this.Controls.Add(this.label_ConvDataType);
			this.Controls.Add(this.comboBox_CharDigit);
			this.Controls.Add(this.label_CharDigit);
			this.Controls.Add(this.comboBox_NumDigit);
			this.Controls.Add(this.label_NumDigit);
			this.Controls.Add(this.label_DataNum_Range);
			this.Controls.Add(this.textBox_DataNum);
			this.Controls.Add(this.label_DataNum);
			this.Controls.Add(this.comboBox_Mode);
			this.Controls.Add(this.label_Mode);
			this.Controls.Add(this.comboBox_ConvNota);
			this.Controls.Add(this.label_ConvNota);
			this.Name = "ElementConvertDialog";
			this.Text = "ElementConvertDialog";
			this.groupBox_DataAera.ResumeLayout(false);
			this.groupBox_DataAera.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label_ConvNota;
		private System.Windows.Forms.ComboBox comboBox_ConvNota;
		private System.Windows.Forms.Label label_Mode;
		private System.Windows.Forms.ComboBox comboBox_Mode;
		private System.Windows.Forms.Label label_DataNum;
		private Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox textBox_DataNum;
		private System.Windows.Forms.Label label_DataNum_Range;
		private System.Windows.Forms.Label label_NumDigit;
		private System.Windows.Forms.ComboBox comboBox_NumDigit;
		private System.Windows.Forms.Label label_CharDigit;
		private System.Windows.Forms.ComboBox comboBox_CharDigit;
		private System.Windows.Forms.Label label_ConvDataType;
		private System.Windows.Forms.ComboBox comboBox_ConvDataType;
		private System.Windows.Forms.Label label_SignChar;
		private System.Windows.Forms.ComboBox comboBox_SignChar;
		private System.Windows.Forms.Label label_DigitPos;
		private System.Windows.Forms.ComboBox comboBox_DigitPos;
		private System.Windows.Forms.Label label_Delimiter;
		private System.Windows.Forms.ComboBox comboBox_Delimiter;
		private System.Windows.Forms.GroupBox groupBox_DataAera;
		private System.Windows.Forms.Label label_StaDataDescription;
		private System.Windows.Forms.TextBox textBox_StaDataEnd;
		private System.Windows.Forms.Label label_Line;
		private System.Windows.Forms.Label label_StaDataHeadSize;
		private System.Windows.Forms.TextBox textBox_StaDataHead;
		private System.Windows.Forms.Label label_StaDataHead;
		private System.Windows.Forms.Label label_StaDataLenSize;
		private System.Windows.Forms.TextBox textBox_StaDataLen;
		private System.Windows.Forms.Label label_StaDataLen;
	}
}
