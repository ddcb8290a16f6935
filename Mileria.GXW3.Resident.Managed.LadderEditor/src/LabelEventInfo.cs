/*
 * Records the label events for one label as parallel lists, where index i of the event types lines
 * up with index i of the before and after names, the before and after data type names and, where
 * present, the followup types. FindPos finds an event's index by its type string, and DeleteInfo
 * uses that index to remove the matching entry from each aligned list. The Last* and
 * FirstBeforeName properties read one end of a list and return null when it is null or empty. The
 * column list is kept apart and is not indexed per event.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal class LabelEventInfo
    {
        /// <summary>
        /// Stores the caller's list objects themselves rather than copies, so DeleteInfo and later
        /// edits through the properties change the caller's lists too.
        /// </summary>
        public LabelEventInfo(LabelId lId, List<string> events, List<COLUMNID_LIST> cols,
                        List<string> beforeNames, List<string> afterNames, List<string> beforeDataTypeNames, List<string> afterDataTypeNames,
                        List<int> followupTypes)
        {
            this.labelID = lId;
            this.eventTypes = events;
            this.eventCols = cols;
            this.beforeNames = beforeNames;
            this.afterNames = afterNames;
            this.beforeDataTypeNames = beforeDataTypeNames;
            this.afterDataTypeNames = afterDataTypeNames;
            this.followupTypes = followupTypes;
        }
        /// <summary>
        /// Starts followupTypes with the single value 1, which equals FOLLOW_ON. That entry does
        /// not grow with the number of events, which is why DeleteInfo checks the index before
        /// removing a followup entry.
        /// </summary>
        public LabelEventInfo(LabelId lId, List<string> events, List<COLUMNID_LIST> cols,
                        List<string> beforeNames, List<string> afterNames, List<string> beforeDataTypeNames, List<string> afterDataTypeNames)
        {
            this.labelID = lId;
            this.eventTypes = events;
            this.eventCols = cols;
            this.beforeNames = beforeNames;
            this.afterNames = afterNames;
            this.beforeDataTypeNames = beforeDataTypeNames;
            this.afterDataTypeNames = afterDataTypeNames;
            this.followupTypes = new List<int>(new int[] { 1 });
        }

        /// <summary>
        /// Every list must be non-null here, because String.Join throws on a null sequence. The
        /// column list is joined through each element's own ToString.
        /// </summary>
        public override string ToString()
        {
            return "{LabelID:" + labelID + "}" + "{EventTypes:" + String.Join(",", eventTypes) + "}" + "{EventCols:" + String.Join(",", eventCols)
                + "}" + "{BeforeName:" + String.Join(",", beforeNames) + "}" + "{AfterName:" + String.Join(",", afterNames)
                + "}" + "{BeforeDataTypeName:" + String.Join(",", beforeDataTypeNames) + "}" + "{AfterDataTypeName:" + String.Join(",", afterDataTypeNames) + "}" + "{FollowupTypes:" + String.Join(",", followupTypes) + "}";
        }

        /// <summary>
        /// Linear scan using ordinal string equality that returns the first match only. For
        /// example, with event types ["A","B","A"], FindPos("A") returns 0 and FindPos("C") returns
        /// -1.
        /// </summary>
        public virtual int FindPos(string targetString)
        {
            int iPos = -1;
            for (int i = 0; i < eventTypes.Count; i++)
            {
                if (targetString == eventTypes[i])
                {
                    iPos = i;
                    break;
                }
            }
            return iPos;
        }

        /// <summary>
        /// Removes only the first event of the given type, so a duplicate type stays until a later
        /// call. The name and data type lists must each have an entry at that index, or RemoveAt
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void DeleteInfo(string targetString)
        {
            int targetPos = this.FindPos(targetString);
            if (targetPos != -1)
            {
                // eventCols is not trimmed: it holds the row's changed columns, not one entry per
                // event.
                this.eventTypes.RemoveAt(targetPos);
                this.beforeNames.RemoveAt(targetPos);
                this.afterNames.RemoveAt(targetPos);
                this.beforeDataTypeNames.RemoveAt(targetPos);
                this.afterDataTypeNames.RemoveAt(targetPos);
                // The followup list can be shorter than the event list. With the default [1] and
                // three events, deleting index 2 leaves the followup list unchanged.
                if (targetPos < this.followupTypes.Count)
                {
                    this.followupTypes.RemoveAt(targetPos);
                }
            }

        }

        /// <summary>
        /// The most recently added event is the one at the end of the list.
        /// </summary>
        public string LastEventType
        {
            get
            {
                if (null != this.eventTypes && this.eventTypes.Count > 0)
                {
                    return this.eventTypes[this.eventTypes.Count - 1];
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike the other name properties, this one reads the first entry, which is the name
        /// before the earliest recorded event.
        /// </summary>
        public string FirstBeforeName
        {
            get
            {
                if (null != this.beforeNames && this.beforeNames.Count > 0)
                {
                    return this.beforeNames[0];
                }
                return null;
            }
        }

        public string LastBeforeName
        {
            get
            {
                if (null != this.beforeNames && this.beforeNames.Count > 0)
                {
                    return this.beforeNames[this.beforeNames.Count - 1];
                }
                return null;
            }
        }
        public string LastAfterName
        {
            get
            {
                if (null != this.afterNames && this.afterNames.Count > 0)
                {
                    return this.afterNames[this.afterNames.Count - 1];
                }
                return null;
            }
        }

        public string LastBeforeDataTypeName
        {
            get
            {
                if (null != this.beforeDataTypeNames && this.beforeDataTypeNames.Count > 0)
                {
                    return this.beforeDataTypeNames[this.beforeDataTypeNames.Count - 1];
                }
                return null;
            }
        }
        public string LastAfterDataTypeName
        {
            get
            {
                if (null != this.afterDataTypeNames && this.afterDataTypeNames.Count > 0)
                {
                    return this.afterDataTypeNames[this.afterDataTypeNames.Count - 1];
                }
                return null;
            }
        }

        /// <summary>
        /// The setters replace whole lists without checking them. A replacement list of a different
        /// length breaks the index alignment that DeleteInfo relies on.
        /// </summary>
        public LabelId LabelID {
            get { return labelID; }
            set { labelID = value; }
        }

        public List<string> EventTypes {
            get { return eventTypes; }
            set { eventTypes = value; }
        }

        public List<COLUMNID_LIST> EventCols {
            get { return eventCols; }
            set { eventCols = value; }
        }

        public List<string> BeforeNames {
            get { return beforeNames; }
            set { beforeNames = value; }
        }

        public List<string> AfterNames {
            get { return afterNames; }
            set { afterNames = value; }
        }

        public List<string> BeforeDataTypeNames {
            get { return beforeDataTypeNames; }
            set { beforeDataTypeNames = value; }
        }

        public List<string> AfterDataTypeNames {
            get { return afterDataTypeNames; }
            set { afterDataTypeNames = value; }
        }

        public List<int> FollowupTypes {
            get { return followupTypes; }
            set { followupTypes = value; }
        }

        /// <summary>
        /// These are public static fields that are not readonly, so any code can reassign them.
        /// FOLLOW_ON holds the same value that the shorter constructor puts into followupTypes.
        /// </summary>
        public static int FOLLOW_OFF = 0;
        public static int FOLLOW_ON = 1;
        public static int DATANAME_CLEAR = 2;
        public static int DATATYPE_CHANGE = 3;
        public static int ENTITY_DELETE = 4;


        /// <summary>
        /// The event-indexed lists are eventTypes, beforeNames, afterNames, beforeDataTypeNames,
        /// afterDataTypeNames and, where long enough, followupTypes.
        /// </summary>
        private LabelId labelID;
        private List<string> eventTypes;
        private List<COLUMNID_LIST> eventCols;
        private List<string> beforeNames;
        private List<string> afterNames;
        private List<string> beforeDataTypeNames;
        private List<string> afterDataTypeNames;
        private List<int> followupTypes;
    }
}
