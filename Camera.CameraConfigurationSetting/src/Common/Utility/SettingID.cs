namespace Camera.CameraConfigurationSetting.Common.Utility
{
    /// <summary>設定項目ID: which setting (camera 1 to 4, GOT, timer synchronisation) a parameter belongs to.</summary>
    internal enum SettingID
    {
        All,
        Camera1,
        Camera2,
        Camera3,
        Camera4,
        TimerSync,
        GOT
    }
}
