namespace Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter.Impl
{
    /// <summary>
    /// What the code generator adapter's ChangePCode is asked to produce (its mode byte, a mask): the
    /// intermediate code, and whether the instruction text stands in brackets (a pseudo instruction
    /// the CSV import (220) takes in).
    /// </summary>
    [System.Flags]
    public enum PCodeType : byte
    {
        MidCode = 0x01,
        InBracket = 0x02,
    }
}
