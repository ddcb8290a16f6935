/*
 * Describes a FileType1 file of kind SequenceProgramFile with the *.PRG pattern, built from a
 * caller-supplied name, number and CRC like its safety counterpart.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// シーケンスプログラムファイルクラス
    /// </summary>
    internal class SequenceProgramFile : FileType1
    {
        public override FileType1Kind Kind { get { return FileType1Kind.SequenceProgramFile; } }
        public override string Extension { get { return "*.PRG"; } }

        internal SequenceProgramFile(string name, ushort number, ulong crc) : base(name, number, crc) { }
    }
}
