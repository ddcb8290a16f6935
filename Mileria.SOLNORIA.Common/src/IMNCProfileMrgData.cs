/*
 * Describes a profile entry in a delete operation: callers read its unit catalog data and whether
 * it is marked for deletion, then write back the outcome.
 */
#region using

using System.Diagnostics.CodeAnalysis;

using Mileria.SOLNORIA.Common;

#endregion

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// IMNCProfileMrgDataのプロパティ
    /// </summary>
    public interface IMNCProfileMrgData
    {
        #region Properties
        /// <summary>
        /// プロファイル削除の成否
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        bool DeleteSuccess
        {
            // Write-only, so implementers receive the deletion result but expose no getter for it.
            set;
        }

        /// <summary>
        /// ユニット情報
        /// </summary>
        SOLNORIAUnitCatalogData UnitCatalogData
        {
            get;
        }

        /// <summary>
        /// 削除対象フラグ
        /// </summary>
        bool IsDeleteTarget
        {
            get;
        }
        #endregion
    }
}
