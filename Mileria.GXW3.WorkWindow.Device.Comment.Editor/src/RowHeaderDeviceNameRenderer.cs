/*
 * Draws device-name row header cells as a small tree. A row whose value has BitCount above 1 and
 * BitAddress 0 gets the expand button in the left strip, and rows with a non-zero BitAddress get
 * dotted connector lines there. OnLayout, OnDraw and OnDrawDisplayText each read the
 * DeviceNameCellValue in style.CellValue and the ButtonAreaSize width, and their extra steps run
 * only when style.ImageIndex is 0 or more.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// RowHeaderDeviceName用Renderer
    /// </summary>
    class RowHeaderDeviceNameRenderer : GridHeaderCellRenderer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">GridControlBaseオブジェクト</param>
        /// <param name="cellModel">GridCellModelBaseオブジェクト</param>
        public RowHeaderDeviceNameRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            // This is the renderer's only added button, so OnLayout places it through
            // buttonsBounds[0].
            AddButton(new ExpandTreeCellButton(this));
        }

        /// <summary>
        /// Draw
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="clientRectangle">client rectangle</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">col index</param>
        /// <param name="style">Style</param>
        protected override void OnDraw(Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The base cell is painted first so the connector lines land on top of it.
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
            // draw the connector lines

            if ((object)style.CellValue != null)
            {
                // Any non-null CellValue here is cast to DeviceNameCellValue, so a value of
                // another type throws InvalidCastException.
                DeviceNameCellValue val = (DeviceNameCellValue)style.CellValue;
                // BitAddress 0 is the parent row that holds the button, so only child rows of a
                // multi-bit device get connectors.
                if (1 < val.BitCount && val.BitAddress != 0)
                {
                    // The row whose BitAddress equals BitCount ends its vertical line at
                    // mid-height, closing the branch as an L. Other child rows draw it the full
                    // cell height so it joins the next row.
                    if (val.BitAddress == val.BitCount)
                    {
                        if (0 <= style.ImageIndex)
                        {
                            using (Pen styleArrow = new Pen(Color.Black, 1))
                            {
                                // With ButtonAreaSize 16 this gives X + 7, near the middle of the
                                // button strip.
                                int posHorizon = clientRectangle.X + RowHeaderDeviceNameModel.ButtonAreaSize / 2 - 1;
                                styleArrow.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                                g.DrawLine(styleArrow, new Point(posHorizon, clientRectangle.Top), new Point(posHorizon, clientRectangle.Top + clientRectangle.Height / 2));
                                g.DrawLine(styleArrow, new Point(posHorizon, clientRectangle.Top + clientRectangle.Height / 2), new Point(clientRectangle.X + RowHeaderDeviceNameModel.ButtonAreaSize, clientRectangle.Top + clientRectangle.Height / 2));
                            }
                        }
                    }
                    else
                    {
                        if (0 <= style.ImageIndex)
                        {
                            using (Pen styleArrow = new Pen(Color.Black, 1))
                            {
                                int posHorizon = clientRectangle.X + RowHeaderDeviceNameModel.ButtonAreaSize / 2 - 1;
                                styleArrow.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                                g.DrawLine(styleArrow, new Point(posHorizon, clientRectangle.Top), new Point(posHorizon, clientRectangle.Bottom));
                                // The horizontal branch runs at mid-height from X + 7 to X + 16,
                                // the edge of the strip where the indented text begins.
                                g.DrawLine(styleArrow, new Point(posHorizon, clientRectangle.Top + clientRectangle.Height / 2), new Point(clientRectangle.X + RowHeaderDeviceNameModel.ButtonAreaSize, clientRectangle.Top + clientRectangle.Height / 2));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// OnDrawDisplayText
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="textRectangle">text rectangle</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">col index</param>
        /// <param name="style">Style</param>
        protected override void OnDrawDisplayText(Graphics g, Rectangle textRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if ((object)style.CellValue != null)
            {
                DeviceNameCellValue val = (DeviceNameCellValue)style.CellValue;
                // Every row of a multi-bit device, parent or child, is indented by 16 pixels to
                // clear the button or connector strip. Single-bit rows keep their text position.
                if (1 < val.BitCount && 0 <= style.ImageIndex)
                {
                    textRectangle.X += RowHeaderDeviceNameModel.ButtonAreaSize;
                }
            }
            base.OnDrawDisplayText(g, textRectangle, rowIndex, colIndex, style);
        }

        /// <summary>
        /// OnLayout
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">col index</param>
        /// <param name="style">Style</param>
        /// <param name="innerBounds">inner Rectangle</param>
        /// <param name="buttonsBounds">buttons Rectangle</param>
        /// <returns>layouted Rectangle</returns>
        protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
        {
            if ((object)style.CellValue != null)
            {
                DeviceNameCellValue val = (DeviceNameCellValue)style.CellValue;
                // Only the parent row gets a button rectangle: a 13 by 13 square centred in a
                // 16-pixel-wide strip that spans the full inner height.
                if (1 < val.BitCount && 0 == val.BitAddress && 0 <= style.ImageIndex)
                {
                    Rectangle buttonArea = Rectangle.FromLTRB(innerBounds.Left, innerBounds.Top, innerBounds.Left + RowHeaderDeviceNameModel.ButtonAreaSize, innerBounds.Bottom);
                    buttonsBounds[0] = GridUtil.CenterInRect(buttonArea, new Size(RowHeaderDeviceNameModel.ButtonSize, RowHeaderDeviceNameModel.ButtonSize));
                }
            }
            // innerBounds comes back unchanged, because the text indent is applied in
            // OnDrawDisplayText.
            return innerBounds;
        }
    }
}
