/*
 * Replaces name lookup with a search of cached name-to-row maps. If the current element is a local
 * label element, its own map is tried first, and then each global label element under "Project" in
 * turn. A hit whose other type is 2 or 3 is handed to the base lookup. Any other hit becomes an
 * UnknownLabelInfo that carries only an id and the name. A miss also goes to the base lookup.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    public class EntityLabelDatabaseForOtherFormat : EntityLabelDatabase
    {
        /// <summary>
        /// The provider's root is set to "Project" before each find.
        /// </summary>
        private EntityProvider EntityProvider = new EntityProvider();
        public EntityLabelDatabaseForOtherFormat(Mileria.GXW3.Domain.Managed.Lang.Id domainId, AdapterFactory factory, string szRootName)
            : base(domainId, factory, szRootName)
        { }

        public EntityLabelDatabaseForOtherFormat(Mileria.GXW3.Domain.Managed.Lang.Id domaiId, EntityLabelInfoDatabase dataBase, AdapterFactory factory)
            : base(domaiId, dataBase, factory)
        { }

        public override LabelInfo LookupByName(string name0)
        {
            // The caches are searched with the upper-cased name, while the base lookup and the
            // returned Name keep the name as given.
            string name = name0.ToUpper(GXW3CultureInfo.CurrentCulture);
            bool exists = false;
            int localVarRowId = 0, oteherType = 0;
            ulong labelId = (DomainId as PouId).ElementId;
            EntityProvider.SetCurrentRoot("Project");
            IElement element = EntityProvider.FindElement(labelId);
            bool bFindGlobalLabel = false;
            LabelInfo info = null;
            // For an element that is not a local label, exists stays false and the base lookup
            // runs.
            if( element is ILocalLabel )
            {
                exists = (element as ILocalLabel).GetSeeRowIDByLabelNameCache(name, ref localVarRowId, ref oteherType);
                if( !exists )
                {
                    EntityProvider.SetCurrentRoot("Project");
                    // The first global label whose cache holds the name wins, and labelId switches
                    // to that element's id.
                    foreach( IElement item in EntityProvider.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel, "Project", true) )
                    {
                        exists = (item as IGlobalLabel).GetSeeRowIDByLabelNameCache(name, ref localVarRowId, ref oteherType);
                        if( exists )
                        {
                            labelId = item.ElemId;
                            bFindGlobalLabel = true;
                            break;
                        }
                    }
                }
            }
            if( exists )
            {
                if( oteherType == 2 || oteherType == 3 )
                {
                    // The base lookup searches by this object's DomainId, even when the hit came
                    // from a global label element.
                    return base.LookupByName(name0);
                }
                else
                {
                    if( bFindGlobalLabel )
                    {
                        // Example: a hit at row 5 of global element 40 gives LabelId(40, 5) with a
                        // Project domain, while a local hit uses a Program domain and the current
                        // element's id.
                        info = new UnknownLabelInfo("", new DomainInfo("", DomainType.Project), Mileria.GXW3.Domain.Managed.Lang.TypeInfo.None, Persistence.GLOBAL);
                        info.LabelId = new LabelId(labelId, localVarRowId);
                        info.Name = name0;
                    }
                    else
                    {
                        info = new UnknownLabelInfo("", new DomainInfo("", DomainType.Program), Mileria.GXW3.Domain.Managed.Lang.TypeInfo.None, Persistence.GLOBAL);
                        info.LabelId = new LabelId(labelId, localVarRowId);
                        info.Name = name0;
                    }
                }
            }
            else
            {
                info = base.LookupByName(name0);
            }
            return info;
        }
    }
}
