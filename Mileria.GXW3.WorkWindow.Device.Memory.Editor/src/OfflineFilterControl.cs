/*
 * Provides a memory pane's device name filter: a combo box whose Enter key checks the typed name
 * through the controller's adapter and, on success, moves the pane's grid to that device.
 * InitializeEditor binds the box to the history the offline adapter holds for PaneNo, then applies
 * its newest entry or D0. ApplyTypedDeviceName updates that bound list and writes it back.
 * ApplyDeviceName is the one check every path uses, and it reports failures through Refuse with a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The device memory editor's filter (not in the first commit; the pane creates it in
    /// SetGridAndFilterInstance): a device name box with the pane's history. Enter applies the
    /// typed device: an unknown device or one the pane's display cannot show is refused with a
    /// message; a valid one is written in its normal form, moved to the front of the history
    /// (at most ten names) and shown in the grid. The edit commands act on the box while it has
    /// the focus, as in the memory dump filter.
    /// </summary>
    public class OfflineFilterControl : MemoryFilterControl
    {
        /// <summary>
        /// Caps the history list; with one insert per apply, dropping index 10 keeps it at ten
        /// entries.
        /// </summary>
        private const int MaxDeviceNameComboItems = 10;
        private const string DefaultDeviceName = "D0";

        private readonly Label deviceNameLabel = new Label { Location = new Point(8, 12), Width = 90 };
        private readonly BaseComboBox deviceNameCombo = new BaseComboBox { Location = new Point(100, 8), Width = 180 };
        private OfflineController m_controller;

        public OfflineFilterControl()
        {
            Controls.Add(deviceNameLabel);
            Controls.Add(deviceNameCombo);
            deviceNameCombo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Marking the key handled keeps the combo's default Enter handling from also
                    // acting on it.
                    e.Handled = true;
                    ApplyTypedDeviceName();
                }
            };
        }

        /// <summary>The device name box's text.</summary>
        public string DeviceName
        {
            get { return deviceNameCombo.Text; }
            set { deviceNameCombo.Text = value; }
        }

        public override bool InitializeEditor(MemoryController controller)
        {
            // The cast throws unless the pane passes an OfflineController, and every later member
            // relies on m_controller being set here.
            m_controller = (OfflineController)controller;
            deviceNameLabel.Text = m_controller.DataAdapter.GetString(GXW3StringID.IDS_COMMON_DEVICENAME);

            List<string> history;
            // When the adapter reports no history, history may stay null; the box then keeps its
            // current items and the default name is applied.
            if (m_controller.OfflineDataAdapter.GetDeviceNameHistory(PaneNo, out history) && history != null)
            {
                // Binds the list as returned; ApplyTypedDeviceName later edits this bound list in
                // place and stores it back.
                deviceNameCombo.DataSource = history;
            }

            string deviceName = (history != null && 0 < history.Count) ? history[0] : DefaultDeviceName;
            return ApplyDeviceName(ref deviceName);
        }

        /// <summary>Applies the text of the device name box and keeps it in the pane's history.</summary>
        public bool ApplyTypedDeviceName()
        {
            // Trimming and uppercasing let " d100" and "D100" reach the same device lookup and the
            // same history entry.
            string deviceName = deviceNameCombo.Text.Trim().ToUpper(GXW3CultureInfo.CurrentCulture);
            // ApplyDeviceName rewrites deviceName to the device's own string, so the history keeps
            // that form rather than the typed text.
            if (!ApplyDeviceName(ref deviceName))
            {
                return false;
            }

            List<string> history = (deviceNameCombo.DataSource as List<string>) ?? new List<string>();
            // Removing first moves an existing entry to the front instead of duplicating it.
            history.Remove(deviceName);
            history.Insert(0, deviceName);
            if (MaxDeviceNameComboItems < history.Count)
            {
                history.RemoveAt(MaxDeviceNameComboItems);
            }
            deviceNameCombo.BeginUpdate();
            // Resetting to null forces the box to re-read the list, because the same List instance
            // is reassigned; the text is set afterwards because rebinding replaces it.
            deviceNameCombo.DataSource = null;
            deviceNameCombo.DataSource = history;
            deviceNameCombo.Text = deviceName;
            deviceNameCombo.EndUpdate();
            m_controller.OfflineDataAdapter.SetDeviceNameHistory(PaneNo, history);
            if (grid != null)
            {
                grid.Focus();
            }
            return true;
        }

        public override bool ApplyDeviceName(ref string deviceName, bool jumpflag = false)
        {
            MemoryDataAdapter adapter = m_controller.DataAdapter;
            DeviceInfo deviceInfo;
            // Empty text and names the adapter cannot resolve both give the range error.
            if (string.IsNullOrEmpty(deviceName) || !adapter.GetDeviceInfo(deviceName, out deviceInfo))
            {
                return Refuse(GXW3StringID.IDS_ERROR_INVALRANGE);
            }

            DisplayTypeData dispType;
            // The display checks apply only when the pane has a stored display type; without one,
            // any known device is accepted.
            if (adapter.GetDisplayType(PaneNo, out dispType))
            {
                if (!adapter.CanSelectDispType(deviceInfo, dispType.DispType))
                {
                    return Refuse(GXW3StringID.IDS_ERROR_NOSUPPORTDISPLAYNAME);
                }
                if (!adapter.CanSelectDataType(deviceInfo, dispType.DataType))
                {
                    return Refuse(GXW3StringID.IDS_ERROR_NOSUPPORTDATATYPENAME);
                }
            }

            // Writes the device's own string back through ref and into the box, so callers see
            // that form.
            deviceName = deviceInfo.DeviceString;
            deviceNameCombo.Text = deviceName;
            if (grid != null)
            {
                grid.ApplyDeviceInfo(deviceInfo);
                // Old selections are cleared before moving to the device's cell so they do not
                // carry over into the new device.
                grid.Selections.Clear();
                grid.MoveToDeviceNameCell(deviceInfo);
            }
            return true;
        }

        private bool Refuse(GXW3StringID message)
        {
            MessageBox.Show(m_controller.DataAdapter.GetString(message),
                            m_controller.DataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            deviceNameCombo.SelectAll();
            deviceNameCombo.Focus();
            // Returns false so callers can return Refuse's result directly.
            return false;
        }

        public override void Copy(MemoryFilterControl control)
        {
            OfflineFilterControl source = control as OfflineFilterControl;
            if (source == null)
            {
                return;
            }
            List<string> history;
            if (m_controller.OfflineDataAdapter.GetDeviceNameHistory(source.PaneNo, out history) && history != null)
            {
                // Separate copies for the box and the stored history keep the two panes from
                // sharing one list that ApplyTypedDeviceName would change in place.
                deviceNameCombo.DataSource = new List<string>(history);
                m_controller.OfflineDataAdapter.SetDeviceNameHistory(PaneNo, new List<string>(history));
            }
            string deviceName = source.deviceNameCombo.Text;
            // The source's text is applied untrimmed, and a name this pane cannot show brings up
            // the refusal message.
            ApplyDeviceName(ref deviceName);
        }

        public override bool CanEditClear() { return deviceNameCombo.Focused; }

        public override bool EditClear()
        {
            if (!deviceNameCombo.Focused)
            {
                return false;
            }
            deviceNameCombo.Clear();
            return true;
        }

        /// <summary>
        /// Copy and cut need a non-empty selection, while paste depends on the box's own CanPaste.
        /// </summary>
        public override bool CanEditCopy() { return deviceNameCombo.Focused && 0 < deviceNameCombo.SelectionLength; }

        public override bool EditCopy() { return deviceNameCombo.Focused && deviceNameCombo.Copy(); }

        public override bool CanEditCut() { return deviceNameCombo.Focused && 0 < deviceNameCombo.SelectionLength; }

        public override bool EditCut() { return deviceNameCombo.Focused && deviceNameCombo.Cut(); }

        public override bool CanEditPaste() { return deviceNameCombo.Focused && deviceNameCombo.CanPaste(); }

        public override bool EditPaste() { return deviceNameCombo.Focused && deviceNameCombo.Paste(); }

        public override bool EditSelectAll()
        {
            if (!deviceNameCombo.Focused)
            {
                return false;
            }
            deviceNameCombo.SelectAll();
            return true;
        }
    }
}
