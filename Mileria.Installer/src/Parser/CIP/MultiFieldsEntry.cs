/*
 * Entry base for records with several comma-style fields, adding 1-based access by position to the
 * field list the base class holds.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class MultiFieldsEntry : EntryBase
    {
        private bool m_disposed = false;

        internal MultiFieldsEntry(string keyword, List<string> stringValueList, int number = 0)
             : base(keyword, stringValueList, number)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (m_disposed == true)
                return;

            m_disposed = true;
            base.Dispose(disposing);
        }
 
        /// <summary>
        /// Positions are 1-based: with three fields, GetField(3) returns index 2 and GetField(4)
        /// returns null, as do zero, negatives and an unset list.
        /// </summary>
        public FieldBase GetField(int number)
        {
            if (number <= 0)
            {
                return null;
            }

            if (m_fieldList == null)
            {
                return null;
            }

            if (m_fieldList.Count < number)
            {
                return null;
            }

            return m_fieldList[number - 1];
        }
    }
}
