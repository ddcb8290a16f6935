/*
 * Describes a label declared in a domain and adds an access modifier. Its class string is built
 * from the domain scope, the access modifier and the persistence, joined by underscores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ファンクションブロック本体内ラベル情報
    /// </summary>
    public class MemberLabelInfo : LabelInfo
    {
        /// <summary>
        /// アクセス修飾子
        /// </summary>
        public AccessModifier AccessModifier;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <param name="domainInfo">ドメイン情報</param>
        /// <param name="vt">ラベル種別</param>
        /// <param name="am">アクセス修飾子</param>
        /// <param name="pt">保持属性</param>
        public MemberLabelInfo(string name, DomainInfo domainInfo, TypeInfo vt, AccessModifier am = AccessModifier.Private, Persistence pt = Persistence.Non)
            : base(name, domainInfo, vt, pt)
        {
            AccessModifier = am;
        }

        /// <summary>
        /// ラベル区分属性を文字列表現で返す。
        /// EB713 対応（POU表示用ウィンドウに表示するラベルに区分表示が違っている不具合修正）
        /// </summary>
        /// <returns>ラベル区分属性（ラベルを使用している位置によって取るパターンが変化）</returns>
        public override string GetLabelClassExpression()
        {
            List<String> attrs = new List<String>();

            attrs.Add("VAR");
            // Reads the scope through DomainInfo, so DomainInfo must be set; only a Project domain
            // (Global scope) adds "GLOBAL", while System, Local and Undef add nothing.
            switch (DomainInfo.GetScope())
            {
                case LabelScope.Global:
                    attrs.Add("GLOBAL");
                    break;
                case LabelScope.Local:
                default:
                    break;
            }

            // Only Public adds a word; Private, the constructor default, adds nothing.
            switch (AccessModifier)
            {
                case AccessModifier.Public:
                    attrs.Add("PUBLIC");
                    break;
                case AccessModifier.Private:
                default:
                    break;
            }

            // Persistence adds at most one word: a public retained label in a project domain gives
            // "VAR_GLOBAL_PUBLIC_RETAIN", and a private local one with no persistence gives "VAR".
            switch (Persistence)
            {
                case Persistence.Constant:
                    attrs.Add("CONSTANT");
                    break;
                case Persistence.Retain:
                    attrs.Add("RETAIN");
                    break;
                case Persistence.Non:
                default:
                    break;
            }
            return String.Join("_", attrs);
        }
    }
}
