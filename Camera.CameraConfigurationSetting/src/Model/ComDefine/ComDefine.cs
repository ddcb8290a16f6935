using System;

namespace Camera.CameraConfigurationSetting.Model.ComDefine
{
    /// <summary>Resolutions a camera reports it supports (one bit each).</summary>
    [Flags]
    internal enum ResolutionSupprt
    {
        VGA = 0x0001,
        HD = 0x0002,
        SXVGA = 0x0004,
        FHD = 0x0008
    }

    /// <summary>Event notifications a camera reports it supports (one bit each).</summary>
    [Flags]
    internal enum EventNotificationSupprt
    {
        MotionDetection = 0x0001
    }

    /// <summary>Pan/tilt and zoom support a camera reports (one bit each).</summary>
    [Flags]
    internal enum PTZSupportState
    {
        PTSupport = 0x0001,
        ZSupport = 0x0002
    }

    /// <summary>Recording state of the unit's recording settings, or-ed over the four settings.</summary>
    [Flags]
    internal enum RecordingRunningState
    {
        Stopping = 0,
        Running = 1
    }

    /// <summary>Who has requested the unit's camera search.</summary>
    internal enum RequestSource
    {
        NoRequest = 0,
        Tool = 1,
        GOT = 2,
        LadderProgram = 3
    }
}
