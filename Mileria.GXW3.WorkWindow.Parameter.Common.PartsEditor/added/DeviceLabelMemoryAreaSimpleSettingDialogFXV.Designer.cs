// Missing from this assembly's files: the designer part of the device/label memory area dialog
// (FXV). It creates the controls the dialog's code reads and writes and wires them to the
// handlers that code holds: on the left the settings (battery option, latch label area, the high
// and low speed areas' label/latch/device sizes, the detail, automatic adjustment, confirm and
// default buttons), on the right the capacity bars with their legends and the explanation box.
// Texts come from InitializeControlString; the bars' widths and images from the graph updates.
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class DeviceLabelMemoryAreaSimpleSettingDialogFXV
    {
        private static T Place<T>(Control parent, T control, string name, int x, int y, int width, int height) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>A capacity bar's frame with its used parts (drawn from the left, width 0 until the graph update).</summary>
        private Panel PlaceBar(string name, int x, int y, params Label[] bars)
        {
            Panel panel = Place(this, new Panel(), name, x, y, 300, 22);
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.BackColor = Color.White;
            foreach (Label bar in bars)
            {
                bar.AutoSize = false;
                bar.Location = new Point(0, 0);
                bar.Size = new Size(0, 20);
                panel.Controls.Add(bar);
            }
            return panel;
        }

        private TextBox PlaceSize(TextBox textBox, string name, int x, int y, System.EventHandler gotFocus, System.EventHandler leave)
        {
            Place(this, textBox, name, x, y, 70, 20);
            textBox.TextAlign = HorizontalAlignment.Right;
            textBox.GotFocus += gotFocus;
            textBox.Leave += leave;
            textBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // Settings: battery option and latch label area.
            this.label_Setting_Contents = Place(this, new Label(), "label_Setting_Contents", 12, 10, 420, 18);
            this.label_Option_Battery = Place(this, new Label(), "label_Option_Battery", 24, 36, 200, 18);
            this.comboBox_Option_Battery = Place(this, new ComboBox(), "comboBox_Option_Battery", 230, 33, 200, 20);
            this.comboBox_Option_Battery.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Option_Battery.GotFocus += new System.EventHandler(this.OptionBatteryCombo_GotFocus);
            this.comboBox_Option_Battery.SelectedIndexChanged += new System.EventHandler(this.OptionBatteryCombo_SelectedIndexChanged);
            this.label_Latch_LabelArea = Place(this, new Label(), "label_Latch_LabelArea", 24, 64, 200, 18);
            this.comboBox_Latch_LabelArea = Place(this, new ComboBox(), "comboBox_Latch_LabelArea", 230, 61, 200, 20);
            this.comboBox_Latch_LabelArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Latch_LabelArea.GotFocus += new System.EventHandler(this.LatchLabelAreaCombo_GotFocus);
            this.comboBox_Latch_LabelArea.SelectedIndexChanged += new System.EventHandler(this.LatchLabelAreaCombo_SelectedIndexChanged);

            // The areas: high speed column, low speed column.
            this.label_HiArea_Item = Place(this, new Label(), "label_HiArea_Item", 150, 96, 140, 18);
            this.label_LoAreaItem = Place(this, new Label(), "label_LoAreaItem", 300, 96, 140, 18);
            this.label_LabelItem = Place(this, new Label(), "label_LabelItem", 24, 120, 120, 18);
            this.radioButton_Hi = Place(this, new RadioButton(), "radioButton_Hi", 150, 118, 140, 20);
            this.radioButton_Hi.GotFocus += new System.EventHandler(this.radioButton_GotFocus);
            this.radioButton_Hi.CheckedChanged += new System.EventHandler(this.ChgControlRadioButtonHi_CheckedChanged);
            this.radioButton_Lo = Place(this, new RadioButton(), "radioButton_Lo", 300, 118, 140, 20);
            this.radioButton_Lo.GotFocus += new System.EventHandler(this.radioButton_GotFocus);
            this.radioButton_Lo.CheckedChanged += new System.EventHandler(this.ChgControlRadioButtonLo_CheckedChanged);
            this.label_HiArea_Label = Place(this, new Label(), "label_HiArea_Label", 150, 147, 58, 18);
            this.textBox_HiArea_Label = PlaceSize(new TextBox(), "textBox_HiArea_Label", 210, 144, this.textBox_Label_GotFocus, this.textBox_HiArea_Label_Leave);
            this.label_LoArea_Label = Place(this, new Label(), "label_LoArea_Label", 300, 147, 58, 18);
            this.textBox_LoArea_Label = PlaceSize(new TextBox(), "textBox_LoArea_Label", 360, 144, this.textBox_Label_GotFocus, this.textBox_LoArea_Label_Leave);
            this.label_HiArea_Latch = Place(this, new Label(), "label_HiArea_Latch", 150, 175, 58, 18);
            this.textBox_HiArea_Latch = PlaceSize(new TextBox(), "textBox_HiArea_Latch", 210, 172, this.textBox_Latch_GotFocus, this.textBox_HiArea_Latch_Leave);
            this.label_LoArea_Latch = Place(this, new Label(), "label_LoArea_Latch", 300, 175, 58, 18);
            this.textBox_LoArea_Latch = PlaceSize(new TextBox(), "textBox_LoArea_Latch", 360, 172, this.textBox_Latch_GotFocus, this.textBox_LoArea_Latch_Leave);
            this.label_DeviceItem = Place(this, new Label(), "label_DeviceItem", 24, 203, 120, 18);
            this.textBox_HiArea_Device = PlaceSize(new TextBox(), "textBox_HiArea_Device", 210, 200, this.textBox_Hi_Device_GotFocus, this.textBox_HiArea_Device_Leave);
            this.textBox_LoArea_Device = PlaceSize(new TextBox(), "textBox_LoArea_Device", 360, 200, this.textBox_Lo_Device_GotFocus, this.textBox_LoArea_Device_Leave);
            this.label_LoDeviceTotal = Place(this, new Label(), "label_LoDeviceTotal", 432, 203, 20, 18);
            this.label_LoDeviceTotal.AutoSize = true;
            this.label_DetailSettings_Heading = Place(this, new Label(), "label_DetailSettings_Heading", 24, 233, 120, 18);
            this.button_HiArea_DetailSetting = Place(this, new Button(), "button_HiArea_DetailSetting", 150, 228, 140, 24);
            this.button_HiArea_DetailSetting.GotFocus += new System.EventHandler(this.button_HiArea_GotFocus);
            this.button_HiArea_DetailSetting.Click += new System.EventHandler(this.OnButtonClicked_HiArea);
            this.button_LoArea_DetailSetting = Place(this, new Button(), "button_LoArea_DetailSetting", 300, 228, 140, 24);
            this.button_LoArea_DetailSetting.GotFocus += new System.EventHandler(this.button_LoArea_GotFocus);
            this.button_LoArea_DetailSetting.Click += new System.EventHandler(this.OnButtonClicked_LoArea);

            // Automatic adjustment with its options.
            this.label_AutoAdjust_Heading = Place(this, new Label(), "label_AutoAdjust_Heading", 12, 266, 420, 18);
            this.button_AutoAdjust = Place(this, new Button(), "button_AutoAdjust", 24, 288, 150, 24);
            this.button_AutoAdjust.GotFocus += new System.EventHandler(this.button_AutoAdjust_GotFocus);
            this.button_AutoAdjust.Click += new System.EventHandler(this.OnButtonClicked_AutoAdjust);
            this.label_AutoAdjustDescription = Place(this, new Label(), "label_AutoAdjustDescription", 180, 292, 260, 18);
            this.groupBox_AutoAdjustOption = Place(this, new GroupBox(), "groupBox_AutoAdjustOption", 24, 318, 416, 80);
            this.label_FreeArea = Place(this.groupBox_AutoAdjustOption, new Label(), "label_FreeArea", 10, 24, 190, 18);
            this.comboBox_threshold = Place(this.groupBox_AutoAdjustOption, new ComboBox(), "comboBox_threshold", 206, 20, 200, 20);
            this.comboBox_threshold.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_threshold.GotFocus += new System.EventHandler(this.FreeAreaThresholdCombo_GotFocus);
            this.label_FWversion = Place(this.groupBox_AutoAdjustOption, new Label(), "label_FWversion", 10, 52, 190, 18);
            this.comboBox_CPUFWVersion = Place(this.groupBox_AutoAdjustOption, new ComboBox(), "comboBox_CPUFWVersion", 206, 48, 200, 20);
            this.comboBox_CPUFWVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_CPUFWVersion.GotFocus += new System.EventHandler(this.CPUFWVersionCombo_GotFocus);
            this.button_UseConfirm = Place(this, new Button(), "button_UseConfirm", 24, 410, 150, 24);
            this.button_UseConfirm.GotFocus += new System.EventHandler(this.button_UseConfirm_GotFocus);
            this.button_UseConfirm.Click += new System.EventHandler(this.OnButtonClicked_UseConfirm);
            this.label_UseConfirm = Place(this, new Label(), "label_UseConfirm", 180, 414, 260, 18);
            this.button_DefaultSettings = Place(this, new Button(), "button_DefaultSettings", 24, 444, 150, 24);
            this.button_DefaultSettings.Click += new System.EventHandler(this.OnButtonClicked_DefaultSettings);

            // Used capacity of the high and low speed areas.
            this.label_usedArea = Place(this, new Label(), "label_usedArea", 500, 10, 300, 18);
            this.label_HiArea_UseTerritory_Item = Place(this, new Label(), "label_HiArea_UseTerritory_Item", 500, 34, 170, 18);
            this.HiUsedArea = Place(this, new Label(), "HiUsedArea", 670, 34, 130, 18);
            this.HiUsedArea.TextAlign = ContentAlignment.TopRight;
            this.UsedLatchCapacityBar = new Label();
            this.UsedLabelCapacityBar = new Label();
            this.UsedDeviceCapacityBar = new Label();
            this.MaxCapacityPanel = PlaceBar("MaxCapacityPanel", 500, 54, this.UsedLatchCapacityBar, this.UsedLabelCapacityBar, this.UsedDeviceCapacityBar);
            this.label_LoArea_UseTerritory_Item = Place(this, new Label(), "label_LoArea_UseTerritory_Item", 500, 84, 170, 18);
            this.LoUsedArea = Place(this, new Label(), "LoUsedArea", 670, 84, 130, 18);
            this.LoUsedArea.TextAlign = ContentAlignment.TopRight;
            this.UsedLatchLoCapacityBar = new Label();
            this.UsedLabelLoCapacityBar = new Label();
            this.UsedDeviceLoCapacityBar = new Label();
            this.MaxCapacityPanelLo = PlaceBar("MaxCapacityPanelLo", 500, 104, this.UsedLatchLoCapacityBar, this.UsedLabelLoCapacityBar, this.UsedDeviceLoCapacityBar);
            this.panel_graphLegend_Device = Place(this, new Panel(), "panel_graphLegend_Device", 500, 136, 12, 12);
            this.label_explanatoryNote_Device_Area = Place(this, new Label(), "label_explanatoryNote_Device_Area", 516, 134, 80, 18);
            this.panel_graphLegend_Label = Place(this, new Panel(), "panel_graphLegend_Label", 600, 136, 12, 12);
            this.label_explanatoryNote_Label_Area = Place(this, new Label(), "label_explanatoryNote_Label_Area", 616, 134, 80, 18);
            this.panel_graphLegend_LatchLabel = Place(this, new Panel(), "panel_graphLegend_LatchLabel", 700, 136, 12, 12);
            this.label_explanatoryNote_LatchLabel_Area = Place(this, new Label(), "label_explanatoryNote_LatchLabel_Area", 716, 134, 90, 18);

            // Latch areas: standard and battery backed.
            this.label_StandardLatchAreaName = Place(this, new Label(), "label_StandardLatchAreaName", 500, 164, 140, 18);
            this.label_StandardLatchUsedArea = Place(this, new Label(), "label_StandardLatchUsedArea", 640, 164, 90, 18);
            this.label_StandardLatchUsedArea.TextAlign = ContentAlignment.TopRight;
            this.StandardLatchTotalArea = Place(this, new Label(), "StandardLatchTotalArea", 730, 164, 80, 18);
            this.UsedLatchLabelStandardCapacityBar = new Label();
            this.UsedLatchDeviceHiCapacityBar = new Label();
            this.MaxCapacityStandardLatchPanel = PlaceBar("MaxCapacityStandardLatchPanel", 500, 184, this.UsedLatchLabelStandardCapacityBar, this.UsedLatchDeviceHiCapacityBar);
            this.label_BatteryLatchAreaName = Place(this, new Label(), "label_BatteryLatchAreaName", 500, 214, 140, 18);
            this.label_BatteryLatchUsedArea = Place(this, new Label(), "label_BatteryLatchUsedArea", 640, 214, 90, 18);
            this.label_BatteryLatchUsedArea.TextAlign = ContentAlignment.TopRight;
            this.BatteryLatchTotalArea = Place(this, new Label(), "BatteryLatchTotalArea", 730, 214, 80, 18);
            this.UsedLatchLabelBatteryCapacityBar = new Label();
            this.UsedLatchDeviceLoCapacityBar = new Label();
            this.MaxCapacityBatteryLatchPanel = PlaceBar("MaxCapacityBatteryLatchPanel", 500, 234, this.UsedLatchLabelBatteryCapacityBar, this.UsedLatchDeviceLoCapacityBar);
            this.panel_graphLegend_HiLatch_LatchArea = Place(this, new Panel(), "panel_graphLegend_HiLatch_LatchArea", 500, 266, 12, 12);
            this.label_explanatoryNote_HiLatch_LatchArea = Place(this, new Label(), "label_explanatoryNote_HiLatch_LatchArea", 516, 264, 80, 18);
            this.panel_graphLegend_LoLatch_LatchArea = Place(this, new Panel(), "panel_graphLegend_LoLatch_LatchArea", 600, 266, 12, 12);
            this.label_explanatoryNote_LoLatch_LatchArea = Place(this, new Label(), "label_explanatoryNote_LoLatch_LatchArea", 616, 264, 80, 18);
            this.panel_graphLegend_LatchLabel_LatchArea = Place(this, new Panel(), "panel_graphLegend_LatchLabel_LatchArea", 700, 266, 12, 12);
            this.label_explanatoryNote_LatchLabel_LatchArea = Place(this, new Label(), "label_explanatoryNote_LatchLabel_LatchArea", 716, 264, 90, 18);

            // Explanation of the item in focus.
            this.label_explain = Place(this, new Label(), "label_explain", 500, 296, 300, 18);
            this.textBox_Explanation = Place(this, new TextBox(), "textBox_Explanation", 500, 316, 300, 140);
            this.textBox_Explanation.Multiline = true;
            this.textBox_Explanation.ReadOnly = true;
            this.textBox_Explanation.ScrollBars = ScrollBars.Vertical;

            this.button_OK = Place(this, new Button(), "button_OK", 630, 470, 80, 24);
            this.button_OK.Click += new System.EventHandler(this.OnOKButtonClicked);
            this.button_Cancel = Place(this, new Button(), "button_Cancel", 720, 470, 80, 24);
            this.button_Cancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(820, 506);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DeviceLabelMemoryAreaSimpleSettingDialogFXV";
            this.FormClosed += new FormClosedEventHandler(this.OnDeviceLabelMemoryAreaDialog_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
