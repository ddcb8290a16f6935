// The profile accessor the unit tool screens create ("new ProfileAccessor()"): the unit's profile
// read through the one profile reader the program holds (ProfileAccessorTypeFXV), with the
// results handed back in this namespace's types. The part and item kinds share their numbers.
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using FXV = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess
{
    /// <summary>
    /// None of the query methods checks m_bInitialized. Each forwards to the reader as it is,
    /// whether or not Initialize succeeded.
    /// </summary>
    public class ProfileAccessor : IProfileAccessor
    {
        /// <summary>
        /// Created with each accessor and never replaced, since the field is readonly. Dispose
        /// passes the call on to it, but the field keeps the same object.
        /// </summary>
        private readonly FXV.ProfileAccessorTypeFXV m_reader = new FXV.ProfileAccessorTypeFXV();
        private bool m_bInitialized;

        public bool Initialize(string szTypeName)
        {
            // The flag follows the latest call's result, and Dispose uses it to decide whether to
            // pass the call on to the reader.
            m_bInitialized = m_reader.Initialize(szTypeName);
            return m_bInitialized;
        }

        public void Dispose()
        {
            // The reader holds profile data only once Initialize has opened it.
            if (m_bInitialized)
            {
                m_reader.Dispose();
                // Clearing the flag makes a second Dispose call do nothing.
                m_bInitialized = false;
            }
        }

        public bool GetProfileUnitInfo(out List<ST_PROFILE_UNIT_INFO> profileUnitList) => m_reader.GetProfileUnitInfo(out profileUnitList);

        public bool GetProfilePath(List<ST_PROFILE_UNIT_INFO> profileUnitList, string szTypeName, out string szProfileXml) => m_reader.GetProfilePath(profileUnitList, szTypeName, out szProfileXml);

        /// <summary>
        /// The part kind crosses into the reader's enum by number through uint, not by name. A kind
        /// reaches the reader unchanged only while both enums keep the same numbers.
        /// </summary>
        public bool GetElemInfo(string szCommIF, string szPartLabel, EMSFDEF_PROFILE_PARTTYPE partType, ref List<ClrMSF_Profile_ElemInfo> elemInfoList)
            => m_reader.GetElemInfo(szCommIF, szPartLabel, (FXV.EMSFDEF_PROFILE_PARTTYPE)(uint)partType, ref elemInfoList);

        /// <summary>
        /// Item kinds cross by number in the same way as part kinds.
        /// </summary>
        public bool GetItemInfo(string szCommIF, string szPartLabel, string name, EMSFDEF_PROFILE_ITEMTYPE itemType, ref ClrMSF_Profile_ItemInfo itemInfo)
            => m_reader.GetItemInfo(szCommIF, szPartLabel, name, (FXV.EMSFDEF_PROFILE_ITEMTYPE)(uint)itemType, ref itemInfo);

        public bool GetErrorInfo(ref List<ST_ERROR_INFO> stErrorInfoList)
        {
            // The reader fills a list of its own type. The caller's list is replaced by a
            // converted copy even when the reader returns false, so after a failure it holds
            // whatever the reader left there.
            List<FXV.ST_ERROR_INFO> list = new List<FXV.ST_ERROR_INFO>();
            bool bRes = m_reader.GetErrorInfo(ref list);
            // Each entry is rebuilt from its error code, cause and solution; only these three
            // fields carry over.
            stErrorInfoList = list.ConvertAll(e => new ST_ERROR_INFO { iErrorCode = e.iErrorCode, szCause = e.szCause, szSolution = e.szSolution });
            return bRes;
        }

        public bool ChangeProfileStringToInt(string szTargetString, ref int iData, bool b16Flag = false) => m_reader.ChangeProfileStringToInt(szTargetString, ref iData, b16Flag);

        public bool GetAlarmInfo(ref List<ST_ALARM_INFO> stAlarmInfoList)
        {
            List<FXV.ST_ALARM_INFO> list = new List<FXV.ST_ALARM_INFO>();
            bool bRes = m_reader.GetAlarmInfo(ref list);
            // The same conversion as GetErrorInfo, with the alarm code in place of the error code.
            stAlarmInfoList = list.ConvertAll(a => new ST_ALARM_INFO { iAlarmCode = a.iAlarmCode, szCause = a.szCause, szSolution = a.szSolution });
            return bRes;
        }

        public bool GetChannelCount(ref int chCount) => m_reader.GetChannelCount(ref chCount);

        public bool GetRangeComboInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, string>>> Dictionary_CHVal)
            => m_reader.GetRangeComboInfo(szPartLabel, szName_ItemLabel, ref Dictionary_CHVal);

        public bool GetRangeInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>> Dictionary_CHVal)
        {
            List<Dictionary<int, Dictionary<int, List<FXV.ST_RANGE_INFO>>>> list = null;
            bool bRes = m_reader.GetRangeInfo(szPartLabel, szName_ItemLabel, ref list);
            Dictionary_CHVal = new List<Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>>();
            // The reader may leave the list null. The loop then treats it as empty, so the caller
            // gets an empty list, never null.
            foreach (Dictionary<int, Dictionary<int, List<FXV.ST_RANGE_INFO>>> ch in list ?? new List<Dictionary<int, Dictionary<int, List<FXV.ST_RANGE_INFO>>>>())
            {
                // Makes a deep copy at every level: one new dictionary per channel, with the keys
                // as in the reader's. For example, a channel holding key 2, with inner key 0 and
                // two range entries, comes out as key 2, inner key 0 and two new ST_RANGE_INFO
                // values in the same order.
                Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>> chCopy = new Dictionary<int, Dictionary<int, List<ST_RANGE_INFO>>>();
                foreach (KeyValuePair<int, Dictionary<int, List<FXV.ST_RANGE_INFO>>> range in ch)
                {
                    Dictionary<int, List<ST_RANGE_INFO>> rangeCopy = new Dictionary<int, List<ST_RANGE_INFO>>();
                    foreach (KeyValuePair<int, List<FXV.ST_RANGE_INFO>> limit in range.Value)
                    {
                        // ConvertAll keeps list order, and each entry is rebuilt from rangeValue
                        // and compareFlag alone.
                        rangeCopy.Add(limit.Key, limit.Value.ConvertAll(r => new ST_RANGE_INFO(r.rangeValue, r.compareFlag)));
                    }
                    chCopy.Add(range.Key, rangeCopy);
                }
                Dictionary_CHVal.Add(chCopy);
            }
            // The reader's result is returned unchanged, and the copy is made whether it was true
            // or false.
            return bRes;
        }

        /// <summary>
        /// Both sides use the same dictionary types here, so the caller's list goes straight to the
        /// reader with no conversion.
        /// </summary>
        public bool GetEngUnitInfo(string szPartLabel, string szName_ItemLabel, ref List<Dictionary<int, string>> Dictionary_CHVal)
            => m_reader.GetEngUnitInfo(szPartLabel, szName_ItemLabel, ref Dictionary_CHVal);
    }
}
