/*
 * Describes the FileType2 file with the fixed name CallTreeInfo and the *.CAB pattern, which
 * SourceInformationFile also uses, so only the name tells them apart.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// コールツリー情報ファイルクラス
    /// </summary>
    internal class CallTreeInformationFile : FileType2
    {
        private const string FileName = "CallTreeInfo";
        public override string Extension { get { return "*.CAB"; } }

        internal CallTreeInformationFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
