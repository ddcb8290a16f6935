/*
 * Describes device ranges for printing: each entry holds start, end and point names as strings,
 * and the set holds a mode code and a list of entries.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    public class STPRINTDEVRANGE
    {
        public string szTopDevName;
        public string szEndDevName;
        public string szPoint;                                       // QuAD用
    }

    public class STPRINTDEVRANGESET
    {
        public const int DEVRANGE_RADIO_TOP_END     = 0;
        public const int DEVRANGE_RADIO_POINT_TOP   = 1;

        public int lSetting;              // DEVRANGE_RADIO_xxxxx
        public List<STPRINTDEVRANGE> stDevRangeAry;          // [STPRINTDEVRANGE]

        public STPRINTDEVRANGESET()
        {
            // バインダー用初期化
            lSetting = DEVRANGE_RADIO_TOP_END;
            // The list is created empty here, so callers can add entries without a null check.
            stDevRangeAry = new List<STPRINTDEVRANGE>();
        }
    }
}
