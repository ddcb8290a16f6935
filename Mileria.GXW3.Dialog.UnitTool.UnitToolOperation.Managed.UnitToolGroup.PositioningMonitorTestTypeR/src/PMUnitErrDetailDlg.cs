/*
 * Shows one error's code, description and remedy in a fixed-size dialog with read-only boxes. The
 * constructor sets the font from the string table before any control exists. SetShowErrorDetail
 * only stores three strings. The Load handler, wired at the end of InitializeComponent, later
 * fills the captions from the same table and copies the stored strings into the boxes, so the
 * order is constructor, SetShowErrorDetail, then show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
	/// <summary>
	/// Read-only dialog that shows the code, description and remedy of one error.
	/// SetShowErrorDetail must be called before the form is shown.
	/// </summary>
	public class PMUnitErrDetailDlg : Form
	{
        /// <summary>
        /// These stay null until SetShowErrorDetail runs, and Load copies them into the boxes.
        /// </summary>
        private string m_errCode;
        private string m_description;
        private string m_solution;
        /// <summary>
        /// It is created first because the font name, the culture test and every caption in Load
        /// come from it.
        /// </summary>
        private StringTable m_stringTable;
        private IContainer components;
        private Label ErrCodeLabel;
        private Label ErrDetailedLabel;
        private Label ErrDisposeLabel;
        private TextBox ErrCodeTextBox;
        private TextBox ErrDescriptionTextBox;
        private TextBox ErrSolutionTextBox;
        private Button ErrCloseButton;
        
        public PMUnitErrDetailDlg()
        {
            m_stringTable = StringTable.CreateStringTable<PMUnitErrDetailDlg>(this);
            FontSizeAdjustment.ChangeFontName((Control)this, m_stringTable.GetFontName());

            // Korean and Traditional Chinese UIs use an 8 pt font. It is set before
            // InitializeComponent so the controls are created with the smaller font.
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                int size = 8;
                // Font is immutable, so a new one is built with the same name, style and character
                // set and only the size changed.
                Font = new Font(Font.Name, size, Font.Style, GraphicsUnit.Point, Font.GdiCharSet, Font.GdiVerticalFont);
            }
            InitializeComponent();
            // This runs after InitializeComponent because the Controls collection is empty until
            // then.
            IntelliTextRenderCtrl.ChgTextRender(Controls);
        }

        /// <summary>
        /// Load reads the stored fields. If SetShowErrorDetail was not called, description and
        /// solution are null and Replace throws a NullReferenceException.
        /// </summary>
        public void PMUnitErrDetailDlg_Load(object sender, EventArgs e)
        {
            // The labels are auto-sized with zero width and have no text until this point. IDs 04
            // to 06 and 08 are also used by the error-and-warning dialog.
            this.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_09);
            ErrCodeLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_04);
            ErrDetailedLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_05);
            ErrDisposeLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_06);
            ErrCloseButton.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_08);
            string code = m_errCode;
            // The code goes into a single-line box, so it is copied without line-ending
            // conversion.
            ErrCodeTextBox.Text = code;
            // A multiline TextBox breaks lines only at CRLF, so a bare LF is widened. For example,
            // "A\nB" becomes "A\r\nB" and shows on two lines.
            ErrDescriptionTextBox.Text = m_description.Replace("\n", "\r\n");
            ErrSolutionTextBox.Text = m_solution.Replace("\n", "\r\n");
        }

        /// <summary>
        /// This only stores the values. Nothing is displayed until Load runs.
        /// </summary>
        public void SetShowErrorDetail(string errCode, string description, string solution)
        {
            m_errCode = errCode;
            m_description = description;
            m_solution = solution;
        }

        private bool OnInitDialog()
        {
            string text = "";
            ErrCodeTextBox.Text = text;
            ErrDescriptionTextBox.Text = m_description;
            ErrSolutionTextBox.Text = m_solution;
            return true;
        }

        /// <summary>
        /// Pressing Esc also ends here, because InitializeComponent makes this button the form's
        /// CancelButton.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and only base.Dispose
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are fixed pixels, and AutoScaleMode.None keeps the layout from scaling when
        /// the 8 pt font is chosen. FixedDialog, with no maximize or minimize box, keeps the size.
        /// The Load handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ErrCodeLabel = new Label();
            this.ErrDetailedLabel = new Label();
            this.ErrDisposeLabel = new Label();
            this.ErrCodeTextBox = new TextBox();
            this.ErrDescriptionTextBox = new TextBox();
            this.ErrSolutionTextBox = new TextBox();
            this.ErrCloseButton = new Button();
            this.SuspendLayout();
            // 
            // ErrCodeLabel
            // 
            this.ErrCodeLabel.AutoSize = true;
            this.ErrCodeLabel.Location = new Point(13, 13);
            this.ErrCodeLabel.Name = "ErrCodeLabel";
            this.ErrCodeLabel.Size = new Size(0, 12);
            this.ErrCodeLabel.TabIndex = 6;
            // 
            // ErrDetailedLabel
            // 
            this.ErrDetailedLabel.AutoSize = true;
            this.ErrDetailedLabel.Location = new Point(15, 47);
            this.ErrDetailedLabel.Name = "ErrDetailedLabel";
            this.ErrDetailedLabel.Size = new Size(0, 12);
            this.ErrDetailedLabel.TabIndex = 5;
            // 
            // ErrDisposeLabel
            // 
            this.ErrDisposeLabel.AutoSize = true;
            this.ErrDisposeLabel.Location = new Point(15, 172);
            this.ErrDisposeLabel.Name = "ErrDisposeLabel";
            this.ErrDisposeLabel.Size = new Size(0, 12);
            this.ErrDisposeLabel.TabIndex = 4;
            // 
            // ErrCodeTextBox
            // 
            this.ErrCodeTextBox.Location = new Point(81, 10);
            this.ErrCodeTextBox.Name = "ErrCodeTextBox";
            this.ErrCodeTextBox.ReadOnly = true;
            this.ErrCodeTextBox.Size = new Size(401, 19);
            this.ErrCodeTextBox.TabIndex = 1;
            // 
            // ErrDescriptionTextBox
            // 
            this.ErrDescriptionTextBox.Location = new Point(81, 44);
            this.ErrDescriptionTextBox.Multiline = true;
            this.ErrDescriptionTextBox.Name = "ErrDescriptionTextBox";
            this.ErrDescriptionTextBox.ReadOnly = true;
            this.ErrDescriptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.ErrDescriptionTextBox.Size = new Size(401, 112);
            this.ErrDescriptionTextBox.TabIndex = 2;
            // 
            // ErrSolutionTextBox
            // 
            this.ErrSolutionTextBox.Location = new Point(81, 169);
            this.ErrSolutionTextBox.Multiline = true;
            this.ErrSolutionTextBox.Name = "ErrSolutionTextBox";
            this.ErrSolutionTextBox.ReadOnly = true;
            this.ErrSolutionTextBox.ScrollBars = ScrollBars.Vertical;
            this.ErrSolutionTextBox.Size = new Size(401, 117);
            this.ErrSolutionTextBox.TabIndex = 3;
            // 
            // ErrCloseButton
            // 
            this.ErrCloseButton.DialogResult = DialogResult.Cancel;
            this.ErrCloseButton.Location = new Point(389, 306);
            this.ErrCloseButton.Name = "ErrCloseButton";
            this.ErrCloseButton.Size = new Size(93, 23);
            this.ErrCloseButton.TabIndex = 0;
            this.ErrCloseButton.UseVisualStyleBackColor = true;
            this.ErrCloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // PMUnitErrDetailDlg
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.ErrCloseButton;
            this.ClientSize = new Size(494, 340);
            this.Controls.Add(this.ErrCloseButton);
            this.Controls.Add(this.ErrSolutionTextBox);
            this.Controls.Add(this.ErrDescriptionTextBox);
            this.Controls.Add(this.ErrCodeTextBox);
            this.Controls.Add(this.ErrDisposeLabel);
            this.Controls.Add(this.ErrDetailedLabel);
            this.Controls.Add(this.ErrCodeLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PMUnitErrDetailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Load += new EventHandler(this.PMUnitErrDetailDlg_Load);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }
	}
}
