/*
 * Shows three settings, remembers the values they had when set before showing, and on OK compares
 * the current values against those baselines. Apply raises ValidateChanged first and stops there
 * when the result is nonzero. Otherwise it raises DeviceChanged, IOMapDocChanged and
 * BuffPerDevChanged with per-setting change flags, then makes the current values the new
 * baselines. The dialog closes with OK only after a successful Apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
	/// <summary>
	/// The PROFINET auto refresh settings: the user device the refresh starts at, whether auto
	/// refresh is used and whether each device gets its own buffer. OK reports the settings through
	/// the events (each telling whether its value changed since the dialog opened); the host plug-in
	/// (284's PNAutoRefreshDlgPlugin) passes them on.
	/// </summary>
	public class PNAutoRefeshDlg : Form, IDialog
	{
		private readonly TextBox efUserDevice = new TextBox();
		private readonly CheckBox chkUseAutoRefresh = new CheckBox();
		private readonly CheckBox chkBuffPerDev = new CheckBox();
		private readonly HelpProvider helpProvider = new HelpProvider();
		/// <summary>
		/// These are the baselines for change detection; the property setters refresh them, so
		/// values set before showing count as unchanged until the user edits them.
		/// </summary>
		private string m_strUserDeviceAtOpen = string.Empty;
		private bool m_boUseARAtOpen;
		/// <summary>
		/// No setter touches this one, so the buffer-per-device baseline is false until the first
		/// successful Apply.
		/// </summary>
		private bool m_boBuffPerDevAtOpen;

		/// <summary>
		/// Each event starts with an empty handler, so raising it never needs a null check.
		/// </summary>
		public event EventHandler<ValidateEventArgs> ValidateChanged = delegate { };
		public event EventHandler<DeviceChangeEventArgs> DeviceChanged = delegate { };
		public event EventHandler<IOMapDocEventArgs> IOMapDocChanged = delegate { };
		public event EventHandler<CheckedChangeEventArgs> BuffPerDevChanged = delegate { };

		public PNAutoRefeshDlg()
		{
			Text = "PROFINET Auto Refresh Settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 150);
			Label lblUserDevice = new Label { Text = "&User Device", Location = new Point(12, 15), AutoSize = true };
			efUserDevice.SetBounds(120, 12, 188, 20);
			chkUseAutoRefresh.Text = "Use &Auto Refresh";
			chkUseAutoRefresh.SetBounds(12, 45, 296, 20);
			chkBuffPerDev.Text = "&Buffer per Device";
			chkBuffPerDev.SetBounds(12, 70, 296, 20);
			Button btnOK = new Button { Text = "&OK", Location = new Point(152, 115), Size = new Size(75, 23) };
			Button btnCancel = new Button { Text = "&Cancel", Location = new Point(233, 115), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
			btnOK.Click += btnOK_Click;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblUserDevice, efUserDevice, chkUseAutoRefresh, chkBuffPerDev, btnOK, btnCancel });
		}

		public string UserDevice
		{
			get { return efUserDevice.Text; }
			set { efUserDevice.Text = value ?? string.Empty; m_strUserDeviceAtOpen = efUserDevice.Text; }
		}

		public bool UseAutoRefresh
		{
			get { return chkUseAutoRefresh.Checked; }
			set { chkUseAutoRefresh.Checked = value; m_boUseARAtOpen = value; }
		}

		/// <summary>Whether the "buffer per device" choice is offered.</summary>
		public bool EnableBuffPerDev
		{
			get { return chkBuffPerDev.Enabled; }
			set { chkBuffPerDev.Enabled = value; }
		}

		public string HelpFilePath
		{
			get { return helpProvider.HelpNamespace; }
			set { helpProvider.HelpNamespace = value; }
		}

		/// <summary>Checks the settings and reports them; false when they are not valid.</summary>
		public bool Apply()
		{
			bool userDevChanged = UserDevice != m_strUserDeviceAtOpen;
			bool useARChanged = UseAutoRefresh != m_boUseARAtOpen;
			bool buffChanged = chkBuffPerDev.Checked != m_boBuffPerDevAtOpen;
			List<string> changes = new List<string>();
			if (userDevChanged) changes.Add("UserDevice");
			if (useARChanged) changes.Add("UseAutoRefresh");
			if (buffChanged) changes.Add("BuffPerDevice");

			ValidateEventArgs validate = new ValidateEventArgs();
			// Auto refresh needs the user device it starts at.
			validate.Result = UseAutoRefresh && UserDevice.Trim().Length == 0 ? 1 : 0;
			// Changes lists the changed settings in a fixed order, such as
			// "UserDevice,BuffPerDevice", or is an empty string when nothing changed.
			validate.Changes = string.Join(",", changes.ToArray());
			ValidateChanged(this, validate);
			// Result is read after the handlers have run, so a handler that sets it nonzero also
			// stops the apply.
			if (validate.Result != 0)
				return false;

			DeviceChanged(this, new DeviceChangeEventArgs(new DeviceUpdateInfo(UserDevice.Trim(), string.Empty, 0)) { DeviceHasChanged = userDevChanged });
			IOMapDocChanged(this, new IOMapDocEventArgs(UseAutoRefresh, UseAutoRefresh) { MapDocHasChanged = useARChanged });
			BuffPerDevChanged(this, new CheckedChangeEventArgs(chkBuffPerDev.Checked) { CheckedHasChanged = buffChanged });
			// Resetting the baselines after reporting makes a second Apply without edits report no
			// changes.
			m_strUserDeviceAtOpen = UserDevice;
			m_boUseARAtOpen = UseAutoRefresh;
			m_boBuffPerDevAtOpen = chkBuffPerDev.Checked;
			return true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// On failure the dialog stays open with its values kept, and DialogResult stays unset.
			if (!Apply())
			{
				System.Windows.Forms.MessageBox.Show(this, "Enter the user device the auto refresh starts at.");
				return;
			}
			DialogResult = DialogResult.OK;
		}

		public DialogResult DoModal()
		{
			return ShowDialog();
		}

		public bool DoModeless(IntPtr Parent)
		{
			return true;
		}

		public new bool Close()
		{
			return true;
		}
	}
}
