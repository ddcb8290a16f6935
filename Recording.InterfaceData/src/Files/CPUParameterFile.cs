/*
 * Describes a FileType2 file with the fixed name CPU and the *.PRM extension pattern; with no
 * arguments the base gets I/O number 0xFFFF and the data memory drive.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// CPUパラメータファイルクラス
    /// </summary>
    internal class CPUParameterFile : FileType2
    {
        private const string FileName = "CPU";
        public override string Extension { get { return "*.PRM"; } }

        internal CPUParameterFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
