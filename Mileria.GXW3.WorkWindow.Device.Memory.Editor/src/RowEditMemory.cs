/*
 * Cell model and renderer for the editable memory rows. The model trims one pixel from its
 * preferred height, as the header models do, and creates a RowEditMemoryRenderer.
 * RowEditTextRenderer derives from that renderer and changes how editing starts: it ignores
 * double-clicks and prepares the text on F2.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    [Serializable]
    class RowEditMemoryModel : GridTextBoxCellModel
    {
        public RowEditMemoryModel( GridModel grid )
            : base( grid )
        {
        }
        protected RowEditMemoryModel( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }

        public override GridCellRendererBase CreateRenderer( GridControlBase control )
        {
            return new RowEditMemoryRenderer( control, this );
        }

        public override Size CalculatePreferredCellSize( Graphics g, int rowIndex, int colIndex,
            GridStyleInfo style, GridQueryBounds queryBounds )
        {
            Size size = base.CalculatePreferredCellSize( g, rowIndex, colIndex, style, queryBounds );
            if ( GridQueryBounds.Height == queryBounds )
            {
                // 罫線の調整 -1はスタイル設定により行われる罫線の移動を戻すため
                size.Height--;
            }
            return size;
        }
    }

    class RowEditTextRenderer : RowEditMemoryRenderer
    {
        public RowEditTextRenderer( GridControlBase grid, GridCellModelBase cellModel )
            : base( grid, cellModel )
        {
        }

        /// <summary>
        /// Returning without calling base means a double-click never starts editing in these cells.
        /// </summary>
        protected override void OnDoubleClick( int rowIndex, int colIndex, MouseEventArgs e )
        {
            // ダブルクリック時には編集を開始させない。
            return;
        }

        /// <summary>
        /// F2 while not editing first loads the grid's editable string as the active text, then
        /// lets the base handle the key. If the grid is not an OfflineGridControl, the key is
        /// consumed and the base never sees it. Other keys go straight to base.
        /// </summary>
        protected override void OnKeyDown( KeyEventArgs e )
        {
            // F2キーは編集状態を維持しているので編集を一旦終了させる。
            if ( ( Keys.F2 == e.KeyCode ) && ( !CurrentCell.IsEditing ) )
            {
                OfflineGridControl ctrl = Grid as OfflineGridControl;
                if ( ctrl != null )
                {
                    String str = ctrl.GetEditableString();
                    Model.SetActiveText( RowIndex, ColIndex, str );
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }

            // 基底クラスの処理を実行する。
            base.OnKeyDown( e );
        }
    }
}
