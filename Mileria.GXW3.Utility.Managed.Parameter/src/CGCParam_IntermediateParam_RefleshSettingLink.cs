/*
 * Holds link refresh records for intermediate type 25. Each record has a CPU device type, a CPU
 * label, an ST_PARAM_EDEVICE device and a send point count. Records are appended with AddData and
 * read back by index after GetListSize, and the holder keeps and returns the same objects it was
 * given.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_LINKREFLESH_SETTING" />
    public class ST_PARAM_LINKREFLESH_SETTING
    {
        /// <summary>
        /// 対象CPUユニット種類
        /// </summary>
        public UInt16 wCpuDevType;
        /// <summary>
        /// 対象CPUラベル
        /// </summary>
        public string szCpuLabel;
        /// <summary>
        /// 対象デバイス
        /// </summary>
        public ST_PARAM_EDEVICE stUnitDevice;
        /// <summary>
        /// 送信点数
        /// </summary>
        public UInt32 dwSendPoint;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_LINKREFLESH_SETTING()
        {
            // Defaults the scalar fields to 0 and the label to empty.
            wCpuDevType = (ushort)0;
            szCpuLabel = "";
            dwSendPoint = (uint)0;

            // Each record builds its own device object, so two default records never share an
            // ST_PARAM_EDEVICE instance.
            stUnitDevice = new ST_PARAM_EDEVICE();
        }
    }

    /// <see cref="CGCParam_IntermediateParam_RefleshSettingLink" />
    public class CGCParam_IntermediateParam_RefleshSettingLink : CGCParam_IntermediateParam, IGCParam_IntermediateParam_RefleshSettingLink
    {
        /// <summary>
        /// リンクリフレッシュ設定
        /// </summary>
        private List<ST_PARAM_LINKREFLESH_SETTING> m_stRefleshSettingLinkList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_RefleshSettingLink()
        {
            // Passes 25 to the inherited SetIntermediateType.
            SetIntermediateType((uint)25);
            this.m_stRefleshSettingLinkList = new List<ST_PARAM_LINKREFLESH_SETTING>();
        }

        /// <see cref="ST_PARAM_LINKREFLESH_SETTING" />
        public virtual uint AddData(ST_PARAM_LINKREFLESH_SETTING stRefleshSettingLink)
        {
            // Appends in call order without validating the label or the send point count.
            this.m_stRefleshSettingLinkList.Add(stRefleshSettingLink);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // The count returned bounds GetAtData indexes to 0 through count minus 1.
            lpdwListSize = ((uint)(this.m_stRefleshSettingLinkList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_LINKREFLESH_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_LINKREFLESH_SETTING lpstRefleshSettingLink)
        {
            List<ST_PARAM_LINKREFLESH_SETTING> list = this.m_stRefleshSettingLinkList;
            // Outside that bound, the list indexer throws ArgumentOutOfRangeException.
            lpstRefleshSettingLink = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
