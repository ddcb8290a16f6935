/*
 * Shows a modal WinForms dialog where the user picks whether a device-memory range read or write
 * targets global data or local data tied to a program file name. InitializeSetting must run after
 * construction and before DoModal. It loads localized captions, fills the combo box with
 * program-file element names found under the project root, and sets the initial radio state from
 * the canGlobal/canLocal flags and any saved history. m_elementID links GetHistory and SetHistory
 * to the same device-memory element, looked up again through a new EntityProvider each time. On
 * OK, a local choice is validated by the checker service, then history is saved and the dialog
 * closes with DialogResult.OK, after which callers read IsGlobalSelected and GetProgramFileName.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DevMemRangeRWDialog.Managed
{
  public class DevMemRangeRWDialog : Form
  {
    private System.ComponentModel.IContainer components;
    private Button buttonOK;
    private Button buttonCancel;
    private GroupBox TargetGroup;
    private Label ProgramFileNameLabel;
    private ComboBox ProgramFileNameComboBox;
    private RadioButton LocalRadioButton;
    private RadioButton GlobalRadioButton;
    private Label ProgramFileNameDescription;
    private Label DescriptionMark;
    /// <summary>
    /// Element ID of the target device memory, stored by InitializeSetting and used by GetHistory
    /// and SetHistory to find the element.
    /// </summary>
    private ulong m_elementID;

    public DevMemRangeRWDialog()
    {
      InitializeComponent();
    }

    ~DevMemRangeRWDialog()
    {
    }
    
    /// <summary>
    /// Returns true on every path. read picks the title caption, fileRegister picks the radio
    /// captions, and dataName is the initial combo text, which saved history may replace.
    /// </summary>
    public bool InitializeSetting(ulong elementID, bool canGlobal, bool canLocal, bool read, bool fileRegister, string dataName)
    {
      m_elementID = elementID;

      //Set the string and the font
      DevMemRangeRWDialogMsg.Instance.SetFont(this);
      this.buttonOK.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
      this.buttonCancel.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
      this.DescriptionMark.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000009);
      this.ProgramFileNameDescription.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000010);

      this.Text = read ? DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000001) : DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000002);
      this.TargetGroup.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000003);
      this.ProgramFileNameLabel.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000008);
      if (fileRegister)
      {
        this.GlobalRadioButton.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000006);
        this.LocalRadioButton.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000007);
      }
      else
      {
        this.GlobalRadioButton.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000004);
        this.LocalRadioButton.Text = DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)2000005);
      }

      //Set the initial value
      this.ProgramFileNameComboBox.Text = dataName;

      // Items are added before Sorted is set; setting Sorted to true also sorts the items already
      // in the list.
      SetProgramFileNameList();
      this.ProgramFileNameComboBox.Sorted = true;
      this.ProgramFileNameComboBox.MaxDropDownItems = 10;
      this.ProgramFileNameComboBox.IntegralHeight = false;

      // Defaults before the branches: Global checked and the combo disabled, which is what the
      // canLocal == false branch keeps.
      this.GlobalRadioButton.Enabled = canGlobal;
      this.LocalRadioButton.Enabled = canLocal;
      this.GlobalRadioButton.Checked = true;
      this.LocalRadioButton.Checked = false;
      this.ProgramFileNameComboBox.Enabled = false;

      // When both modes are allowed, history restores both the name and the radio choice.
      // GetHistory also enables the combo when the saved choice was local.
      if (canGlobal && canLocal)
      {
        bool selectedGlobal = false;
        // dataName is passed by ref, so a successful lookup overwrites it with the saved program
        // file name.
        if (this.GetHistory(ref dataName, ref selectedGlobal))
        {
          this.ProgramFileNameComboBox.Text = dataName;
          this.GlobalRadioButton.Checked = selectedGlobal;
          this.LocalRadioButton.Checked = !selectedGlobal;
        }
      }
      else if (canLocal == false)
      {
        this.GlobalRadioButton.Checked = true;
        this.LocalRadioButton.Checked = false;
        this.ProgramFileNameComboBox.Enabled = false;
      }
      else if (canGlobal == false)
      {
        // Only local is allowed here, so Local is forced. History restores just the name, and
        // selectedGlobal is read but not applied.
        this.GlobalRadioButton.Checked = false;
        this.LocalRadioButton.Checked = true;
        this.ProgramFileNameComboBox.Enabled = true;
        bool selectedGlobal = false;
        if (this.GetHistory(ref dataName, ref selectedGlobal))
        {
          this.ProgramFileNameComboBox.Text = dataName;
        }
      }		
      return true;
    }

    /// <summary>
    /// This method is used to reset the program file name list box of dialog.
    /// </summary>
    /// <returns>
    /// true: success.
    /// false: failed.
    /// </returns>
    private bool SetProgramFileNameList()
    {
      // The provider is disposed when the using block ends, after all names have been copied into
      // the combo box.
      using (EntityProvider proj = new EntityProvider())
      {
        IElement project = (IElement)proj.FindRoot("Project");
        var typeIter = project.FindDescendants(Project.Types.ProgramFile, true);
        foreach (IElement elm in typeIter)
        {
          this.ProgramFileNameComboBox.Items.Add(elm.Name);
        }
      }

      return true;
    }

    private bool GetHistory(ref string DataName, ref bool SelectedGlobal)
    {
      IDeviceMemory deviceMemory;
      bool exist = false;

      using (EntityProvider entityProvider = new EntityProvider())
      {
        //Get the history of the target
        deviceMemory = entityProvider.FindElement(m_elementID) as IDeviceMemory;
        // The name and global flag are read only when this returns true; otherwise the ref
        // arguments keep the values they came in with.
        exist = ((IDeviceMemoryEditor)deviceMemory).GetDevMemRangeRWHistory();
        if (exist)
        {
          //Text
          DataName = ((IDeviceMemoryEditor)deviceMemory).GetProgramFileName();

          //SelectedGlobal
          SelectedGlobal = ((IDeviceMemoryEditor)deviceMemory).GetSelectedGlobal();
          // Side effect on the combo box: a saved local choice enables it here, before the caller
          // sets the radio buttons.
          if (SelectedGlobal == false)
          {
            this.ProgramFileNameComboBox.Enabled = true;
          }
        }
      }

      return exist;
    }

    /// <summary>
    /// Marks history as present and stores the combo text and radio state for the element; only
    /// reached from buttonOK_Click after validation.
    /// </summary>
    private void SetHistory()
    {
      using (EntityProvider entityProvider = new EntityProvider())
      {
        IDeviceMemory deviceMemory = entityProvider.FindElement(m_elementID) as IDeviceMemory;

        //Set the history of the target
        ((IDeviceMemoryEditor)deviceMemory).SetDevMemRangeRWHistory(true);
        ((IDeviceMemoryEditor)deviceMemory).SetProgramFileName(this.ProgramFileNameComboBox.Text);
        ((IDeviceMemoryEditor)deviceMemory).SetSelectedGlobal(GlobalRadioButton.Checked);
      }
    }

    public virtual DialogResult DoModal()
    {
      return this.ShowDialog();
    }

    /// <summary>
    /// Called when Global RadioButton Changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GlobalRadioButtonChanged(object sender, EventArgs e)
    {
      // Wired to Click, not CheckedChanged, so Checked changes made in InitializeSetting do not
      // fire it; that is why InitializeSetting sets Enabled itself.
      this.ProgramFileNameComboBox.Enabled = false;
    }

    /// <summary>
    /// Called when Local RadioButton Changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LocalRadioButtonChanged(object sender, EventArgs e)
    {
      // Wired to Click like the Global handler, so only user clicks enable the combo through this
      // path.
      this.ProgramFileNameComboBox.Enabled = true;
    }

    /// <summary>
    /// Called when OK button clicked.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Only local mode validates the name; in global mode the combo text is saved unchecked.
      if (LocalRadioButton.Checked)
      {
        if (false == CheckProgramFileName())
        {
          return;
        }
      }

      // History is written only on the OK path; closing through Cancel never reaches SetHistory.
      SetHistory();

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private bool CheckProgramFileName()
    {
      try
      {
        // Trimmed first, so "   " becomes "" and is rejected as empty with message 3000001.
        string vChkBufStr = ProgramFileNameComboBox.Text.Trim();

        //バッファなし
        if (vChkBufStr.Length == 0)
        {
          MessageBox.Show(DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)3000001),
            DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return false;
        }

        using (EntityProvider entityProvider = new EntityProvider())
        {
          //入力禁止文字列チェック
          IProject vProject = entityProvider.FindFirstElement(Project.Types.Project) as IProject;

          ICheckerController vCheckerController;
          ServiceProvider vServiceProvider = new ServiceProvider();
          vServiceProvider.ProvideService<ICheckerController>(out vCheckerController);
          CheckResults vCheckResults = new CheckResults();

          // The out parameter replaces vCheckResults; any entry in the results means the name
          // contains forbidden characters.
          vCheckerController.CheckDataNameInvalidChar(vProject.PCType, Project.Types.DeviceMemory, vChkBufStr, out vCheckResults);
          if (0 != vCheckResults.GetSize())
          {
            MessageBox.Show(DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)3000002),
              DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
          }
        }
      }
      catch (CheckerControllerException)
      {
        MessageBox.Show(DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)3000002),
                        DevMemRangeRWDialogMsg.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
      }

      return true;
    }

    public bool IsGlobalSelected()
    {
      return GlobalRadioButton.Checked;
    }

    /// <summary>
    /// Returns the untrimmed combo text, while CheckProgramFileName validated the trimmed form.
    /// </summary>
    public string GetProgramFileName()
    {
      return ProgramFileNameComboBox.Text;
    }

    #region Designer generated code

    /// <summary>
    /// Disposes designer components before the base form releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Captions are left empty here and filled by InitializeSetting. MaxLength 60 caps how many
    /// characters can be typed into the program file name.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.TargetGroup = new System.Windows.Forms.GroupBox();
      this.GlobalRadioButton = new System.Windows.Forms.RadioButton();
      this.LocalRadioButton = new System.Windows.Forms.RadioButton();
      this.ProgramFileNameComboBox = new System.Windows.Forms.ComboBox();
      this.ProgramFileNameLabel = new System.Windows.Forms.Label();
      this.ProgramFileNameDescription = new System.Windows.Forms.Label();
      this.DescriptionMark = new System.Windows.Forms.Label();
      this.TargetGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(120, 220);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 25);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(205, 220);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 25);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // TargetGroup
      // 
      this.TargetGroup.Controls.Add(this.ProgramFileNameLabel);
      this.TargetGroup.Controls.Add(this.ProgramFileNameComboBox);
      this.TargetGroup.Controls.Add(this.LocalRadioButton);
      this.TargetGroup.Controls.Add(this.GlobalRadioButton);
      this.TargetGroup.Controls.Add(this.ProgramFileNameDescription);
      this.TargetGroup.Controls.Add(this.DescriptionMark);
      this.TargetGroup.Location = new System.Drawing.Point(17, 20);
      this.TargetGroup.Name = "TargetGroup";
      this.TargetGroup.Size = new System.Drawing.Size(270, 195);
      this.TargetGroup.TabIndex = 2;
      this.TargetGroup.TabStop = false;
      this.TargetGroup.Text = "";
      // 
      // GlobalRadioButton
      // 
      this.GlobalRadioButton.AutoSize = true;
      this.GlobalRadioButton.Location = new System.Drawing.Point(23, 32);
      this.GlobalRadioButton.Name = "GlobalRadioButton";
      this.GlobalRadioButton.Size = new System.Drawing.Size(109, 16);
      this.GlobalRadioButton.TabIndex = 0;
      this.GlobalRadioButton.TabStop = true;
      this.GlobalRadioButton.Text = "";
      this.GlobalRadioButton.UseVisualStyleBackColor = true;
      this.GlobalRadioButton.Click += new EventHandler(this.GlobalRadioButtonChanged);
      // 
      // LocalRadioButton
      // 
      this.LocalRadioButton.AutoSize = true;
      this.LocalRadioButton.Location = new System.Drawing.Point(23, 66);
      this.LocalRadioButton.Name = "LocalRadioButton";
      this.LocalRadioButton.Size = new System.Drawing.Size(99, 16);
      this.LocalRadioButton.TabIndex = 1;
      this.LocalRadioButton.TabStop = true;
      this.LocalRadioButton.Text = "";
      this.LocalRadioButton.UseVisualStyleBackColor = true;
      this.LocalRadioButton.Click += new EventHandler(this.LocalRadioButtonChanged);
      // 
      // ProgramFileNameComboBox
      // 
      this.ProgramFileNameComboBox.FormattingEnabled = true;
      this.ProgramFileNameComboBox.Location = new System.Drawing.Point(41, 118);
      this.ProgramFileNameComboBox.Name = "ProgramFileNameComboBox";
      this.ProgramFileNameComboBox.Size = new System.Drawing.Size(159, 20);
      this.ProgramFileNameComboBox.TabIndex = 2;
      this.ProgramFileNameComboBox.MaxLength = 60;
      // 
      // ProgramFileNameLabel
      // 
      this.ProgramFileNameLabel.AutoSize = true;
      this.ProgramFileNameLabel.Location = new System.Drawing.Point(39, 95);
      this.ProgramFileNameLabel.Name = "ProgramFileNameLabel";
      this.ProgramFileNameLabel.Size = new System.Drawing.Size(83, 12);
      this.ProgramFileNameLabel.TabIndex = 3;
      this.ProgramFileNameLabel.Text = "";
      // 
      // DescriptionMark
      // 
      this.DescriptionMark.AutoSize = true;
      this.DescriptionMark.Location = new System.Drawing.Point(37, 145);
      this.DescriptionMark.Name = "DescriptionMark";
      this.DescriptionMark.Size = new System.Drawing.Size(12, 12);
      this.DescriptionMark.TabIndex = 4;
      this.DescriptionMark.Text = "";
      // 
      // ProgramFileNameDescription
      // 
      this.ProgramFileNameDescription.AutoSize = false;
      this.ProgramFileNameDescription.Location = new System.Drawing.Point(51, 145);
      this.ProgramFileNameDescription.Name = "ProgramFileNameDescription";
      this.ProgramFileNameDescription.Size = new System.Drawing.Size(195, 45);
      this.ProgramFileNameDescription.TabIndex = 5;
      this.ProgramFileNameDescription.Text = "";
      // 
      // DevMemRangeRWDialog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AcceptButton = this.buttonOK;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(300, 250);
      this.Controls.Add(this.TargetGroup);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectDeviceMemoryDataDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.TargetGroup.ResumeLayout(false);
      this.TargetGroup.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
