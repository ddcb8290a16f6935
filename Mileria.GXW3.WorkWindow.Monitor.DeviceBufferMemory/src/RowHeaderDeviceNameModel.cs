/*
 * Defines the row-header cell model for device-name rows and the triangle button that expands or
 * collapses a group of rows. The model creates a RowHeaderDeviceNameRenderer, which adds one
 * ExpandTreeCellButton and positions it. The model fixes the button bar at 13x13 pixels and trims
 * one pixel from preferred heights. The button picks its look from hover, press and the style's
 * Clickable flag, then paints the bitmap chosen by the cell style's ImageIndex.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System.Reflection;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
	// デバイス名の行見出しモデルです。
	[Serializable]
	internal class RowHeaderDeviceNameModel : GridHeaderCellModel
	{
		/// <summary>
		/// Width of the strip reserved at the left of the header for the button; the renderer also
		/// shifts text and draws tree lines inside it.
		/// </summary>
		public const int ButtonAreaSize = 16;
		/// <summary>
		/// Side length of the square button, centered inside the 16-pixel strip.
		/// </summary>
		public const int ButtonSize = 13;

        public RowHeaderDeviceNameModel(GridModel grid)
            : base(grid)
        {
			// Set here and in the serialization constructor so that new and deserialized models
			// get the same button size.
			this.ButtonBarSize = new Size(ButtonSize, ButtonSize);
        }

		/// <summary>
		/// シリアライズ可能なコンストラクタ
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        protected RowHeaderDeviceNameModel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			this.ButtonBarSize = new Size(ButtonSize, ButtonSize);
		}

		/// <summary>
		/// 行モデルのレンダラを生成します。
		/// </summary>
		/// <param name="control">グリッドコントロール</param>
		/// <returns>生成されたレンダラ</returns>
		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			// Each grid control gets its own renderer bound to this model, and that renderer
			// carries the expand button.
			return new RowHeaderDeviceNameRenderer(control, this);
		}

		/// <summary>
		/// 推奨サイズ算出
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="style"></param>
		/// <param name="queryBounds"></param>
		/// <returns>推奨幅</returns>
		public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
		{
			Size size = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);
			if (queryBounds == GridQueryBounds.Height)
			{
				// Only height queries shrink, by one pixel; width queries return the base size
				// unchanged.
				size.Height -= 1;
			}
			return size;
		}
	}

	/// <summary>
	/// ツリー開閉用の三角ボタン
	/// </summary>
	public class ExpandTreeCellButton : GridCellButton
	{
		/// <summary>
		/// Shared by every button instance and built once in the static constructor.
		/// </summary>
		private static GridIconPaint iconPainter;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		static ExpandTreeCellButton()
		{
			// Built with a resource name prefix and the assembly that contains this class.
			iconPainter = new GridIconPaint("Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.DevCmt.Model.", typeof(ExpandTreeCellButton).Assembly);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param parameterName="control"></param>
		public ExpandTreeCellButton( GridHeaderCellRenderer control )
			: base((GridCellRendererBase)control)
		{
		}

		/// <summary>
		/// ボタンを描画します。
		/// </summary>
		/// <param parameterName="g">描画先となる <see cref="System.Drawing.Graphics"/>。</param>
		/// <param parameterName="rowIndex">描画先となるレンダラのセルの行インデックス。</param>
		/// <param parameterName="colIndex">描画先となるレンダラのセルの列インデックス。</param>
		/// <param parameterName="bActive">呼び出し側が設定します。アクティブ セル インデックスがレンダラのセルのインデックスと等しい場合は true。そうでない場合は false。</param>
		/// <param parameterName="style">レンダラに適用する<see cref="GridTextBoxStyleInfo"/>。<see cref="GridStyleInfo.CloneStyle()"/> を使用してスタイルを変更します。</param>
		public override void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
		{
			// The base draw runs first, so the button face and icon paint over it.
			base.Draw(g, rowIndex, colIndex, bActive, style);

			bool isHighLighted = IsHovering(rowIndex, colIndex);
			bool isMouseDowned = IsMouseDown(rowIndex, colIndex);
			// A cell whose style is not clickable is drawn as disabled, whatever the mouse is
			// doing.
			bool isDisabled = !style.Clickable;

			ButtonState state = ButtonState.Normal;

			if (isDisabled)
			{
				state |= ButtonState.Flat;
				state |= ButtonState.Inactive;
			}
			else
			{
				// An enabled button shows a raised face only while hovered or pressed; otherwise
				// it is flat.
				if (!isHighLighted && !isMouseDowned)
				{
					state |= ButtonState.Flat;
				}
			}

			//キーが押されてれば縁取りと押下状態にする
			Point iconTextAlignment = Point.Empty;
			// The Pushed flag is added whenever the mouse is down, on top of any flags set above.
			if (isMouseDowned)
			{
				// Moves the icon one pixel right and down so the press looks sunken.
				iconTextAlignment = new Point(1, 1);
				state |= ButtonState.Pushed;
			}

			//ボタンを描画する
			this.DrawButton(g, this.Bounds, state, style);
			//ボタンの子オブジェクトを描画する
			iconPainter.PaintIcon(g, this.Bounds, iconTextAlignment, (Bitmap)style.ImageList.Images[style.ImageIndex], Color.Black);
		}
	}
}
