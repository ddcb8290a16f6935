/*
 * Describes a FileType1 file of kind FunctioinBlockFile with the *.PFB pattern; the name, number
 * and CRC come from the caller and go unchanged to the base.
 */
namespace Recording.InterfaceData.Files
{
    /// <summary>
    /// ファンクションブロックファイルクラス
    /// </summary>
    internal class FunctionBlockFile : FileType1
    {
        public override FileType1Kind Kind { get { return FileType1Kind.FunctioinBlockFile; } }
        public override string Extension { get { return "*.PFB"; } }

        internal FunctionBlockFile(string name, ushort number, ulong crc) : base(name, number, crc) { }
    }
}
