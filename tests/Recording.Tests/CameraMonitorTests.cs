/*
 * Opens the camera monitor dialog modally and checks either what it shows or that it is refused.
 * ShowCameraMonitorForm blocks until its form closes, so each test starts a Windows Forms timer
 * first. The timer's ticks run on the UI thread inside the modal message loop. There they read the
 * open form and close it, which lets the call return and the assertions run.
 */
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.Platform;
using Xunit;

namespace Recording.Tests
{
	public class CameraMonitorTests
	{
		/// <summary>The monitor dialog shows what the recorder unit holds for its cameras (needs an X display).</summary>
		[Fact]
		public void MonitorDialogShowsTheUnitsCamerasAndTheirStates()
		{
			var controller = new ControllerStandIn();
			// The unit number 0x0040 given here appears again as "0040" in the first status column
			// checked below.
			var unit = new CameraRecorderUnitStandIn(controller, 0x0040);
			unit.SetRecordingSettingUnits(0, 0x0040);
			unit.SetCamera(0, "192.168.3.10", "Maker A", "NC-100", "Entrance", 3, 30, 1, 1);
			unit.SetCameraStatus(0, 1, 0, 0, 0);
			string[] status = null, info = null;
			int ticks = 0;

			var timer = new Timer { Interval = 500 };
			timer.Tick += (s, e) =>
			{
				var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "CameraMonitorDlg");
				if (form == null) return;
				var grids = form.Controls.Find("monitorStatusGrid", true).Concat(form.Controls.Find("camInfoGrid", true)).Cast<C1FlexGrid>().ToArray();
				// Keeps waiting while the state cell still shows "---", but for at most 20 ticks
				// of 500 ms (about ten seconds); after that it reads whatever is there.
				if (grids[0].GetDataDisplay(1, 2) == "---" && ++ticks < 20) return; // the states come with the first poll
				timer.Stop();
				status = Enumerable.Range(0, 3).Select(c => grids[0].GetDataDisplay(1, c)).ToArray();
				// Rows 1 to 4 of column 1 in the info grid are expected to hold, in order, the
				// address, maker, model and comment passed to SetCamera.
				info = Enumerable.Range(1, 4).Select(r => grids[1].GetDataDisplay(r, 1)).ToArray();
				((Button)form.CancelButton).PerformClick();
			};
			timer.Start();

			var result = new CameraMonitorController().ShowCameraMonitorForm(null, new ProjectStandIn(), controller);

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(new[] { "0040", "1", "UI_01050025" }, status);
			Assert.Equal(new[] { "192.168.3.10", "Maker A", "NC-100", "Entrance" }, info);
		}

		[Fact]
		public void MonitorIsRefusedWhenTheCpuHasNoRecorderUnit()
		{
			var controller = new ControllerStandIn();
			controller.SetWorkDevice(99, 0, 0, 0, 0, 0, 0, 0, 0x0010);
			controller.SetWorkDevice(115, 0, 0);
			var timer = new Timer { Interval = 500 };
			string shown = null;
			timer.Tick += (s, e) =>
			{
				// Takes the first open form whatever its name; the assertions below require that
				// it is not the monitor dialog.
				var box = Application.OpenForms.Cast<Form>().FirstOrDefault();
				if (box == null) return;
				timer.Stop();
				shown = box.Name;
				box.Close();
			};
			timer.Start();

			var result = new CameraMonitorController().ShowCameraMonitorForm(null, new ProjectStandIn(), controller);

			// A refused monitor returns Cancel, and some other form must have been shown in its
			// place.
			Assert.Equal(DialogResult.Cancel, result);
			Assert.NotNull(shown);
			Assert.NotEqual("CameraMonitorDlg", shown);
		}
	}
}
