// Written from its callers: LadderCellDefine maps view cell keys to these, the state commands map them to cell commands.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// Kind of a ladder grid cell. UnknownCell is the default value, so LadderCellDefine.ToCellTyep
    /// returns it for a key that has no mapping.
    /// </summary>
    public enum CELL_TYPE
    {
        UnknownCell,
        LDCell,
        LDPCell,
        LDFCell,
        LDICell,
        LDPICell,
        LDFICell,
        PICell,
        StatementCell,
        NoteCell,
        PIStatementCell,
        MEPCell,
        MEFCell,
        INVCell,
        StepNoCell,
        IconCell,
        FoldCell,
        HLineCell,
        ArgumentCell,
        BlankCell,
        CoilCell,
        CommandCell,
        DstCell,
        SrcCell,
        TimerCell,
        EndCell,
        FEndCell,
        HeaderColCell,
        HeaderRowCell,
        FunctionBlockCell,
        FunctionCell,
        IstCell,
        MCCell,
        EGPCell,
        EGFCell,
        VariableCell,
        DisableEditCell,
    }
}
