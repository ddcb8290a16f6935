/*
 * Describes a FileType1 file of kind SafetyFunctionBlockFile with the *.SPB pattern, built like
 * FunctionBlockFile from a caller-supplied name, number and CRC.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// ファンクションブロックファイルクラス
    /// </summary>
    internal class SafetyFunctionBlockFile : FileType1
    {
        public override FileType1Kind Kind { get { return FileType1Kind.SafetyFunctionBlockFile; } }
        public override string Extension { get { return "*.SPB"; } }

        internal SafetyFunctionBlockFile(string name, ushort number, ulong crc) : base(name, number, crc) { }
    }
}
