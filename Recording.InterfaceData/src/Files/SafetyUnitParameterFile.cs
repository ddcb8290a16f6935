/*
 * Describes the FileType2 file named UNIT with the *.SPR pattern, the same pattern that
 * SafetyCPUParameterFile uses under the name CPU.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// ユニットパラメータファイルクラス
    /// </summary>
    internal class SafetyUnitParameterFile : FileType2
    {
        private const string FileName = "UNIT";
        public override string Extension { get { return "*.SPR"; } }

        internal SafetyUnitParameterFile(ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(FileName, ioNumber, driveNumber) { }
    }
}
