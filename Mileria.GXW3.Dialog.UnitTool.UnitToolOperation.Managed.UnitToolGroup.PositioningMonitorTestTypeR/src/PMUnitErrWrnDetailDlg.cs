/*
 * Shows an error and a warning for one axis in two stacked group boxes, each with a single-line
 * code box and two multiline read-only boxes. The constructor sets the font from the string table
 * before the controls are built. The two setters only store strings and share one axis field. The
 * Load handler, attached at the end of InitializeComponent, builds the axis-prefixed title, fills
 * the shared captions and copies all six strings in, converting line endings in the four multiline
 * boxes.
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
	/// Read-only dialog that shows an error and a warning for one axis in two groups. Load uses
	/// both sets of text, so SetShowErrorDetail and SetShowWarningDetail must both be called before
	/// the form is shown. Otherwise a null description or solution makes Replace throw.
	/// </summary>
	public class PMUnitErrWrnDetailDlg : Form
	{
        /// <summary>
        /// SetShowErrorDetail sets these. They stay null until then, and Load dereferences the
        /// description and solution.
        /// </summary>
        private string m_errCode;
        private string m_errDescription;
        private string m_errSolution;
        /// <summary>
        /// SetShowWarningDetail sets these, and Load reads them the same way as the error fields.
        /// </summary>
        private string m_wrnCode;
        private string m_wrnDescription;
        private string m_wrnSolution;
        private StringTable m_stringTable;
        /// <summary>
        /// Load reads this only as the prefix of the window title.
        /// </summary>
        private string m_curAxis;
        private IContainer components;
        private Button CloseButton;
        private GroupBox ErroInfoGroup;
        private TextBox ErrSolutionTextBox;
        private TextBox ErrDescriptionTextBox;
        private TextBox ErrCodeTextBox;
        private Label ErrDisposeLabel;
        private Label ErrDetailedLabel;
        private Label ErrCodeLabel;
        private GroupBox WarningGroup;
        private TextBox WrnSolutionTextBox;
        private TextBox WrnDescriptionTextBox;
        private TextBox WrnCodeTextBox;
        private Label WrnDisposeLabel;
        private Label WrnDetailedLabel;
        private Label WrnCodeLabel;

        public PMUnitErrWrnDetailDlg()
        {
            // It is created first because the font name, the culture test and all captions in Load
            // come from it.
            m_stringTable = StringTable.CreateStringTable<PMUnitErrWrnDetailDlg>(this);
            FontSizeAdjustment.ChangeFontName((Control)this, m_stringTable.GetFontName());

            // Korean and Traditional Chinese UIs use an 8 pt font. It is applied before
            // InitializeComponent builds the controls.
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                int fontSizeSmaller = 8;
                // Font is immutable, so a new one keeps the name, style and character set and
                // changes only the size to 8 points.
                Font = new Font(Font.Name, fontSizeSmaller, Font.Style, GraphicsUnit.Point, Font.GdiCharSet, Font.GdiVerticalFont);
            }
            InitializeComponent();
            // This comes after InitializeComponent because the Controls collection is empty until
            // then.
            IntelliTextRenderCtrl.ChgTextRender(Controls);
        }

        public void PMUnitErrWrnDetailDlg_Load(object sender, EventArgs e)
        {
            // The axis is prepended with no separator. For example, axis "X" gives "X" + string 01
            // + " " + string 02. A null axis adds nothing, because string concatenation treats
            // null as empty.
            this.Text = m_curAxis + m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_01) + " " + m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_02);
            // Both groups use caption IDs 04 to 06 for their three labels. Only the group titles
            // differ: 03 for the error group and 07 for the warning group.
            ErroInfoGroup.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_03);
            WrnCodeLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_04);
            WrnDetailedLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_05);
            WrnDisposeLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_06);
            WarningGroup.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_07);
            ErrCodeLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_04);
            ErrDetailedLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_05);
            ErrDisposeLabel.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_06);
            CloseButton.Text = m_stringTable.GetString(GXW3StringID.STRINGID_DIALOG_PM_UNIT_ERR_WRN_DETAIL_08);
            string errCode = m_errCode;
            // The code box is single-line, so the code is copied with no line-ending conversion.
            ErrCodeTextBox.Text = errCode;
            // Multiline TextBoxes break lines only at CRLF, so each LF becomes CRLF before
            // display.
            ErrDescriptionTextBox.Text = m_errDescription.Replace("\n", "\r\n");
            ErrSolutionTextBox.Text = m_errSolution.Replace("\n", "\r\n");
            string wrnCode = m_wrnCode;
            // The warning code is shown as given. Only the description and solution get
            // line-ending conversion.
            WrnCodeTextBox.Text = wrnCode;
            WrnDescriptionTextBox.Text = m_wrnDescription.Replace("\n", "\r\n");
            WrnSolutionTextBox.Text = m_wrnSolution.Replace("\n", "\r\n");
        }

        /// <summary>
        /// Both setters write m_curAxis. Whichever is called last decides the axis in the title.
        /// </summary>
        public void SetShowErrorDetail(string errCode, string description, string solution, string axis)
        {
            m_errCode = errCode;
            m_errDescription = description;
            m_errSolution = solution;
            m_curAxis = axis;
        }

        /// <summary>
        /// This overwrites the axis set by SetShowErrorDetail.
        /// </summary>
        public void SetShowWarningDetail(string wrnCode, string description, string solution, string axis)
        {
            m_wrnCode = wrnCode;
            m_wrnDescription = description;
            m_wrnSolution = solution;
            m_curAxis = axis;
        }

        private bool OnInitDialog()
        {
            string str = "";
            ErrCodeTextBox.Text = str;
            ErrDescriptionTextBox.Text = m_errDescription;
            ErrSolutionTextBox.Text = m_errSolution;
            string text = "";
            WrnCodeTextBox.Text = text;
            WrnDescriptionTextBox.Text = m_wrnDescription;
            WrnSolutionTextBox.Text = m_wrnSolution;
            return true;
        }

        /// <summary>
        /// Pressing Esc also ends here, because this button is set as the form's CancelButton.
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
        /// The two groups share one inner layout with the same offsets and sizes, placed at y 8 and
        /// y 258. Tab order goes from the button through the error code, description and solution,
        /// then the warning ones. AutoScaleMode.None keeps these pixel positions fixed when the 8
        /// pt font is used.
        /// </summary>
        private void InitializeComponent()
        {
            this.CloseButton = new Button();
            this.ErroInfoGroup = new GroupBox();
            this.ErrSolutionTextBox = new TextBox();
            this.ErrDescriptionTextBox = new TextBox();
            this.ErrCodeTextBox = new TextBox();
            this.ErrDisposeLabel = new Label();
            this.ErrDetailedLabel = new Label();
            this.ErrCodeLabel = new Label();
            this.WarningGroup = new GroupBox();
            this.WrnSolutionTextBox = new TextBox();
            this.WrnDescriptionTextBox = new TextBox();
            this.WrnCodeTextBox = new TextBox();
            this.WrnDisposeLabel = new Label();
            this.WrnDetailedLabel = new Label();
            this.WrnCodeLabel = new Label();
            this.ErroInfoGroup.SuspendLayout();
            this.WarningGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = DialogResult.Cancel;
            this.CloseButton.Location = new Point(406, 513);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(93, 23);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            this.CloseButton.Focus();
            // 
            // ErroInfoGroup
            // 
            this.ErroInfoGroup.Controls.Add(this.ErrSolutionTextBox);
            this.ErroInfoGroup.Controls.Add(this.ErrDescriptionTextBox);
            this.ErroInfoGroup.Controls.Add(this.ErrCodeTextBox);
            this.ErroInfoGroup.Controls.Add(this.ErrDisposeLabel);
            this.ErroInfoGroup.Controls.Add(this.ErrDetailedLabel);
            this.ErroInfoGroup.Controls.Add(this.ErrCodeLabel);
            this.ErroInfoGroup.Location = new Point(15, 8);
            this.ErroInfoGroup.Name = "ErroInfoGroup";
            this.ErroInfoGroup.Size = new Size(485, 245);
            this.ErroInfoGroup.TabIndex = 1;
            this.ErroInfoGroup.TabStop = false;
            // 
            // ErrSolutionTextBox
            // 
            this.ErrSolutionTextBox.Location = new Point(76, 141);
            this.ErrSolutionTextBox.Multiline = true;
            this.ErrSolutionTextBox.Name = "ErrSolutionTextBox";
            this.ErrSolutionTextBox.ReadOnly = true;
            this.ErrSolutionTextBox.ScrollBars = ScrollBars.Vertical;
            this.ErrSolutionTextBox.Size = new Size(401, 91);
            this.ErrSolutionTextBox.TabIndex = 4;
            // 
            // ErrDescriptionTextBox
            // 
            this.ErrDescriptionTextBox.Location = new Point(76, 43);
            this.ErrDescriptionTextBox.Multiline = true;
            this.ErrDescriptionTextBox.Name = "ErrDescriptionTextBox";
            this.ErrDescriptionTextBox.ReadOnly = true;
            this.ErrDescriptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.ErrDescriptionTextBox.Size = new Size(401, 91);
            this.ErrDescriptionTextBox.TabIndex = 3;
            // 
            // ErrCodeTextBox
            // 
            this.ErrCodeTextBox.Location = new Point(76, 18);
            this.ErrCodeTextBox.Name = "ErrCodeTextBox";
            this.ErrCodeTextBox.ReadOnly = true;
            this.ErrCodeTextBox.Size = new Size(401, 19);
            this.ErrCodeTextBox.TabIndex = 2;
            // 
            // ErrDisposeLabel
            // 
            this.ErrDisposeLabel.AutoSize = true;
            this.ErrDisposeLabel.Location = new Point(10, 144);
            this.ErrDisposeLabel.Name = "ErrDisposeLabel";
            this.ErrDisposeLabel.Size = new Size(0, 12);
            this.ErrDisposeLabel.TabIndex = 5;
            // 
            // ErrDetailedLabel
            // 
            this.ErrDetailedLabel.AutoSize = true;
            this.ErrDetailedLabel.Location = new Point(10, 46);
            this.ErrDetailedLabel.Name = "ErrDetailedLabel";
            this.ErrDetailedLabel.Size = new Size(0, 12);
            this.ErrDetailedLabel.TabIndex = 6;
            // 
            // ErrCodeLabel
            // 
            this.ErrCodeLabel.AutoSize = true;
            this.ErrCodeLabel.Location = new Point(8, 21);
            this.ErrCodeLabel.Name = "ErrCodeLabel";
            this.ErrCodeLabel.Size = new Size(0, 12);
            this.ErrCodeLabel.TabIndex = 7;
            // 
            // WarningGroup
            // 
            this.WarningGroup.Controls.Add(this.WrnSolutionTextBox);
            this.WarningGroup.Controls.Add(this.WrnDescriptionTextBox);
            this.WarningGroup.Controls.Add(this.WrnCodeTextBox);
            this.WarningGroup.Controls.Add(this.WrnDisposeLabel);
            this.WarningGroup.Controls.Add(this.WrnDetailedLabel);
            this.WarningGroup.Controls.Add(this.WrnCodeLabel);
            this.WarningGroup.Location = new Point(14, 258);
            this.WarningGroup.Name = "WarningGroup";
            this.WarningGroup.Size = new Size(485, 245);
            this.WarningGroup.TabIndex = 5;
            this.WarningGroup.TabStop = false;
            // 
            // WrnSolutionTextBox
            // 
            this.WrnSolutionTextBox.Location = new Point(76, 141);
            this.WrnSolutionTextBox.Multiline = true;
            this.WrnSolutionTextBox.Name = "WrnSolutionTextBox";
            this.WrnSolutionTextBox.ReadOnly = true;
            this.WrnSolutionTextBox.ScrollBars = ScrollBars.Vertical;
            this.WrnSolutionTextBox.Size = new Size(401, 91);
            this.WrnSolutionTextBox.TabIndex = 8;
            // 
            // WrnDescriptionTextBox
            // 
            this.WrnDescriptionTextBox.Location = new Point(76, 43);
            this.WrnDescriptionTextBox.Multiline = true;
            this.WrnDescriptionTextBox.Name = "WrnDescriptionTextBox";
            this.WrnDescriptionTextBox.ReadOnly = true;
            this.WrnDescriptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.WrnDescriptionTextBox.Size = new Size(401, 91);
            this.WrnDescriptionTextBox.TabIndex = 7;
            // 
            // WrnCodeTextBox
            // 
            this.WrnCodeTextBox.Location = new Point(76, 18);
            this.WrnCodeTextBox.Name = "WrnCodeTextBox";
            this.WrnCodeTextBox.ReadOnly = true;
            this.WrnCodeTextBox.Size = new Size(401, 19);
            this.WrnCodeTextBox.TabIndex = 6;
            // 
            // WrnDisposeLabel
            // 
            this.WrnDisposeLabel.AutoSize = true;
            this.WrnDisposeLabel.Location = new Point(10, 144);
            this.WrnDisposeLabel.Name = "WrnDisposeLabel";
            this.WrnDisposeLabel.Size = new Size(0, 12);
            this.WrnDisposeLabel.TabIndex = 9;
            // 
            // WrnDetailedLabel
            // 
            this.WrnDetailedLabel.AutoSize = true;
            this.WrnDetailedLabel.Location = new Point(10, 46);
            this.WrnDetailedLabel.Name = "WrnDetailedLabel";
            this.WrnDetailedLabel.Size = new Size(0, 12);
            this.WrnDetailedLabel.TabIndex = 10;
            // 
            // WrnCodeLabel
            // 
            this.WrnCodeLabel.AutoSize = true;
            this.WrnCodeLabel.Location = new Point(8, 21);
            this.WrnCodeLabel.Name = "WrnCodeLabel";
            this.WrnCodeLabel.Size = new Size(0, 12);
            this.WrnCodeLabel.TabIndex = 11;
            // 
            // PMUnitErrWrnDetailDlg
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(514, 549);
            this.Controls.Add(this.WarningGroup);
            this.Controls.Add(this.ErroInfoGroup);
            this.Controls.Add(this.CloseButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PMUnitErrWrnDetailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ErroInfoGroup.ResumeLayout(false);
            this.ErroInfoGroup.PerformLayout();
            this.WarningGroup.ResumeLayout(false);
            this.WarningGroup.PerformLayout();
            this.ResumeLayout(false);
            this.Load += new EventHandler(this.PMUnitErrWrnDetailDlg_Load);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }
	}
}
