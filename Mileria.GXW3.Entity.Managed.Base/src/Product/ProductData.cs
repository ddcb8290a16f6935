/*
 * Three plain records describe a PC series, a PC type and a system language. Each pairs an
 * identifier with a resource identifier and an icon index. Each constructor sets every field to
 * zero, so a record that has not been filled in reads as id 0, resource 0 and icon 0.
 */
using System;

namespace Mileria.GXW3.Entity.Managed.Base.Product
{
    #region PC Series
    public class stPCSeries
    {
        public int iPcSeriesId;
        public int iResourceId;
        public int iIconIndex;

        public stPCSeries()
        {
            iPcSeriesId = 0;
            iResourceId = 0;
            iIconIndex = 0;
        }
    }
    #endregion

    #region PC Type
    public class stPCType
    {
        public int iPcTypeId;
        public int iResourceId;
        public int iIconIndex;
        /// <summary>
        /// Only stPCType has this sub-series id, and its constructor also starts it at 0.
        /// </summary>
        public int iSubPcSeriesId;

        public stPCType()
        {
            iPcTypeId = 0;
            iResourceId = 0;
            iIconIndex = 0;
            iSubPcSeriesId = 0;
        }
    }
    #endregion

    #region System Language
    public class stPCLanguage
    {
        public int iLanguageId;     //System Language
        public int iResourceId;
        public int iIconIndex;      //Icon's index

        public stPCLanguage()
        {
            iLanguageId = 0;
            iResourceId = 0;
            iIconIndex = 0;
        }
    }
    #endregion
}
