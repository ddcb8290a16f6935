/*
 * Describes the FileType2 file named S_GLBLINF with the *.SIF pattern; by default it is addressed
 * with I/O number 0xFFFF on the data memory drive.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// 共有グローバルラベル設定ファイルクラス
    /// </summary>
    internal class SharedGlobalLabelSettingFile : FileType2
    {
        private const string FileName = "S_GLBLINF";
        public override string Extension { get { return "*.SIF"; } }

        internal SharedGlobalLabelSettingFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
