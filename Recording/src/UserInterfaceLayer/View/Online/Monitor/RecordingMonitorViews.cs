/*
 * Two forms built in code that show data from the recording monitor controllers. Each form
 * subscribes to its controller's events in the constructor and unsubscribes on FormClosed. The
 * handlers, which can fire off the UI thread, post a refresh with BeginInvoke. Each refresh
 * rebuilds the display from the controllers' static data. In the monitor view a grid row's index
 * is the setting index passed to every command and to the Can* and IsError queries. Closing the
 * monitor view also stops the monitor.
 */
namespace Recording.UserInterfaceLayer.View.Online.Monitor
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Recording.BusinessLogicLayer.Controller.Online;
    using Recording.Properties;

    /// <summary>
    /// 記録モニタ画面: the state of the unit's recording settings, refreshed while the monitor runs,
    /// with the commands to start / stop recording, save the stored data and show a setting's details.
    /// </summary>
    internal class RecordingMonitorView : Form
    {
        private readonly RecordingMonitorController controller;
        private readonly DataGridView grid;
        private readonly Button monitorButton, startButton, stopButton, saveButton, detailButton;

        public RecordingMonitorView(RecordingMonitorController controller)
        {
            this.controller = controller;
            this.Text = UIResources.UI_01031001;
            this.ClientSize = new Size(720, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            // Read-only single-row selection, so the current row always gives exactly one setting
            // index.
            this.grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.grid.Columns.Add("Number", UIResources.UI_01000020);
            this.grid.Columns.Add("RecordingStatus", UIResources.UI_01031058);
            this.grid.Columns.Add("ErrorStatus", UIResources.UI_01031059);
            this.grid.Columns.Add("StoringPeriod", UIResources.UI_01031074);
            this.grid.Columns.Add("StorablePeriod", UIResources.UI_01031005);
            // Double-click opens the current row's details, not those of the cell clicked.
            this.grid.SelectionChanged += (s, e) => this.RefreshButtons();
            this.grid.CellDoubleClick += (s, e) => this.ShowDetail();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            // The text stays empty until RefreshView sets the start or stop label from
            // IsMonitoring.
            this.monitorButton = this.AddButton(buttons, string.Empty, (s, e) => this.controller.ChangeMonitorStatus());
            this.startButton = this.AddButton(buttons, UIResources.UI_01000022, (s, e) => RecordingMonitorController.StartRecording(this, this.SelectedIndex));
            this.stopButton = this.AddButton(buttons, UIResources.UI_00000002, (s, e) => RecordingMonitorController.StopRecording(this, this.SelectedIndex));
            this.saveButton = this.AddButton(buttons, UIResources.UI_01031154, (s, e) => RecordingMonitorController.ExecuteFileStoring(this, this.SelectedIndex));
            this.detailButton = this.AddButton(buttons, UIResources.UI_00210000, (s, e) => this.ShowDetail());
            // No click handler: DialogResult closes the form when shown as a dialog, and
            // CancelButton makes Esc do the same.
            var close = this.AddButton(buttons, UIResources.UI_01000024, null);
            close.DialogResult = DialogResult.OK;
            this.CancelButton = close;
            this.Controls.Add(this.grid);
            this.Controls.Add(buttons);

            // Three events share one refresh handler; FormClosed removes the same four
            // subscriptions.
            this.controller.MonitorDataUpdated += this.Controller_Changed;
            this.controller.IsMonitoringChanged += this.Controller_Changed;
            this.controller.MonitorStoped += this.Controller_Changed;
            this.controller.UpdateError += this.Controller_UpdateError;
            this.Load += (s, e) => this.RefreshView();
            this.FormClosed += (s, e) =>
            {
                this.controller.MonitorDataUpdated -= this.Controller_Changed;
                this.controller.IsMonitoringChanged -= this.Controller_Changed;
                this.controller.MonitorStoped -= this.Controller_Changed;
                this.controller.UpdateError -= this.Controller_UpdateError;
                // The monitor is stopped only after the handlers are gone, so its stop event no
                // longer reaches this form.
                RecordingMonitorController.StopMonitor();
            };
        }

        /// <summary>
        /// 0 when there is no current row; RefreshButtons and ShowDetail check CurrentRow
        /// themselves, so index 0 only reaches a command when a row exists.
        /// </summary>
        private int SelectedIndex => this.grid.CurrentRow?.Index ?? 0;

        private Button AddButton(Control parent, string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            if (click != null)
            {
                button.Click += click;
            }
            parent.Controls.Add(button);
            return button;
        }

        private void ShowDetail()
        {
            if (this.grid.CurrentRow != null)
            {
                this.controller.ShowDetailWindow(this, this.SelectedIndex);
            }
        }

        /// <summary>The monitor raises its events on its own thread; the view is refreshed on the UI thread.</summary>
        private void Controller_Changed(object sender, EventArgs e)
        {
            // Posts the refresh to the UI thread only once the window handle exists; events before
            // that are dropped, and Load refreshes anyway.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(this.RefreshView));
            }
        }

        private void Controller_UpdateError(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() => RecordingMonitorController.ShowLastErrorMessage(this)));
            }
        }

        private void RefreshView()
        {
            // The selection index is saved before Rows.Clear, which removes the current row.
            var selected = this.SelectedIndex;
            var data = RecordingMonitorController.RecordingStatus;
            this.grid.Rows.Clear();
            foreach (var item in data)
            {
                int row = this.grid.Rows.Add(item.Number, item.RecordingStatus, item.ErrorStatus, item.StoringPeriod, item.StorablePeriod);
                // Rows are added in data order after the clear, so the row index equals the
                // setting index IsError expects.
                if (RecordingMonitorController.IsError(row))
                {
                    this.grid.Rows[row].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
            // The old row is selected again only if it still exists: with index 2 saved and two
            // rows left, the grid keeps whatever selection it has.
            if (selected < this.grid.Rows.Count)
            {
                this.grid.CurrentCell = this.grid.Rows[selected].Cells[0];
            }
            this.monitorButton.Text = RecordingMonitorController.IsMonitoring ? UIResources.UI_00000034 : UIResources.UI_00000035;
            this.RefreshButtons();
        }

        private void RefreshButtons()
        {
            bool any = this.grid.CurrentRow != null;
            // Start, stop and save need a current row and the controller's permission for that
            // setting; details need only a row.
            this.startButton.Enabled = any && RecordingMonitorController.CanStart(this.SelectedIndex);
            this.stopButton.Enabled = any && RecordingMonitorController.CanStop(this.SelectedIndex);
            this.saveButton.Enabled = any && RecordingMonitorController.CanSave(this.SelectedIndex);
            this.detailButton.Enabled = any;
        }
    }

    /// <summary>記録状態詳細画面: the details and the stored data of one recording setting.</summary>
    internal class RecordingStatusView : Form
    {
        private readonly RecordingStatusController controller;
        private readonly RecordingStatusTabView tabView;

        public RecordingStatusView(RecordingStatusController controller)
        {
            this.controller = controller;
            // The title shows the setting number from 1, so index 0 appears as 1.
            this.Text = UIResources.UI_01031001 + " - " + UIResources.UI_01000020 + " " + (controller.SelectedSettingIndex + 1);
            this.ClientSize = new Size(640, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.tabView = new RecordingStatusTabView { Dock = DockStyle.Fill };
            // The setting index was fixed when the controller was created, so both mode commands
            // always target this window's setting.
            this.tabView.ModeOnClicked += (s, e) => RecordingStatusController.ChangeModeOn(this, this.controller.SelectedSettingIndex);
            this.tabView.ModeOffClicked += (s, e) => RecordingStatusController.ChangeModeOff(this, this.controller.SelectedSettingIndex);
            var close = new Button { Text = UIResources.UI_01000024, DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.CancelButton = close;
            this.Controls.Add(this.tabView);
            this.Controls.Add(close);

            // This view only unsubscribes on close; unlike the monitor view, it does not stop the
            // monitor.
            this.controller.MonitorDataUpdatedUpdated += this.Controller_Changed;
            this.controller.IsMonitoringChanged += this.Controller_Changed;
            this.controller.UpdateError += this.Controller_UpdateError;
            this.Load += (s, e) => this.RefreshView();
            this.FormClosed += (s, e) =>
            {
                this.controller.MonitorDataUpdatedUpdated -= this.Controller_Changed;
                this.controller.IsMonitoringChanged -= this.Controller_Changed;
                this.controller.UpdateError -= this.Controller_UpdateError;
            };
        }

        private void Controller_Changed(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(this.RefreshView));
            }
        }

        private void Controller_UpdateError(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() => RecordingStatusController.ShowLastErrorMessage(this)));
            }
        }

        private void RefreshView()
        {
            // Both tabs are reloaded together from the controller's static data for this window's
            // setting.
            this.tabView.SetDetailData(RecordingStatusController.GetDetailData(this.controller.SelectedSettingIndex));
            this.tabView.SetStoringData(RecordingStatusController.GetStoringData(this.controller.SelectedSettingIndex));
        }
    }
}
