namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>POU kind of a built-in instruction (stBuildinInstructionData.iPouKind).</summary>
    public enum POU_KIND
    {
        POU_INSTRUCTION = 0,
        POU_FUNCTION_BLOCK = 1,
        POU_FUNCTION = 2,
        POU_PROGRAM = 3,
    }

    /// <summary>The same POU kinds under the names the FB/function lists use.</summary>
    public enum ProgramPouKind
    {
        FB = 1,
        FUN = 2,
    }

    /// <summary>Program kinds an instruction may be used in (bits of iProgramEnableFlg).</summary>
    public enum ProgramEnableFlg
    {
        MnrUser = 0x01,
        Safety = 0x20,
    }

    /// <summary>Instruction types (stBuildinInstructionData.iInstructionType) beyond the POU types 0 to 2.</summary>
    public enum InstructionType
    {
        Instruction = 0,
        FunctionBlock = 1,
        Function = 2,
        Label = 3,
        StepLabel = 4,
        Boolean = 5,
    }
}
