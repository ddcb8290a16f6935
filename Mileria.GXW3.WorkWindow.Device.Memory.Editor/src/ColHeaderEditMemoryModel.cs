/*
 * Column-header cell model for the memory editor grid that keeps the base sort-header behavior and
 * trims one pixel from its preferred height.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    class ColHeaderEditMemoryModel : GridSortColumnHeaderCellModel
    {
        public ColHeaderEditMemoryModel( GridModel grid )
            : base( grid )
        {
        }

        public override Size CalculatePreferredCellSize( Graphics g, int rowIndex, int colIndex,
            GridStyleInfo style, GridQueryBounds queryBounds )
        {
            Size size = base.CalculatePreferredCellSize( g, rowIndex, colIndex, style, queryBounds );
            // Only height queries are trimmed; width and other queries return the base size
            // unchanged.
            if ( GridQueryBounds.Height == queryBounds )
            {
                // 罫線の調整 -1はスタイル設定により行われる罫線の移動を戻すため
                size.Height--;
            }
            return size;
        }
    }
}
