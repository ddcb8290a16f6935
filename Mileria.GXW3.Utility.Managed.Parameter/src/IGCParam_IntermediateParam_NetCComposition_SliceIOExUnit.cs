/*
 * Declares an intermediate parameter holding a list of slice I/O extension-unit entries. They are
 * added one at a time, counted with GetSliceIOExUnitListSize and read by index.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    using System.Collections.Generic;
    #endregion

    public interface IGCParam_IntermediateParam_NetCComposition_SliceIOExUnit :
        IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddSliceIOExUnit(ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT stSliceIOExUnit);

        UInt32 GetSliceIOExUnitListSize(ref UInt32 dwListSize);

        UInt32 GetSliceIOExUnitAt(ref ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT lpstSliceIOExUnit, UInt32 dwIndex);

        /// <summary>
        /// Copies all entries into the caller's list in one call instead of one at a time.
        /// </summary>
        void CopyList(ref List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT> SliceIOExUnitList);
        #endregion
    }
}
