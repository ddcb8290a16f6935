/*
 * Wraps the ST body entity found by element ID, and reads and writes its saved view state: top
 * row, collapsed rows, bookmarked rows and display scale. The constructor looks the entity up
 * once; each property then forwards to it, cleaning values on set.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    internal class RestoreInfo
    {
        /// <summary>
        /// Stays null when the lookup fails or the element is not an IStBody.
        /// </summary>
        private IStBody m_stBody = null;

        internal RestoreInfo(UInt64 elementID)
        {
            m_stBody = this.GetStBodyElement(elementID);
        }

        internal IStBody GetStBodyElement(UInt64 elementID)
        {
            IStBody stBody = null;

            try
            {
                // A new EntityProvider is opened for each lookup and disposed by using; any
                // exception is swallowed and null is returned.
                using (EntityProvider provider = new EntityProvider())
                {
                    stBody = provider.FindElement(elementID) as IStBody;
                }
            }
            catch { }

            return stBody;
        }

        public Int32 TopRow
        {
            get
            {
                return this.m_stBody.GetTopRow();
            }

            set
            {
                // Negative rows are clamped, e.g. -3 is stored as 0.
                if (value < 0)
                {
                    value = 0;
                }

                this.m_stBody.SetTopRow(value);
            }
        }

        public List<int> Collapses
        {
            get
            {
                return this.m_stBody.GetCollapses();
            }

            set
            {
                // Duplicates and negative rows are dropped and the rest sorted ascending, e.g. {5,
                // 2, 5, -1} becomes [2, 5]; Bookmarks uses the same rule.
                var distinct = value.Distinct().Where(row => 0 <= row).OrderBy(row => row);

                this.m_stBody.SetCollapses(distinct.ToList());
            }
        }

        public List<int> Bookmarks
        {
            get
            {
                return this.m_stBody.GetBookmarks();
            }

            set
            {
                var distinct = value.Distinct().Where(row => 0 <= row).OrderBy(row => row);
                this.m_stBody.SetBookmarks(distinct.ToList());
            }
        }

        public UInt16 DispScale
        {
            get
            {
                return this.m_stBody.DispScale;
            }

            set
            {
                this.m_stBody.DispScale = value;
            }
        }
    }
}
