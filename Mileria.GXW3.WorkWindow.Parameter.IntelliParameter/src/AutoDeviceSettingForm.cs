/*
 * Dialog that takes a top device name and runs automatic device assignment from it through the
 * command handler. The constructor sets localized texts and the font. Load asks the handler for
 * the occupied word points and device type, fills in a default name and previews the resulting
 * device range. Each edit of the name re-checks it and refreshes the preview. OK re-checks the
 * trimmed, upper-cased name and passes the checked device to the handler along with the undo/redo
 * objects stored by SetUndoRedoController, so that call must come before the user presses OK.
 */
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class AutoDeviceSettingForm : Form
    {
        const uint BitSizeOfWordDevice = 16;

        /// <summary>
        /// Range label text shown whenever the start device cannot be checked or is empty.
        /// </summary>
        public static String SzDeviceRangeDelimiter = "-";
        /// <summary>
        /// Compared with the trimmed input in buttonOK_Click; a match shows the no-input error.
        /// </summary>
        public static String SzDeviceUnInput = "";

        /// <summary>
        /// Filled in Load and reused by every range preview, so the preview always spans the same
        /// number of word points.
        /// </summary>
        uint m_dwUsedWordPoints = 0;

        private CommandHandlerForAutoRef m_CommandHandler;
        private StringTable m_ResourceManager;
        private UndoRedoController m_UndoInfoCtrl;
        private OperationData m_redoData;
        
        public AutoDeviceSettingForm(CommandHandlerForAutoRef commandHandler)
        {
            InitializeComponent();
            InitialString();
            m_CommandHandler = commandHandler;
            m_ResourceManager = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontInControl(this, m_ResourceManager.GetFontName());
        }

        private void InitialString()
        {
            this.buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_CANCELBUTTON);
            this.buttonOK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_OKBUTTON);
            this.labelDeviceRangeTitle.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_LAYOUTDEVRANGE);
            this.labelStartDeviceName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_TOPDEVNAME);
            this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_AUTOASSIGN);
        }

        private void AutoDeviceSettingForm_Load(object sender, EventArgs e)
        {
            // 占有数取得 
            String szDeviceType = "";
            // Both values come back as out parameters; the device type is only used to pick the
            // default start name below.
            m_CommandHandler.GetOccupiedDevicePoints(out m_dwUsedWordPoints, out szDeviceType);
            
            // The count is unsigned, so this is true only when it is exactly zero.
            if (0 >= m_dwUsedWordPoints)
            {
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_NOUSEDDEVICE);
                Close();
            }

            // デバイスレンジ初期表示
            textBoxStartDeviceName.Text = m_CommandHandler.GetDefaultDevNameOnAutoDeviceSetting(szDeviceType);
            if (String.IsNullOrEmpty(textBoxStartDeviceName.Text))
            {
                // No default name means no range can be computed, so only the delimiter is shown.
                labelDeviceRangeValue.Text = SzDeviceRangeDelimiter;
            }
            else
            {
                labelDeviceRangeValue.Text = m_CommandHandler.ExecGetDeviceRangeValue(textBoxStartDeviceName.Text, m_dwUsedWordPoints);
            }

            // AcceptButton is set here rather than in the designer, and buttonOK has DialogResult
            // None, so Enter and clicks both run buttonOK_Click and the dialog closes only through
            // its own Close call.
            this.ActiveControl = textBoxStartDeviceName;
            this.AcceptButton = buttonOK;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // （１）バリエーション元デバイス名チェック
            String szTopDeviceName = textBoxStartDeviceName.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Trim();

            // Receives the device name that ExecDeviceCheck reports as usable; this, not the typed
            // text, goes to the assignment.
            String szUsedDevice = "";
            if (SzDeviceUnInput == szTopDeviceName)
            {
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_NOINPUTDATA);
                return;
            }
            // ビットの場合、ワード先頭デバイス番号でチェックする。
            IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef intErrorResult =
                m_CommandHandler.ExecDeviceCheck(szTopDeviceName, ref szUsedDevice);
            // The bit-format error gets its own message; every other non-NoError code falls
            // through to the generic parameter error.
            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.IllegalBitDeviceFormat == intErrorResult)
            {
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_BIT_DEVTYPEERROR);
                return;
            }
            else if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError != intErrorResult)
            {
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_PARAMERROR);
                return;
            }

            // Set by ExecAutoDeviceSetting when too many target devices are involved; the
            // assignment still counts as done.
            bool bIsTargetDevicesOverLimit = false; // 自動割付対象デバイス数上限オーバー判定フラグ
            // 自動割付処理を実行し、一時パラメータの任意情報を書き換える               
            m_CommandHandler.ExecAutoDeviceSetting(m_UndoInfoCtrl, m_redoData, szUsedDevice, ref bIsTargetDevicesOverLimit);

            // 自動割付対象デバイス上限が上限数以上だった場合
            if (bIsTargetDevicesOverLimit)
            {
                // This is only a warning: the dialog still closes with OK below.
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_OVERLIMITDEVICES);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void textBoxStartDeviceName_TextChanged(object sender, EventArgs e)
        {
            // Unlike OK, the text is not trimmed here, so surrounding spaces are passed to the
            // check as typed.
            string str = textBoxStartDeviceName.Text.ToUpper(GXW3CultureInfo.CurrentCulture);
            string szUsedDevice = ""; 
            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError != m_CommandHandler.ExecDeviceCheck(str, ref szUsedDevice))
            {
                labelDeviceRangeValue.Text = SzDeviceRangeDelimiter;
                return;
            }

            // The preview starts from the device the check returned, not the raw text.
            str = szUsedDevice.ToUpper(GXW3CultureInfo.CurrentCulture);
            labelDeviceRangeValue.Text = 
                m_CommandHandler.ExecGetDeviceRangeValue(str, m_dwUsedWordPoints);
        }

        private void ShowErrorMessage(GXW3StringID stringId)
        {
            // The message box title is the common application name; the body comes from the given
            // string ID.
            string title = m_ResourceManager.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(m_ResourceManager.GetString(stringId), title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // UndoRedo用コントローラクラスのインスタンスを保持
        public void SetUndoRedoController(UndoRedoController UndoInfoCtrl, OperationData redoData)
        {
            // Stored only; both are passed on unchanged to ExecAutoDeviceSetting when OK succeeds.
            m_UndoInfoCtrl = UndoInfoCtrl;
            m_redoData = redoData;
        }
    }
}
