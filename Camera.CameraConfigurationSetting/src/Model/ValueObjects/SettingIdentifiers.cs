namespace Camera.CameraConfigurationSetting.Model.ValueObjects
{
    /// <summary>Result of a parameter check or change request.</summary>
    internal enum ErrorID
    {
        NoError,
        OutOfRangeError,
        NotEnteredError,
        CameraConfigurationError,
        CameraConfigurationErrorForMaster,
        CameraConfigurationErrorForQuality
    }

    /// <summary>Result of converting a stored camera setting.</summary>
    internal enum CameraSettingErrorID
    {
        NoError,
        OutOfRangWarning,
        FileWriteError
    }
}
