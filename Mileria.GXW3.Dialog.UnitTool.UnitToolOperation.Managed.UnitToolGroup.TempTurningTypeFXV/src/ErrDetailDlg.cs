/// <summary>
/// ErrDetailDlg
/// </summary>
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// 詳細情報ダイアログ
    /// </summary>
    public class ErrDetailDlg : System.Windows.Forms.Form
    {
		#region 定数宣言

		/// <summary>エラー/アラームコード書式</summary>
		private const string		CODE_FORMAT			= "{0:X4}";

		#endregion

		#region フィールド宣言

		/// <summary>COMPONENTS</summary>
		private System.ComponentModel.IContainer		components		= null;
        /// <summary>m_alarmInfoGroup</summary>
        private System.Windows.Forms.GroupBox m_alarmInfoGroup = null;
        /// <summary>m_alarmSolutionTextBox</summary>
        private System.Windows.Forms.TextBox m_alarmSolutionTextBox = null;
        /// <summary>m_alarmDescriptionTextBox</summary>
        private System.Windows.Forms.TextBox m_alarmDescriptionTextBox = null;
        /// <summary>m_alarmCodeTextBox</summary>
        private System.Windows.Forms.TextBox m_alarmCodeTextBox = null;
        /// <summary>m_alarmSolutionLabel</summary>
        private System.Windows.Forms.Label m_alarmSolutionLabel = null;
        /// <summary>m_alarmDescriptionLabel</summary>
        private System.Windows.Forms.Label m_alarmDescriptionLabel = null;
        /// <summary>m_alarmCodeLabel</summary>
        private System.Windows.Forms.Label m_alarmCodeLabel = null;
        /// <summary>m_errorSolutionTextBox</summary>
        private System.Windows.Forms.TextBox m_errorSolutionTextBox = null;
        /// <summary>m_errorDescriptionTextBox</summary>
        private System.Windows.Forms.TextBox m_errorDescriptionTextBox = null;
        /// <summary>m_errorSolutionLabel</summary>
        private System.Windows.Forms.Label m_errorSolutionLabel = null;
        /// <summary>CLOSE_BUTTON</summary>
        private System.Windows.Forms.Button		CloseButton		= null;
        /// <summary>m_errorCodeTextBox</summary>
        private System.Windows.Forms.TextBox m_errorCodeTextBox = null;
        /// <summary>m_errorInfoGroup</summary>
        private System.Windows.Forms.GroupBox m_errorInfoGroup = null;
        /// <summary>m_errorDescriptionLabel</summary>
        private System.Windows.Forms.Label m_errorDescriptionLabel = null;
        /// <summary>m_errorCodeLabel</summary>
        private System.Windows.Forms.Label m_errorCodeLabel = null;

		#endregion

		#region	生成と廃棄

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// コンストラクタ
		/// </remarks>
		public ErrDetailDlg()
		{
			// The string table is bound to this dialog type and supplies the font name, the
			// culture and every caption set below.
			StringTable stringTable = StringTable.CreateStringTable<ErrDetailDlg>( this );

			// This must run before InitializeComponent so that the child controls created there
			// take on the form's font through the ambient Font property.
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, stringTable.GetFontName());
			// Zero means no size override; the form keeps the point size of its current Font.
			float fontSize = 0;

			if (0 == fontSize)
			{				
				// Only the Korean and Traditional Chinese cultures get a size; for example,
				// culture "ko-KR" gives 8f, while "ja-JP" leaves fontSize at 0.
				if(("ko-KR" == stringTable.GetCulture()) ||
				("zh-TW" == stringTable.GetCulture()))
				{
					fontSize = 8f;
				}
			}

			// The Font is rebuilt only when a size was chosen. Name, style, character set and
			// vertical flag are copied from the current Font, so only the point size changes.
			if(0 != fontSize)
			{
				// AutoScaleMode is None, so the designer's pixel sizes and locations stay as they
				// are after this font change.
				this.Font = new Font(this.Font.Name, fontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont );				
			}

			// The controls exist only after this call, so all caption and text assignments must
			// come after it.
			InitializeComponent();

            // Walks the whole control tree, including the labels and text boxes inside both group
            // boxes.
            IntelliTextRenderCtrl.ChgTextRender(Controls);


			// Localized captions replace the Japanese and English placeholder texts that
			// InitializeComponent assigns.
			Text							= stringTable.GetString( GXW3StringID.STID_2010000_ERROR_INFORMATION );
            m_errorInfoGroup.Text           = stringTable.GetString(GXW3StringID.STID_2010001_ERROR_INFO);
            m_errorCodeLabel.Text           = stringTable.GetString(GXW3StringID.STID_2010002_CODE);
            m_errorDescriptionLabel.Text    = stringTable.GetString(GXW3StringID.STID_2010003_DESCRIPTION);
            m_errorSolutionLabel.Text       = stringTable.GetString(GXW3StringID.STID_2010004_SOLUTION);

            m_alarmInfoGroup.Text           = stringTable.GetString(GXW3StringID.STID_2010005_ALARM_INFO);
            // The alarm group reuses the same code, description and solution string IDs as the
            // error group.
            m_alarmCodeLabel.Text           = stringTable.GetString(GXW3StringID.STID_2010002_CODE);
            m_alarmDescriptionLabel.Text    = stringTable.GetString(GXW3StringID.STID_2010003_DESCRIPTION);
            m_alarmSolutionLabel.Text       = stringTable.GetString(GXW3StringID.STID_2010004_SOLUTION);

            CloseButton.Text				= stringTable.GetString( GXW3StringID.STID_2010006_CLOSE );

			// All four description and solution boxes start with the no-error text. The two code
			// boxes keep the designer's "---" until SetShowErrorDetail or SetShowAlarmDetail is
			// called.
			string noError					= stringTable.GetString( GXW3StringID.STID_2000033_NO_ERROR );
			m_errorDescriptionTextBox.Text	= noError;
			m_errorSolutionTextBox.Text		= noError;
			m_alarmDescriptionTextBox.Text	= noError;
			m_alarmSolutionTextBox.Text		= noError;

			// 閉じるボタンをアクティブにする。
			ActiveControl					= CloseButton;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラー詳細を表示します
		/// </summary>
		/// <param name="errCode"></param>
		/// <param name="description"></param>
		/// <param name="solution"></param>
		public void SetShowErrorDetail( int errCode, string description, string solution )
		{
			// CODE_FORMAT gives uppercase hexadecimal padded to at least four digits: 255 becomes
			// "00FF", 0x12345 becomes "12345", and -1 becomes "FFFFFFFF".
			m_errorCodeTextBox.Text			= string.Format( CODE_FORMAT , errCode );

			// \nは\r\nに置き換える。
			m_errorDescriptionTextBox.Text	= description.Replace( "\n", "\r\n" );
			// A multiline TextBox breaks lines only on CRLF, so bare LF characters are widened.
			// Neither description nor solution may be null, because Replace is called on them
			// directly.
			m_errorSolutionTextBox.Text		= solution.Replace( "\n", "\r\n" );
		}

		/// <summary>
		/// アラーム詳細を表示します
		/// </summary>
		/// <param name="alarmCode"></param>
		/// <param name="description"></param>
		/// <param name="solution"></param>
		public void SetShowAlarmDetail( int alarmCode, string description, string solution )
		{
			// Same four-digit uppercase hexadecimal formatting as the error code, written to the
			// alarm group's code box.
			m_alarmCodeTextBox.Text			= string.Format( CODE_FORMAT , alarmCode );

			// \nは\r\nに置き換える
			m_alarmDescriptionTextBox.Text	= description.Replace( "\n", "\r\n" );
			// Same LF-to-CRLF widening as the error fields, so a null solution or description
			// fails here as well.
			m_alarmSolutionTextBox.Text		= solution.Replace( "\n", "\r\n" );
		}

		#endregion

		#region イベント

		/// <summary>
		/// Closeボタンのクリックイベント（ダイアログを閉じる。）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CloseButton_Click( object sender, System.EventArgs e )
		{
			// ダイアログを閉じる。
			Close();
		}

		#endregion

		#region ダイアログボックスコード

		///  <summary>
		///  使用中のリソースをすべてクリーンアップします。
		///  </summary>
		///  <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Disposal of components happens only on an explicit Dispose call, not when the
			// finalizer calls this method.
			if ( disposing
			 && components != null )
			{
				components.Dispose();
			}
			// The base call disposes the form's child controls, so the group boxes, text boxes and
			// button need no separate disposal here.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 

		///  <summary>
		///  デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///  コード エディタで変更しないでください。
		///  </summary>
		private void InitializeComponent()
		{
			this.m_alarmInfoGroup = new System.Windows.Forms.GroupBox();
            this.m_alarmSolutionTextBox = new System.Windows.Forms.TextBox();
            this.m_alarmDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.m_alarmCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_alarmSolutionLabel = new System.Windows.Forms.Label();
            this.m_alarmDescriptionLabel = new System.Windows.Forms.Label();
            this.m_alarmCodeLabel = new System.Windows.Forms.Label();
            this.m_errorSolutionTextBox = new System.Windows.Forms.TextBox();
            this.m_errorDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.m_errorSolutionLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.m_errorCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_errorInfoGroup = new System.Windows.Forms.GroupBox();
            this.m_errorDescriptionLabel = new System.Windows.Forms.Label();
            this.m_errorCodeLabel = new System.Windows.Forms.Label();
            this.m_alarmInfoGroup.SuspendLayout();
            this.m_errorInfoGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_alarmInfoGroup;
            // 
            this.m_alarmInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmSolutionTextBox);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmDescriptionTextBox);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmCodeTextBox);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmSolutionLabel);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmDescriptionLabel);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmCodeLabel);
            this.m_alarmInfoGroup.Location = new System.Drawing.Point( 11, 262 );
            this.m_alarmInfoGroup.Name = "m_alarmInfoGroup";
            this.m_alarmInfoGroup.Size = new System.Drawing.Size( 625, 245 );
            this.m_alarmInfoGroup.TabIndex = 8;
            this.m_alarmInfoGroup.TabStop = false;
            this.m_alarmInfoGroup.Text = "アラーム";
            // 
            // m_alarmSolutionTextBox;
            // 
            this.m_alarmSolutionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmSolutionTextBox.Location = new System.Drawing.Point( 108, 141 );
            this.m_alarmSolutionTextBox.Multiline = true;
            this.m_alarmSolutionTextBox.Name = "m_alarmSolutionTextBox";
            this.m_alarmSolutionTextBox.ReadOnly = true;
            this.m_alarmSolutionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_alarmSolutionTextBox.Size = new System.Drawing.Size( 509, 91 );
            this.m_alarmSolutionTextBox.TabIndex = 8;
            this.m_alarmSolutionTextBox.Text = "---";
            // 
            // m_alarmDescriptionTextBox;
            // 
            this.m_alarmDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmDescriptionTextBox.Location = new System.Drawing.Point( 108, 43 );
            this.m_alarmDescriptionTextBox.Multiline = true;
            this.m_alarmDescriptionTextBox.Name = "m_alarmDescriptionTextBox";
            this.m_alarmDescriptionTextBox.ReadOnly = true;
            this.m_alarmDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_alarmDescriptionTextBox.Size = new System.Drawing.Size( 509, 91 );
            this.m_alarmDescriptionTextBox.TabIndex = 7;
            this.m_alarmDescriptionTextBox.Text = "異常は発生していません。";
            // 
            // m_alarmCodeTextBox;
            // 
            this.m_alarmCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmCodeTextBox.Location = new System.Drawing.Point( 108, 18 );
            this.m_alarmCodeTextBox.Name = "m_alarmCodeTextBox";
            this.m_alarmCodeTextBox.ReadOnly = true;
            this.m_alarmCodeTextBox.Size = new System.Drawing.Size( 509, 19 );
            this.m_alarmCodeTextBox.TabIndex = 6;
            this.m_alarmCodeTextBox.Text = "---";
            // 
            // m_alarmSolutionLabel;
            // 
            this.m_alarmSolutionLabel.Location = new System.Drawing.Point( 6, 144 );
            this.m_alarmSolutionLabel.Name = "m_alarmSolutionLabel";
            this.m_alarmSolutionLabel.Size = new System.Drawing.Size( 96, 12 );
            this.m_alarmSolutionLabel.TabIndex = 9;
            this.m_alarmSolutionLabel.Text = "Corrective Action";
            this.m_alarmSolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_alarmDescriptionLabel;
            // 
            this.m_alarmDescriptionLabel.Location = new System.Drawing.Point( 8, 46 );
            this.m_alarmDescriptionLabel.Name = "m_alarmDescriptionLabel";
            this.m_alarmDescriptionLabel.Size = new System.Drawing.Size( 94, 12 );
            this.m_alarmDescriptionLabel.TabIndex = 10;
            this.m_alarmDescriptionLabel.Text = "Details";
            this.m_alarmDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_alarmCodeLabel;
            // 
            this.m_alarmCodeLabel.Location = new System.Drawing.Point( 9, 21 );
            this.m_alarmCodeLabel.Name = "m_alarmCodeLabel";
            this.m_alarmCodeLabel.Size = new System.Drawing.Size( 93, 12 );
            this.m_alarmCodeLabel.TabIndex = 11;
            this.m_alarmCodeLabel.Text = "コード";
            this.m_alarmCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_errorSolutionTextBox;
            // 
            this.m_errorSolutionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorSolutionTextBox.Location = new System.Drawing.Point( 108, 141 );
            this.m_errorSolutionTextBox.Multiline = true;
            this.m_errorSolutionTextBox.Name = "m_errorSolutionTextBox";
            this.m_errorSolutionTextBox.ReadOnly = true;
            this.m_errorSolutionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_errorSolutionTextBox.Size = new System.Drawing.Size( 510, 91 );
            this.m_errorSolutionTextBox.TabIndex = 4;
            this.m_errorSolutionTextBox.Text = "---";
            // 
            // m_errorDescriptionTextBox;
            // 
            this.m_errorDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorDescriptionTextBox.Location = new System.Drawing.Point( 108, 43 );
            this.m_errorDescriptionTextBox.Multiline = true;
            this.m_errorDescriptionTextBox.Name = "m_errorDescriptionTextBox";
            this.m_errorDescriptionTextBox.ReadOnly = true;
            this.m_errorDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_errorDescriptionTextBox.Size = new System.Drawing.Size( 510, 91 );
            this.m_errorDescriptionTextBox.TabIndex = 3;
            this.m_errorDescriptionTextBox.Text = "ユニットのハードウェア異常です。";
            // 
            // m_errorSolutionLabel;
            // 
            this.m_errorSolutionLabel.Location = new System.Drawing.Point( 6, 144 );
            this.m_errorSolutionLabel.Name = "m_errorSolutionLabel";
            this.m_errorSolutionLabel.Size = new System.Drawing.Size( 96, 12 );
            this.m_errorSolutionLabel.TabIndex = 5;
            this.m_errorSolutionLabel.Text = "Corrective Action";
            this.m_errorSolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CloseButton;
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point( 543, 517 );
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size( 93, 23 );
            this.CloseButton.TabIndex = 6;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // m_errorCodeTextBox;
            // 
            this.m_errorCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorCodeTextBox.Location = new System.Drawing.Point( 108, 18 );
            this.m_errorCodeTextBox.Name = "m_errorCodeTextBox";
            this.m_errorCodeTextBox.ReadOnly = true;
            this.m_errorCodeTextBox.Size = new System.Drawing.Size( 510, 19 );
            this.m_errorCodeTextBox.TabIndex = 2;
            this.m_errorCodeTextBox.Text = "---";
            // 
            // m_errorInfoGroup;
            // 
            this.m_errorInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorInfoGroup.Controls.Add(this.m_errorSolutionTextBox);
            this.m_errorInfoGroup.Controls.Add(this.m_errorDescriptionTextBox);
            this.m_errorInfoGroup.Controls.Add(this.m_errorCodeTextBox);
            this.m_errorInfoGroup.Controls.Add(this.m_errorSolutionLabel);
            this.m_errorInfoGroup.Controls.Add(this.m_errorDescriptionLabel);
            this.m_errorInfoGroup.Controls.Add(this.m_errorCodeLabel);
            this.m_errorInfoGroup.Location = new System.Drawing.Point( 12, 12 );
            this.m_errorInfoGroup.Name = "m_errorInfoGroup";
            this.m_errorInfoGroup.Size = new System.Drawing.Size( 625, 245 );
            this.m_errorInfoGroup.TabIndex = 7;
            this.m_errorInfoGroup.TabStop = false;
            this.m_errorInfoGroup.Text = "エラー";
            // 
            // m_errorDescriptionLabel;
            // 
            this.m_errorDescriptionLabel.Location = new System.Drawing.Point( 8, 46 );
            this.m_errorDescriptionLabel.Name = "m_errorDescriptionLabel";
            this.m_errorDescriptionLabel.Size = new System.Drawing.Size( 94, 12 );
            this.m_errorDescriptionLabel.TabIndex = 6;
            this.m_errorDescriptionLabel.Text = "内容(&E)";
            this.m_errorDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_errorCodeLabel;
            // 
            this.m_errorCodeLabel.Location = new System.Drawing.Point( 9, 21 );
            this.m_errorCodeLabel.Name = "m_errorCodeLabel";
            this.m_errorCodeLabel.Size = new System.Drawing.Size( 93, 12 );
            this.m_errorCodeLabel.TabIndex = 7;
            this.m_errorCodeLabel.Text = "コード";
            this.m_errorCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ErrDetailDlg;
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size( 649, 548 );
            this.Controls.Add(this.m_alarmInfoGroup);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.m_errorInfoGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrDetailDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "詳細情報";
            this.m_alarmInfoGroup.ResumeLayout( false );
            this.m_alarmInfoGroup.PerformLayout();
            this.m_errorInfoGroup.ResumeLayout( false );
            this.m_errorInfoGroup.PerformLayout();
            this.ResumeLayout( false );

		}
		#endregion
		#endregion
	}
}
