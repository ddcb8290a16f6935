/*
 * Wraps another AbstractLabelDatabase and puts a read-through cache in front of its label lookups.
 * Adds, domain lookups, SetComment and Reset go unchanged to the wrapped target. LookupByName and
 * LookupById first consult GlobalLabelInfoCache.Instance, and on a miss they store whatever the
 * target returns. Bulk lookups and _PrepareCache put every returned LabelInfo into that cache, so
 * later single lookups can be served without reaching the target. The cache is one shared
 * instance: entries put by one wrapper are seen by every other wrapper, and ClearCache empties it
 * for all of them.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    ///  <see cref=",Mileria.GXW3.Domain.Managed.Lang.AbstractLabelDatabase"/>ø™√≈«∞“ª¥ŒµƒLabelInfo Cache
    /// </summary>
    public class CachedAbstractLabelDatabase : AbstractLabelDatabase
    {
        /// <summary>
        /// <see cref=",Mileria.GXW3.Domain.Managed.Lang.AbstractLabelDatabase"/> Target
        /// </summary>
        private AbstractLabelDatabase Target = null;

        /// <summary>
        /// The base class receives the target's DomainId and two nulls, and every other operation
        /// goes through Target. A null target makes reading target.DomainId throw before the field
        /// is set.
        /// </summary>
        public CachedAbstractLabelDatabase(AbstractLabelDatabase target)
            : base(target.DomainId, null, null)
        {
            this.Target = target;
        }

        public override Id Add(Id domainId, string name, TypeInfo vt, AccessModifier am, Persistence pt)
        {
            return Target.Add(domainId, name, vt, am, pt);
        }

        public override Id Add(Id domainId, string name, TypeInfo vt, AccessModifier am)
        {
            // Forwards with Persistence.Non filled in, the same default the three-argument
            // overload supplies.
            return Target.Add(domainId, name, vt, am, Persistence.Non);
        }

        public override Id Add(Id domainId, string name, TypeInfo vt)
        {
            // Calls this object's own five-argument overload rather than Target, so a subclass
            // overriding that overload also sees these calls; Private access and Persistence.Non
            // are the defaults.
            return Add(domainId, name, vt, AccessModifier.Private, Persistence.Non);
        }

        public override Id Add(Id domainId, string name, TypeInfo vt, IoMode im, Persistence pt)
        {
            return Target.Add(domainId, name, vt, im, pt);
        }

        public override Id Add(Id domainId, string name, TypeInfo vt, IoMode im)
        {
            return Target.Add(domainId, name, vt, im, Persistence.Non);
        }

        public override Id AddMember(Id domainId, string name, TypeInfo ti)
        {
            return Target.AddMember(domainId, name, ti);
        }

        public override Id AddDomain(string name, DomainType type)
        {
            return Target.AddDomain(name, type);
        }

        public override DomainInfo LookupDomainById(Id domainId)
        {
            return Target.LookupDomainById(domainId);
        }

        public override DomainInfo LookupDomainByName(string name)
        {
            return Target.LookupDomainByName(name);
        }

        public override LabelInfo LookupByDomainAndName(Id domain, string name)
        {
            return Target.LookupByDomainAndName(domain, name);
        }

        public override LabelInfo LookupByDomainAndName(string domain, string name)
        {
            return Target.LookupByDomainAndName(domain, name);
        }

        /// <summary>
        /// Cache hits are keyed by the target's DomainId plus the name, so only labels of the
        /// wrapped domain are looked for. A null result from the target is not stored, so a name
        /// that does not exist reaches the target on every call.
        /// </summary>
        public override LabelInfo LookupByName(string name)
        {
            //use the cache first
            LabelInfo ret = GlobalLabelInfoCache.Instance.Get(Target.DomainId, name);
            if (ret != null)
                return ret;

            ret = Target.LookupByName(name);
            if (ret != null)
                GlobalLabelInfoCache.Instance.Put(ret);

            return ret;
        }

        /// <summary>
        /// Same read-through pattern keyed by Id alone: a hit returns the cached LabelInfo without
        /// touching the target, and a non-null miss is put into the shared cache before being
        /// returned.
        /// </summary>
        public override LabelInfo LookupById(Id label)
        {

            //use the cache first
            LabelInfo ret = GlobalLabelInfoCache.Instance.Get(label);
            if (ret != null)
                return ret;

            ret = Target.LookupById(label);
            if (ret != null)
                GlobalLabelInfoCache.Instance.Put(ret);

            return ret;
        }

        public override LabelInfo Lookup(Label label)
        {
            // The label must actually be a DefinedLabel; any other Label subtype makes the cast
            // throw InvalidCastException.
            return LookupById(((DefinedLabel)label).Id);
        }

        public override LabelInfo Lookup(DefinedLabel label)
        {
            return LookupById(label.Id);
        }

        public override LabelInfo[] LookupAllInDomain(Id domain)
        {
            // Every LabelInfo of the domain is put into the shared cache, warming later single
            // lookups; an empty array caches nothing. Entries are written directly rather than
            // through CacheLabelInfos, so an override of that hook does not see them.
            LabelInfo[] ret = Target.LookupAllInDomain(domain);

            foreach (LabelInfo info in ret)
            {
                GlobalLabelInfoCache.Instance.Put(info);
            }

            return ret;
        }

        public override LabelInfo[] LookupAllInDomainInStOrder(Id domain)
        {
            LabelInfo[] ret = Target.LookupAllInDomainInStOrder(domain);
            // Goes through the virtual CacheLabelInfos hook, so a subclass can change what this
            // ordered lookup caches.
            CacheLabelInfos(ret);

            return ret;
        }

        protected virtual void CacheLabelInfos(LabelInfo[] infos)
        {
            foreach (LabelInfo info in infos)
            {
                CacheLabelInfo(info);
            }
        }

        protected void CacheLabelInfo(LabelInfo info)
        {
            GlobalLabelInfoCache.Instance.Put(info);
        }

        public override void Reset()
        {
            // Only the target is reset; entries already in the shared cache stay until ClearCache
            // is called.
            Target.Reset();
        }

        public void ClearCache()
        {
            // Empties the shared instance, so entries put by every wrapper are dropped, not just
            // this one's.
            GlobalLabelInfoCache.Instance.Clear();
        }

        public override void SetComment(string name, string comment, int visibleNo)
        {
            Target.SetComment(name, comment, visibleNo);
        }

        public override string GetLabelName(DefinedLabel label)
        {
            // Goes through Lookup and so LookupById, which serves the name from the cache when
            // present; an unknown label yields null instead of throwing.
            LabelInfo ret = this.Lookup(label);
            if (ret == null)
                return null;

            return ret.Name;
        }

        public override TypeInfo GetLabelType(DefinedLabel label)
        {
            LabelInfo ret = this.Lookup(label);
            if (ret == null)
                return null;

            return ret.LabelType;
        }

        public override void _PrepareCache()
        {
            // Global rows are loaded only while GvlCached is false, and then the flag is set, so
            // every wrapper sharing the cache skips them after the first call. The flag is set
            // after the loop, so an exception thrown during loading leaves it false and the next
            // call tries again.
            if (!GlobalLabelInfoCache.Instance.GvlCached)
            {
                //cache global labels
                foreach (LabelInfo info in Target.LookupAllGlobalRows())
                {
                    GlobalLabelInfoCache.Instance.Put(info);
                }

                GlobalLabelInfoCache.Instance.GvlCached = true;
            }

            //cache local labels
            foreach (LabelInfo info in Target.LookupAllLocalRows())
            {
                // Local rows have no guarding flag, so each call re-reads them from the target and
                // puts them again.
                GlobalLabelInfoCache.Instance.Put(info);
            }
        }

    }
}
