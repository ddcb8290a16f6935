/*
 * Holds a pattern count and current index, a group ID, an item name and two string lists, with a
 * flag that resets the count and index when cleared. The default constructor, the copy constructor
 * and Clear all end with the lists non-null. The copy constructor copies the lists into new ones.
 * Clear empties the existing lists in place.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class ST_DISP_PATTERNINFO
    {
        public int    iDispPatternCount       = 1;
        public int    iCurrentDispIndex    = 0;
        public ushort wGroupID     = 0;
        public string szItemName    = "";
        public List<string> szOptionList         = null;
        public List<string> szSubItemNameList    = null;
        public bool bRemainder             = true;
        private bool _bGetSubPrintDocument = false;
        /// <summary>
        /// Setting false forces a single pattern at index 0. Setting true leaves the count and
        /// index as they are.
        /// </summary>
        public bool bGetSubPrintDocument
        {
            get { return _bGetSubPrintDocument; }
            set 
            { 
                _bGetSubPrintDocument = value;
                if (value == false)
                {
                    iDispPatternCount = 1;
                    iCurrentDispIndex = 0;
                }
            }
        }

        public ST_DISP_PATTERNINFO()
        {
            iDispPatternCount                       = 1;
            iCurrentDispIndex               = 0;
            wGroupID                = 0;
            szItemName               = "";
            bRemainder              = true;
            // Goes through the property, so the setter's reset runs here as well.
            bGetSubPrintDocument    = false;

            szOptionList = new List<string>();
            szSubItemNameList = new List<string>();

        }

        /// <summary>
        /// The flag is copied after the count and index, so its setter can overwrite them. A source
        /// with count 3, index 2 and flag false gives a copy with count 1 and index 0. A null
        /// source, or null lists in the source, throws.
        /// </summary>
        public ST_DISP_PATTERNINFO(ST_DISP_PATTERNINFO src)
        {
            this.iDispPatternCount   = src.iDispPatternCount;
            this.iCurrentDispIndex           = src.iCurrentDispIndex;
            this.wGroupID            = src.wGroupID;
            this.szItemName          = src.szItemName;
            this.bRemainder          = src.bRemainder;
            this.bGetSubPrintDocument    = src.bGetSubPrintDocument;

            // The field initializers set both lists to null, so this check always creates a fresh
            // list. The copy does not share list objects with the source.
            if (this.szSubItemNameList == null)
            {
                this.szSubItemNameList = new List<string>();
            }
            foreach (String item in src.szSubItemNameList)
            {
                this.szSubItemNameList.Add(item);
            }

            if (this.szOptionList == null)
            {
                this.szOptionList = new List<string>();
            }
            foreach (String item in src.szOptionList)
            {
                this.szOptionList.Add(item);
            }
        }

        /// <summary>
        /// Needs both lists to be non-null, which every constructor ensures.
        /// </summary>
        public void Clear()
        {
            this.iDispPatternCount = 1;
            this.iCurrentDispIndex = 0;
            this.wGroupID = 0;
            this.szItemName = "";
            this.bRemainder = true;
            this.bGetSubPrintDocument = false;
            this.szOptionList.Clear();
            this.szSubItemNameList.Clear();
        }
    }
}
