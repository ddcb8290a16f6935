/*
 * Draws and drives a tree column in a Syncfusion grid. Each cell's Tag holds its indent level, and
 * its ImageIndex holds its TreeNodeState, which also picks the icon from the style's image list.
 * OnDraw places that icon IndentSize pixels per level from the cell's left edge, with the text
 * just to its right. A left click inside the icon box toggles ImageIndex between opened and closed
 * and repaints the grid. The public ClickTreeNode overload reuses that toggle for open and close
 * commands; otherwise it moves the current cell down or to the parent row, then scrolls so the
 * current cell stays in view.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>Collapsible Grid Control用 Cell Model</summary>
    public class TreeCellModel : GridStaticCellModel
    {
        /// <summary>コンストラクタ</summary>
        public TreeCellModel(GridModel grid)
            : base(grid)
        {
        }

        /// <summary>Collapsible Grid Control用 Renderクラス を返す</summary>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new TreeCellRenderer(control, this);
        }
    }


    /// <summary>Collapsible Grid Control用 Renderクラス</summary>
    public class TreeCellRenderer : GridStaticCellRenderer
    {
        /// <summary>Node(Cell)の階層ごとの+-アイコン等のインデント数</summary>
        private int _indentSize;
        public int IndentSize
        {
            get
            {
                return _indentSize;
            }
            set
            {
                // Negative values are stored as zero, so an indented position never moves left of
                // the cell edge.
                if (0 <= value)
                {
                    _indentSize = value;
                }
                else
                {
                    _indentSize = 0;
                }
            }
        }

        /// <summary>Const</summary>
        private const int BitmapWidth = 20;
        private const int BitmapHeight = 20;
        /// <summary>
        /// The default indent equals the icon width, so each level shifts the icon by one icon
        /// width.
        /// </summary>
        private const int DefaultIndentSize = 20;


        /// <summary>コンストラクタ</summary>
        public TreeCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            _indentSize = DefaultIndentSize;
        }


        /// <summary>Node(Cell)を描く、Renderer</summary>
        /// <remarks>
        /// 各Node(Cell)を描く
        /// このRendererが全てのNode(Cell)に適用されるので、１Node(Cell)ごとに各処理が必要
        /// </remarks>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (clientRectangle.IsEmpty)
            {
                return;
            }

            int imageIndex = style.ImageIndex;
            ImageList imageList = style.ImageList;
            // Without an image list or an in-range ImageIndex the cell is left blank, text
            // included, because these returns come before the text is drawn.
            if (null == imageList)
            {
                return;
            }
            // indexを使うので配列の範囲を超えているインデックスは使わない
            if (0 > imageIndex || imageIndex >= imageList.Images.Count)
            {
                return;
            }

            Rectangle cellBounds = GetCellBoundsCore(rowIndex, colIndex);	    // 描画データの表示位置を決める
            // Tag must hold a boxed int indent level or the cast throws. With Tag 2 and IndentSize
            // 20, the icon starts 40 pixels right of the cell edge.
            int xStart = cellBounds.X + IndentSize * (int)style.Tag;			// さらに表示位置を補正する

            // 描画開始
            g.DrawImage((Bitmap)imageList.Images[imageIndex], xStart, cellBounds.Y, BitmapWidth, BitmapHeight);

            string formattedNumber = string.Empty;
            bool bException = false;

            // 描画するテキストの左端位置を決定する。
            xStart += imageList.Images[imageIndex].Width + 2;

            // 描画するテキストのFormatを再セットしている。
            Rectangle textRectangle = RemoveMargins(clientRectangle, style);	// Remove the margins
            // The left edge moves to xStart and the width shrinks by the same amount, so the right
            // edge stays where the margins put it.
            var reform = xStart - textRectangle.X;
            textRectangle.X = xStart;
            textRectangle.Width -= reform;

            if (textRectangle.IsEmpty)
            {
                return;
            }

            // 描画のテキストを読み込む
            try
            {
                // If reading the formatted text throws, the style's raw text is drawn instead and
                // the error flag is passed on to DrawText.
                formattedNumber = Model.GetFormattedOrActiveTextAt(rowIndex, colIndex, style);
            }
            catch
            {
                formattedNumber = style.Text;
                bException = true;
            }

            if (formattedNumber.Length > 0)
            {
                Font font = style.Font.GdipFont;
                Color textColor = style.TextColor;
                GridStaticCellRenderer.DrawText(g, formattedNumber, font, textRectangle, style, textColor, bException);	// Draw the text
            }
        }


        /// <summary>Treeノードのクリック処理（プレフィックス）</summary>
        private void ClickTreeNode(int rowIndex, int colIndex, MouseEventArgs e, bool bForceNodeChange = false)
        {
            if (rowIndex == 0)
            {
                // 列固定のGrid処理
                return;
            }

            // The hit box is the 20 by 20 icon area at the indented position, measured from the
            // cell's top edge, which matches where OnDraw paints the icon.
            Rectangle cellBounds = GetCellBoundsCore(rowIndex, colIndex);
            int xStart = cellBounds.X + IndentSize * (int)Grid.Model[rowIndex, colIndex].Tag;
            cellBounds.X = xStart;
            cellBounds.Width = BitmapWidth;
            cellBounds.Height = BitmapHeight;
            // bForceNodeChange skips the hit test, so callers can pass a mouse position that was
            // not actually clicked.
            if (cellBounds.Contains(new Point(e.X, e.Y)) | bForceNodeChange)
            {
                // Only opened and closed icons toggle; a NoChildren row keeps its image, although
                // the grid is still refreshed. Only the cell's ImageIndex changes here.
                if (TreeNodeState.Opened == Grid.Model[rowIndex, colIndex].ImageIndex)
                {
                    Grid.Model[rowIndex, colIndex].ImageIndex = TreeNodeState.Closed;
                }
                else if (TreeNodeState.Closed == Grid.Model[rowIndex, colIndex].ImageIndex)
                {
                    Grid.Model[rowIndex, colIndex].ImageIndex = TreeNodeState.Opened;
                }

                Grid.Refresh();
            }
        }


        /// <summary>Nodeをクリックした時の処理</summary>
        protected override void OnMouseDown(int rowIndex, int colIndex, MouseEventArgs e)
        {

            // Only the left button reaches the base handler and the toggle; other buttons do
            // nothing.
            if (MouseButtons.Left == e.Button)
            {
                base.OnMouseDown(rowIndex, colIndex, e);
                ClickTreeNode(rowIndex, colIndex, e);
            }
        }


        /// <summary>
        /// 指定された行を開閉する
        /// </summary>
        /// <param name="iRowIndex">指定行</param>
        /// <param name="iColIndex">指定列</param>
        /// <param name="bNodeOpen">グループが開いているかどうか</param>
        public void ClickTreeNode(int iRowIndex, int iColIndex, bool bNodeOpen)
        {
            // グループの開閉処理
            if (bNodeOpen)
            {
                ClickTreeNodeOpen(iRowIndex, iColIndex);
            }
            else
            {
                ClickTreeNodeClose(iRowIndex, iColIndex);
            }

            // 同一行表示
            if (CurrentCell.RowIndex < Grid.TopRowIndex)
            {
                Grid.TopRowIndex = CurrentCell.RowIndex;
            }
            else if (CurrentCell.RowIndex > Grid.TopRowIndex + 10)
            {
                Grid.TopRowIndex = CurrentCell.RowIndex - 10;
            }
        }


        /// <summary>
        /// 指定するグループを開く
        /// </summary>
        /// <remarks>
        /// ・グループが閉じている場合はグループを展開する
        /// ・グループが開かれている場合は次のレベルに移動
        /// </remarks>
        /// <param name="iRowIndex">指定行</param>
        /// <param name="iColIndex">指定列</param>
        /// <returns>なし</returns>
        protected void ClickTreeNodeOpen(int iRowIndex, int iColIndex)
        {
            // A closed node is expanded through the forced toggle, so the zero mouse position is
            // never tested. An opened or childless row instead moves the current cell one row
            // down.
            if (TreeNodeState.Closed == Grid.Model[iRowIndex, iColIndex].ImageIndex)
            {
                ClickTreeNode(iRowIndex, iColIndex, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), true);
            }
            else
            {
                if (Grid.Model.RowCount > iRowIndex)
                {
                    CurrentCell.MoveTo(iRowIndex + 1, iColIndex);
                }
            }
        }


        /// <summary>
        /// 指定するグループを閉じる
        /// </summary>
        /// <remarks>
        /// ・グループが閉じている場合は次のグループに移動
        /// ・グループが開かれている場合はグループを閉じる
        /// </remarks>
        /// <param name="iRowIndex">指定行</param>
        /// <param name="iColIndex">指定列</param>
        /// <returns>なし</returns>
        protected void ClickTreeNodeClose(int iRowIndex, int iColIndex)
        {
            if (TreeNodeState.Opened == Grid.Model[iRowIndex, iColIndex].ImageIndex)
            {
                ClickTreeNode(iRowIndex, iColIndex, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), true);
            }
            else
            {
                int iCurrentIndentSize = (int)Grid.Model[iRowIndex, iColIndex].Tag;

                if (0 == iCurrentIndentSize)
                {
                    // At the top level the move goes to the row above, but never above row 1, the
                    // first row below the header.
                    if (1 < iRowIndex)
                    {
                        CurrentCell.MoveTo(iRowIndex - 1, iColIndex);
                    }
                }
                else
                {
                    // A deeper row scans upward for the nearest row that has an icon and a smaller
                    // indent, which is its parent; a row at indent 2 under a level-1 node moves to
                    // that node. The scan stops before the header, and the starting row never
                    // matches itself, so the cursor stays put if no parent is found.
                    for (int i = iRowIndex; i > 0; --i)
                    {
                        if ((TreeNodeState.NoChildren != Grid.Model[i, iColIndex].ImageIndex) &&
                            (iCurrentIndentSize > (int)Grid.Model[i, iColIndex].Tag))
                        {
                            CurrentCell.MoveTo(i, iColIndex);
                            break;
                        }
                    }
                }
            }
        }
    }
}
