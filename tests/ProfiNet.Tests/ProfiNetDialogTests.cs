/*
 * Exercises the PROFINET controller address dialog, its plugin wrapper, the module address read,
 * station name checks and the auto refresh settings dialog. The address tests write a
 * CPNControllerAddress into a fresh temp project folder through the tools interface, then check
 * that the dialog shows it in its private text boxes. The plugin test shows the dialog modally and
 * uses a timer to read and cancel it. The auto refresh test records every callback that Apply
 * makes, in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Command.ProfiNet.Dialogs;
using Mileria.GXW3.Command.ProfiNet.Module;
using Mileria.GXW3.Command.ProfiNet.PNDialogs;
using Mileria.GXW3.Command.ProfiNet.Plugin;
using Mileria.GXW3.Command.ProfiNet.PNTools;
using System.Net;
using System.Net.NetworkInformation;
using Xunit;

namespace ProfiNet.Tests
{
	public class ProfiNetDialogTests
	{
		private static T Field<T>(object owner, string name)
		{
			// Reads a private instance field by name. A wrong name makes GetField return null, and
			// the GetValue call then throws.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		// The dialog's OK and Read buttons show their errors through WPF's MessageBox, which Mono
		// does not have: under Mono those handlers cannot run, so the tests go through the address
		// store and module read they call.
		[Fact]
		public void ControllerAddress_RefreshShowsTheAddressStoredInTheProject()
		{
			// Gives each run its own folder, since "N" formats the Guid as 32 hex digits without
			// hyphens.
			string project = Path.Combine(Path.GetTempPath(), "gxpn" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(project);
			try
			{
				IPNToolsAddrIface tools = ClassFactory.GetPNToolsAddrIface();
				CPNControllerAddress addr = new CPNControllerAddress
				{
					m_addrMAC_PN = PhysicalAddress.Parse("00-1A-2B-3C-4D-5E"),
					m_addrIPv4_PN = IPAddress.Parse("192.168.3.39"),
					m_strNamePN = "plc-station.1",
				};
				Assert.Equal(0, tools.WriteControllerAddressToProject(project, addr));
				using (FrmPnCtrlAddr dlg = new FrmPnCtrlAddr { ProjectPathGXPN = project })
				{
					// The MAC written with hyphens comes back in the dialog with colons.
					dlg.PNRefresh();
					Assert.Equal("plc-station.1", Field<Control>(dlg, "efNamePN").Text);
					Assert.Equal("192.168.3.39", Field<Control>(dlg, "efIpAddrPN").Text);
					Assert.Equal("00:1A:2B:3C:4D:5E", Field<Control>(dlg, "efMacAddrPN").Text);
				}
				// A project folder that does not exist is refused.
				Assert.NotEqual(0, tools.WriteControllerAddressToProject(Path.Combine(project, "missing"), addr));
			}
			finally
			{
				Directory.Delete(project, true);
			}
		}

		[Fact]
		public void ControllerAddressPlugin_DoModalShowsTheProjectsAddressAndReturnsTheResult()
		{
			string project = Path.Combine(Path.GetTempPath(), "gxpn" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(project);
			try
			{
				CPNControllerAddress addr = new CPNControllerAddress { m_addrIPv4_PN = IPAddress.Parse("172.16.0.5"), m_strNamePN = "cpu" };
				Assert.Equal(0, ClassFactory.GetPNToolsAddrIface().WriteControllerAddressToProject(project, addr));
				IPNCtrlAddrImpl plugin = new CPNCtrlAddrImpl();
				plugin.SetProjectPathGXPN(project);
				plugin.SetTransferSetup(null);
				plugin.SetStartIO(0x10);
				string shownIp = null, shownName = null;
				// A WinForms timer ticks on the UI thread through the message loop the modal
				// dialog runs, so its handler reaches the dialog while DoModal blocks.
				Timer timer = new Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					FrmPnCtrlAddr dlg = Application.OpenForms.OfType<FrmPnCtrlAddr>().FirstOrDefault();
					// Ticks before the dialog is visible do nothing. The first tick that finds it
					// stops the timer, so the fields are read and Cancel is clicked only once.
					if (dlg == null || !dlg.Visible)
						return;
					timer.Stop();
					shownIp = Field<Control>(dlg, "efIpAddrPN").Text;
					shownName = Field<Control>(dlg, "efNamePN").Text;
					// The null transfer setup reaches the dialog as an empty string, and the start
					// I/O 0x10 arrives unchanged.
					Assert.Equal(string.Empty, dlg.TransferSetup);
					Assert.Equal(0x10, dlg.StartIO);
					Field<Button>(dlg, "btnCancel").PerformClick();
				};
				timer.Start();
				// Clicking Cancel closes the dialog, so DoModal returns DialogResult.Cancel as an
				// int.
				Assert.Equal((int)DialogResult.Cancel, plugin.DoModal());
				Assert.Equal("172.16.0.5", shownIp);
				Assert.Equal("cpu", shownName);
			}
			finally
			{
				Directory.Delete(project, true);
			}
		}

		[Fact]
		public void ControllerAddress_ReadFromModuleAnswersTheMountedModuleOnly()
		{
			// The module answers for transfer setup "TransferSetupRead" at start I/O 0x20, and a
			// read must match both.
			PNControllerModule module = PNControllerModule.Mount("TransferSetupRead", 0x20);
			module.MacAddress = new byte[] { 0x08, 0x00, 0x70, 0xA1, 0xB2, 0xC3 };
			module.IPv4Address = new byte[] { 10, 0, 0, 7 };
			IPNToolsAddrIface tools = ClassFactory.GetPNToolsAddrIface();
			CPNControllerAddress addr = new CPNControllerAddress();
			Assert.Equal(0, tools.ReadControllerAddressFromModule("TransferSetupRead", 0x20, ref addr));
			// PhysicalAddress.ToString writes the six bytes as hex with no separators.
			Assert.Equal("080070A1B2C3", addr.m_addrMAC_PN.ToString());
			Assert.Equal("10.0.0.7", addr.m_addrIPv4_PN.ToString());
			// No module is mounted at start I/O 0x30, so this read gives a nonzero result.
			Assert.NotEqual(0, tools.ReadControllerAddressFromModule("TransferSetupRead", 0x30, ref addr));
		}

		[Theory]
		[InlineData("io-dev.1", true)]
		[InlineData("a", false)]
		[InlineData("-ab", false)]
		[InlineData("ab.", false)]
		[InlineData("Ab", false)]
		public void StationName_LowercaseDigitsDotsAndHyphensInside(string name, bool valid)
		{
			// Only "io-dev.1" passes. A single character, a leading hyphen, a trailing dot and an
			// uppercase letter are each refused.
			using (PnNameCtrl ctrl = new PnNameCtrl { Text = name })
				Assert.Equal(valid, ctrl.Validate());
		}

		private class Callee : IPNAutoRefreshSettings.IUpdateInfoCallBk
		{
			/// <summary>
			/// Every callback appends its info in call order, so list indexes show the order in
			/// which Apply reports.
			/// </summary>
			public readonly List<object> Infos = new List<object>();
			public void ChangeValidData(IPNAutoRefreshSettings.IUpdateInfoCallBk.ValidateInfo p_info) { Infos.Add(p_info); }
			public void ChangeScannedDeviceInfo(IPNAutoRefreshSettings.IUpdateInfoCallBk.ScannedDeviceChangeInfo p_info) { Infos.Add(p_info); }
			public void ChangeIOMapDocInfo(IPNAutoRefreshSettings.IUpdateInfoCallBk.IOMapDocInfo p_info) { Infos.Add(p_info); }
			public void ChangeBuffPerDeviceInfo(IPNAutoRefreshSettings.IUpdateInfoCallBk.BuffPerDevInfo p_info) { Infos.Add(p_info); }
		}

		[Fact]
		public void AutoRefresh_OkReportsEachSettingAndWhetherItChanged()
		{
			IPNAutoRefreshSettings plugin = new PNAutoRefreshDlgPlugin();
			Callee callee = new Callee();
			// CreateDlg comes first, and the setters after it configure that dialog.
			Assert.True(plugin.CreateDlg(0u));
			plugin.SetInterface(callee);
			plugin.SetUserDevice("D100");
			plugin.UseAutoRefresh(true);
			plugin.EnableBuffPerDev(true);
			PNAutoRefeshDlg dlg = Field<PNAutoRefeshDlg>(plugin, "m_pAutoRefeshDlg");
			// The dialog holds D100 and the box now says W200. Apply then reports the scanned
			// device as changed, the IO map as unchanged but on, and buffer per device as
			// unchanged.
			dlg.UserDevice = "D100";
			Field<TextBox>(dlg, "efUserDevice").Text = "W200";
			Assert.True(dlg.Apply());

			var validate = Assert.IsType<IPNAutoRefreshSettings.IUpdateInfoCallBk.ValidateInfo>(callee.Infos[0]);
			Assert.True(validate.boValidateHasChanged);
			Assert.True(validate.boValidateValue);
			Assert.True(Assert.IsType<IPNAutoRefreshSettings.IUpdateInfoCallBk.ScannedDeviceChangeInfo>(callee.Infos[1]).boScannedDeviceHasChanged);
			var map = Assert.IsType<IPNAutoRefreshSettings.IUpdateInfoCallBk.IOMapDocInfo>(callee.Infos[2]);
			Assert.False(map.boIOMapDocHasChanged);
			Assert.True(map.boIOMapDocValue);
			Assert.False(Assert.IsType<IPNAutoRefreshSettings.IUpdateInfoCallBk.BuffPerDevInfo>(callee.Infos[3]).boBuffPerDevHasChanged);

			// Auto refresh with no user device is refused: only the failed validation is reported.
			callee.Infos.Clear();
			Field<TextBox>(dlg, "efUserDevice").Text = " ";
			Assert.False(dlg.Apply());
			Assert.False(Assert.IsType<IPNAutoRefreshSettings.IUpdateInfoCallBk.ValidateInfo>(Assert.Single(callee.Infos)).boValidateValue);
		}
	}
}
