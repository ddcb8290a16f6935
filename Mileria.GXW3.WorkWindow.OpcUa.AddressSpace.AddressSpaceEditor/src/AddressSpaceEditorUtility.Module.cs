using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    internal partial class AddressSpaceEditorUtility
    {
        /// <summary>
        /// The name of the module element with the traceability ID moduleTraceId, shown in the
        /// editor's messages; empty when the project holds no such element.
        /// </summary>
        private static string GetModuleDisplayName(ulong moduleTraceId)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement module = provider.FindElement(provider.ToElementId(moduleTraceId));
                return module?.Name ?? string.Empty;
            }
        }
    }
}
