using System;
using System.Globalization;

namespace Camera.CameraConfigurationSetting.Common.Utility
{
    /// <summary>Groups of a camera's advanced setting items.</summary>
    internal enum AdvancedSettingCategory
    {
        BasicSetting,
        AdvancedSetting,
        EventSetting
    }

    /// <summary>A camera's setting items.</summary>
    internal enum AdvancedSettingParam
    {
        Enable,
        SimpleMode,
        Type,
        Model,
        IPAddress,
        TCPPortNo,
        UserID,
        Password,
        Comment,
        Resolution,
        FrameRate,
        Codec,
        RotationAngle,
        DeliveryMethod,
        MaxBitRateEnable,
        MaxBitRate,
        Quality,
        PTZMode,
        EventNotification,
        EventComment
    }

    /// <summary>Groups of the unit's own setting items.</summary>
    internal enum UnitSettingCategory
    {
        TimerSync,
        GOT
    }

    /// <summary>The unit's own setting items.</summary>
    internal enum UnitSettingParam
    {
        TimerSyncMethod,
        GOTEnable,
        IPAdress,
        FtpLoginName,
        FtpPassword
    }

    /// <summary>Camera connection types a camera's Type parameter holds.</summary>
    internal enum UnitTypeConnection
    {
        ONVIFModel = 0,
        NetworkCameraModel = 1
    }

    /// <summary>項目識別名: the name a parameter is known by ("Category.Item").</summary>
    internal static class IdNameUtility
    {
        public static string GetIDName(AdvancedSettingCategory category, AdvancedSettingParam param)
            => string.Format(CultureInfo.InvariantCulture, "{0}.{1}", category, param);

        public static string GetIDName(UnitSettingCategory category, UnitSettingParam param)
            => string.Format(CultureInfo.InvariantCulture, "{0}.{1}", category, param);

        /// <summary>The setting of camera 1 to 4.</summary>
        public static SettingID ChangeCameraSettingID(int cameraNo)
        {
            switch (cameraNo)
            {
                case 1: return SettingID.Camera1;
                case 2: return SettingID.Camera2;
                case 3: return SettingID.Camera3;
                case 4: return SettingID.Camera4;
                default: throw new ArgumentOutOfRangeException(nameof(cameraNo), cameraNo, "A camera number is 1 to 4.");
            }
        }
    }

    /// <summary>Camera types as the communication test reports them.</summary>
    internal enum DNaviCameraType
    {
        ONVIF = 0,
        DCS = 1
    }

    /// <summary>State word of a communication test run (the model counts 2 as the camera answering).</summary>
    internal enum ResultStatus
    {
        NotRun = 2,
        Result = 3
    }

    /// <summary>Camera error codes of a failed communication test.</summary>
    internal enum CameraErrorCode
    {
        CameraCommError = 7204,
        CameraCloseError = 7205,
        TypeInvalid = 7206,
        ReturnCodeInvarid = 7207
    }

    /// <summary>Where another communication test holding the unit was started from.</summary>
    internal enum DNaviRunStatus
    {
        Local = 1,
        Other = 2,
        SrvFrom = 3,
        SrvTo = 4
    }
}
