/*
 * Base class for ladder grid cell renderers. It keeps the font/color, option, body and state-color
 * objects passed to its constructor, and gives subclasses drawing hooks that do nothing and
 * row-height hooks that return zero. Its helpers work out command-cell heights from the string
 * font's height and the current display options. Paired factory methods build fonts and rectangles
 * either unchanged for the editor or scaled by the device's DPI and the print scale, and the two
 * delegate types match the signatures of these pairs. By default, printing the foreground just
 * calls the normal foreground drawing.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer {
	/// <summary>
	/// セルレンダラーのベースクラス()
	/// </summary>
	internal class LDCellRendererBase {
		#region メンバー変数

		/// <summary>
		/// These references come from the constructor, which does not check them, and subclasses
		/// use them directly.
		/// </summary>
		protected LDEditorFontColor m_fontcolor;
		protected LDEditorOpitonData m_optionData;
		protected LDEditorLDBodyData m_ldBodyData;

		protected static readonly int SideMargin_For_CommandCell = 5;

		protected StateColorBase m_stateColor;


		/// <summary>
		/// Added to the command-cell height only when the device row is visible, because more
		/// content is drawn below it.
		/// </summary>
		protected const int BOTTOM_MARGIN = 4;

		#endregion メンバー変数

		#region コンストラクタ
		/// <summary>
		/// Protected, so only subclasses can create a renderer; it stores the arguments without
		/// validating or copying them.
		/// </summary>
		protected LDCellRendererBase( LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase statecolor) {
			m_fontcolor = fontcolor;
			m_optionData = optionData;
			m_ldBodyData = ldBodyData;
			m_stateColor = statecolor;
		}
		#endregion


		#region メソッド



		/// <summary>
		/// 背景を描く
		/// </summary>
		/// <param name="g"></param>
		/// <param name="clientRectangle"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="style"></param>
		/// <param name="currentcell"></param>
		public virtual void DrawBackGround (Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell) {
		}

		/// <summary>
		/// 前景を描く
		/// </summary>
		/// <param name="g"></param>
		/// <param name="clientRectangle"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="style"></param>
		/// <param name="currentcell"></param>
		public virtual void DrawForeGround (Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell) {
		}

		/// <summary>
		/// 行の高さを算出する
		/// </summary>
		/// <returns></returns>
		public virtual int CalculateRowHeight () {
			// The base version clears the cached line height and reports a height of zero;
			// subclasses replace this with a real calculation.
			HRendererLineHeight = 0;
			return 0;
		}

		/// <summary>
		/// 折りたたみ時の行の高さを算出数する
		/// </summary>
		/// <returns></returns>
		public virtual int CalculateRowHeightInFold () {
			// Same as the unfolded case: it clears the cached folded height and reports zero.
			HRendererLineHeightInFold = 0;
			return 0;
		}

		/// <summary>
		/// モニタ時の行の高さを算出する
		/// </summary>
		/// <param name="cell">算出対象のセル</param>
		/// <param name="colWidth">列の幅</param>
		/// <returns>行の高さ</returns>
		public virtual int CalculateMonitorRowHeight (ViewCell cell, int colWidth) {
			// Returns zero whatever the cell and column width are.
			return 0;
		}

		/// <summary>
		/// 上から接点文字列の描画開始座標を返す
		/// </summary>
		/// <returns></returns>
		protected int calcurateTopCordinate () {

			// The font is only needed for its pixel line height, so the using block disposes it
			// right away.
			using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle)) {
				return font.Height;
			}
		}

		/// <summary>
		/// 命令セルの高さを算出する
		/// </summary>
		/// <returns>命令セルの高さ</returns>
		protected int GetcommandCellHeight () {
			try {
				int commandcellHeight = 0;

				using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle)) {
					// Worked example: font height 12 and 2 label lines give 24; a visible device
					// adds 12 + 4 to reach 40; 3 visible comment lines add 36 to reach 76; the
					// return step then gives 76/2 + 1 = 39.
					commandcellHeight += font.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay);
					if (m_optionData.IsDeviceVisible) {
						commandcellHeight += font.Height;
						//デバイスを表示しているときは、この下にまだ表示物があるため、その余白を加える。
						commandcellHeight += BOTTOM_MARGIN;
					}
					if (m_optionData.IsDeviceCommentVisible) {
						commandcellHeight += font.Height * m_optionData.DeviceCommentLines;
					}
				}
				// Integer division drops any remainder before the 1 is added, so a sum of 77 also
				// returns 39.
				return commandcellHeight / 2 + 1;
			} catch {
				// Any failure, such as a font that cannot be created or a null data object, is
				// rethrown as a PROGRAMMING_ERROR LDSystemException, and the original exception is
				// not kept.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// 折りたたみ時の命令セルの高さを算出する
		/// </summary>
		/// <returns>命令セルの高さ</returns>
		protected int GetcommandCellHeightInFold () {
			try {
				int commandcellHeight = 0;
				using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle)) {
					// A folded cell counts only the label lines, so 2 lines at height 12 give 24/2
					// + 1 = 13.
					commandcellHeight += font.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay);
				}

				return commandcellHeight / 2 + 1;
			} catch {
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// 横線の高さを取得する
		/// </summary>
		/// <param name="isFolded">折りたたみ時か</param>
		/// <returns>横線の高さ</returns>
		public int GetHLineHeight (bool isFolded) {
			// Picks the folded or normal horizontal-line height from the option data.
			if (isFolded) {
				return m_optionData.HLineHeightInFold;
			} else {
				return m_optionData.HLineHeight;
			}
		}


		/// <summary>
		/// 前景描画メソッド。印刷用。印刷フォント分岐。
		/// </summary>
		/// <param name="g"></param>
		/// <param name="clientRectangle"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="style"></param>
		/// <param name="currentcell"></param>
		/// <returns></returns>
		public virtual void DrawForeGroundPrint (Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell) {
			//分けないよ。
			DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentcell);
		}
		#endregion

		#region 処理実行デリゲート

		/// <summary>
		/// 編集用フォント or 印刷用フォント
		/// </summary>
		/// <param name="familyName"></param>
		/// <param name="emSize"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		protected delegate Font _CreateInstance_Font (Graphics g, string familyName, float emSize, FontStyle style);

		/// <summary>
		/// 印刷用オブジェクト or 編集用オブジェクト
		/// </summary>
		/// <param name="familyName"></param>
		/// <param name="emSize"></param>
		/// <param name="style"></param>
		protected System.Drawing.Font _CreateInstance_FontForEdit (Graphics g, string familyName, float emSize, FontStyle style) {
			// The editor font ignores g and uses the default point size unit.
			return new System.Drawing.Font(familyName, emSize, style);
		}

		/// <summary>
		/// 印刷用オブジェクト or 編集用オブジェクト
		/// </summary>
		/// <param name="familyName"></param>
		/// <param name="emSize"></param>
		/// <param name="style"></param>
		protected System.Drawing.Font _CreateInstance_FontForPrint (Graphics g, string familyName, float emSize, FontStyle style) {
			// If the option object is not print data, the scale stays 1.0, so only DPI affects the
			// size.
			LDEditorOpitonDataPrint optionDataPrint = m_optionData as LDEditorOpitonDataPrint;
			float ScaleTransform = 1.0f;
			if (optionDataPrint != null) {
				ScaleTransform = optionDataPrint.ScaleTransform;
			}
			// Converts points to pixels: emSize/72 inches × DPI × scale. For example, 9 pt at 600
			// DPI with scale 1 gives 75 px.
			return new System.Drawing.Font(familyName, (emSize / 72) * (g.DpiY * ScaleTransform),
				style, System.Drawing.GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Rectangle or Rectangle
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		protected delegate Rectangle _CreateInstance_Rectangle (Graphics g, int x, int y, int width, int height);

		protected System.Drawing.Rectangle _CreateInstance_RectangleForEdit (Graphics g, int x, int y, int width, int height) {
			// The editor rectangle ignores g and keeps the coordinates as given.
			return new Rectangle(x, y, width, height);
		}

		protected System.Drawing.Rectangle _CreateInstance_RectangleForPrint (Graphics g, int x, int y, int width, int height) {
			LDEditorOpitonDataPrint optionDataPrint = m_optionData as LDEditorOpitonDataPrint;
			float ScaleTransform = 1.0f;
			if (optionDataPrint != null) {
				ScaleTransform = optionDataPrint.ScaleTransform;
			}
			// Each value is read as hundredths of an inch, multiplied by DPI × scale and rounded
			// up. For example, x = 25 at 300 DPI becomes 75.
			return new Rectangle(

				(int)Math.Ceiling((x / 100f) * (g.DpiX * ScaleTransform))

			  , (int)Math.Ceiling((y / 100f) * (g.DpiY * ScaleTransform))
			  , (int)Math.Ceiling((width / 100f) * (g.DpiX * ScaleTransform))
			  , (int)Math.Ceiling((height / 100f) * (g.DpiY * ScaleTransform)));
		}

		#endregion

		#region プロパティ
		/// <summary>
		/// Set to zero by the base CalculateRowHeight; subclass overrides decide what it holds
		/// after their calculation.
		/// </summary>
		public int HRendererLineHeight {
			get;
			set;
		}

		public int HRendererLineHeightInFold {
			get;
			set;
		}

		#endregion プロパティ
	}
}
