/*
 * Holds refresh records for intermediate type 13. Each record has a device point count and a top
 * device string. A record can be built empty or copied from another record, and ToString renders
 * it as one tab-separated line. The holder appends records with AddData and returns the stored
 * objects by index after GetListSize.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_MULTICPU_REFLESH" />
    public class ST_PARAM_MULTICPU_REFLESH
    {
        /// <summary>
        /// 送信点数
        /// </summary>
        public UInt32 dwDevicePoint;
        /// <summary>
        /// 対象デバイス
        /// </summary>
        public string szTopDevice;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_MULTICPU_REFLESH(ST_PARAM_MULTICPU_REFLESH src)
        {
            // Copies both fields, and strings are immutable, so later changes to src do not reach
            // the copy; a null src throws NullReferenceException.
            dwDevicePoint = src.dwDevicePoint;
            szTopDevice = src.szTopDevice;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_MULTICPU_REFLESH()
        {
            // The default record has a point count of 0 and an empty device string.
            dwDevicePoint = (uint)0;
            szTopDevice = "";
        }

        /// <summary>
        /// Override the ToString method
        /// </summary>
        /// <returns> string data</returns>
        public override string ToString()
        {
            // Point count, then a tab, then the device: 16 and "D100" give "16\tD100"; an empty
            // device leaves a trailing tab, as in "0\t".
            return this.dwDevicePoint.ToString() + "\t" + this.szTopDevice;
        }
    }

    /// <see cref="CGCParam_IntermediateParam_MultiCpuReflesh" />
    public class CGCParam_IntermediateParam_MultiCpuReflesh : CGCParam_IntermediateParam, IGCParam_IntermediateParam_MultiCpuReflesh
    {
        /// <summary>
        /// 他CPUリフレッシュ設定データ
        /// </summary>
        private List<ST_PARAM_MULTICPU_REFLESH> m_stMultiCpuRefleshList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_MultiCpuReflesh()
        {
            // Passes 13 to the inherited SetIntermediateType.
            SetIntermediateType((uint)13);
            this.m_stMultiCpuRefleshList = new List<ST_PARAM_MULTICPU_REFLESH>();
        }

        /// <see cref="ST_PARAM_MULTICPU_REFLESH" />
        public virtual uint AddData(ST_PARAM_MULTICPU_REFLESH stMultiCpuReflesh)
        {
            // Adds the given object itself; use the copy constructor first if the caller keeps
            // editing its own record.
            this.m_stMultiCpuRefleshList.Add(stMultiCpuReflesh);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns> 0 = OK</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // Returns 0 as the status in every case, and the list count goes through the ref
            // parameter.
            lpdwListSize = ((uint)(this.m_stMultiCpuRefleshList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_MULTICPU_REFLESH" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_MULTICPU_REFLESH lpstMultiCpuReflesh)
        {
            List<ST_PARAM_MULTICPU_REFLESH> list = this.m_stMultiCpuRefleshList;
            // No range check is made, so an index at or above the list size throws
            // ArgumentOutOfRangeException.
            lpstMultiCpuReflesh = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
