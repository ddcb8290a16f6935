/*
 * Keeps an ordered list of composite I/O unit entries for an intermediate parameter of type 48.
 * The list is filled one entry at a time and read back by count and zero-based index, or copied
 * out whole into a caller's list.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// 複合I/O配置ユニット情報
    /// </summary>
	public class CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit : CGCParam_IntermediateParam , IGCParam_IntermediateParam_NetCComposition_SliceIOExUnit
    {
        /// <summary>
        /// 複合I/O配置ユニット情報、複数保持
        /// </summary>
        private List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT> m_stSliceIOExUnitList;

        /// <summary>
        /// コンストラクタ（CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit）
        /// </summary>
        public CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit() : base()
        {
            // 値の初期化
            this.SetIntermediateType(48u);
            this.m_stSliceIOExUnitList = new List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT>();
        }

        #region IGCParam_IntermediateParam_NetCComposition_SliceIOExUnit メンバ

        public virtual uint AddSliceIOExUnit(ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT stSliceIOExUnit)
        {
            // Appends with no duplicate check; the return value is always 0.
            this.m_stSliceIOExUnitList.Add(stSliceIOExUnit);
            return 0;
        }

        public virtual uint GetSliceIOExUnitListSize(ref uint lpdwListSize)
        {
            lpdwListSize = (uint)this.m_stSliceIOExUnitList.Count;
            return 0;
        }

        public virtual uint GetSliceIOExUnitAt(ref ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT lpstSliceIOExUnit, uint dwIndex)
        {
            // The index is zero-based, unlike the FXV lists. An index at or past the count throws
            // from the list indexer rather than returning an error code.
            lpstSliceIOExUnit = m_stSliceIOExUnitList[(int)dwIndex];
            return 0;
        }

        public virtual void CopyList(ref List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT> SliceIOExUnitList)
        {
            // Empties the caller's list and refills it in this object's order. The caller keeps
            // the same list object, but its previous contents are lost.
            SliceIOExUnitList.Clear();
            SliceIOExUnitList.InsertRange(0, this.m_stSliceIOExUnitList);
        }
        #endregion
 
    }
}
