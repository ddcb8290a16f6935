using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Windows.Input;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// バージョン情報ダイアログ
    /// </summary>
    public partial class MILALIAVersionDlg : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MILALIAVersionDlg()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterParent;

        }

        /// <summary>
        /// ロードハンドラ
        /// </summary>
        /// <param name="sender">イベント通知元のオブジェクト</param>
        /// <param name="e">イベント引き数</param>
        private void OnLoad(object sender, EventArgs e)
        {
            try
            {
                this.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.VERSION_INFO_TITLE;
                this.m_szSettingToolName.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.APPLICATION_NAME;
                this.m_szCaution.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.VERSION_INFO_INFO;

                String szCopyLight;
                if (SOLNORIAReturnCode.SUCCESS != MILALIADataMachineSetting.GetCopyright(out szCopyLight))
                {
                    szCopyLight = "2022";
                }
                this.m_szCopyLight.Text = String.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.VERSION_INFO_COPYRIGHT, szCopyLight);

                UInt32 uiMajorVersion = 0;
                // Same fallback pattern: the major version defaults to 1 and the minor version to
                // "000A", passed to the version template as arguments 0 and 1.
                if (SOLNORIAReturnCode.SUCCESS != MILALIADataMachineSetting.GetMajorVersion(out uiMajorVersion))
                {
                    uiMajorVersion = 1;
                }
                String szMinorVersion;
                if (SOLNORIAReturnCode.SUCCESS != MILALIADataMachineSetting.GetMinorVersion(out szMinorVersion))
                {
                    szMinorVersion = "000A";
                }
                this.m_szVersion.Text = String.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.VERSION_INFO_VERSION, uiMajorVersion, szMinorVersion);

                // The Escape check runs on each idle tick, so Escape closes the dialog whichever
                // control has focus.
                Application.Idle += new EventHandler(OnVersionDlgIdel);
            }
            catch
            {
                // Any exception while loading marks the result as Abort before closing, which
                // OnClosing checks to show the error message.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }


        }

        /// <summary>
        /// Okボタンクリックハンドラ
        /// </summary>
        /// <param name="sender">イベント通知元のオブジェクト</param>
        /// <param name="e">イベント引き数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// アイドルハンドラ
        /// </summary>
        /// <param name="sender">イベント通知元のオブジェクト</param>
        /// <param name="e">イベント引き数</param>
        private void OnVersionDlgIdel(object sender, EventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Escape))
            {
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// クローズハンドラ
        /// </summary>
        /// <param name="sender">イベント通知元のオブジェクト</param>
        /// <param name="e">イベント引き数</param>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Abort == this.DialogResult)
            {
                SOLNORIAMessageViewer.Show((SOLNORIACoreCtrl)null, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }

            // Removal with a new delegate instance works because delegates compare by target and
            // method; without it, the static Idle event would keep calling into the closed dialog.
            Application.Idle -= new EventHandler(OnVersionDlgIdel);
        }
    }
}
