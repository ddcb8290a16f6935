/*
 * Shows a modal setting dialog whose controls are created by InitializeComponent and then filled
 * from a list of IPrivateFunction entries. The constructor runs the steps in a fixed order: create
 * controls, fill combo boxes with items and current values, set localized captions and labels,
 * then apply the resource font. Each entry names its controls by string, so those names must match
 * controls added in InitializeComponent. After the dialog closes, the caller reads the chosen
 * value back through GetSettingValues.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;
namespace Mileria.GXW3.WorkWindow.Program.Fbd.Dialog
{
    public class TagFbPerformanceSettingDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null!;
        private System.Windows.Forms.Button oKButton = null!;
        private System.Windows.Forms.Button cancelButton = null!;
        private System.Windows.Forms.Label tagCommTransactionsPerScanlabel = null!;
        /// <summary>
        /// Its Text is the value that GetSettingValues reports; as a DropDownList it only takes
        /// values from its item list.
        /// </summary>
        private System.Windows.Forms.ComboBox tagCommTransactionsPerScanCombo = null!;

        #region  Public interface

        public TagFbPerformanceSettingDlg(List<IPrivateFunction> funclist)
        {
            // The whole setup runs in the constructor, so the dialog is ready before it is shown.
            Initialize(funclist);
        }

        #endregion  Public interface

        #region Event process

        private void oKButton_Click(object sender, System.EventArgs e)
        {
            // Storage auxiliary settings
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// cancelButton also has DialogResult.Cancel set directly, so the dialog closes as
        /// cancelled with or without this handler.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // No storage of auxiliary settings 
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
        #region user methods

        public void GetSettingValues(ref Dictionary<GXW3StringID, string> valueDic)
        {
            // The dictionary indexer adds the key or overwrites an existing value; the stored text
            // is the selected item's int formatted as a string.
            valueDic[GXW3StringID.CommandsPerScan] = this.tagCommTransactionsPerScanCombo.Text;
        }

        /// <summary>
        /// Order matters: the later steps look up controls that InitializeComponent has to create
        /// first.
        /// </summary>
        private void Initialize(List<IPrivateFunction> funcList)
        {
            // Components Initialization
            InitializeComponent();

            // Setting the initial value of the function
            InitializeFunctionsData(funcList);

            // Setting the Resource of a string (including position adjustment)
            InitializeSettingResource(funcList);

            // Font processing
            FontSizeAdjustment.ChangeFontInControl(this, Singleton<TagFbStringResource>.Instance.GetFontName());
        }

        /// <summary>
        /// Setting the initial value of the resource of a string.(including position adjustment)
        /// </summary>
        private void InitializeSettingResource(List<IPrivateFunction> funcList)
        {
            // Caption of Window
            this.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.TagPerformance);

            // OK button and cancel button
            this.oKButton.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.Ok);                            // OK button
            this.cancelButton.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.Cancel);                    // cancel button

            // Parameter name of each function
            foreach (IPrivateFunction func in funcList)
            {
                // The string indexer of Controls searches only this form's direct children by
                // Name, so LabelCtrlName must match a name set in InitializeComponent.
                this.Controls[func.LabelCtrlName].Text = Singleton<TagFbStringResource>.Instance.GetString(func.StringId);
            }
        }

        /// <summary>
        /// Initializes the functions data.
        /// </summary>
        /// <param name="funcList">The function list.</param>
        private void InitializeFunctionsData(List<IPrivateFunction> funcList)
        {
            foreach (IPrivateFunction func in funcList)
            {
                // Entries of other control types are left untouched here and only get their label
                // text later.
                if (func.type == CtrlType.Combo)
                {
                    InitializeComboBox(func);      // Setting ComboBox
                }
            }
        }

        /// <summary>
        /// Initializes the combo box.
        /// </summary>
        /// <param name="func">The function.</param>
        private void InitializeComboBox(IPrivateFunction func)
        {
            // The cast gives null if SettingCtrlName matches no direct child control or a control
            // that is not a ComboBox.
            ComboBox combobox = this.Controls[func.SettingCtrlName] as ComboBox;

            // Setting of list display item
            foreach (int data in func.GetComBoxItemList())
            {
                // The items are added before Text is set, so the current value can match one of
                // them in this DropDownList combo.
                combobox.Items.Add(data);
            }

            // Initial value of setting
            combobox.Text = func.GetCurrentValue();
        }

        #endregion user methods
        #region Dispose Pattern

        /// <summary>
        /// Cleaning up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form also disposes the child controls it holds.
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tagCommTransactionsPerScanlabel = new System.Windows.Forms.Label();
            this.tagCommTransactionsPerScanCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // oKButton
            // 
            this.oKButton.Location = new System.Drawing.Point(128, 86);
            this.oKButton.Name = "oKButton";
            this.oKButton.Size = new System.Drawing.Size(75, 25);
            this.oKButton.TabIndex = 0;
            this.oKButton.Text = "OK";
            this.oKButton.UseVisualStyleBackColor = true;
            this.oKButton.Click += new System.EventHandler(this.oKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(209, 86);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // tagCommTransactionsPerScanlabel
            // 
            this.tagCommTransactionsPerScanlabel.AutoSize = true;
            this.tagCommTransactionsPerScanlabel.Location = new System.Drawing.Point(12, 14);
            this.tagCommTransactionsPerScanlabel.Name = "tagCommTransactionsPerScanlabel";
            this.tagCommTransactionsPerScanlabel.Size = new System.Drawing.Size(35, 13);
            this.tagCommTransactionsPerScanlabel.TabIndex = 2;
            this.tagCommTransactionsPerScanlabel.Text = "label1";
            // 
            // tagCommTransactionsPerScanCombo
            // 
            this.tagCommTransactionsPerScanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tagCommTransactionsPerScanCombo.FormattingEnabled = true;
            this.tagCommTransactionsPerScanCombo.IntegralHeight = false;
            this.tagCommTransactionsPerScanCombo.Location = new System.Drawing.Point(200, 11);
            this.tagCommTransactionsPerScanCombo.Name = "tagCommTransactionsPerScanCombo";
            this.tagCommTransactionsPerScanCombo.Size = new System.Drawing.Size(84, 21);
            this.tagCommTransactionsPerScanCombo.TabIndex = 3;
            // 
            // TagFbPerformanceSettingDlg
            // 
            this.AcceptButton = this.oKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(294, 121);
            this.Controls.Add(this.tagCommTransactionsPerScanCombo);
            this.Controls.Add(this.tagCommTransactionsPerScanlabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.oKButton);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TagFbPerformanceSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TagFbPerfomanceSettingDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
