/*
 * Shows one error's code, description and solution in a fixed-size dialog with read-only text
 * boxes, whose captions and default texts come from the string table. The constructor applies the
 * string table's font, switching to an 8-point size for the ko-KR and zh-TW cultures, and then
 * loads every caption. SetShowErrorDetail then fills in a specific error. The single button serves
 * as both accept and cancel and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL
{
    public class IntelliSensorCompUnitErrDetailDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Formats the code as at least four uppercase hex digits; for example, 418 becomes 01A2.
        /// </summary>
        private const string CODE_FORMAT = "{0:X4}";
        /// <summary>
        /// 文字コンバータクラス
        /// </summary>
        private StringTable m_stringTable;
        #region コンストラクタ
        public IntelliSensorCompUnitErrDetailDlg()
        {
            m_stringTable = StringTable.CreateStringTable(this);
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName()); 
		    // Korean and Traditional Chinese cultures get a fixed 8-point font that keeps the
		    // current name, style and character set.
		    if(m_stringTable.GetCulture()=="ko-KR" || m_stringTable.GetCulture()=="zh-TW")
		    {
				int adjavalue = 8; 
				// Set font size
				this.Font = new System.Drawing.Font(this.Font.Name, adjavalue, this.Font.Style, System.Drawing.GraphicsUnit.Point, ((System.Byte)(this.Font.GdiCharSet)), this.Font.GdiVerticalFont);
			}
    	
            // The controls must exist before the captions below are assigned to them.
            this.InitializeComponent();

            //--------------------------------
            //  文字設定
            //--------------------------------
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            this.Text = m_stringTable.GetString(GXW3StringID.LID_SelectErrorDescriptionDetailTitle);
            m_errorSolutionLabel.Text = m_stringTable.GetString(GXW3StringID.LID_SelectErrorDescriptionSolution);
            m_mfcCloseBtn.Text = m_stringTable.GetString(GXW3StringID.LID_SelectErrorDescriptionOk);
            m_errorDescriptionLabel.Text = m_stringTable.GetString(GXW3StringID.LID_SelectErrorDescriptionDescription);
            m_errorCodeLabel.Text = m_stringTable.GetString(GXW3StringID.LID_SelectErrorCode);
            // Placeholder texts that stay visible until SetShowErrorDetail supplies a description
            // or solution.
            m_mfcDescription.Text = m_stringTable.GetString(GXW3StringID.LID_NonErrorDescriptionLbl);   
            m_mfcSolution.Text = m_stringTable.GetString(GXW3StringID.LID_NonErrorDescriptionSolutionLbl);		    
        }
        #endregion

        #region インターフェイス

        /// <summary>
        /// エラー詳細を設定する
        /// </summary>
        /// <param name="nErrCode">エラーコード</param>
        /// <param name="szDescription">確認内容</param>
        /// <param name="szSolution">処置</param>
        public void SetShowErrorDetail(int nErrCode, String szDescription, String szSolution)
        {
            //エラーコード(16進数)
            m_mfcErrCode.Text = string.Format(NumberFormat.DefaultInfo, CODE_FORMAT, nErrCode);
            // A null description or solution keeps the placeholder. Newlines are converted to CRLF
            // so the multiline TextBox breaks the lines.
            if (szDescription != null)
            {
                m_mfcDescription.Text = szDescription.Replace("\n", "\r\n");
            }
            if (szSolution != null)
            {
                m_mfcSolution.Text = szSolution.Replace("\n", "\r\n");
            }
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">付属のイベントデータ</param>
        private void OnCloseDialog(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Stays null in this form, so Dispose only disposes the base form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.m_mfcSolution = new System.Windows.Forms.TextBox();
            this.m_mfcDescription = new System.Windows.Forms.TextBox();
            this.m_errorSolutionLabel = new System.Windows.Forms.Label();
            this.m_mfcCloseBtn = new System.Windows.Forms.Button();
            this.m_mfcErrCode = new System.Windows.Forms.TextBox();
            this.m_errorDescriptionLabel = new System.Windows.Forms.Label();
            this.m_errorCodeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ErrorSolutionTextBox
            // 
            this.m_mfcSolution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mfcSolution.Location = new System.Drawing.Point(81, 169);
            this.m_mfcSolution.Multiline = true;
            this.m_mfcSolution.Name = "m_errorSolutionTextBox";
            this.m_mfcSolution.ReadOnly = true;
            this.m_mfcSolution.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_mfcSolution.Size = new System.Drawing.Size(401, 117);
            this.m_mfcSolution.TabIndex = 7;
            // 
            // ErrorDescriptionTextBox
            // 
            this.m_mfcDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mfcDescription.Location = new System.Drawing.Point(81, 44);
            this.m_mfcDescription.Multiline = true;
            this.m_mfcDescription.Name = "m_errorDescriptionTextBox";
            this.m_mfcDescription.ReadOnly = true;
            this.m_mfcDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_mfcDescription.Size = new System.Drawing.Size(401, 112);
            this.m_mfcDescription.TabIndex = 5;
            // 
            // ErrorSolutionLabel
            // 
            this.m_errorSolutionLabel.AutoSize = true;
            this.m_errorSolutionLabel.Location = new System.Drawing.Point(15, 172);
            this.m_errorSolutionLabel.Name = "m_errorSolutionLabel";
            this.m_errorSolutionLabel.Size = new System.Drawing.Size(0, 12);
            this.m_errorSolutionLabel.TabIndex = 6;
            // 
            // CloseButton
            // 
            this.m_mfcCloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mfcCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_mfcCloseBtn.Location = new System.Drawing.Point(389, 306);
            this.m_mfcCloseBtn.Name = "CloseButton";
            this.m_mfcCloseBtn.Size = new System.Drawing.Size(93, 23);
            this.m_mfcCloseBtn.TabIndex = 1;
            this.m_mfcCloseBtn.UseVisualStyleBackColor = true;
            this.m_mfcCloseBtn.Click += new System.EventHandler(this.OnCloseDialog);
            // 
            // ErrorCodeTextBox
            // 
            this.m_mfcErrCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mfcErrCode.Location = new System.Drawing.Point(81, 10);
            this.m_mfcErrCode.Name = "m_errorCodeTextBox";
            this.m_mfcErrCode.ReadOnly = true;
            this.m_mfcErrCode.Size = new System.Drawing.Size(401, 19);
            this.m_mfcErrCode.TabIndex = 3;
            // 
            // ErrorDescriptionLabel
            // 
            this.m_errorDescriptionLabel.AutoSize = true;
            this.m_errorDescriptionLabel.Location = new System.Drawing.Point(15, 47);
            this.m_errorDescriptionLabel.Name = "m_errorDescriptionLabel";
            this.m_errorDescriptionLabel.Size = new System.Drawing.Size(0, 12);
            this.m_errorDescriptionLabel.TabIndex = 4;
            // 
            // ErrorCodeLabel
            // 
            this.m_errorCodeLabel.AutoSize = true;
            this.m_errorCodeLabel.Location = new System.Drawing.Point(13, 13);
            this.m_errorCodeLabel.Name = "m_errorCodeLabel";
            this.m_errorCodeLabel.Size = new System.Drawing.Size(0, 12);
            this.m_errorCodeLabel.TabIndex = 2;
            // 
            // SensorCompUnitErrDetailDlg
            // 
            this.AcceptButton = this.m_mfcCloseBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_mfcCloseBtn;
            this.ClientSize = new System.Drawing.Size(494, 340);
            this.Controls.Add(this.m_mfcCloseBtn);
            this.Controls.Add(this.m_mfcSolution);
            this.Controls.Add(this.m_mfcDescription);
            this.Controls.Add(this.m_mfcErrCode);
            this.Controls.Add(this.m_errorSolutionLabel);
            this.Controls.Add(this.m_errorDescriptionLabel);
            this.Controls.Add(this.m_errorCodeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorCompUnitErrDetailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        
        /// <summary>
        /// Read-only multiline boxes for the solution and description; their placeholder texts are
        /// set in the constructor.
        /// </summary>
        private System.Windows.Forms.TextBox m_mfcSolution;
        private System.Windows.Forms.TextBox m_mfcDescription;
        private System.Windows.Forms.Label m_errorSolutionLabel;
        private System.Windows.Forms.Button m_mfcCloseBtn;
        private System.Windows.Forms.TextBox m_mfcErrCode;
        private System.Windows.Forms.Label m_errorDescriptionLabel;
        private System.Windows.Forms.Label m_errorCodeLabel;

        #endregion
    }

}
