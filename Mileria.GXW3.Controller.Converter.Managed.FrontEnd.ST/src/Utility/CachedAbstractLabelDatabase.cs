/*
 * Caches a label set while leaving out entries that are return arguments whose label ID is an ENO
 * ID; every other entry is cached through CacheLabelInfo.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility
{
    public class CachedAbstractLabelDatabase : global::Mileria.GXW3.Utility.Managed.Storage.Base.CachedAbstractLabelDatabase
    {
        public CachedAbstractLabelDatabase(AbstractLabelDatabase target) : base(target)
        {
        }

        protected override void CacheLabelInfos(LabelInfo[] infos)
        {
            foreach (var info in infos)
            {
                // Both tests must hold to skip an entry; a return argument with a non-ENO ID is
                // still cached.
                if (ArgLabelInfo.IsReturn(info) && Pou.IsEnoId(info.LabelId))
                {
                    continue;
                }
                CacheLabelInfo(info);
            }
        }
    }
}
