// Missing from the first commit: the label row caches the ladder indexer and search engine refresh
// before they read a body's labels (the POU's local labels, and the project's global labels when
// asked), through the label elements' own UpdateRowDataCache.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    internal static class LabelRowCaches
    {
        /// <summary>Refreshes the local label rows of the body's POU and, with
        /// <paramref name="globals"/>, every global label's rows.</summary>
        internal static void Update(ILdBody ldBody, bool globals)
        {
            IElement pou = ldBody.Parent;
            ILabelBase local = (pou == null) ? null : pou.FindFirstChild(Types.LocalLabel) as ILabelBase;
            if (local != null)
            {
                local.UpdateRowDataCache();
            }
            if (!globals)
            {
                return;
            }
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("Project");
                if (root == null)
                {
                    return;
                }
                foreach (IElement global in root.FindDescendants(Types.GlobalLabel))
                {
                    ILabelBase labelBase = global as ILabelBase;
                    if (labelBase != null)
                    {
                        labelBase.UpdateRowDataCache();
                    }
                }
            }
        }
    }
}
