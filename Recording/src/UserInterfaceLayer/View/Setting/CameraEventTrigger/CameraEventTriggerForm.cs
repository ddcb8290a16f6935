/*
 * Shows a dialog that lists every camera of every unit in the edit list of a
 * CameraEventTriggerSetting, one grid row per camera, and lets the user tick which cameras
 * trigger. The constructor only builds the controls. The Load handler calls InitializeForEdit with
 * the target states and then fills the rows, storing each camera object in its row's Tag so that a
 * tick goes straight to ChangeIsTrigger. OK runs CheckEndSetting first and writes the edit list
 * back only when that check reports neither error; otherwise it shows a message and the dialog
 * stays open.
 */
namespace Recording.UserInterfaceLayer.View.Setting.CameraEventTrigger
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Recording.BusinessLogicLayer.ModelData.Common;
    using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;
    using Recording.Properties;
    using Recording.UserInterfaceLayer.View.Helper;

    /// <summary>
    /// カメラ記録トリガ設定画面: which cameras' events (motion detection) trigger a save. The
    /// setting is edited in its edit list and committed on OK after its checks pass.
    /// </summary>
    internal class CameraEventTriggerForm : Form
    {
        private readonly DataGridView grid;
        /// <summary>
        /// Kept from the constructor and handed to InitializeForEdit on Load, so the edit list is
        /// rebuilt from it each time the form loads.
        /// </summary>
        private readonly List<CameraEventTriggerData.CameraReceiveTargetData> targetStateList;

        public CameraEventTriggerForm(CameraEventTriggerSetting setting, List<CameraEventTriggerData.CameraReceiveTargetData> targetStateList)
        {
            this.Model = setting;
            this.targetStateList = targetStateList;
            this.Text = UIResources.UI_00220017;
            this.ClientSize = new Size(560, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            this.grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = UIResources.UI_00210003, ReadOnly = true, Width = 110 });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = UIResources.UI_00210004, ReadOnly = true, Width = 80 });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = UIResources.UI_00210006, ReadOnly = true, Width = 120 });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = UIResources.UI_00070003, ReadOnly = true, Width = 130 });
            this.grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = UIResources.UI_00070000, Width = 90 });
            // A check box cell raises CellValueChanged only after its edit is committed, so
            // committing on every dirty change sends a tick to the model at once instead of when
            // the cell loses focus.
            this.grid.CurrentCellDirtyStateChanged += (s, e) => this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.grid.CellValueChanged += this.Grid_CellValueChanged;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = UIResources.UI_00000002, DialogResult = DialogResult.Cancel };
            // This button has no DialogResult, so clicking it does not close the form by itself;
            // Ok_Click sets DialogResult only after the checks pass.
            var ok = new Button { Text = UIResources.UI_00000001 };
            ok.Click += this.Ok_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Controls.Add(this.grid);
            this.Controls.Add(buttons);
            this.Load += this.CameraEventTriggerForm_Load;
        }

        /// <summary>The setting being edited (committed when the form closes with OK).</summary>
        public CameraEventTriggerSetting Model { get; private set; }

        private void CameraEventTriggerForm_Load(object sender, EventArgs e)
        {
            this.Model.InitializeForEdit(this.targetStateList);
            foreach (var unit in this.Model.CameraEventTriggerDataListForEdit)
            {
                foreach (var camera in unit.CameraInfoList)
                {
                    // The values follow the five columns in order; the first joins the IO number
                    // as four upper-case hex digits with the unit name, e.g. IONumber 0x3E0 gives
                    // "03E0 " followed by the name.
                    int row = this.grid.Rows.Add(
                        unit.IONumber.ToString("X4", CultureInfo.InvariantCulture) + " " + unit.UnitName,
                        camera.CameraNo,
                        camera.IpAddress,
                        camera.EventComment,
                        camera.IsTrigger);
                    // The Tag lets the change handler reach the camera without searching the edit
                    // list by row index.
                    this.grid.Rows[row].Tag = camera;
                    // only a used camera that notifies an event can trigger
                    bool selectable = camera.Enabled && camera.EventNotification != CameraEventTriggerData.EventNotificationType.Disable;
                    // Column 4 is the check box column; making it read-only blocks changes but
                    // still shows the camera's current IsTrigger value.
                    this.grid.Rows[row].Cells[4].ReadOnly = !selectable;
                    if (!selectable)
                    {
                        this.grid.Rows[row].DefaultCellStyle.ForeColor = SystemColors.GrayText;
                    }
                }
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex >= 0 skips the header. If this event fires while Rows.Add is still filling
            // a row, the Tag is not yet set, so the pattern fails and the model is left unchanged.
            if (e.RowIndex >= 0 && e.ColumnIndex == 4 && this.grid.Rows[e.RowIndex].Tag is CameraEventTriggerData.CameraInfo camera)
            {
                camera.ChangeIsTrigger((bool)this.grid.Rows[e.RowIndex].Cells[4].Value);
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Results other than the two handled below fall through to the commit.
            switch (this.Model.CheckEndSetting())
            {
                case CameraEventTriggerSetting.EndSettingResult.MasterError:
                    var master = EntityDataHolder.Instance.EntityData.MasterRecorderUnit;
                    // The slot is shown one lower than SlotNumber (SlotNumber 3 is shown as "2"),
                    // and the IO number is formatted as four hex digits, as in the grid.
                    MessageHelper.ShowInformationMessage(this, string.Format(CultureInfo.InvariantCulture, UIMessages.MI_02030003, UIResources.UI_00220017,
                        (master.SlotNumber - 1).ToString(CultureInfo.InvariantCulture), master.IONumber.ToString("X4", CultureInfo.InvariantCulture)));
                    return;
                case CameraEventTriggerSetting.EndSettingResult.DuplicateIpAddress:
                    // The list starts on a new line and each duplicated address gets its own line.
                    MessageHelper.ShowInformationMessage(this, string.Format(CultureInfo.InvariantCulture, UIMessages.MI_02030005, UIResources.UI_00220017,
                        Environment.NewLine + string.Join(Environment.NewLine, this.Model.GetDuplicateIpAddressList())));
                    return;
            }
            // The edit list is written back before DialogResult is set, because setting
            // DialogResult closes a modal form.
            this.Model.UpdateCameraEventTriggerData();
            this.DialogResult = DialogResult.OK;
        }
    }
}
