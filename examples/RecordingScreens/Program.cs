// README example: opens the recording screens hosted by the suite on data made here
// (a controller with one camera recorder unit at I/O 0040 and two network cameras).
//   mono RecordingScreens.exe monitor          -> camera monitor dialog (018)
//   mono RecordingScreens.exe camera [FILE]    -> camera configuration setting (017); FILE is the
//                                                 unit's parameter extension file (default: a temp file)
//   mono RecordingScreens.exe setting [FILE]   -> recording setting dialog (288) of setting No. 1; FILE is the
//                                                 recording setting file (default: a temp file)
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Camera.CameraConfigurationSetting.ViewController.View;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.InterfaceData;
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
        project.CameraData[0x0040] = new EntityDataForCamera("Project", "en-US",
            new CameraRecorderUnitParam { MasterSlave = MasterSlaveSetting.Master, RecordingBufferForCamera = new Dictionary<int, int>() });

        switch (args.Length > 0 ? args[0] : "monitor")
        {
            case "monitor":
                return (int)new CameraMonitorController().ShowCameraMonitorForm(null, project, controller);
            case "camera":
                var file = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "camera-unit-0040.prm");
                return Hosted(host => CameraSettingDlg.ShowCameraSettingForm(host, project, controller, file, true, 0x0040));
            case "setting":
                project.EntityData.ModelInfo.CpuNumber = 1;
                project.EntityData.ModelInfo.DataCollectBufferAreaSize = new Dictionary<int, int> { { 1, 1024 } };
                project.EntityData.UnitInfoList.UnitInfos.Add(new UnitInfo { SlotNumber = 0, IONumber = 0x3E00, IsCpuUnit = true, UnitName = "R04CPU(Host station)", ControlCpuNumber = 1 });
                project.EntityData.UnitInfoList.UnitInfos.Add(new RecorderUnitInfo(
                    new UnitInfo { SlotNumber = 1, IONumber = 0x40, InherentCode = UnitInfo.RecorderUnitInherentCode, UnitName = "RD81RC96", ControlCpuNumber = 1 },
                    new RecorderUnitParam { RecordingBufferForLoging = new Dictionary<int, int> { { 1, 1024 } } }));
                var settingFile = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "recording-setting-1.bin");
                return Hosted(host => new Recording.BusinessLogicLayer.Controller.Setting.RecordingSettingController()
                    .ShowRecordingSettingForm(host, project, controller, 1, settingFile));
            default:
                Console.Error.WriteLine("usage: RecordingScreens.exe monitor | camera [FILE] | setting [FILE]");
                return 2;
        }
    }

    /// <summary>Opens a screen from a host window standing for the suite's main window.</summary>
    private static int Hosted(Func<IWin32Window, DialogResult> show)
    {
        var result = DialogResult.None;
        using (var host = new Form { Text = "Suite", Width = 1000, Height = 700, StartPosition = FormStartPosition.CenterScreen })
        {
            host.Shown += (s, e) => { result = show(host); host.Close(); };
            Application.Run(host);
        }
        return (int)result;
    }
}
