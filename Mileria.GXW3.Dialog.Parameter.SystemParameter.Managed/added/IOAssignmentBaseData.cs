using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// 入出力割付ベースデータ管理クラス: the base settings of the I/O assignment by base number
    /// (0 = CPU base), in the style of IOAssignmentSlotData, and the slot list of the assignment
    /// as it stood when UpdateSlotInfoList last took it.
    /// </summary>
    public class IOAssignmentBaseData
    {
        /// <summary>ベース情報リスト</summary>
        SortedDictionary<int, ST_PARAM_BASEINFO> m_BaseInfoList;

        /// <summary>割付スロット情報 (the slot data this base data belongs to)</summary>
        IOAssignmentSlotData m_SlotData;

        /// <summary>UpdateSlotInfoList で取り込んだスロット情報</summary>
        List<ST_PARAM_SLOTINFO> m_SlotInfoList;

        public IOAssignmentBaseData(IOAssignmentSlotData slotData)
        {
            m_BaseInfoList = new SortedDictionary<int, ST_PARAM_BASEINFO>();
            m_SlotData = slotData;
            m_SlotInfoList = new List<ST_PARAM_SLOTINFO>();
        }

        public void Clear()
        {
            m_BaseInfoList.Clear();
        }

        public int GetSize()
        {
            return m_BaseInfoList.Count;
        }

        public void GetParameterAllData(ref List<ST_PARAM_BASEINFO> lpBaseAllInfo)
        {
            lpBaseAllInfo.AddRange(m_BaseInfoList.Values);
        }

        public bool GetParameterData(int iBaseNo, ref ST_PARAM_BASEINFO lpstBaseInfo)
        {
            return m_BaseInfoList.TryGetValue(iBaseNo, out lpstBaseInfo);
        }

        public bool SetParameterData(int iBaseNo, ST_PARAM_BASEINFO stBaseInfo)
        {
            m_BaseInfoList[iBaseNo] = stBaseInfo;
            return true;
        }

        public bool RemoveData(int iBaseNo)
        {
            return m_BaseInfoList.Remove(iBaseNo);
        }

        /// <summary>
        /// Takes the assignment's slots whose overall slot number is below iMaxSlotNum.
        /// </summary>
        public void UpdateSlotInfoList(int iMaxSlotNum)
        {
            List<ST_PARAM_SLOTINFO> allSlots = new List<ST_PARAM_SLOTINFO>();
            m_SlotData.GetParameterAllData(ref allSlots);
            m_SlotInfoList = allSlots.FindAll(s => s.dwSlotNo < (uint)iMaxSlotNum);
        }

        public void GetSlotList(ref List<ST_PARAM_SLOTINFO> lpSlotInfoList)
        {
            lpSlotInfoList.AddRange(m_SlotInfoList);
        }
    }
}
