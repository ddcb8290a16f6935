/*
 * Describes the FileType2 file named GLBLINF with the *.IFG pattern; SafetyGlobalLabelSettingFile
 * shares the name but uses *.SIF, so the extension is what separates them.
 */
using System.Runtime.Serialization;

namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// グローバルラベル設定ファイルクラス
    /// </summary>
    [DataContract]
    internal class GlobalLabelSettingFile : FileType2
    {
        private const string FileName = "GLBLINF";
        public override string Extension { get { return "*.IFG"; } }

        internal GlobalLabelSettingFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
