// Missing from the first commit: the kinds and access types of the symbols an editor's indexing
// data holds (Tuple item 2 and item 4), numbered as 220's StDocument hands them to the ST parser
// (SymbolTypes.* and AccessTypes.*).
namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    public enum IndexType
    {
        Device = 1,
        GlobalLabel = 2,
        LocalLabel = 3,
        Function = 4,
        NumericConstant = 5,
        StringConstant = 6,
        Instruction = 7,
    }

    public enum AccessType
    {
        Unknown = 0,
        Input = 1,
        Output = 2,
        InOut = 3,
    }
}
