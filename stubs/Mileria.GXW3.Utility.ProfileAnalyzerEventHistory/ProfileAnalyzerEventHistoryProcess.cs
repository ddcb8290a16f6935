// Stand-in for the C++/CLI ProfileAnalyzerEventHistoryProcess over the maker's native profile
// analyzer. It decodes plain fixed-size event records (layout below) with no profile data, so
// outlines, causes and jump information stay empty.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory
{
    /// <summary>
    /// Record layout (little endian, RECORD_SIZE bytes): event type (1), event code (2),
    /// event status (2), slot No. (1), I/O No. (2), occur time as DateTime ticks (8).
    /// </summary>
    public class ProfileAnalyzerEventHistoryProcess : IProfileAnalyzerEventHistoryProcess
    {
        public const int RECORD_SIZE = 16;

        public bool AnalysisEventHistoryData(byte[] bData, int iEventNum, EventHistoryFileType fileType, out List<stDispEventData> stDispEventDataList)
        {
            stDispEventDataList = new List<stDispEventData>();
            if (null == bData)
            {
                return false;
            }
            int count = Math.Min(iEventNum, GetEventNumber(bData));
            for (int i = 0; i < count; i++)
            {
                int o = i * RECORD_SIZE;
                stDispEventData data = new stDispEventData();
                data.bEventType = bData[o];
                data.usEventCode = BitConverter.ToUInt16(bData, o + 1);
                data.usEventStatus = BitConverter.ToUInt16(bData, o + 3);
                data.bSlotNo = bData[o + 5];
                data.usIONo = BitConverter.ToUInt16(bData, o + 6);
                data.cOccurTime = new DateTime(BitConverter.ToInt64(bData, o + 8));
                data.stDetailDataList = new List<stDetailData>();
                data.szOutline = "";
                data.szUnitName = "";
                data.szCause = "";
                data.szSolution = "";
                stDispEventDataList.Add(data);
            }
            return true;
        }

        public bool AnalysisModifyValueHistory(stDispEventData stEventData, out List<ST_EVENTHISTORY_MODIFY_VALUE_HISTORY> stModifyValueHistoryList)
        {
            stModifyValueHistoryList = new List<ST_EVENTHISTORY_MODIFY_VALUE_HISTORY>();
            return true;
        }

        /// <summary>No profile data here: the record is found, but it has no detail or jump.</summary>
        public bool GetErrorInfo(stDispEventData stEventData, ref ST_ERROR_INFO stErrorInfo, bool bJumpNeedFlag = false)
        {
            return true;
        }

        public int GetEventNumber(byte[] bData)
        {
            return (null == bData) ? 0 : bData.Length / RECORD_SIZE;
        }

        public void ProfileUnitInfoArrayClear(bool bAllClear = true)
        {
        }

        public void Terminate()
        {
        }
    }
}
