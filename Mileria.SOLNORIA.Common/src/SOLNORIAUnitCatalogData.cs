using System;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// UnitCatalog情報基底クラス
    /// </summary>
    [Serializable]
    public class SOLNORIAUnitCatalogData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected SOLNORIAUnitCatalogData()
        {
        }
    }
}
