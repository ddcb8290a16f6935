/*
 * Describes a *.DCM FileType2 file whose name the caller supplies; the class is public, but only
 * code in this assembly can construct it.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// デバイスコメントファイルクラス
    /// </summary>
    public class DeviceCommentFile : FileType2
    {
        public override string Extension { get { return "*.DCM"; } }

        internal DeviceCommentFile(string name, ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(name, ioNumber, driveNumber) { }
    }
}
