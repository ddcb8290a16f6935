/*
 * Event arguments carrying a name, a type and a reference id, plus an argument list and an
 * argument label id that any holder of the object can set.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// event arguments class of query argument list event
    /// </summary>
    public class QueryArgumentListEventArgs : EventArgs
    {
        private String m_Name;
        private UInt32 m_Type;
        private UInt64 m_ReferenceId;
        /// <summary>
        /// Each entry is an unnamed five-item tuple of four strings and an int, so the meaning of
        /// each position is fixed only by the code that fills and reads it.
        /// </summary>
        private List<Tuple<String, String, String, String, int>> m_ArgumentList;
        private UInt64 m_ArgumentLabelId;

        /// <summary>
        /// Stores the three query values and starts ArgumentList as null and ArgumentLabelId as 0,
        /// so a reader must expect null when no list has been set.
        /// </summary>
        public QueryArgumentListEventArgs(String Name, UInt32 Type, UInt64 ReferenceId)
        {
            this.Name = Name;
            this.Type = Type;
            this.ReferenceId = ReferenceId;
            ArgumentList = null;
            ArgumentLabelId = 0;
        }
        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public UInt32 Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public UInt64 ReferenceId
        {
            get { return m_ReferenceId; }
            set { m_ReferenceId = value; }
        }
        public List<Tuple<String, String, String, String, int>> ArgumentList
        {
            get { return m_ArgumentList; }
            set { m_ArgumentList = value; }
        }
        public UInt64 ArgumentLabelId
        {
            get { return m_ArgumentLabelId; }
            set { m_ArgumentLabelId = value; }
        }
    }

}
