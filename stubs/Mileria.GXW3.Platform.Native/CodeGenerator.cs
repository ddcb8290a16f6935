// Stand-in for the maker's native code generator (instruction list to program code, SFC
// transition text to code). The instruction set and its encoding are the engine's own, so the
// stand-in converts nothing: every request reports "not converted" with no code produced.
namespace Mileria.GXW3.Platform.Native
{
    public static class CodeGenerator
    {
        /// <summary>The result of a request the stand-in engine cannot convert.</summary>
        public const int NotConverted = 0x01900001;

        /// <summary>Instruction text to program code: nothing is produced.</summary>
        public static int ChangePCodeEx(char[] instruction, int length, uint property, ref byte[] code, ref int count, ref byte status)
        {
            count = 0;
            status = 0;
            return NotConverted;
        }

        /// <summary>
        /// SFC transition text to program code: nothing is produced; the error covers the whole
        /// text from the first character.
        /// </summary>
        public static int MelsapLToP(string melsapL, ref int size, ref byte[] code, ushort offsetX, ref ushort errorOffset, ref ushort errorLength)
        {
            size = 0;
            errorOffset = 0;
            errorLength = (ushort)(melsapL == null ? 0 : melsapL.Length);
            return NotConverted;
        }
    }
}
