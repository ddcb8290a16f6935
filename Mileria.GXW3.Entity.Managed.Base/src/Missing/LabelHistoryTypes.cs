// The operation kinds the label editors record with ILabelBase.StartHistory/EndHistory; no part
// declared them (306 names them). 258's label history keeps the rows only, so the values are tags.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The kind of element a history entry changes.</summary>
    public enum ElementTypeEnum
    {
        ElementType_LABEL = 1,
    }

    /// <summary>The global label row command a history entry ends.</summary>
    public enum EditGlobalLabelRowCommandType
    {
        EditGlobalLabelRowCommandType_CHANGE_GLOBAL_LABEL_NAME = 1,
    }
}
