using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
    }
}
