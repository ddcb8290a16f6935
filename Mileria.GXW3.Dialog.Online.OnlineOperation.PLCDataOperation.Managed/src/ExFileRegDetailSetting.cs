/*
 * A modal WinForms dialog lets the user enter the name passed to SetReadDeviceMemoryName, and
 * shows a fixed, read-only register range below it. The caller must run Initialize with a proposed
 * name before showing the form. Initialize fills the localized captions, the name box and the two
 * range boxes. When OK is pressed, the name goes through CheckDataCharString, which asks the
 * checker service and then compares the name with existing device memory names in the project
 * entity tree. Only an accepted name is written into the first DeviceMemorySettingData element,
 * and only then does the form return DialogResult.OK.
 */
using System;
using System.Text;

using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

using Mileria.GXW3.Standard.Managed.Globalization;

using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using OperationTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public class ExFileRegDetailSetting : Form
    {
        /// <summary>
        /// Name of the entity root that holds the project. It is used both to find that root and as
        /// the scope argument given to the checker's CheckDataName.
        /// </summary>
        private const string PROJECT_ROOT_NAME = "Project";

        /// <summary>
        /// String-table IDs for the captions set in Initialize. The designer texts such as "WW" and
        /// "DEVICE" only hold the place until then.
        /// </summary>
        private const GXW3StringID IDS_TITLE = (GXW3StringID)2000519;
        private const GXW3StringID IDS_ER_DEVICE = (GXW3StringID)2000520;
        private const GXW3StringID IDS_RANGE = (GXW3StringID)2000202;
        private const GXW3StringID IDS_BAR = (GXW3StringID)2000304;
        private const GXW3StringID IDS_DEVICE_NAME = (GXW3StringID)2000067;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.Label label_ERDevice;
        private System.Windows.Forms.TextBox textBox_DevStratNo;
        private System.Windows.Forms.TextBox textBox_DevEndNo;
        private System.Windows.Forms.TextBox textBox_Device_Name;
        private System.Windows.Forms.Label label_Device_Name;
        private System.Windows.Forms.Label label_Bar;

        /// <summary>
        /// Upper bound written into the read-only end-number box. The start box is fixed at 0, so
        /// the displayed range runs from 0 to 32767.
        /// </summary>
        UInt64 ulExFileRegSizeMax = 32767;

        public ExFileRegDetailSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [Function Name]     : Initialize
        /// [Function outline]  : Initialize the parameter
        /// [Argument ]         : 
        ///               szFileName : szFileName
        /// [Return Value]   : nil
        /// [Change History] : 2009/3/19 ADD for ExFileRegister
        /// </summary>
        public void Initialize(String szFileName)
        {
            // The string table is disposed at the end of this block, so every localized caption
            // must be fetched inside it.
            using (StringTable stringTbl = StringTable.CreateStringTable(this))
            {
               
                this.Text = stringTbl.GetString(IDS_TITLE);

                this.button_OK.Text = stringTbl.GetString(GXW3StringID.IDS_COMMON_OK);
                this.button_Cancel.Text = stringTbl.GetString(GXW3StringID.IDS_COMMON_CANCEL);

                /* ER Device */
                this.label_ERDevice.Text = stringTbl.GetString(IDS_ER_DEVICE);

                /* ER Range */
                this.label_Range.Text = stringTbl.GetString(IDS_RANGE);

                /* Bar */
                this.label_Bar.Text = stringTbl.GetString(IDS_BAR);

                /* ER Device Name */
                label_Device_Name.Text = stringTbl.GetString(IDS_DEVICE_NAME);

            }

            //set the StartNo and the EndNo
            this.textBox_Device_Name.Text = szFileName;
            // Both range boxes are ReadOnly with TabStop off in InitializeComponent. These values
            // are for display only, and OK never reads them back.
            this.textBox_DevStratNo.Text = "0";
            this.textBox_DevEndNo.Text = ulExFileRegSizeMax.ToString();

            // フォントとサイズ適用
            PLCDataOperationMessage.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        /// Set the File name
        /// </summary>
        /// <param name="szName">File Name</param>
        private void SetEntityData(String szName)
        {
            // Takes the first DeviceMemorySettingData element under the project root. The name is
            // stored there, and no other element of that type is changed.
            IElement[] elemArray = new EntityProvider().FindRoot(PROJECT_ROOT_NAME).FindDescendants(OperationTypes.DeviceMemorySettingData);

            // A null result skips the write and leaves the stored name as it was.
            if (elemArray != null)
            {
                IDeviceMemorySettingData deviceMemorySettingData = elemArray[0] as IDeviceMemorySettingData;
                deviceMemorySettingData.SetReadDeviceMemoryName(szName); 
            }
        }


        /// <summary>
        /// [Funcion Name]      : button_OK_Click
        /// [Function Outline]  : button OK  is clicked
        /// [Argument]          : 
        ///               sender :sender object
        ///               e      :EventArgs
        /// [Return Value]      :
        /// [Change History]    : 2009/3/19 First Edition
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            string szName;
            // Only the name box is validated and stored; the range boxes play no part.
            szName = textBox_Device_Name.Text;

            // If the name is rejected, CheckDataCharString has already shown a message. The form
            // stays open with the text unchanged so the user can edit it.
            if (CheckDataCharString(szName) == true)
            {
                SetEntityData(szName);
                // Setting DialogResult before Close lets a ShowDialog caller see OK, because
                // button_OK has no DialogResult of its own in the designer.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// [Funcion Name]      : button_Cancel_Click
        /// [Function Outline]  : button Cancel is clicked 
        /// [Argument]          : 
        ///               sender :sender object
        ///               e      :EventArgs
        /// [Return Value]      :
        /// [Change History]    : 2009/3/19 First Edition
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// [Funcion Name]      : CheckDataCharString
        /// [Function Outline]  : CheckDataCharString
        /// [Argument]          : 
        ///                       szText:szText
        /// [Return Value]      :
        /// [Change History]    : 2009/3/19 First Edition
        /// </summary>
        private Boolean CheckDataCharString(string szText)
        {
            CheckResults checkResults;
            // bRet means "reject". It starts false, and the method returns its inverse.
            Boolean bRet = false;

            // An empty or null name is rejected without asking the checker.
            if (string.IsNullOrEmpty(szText) == true)
            {
                bRet = true;
            }
            else
            {
                ServiceProvider sp = new ServiceProvider();
                ICheckerController oController;
                // The checker controller is fetched from the service bus on each check.
                sp.ProvideService<Mileria.GXW3.Controller.Checker.Managed.ICheckerController>(out oController);

                using (EntityProvider entityProvider = new EntityProvider())
                {
                    IRoot projectRoot = entityProvider.FindRoot(PROJECT_ROOT_NAME);
                    // The project element supplies the PC type that CheckDataName checks the name
                    // against.
                    IProject project = projectRoot.FindFirstDescendant(ProjectTypes.Project) as IProject;

                    oController.CheckDataName(szText, PROJECT_ROOT_NAME, ProjectTypes.DeviceMemory, project.PCType, out checkResults);

                    // Any entry in checkResults marks the name as not valid as a device memory
                    // name.
                    if (0 < checkResults.GetSize())
                    {
                        bRet = true;
                    }

                    //既存のデバイスメモリ名と一致する場合は、エラーとしない。
                    foreach (IElement DevMemory in projectRoot.FindDescendants(ProjectTypes.DeviceMemory))
                    {
                        // A name the checker rejected is still accepted if it matches an existing
                        // device memory name. Both are upper-cased with the current culture before
                        // comparing. For example, typing "main" when a device memory named "Main"
                        // exists gives "MAIN" equals "MAIN", so bRet becomes false.
                        string stFileName = szText.ToUpper(GXW3CultureInfo.CurrentCulture);
                        string stFileName1 = DevMemory.Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                        if (string.Equals(stFileName,stFileName1) == true)
                        {
                            bRet = false;
                            // The first match decides the result, and later names are not
                            // compared.
                            break;
                        }
                    }
                }
            }

            // A single information message covers every rejection, whether the input was empty or
            // the checker reported results.
            if (bRet == true)
            {
                MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_EP_MESSAGE_EP_000002),
                        PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }

            // The result is inverted so that callers get true for an acceptable name.
            return !bRet;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. button_Cancel carries DialogResult.Cancel and is the form's
        /// CancelButton, so clicking it or pressing Esc ends a modal showing with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_ERDevice = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.textBox_DevStratNo = new System.Windows.Forms.TextBox();
            this.textBox_DevEndNo = new System.Windows.Forms.TextBox();
            this.textBox_Device_Name = new System.Windows.Forms.TextBox();
            this.label_Device_Name = new System.Windows.Forms.Label();
            this.label_Bar = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(270, 83);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 27);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(157, 84);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(92, 26);
            this.button_OK.TabIndex = 8;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_ERDevice
            // 
            this.label_ERDevice.AutoSize = true;
            this.label_ERDevice.Location = new System.Drawing.Point(110, 50);
            this.label_ERDevice.Name = "label_ERDevice";
            this.label_ERDevice.Size = new System.Drawing.Size(23, 12);
            this.label_ERDevice.TabIndex = 3;
            this.label_ERDevice.Text = "WW";
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Location = new System.Drawing.Point(15, 50);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(14, 12);
            this.label_Range.TabIndex = 5;
            this.label_Range.Text = "W";
            this.label_Range.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_DevStratNo
            // 
            this.textBox_DevStratNo.Location = new System.Drawing.Point(141, 47);
            this.textBox_DevStratNo.Name = "textBox_DevStratNo";
            this.textBox_DevStratNo.ReadOnly = true;
            this.textBox_DevStratNo.Size = new System.Drawing.Size(95, 19);
            this.textBox_DevStratNo.TabIndex = 4;
            this.textBox_DevStratNo.TabStop = false;
            // 
            // textBox_DevEndNo
            // 
            this.textBox_DevEndNo.Location = new System.Drawing.Point(278, 47);
            this.textBox_DevEndNo.Name = "textBox_DevEndNo";
            this.textBox_DevEndNo.ReadOnly = true;
            this.textBox_DevEndNo.Size = new System.Drawing.Size(89, 19);
            this.textBox_DevEndNo.TabIndex = 6;
            this.textBox_DevEndNo.TabStop = false;
            // 
            // textBox_Device_Name
            // 
            this.textBox_Device_Name.Location = new System.Drawing.Point(141, 11);
            this.textBox_Device_Name.Name = "textBox_Device_Name";
            this.textBox_Device_Name.Size = new System.Drawing.Size(226, 19);
            this.textBox_Device_Name.TabIndex = 1;
            // 
            // label_Device_Name
            // 
            this.label_Device_Name.AutoSize = true;
            this.label_Device_Name.Location = new System.Drawing.Point(15, 14);
            this.label_Device_Name.Name = "label_Device_Name";
            this.label_Device_Name.Size = new System.Drawing.Size(46, 12);
            this.label_Device_Name.TabIndex = 10;
            this.label_Device_Name.Text = "DEVICE";
            // 
            // label_Bar
            // 
            this.label_Bar.AutoSize = true;
            this.label_Bar.Location = new System.Drawing.Point(254, 50);
            this.label_Bar.Name = "label_Bar";
            this.label_Bar.Size = new System.Drawing.Size(11, 12);
            this.label_Bar.TabIndex = 11;
            this.label_Bar.Text = "-";
            // 
            // ExFileRegDetailSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(383, 117);
            this.Controls.Add(this.label_Bar);
            this.Controls.Add(this.label_Device_Name);
            this.Controls.Add(this.textBox_Device_Name);
            this.Controls.Add(this.label_Range);
            this.Controls.Add(this.label_ERDevice);
            this.Controls.Add(this.textBox_DevStratNo);
            this.Controls.Add(this.textBox_DevEndNo);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExFileRegDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
