/*
 * Describes the FileType2 file named SYSTEM with the *.PRM pattern, which CPUParameterFile and
 * UnitParameterFile share under the names CPU and UNIT.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// CPUパラメータファイルクラス
    /// </summary>
    internal class SystemParameterFile : FileType2
    {
        private const string FileName = "SYSTEM";
        public override string Extension { get { return "*.PRM"; } }

        internal SystemParameterFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
