/*
 * Holds a domain's name, type and id, and maps the domain type to the scope its labels get.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ドメイン情報
    /// </summary>
    public class DomainInfo
    {
        /// <summary>
        /// ドメイン名
        /// </summary>
        public string Name;

        /// <summary>
        /// ドメインID
        /// </summary>
        public Id DomainId;

        /// <summary>
        /// ドメイン種別
        /// </summary>
        public DomainType Type;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ドメイン名</param>
        /// <param name="type">ドメイン種別</param>
        public DomainInfo(string name, DomainType type)
        {
            // DomainId is not set here and stays null until a caller assigns it.
            Name = name;
            Type = type;
        }

        /// <summary>
        /// ラベル適用範囲を返す
        /// </summary>
        /// <returns>ラベル適用範囲</returns>
        public LabelScope GetScope()
        {
            // System maps to System scope, Project to Global, and the three POU kinds to Local;
            // any other type gives Undef.
            switch (Type)
            {
                case DomainType.System:
                    return LabelScope.System;
                case DomainType.Project:
                    return LabelScope.Global;
                case DomainType.Program:
                case DomainType.FunctionBlock:
                case DomainType.Function:
                    return LabelScope.Local;
                default:
                    return LabelScope.Undef;
            }
        }
    }
}
