/*
 * Renders device-name row headers as a tree with one expand button. Rows with more than one bit
 * and BitAddress 0 get the button at the left. Rows with a nonzero BitAddress get dotted connector
 * lines in that strip. In both cases text moves right by 16 pixels when an image index is set. The
 * cell value must be a DeviceNameCellValue, or null to skip all of this.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
	/// <summary>
	/// 行見出しのレンダラクラス
	/// </summary>
	internal class RowHeaderDeviceNameRenderer : GridHeaderCellRenderer
	{
		public RowHeaderDeviceNameRenderer(GridControlBase grid, GridCellModelBase cellModel)
			: base(grid, cellModel)
		{
			// The button goes in slot 0, which OnLayout fills in.
			base.AddButton(new ExpandTreeCellButton(this));
		}

		protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
		{
			base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);

			if (style.CellValue != null)
			{
				DeviceNameCellValue cellValue = (DeviceNameCellValue)style.CellValue;
				
				// Child rows only: a single-bit device, or the parent row with BitAddress 0, gets
				// no lines.
				if (1 < cellValue.BitCount && cellValue.BitAddress != 0)
				{
					// When BitAddress equals BitCount the row is the last child. The vertical line
					// stops at mid-height, making an elbow. Other children draw it full height.
					if (cellValue.BitAddress == cellValue.BitCount)
					{
						if (-1 < style.ImageIndex)
						{
							using (Pen pen = new Pen(Color.Black, 1.0f))
							{
								// X+7 is the center column of the 16-pixel strip. With X=0 and
								// Height=20, the vertical line runs at x=7 from Top to Top+10,
								// then across to x=16.
								int x = clientRectangle.X + 8 - 1;
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
								g.DrawLine(pen, new Point(x, clientRectangle.Top), new Point(x, clientRectangle.Top + (clientRectangle.Height / 2)));
								g.DrawLine(pen, new Point(x, clientRectangle.Top + (clientRectangle.Height / 2)), new Point(clientRectangle.X + 16, clientRectangle.Top + (clientRectangle.Height / 2)));
							}
						}
					}
					else
					{
						if ( -1 < style.ImageIndex)
						{
							using (Pen pen = new Pen(Color.Black, 1.0f))
							{
								int x = clientRectangle.X + 8 - 1;
								pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
								g.DrawLine(pen, new Point(x, clientRectangle.Top), new Point(x, clientRectangle.Bottom));
								g.DrawLine(pen, new Point(x, clientRectangle.Top + (clientRectangle.Height / 2)), new Point(clientRectangle.X + 16, clientRectangle.Top + (clientRectangle.Height / 2)));
							}
						}
					}
				}
			}
		}

		protected override void OnDrawDisplayText( Graphics g, Rectangle textRectangle, int rowIndex, int colIndex, GridStyleInfo style )
		{
			if (style.CellValue != null)
			{
				DeviceNameCellValue cellValue = (DeviceNameCellValue)style.CellValue;

				// Text moves for all multi-bit rows, parents and children, so labels line up past
				// the button and line strip.
				if (1 < cellValue.BitCount && -1 < style.ImageIndex)
				{
					textRectangle.X += 16;
				}
			}
			base.OnDrawDisplayText(g, textRectangle, rowIndex, colIndex, style);
		}

		/// <summary>
		/// レンダリングに使用する行、列インデックスをインデックスに持つセルセルの内部領域を算出します。
		/// </summary>
		/// <param name="rowIndex">セルを描画する値を返し、行のレンダラから補間されます。</param>
		/// <param name="colIndex">セルを描画する値を返し、列のレンダラから補間されます。</param>
		/// <param name="style">インデックスのセルに属するスタイル</param>
		/// <param name="innerBounds">ボタンを配置する矩形の内部</param>
		/// <param name="buttonsBounds">ボタンを配置する最終的な矩形を返す矩形の配列</param>
		/// <returns></returns>
		protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
		{
			if (style.CellValue != null)
			{
				DeviceNameCellValue cellValue = (DeviceNameCellValue)style.CellValue;

				// Only the parent row (BitAddress 0) gets a button rectangle; for other rows slot
				// 0 stays as passed in.
				if (1 < cellValue.BitCount && cellValue.BitAddress == 0 && -1 < style.ImageIndex)
				{
					Rectangle buttonRect = Rectangle.FromLTRB(innerBounds.Left, innerBounds.Top, innerBounds.Left + RowHeaderDeviceNameModel.ButtonAreaSize, innerBounds.Bottom);
					buttonsBounds[0] = GridUtil.CenterInRect(buttonRect, new Size(RowHeaderDeviceNameModel.ButtonSize, RowHeaderDeviceNameModel.ButtonSize));
				}
			}
			// The full inner bounds are returned even when the button takes the left strip; text
			// is shifted in OnDrawDisplayText instead.
			return innerBounds;
		}
	}
}
