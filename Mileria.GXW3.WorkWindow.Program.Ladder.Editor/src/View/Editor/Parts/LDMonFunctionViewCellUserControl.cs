using System.Drawing;
using System.Collections.Generic;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.FunctionBlockViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts
{
    /// @~japanese
    /// <summary>
    /// ファンクションボディコントロールのクラス
    /// </summary>
    /// @~english
    /// <summary>
    /// Class of Function Body control
    /// </summary>
    /// @~
    internal class LDMonFunctionViewCellUserControl : LDFunctionViewCellUserControl
    {
        /// @~japanese
        /// <summary>
        /// 枠線の描画フラグ
        /// </summary>
        /// @~english
        /// <summary>
        /// Drawing flag of frame line
        /// </summary>
        /// @~
        private bool m_bDrawingFrame_FUNTitle = false;

        /// @~japanese
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewCell">LDボディ表示セル</param>
        /// <param name="cellRect">セルの矩形</param>
        /// <param name="heightList">コンバートリストの高さ一覧</param>
        /// <param name="actualHeightList">描画領域の高さ一覧</param>
        /// <param name="argRowsList">引数の要素がどこに存在するかを表す一覧</param>
        /// <param name="fontColor">フォント色情報</param>
        /// <param name="optionData">オプション情報</param>
        /// <param name="ldBodyData">LDボディ情報</param>
        /// <param name="iTopMargin">引数が存在する場合の上部マージン</param>
        /// @~english
        /// <summary>
        /// @brief Initialization
        /// </summary>
        /// <param name="viewCell"> LD body display cell </param>
        /// <param name="cellRect">Cell Rectangle</param>
        /// <param name="heightList">Convert list height list</param>
        /// <param name="actualHeightList">Drawing area height list</param>
        /// <param name="argRowsList"> List of where arguments exist </param>
        /// <param name= "fontColor"> font color information </param>
        /// <param name= "optionData"> option information </param>
        /// <param name="ldBodyData"> LD body information </param>
        /// <param name="iTopMargin"> top margin when argument exists </param>
        /// @~
        internal override void Initialize(     ViewCell             viewCell,
                                            Rectangle             cellRect,
                                            List<int>             heightList      ,
                                            List<int>             actualHeightList,
                                            List<bool>            argRowList,
                                            LDEditorFontColor     fontColor       ,
                                            LDEditorOpitonData    optionData      ,
                                            LDEditorLDBodyData    ldBodyData,
                                            int                   iTopMargin)
        {
            // キャストエラー?
            if ((viewCell as FunctionViewCell) == null)
            {
                // Only a FunctionViewCell can carry the folding flag read below; any other cell is
                // a caller error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            FunctionViewCell curCell = viewCell as FunctionViewCell;

            // base.Initialize runs before the flag is computed because the check reads
            // m_optionData, which base initialisation sets.
            base.Initialize(viewCell,
                            cellRect,
                            heightList,
                            actualHeightList,
                            argRowList,
                            fontColor,
                            optionData,
                            ldBodyData,
                            iTopMargin);

            // The flag is reset on each initialisation so a reused control does not keep an old
            // frame.
            m_bDrawingFrame_FUNTitle = false;

            if (curCell != null)
            {
                // Unlike function blocks, a folded function being monitored always gets the frame,
                // with no activation input check.
                if ( curCell.IsFolding
                    && m_optionData != null
                    && m_optionData.MonitorOption.IsMonitoringBody)
                {
                    // 折り畳み＆設定＆モニタ表示時は常にTRUE
                    m_bDrawingFrame_FUNTitle = true;
                }
            }
        }

        /// @~japanese
        /// <summary>
        /// タイトル描画
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="stringformat">モニタ値描画のオプション</param>
        /// <param name="stringFont">モニタ値のフォント</param>
        /// @~english
        /// <summary>
        /// Title drawing
        /// </summary>
        /// <param name="graphics">Drawing destination</param>
        /// <param name="stringformat">Monitor value drawing option</param>
        /// <param name="stringFont">Monitor value font</param>
        /// @~
        protected override void DrawTitle(Graphics graphics, StringFormat stringformat, Font stringFont)
        {
            // The frame is drawn after the title so it lies over it, with the same pen width and
            // bounds as the function-block version.
            base.DrawTitle(graphics, stringformat, stringFont);

            if (m_bDrawingFrame_FUNTitle == true)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(m_fontcolor.MonitorColor, 6.0f))
                {
                    graphics.DrawRectangle(pen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                }
            }
        }
    }
}
