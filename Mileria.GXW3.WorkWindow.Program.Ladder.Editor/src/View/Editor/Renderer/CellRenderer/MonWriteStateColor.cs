using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 書込み時の状態を格納しておくクラス
    /// </summary>
    internal class MonWriteStateColor : StateColorBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">LDEditorの文法色（フォント）クラスのインスタンス</param>
        /// <param name="optionData">左右同期を行うかThumbnailかの情報を持つクラス</param>
        internal MonWriteStateColor(LDEditorFontColor fontcolor,
                                  LDEditorOpitonData optionData)
            : base(fontcolor, optionData)
        { }

        /// <summary>
        /// 背景描画メソッド
        /// </summary>
        /// <param name="g">描画強制</param>
        /// <param name="clientRectangle">セルの矩形</param>
        /// <param name="rowIndex">セルの行Index</param>
        /// <param name="colIndex">セルの列Index</param>
        /// <param name="style">セルの情報</param>
        /// <param name="currentcell">現在のカレントセル</param>
        internal override void DrawStateBackColor(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // In this state the background is always drawn with the base class's write-mode
            // routine.
            this.DrawBackColorForWriteMode(g, clientRectangle, rowIndex, colIndex, style, currentcell);
        }

        /// <summary>
        /// モニタ、試験書込み状態の色を取得
        /// </summary>
        /// <returns>モニタ、RUN中の状態の色</returns>
        internal override Color? GetDeviceBackColor()
        {
            // The monitor colour serves as the device background for both monitor and test-write
            // states.
            return m_fontcolor.MonitorColor;
        }

        /// <summary>
        /// 文法色取得メソッド
        /// </summary>
        /// <param name="currentColor">現在のフォント色</param>
        /// <param name="rowIndex">セルの行Index</param>
        /// <param name="colIndex">セルの列Index</param>
        /// <param name="currentcell">現在のカレントセル</param>
        /// <returns>文法色</returns>
        internal override Color GetStateColor(Color currentColor, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            // The font colour is returned unchanged, so the black, white or blue picked by the
            // cell renderers appears as is in this mode.
            return currentColor;
        }
    }
}
