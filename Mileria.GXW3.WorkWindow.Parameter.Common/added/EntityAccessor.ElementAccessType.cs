// Missing from this assembly's files: the element access kinds callers hand to
// EntityAccessor.OperateElement, named after what they do to the edited data: take a save point
// (open a setup), save it (end the setup fixing the data) or restore it (end it discarding them).
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class EntityAccessor
    {
        public enum ElementAccessType : uint
        {
            SAVE_POINT = SetupOperationType.OpenSetupParameter,
            SAVE = SetupOperationType.EndSetupParameter,
            SAVE_RESTORE = SetupOperationType.CancelSetup,
        }
    }
}
