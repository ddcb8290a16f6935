namespace Mileria.GXW3.Platform.Managed
{
    using Mileria.GXW3.Platform.Native;

    public partial class ESProgramCodeProxy
    {
        /// <summary>
        /// Converts one instruction to program code through the native code generator; 0 when
        /// converted.
        /// </summary>
        public virtual int ChangePCodeEx(char[] szInstruction, int iLength, uint dwProperty, ref byte[] lpCode, ref int lpCount, ref byte lpStatus)
        {
            return CodeGenerator.ChangePCodeEx(szInstruction, iLength, dwProperty, ref lpCode, ref lpCount, ref lpStatus);
        }
    }
}
