// Missing from this assembly's files: the parameter window's own ST_GRID_COLWIDTH, in the form the
// PVD parameter layer (286, Mileria.GXW3.WorkWindow.PVDParameter.Common) carries it.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public struct ST_GRID_COLWIDTH
    {
        /// <summary>
        /// Holds the column widths for one declaration name.
        /// </summary>
        public string szDeclName;
        public UInt16 wGroupID;
        public List<Int32> iColWidthList;
    }
}
