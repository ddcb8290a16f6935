using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Window hosting the Modbus device editor (written from ParamModbusDeviceDialogEditorControl,
    /// which creates it once, shows it modally, sets DialogResult OK after a successful apply and hides it).
    /// </summary>
    public class ParamModbusDeviceSettingDialog : Form
    {
        public ParamModbusDeviceSettingDialog(ParamModbusDeviceDialogEditorControl modbusEditControl)
        {
            Text = modbusEditControl.Text;
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = modbusEditControl.Size;
            Controls.Add(modbusEditControl);
            modbusEditControl.Dock = DockStyle.Fill;
            modbusEditControl.Visible = true;
        }
    }
}
