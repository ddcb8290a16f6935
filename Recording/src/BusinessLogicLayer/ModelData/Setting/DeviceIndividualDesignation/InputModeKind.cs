namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation
{
    /// <summary>
    /// 入力モード区分
    /// </summary>
    internal enum InputModeKind
    {
        /// <summary>
        /// エンドデバイス入力モード
        /// </summary>
        EndDevice,

        /// <summary>
        /// 初期染発デバイスのポイント指定入力モード 
        /// </summary>
        Point
    }
}
