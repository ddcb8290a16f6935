namespace Mileria.GXW3.Platform.Managed
{
    using Mileria.GXW3.Platform.Native;

    public partial class ESSubFunctionProxy
    {
        /// <summary>
        /// Converts SFC transition text to program code through the native code generator; 0 when
        /// converted, else the error's offset and length in the text.
        /// </summary>
        public virtual int MelsapLToP(string szMelsapL, ref int lpSize, ref byte[] lpCode, ushort usOffsetX, ref ushort lpErrorOffset, ref ushort lpErrorLength)
        {
            return CodeGenerator.MelsapLToP(szMelsapL, ref lpSize, ref lpCode, usOffsetX, ref lpErrorOffset, ref lpErrorLength);
        }
    }
}
