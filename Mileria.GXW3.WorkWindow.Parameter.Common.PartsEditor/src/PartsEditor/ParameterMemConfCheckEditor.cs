/*
 * Keeps, for each CPU slot, a list of integers reached by position, and extends a multi-CPU
 * refresh record and its error-position class with extra fields. ParamToEditValeIndex must be
 * sized by Initialize before Add, Set or Get, since the default constructor leaves no slots. Add
 * appends a value and returns the position that later Set and Get calls use. Both copy
 * constructors build new inner collections, so a copy can change without touching its source.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.Utility.Managed.Parameter;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ParamToEditValeIndex
    {
        private List<List<int>> indexList;

        public ParamToEditValeIndex()
        {
            indexList = new List<List<int>>();
        }

        public ParamToEditValeIndex(ParamToEditValeIndex src)
        {
            indexList = new List<List<int>>();
            // Each inner list is copied, so adding to or setting a slot in the copy leaves the
            // source unchanged.
            foreach(List<int> list in src.indexList)
            {
                indexList.Add(new List<int>(list));
            }
        }

        public void Initialize(uint cpuCount)
        {
            // Replaces any earlier lists, so entries added before are dropped; a cpuCount of zero
            // leaves no valid slot index.
            indexList = new List<List<int>>();

            for (uint i = 0; i < cpuCount; i++)
            {
                indexList.Add(new List<int>());
            }
        }

        public void Clear()
        {
            // Empties each slot but keeps the slot count, so Initialize need not run again.
            foreach(List<int> list in indexList)
            {
                list.Clear();
            }
        }


        public void Set(int cpuIndex, int paramIndex, int iListIndex)
        {
            // Overwrites only: paramIndex must be below Count(cpuIndex), or the list indexer
            // throws.
            indexList[cpuIndex][paramIndex] = iListIndex;
        }

        public int Add(int cpuIndex, int iListIndex)
        {
            // Example: on a slot already holding two entries, this stores the value and returns 2.
            indexList[cpuIndex].Add(iListIndex);
            return indexList[cpuIndex].Count - 1;
        }


        public int Get(int cpuIndex, int paramIndex)
        {
            return indexList[cpuIndex][paramIndex];
        }

        public int Count(int cpuIndex)
        {
            return indexList[cpuIndex].Count;
        }
    }

	public class ErrPos_MultiCpuRefDevEx:ErrPos_MultiCpuRefDev {

		// 送信先最終デバイスエラー

		public static uint SendLastDev
		= 3;

	}



    public class ST_PARAM_MULTICPU_REFLESH_EX : ST_PARAM_MULTICPU_REFLESH
    {
        public string szLastDevice;
		public string szTopDeviceType;
        public string szLastDeviceType;
		public uint   dwDeviceTopNo;
		public uint   dwDeviceLastNo;
		public string szMemoryOffSetTop;
		public string szMemoryOffSetLast;
        public uint dwDeviceWord;

        // HN-SC-521-001の対応
        public bool[] bErrorList;

		public string szDeviceWord
		{
			get
			{
                // Zero shows as an empty string rather than "0"; 16 gives "16".
                if (dwDeviceWord == 0)
                {
                    return string.Empty;
                }
				return dwDeviceWord.ToString();
			}
		}

        public ST_PARAM_MULTICPU_REFLESH_EX()
        {
            // Seven flags, all false at the start.
            bErrorList = new bool[7];
        }


		// コピーコンストラクタ
		public ST_PARAM_MULTICPU_REFLESH_EX( ST_PARAM_MULTICPU_REFLESH_EX src )
			:base(src)
		{
			szLastDevice			= src.szLastDevice;
			szTopDeviceType			= src.szTopDeviceType;
			szLastDeviceType		= src.szLastDeviceType;
			dwDeviceTopNo			= src.dwDeviceTopNo;
			dwDeviceLastNo			= src.dwDeviceLastNo;
			szMemoryOffSetTop		= src.szMemoryOffSetTop;
			szMemoryOffSetLast		= src.szMemoryOffSetLast;
            dwDeviceWord            = src.dwDeviceWord;

            // A new array, so flags set on the copy stay off the source.
            bErrorList = new bool[src.bErrorList.Length];
            for(int i = 0; i < src.bErrorList.Length; i++)
            {
                bErrorList[i] = src.bErrorList[i];
            }

		}

    }
}
