// README example: opens the recording screens hosted by the suite on data made here
// (a controller with one camera recorder unit and two network cameras).
//   mono RecordingScreens.exe monitor   -> camera monitor dialog (018)
using System;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.Platform;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        var controller = new ControllerStandIn();
        var unit = new CameraRecorderUnitStandIn(controller, 0x0040);
        unit.SetRecordingSettingUnits(0, 0x0040);
        unit.SetRecordingSettingUnits(1, 0x0040);
        unit.SetCamera(0, "192.168.3.10", "Maker A", "NC-100", "Line 1 entrance", 3, 30, 1, 1);
        unit.SetCamera(1, "192.168.3.11", "Maker A", "NC-100", "Line 1 press", 2, 15, 0, 2);
        unit.SetCameraStatus(0, 1, 2, 0, 0);
        unit.SetCameraStatus(1, 3, 1, 0, 0);
        var project = new ProjectStandIn();

        switch (args.Length > 0 ? args[0] : "monitor")
        {
            case "monitor":
                return (int)new CameraMonitorController().ShowCameraMonitorForm(null, project, controller);
            default:
                Console.Error.WriteLine("usage: RecordingScreens.exe monitor");
                return 2;
        }
    }
}
