/*
 * Paints the background of icon cells in the ladder editor grid. While the panes are synced
 * (IsLeftRightNotSync false), it fills the cell with the single IconBackColor. Otherwise
 * GetIconHeaderBackColor picks a color set from the grid's edit mode and from whether the mouse is
 * over this exact cell. DrawBackGround then turns the size of that set into a brush: one color
 * gives a solid fill, two give a top-to-bottom gradient, and six give a multi-stop gradient placed
 * by PROPORTION_OF_SPLIT_RECT. Any other count, including the empty list from an unmatched mode or
 * a grid of another type, falls back to IconBackColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Drawing2D;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// アイコンセルのBack描画クラス
    /// </summary>
    class LDIconCellBackRenderer : LDCellBackRendererBase
    {
        #region [定数]

        /// <summary>
        /// 表示比率
        /// </summary>
        protected readonly float[] PROPORTION_OF_SPLIT_RECT = new float[] { 
             0.0f,0.1f,0.25f,0.45f,0.55f,1.0f};

        ///--------------------------------------------------------------------
        /// カーソル適応外モード色
        ///--------------------------------------------------------------------
        /// <summary>
        /// ローカルグラデーション色:入力モード時のローカルグラデーション色.カーソル適応外
        /// </summary>
        protected readonly Color[] COLOR_WRITEMODE_NOTHIGHLIGHT_NOTSELECTED = new Color[]{ 
            Color.FromArgb( 255, 255, 255 ),  //左上
            Color.FromArgb( 197, 222, 255 )};  //右下
        
        /// <summary>
        /// ローカルグラデーション色:読取りモード時のローカルグラデーション色.カーソル適応外
        /// </summary>
        protected readonly Color[] COLOR_READMODE_NOTHIGHLIGHT_NOTSELECTED = new Color[]{                
            Color.FromArgb( 243, 243, 243 ),  //左上
            Color.FromArgb( 200, 201, 202 )};  //右下
       
        /// <summary>
        /// ローカルグラデーション色:ラダーモニタ書き込みモード時のローカルグラデーション色.カーソル適応外
        /// </summary>
        protected readonly Color[] COLOR_MONITORWRITEMODE_NOTHIGHLIGHT_NOTSELECTED = new Color[]{
            Color.FromArgb( 195, 217, 249 ),  //左上
            Color.FromArgb( 89, 135, 214 )};  //右下

        /// <summary>
        /// ローカルグラデーション色:ラダーモニタ読取りモード時のローカルグラデーション色.カーソル適応外
        /// </summary>
        protected readonly Color[] COLOR_MONITORREADMODE_NOTHIGHLIGHT_NOTSELECTED = new Color[]{
            Color.FromArgb( 106, 106, 106 ),  //左上
            Color.FromArgb( 89, 89, 89 )};  //右下

        ///--------------------------------------------------------------------
        /// カーソル適応モード色
        ///--------------------------------------------------------------------
        /// <summary>
        /// ローカルグラデーション色:入力モード時のローカルグラデーション色.カーソル適応
        /// </summary>
        protected readonly Color[] COLOR_WRITEMODE_HIGHLIGHT_NOTSELECTED = new Color[]{
             Color.FromArgb( 255, 254, 228 ),  //左上
             Color.FromArgb( 255, 250, 237 ),  //左中
             Color.FromArgb( 255, 233, 168 ),  //左下
             Color.FromArgb( 255, 237, 181 ),  //右上
             Color.FromArgb( 255, 215, 104 ),  //右中
             Color.FromArgb( 204, 200, 143 )}; //右下
        
        /// <summary>
        /// ローカルグラデーション色:読取りモード時のローカルグラデーション色.カーソル適応
        /// </summary>
        protected readonly Color[] COLOR_READMODE_HIGHLIGHT_NOTSELECTED = new Color[]{
             Color.FromArgb( 255, 254, 228 ),  //左上
             Color.FromArgb( 255, 250, 237 ),  //左中
             Color.FromArgb( 255, 237, 181 ),  //左下
             Color.FromArgb( 255, 232, 167 ),  //右上
             Color.FromArgb( 255, 215, 104 ),  //右中
             Color.FromArgb( 255, 230, 158 )}; //右下

        /// <summary>
        /// ローカルグラデーション色:ラダーモニタ書き込みモード時のローカルグラデーション色.カーソル適応
        /// </summary>
        protected readonly Color[] COLOR_MONITORWRITEMODE_HIGHLIGHT_NOTSELECTED = new Color[]{
            Color.FromArgb( 255, 238, 194 )};

        /// <summary>
        /// ローカルグラデーション色:ラダーモニタ読取りモード時のローカルグラデーション色.カーソル適応
        /// </summary>
        protected readonly Color[] COLOR_MONITORREADMODE_HIGHLIGHT_NOTSELECTED = new Color[]{
            Color.FromArgb( 255, 223, 108 ),
            Color.FromArgb( 255, 254, 235 )};
        #endregion


        #region[constractor]
        /// <summary>
        /// コンストラクタ（書式を指定する）
        /// </summary>
        /// <param name="fontcolor">設定管理</param>
        /// <param name="optionData">オプションデータ</param>
        internal LDIconCellBackRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }
        #endregion

        #region[内部メソッド]


        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="g">グラフィクス</param>
        /// <param name="clientRectangle">クライアント領域（仮想セル範囲）</param>
        /// <param name="rowIndex">行ID</param>
        /// <param name="colIndex">列ID</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentcell">現在セル</param>
        public override void DrawBackGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            // Synced panes skip all mode and hover logic and use the plain icon color.
            if (!m_optionData.IsLeftRightNotSync)
            {
                // 普通の色
                using (SolidBrush sb = new SolidBrush(m_fontcolor.IconBackColor))
                {
                    g.FillRectangle(sb, clientRectangle);
                }
                return;
            }

            // 指定色
            List<Color> iconListColor = new List<Color>();
            // The cast yields null when the grid is not an LDEditorGridControl, and
            // GetIconHeaderBackColor then returns an empty list, which lands in the final fallback
            // branch.
            iconListColor.AddRange(GetIconHeaderBackColor(rowIndex, colIndex, currentCell.Grid as LDEditorGridControl));
            // The branch is chosen only by the number of colors; of the eight sets, only the
            // hovered monitor-write set has a single entry.
            if (1 == iconListColor.Count)
            {
                using (SolidBrush sb = new SolidBrush(iconListColor[0]))
                {
                    g.FillRectangle(sb, clientRectangle);
                }
            }
            else if (2 == iconListColor.Count)
            {
                // Two entries come from every non-hovered set and from the hovered monitor-read
                // set; because the mode is Vertical, index 0 is drawn at the top edge and index 1
                // at the bottom.
                using (LinearGradientBrush lgb = new LinearGradientBrush(clientRectangle, iconListColor[0], iconListColor[ 1], LinearGradientMode.Vertical))
                {
                    g.FillRectangle(lgb, clientRectangle);
                }
            }
            else if (6 == iconListColor.Count)
            {
                // Six entries come from the hovered write and read sets; the blend below replaces
                // the two end colors given here, but the constructor still needs them.
                using (LinearGradientBrush lgb = new LinearGradientBrush(clientRectangle, iconListColor[0], iconListColor[5], LinearGradientMode.Vertical))
                {
                    ColorBlend myBlend = new ColorBlend();
                    // 各色
                    myBlend.Colors = iconListColor.ToArray();
                    // 表示率
                    myBlend.Positions = PROPORTION_OF_SPLIT_RECT;
                    // InterpolationColors needs Colors and Positions of equal length, running from
                    // 0.0 to 1.0, so the six colors pair with the six ratios. For a 20-pixel-tall
                    // cell the stops fall at 0, 2, 5, 9, 11 and 20 pixels from the top, so the
                    // first five colors crowd the upper half and the last span blends across the
                    // lower 9 pixels.
                    lgb.InterpolationColors = myBlend;
                    g.FillRectangle(lgb, clientRectangle);
                }
            }
            else
            {
                // Reached for any count other than 1, 2 or 6, so adding a color set of another
                // size shows the default icon color with no error.
                using (SolidBrush sb = new SolidBrush(m_fontcolor.IconBackColor))
                {
                    g.FillRectangle(sb, clientRectangle);
                }
            }
        }

        /// <summary>
        /// アイコンのヘッダのBackColor取得
        /// </summary>
        /// <param name="rowIndex">対象Row番号</param>
        /// <param name="colIndex">対象Col番号</param>
        /// <param name="control">コントロール</param>
        private List<Color> GetIconHeaderBackColor(int rowIndex, int colIndex, LDEditorGridControl control)
        {
            List<Color> result = new List<Color>();
            bool isHighLight = false;

            // Without a grid there is no hover position or mode to read, so an empty list is
            // returned.
            if (null == control)
            {
                return result;
            }

            
            // Hover counts only when both row and column match, so moving along a row lights one
            // icon cell at a time.
            if (control.MouseHoverRow == rowIndex && control.MouseHoverCol == colIndex)
            {
                isHighLight = true;
            }

            // エディタモード
            Project.LD_MODE_TYPE editMode = control.GetEditMode();

            // Each of the four modes has a hovered and a non-hovered array. AddRange copies the
            // Color values into the new list, so callers cannot change the constant arrays through
            // the result.
            if (Project.LD_MODE_TYPE.WRITE == editMode)
            {
                if (isHighLight)
                {
                    result.AddRange(COLOR_WRITEMODE_HIGHLIGHT_NOTSELECTED);
                }
                else
                {
                    result.AddRange(COLOR_WRITEMODE_NOTHIGHLIGHT_NOTSELECTED);
                }
            }
            else if (Project.LD_MODE_TYPE.READ == editMode)
            {
                if (isHighLight)
                {
                    result.AddRange(COLOR_READMODE_HIGHLIGHT_NOTSELECTED);
                }
                else
                {
                    result.AddRange(COLOR_READMODE_NOTHIGHLIGHT_NOTSELECTED);
                }
            }
            else if (Project.LD_MODE_TYPE.MONITOR_WRITE_MODE == editMode)
            {
                if (isHighLight)
                {
                    result.AddRange(COLOR_MONITORWRITEMODE_HIGHLIGHT_NOTSELECTED);
                }
                else
                {
                    result.AddRange(COLOR_MONITORWRITEMODE_NOTHIGHLIGHT_NOTSELECTED);
                }
            }
            else if (Project.LD_MODE_TYPE.MONITOR_READ_MODE == editMode)
            {
                if (isHighLight)
                {
                    result.AddRange(COLOR_MONITORREADMODE_HIGHLIGHT_NOTSELECTED);
                }
                else
                {
                    result.AddRange(COLOR_MONITORREADMODE_NOTHIGHLIGHT_NOTSELECTED);
                }
            }


            // A mode outside these four leaves the list empty.
            return result;
        }

        #endregion
    }
}
