/*
 * Asks the user which CPU of a redundant pair to target and records the answer in TargetCpu.
 * Initialize must return true before the dialog is shown; each button handler sets TargetCpu,
 * except Cancel, and then closes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class VerifyTargetDlg : Form
    {
        public VerifyTargetDlg()
        {
            InitializeComponent();
        }

        public bool Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            cReadWriteCtrl.ChangeFontInControl(this);

            // Reset so that closing by Cancel or by the window leaves Unknown, not a choice from
            // an earlier use.
            this.TargetCpu = eMaster.Unknown;

            // Set sys type mark.
            try
            {
                Bitmap cMark = new Bitmap(pictureBox_Mark.Width, pictureBox_Mark.Height);
                Bitmap cExclamation = SystemIcons.Exclamation.ToBitmap();
                Graphics gSysType = Graphics.FromImage(cMark);
                gSysType.DrawImage(cExclamation, 0, 0);
                gSysType.Dispose();
                pictureBox_Mark.Image = cMark;
            }
            catch
            {
                // Any failure while drawing the exclamation mark aborts setup with false.
                return false;
            }

            // set text 
            this.Text           = cReadWriteCtrl.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            button_Cancel.Text  = cReadWriteCtrl.GetString((GXW3StringID.IDS_ONLINE_CONFIRM_CANCEL));


            ServiceProvider cServiceProvider = new ServiceProvider();
            IRedundantController cRedundantCtrl = null;
            // Button captions and the prompt come from the redundant controller service; without
            // it, Initialize returns false and the captions keep their designer text.
            cServiceProvider.ProvideService<IRedundantController>(out cRedundantCtrl);

            if (null != cRedundantCtrl)
            {
                button_Control.Text = cRedundantCtrl.GetConnectionButtonName();
                button_Standby.Text = cRedundantCtrl.GetStandbyButtonName();
                label_Msg.Text = cRedundantCtrl.GetSelectLabelText();
            }
            else
            {
                return false;
            }

            return true;
        }


        private void button_Control_Click(object sender, EventArgs e)
        {
            this.TargetCpu = eMaster.Master;
            Close();
        }

        private void button_Standby_Click(object sender, EventArgs e)
        {
            // The standby button's DialogResult is Cancel, the same as the cancel button, so
            // callers must read TargetCpu, not the dialog result, to tell them apart.
            this.TargetCpu = eMaster.SubMaster;
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        public eMaster TargetCpu  { get; set; }

    }
}
