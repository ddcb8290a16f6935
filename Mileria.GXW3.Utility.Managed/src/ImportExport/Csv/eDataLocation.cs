namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    /// <summary>
    /// 変換対象CSVのカラム位置を表す列挙型です
    /// </summary>
    internal enum eDataLocation
    {
        /// <summary>
        /// None is 0 and means the column location has not been set.
        /// </summary>
        None,				///< 未初期化
        InstructionCol,		///< 命令
        DeviceCol,			///< デバイス
        SelfCol,			///< 自系列
        Plc,				// data read from the PLC; added at the end
    }
}
