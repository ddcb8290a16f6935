/*
 * Label database for the ST front end that stores label details in an EntityStLabelInfoDatabase
 * and records which ST variant is being compiled: plain ST, SFC transition ST or SFC step ST.
 * Domain lookups by name fall back to loading the function when the cached lookup misses, and
 * every lookup result passes a filter that hides functions judged unavailable.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Exception.Base;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility
{
    public partial class EntityLabelDatabase : global::Mileria.GXW3.Utility.Managed.Storage.Base.EntityLabelDatabase
    {
        public EntityLabelDatabase(
            Id domainId,
            AdapterFactory factory,
            STFrontEndOption option,
            string rootName)
            : base(domainId, factory, rootName)
        {
            this.LabelInfoDatabase = new EntityStLabelInfoDatabase(domainId, factory, rootName);
            // TranslateSFC off means plain ST regardless of ParseSfcTransition; with SFC on,
            // transition parsing selects the transition variant and otherwise the step variant.
            if (!option.TranslateSFC)
            {
                langType = ProgramLanguageType.ST;
            }
            else if (option.ParseSfcTransition)
            {
                langType = ProgramLanguageType.SFC_Tran_ST;
            }
            else
            {
                langType = ProgramLanguageType.SFC_Step_ST;
            }
        }

        private int langType;

        /// <summary>
        /// 関数情報の検索ではfnCacheInfoに存在する情報しか取得できないケースがあるため
        /// 見つからない場合はLoadFunctionを介して関数情報を検索する。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override DomainInfo LookupDomainByName(String name)
        {
            // The cached lookup is tried first; on a miss LoadFunction is called and the lookup is
            // repeated, and a null from that second lookup passes through the filter unchanged.
            DomainInfo info = base.LookupDomainByName(name);
            if (info != null)
            {
                return AvailableDomainFilter(info);
            }

            LoadFunction(name);
            return AvailableDomainFilter(base.LookupDomainByName(name));
        }

        /// <summary>
        /// 関数以外のドメイン情報は素通りさせ、
        /// 関数の情報については以下のフィルタを適用する
        /// ・システム関数で使えないものは見つからなかったように見せる
        /// ・ユーザ関数
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private DomainInfo AvailableDomainFilter(DomainInfo info)
        {
            if (info == null)
            {
                return info;
            }

            // Only function domains are filtered; labels and other domain types pass through.
            if (info.Type != DomainType.LABEL_FUNCTION)
            {
                return info;
            }

            // An unavailable function is reported as null, the same as not found.
            if (IsUnavailableFunction(info.Name))
            {
                return null;
            }

            return info;
        }

        private bool IsUnavailableUserFunction(string name)
        {
            // User functions count as unavailable only for SFC transition ST; plain ST and SFC
            // step ST allow them.
            if (langType == ProgramLanguageType.SFC_Tran_ST)
            {
                return true;
            }

            return false;
        }

    }
}
