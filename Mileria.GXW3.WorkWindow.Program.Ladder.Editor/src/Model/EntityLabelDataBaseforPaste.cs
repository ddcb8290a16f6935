/*
 * Label database that, on construction, caches all global and local label info in two dictionaries
 * keyed by the label name upper-cased with GXW3CultureInfo.CurrentCulture, so lookups ignore case.
 * LookupByName checks the local cache first, then the global one, then falls back to the base
 * lookup. The caches are filled once by CreateCash; calling it again only adds names not already
 * present.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Parameter;
using UOMFB = Mileria.GXW3.Controller.Library.Managed;
using FamilyUnitFBController = Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using WorkWindowCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// GL(OnlineEdit)／ローカルラベル参照赤入力ペースト異帰応対
    /// ラベル名でラベル情報参照方法変更
    /// </summary>
    public class EntityLabelDataBaseforPaste : EntityLabelDatabase
    {
        /// <summary>
        /// Consulted before the global cache, so a local label hides a global label whose name
        /// matches in any case.
        /// </summary>
        private Dictionary<String, LabelInfo> m_localLabelId = new Dictionary<String, LabelInfo>();
        private Dictionary<String, LabelInfo> m_GlobalLabelId = new Dictionary<String, LabelInfo>();

        public EntityLabelDataBaseforPaste(Id domainId, AdapterFactory factory, string szRootName) : base(domainId, factory, szRootName)
        {
            // Later changes to the underlying label database are not reflected unless CreateCash
            // runs again.
            CreateCash();
        }
        public void CreateCash()
        {
            foreach (LabelInfo labelInfo in this.LabelInfoDatabase.GetLabelDataAllGlobalAndLocal())
            {
                // Domain types other than these five are skipped and can only be found through the
                // base lookup.
                switch ((DomainType)labelInfo.DomainInfo.Type)
                {
                    case DomainType.UserGlobal:
                    case DomainType.LibraryGlobal:
                        // GlobalLabel
                        if (!this.m_GlobalLabelId.ContainsKey(labelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture)))
                            this.m_GlobalLabelId.Add(labelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture), labelInfo);
                        break;
                    case DomainType.UserLocal:
                    case DomainType.LibraryUnitFuncBlockLocal:
                    case DomainType.LibraryInterruptLocal:
                        // LocalLabel
                        if (!this.m_localLabelId.ContainsKey(labelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture)))
                            this.m_localLabelId.Add(labelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture), labelInfo);
                        break;
                    default:
                        break;
                }
            }
        }
        public override LabelInfo LookupByName(string labelName)
        {
            // Upper-cased with the same culture as the cache keys, so "cnt" finds a label stored
            // as "Cnt".
            if (this.m_localLabelId.ContainsKey(labelName.ToUpper(GXW3CultureInfo.CurrentCulture)))
                return this.m_localLabelId[labelName.ToUpper(GXW3CultureInfo.CurrentCulture)];

            if (this.m_GlobalLabelId.ContainsKey(labelName.ToUpper(GXW3CultureInfo.CurrentCulture)))
                return this.m_GlobalLabelId[labelName.ToUpper(GXW3CultureInfo.CurrentCulture)];

            // Names absent from both caches fall back to the base class lookup.
            return base.LookupByName(labelName);
        }

    }
}
