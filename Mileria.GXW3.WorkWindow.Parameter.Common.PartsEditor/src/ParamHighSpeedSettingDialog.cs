/*
 * Shows a caller-supplied ParamHighSpeedIODialogEditorControl as a window that fills the form,
 * with a title chosen from an item ID. The constructor runs the designer setup, sets the title,
 * then docks the control. On Load it asks the control to show sub-dialogs 0 and 1. On every
 * activation it pushes its own window to the foreground through user32.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Use high-speed counter diallog
    /// </summary>
    public partial class ParamHighSpeedSettingDialog : Form
    {
        //Beginning ItemID
        private const UInt32 ItemIDGenInterPulseCatch = 11001;
        /// <summary>
        /// DialogTitleSet compares the constructor's item ID against these values, so they must
        /// stay distinct, because a switch cannot hold two equal constant case labels.
        /// </summary>
        private const UInt32 ItemIDCPUPIDSetting = 13101;
        private const UInt32 ItemIDHighSpeedCounter = 12001;
        private const UInt32 ItemIDIPulseWidthMeas = 13001;
        private const UInt32 ItemIDPositioning = 21001;
        private const UInt32 ItemIDOPulseWidthMeas = 22001;
        /// <summary>
        /// Kept so the Load handler can reach the control after the constructor has handed it to
        /// the form.
        /// </summary>
        private ParamHighSpeedIODialogEditorControl m_highSpeedEditControl;

        /// <summary>
        /// Native call that takes a window handle; its bool result is ignored by the caller below.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Initialize using high-speed counter dialog
        /// </summary>
        /// <param name="highSpeedEditControl"></param>
        /// <param name="m_iItemID"></param>
        public ParamHighSpeedSettingDialog(ParamHighSpeedIODialogEditorControl highSpeedEditControl, UInt32 m_iItemID)
        {
            InitializeComponent();
            this.DialogTitleSet(m_iItemID);
            // The control is added and docked to fill the form, so it resizes with the window,
            // which the designer keeps from shrinking below its initial size.
            this.Controls.Add(highSpeedEditControl);
            highSpeedEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            highSpeedEditControl.Visible = true;
            this.m_highSpeedEditControl = highSpeedEditControl;
        }

        private void ParamHighSpeedSettingDialog_Load(object sender, EventArgs e)
        {
            // Runs once, when the form first loads, after the constructor has placed the control,
            // so both sub-dialogs open on an already hosted control.
            this.m_highSpeedEditControl.ShowSubDialog(0);
            this.m_highSpeedEditControl.ShowSubDialog(1);
        }

        /// <summary>
        /// Set dialog title text
        /// </summary>
        /// <param name="m_iItemID"></param>
        private void DialogTitleSet(UInt32 m_iItemID)
        {
            // For example, ID 12001 picks the high-speed counter title, while an unlisted ID such
            // as 0 falls to default and leaves Text unchanged.
            switch (m_iItemID)
            {
                case (ItemIDGenInterPulseCatch)://Initial value input interrupt pulse catch
                    this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRINGID_PARAM_HIGHSPEEDIODIALOG_TITLENAME_GEN_INITIALINPUT);
                    break;
                case (ItemIDHighSpeedCounter)://Use high-speed counter
                    this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRINGID_PARAM_HIGHSPEEDIODIALOG_TITLENAME_HIGHSPEEDCOUNTER);
                    break;
                case (ItemIDIPulseWidthMeas)://Use fine-width pulse measurement
                    this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRINGID_PARAM_HIGHSPEEDIODIALOG_TITLENAME_INPULSEWIDTHMEAS);
                    break;
                case (ItemIDPositioning)://Use positioning
                    this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRINGID_PARAM_HIGHSPEEDIODIALOG_TITLENAME_POSITIONING);
                    break;
                case (ItemIDOPulseWidthMeas)://Use pulse output
                    this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRINGID_PARAM_HIGHSPEEDIODIALOG_TITLENAME_OPULSEOUTPUT);
                    break;
                case (ItemIDCPUPIDSetting)://CPU PID dialog
                    this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.STRINGID_PARAM_CPULISTWIDGET_CPUPID);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bring form to the foreground
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamHighSpeedSettingDialog_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the form becomes active, so this call repeats on every
            // activation.
            SetForegroundWindow(this.Handle);
        }
    }
}
