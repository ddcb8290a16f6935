/*
 * Describes a *.RSI FileType2 file; unlike the parameter file classes, its name, I/O number and
 * drive have no defaults and must all be given.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// レコーディング設定ファイルクラス
    /// </summary>
    internal class RecordingSettingFile : FileType2
    {
        public override string Extension { get { return "*.RSI"; } }

        internal RecordingSettingFile(string name, ushort ioNumber, DriveNumber driveNumber) : base(name, ioNumber, driveNumber) { }
    }
}
