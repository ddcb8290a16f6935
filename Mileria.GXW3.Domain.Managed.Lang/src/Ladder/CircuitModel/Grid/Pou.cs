/*
 * Base for a placed function or function block call. It holds the definition and a title, the row
 * ids that mark EN and ENO labels, and how many extendable inputs are in use.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class Pou
    {
        public const int EnId = -2;
        public const int EnoId = -3;

        // デフォルトの拡張可能な引数の数
        public const int DefaultExtendableInArgCount = 2;
        // 最小の拡張可能な引数の数
        public const int MinExtendableInArgCount = 2;

        public static bool IsEnId(Id id)
        {
            return id is LabelId && (id as LabelId).RowId == EnId;
        }

        public static bool IsEnoId(Id id)
        {
            return id is LabelId && (id as LabelId).RowId == EnoId;
        }

        public PouDef PouDef { get; set; }

        public string Title { get; set; }

        public int ExtendableInArgCount
        {
            get { return extendableInArgCount; }
            // Values out of range are ignored without error: the count must be at least 2, a
            // definition must exist, and the start number plus the count must fit in Ins. Example:
            // with start 1 and 4 inputs, 3 is accepted (1+3=4), but 4 leaves the old value.
            set
            {
                if (value >= MinExtendableInArgCount)
                {
                    if (PouDef != null)
                    {
                        if (PouDef.ExtendableInArgStartNo + value <= PouDef.Ins.Count)
                        {
                            extendableInArgCount = value;
                        }
                    }
                }
            }
        }

        public int extendableInArgCount { get; set; }

        public Pou(PouDef pouDef)
        {
            PouDef = pouDef;
            // If the definition has no room for 2 extendable inputs, the count stays 0.
            ExtendableInArgCount = DefaultExtendableInArgCount;
        }
    }
}
