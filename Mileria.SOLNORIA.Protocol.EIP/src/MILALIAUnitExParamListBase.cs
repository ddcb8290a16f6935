/*
 * A list of unit extended-parameter items that keeps a reference to the owning data object and
 * supplies shared file writing and refresh-list gathering over its items. Reading is left to
 * subclasses, since the base ReadUEPFile returns NOT_IMPLEMENTED. WriteUEPFile writes the items in
 * list order to one stream and stops at the first non-success code, which it returns.
 * GetAutoRefreshConnectionDataList asks each item for an O2T and a T2O entry and appends the
 * non-null ones to lists the caller supplies.
 */
using System.Collections.Generic;
using System.IO;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    class MILALIAUnitExParamListBase<T> : List<T> where T : MILALIAUnitExParamBase
    {
        protected MILALIAUnitExParamData m_cUEPData;

        public MILALIAUnitExParamData UEPData
        {
            get { return m_cUEPData; }
        }

        public MILALIAUnitExParamListBase(MILALIAUnitExParamData cUEPData)
        {
            m_cUEPData = cUEPData;
        }

        /// <summary>
        /// Subclasses override this; the base returns NOT_IMPLEMENTED without touching the stream
        /// or the position.
        /// </summary>
        public virtual uint ReadUEPFile(ref FileStream reader, ushort usRegistCnt, ref int iPos)
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        public virtual uint WriteUEPFile(ref FileStream writer)
        {
            uint uiRCode = SOLNORIAReturnCode.SUCCESS;

            foreach (var item in this)
            {
                uiRCode = item.WriteUEPFile(ref writer);
                // Items after a failing one are not written, so the stream may hold only part of
                // the set; an empty list returns SUCCESS.
                if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode) { break; }
            }

            return uiRCode;
        }
        public virtual uint GetAutoRefreshConnectionDataList(ref List<MILALIAAutoRefreshConnectionData> cAutoRefreshConnectionDataO2TList, ref List<MILALIAAutoRefreshConnectionData> cAutoRefreshConnectionDataT2OList)
        {
            uint uiRCode = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // The caller must create both lists; this method only appends, so entries already
                // in them are kept.
                if (null == cAutoRefreshConnectionDataO2TList || null == cAutoRefreshConnectionDataT2OList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                foreach (var item in this)
                {
                    MILALIAAutoRefreshConnectionData cAutoRefreshData_O2T = null;
                    MILALIAAutoRefreshConnectionData cAutoRefreshData_T2O = null;

                    uiRCode = item.GetAutoRefreshConnectionData(out cAutoRefreshData_O2T, out cAutoRefreshData_T2O);
                    if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                    {
                        // Any item failure is mapped to SYSTEM_ERROR and returns at once; entries
                        // appended for earlier items stay in the lists.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // An item may supply neither, one or both directions; null means that
                    // direction has no refresh entry.
                    if (null != cAutoRefreshData_O2T)
                    {
                        cAutoRefreshConnectionDataO2TList.Add(cAutoRefreshData_O2T);
                    }

                    if (null != cAutoRefreshData_T2O)
                    {
                        cAutoRefreshConnectionDataT2OList.Add(cAutoRefreshData_T2O);
                    }
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
    }
}
