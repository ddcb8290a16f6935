namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    ///  UpdateStationInfo delegate.
    /// </summary>
    /// <param name="Param">BatchSettingInputData.</param>
    public delegate void UpdateStationInfo(BatchSettingInputData Param);
}
