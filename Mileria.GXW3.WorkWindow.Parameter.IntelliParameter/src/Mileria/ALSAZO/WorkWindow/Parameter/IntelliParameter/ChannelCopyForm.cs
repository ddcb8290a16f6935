/*
 * Dialog for copying module parameters from one channel to others: the user picks a source channel
 * in the combo box and ticks destination channels in checkboxes generated at load time. The caller
 * must call SetParameter before showing the form, because Load sizes the checkbox grid, the combo
 * list and the remembered-state table from the values it stores. Selecting a source channel
 * disables that channel's checkbox and restores the one disabled before. The OK click validates
 * the choices and sets m_canCloseByOk, and FormClosing cancels any OK close that was not approved.
 * After an approved close, GetParameter returns the source index, the chosen destination indexes
 * and the two parameter-kind flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.ALSAZO.Resource;
using Mileria.ALSAZO.Resource.Common;
using Mileria.ALSAZO.Resource.StringTable.Managed;
using Mileria.ALSAZO.WorkWindow.Parameter.Common;

namespace Mileria.ALSAZO.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// Dialog type.
    /// </summary>
    public enum Parameter_Type
    {
        /// <summary>
        /// Parameter.
        /// </summary>
        PARAMETER = 0,
        /// <summary>
        /// Extended parameter.
        /// </summary>
        EXTENED   = 1,
    }

    /// <summary>
    /// Parameter copy form.
    /// </summary>
    public partial class ChannelCopyForm : Form
    {
        #region Declaration
        /// <summary>
        /// Equals the number of entries in m_AcceleratorText; only checkboxes below this index get
        /// a keyboard accelerator.
        /// </summary>
        private readonly int m_maxChannelCount = 16;
        private StringTable m_resourceManager;
        private int m_channelCount;
        /// <summary>
        /// Holds one checkbox per channel; list index i is zero-based channel i, labelled CH(i+1).
        /// </summary>
        private List<CheckBox> m_channelCheckBoxList = new List<CheckBox>();
        /// <summary>
        /// Filled by buttonOk_Click with the zero-based indexes of the checked destination boxes,
        /// and handed out by GetParameter.
        /// </summary>
        private List<int> m_channelList = new List<int>();
        /// <summary>
        /// Remembers each destination box's checked state, so the box disabled as the current
        /// source can get its state back when another source is chosen.
        /// </summary>
        private bool[] m_checkStateTbl;
        private string m_dialogTitle;
        /// <summary>
        /// Set only when buttonOk_Click passes every check and the user confirms; FormClosing reads
        /// it.
        /// </summary>
        private bool m_canCloseByOk = false;
        /// <summary>
        /// A value of -1 means no channel has been disabled as the source yet.
        /// </summary>
        private int m_prevSelectedChannel;
        /// <summary>
        /// Horizontal and vertical spacing of the destination checkbox grid; the Y value is also
        /// the height added per extra row in ResizeAndRelocationDialogItem.
        /// </summary>
        private readonly int m_TargertCheckBoxX = 81;
        private readonly int m_TargertCheckBoxY = 32;
        private Parameter_Type m_OwnParameterType;
        private List<String> m_AcceleratorText = new List<String>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F", "G" };
        #endregion

        #region Method
        /// <summary>
        /// Constructor.
        /// </summary>
        public ChannelCopyForm()
        {
            // Must run first, because InitialString and the font adjustment work on the controls
            // it creates.
            InitializeComponent();
            InitialString();
            m_resourceManager = StringTable.CreateStringTable(this);
            m_channelCheckBoxList.Clear();
            // Depends on m_resourceManager being created on the line above.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this,m_resourceManager.GetFontName());
        }

        /// <summary>
        /// Initial string.
        /// </summary>
        private void InitialString()
        {
            // Replaces the designer's fixed texts with strings from the shared string resource.
            this.buttonOk.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COMMON_OK);
            this.groupSrc.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_NAME_SOURCEPARAMBOARD);
            this.checkExtendParameter.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_NAME_MODULEXPARAM);
            this.checkParameter.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_NAME_MODULEPARAM);
            this.label2.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_NAME_COPYTARGERT);
            this.label1.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_NAME_COPYTARGETCH);
            this.groupDest.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_NAME_COPYDESTINATION);
            this.buttonCancel.Text = StringResource.Instance.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COMMON_CANCEL);

        }

        #region Event
        /// <summary>
        /// Form load.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void ChannelCopyForm_Load(object sender, EventArgs e)
        {
            m_channelCheckBoxList.Clear();
            // Order matters: the checkboxes must exist before InitCheckBoxStatus indexes them, and
            // the combo must hold items before InitCheckBoxStatus sets its SelectedIndex.
            CreateChannelCheckBox();
            InitDialogText();
            InitCheckBoxStatus();

            // Only the parameter kind passed to SetParameter starts checked and enabled; the other
            // is unchecked and disabled. If the user unchecks the enabled one, the OK click
            // reports an error.
            if (m_OwnParameterType == Parameter_Type.PARAMETER)
            {
                this.checkParameter.Checked = true;
                this.checkParameter.Enabled = true;

                this.checkExtendParameter.Checked = false;
                this.checkExtendParameter.Enabled = false;
            }
            else
            {
                this.checkParameter.Checked = false;
                this.checkParameter.Enabled = false;

                this.checkExtendParameter.Checked = true;
                this.checkExtendParameter.Enabled = true;
            }
            this.ActiveControl= comboChannelList;
        }

        /// <summary>
        /// Initial dialog text.
        /// </summary>
        private void InitDialogText()
        {
            this.Text = m_resourceManager.GetString((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_TITLE);
            // The title is the localized copy title, a space, then the caller's dialog title.
            this.Text = this.Text + " " + m_dialogTitle;                

            comboChannelList.Items.Clear();
            // Items are "CH1" through "CHn", so a combo index equals the matching checkbox index.
            for (int i = 1; i <= m_channelCount; i++)
            {
                comboChannelList.Items.Add("CH" + i.ToString());
            }
        }

        /// <summary>
        /// Initial check box status.
        /// </summary>
        private void InitCheckBoxStatus()
        {
            // Every destination box starts checked and enabled, with its remembered state set to
            // true.
            for (int i = 0; i < m_channelCount; i++)
            {
                var item = m_channelCheckBoxList[i];
                if (i < m_channelCount)
                {
                    m_checkStateTbl[i] = true;
                    item.Checked = true;
                    item.Enabled = true;
                }
                else
                {
                    m_checkStateTbl[i] = false;
                    item.Checked = false;
                    item.Enabled = false;
                }
            }
            // Reset to -1 so the following UpdateCheckBoxStatus call is not skipped and treats no
            // box as the previous source.
            m_prevSelectedChannel = -1;
            // The combo was just cleared, so this changes the index and raises
            // SelectedIndexChanged, which disables CH1's box. This needs a channel count of at
            // least 1.
            this.comboChannelList.SelectedIndex = 0;
        }

        /// <summary>
        /// Update check box status.
        /// </summary>
        /// <param name="selectedChannelNo">Selected channel number.</param>
        private void UpdateCheckBoxStatus(int selectedChannelNo)
        {
            // Re-selecting the same channel leaves every box as it is.
            if (m_prevSelectedChannel == selectedChannelNo)
            {
                return;
            }

            // Example: all boxes start checked and CH1 (index 0) is the source. The user unchecks
            // index 2, then picks it as the source. Index 0 is re-enabled and restored to true,
            // and index 2 saves false and is disabled and unchecked. Picking index 0 again later
            // gives index 2 back its false state.
            for (int i = 0; i < m_channelCount; i++)
            {
                CheckBox cb = m_channelCheckBoxList[i];
                if (i == m_prevSelectedChannel)
                {
                    cb.Enabled = true;
                    // The previous source's table entry was saved before it was disabled, so it
                    // holds the user's last choice.
                    cb.Checked = m_checkStateTbl[i];
                }
                else if (i == selectedChannelNo)
                {
                    m_checkStateTbl[i] = cb.Checked;
                    cb.Enabled = false;
                    cb.Checked = false;
                }
                else
                {
                    m_checkStateTbl[i] = cb.Checked;
                    cb.Enabled = true;
                }
            }
            m_prevSelectedChannel = selectedChannelNo;
        }

        /// <summary>
        /// Show error message.
        /// </summary>
        /// <param name="stringId">String id.</param>
        private void ShowErrorMessage(GXW3StringID stringId)
        {
            // Both message helpers use the application name as the caption.
            string appName = m_resourceManager.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(m_resourceManager.GetString(stringId), appName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Show confirm message.
        /// </summary>
        /// <param name="stringId">String id.</param>
        /// <returns>Show confirm dialog result.</returns>
        private DialogResult ShowConfirmMessage(GXW3StringID stringId)
        {
            string appName = m_resourceManager.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            // Yes is the default button.
            return MessageBox.Show(m_resourceManager.GetString(stringId), appName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Button Ok click.
        /// </summary>
        /// <param name="sender">"OK" button.</param>
        /// <param name="e">Event.</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Cleared first so an approval from an earlier click cannot let a later, failing click
            // close the form.
            this.m_canCloseByOk = false;
            // At least one parameter kind must be ticked.
            if (!checkParameter.Checked && !(checkExtendParameter.Checked))
            {
                ShowErrorMessage((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_MESSAGE_SELECTCOPYPARAMERROR);
                return;
            }

            // Rebuilt on every click. The current source box is always unchecked, so the source
            // never appears as a destination.
            m_channelList.Clear();
            for (int i = 0; i < m_channelCount; i++)
            {
                if (m_channelCheckBoxList[i].Checked)
                {
                    m_channelList.Add(i);
                }
            }
            if (m_channelList.Count == 0)
            {
                ShowErrorMessage((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_MESSAGE_SELECTCOPYCHANNELERROR);
                return;
            }

            // check "No"
            DialogResult ret = ShowConfirmMessage((GXW3StringID)GXW3StringID_Parameter.IDS_PARAMETER_COPY_MESSAGE_COPYCONFIRM);
            if (DialogResult.No == ret)
            {
                // Returning with the flag false makes FormClosing cancel the OK close, so the
                // dialog stays open.
                return;
            }
            m_canCloseByOk = true;
        }

        /// <summary>
        /// Combo channel list index changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void comboChannelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the zero-based index, which matches the checkbox list index.
            UpdateCheckBoxStatus(comboChannelList.SelectedIndex);
        }
        #endregion

        #region Interface
        /// <summary>
        /// Set parameter.
        /// </summary>
        /// <param name="channelCount">Channel count.</param>
        /// <param name="dialogTitle">Dialog title.</param>
        /// <param name="type">Parameter_Type Type.</param>
        public void SetParameter(int channelCount, string dialogTitle, Parameter_Type type)
        {
            m_channelCount = channelCount;
            m_dialogTitle = dialogTitle;
            // Allocates a new remembered-state table sized to the channel count, replacing any
            // earlier one.
            m_checkStateTbl = new bool[channelCount];
            m_OwnParameterType = type;
        }

        /// <summary>
        /// Get parameter.
        /// </summary>
        /// <param name="sourceChannel">Source channel.</param>
        /// <param name="channelList">Channel list.</param>
        /// <param name="checkList">Check list.</param>
        public void GetParameter(ref int sourceChannel, ref List<int> channelList, ref List<bool> checkList)
        {
            // The source is the zero-based combo index.
            sourceChannel = comboChannelList.SelectedIndex;
            // Hands over the same list object that buttonOk_Click filled, not a copy.
            channelList = m_channelList;
            checkList = new List<bool>();
            // checkList[0] is the module parameter flag and checkList[1] is the extended parameter
            // flag.
            checkList.Add(checkParameter.Checked);
            checkList.Add(checkExtendParameter.Checked);
        }
        #endregion

        /// <summary>
        /// Form closing.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void ChannelCopyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // buttonOk's DialogResult is OK, so clicking it starts a close. Unless buttonOk_Click
            // approved it, the close is cancelled. Cancel and other closes are not blocked.
            if (DialogResult.OK == DialogResult && !m_canCloseByOk)
            {
                e.Cancel = true;
            }

            // The generated checkboxes are disposed only when the close goes ahead. m_channelList
            // was already built, so GetParameter still works afterwards.
            if (!e.Cancel)
            {
                for (int i = m_channelCount - 1; i >= 0; i--)
                {
                    m_channelCheckBoxList[i].Dispose();
                }
            }
        }

        /// <summary>
        /// Create channel check box.
        /// </summary>
        private void CreateChannelCheckBox()
        {
            // Layout is suspended while the boxes are added and the dialog is resized.
            this.SuspendLayout();
            // Create
            for (int i = 0; i < m_channelCount; i++)
            {
                CheckBox cb = new CheckBox();
                cb.Name = "CheckBox" + (i + 1).ToString();
                cb.Size = new System.Drawing.Size(60, 16);
                cb.AutoSize = true;
                cb.TabIndex = i;
                // Example: i = 9 gives "CH10(&A)". Boxes from index 16 on get plain text with no
                // accelerator.
                if (m_maxChannelCount > i)
                {
                    cb.Text = "CH" + (i + 1).ToString() + "(&" +
                        m_AcceleratorText[i] +
                         ")";
                }
                else
                { 
                    cb.Text = "CH" + (i + 1).ToString();
                }
 
                int startX = 25;
                int startY = 30;
                // Boxes are laid out in four columns. Example: i = 5 gives x = 25 + 1*81 = 106 and
                // y = 30 + 1*32 = 62.
                startX = startX + (i % 4) * m_TargertCheckBoxX;
                startY = startY + (i / 4) * m_TargertCheckBoxY;
                cb.Location = new System.Drawing.Point(startX, startY);
                cb.UseVisualStyleBackColor = true;
                
                m_channelCheckBoxList.Add(cb);

                this.groupDest.Controls.Add(cb);
            }

            ResizeAndRelocationDialogItem();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Resize and relocation dialog item.
        /// </summary>
        private void ResizeAndRelocationDialogItem()
        {
            // Resets everything to the one-row base size first, so the extension below is applied
            // from a fixed starting point.
            this.Height = 317;              // This dialog size
            this.groupDest.Height = 65;     // Copy destination groop height
            this.buttonOk.Top = 241;      // OK button location
            this.buttonCancel.Top = 241;      // Cancel button location

            // minRow is the channel count divided by 4, rounded up.
            int rows = m_channelCount / 4;
            int left = m_channelCount % 4;
            int minRow;
            if (left == 0)
            {
                minRow = rows;
            }
            else
            {
                minRow = rows + 1;

            }

            // Example: 10 channels give rows 2 and left 2, so minRow is 3, then 2 after this line.
            // The extent is 64, so the height grows from 317 to 381. With 4 channels the extent is
            // 0.
            minRow--;   // Except first row
            int extentSize = m_TargertCheckBoxY * minRow;

            this.Height += extentSize;                  // Extend this Height
            this.groupDest.Height += extentSize;        // Extend copy destination groop height
            this.buttonOk.Top += extentSize;            // Extend OK button location
            this.buttonCancel.Top += extentSize;             // Extend Cancel button location
        }
        #endregion
    }
}
