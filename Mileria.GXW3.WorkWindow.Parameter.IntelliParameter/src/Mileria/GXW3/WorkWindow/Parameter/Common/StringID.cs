/*
 * Declares part of the StringID class with an empty parameterless constructor.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using RESOURCE = Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
        public StringID()
        {
        }
    }
}
