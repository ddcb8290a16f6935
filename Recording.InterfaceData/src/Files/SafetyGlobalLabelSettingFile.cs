/*
 * Describes the FileType2 file named GLBLINF with the *.SIF pattern; SharedGlobalLabelSettingFile
 * uses the same pattern under the name S_GLBLINF.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// グローバルラベル設定ファイルクラス
    /// </summary>
    internal class SafetyGlobalLabelSettingFile : FileType2
    {
        private const string FileName = "GLBLINF";
        public override string Extension { get { return "*.SIF"; } }

        internal SafetyGlobalLabelSettingFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
