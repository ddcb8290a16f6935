#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_IPFILTER_SETTING" />
    public class ST_PARAM_IPFILTER_SETTING
    {
        /// <summary>
        /// [IP Address(192.168.0.100)][IP Address mask(0.0.0.1)][IP Address mask(0.0.0.1)] 
        /// 最大:3,最小:3,要素数:3 
        /// </summary>
        public List<UInt16> StartIPAddress;

        /// <summary>
        /// [IP Address(192.168.0.110)][IP Address mask(0.0.0.30)][IP Address mask(0.0.0.30)] 
        /// 最大:3,最小:3,要素数:3 
        /// </summary>
        public List<UInt16> EndIPAddress;

        /// <summary>
        /// [IP Address(192.168.0.105)][IP Address mask(0.0.0.0)][IP Address mask(0.0.0.2)] 
        /// 最大:3,最小:3,要素数:3 
        /// </summary>
        public List<List<UInt16>> ExcludeIPAddress;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_IPFILTER_SETTING()
        {
            // All three lists start empty; the three-element layout in the field comments is left
            // to callers to fill.
            this.StartIPAddress = new List<UInt16>();
            this.EndIPAddress = new List<UInt16>();
            // Each exclude entry is its own list, so the number of exclusions can vary from filter
            // to filter.
            this.ExcludeIPAddress = new List<List<UInt16>>();
        }
    }

    /// <see cref="CGCParam_IntermediateParam_IPFilterSetting" />
    public class CGCParam_IntermediateParam_IPFilterSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_IPFilterSetting
    {
        /// <summary>
        /// IPフィルタ設定
        /// </summary>
        private List<ST_PARAM_IPFILTER_SETTING> m_stIPFilterSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_IPFilterSetting()
        {
            // The type code identifies the IP filter holder to the base class.
            SetIntermediateType((uint)29);
            this.m_stIPFilterSettingList = new List<ST_PARAM_IPFILTER_SETTING>();
        }

        /// <see cref="ST_PARAM_IPFILTER_SETTING" />
        public virtual uint AddData(ST_PARAM_IPFILTER_SETTING stIPFilterSetting)
        {
            // Stored by reference; element counts of the inner lists are not checked.
            this.m_stIPFilterSettingList.Add(stIPFilterSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            lpdwListSize = ((uint)(this.m_stIPFilterSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_IPFILTER_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_IPFILTER_SETTING lpstIPFilterSetting)
        {
            // Out-of-range indexes throw; the return value is always 0.
            List<ST_PARAM_IPFILTER_SETTING> list = this.m_stIPFilterSettingList;
            lpstIPFilterSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
