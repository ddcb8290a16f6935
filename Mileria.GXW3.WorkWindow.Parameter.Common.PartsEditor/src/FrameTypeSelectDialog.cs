/*
 * Shows a modal choice among six frame-type radio buttons and converts between a one-byte
 * frame-type code and the selected button. The caller passes the current code and a packet type to
 * SetData before showing the dialog, then reads the result with GetData after it closes.
 * m_byteFrameType carries the incoming code between those two calls. When the user keeps the same
 * group, GetData returns the original sub-code; when the group changes, it returns that group's
 * first code. The OK and Cancel buttons close the dialog through their DialogResult values.
 */
#region Using
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor 
{
    /// <summary>
    /// ヘッダータイプ設定ダイアログの表示クラス
    /// </summary>
    public class FrameTypeSelectDialog : Mileria.GXW3.WorkWindow.Parameter.Common.PrtclSettingChildDialogShortcutsMenu
    {
		/// <summary>フレームタイプ</summary>
		private byte m_byteFrameType;

		#region デザイン画面で作成したメンバクラス
		/// <summary>
		/// クラスのインスタンス変数を格納するコンテナー クラスです。
		/// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.GroupBox groupBox_FrameType;
		/// <summary>
		/// All six radio buttons sit inside groupBox_FrameType, so WinForms lets only one of them
		/// be checked at a time, and GetData reads whichever one that is.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton_Length;
		private System.Windows.Forms.RadioButton radioButton_FixedData;
		private System.Windows.Forms.RadioButton radioButton_NonConversionVariable;
		private System.Windows.Forms.RadioButton radioButton_MissCheckCode;
		private System.Windows.Forms.RadioButton radioButton_NonVerifiedReception;
		private System.Windows.Forms.RadioButton radioButton_ConversionVariable;
		#endregion


        #region 初期化メソッド                                                                                                                                                                                                                    
                                                                                                                  

        /// <summary>
        /// FrameTypeSelectDialog クラスのインスタンスを初期化します。    
        /// </summary>
        public FrameTypeSelectDialog()
        {
            // InitializeComponent must run first because InitializeControlString assigns Text on
            // the controls it creates; swapping the two calls would dereference null fields.
            InitializeComponent();
            InitializeControlString();
        }

        /// <summary>
        /// コントロールの文字列を設定します。
        /// </summary>
        private void InitializeControlString()
        {
            // ヘッダータイプ設定
            this.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_HEADERTYPESETTINGDIALOG);

            // OKボタン
			button_OK.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_BUTTON_OK);

            // キャンセルボタン
            button_Cancel.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_BUTTON_CANCEL);

			// フレームタイプ
			groupBox_FrameType.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE);

			// 長さ指定(0-255)
			radioButton_Length.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE_LENGTHSPECIFICATION);

			// 固定長データ
			radioButton_FixedData.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE_FIXEDLENGTHDATA);

			// 非変換可変長データ
			radioButton_NonConversionVariable.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE_NONCONVERSIONVARIABLELENGTH);

			// ミスチェックコード
			radioButton_MissCheckCode.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE_MISSCHECKCODE);

			// 非検証受信
			radioButton_NonVerifiedReception.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE_NONVERIFIEDRECEPTOIN);

			// 変換可変長
			radioButton_ConversionVariable.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_FRAMETYPE_CONVERSIONVARIABLELENGTH);

		}

		#endregion

		#region データセット・取得
		/// <summary>
		/// フレームタイプをセットする
		/// </summary>
		/// <param name="byteFrameType">フレームタイプ</param>
		/// <param name="bytePacketType">パケットタイプ</param>
		public void SetData(byte byteFrameType, byte bytePacketType)
		{
			// パケットタイプが送信時は、非検証受信は表示なし
			if (0 == bytePacketType)
			{
				// Packet type 0 hides this option. Other values leave it visible, but only 1 can
				// check it in the 0x60 case below.
				radioButton_NonVerifiedReception.Visible = false;
			}

			// Codes not listed here check no button. GetData then falls through every branch and
			// returns 0x00. Note that 0x00 checks the fixed-data button, so a round trip with no
			// change returns 0x16, not 0x00.
			switch (byteFrameType)
			{
				case 0x00:	// 0x00	9	上位得意先システム	OPEN-R	ポートは”固定長データ”固定 
					radioButton_FixedData.Checked = true;
					break;
				case 0x20:	// 0x20	10	固定長データ	9	念のため指定あり
				case 0x21:	// 0x21	10	固定長データ	9	念のため指定あり
					radioButton_Length.Checked = true;
					break;
				case 0x16:	// 0x16	11	固定長データ	9	OPEN-R	ポートは”固定長データ”固定
				case 0x17:	// 0x17	11	固定長データ	9	OPEN-R	ポートは”固定長データ”固定
				case 0x18:	// 0x18	11	固定長データ	9	OPEN-R	ポートは”固定長データ”固定
					radioButton_FixedData.Checked = true;
					break;
				case 0x41:	// 0x41	12	非変換可変長データ	11	上位得意先システム	OPEN-R	ポートは”非変換可変長データ”固定
				case 0x49:	// 0x49	12	非変換可変長データ	11	上位得意先システム	OPEN-R	ポートは”非変換可変長データ”固定
					radioButton_NonConversionVariable.Checked = true;
					break;
				case 0x30:	// 0x30	15	固定長データ（変数有り）
				case 0x31:	// 0x31	15	固定長データ（変数有り）
				case 0x34:	// 0x34	15	固定長データ（変数有り）
					radioButton_MissCheckCode.Checked = true;
					break;
				// With 0x60 and a packet type other than 1, nothing is checked, so GetData later
				// yields 0x00.
				case 0x60:	// 非検証受信（#132748対応）
					if (1 == bytePacketType)	// パケットタイプが受信時なら
					{
						radioButton_NonVerifiedReception.Checked = true;
					}
					break;
				case 0x51:	// #144260対応
				case 0x59:	// #144260対応
					radioButton_ConversionVariable.Checked = true;
					break;
			}
			// The raw code is stored even when no case matched, so GetData can compare against it.
			m_byteFrameType = byteFrameType;
		}

		/// <summary>
		/// フレームタイプを取得する
		/// </summary>
		/// <returns>フレームタイプ</returns>
		public byte GetData()
		{
			// Returned unchanged only when no radio button is checked.
			byte byteFrameType = 0x00;

			if (radioButton_Length.Checked)
			{
				// Keeps 0x20 or 0x21 if the stored code was already one of them. For example,
				// SetData(0x21, …) followed by OK returns 0x21. Switching from a stored 0x17 to
				// this button returns the default 0x20.
				switch (m_byteFrameType)
				{
					case 0x20:	// 0x20	10	固定長データ	9	念のため指定あり
					case 0x21:	// 0x21	10	固定長データ	9	念のため指定あり
						byteFrameType = m_byteFrameType;
						break;
					default:
						byteFrameType = 0x20;
						break;
				}
			}
			else if (radioButton_FixedData.Checked)
			{
				// For example, a stored 0x00 lands in default here and becomes 0x16.
				switch (m_byteFrameType)
				{
					case 0x16:	// 0x16	11	固定長データ	9	OPEN-R	ポートは”固定長データ”固定
					case 0x17:	// 0x17	11	固定長データ	9	OPEN-R	ポートは”固定長データ”固定
					case 0x18:	// 0x18	11	固定長データ	9	OPEN-R	ポートは”固定長データ”固定
						byteFrameType = m_byteFrameType;
						break;
					default:
						byteFrameType = 0x16;
						break;
				}
			}
			else if (radioButton_NonConversionVariable.Checked)
			{
				switch (m_byteFrameType)
				{
					case 0x41:	// 0x41	12	非変換可変長データ	11	上位得意先システム	OPEN-R	ポートは”非変換可変長データ”固定
					case 0x49:	// 0x49	12	非変換可変長データ	11	上位得意先システム	OPEN-R	ポートは”非変換可変長データ”固定
						byteFrameType = m_byteFrameType;
						break;
					default:
						byteFrameType = 0x41;
						break;
				}
			}
			else if (radioButton_NonVerifiedReception.Checked)
			{
				// This option has no sub-codes, so the stored value is ignored.
				byteFrameType = 0x60;	// フレームタイプの内容に関係なく強制的に"非検証受信"
			}
			else if (radioButton_MissCheckCode.Checked)
			{
				// As in the other groups, a stored 0x31 or 0x34 survives, and a code from another
				// group becomes 0x30.
				switch (m_byteFrameType)
				{
					case 0x30:	// 0x30	15	固定長データ（変数有り）
					case 0x31:	// 0x31	15	固定長データ（変数有り）
					case 0x34:	// 0x34	15	固定長データ（変数有り）
						byteFrameType = m_byteFrameType;
						break;
					default:
						byteFrameType = 0x30;
						break;
				}
			}
			else if (radioButton_ConversionVariable.Checked)
			{
				// A stored 0x59 is kept; anything else, such as a previous 0x41, becomes 0x51.
				switch (m_byteFrameType)
				{
					case 0x51:	// #144260対応
					case 0x59:	// #144260対応
						byteFrameType = m_byteFrameType;
						break;
					default:
						byteFrameType = 0x51;
						break;
				}
			}

			return byteFrameType;
		}

		#endregion

		#region リソースの解放
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
		/// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not from a finalizer. The
            // base form is disposed in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }                                                                                                                                                       
 
		#endregion

		#region Windows フォーム デザイナで生成されたコード             
                                                                       

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
        private void InitializeComponent()
        {
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.groupBox_FrameType = new System.Windows.Forms.GroupBox();
			this.radioButton_Length = new System.Windows.Forms.RadioButton();
			this.radioButton_FixedData = new System.Windows.Forms.RadioButton();
			this.radioButton_NonConversionVariable = new System.Windows.Forms.RadioButton();
			this.radioButton_MissCheckCode = new System.Windows.Forms.RadioButton();
			this.radioButton_NonVerifiedReception = new System.Windows.Forms.RadioButton();
			this.radioButton_ConversionVariable = new System.Windows.Forms.RadioButton();
			this.groupBox_FrameType.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(550, 208);
			this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 25);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(455, 208);
			this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 25);
			this.button_OK.TabIndex = 2;
			this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radioButton_Length
			// 
			this.radioButton_Length.Location = new System.Drawing.Point(35, 30);
			this.radioButton_Length.Name = "radioButton_Length";
			this.radioButton_Length.Size = new System.Drawing.Size(250, 16);
			this.radioButton_Length.TabIndex = 1;
			this.radioButton_Length.TabStop = true;
			this.radioButton_Length.UseVisualStyleBackColor = true;
            this.radioButton_Length.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			// 
			// radioButton_FixedData
			// 
			this.radioButton_FixedData.Location = new System.Drawing.Point(35, 53);
			this.radioButton_FixedData.Name = "radioButton_FixedData";
			this.radioButton_FixedData.Size = new System.Drawing.Size(250, 16);
			this.radioButton_FixedData.TabIndex = 1;
			this.radioButton_FixedData.TabStop = true;
			this.radioButton_FixedData.UseVisualStyleBackColor = true;
            this.radioButton_FixedData.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			// 
			// radioButton_NonConversionVariable
			// 
			this.radioButton_NonConversionVariable.Location = new System.Drawing.Point(35, 76);
			this.radioButton_NonConversionVariable.Name = "radioButton_NonConversionVariable";
			this.radioButton_NonConversionVariable.Size = new System.Drawing.Size(250, 16);
			this.radioButton_NonConversionVariable.TabIndex = 1;
			this.radioButton_NonConversionVariable.TabStop = true;
			this.radioButton_NonConversionVariable.UseVisualStyleBackColor = true;
            this.radioButton_NonConversionVariable.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			// 
			// radioButton_MissCheckCode
			// 
			this.radioButton_MissCheckCode.Location = new System.Drawing.Point(35, 99);
			this.radioButton_MissCheckCode.Name = "radioButton_MissCheckCode";
			this.radioButton_MissCheckCode.Size = new System.Drawing.Size(250, 16);
			this.radioButton_MissCheckCode.TabIndex = 1;
			this.radioButton_MissCheckCode.TabStop = true;
			this.radioButton_MissCheckCode.UseVisualStyleBackColor = true;
            this.radioButton_MissCheckCode.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			// 
			// radioButton_NonVerifiedReception
			// 
			this.radioButton_NonVerifiedReception.Location = new System.Drawing.Point(35, 122);
			this.radioButton_NonVerifiedReception.Name = "radioButton_NonVerifiedReception";
			this.radioButton_NonVerifiedReception.Size = new System.Drawing.Size(250, 16);
			this.radioButton_NonVerifiedReception.TabIndex = 1;
			this.radioButton_NonVerifiedReception.TabStop = true;
			this.radioButton_NonVerifiedReception.UseVisualStyleBackColor = true;
            this.radioButton_NonVerifiedReception.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            // 
            // radioButton_ConversionVariable
            // 
            this.radioButton_ConversionVariable.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.radioButton_ConversionVariable.Location = new System.Drawing.Point(300, 76);
            this.radioButton_ConversionVariable.Name = "radioButton_ConversionVariable";
            this.radioButton_ConversionVariable.Size = new System.Drawing.Size(250, 16);
            this.radioButton_ConversionVariable.TabIndex = 1;
            this.radioButton_ConversionVariable.TabStop = true;
            this.radioButton_ConversionVariable.UseVisualStyleBackColor = true;
            // 
			// groupBox_FrameType
			// 
			this.groupBox_FrameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_FrameType.Controls.Add(this.radioButton_ConversionVariable);
			this.groupBox_FrameType.Controls.Add(this.radioButton_Length);
			this.groupBox_FrameType.Controls.Add(this.radioButton_FixedData);
			this.groupBox_FrameType.Controls.Add(this.radioButton_NonConversionVariable);
			this.groupBox_FrameType.Controls.Add(this.radioButton_MissCheckCode);
			this.groupBox_FrameType.Controls.Add(this.radioButton_NonVerifiedReception);
			this.groupBox_FrameType.Location = new System.Drawing.Point(12, 25);
			this.groupBox_FrameType.Name = "groupBox_ElementType";
			this.groupBox_FrameType.Size = new System.Drawing.Size(625, 158);
			this.groupBox_FrameType.TabIndex = 1;
			this.groupBox_FrameType.TabStop = false;
            this.groupBox_FrameType.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			// 
			// FrameTypeSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(650, 243);
			this.Controls.Add(this.groupBox_FrameType);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.AcceptButton = this.button_OK;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ElementTypeSettingDialog";
            this.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBox_FrameType.ResumeLayout(false);
			this.groupBox_FrameType.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
