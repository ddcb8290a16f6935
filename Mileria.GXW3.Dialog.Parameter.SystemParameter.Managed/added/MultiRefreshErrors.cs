// Missing from the multi-CPU refresh setting's files (070, 268, built here): the error numbers it
// raises and filters. Values chosen here: the refresh total over the area is the checker's
// ErrorCodes.Parameter_M_MultiCpuRef_TotalPoint; the divided device takes an unused checker number.
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>Checker results the refresh setting's input check passes over or always reports.</summary>
    public enum ErrorIDType : uint
    {
        /// <summary>A device range split across a word boundary: not charged to the edited cell.</summary>
        ERR_PARAM_MULTICPU_REFRESH_DIVIDED_DEVICE = 0x0001206E,
        /// <summary>The CPU's refresh total is over its area: reported whatever cell was edited.</summary>
        ERR_PARAM_MULTICPU_REFRESH_MEMORY_OVER = ErrorCodes.Parameter_M_MultiCpuRef_TotalPoint,
    }
}

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>The refresh setting's own (UI) errors, raised through CheckerAccessor.MakeUIError.</summary>
    public enum ErrorType_MultiCpuRefresh : uint
    {
        /// <summary>A row with a device but no count, or a count but no device: the UI error that
        /// keeps its node, row and column (the one the routing editor raises for a blank field).</summary>
        EmptyDeviceError = 10,
    }
}
