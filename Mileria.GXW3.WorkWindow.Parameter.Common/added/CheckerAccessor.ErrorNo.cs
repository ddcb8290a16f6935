// Missing from this assembly's files: the names of the UI error codes MakeUIError takes, as 269's
// event history filter editor passes them. An input left empty is recorded under the code whose
// result carries the node and the position (row, column) of the entry, as 269's routing item info
// does with its UI_ERROR_POSITION.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class CheckerAccessor
    {
        public enum ErrorNo : uint
        {
            ParameterInputDataAllow = 10,
        }
    }
}
