using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    using System;
    using System.Windows.Forms;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

    /// <summary>
    /// For CPU Selections
    /// </summary>
    public partial class CpuSelectDialog : Form
    {
        /// <summary>
        /// CS_NOCLOSE: disables the close command of the window
        /// </summary>
        const int CS_NOCLOSE = 512;

        #region Properties

        /// <summary>
        /// Gets control creation parameters
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Disables the window's close command, leaving OK as the way to close.
                createParams.ClassStyle |= CS_NOCLOSE;
                return createParams;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public CpuSelectDialog()
        {
            ////
            // Required methods of designer support.
            // Do not reflect the contents of this method by the code editor.
            ////
            InitializeComponent();
            // Set the string resource in a caption and the controls
            this.Text = StringResource.Instance.GetString(GXW3StringID.SID_HISTORY_Header);
            this.guidance.Text = StringResource.Instance.GetString(GXW3StringID.SID_SZ_OnlineParameterGetCpuNumberInformation);
            this.guidance2.Text = StringResource.Instance.GetString(GXW3StringID.SID_SZ_OnlineParameterGetCpuNumberDetailGuide);
            this.label1.Text = StringResource.Instance.GetString(GXW3StringID.SID_SZ_OnlineParameterGetCpuNumberTitle);
            this.okButton.Text = StringResource.Instance.GetString(GXW3StringID.SID_SZ_OnlineParameterGetCpuNumberOk);
            StringResource.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        /// click method of [OK] button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets the combo box
        /// </summary>
        /// <param name="cpuCount">The number of cpu</param>
        /// <param name="slotData">Slot data</param>
        public void SetCpuInfo( uint cpuCount, IOAssignmentSlotData slotData)
        {
            // Clearing first keeps repeated calls from appending duplicate entries.
            cpuCombo.Items.Clear();
            string combo = StringResource.Instance.GetString(GXW3StringID.SID_IO_CPNO_MES_040);
            ST_PARAM_SLOTINFO outData = new ST_PARAM_SLOTINFO();
            int index = 0;
            // Ends once cpuCount non-empty slots have been listed, not after a fixed number of
            // slots; slot advances on every pass, including skipped ones.
            for (int slot = 0; index < cpuCount; slot++)
            {
                slotData.GetParameterData(
                    (int)ST_PARAM_SLOTINFO.SlotInfoParameterType.BASICINFO, slot, ref outData);

                // Empty or blank slots use no CPU number, so index counts only listed modules.
                if (IOAssignmentChecker.IsEmptyOrBlankSlot(outData))
                {
                    continue;
                }
                string model_number = StringResource.Instance.GetString(GXW3StringID.SID_HISTORY_Model);
                // Keeps only the text before the model marker; a marker found at position 6 keeps
                // the first 6 characters, and a name without it stays whole.
                int model_idx = outData.szUnitName.IndexOf(model_number);
                if (model_idx >= 0)
                {
                    outData.szUnitName = outData.szUnitName.Substring(0, model_idx);
                }
                // Numbers start at 1 and follow list order, which GetSelectCpuNum relies on.
                cpuCombo.Items.Add(string.Format(combo, index + 1) + "(" + outData.szUnitName + ")");
                index++;
            }
            // With cpuCount 0 nothing is added and the selection stays at -1.
            if (cpuCombo.Items.Count > 0)
            {
                cpuCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets the selected cpu number
        /// </summary>
        /// <returns>The number of cpu</returns>
        public uint GetSelectCpuNum()
        {
            // Index 0 gives CPU 1; with no selection (-1) this returns 0.
            return (uint)(cpuCombo.SelectedIndex + 1);
        }

        #endregion
    }
}
