using System;
using System.Collections.Generic;
using System.Globalization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.Label
{
    /// <summary>
    /// Readers of a label event's arguments (EventParamAndValue keys): the label kind
    /// ("LabelType"), the label element ("ElementID"), the first changed row number ("RowNo") and
    /// the changed rows ("RowID": tab-separated "rowId\vtype" entries, the row lists' convention
    /// of the ST resident's name lists).
    /// </summary>
    public partial class CLabelProxy
    {
        /// <summary>The label kinds of a label event.</summary>
        public static class EventLabelType
        {
            public const uint LocalLabel = 1;
            public const uint GlobalLabel = 2;
            public const uint StructLabelField = 3;
            public const uint LibraryRef = 4;
            public const uint LibraryTag = 5;
            public const uint LibraryTagRecord = 6;
        }

        /// <summary>The event's label kind; 0 when it names none.</summary>
        public uint GetEventLabelType(SignalArgs args)
        {
            string value;
            uint type;
            if (args.TryGetValue(EventParamAndValue.ElementNameLabelType, out value)
                && uint.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out type))
            {
                return type;
            }
            return 0;
        }

        /// <summary>The id of the label element the event is about; 0 when it names none.</summary>
        public ulong GetEventElementId(SignalArgs args)
        {
            string value;
            ulong id;
            if (args.TryGetValue(EventParamAndValue.ElementNameElementId, out value)
                && ulong.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return id;
            }
            return 0;
        }

        /// <summary>The row number of the event's (first) row; -1 when it names none.</summary>
        public int GetEventRowNo(SignalArgs args)
        {
            string value;
            int rowNo;
            if (args.TryGetValue(EventParamAndValue.ElementNameRowNo, out value))
            {
                string first = value.Split('\t')[0];
                if (int.TryParse(first, NumberStyles.Integer, CultureInfo.InvariantCulture, out rowNo))
                {
                    return rowNo;
                }
            }
            return -1;
        }

        /// <summary>The event's changed rows, each "rowId\vtype", in the order the event lists them.</summary>
        public List<string> GetEventRowIdWithEventType(SignalArgs args)
        {
            var rows = new List<string>();
            string value;
            if (args.TryGetValue(EventParamAndValue.ElementNameRowId, out value))
            {
                foreach (string entry in value.Split('\t'))
                {
                    if (entry.Length > 0)
                    {
                        rows.Add(entry);
                    }
                }
            }
            return rows;
        }

        /// <summary>The row id of a "rowId\vtype" entry; -1 when it holds none.</summary>
        public int GetEventRowID(string rowIdWithEventType)
        {
            int idx = rowIdWithEventType.IndexOf('\v');
            string id = idx < 0 ? rowIdWithEventType : rowIdWithEventType.Substring(0, idx);
            int rowId;
            return int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out rowId) ? rowId : -1;
        }
    }
}
