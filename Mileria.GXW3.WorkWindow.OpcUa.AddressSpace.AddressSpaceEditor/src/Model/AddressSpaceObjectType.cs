/*
 * Kinds of address space nodes, split into global label entries and program POU entries with their
 * local labels.
 */
namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model
{
    public enum AddressSpaceObjectType
    {
        GlobalLabelListFolder,
        GlobalLabelList,
        GlobalLabel,
        GlobalLabelConst,
        GlobalLabelFb,
        GlobalLabelSdt,

        PrgPouFolder,
        PrgPou,
        LocalLabelList,
        LocalLabel,
        LocalLabelConst,
        LocalLabelFb,
        LocalLabelSdt,
    }
}
