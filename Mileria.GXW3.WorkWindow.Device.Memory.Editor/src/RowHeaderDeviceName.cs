/*
 * Row header cells for device names that show bit sequences as a collapsible tree. The model fixes
 * the button size and creates the renderer, which adds one expand button per cell. For a cell
 * value with BitCount above 1 and a non-negative ImageIndex, the head row (BitAddress 0) gets the
 * button laid out at its left edge. Child rows get dotted connector lines, and text is shifted
 * right past the button area. The button itself draws its state-dependent frame and then an icon
 * taken from the style's image list.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    [Serializable]
    class RowHeaderDeviceNameModel : GridHeaderCellModel
    {
        // キュー上部のボタンエリアサイズ
        public const int ButtonAreaSize = 16;
        // ツリー表示のボタンサイズ
        public const int ButtonSize = 13;

        public RowHeaderDeviceNameModel( GridModel grid )
            : base( grid )
        {
            // ツリー表示ボタンのサイズを設定する。
            ButtonBarSize = new Size( ButtonSize, ButtonSize );
        }

        /// <summary>
        /// Both constructors set ButtonBarSize, so models restored through serialization get the
        /// same 13x13 button as new ones.
        /// </summary>
        protected RowHeaderDeviceNameModel( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            // ツリー表示ボタンのサイズを設定する。
            ButtonBarSize = new Size( ButtonSize, ButtonSize );
        }

        public override GridCellRendererBase CreateRenderer( GridControlBase control )
        {
            return new RowHeaderDeviceNameRenderer( control, this );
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

    public class ExpandTreeCellButton : GridCellButton
    {
        /// <summary>
        /// Shared by all buttons; created once in the static constructor with a resource name
        /// prefix and this assembly.
        /// </summary>
        static GridIconPaint iconPainter;
        static ExpandTreeCellButton()
        {
            iconPainter = new GridIconPaint( "Mileria.GXW3.WorkWindow.Device.Memory.Editor.DevCmt.Model.",
                typeof( ExpandTreeCellButton ).Assembly );
        }

        public ExpandTreeCellButton( GridHeaderCellRenderer control )
            : base( control )
        {
        }

        /// <summary>
        /// A disabled button draws Flat and Inactive. An enabled button that is neither hovered nor
        /// pressed draws Flat. A pressed button adds Pushed and shifts the icon one pixel right and
        /// down, so hovering alone gives a raised normal button.
        /// </summary>
        public override void Draw( Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style )
        {
            // ボタンの背景を描く
            base.Draw( g, rowIndex, colIndex, bActive, style );

            bool isHover = IsHovering( rowIndex, colIndex );
            bool isMouseDown = IsMouseDown( rowIndex, colIndex );
            bool isDisabled = !style.Clickable;

            // ボタンの状態を決める
            ButtonState state = ButtonState.Normal;

            // 淡色表示、押していない、ボタンから離れた個所にある
            if ( isDisabled )
            {
                state |= ButtonState.Flat | ButtonState.Inactive;
            }
            else if ( !isHover && !isMouseDown )
            {
                state |= ButtonState.Flat;
            }

            // オフセットを決める
            Point offset = Point.Empty;
            if ( isMouseDown )
            {
                offset = new Point( 1, 1 );
                state |= ButtonState.Pushed;
            }

            // ボタンを描く
            DrawButton( g, this.Bounds, state, style );
            // The icon comes from style.ImageList at style.ImageIndex, so the style must carry an
            // image list and a valid index whenever this button is drawn.
            iconPainter.PaintIcon( g, this.Bounds, offset, (Bitmap)style.ImageList.Images[style.ImageIndex], Color.Black );
        }
    }

    class RowHeaderDeviceNameRenderer : GridHeaderCellRenderer
    {
        // コンストラクタ
        public RowHeaderDeviceNameRenderer( GridControlBase grid, GridCellModelBase cellModel )
            : base( grid, cellModel )
        {
            // Only one button is added, so buttonsBounds[0] in OnLayout refers to it.
            AddButton( new ExpandTreeCellButton( this ) );
        }

        protected override void OnDraw( Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style )
        {
            // セルの塗りつぶし、罫線の描画、テキストの描画
            base.OnDraw( g, clientRectangle, rowIndex, colIndex, style );

            // Level>0はツリー化されている行
            if ( null != style.CellValue )
            {
                // A non-null CellValue must be a DeviceNameCellValue; the direct cast throws
                // otherwise.
                DeviceNameCellValue hoge = (DeviceNameCellValue)style.CellValue;
                // Connectors are drawn only for child rows of a bit sequence: BitCount above 1,
                // BitAddress not 0, and a non-negative ImageIndex. The head row and single bits
                // get none.
                if ( 1 < hoge.BitCount )
                {
                    if ( 0 != hoge.BitAddress )
                    {
                        // ビット列の場合、終端を描く
                        if ( hoge.BitAddress == hoge.BitCount )
                        {
                            // 子要素
                            if ( -1 < style.ImageIndex )
                            {
                                // For the last child (BitAddress equals BitCount), the vertical
                                // line stops at mid-height, forming an L. Example: X 0, Top 0,
                                // Height 18 gives x 7, a line from (7,0) to (7,9) and another from
                                // (7,9) to (16,9).
                                using ( Pen pen = new Pen( Color.Black, 1 ) )
                                {
                                    // ▼ 表示が途切れる「-1」
                                    int x = clientRectangle.X + 8 - 1;
                                    pen.DashStyle = DashStyle.Dot;
                                    // 縦線
                                    g.DrawLine( pen,
                                        new Point( x, clientRectangle.Top ),
                                        new Point( x, clientRectangle.Top + ( clientRectangle.Height / 2 ) ) );
                                    // 横線
                                    g.DrawLine( pen,
                                        new Point( x, clientRectangle.Top + ( clientRectangle.Height / 2 ) ),
                                        new Point( clientRectangle.X + ( 16 ), clientRectangle.Top + ( clientRectangle.Height / 2 ) ) );
                                }
                            }
                        }
                        // ビット列途中の子要素(表示名なし)
                        else
                        {
                            // 子要素
                            if ( -1 < style.ImageIndex )
                            {
                                // For a middle child, the vertical line runs the full height so it
                                // joins the next row, with the same horizontal stub to X+16.
                                using ( Pen pen = new Pen( Color.Black, 1 ) )
                                {
                                    // ▼ 表示が途切れる「-1」
                                    int x = clientRectangle.X + 8 - 1;
                                    pen.DashStyle = DashStyle.Dot;
                                    // 縦線
                                    g.DrawLine( pen,
                                        new Point( x, clientRectangle.Top ),
                                        new Point( x, clientRectangle.Bottom ) );
                                    // 横線
                                    g.DrawLine( pen,
                                        new Point( x, clientRectangle.Top + ( clientRectangle.Height / 2 ) ),
                                        new Point( clientRectangle.X + ( 16 ), clientRectangle.Top + ( clientRectangle.Height / 2 ) ) );
                                }
                            }
                        }
                    }
                }
            }
        }

        // アイテムのテキスト描画
        protected override void OnDrawDisplayText( Graphics g, Rectangle textRectangle, int rowIndex, int colIndex, GridStyleInfo style )
        {
            // Level>0はツリー化されている行
            if ( null != style.CellValue )
            {
                // Text moves right by ButtonAreaSize (16) on every bit-sequence row with a
                // non-negative ImageIndex, head and children alike. This clears the button on the
                // head row and the connector stub, which ends at X+16, on children.
                DeviceNameCellValue hoge = (DeviceNameCellValue)style.CellValue;

                // BitCount > 1          : ビット列
                // style.ImageIndex = -1 : 最後の子要素(表示名なし)
                if ( ( 1 < hoge.BitCount ) && ( -1 < style.ImageIndex ) )
                {
                    // ボタンの表示幅、8ピッチ、それ以上のバッティング防止
                    textRectangle.X += RowHeaderDeviceNameModel.ButtonAreaSize;
                }
            }

            base.OnDrawDisplayText( g, textRectangle, rowIndex, colIndex, style );
        }

        // アイテムのボタン描画？
        protected override Rectangle OnLayout( int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds )
        {
            // Level>0はツリー化されている行
            if ( null != style.CellValue )
            {
                // Only the head row of an expandable bit sequence gets button bounds: a strip
                // ButtonAreaSize wide at the left of innerBounds, with a ButtonSize square
                // centered in it.
                DeviceNameCellValue hoge = (DeviceNameCellValue)style.CellValue;

                // BitCount > 1          : ビット列
                // BitAddress = 0        : ビット列の先頭
                // style.ImageIndex >= 0 : 展開可能ツリー
                if ( ( 1 < hoge.BitCount ) && ( hoge.BitAddress == 0 ) && ( -1 < style.ImageIndex ) )
                {
                    Rectangle buttonAreaBounds = Rectangle.FromLTRB(
                        innerBounds.Left, innerBounds.Top,
                        innerBounds.Left + RowHeaderDeviceNameModel.ButtonAreaSize, innerBounds.Bottom);
                    buttonsBounds[0] = GridUtil.CenterInRect( buttonAreaBounds, new Size( RowHeaderDeviceNameModel.ButtonSize, RowHeaderDeviceNameModel.ButtonSize ) );
                }
            }

            // innerBounds is returned unchanged, so the text area is not narrowed here; the text
            // shift is done in OnDrawDisplayText instead.
            return innerBounds;
        }
    }
}
