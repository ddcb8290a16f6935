/*
 * Declares a modified-state flag that implementers expose for reading and writing, along with a
 * link to a parent object that implements the same interface.
 */
#region using

using System.Diagnostics.CodeAnalysis;

using Mileria.SOLNORIA.Common;
#endregion

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// IMNCDirtyRelayのプロパティ
    /// </summary>
    public interface IMNCDirtyRelay
    {
        #region Properties
        /// <summary>
        /// 親クラスのDirtyRelayオブジェクト
        /// </summary>
        IMNCDirtyRelay cParent
        {
            get;
        }

        /// <summary>
        /// Dirtyフラグ
        /// </summary>
        bool bIsDirty
        {
            get;
            set;
        }
        #endregion
    }
}
