/*
 * Describes a FileType1 file of kind SafetySequenceProgramFile with the *.SPG pattern; the name,
 * number and CRC come from the caller and go unchanged to the base.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// シーケンスプログラムファイルクラス
    /// </summary>
    internal class SafetySequenceProgramFile : FileType1
    {
        public override FileType1Kind Kind { get { return FileType1Kind.SafetySequenceProgramFile; } }
        public override string Extension { get { return "*.SPG"; } }

        internal SafetySequenceProgramFile(string name, ushort number, ulong crc) : base(name, number, crc) { }
    }
}
