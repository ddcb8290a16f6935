/*
 * Stores column widths for one declaration name; copies of the struct share the same list object.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct ST_GRID_COLWIDTH
    {
        public string szDeclName;
        public List<Int32> iColWidthList;
    }
}
