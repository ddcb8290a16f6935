/*
 * Caches label information in three maps that Put fills: by label ID, by domain and then
 * upper-cased name, and by upper-cased name for labels whose domain type is Project. A name lookup
 * first tries the given domain's map and then falls back to the project-level map, so a domain
 * entry shadows a project label of the same name. Enabled only gates writes; Get keeps returning
 * whatever was stored before it was switched off. Instance exposes one shared cache, and Clear
 * empties all three maps and resets GvlCached.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    /// <summary>
    /// ラベルマスターのキャッシュ実装
    /// </summary>
    public class GlobalLabelInfoCache
    {
        /// <summary>
        /// GVLのみ設定したかどうか
        /// </summary>
        public bool GvlCached
        {
            // Only the constructor and Clear set this flag here, both to false; setting it to true
            // is left to the callers.
            get;
            set;
        }

        /// <summary>
        /// キャッシュ保持のためのインスタンス
        /// </summary>
        public static GlobalLabelInfoCache Instance = new GlobalLabelInfoCache();

        /// <summary>
        /// ラベルID -> ラベル情報キャッシュ
        /// </summary>
        private Cache<Id, LabelInfo> IdToLabelInfoCache = new Cache<Id,LabelInfo>();

        /// <summary>
        /// ドメインID -> ドメイン内のラベル名称 -> ラベル情報キャッシュ
        /// </summary>
        private Cache<Id, Cache<string, LabelInfo>> NameToLabelInfoCache = new Cache<Id, Cache<string, LabelInfo>>();

        /// <summary>
        /// キャッシュが利用可能であるか。検査したかったらFalseをセットする。
        /// </summary>
        public bool Enabled = true;

        /// <summary>
        /// GVL名 -> ラベル情報キャッシュ
        /// </summary>
        private Cache<string, LabelInfo> GvlNameToLabelInfoCache = new Cache<string, LabelInfo>();

        /// <summary>
        /// The constructor is public, so separate caches can exist alongside the shared Instance.
        /// </summary>
        public GlobalLabelInfoCache()
        {
            GvlCached = false;
        }

        /// <summary>
        /// ラベルIDから情報を取得する
        /// </summary>
        internal LabelInfo Get(Id id)
        {
            // A label ID that was never stored yields null.
            return IdToLabelInfoCache.Get(id);
        }

        /// <summary>
        /// ラベル名から情報を取得する
        /// </summary>
        internal LabelInfo Get(Id domainId, string name)
        {
            LabelInfo info = null;
            // Names are compared after upper-casing with the GXW3 current culture, so abc and ABC
            // find the same entry.
            string key = ToNameKey(name);
            var ctable = NameToLabelInfoCache.Get(domainId);
            if(ctable != null)
            {
                info = ctable.Get(key);
            }
            if(info != null)
            {
                return info;
            }
            // This is reached when the domain has no table or no entry for the name. It returns a
            // project-level label with that name, or null.
            info = GvlNameToLabelInfoCache.Get(key);
            return info;
        }

        /// <summary>
        /// 追加する
        /// </summary>
        internal void Put(LabelInfo info)
        {
            if(!Enabled)
            {
                return;
            }

            // Every stored label can be found by ID. By name it goes into exactly one of the two
            // name maps, chosen by its domain type.
            PutIdToLabelInfo(info.LabelId, info);

            if(info.DomainInfo.Type == DomainType.Project)
            {
                PutGvlNameToLabelInfo(info.Name, info);
            }
            else
            {
                PutNameToLabelInfo(info.DomainInfo.DomainId, info.Name, info);
            }
        }

        /// <summary>
        /// クリアする
        /// </summary>
        public void Clear()
        {
            IdToLabelInfoCache.Clear();
            NameToLabelInfoCache.Clear();
            GvlNameToLabelInfoCache.Clear();
            GvlCached = false;
        }

        private void PutIdToLabelInfo(Id id, LabelInfo info)
        {
            // The helpers check Enabled again themselves, so they store nothing while it is off
            // even when called from outside Put.
            if(!Enabled)
            {
                return;
            }

            IdToLabelInfoCache.Put(id, info);
        }

        private void PutNameToLabelInfo(Id domainId, string name, LabelInfo info)
        {
            if(!Enabled)
            {
                return;
            }

            // The per-domain table is created on first use and registered before the entry is
            // added to it.
            var dtable = NameToLabelInfoCache.Get(domainId);
            if(dtable == null)
            {
                dtable = new Cache<string, LabelInfo>();
                NameToLabelInfoCache.Put(domainId, dtable);
            }
            dtable.Put(ToNameKey(name), info);
        }

        private void PutGvlNameToLabelInfo(string name, LabelInfo info)
        {
            if(!Enabled)
            {
                return;
            }

            GvlNameToLabelInfoCache.Put(ToNameKey(name), info);
        }

        //都度ToUpperするのは重いので直列化時にはやりたくない。
        private string ToNameKey(string name)
        {
            return name.ToUpper(GXW3CultureInfo.CurrentCulture);
        }


    }
}
