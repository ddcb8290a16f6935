using System.Drawing;
using System.Collections.Generic;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang;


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
    internal class LDFunctionViewCellUserControl : LDPouViewCellUserControl
    {
        /// @~japanese
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// @~english
        /// <summary>
        /// Default constructor
        /// </summary>
        /// @~
        internal LDFunctionViewCellUserControl()
        {
        }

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
            base.Initialize(viewCell,
                                                cellRect ,
                                                heightList,
                                                actualHeightList,
                                                argRowList,
                                                fontColor,
                                                optionData      ,
                                                ldBodyData,
                                                iTopMargin);
        }

        /// @~japanese
        /// <summary>
        /// タイトル描画
        /// </summary>
        /// <param name="graphics">描画先</param>
        /// <param name="format">モニタ値描画のオプション</param>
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
            // FBが非表示となっている場合は、タイトルを描画しない
            if (m_actualHeights[0] == 0) return;

            // Both lines use the same title colour; the first is the function name and the second
            // the title, stacked by the label line count.
            using ( SolidBrush brush = new SolidBrush(m_poutitleColor) )
            using ( Font stringFont2 = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle) )
            {
                // set alignment of string.
                stringformat.Alignment = StringAlignment.Center;
                // FB or Function name
                graphics.DrawString(m_dataName, stringFont2, brush, new RectangleF(2f, 3f, ControlWidth - 4f, stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)), stringformat);
                stringformat.Alignment = StringAlignment.Center;
                //  FB or Function declaration name
                graphics.DrawString(m_title, stringFont2, brush, new RectangleF(2, 3 + stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), ControlWidth - 4f, stringFont.GetHeight()), stringformat);
            }
        }
    }
}
