/*
 * Event arguments carrying a name, a set of int query types and a context string, with answer,
 * used and access type ints, a relation list and a standard-safety flag, all readable and writable
 * through properties.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// event arguments class of query device event
    /// </summary>
    public class QueryDeviceOrLabelEventArgs : EventArgs
    {
        private string m_Name;
        private HashSet<int> m_Types;
        private int m_AnswerType;
        private int m_UsedType;
        private int m_AccessType;
        private string m_Context;
        /// <summary>
        /// Each relation pairs a ulong with an int in an unnamed tuple; the list stays null until
        /// something assigns one.
        /// </summary>
        private List<Tuple<ulong, int>> m_Relations;
        private bool m_StandardSafety;

        /// <summary>
        /// Stores the Types reference itself, not a copy, so later changes to the caller's HashSet
        /// show through QueryTypes. The three type ints start at 0, Relations at null and
        /// StandardSafety at false.
        /// </summary>
        public QueryDeviceOrLabelEventArgs(string Name, HashSet<int> Types, string Context)
        {
            this.Name = Name;
            QueryTypes = Types;
            AnswerType = 0;
            UsedType = 0;
            AccessType = 0;
            this.Context = Context;
            Relations = null;
            StandardSafety = false;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public HashSet<int> QueryTypes
        {
            get { return m_Types; }
            set { m_Types = value; }
        }

        public int AnswerType
        {
            get { return m_AnswerType; }
            set { m_AnswerType = value; }
        }

        public int UsedType
        {
            get { return m_UsedType; }
            set { m_UsedType = value; }
        }

        public int AccessType
        {
            get { return m_AccessType; }
            set { m_AccessType = value; }
        }

        public string Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }

        public List<Tuple<ulong, int>> Relations
        {
            get { return m_Relations; }
            set { m_Relations = value; }
        }
        public bool StandardSafety
        {
            get { return m_StandardSafety; }
            set { m_StandardSafety = value; }
        }

    }
}
