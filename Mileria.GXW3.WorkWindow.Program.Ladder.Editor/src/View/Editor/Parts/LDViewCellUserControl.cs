using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts
{
    /// <summary>
    /// セル表示用ユーザコントロールの基本クラス
    /// </summary>
    internal class LDViewCellUserControl : UserControl
    {
        #region public.

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDViewCellUserControl() : base()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewCell">セルデータ</param>
        /// <param name="cellRect">領域</param>
        /// <param name="heightList">修正高さ格納用リスト</param>
        /// <param name="actualHeightList">実高さ格納用リスト</param>
        /// <param name="argRowList">コメント行かどうか格納用リスト</param>
        /// <param name="fontColor">フォントカラー設定保持クラス</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="iTopMargin">セルの上マージン</param>
        /// <remarks>
        /// viewCellがライン選択マージン表示の場合は、必ずline.Code.Imageを指定すること
        /// </remarks>
        internal virtual void Initialize(ViewCell viewCell, Rectangle cellRect
                                       , List<int> heightList, List<int> actualHeightList, List<bool> argRowList
                                        , LDEditorFontColor fontColor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, int iTopMargin)
        {
        }

        #endregion 
    }
}
