/*
 * Describes the FileType2 file named CPU with the *.SPR pattern; CPUParameterFile has the same
 * name but *.PRM, so the extension keeps them apart.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// CPUパラメータファイルクラス
    /// </summary>
    internal class SafetyCPUParameterFile : FileType2
    {
        private const string FileName = "CPU";
        public override string Extension { get { return "*.SPR"; } }

        internal SafetyCPUParameterFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
