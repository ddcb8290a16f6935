/*
 * Describes the FileType2 file named UNIT with the *.PRM pattern; with no arguments the base gets
 * I/O number 0xFFFF and drive DataMemory, whose value is 4.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// ユニットパラメータファイルクラス
    /// </summary>
    internal class UnitParameterFile : FileType2
    {
        private const string FileName = "UNIT";
        public override string Extension { get { return "*.PRM"; } }

        internal UnitParameterFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
