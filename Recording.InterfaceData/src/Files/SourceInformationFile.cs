/*
 * Describes the FileType2 file named SourceInfo with the *.CAB pattern; CallTreeInformationFile
 * uses the same pattern, so the fixed name is what identifies it.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// ソース情報ファイルクラス
    /// </summary>
    internal class SourceInformationFile : FileType2
    {
        private const string FileName = "SourceInfo";
        public override string Extension { get { return "*.CAB"; } }

        internal SourceInformationFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
