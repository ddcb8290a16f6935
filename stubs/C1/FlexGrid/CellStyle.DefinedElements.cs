// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): which elements a cell style sets
// itself (CellStyle.DefinedElements); the stand-in tracks the combo list.
using System;

namespace C1.Win.C1FlexGrid
{
    [Flags]
    public enum CellStyleEnum
    {
        None = 0,
        ComboList = 1,
    }

    public partial class CellStyle
    {
        /// <summary>The elements this style defines: the combo list when it has one.</summary>
        public CellStyleEnum DefinedElements
        {
            get { return string.IsNullOrEmpty(ComboList) ? CellStyleEnum.None : CellStyleEnum.ComboList; }
        }
    }
}
