/*
 * Holds the change history of one label in separate lists: event types, affected columns, and the
 * names and data-type names before and after each change. It also gives a readable dump for logs.
 * FirstBeforeName and the Last... accessors read one end of a list and return null when that list
 * is null or empty, so callers can take the oldest or newest value without checking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.SfcBlock.Plugin
{
    // change messages:modify label, insert command
    class LabelEventInfo
    {

        /// <summary>
        /// Stores the caller's list references as given, without copying. Later changes to those
        /// lists show up here, and null lists are accepted.
        /// </summary>
        public LabelEventInfo(LabelId lId, List<string> events, List<Project.COLUMNID_LIST> cols, List<string> beforeNames, List<string> afterNames, List<string> beforeDataTypeNames, List<string> afterDataTypeNames)
        {
            m_LabelId = lId;
            m_EventTypes = events;
            m_EventCols = cols;
            m_BeforeNames = beforeNames;
            m_AfterNames = afterNames;
            m_BeforeDataTypeNames = beforeDataTypeNames;
            m_AfterDataTypeNames = afterDataTypeNames;
        }
        public override string ToString()
        {
            // Every list must be non-null here, because string.Join throws on a null sequence. An
            // empty list prints nothing between the colon and the brace, as in {EventTypes:}.
            return "{LabelID:" + m_LabelId + "}" + "{EventTypes:" + string.Join(",", m_EventTypes) + "}" + "{EventCols:" + string.Join(",", m_EventCols) + "}" + "{BeforeName:" + string.Join(",", m_BeforeNames) + "}" + "{AfterName:" + string.Join(",", m_AfterNames) + "}" + "{BeforeDataTypeName:" + string.Join(",", m_BeforeDataTypeNames) + "}" + "{AfterDataTypeName:" + string.Join(",", m_AfterDataTypeNames) + "}";
        }

        #region Property

        public string LastEventType
        {
            get
            {
                // With a two-entry event list, the second entry is returned; an empty or null list
                // gives null.
                if (null != m_EventTypes && 0 < m_EventTypes.Count)
                {
                    return m_EventTypes[m_EventTypes.Count - 1];
                }
                return null ;
            }
        }
        public string FirstBeforeName
        { 
            get
            {
                // FirstBeforeName reads the oldest before-name and LastBeforeName the newest; with
                // a single entry, both return it.
                if (null != m_BeforeNames && 0 < m_BeforeNames.Count)
                {
                    return m_BeforeNames[0];
                }
                return null;
            }
        }
        public string LastBeforeName
        {
            get
            {
                if (null != m_BeforeNames && 0 < m_BeforeNames.Count)
                {
                    return m_BeforeNames[m_BeforeNames.Count - 1];
                }
                return null;
            }
        }
        public string LastAfterName
        {
            get
            {
                if (null != m_AfterNames && 0 < m_AfterNames.Count)
                {
                    return m_AfterNames[m_AfterNames.Count - 1];
                }
                return null;
            }
        }
        public string LastBeforeDataTypeName
        {
            get
            {
                if (null != m_BeforeDataTypeNames && 0 < m_BeforeDataTypeNames.Count)
                {
                    return m_BeforeDataTypeNames[m_BeforeDataTypeNames.Count - 1];
                }
                return null;
            }
        }
        public string LastAfterDataTypeName
        {
            get
            {
                if (null != m_AfterDataTypeNames && 0 < m_AfterDataTypeNames.Count)
                {
                    return m_AfterDataTypeNames[m_AfterDataTypeNames.Count - 1];
                }
                return null;
            }
        }

        public LabelId LabelID
        {
            get { return m_LabelId; }
            set { m_LabelId = value; }
        }

        /// <summary>
        /// The list setters replace the stored reference, so the Last... accessors then read the
        /// new list.
        /// </summary>
        public List<string> EventTypes
        {
            get { return m_EventTypes; }
            set { m_EventTypes = value; }
        }

        public List<Project.COLUMNID_LIST> EventCols
        {
            get { return m_EventCols; }
            set { m_EventCols = value; }
        }
        public List<string> BeforeNames
        {
            get { return m_BeforeNames; }
            set { m_BeforeNames = value; }
        }
        public List<string> AfterNames
        {
            get { return m_AfterNames; }
            set { m_AfterNames = value; }
        }
        public List<string> BeforeDataTypeNames
        {
            get { return m_BeforeDataTypeNames; }
            set { m_BeforeDataTypeNames = value; }
        }
        public List<string> AfterDataTypeNames
        {
            get { return m_AfterDataTypeNames; }
            set { m_AfterDataTypeNames = value; }
        }
        private LabelId m_LabelId;
        private List<string> m_EventTypes;
        private List<Project.COLUMNID_LIST> m_EventCols;
        private List<string> m_BeforeNames;
        private List<string> m_AfterNames;
        private List<string> m_BeforeDataTypeNames;
        private List<string> m_AfterDataTypeNames;


        #endregion
    }
}
