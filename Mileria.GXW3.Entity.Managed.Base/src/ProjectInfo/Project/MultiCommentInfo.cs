/*
 * Keeps an ordered list of comment settings, each a comment number, an editable flag and a title,
 * along with an enabled flag and a visible number. Add stores a clone of its item, while the
 * indexer and Settings hand out and store the live objects. A nested enumerator walks the list by
 * position, reading it directly rather than from a snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class MultiCommentItem : ICloneable
    {
        /// <summary>
        /// Copies the three fields from src, so the copy does not follow later property changes on
        /// src; a null src throws NullReferenceException.
        /// </summary>
        public MultiCommentItem(MultiCommentItem src)
        {
            m_cmtNo = src.m_cmtNo;
            m_editable = src.m_editable;
            m_cmtTitle = src.m_cmtTitle;
        }

        public MultiCommentItem(int cmtNo, bool editable, string cmtTitle)
        {
            m_cmtNo     = cmtNo;
            m_editable  = editable;
            m_cmtTitle  = cmtTitle;
        }

        /// <summary>
        /// Sets the comment number to -1 in place of the field initializer's 0; the title stays
        /// empty.
        /// </summary>
        public MultiCommentItem() 
        {
            m_cmtNo = -1;
            m_editable = false;
        }

        public int CmtNo
        {
            set { m_cmtNo = value; }
            get { return m_cmtNo; }
        }
        public bool Editable
        {
            set { m_editable = value; }
            get { return m_editable; }
        }

        public string CmtTitle
        {
            set { m_cmtTitle = value; }
            get { return m_cmtTitle; }
        }

        int m_cmtNo = 0;
        bool m_editable = false;
        string m_cmtTitle = string.Empty;

        //Returns a copy of the object
        virtual public Object Clone()
        {
 	        // Goes through the copy constructor, so it yields a separate item with the same three
 	        // values; Add relies on this.
 	        return new MultiCommentItem(this);
        }
    }

    public class MultiCommentInfo : IEnumerable<Object>
    {
        public List<MultiCommentItem> Settings
        {
            get { return m_multiSettingList; }

        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }
        public int VisibleNo
        {
            set { m_visibleNo = value; }
            get { return m_visibleNo; }
        }
        public int Count
        {
            get { return m_multiSettingList.Count; }
        }
        public MultiCommentItem this[int index]
        {
            get
            {
                // Indexes at or above Count return null instead of throwing: with 2 items, this[3]
                // gives null. A negative index still reaches the list and throws.
                if (m_multiSettingList.Count <= index) 
                    return null;
                else 
                    return m_multiSettingList[index];
            }
            set
            {
                // An index equal to Count appends, but List.Insert throws for an index above
                // Count: with 2 items, this[2] = x adds a third and this[5] = x throws. The value
                // is stored as given, not cloned as Add does.
                if (m_multiSettingList.Count <= index) 
                    m_multiSettingList.Insert(index, value);
                else
                    m_multiSettingList[index] = value;
            }
        }

        bool m_enabled;
        int m_visibleNo;
        List<MultiCommentItem> m_multiSettingList;

        /// <summary>
        /// Starts disabled, with VisibleNo -1 and an empty list.
        /// </summary>
        public MultiCommentInfo()
        {
            m_enabled = false;
            m_visibleNo = -1;
            m_multiSettingList = new List<MultiCommentItem>();
        }

        //implement IEnumerable
        public IEnumerator<Object> GetEnumerator()
        {
            return new MulticommentSettingsEnumerator(this);
        }

        //IF virutal version of GetEnumerator (cannot by "virtual")
        virtual public IEnumerator GetEnumeratorBase()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic interface call goes through the virtual GetEnumeratorBase, so a
            // subclass can replace non-generic enumeration; the generic GetEnumerator is not
            // virtual.
            return GetEnumeratorBase();
        }

        public void Add(MultiCommentItem item)
        {
            m_multiSettingList.Add((MultiCommentItem)item.Clone());
        }

        private class MulticommentSettingsEnumerator : IEnumerator<Object>
        {
            //Contructor
            public MulticommentSettingsEnumerator(MultiCommentInfo setting)
            {
                m_setting = setting;
                // Starts before the first item, so Current is null until MoveNext is first called.
                m_current = -1;
            }

            //Members
            MultiCommentInfo m_setting;
            int m_current;

            //Implementation of IEnumerator<Object>
            virtual public Object Current
            {
                get
                {
                    if (0 > m_current)
                    {
                        return null;
                    }

                    int current = m_current;
                    if (m_setting.m_multiSettingList.Count > current)
                    {
                        return m_setting.m_multiSettingList[current];
                    }

                    return null;
                }
            }

            Object IEnumerator.Current
            {
                get { return Current; }
            }
            virtual public bool MoveNext()
            {
                m_current++;
                // Count is read on every step, so items added or removed during a foreach change
                // how far it runs instead of raising an exception.
                return (m_setting.m_multiSettingList.Count > m_current);
            }
            virtual public void Reset()
            {
                m_current = -1;
            }

        
            protected virtual void Dispose(bool disposing)
            {
            }

            /// <summary>
            /// Dispose(bool) is empty, so disposing only suppresses finalization; the enumerator
            /// holds nothing to release.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

    }
}
