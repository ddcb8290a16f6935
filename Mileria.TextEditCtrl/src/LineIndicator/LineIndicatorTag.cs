/*
 * Serves as the base for line indicator tags. Each tag gets its own classification type keyed by
 * the given name and holds one bitmap that is a horizontal strip of equal-width icons. Subclasses
 * draw a chosen icon through DrawIcon, where the IconIndex value selects the frame and ImageCount
 * sets how many frames the strip is divided into.
 */
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Text.Tagging;

namespace Mileria.TextEditCtrl.LineIndicator
{
    /// <summary>
    /// ドキュメントタグ警告定義実装クラス
    /// </summary>
    public abstract class LineIndicatorTag : ActiproSoftware.Text.Tagging.Implementation.IndicatorClassificationTagBase
    {
        #region IconIndex
        /// <summary>
        /// アイコン番号
        /// </summary>
        public enum IconIndex
        {
            BookmarkNormal = 0,                     //ブックマーク 通常
            BookmarkCurrent = 1,                    //ブックマーク 現在
            BreakpointNormal = 2,                   //ブレークポイント 通常
            BreakpointInactive = 3,                 //ブレークポイント 不活性
            CrossReference= 4,                      //相互参照
            Executing = 5,                          //デバッグ実行位置
            Error = 6,                              //エラー
            /// <summary>
            /// ImageCount is not an icon but the frame count used to divide the strip width, so it
            /// must stay one past the last index.
            /// </summary>
            ImageCount = 7,                         //画像数
        }
        #endregion

        #region Variable
        private Bitmap m_image;
        private ActiproSoftware.Text.IClassificationType classificationType;
        #endregion

        #region ClassificationType
        public override IClassificationType ClassificationType
        {
            get { return this.classificationType; }
        }
        #endregion

        #region Constructor
        public LineIndicatorTag(string name, Bitmap image)
        {
            this.classificationType = new ActiproSoftware.Text.Implementation.ClassificationType(name);
            m_image = image;
        }
        #endregion

        #region DrawIcon
        /// <summary>
        /// アイコン描画処理
        /// </summary>
        /// <param name="context">TextViewDrawコンテキスト</param>
        /// <param name="bounds">描画矩形</param>
        /// <param name="idx">アイコン番号</param>
        protected void DrawIcon(TextViewDrawContext context, Rectangle bounds, IconIndex idx)
        {
            // Get image size
            int width = m_image.Width / (int)IconIndex.ImageCount;
            int height = m_image.Height;

            Rectangle drawRect = new Rectangle(bounds.X, bounds.Y, width, height);
            // With a 112-pixel strip each frame is 112 / 7 = 16 wide, so Error (6) copies x 96 to
            // 111; integer division drops any remainder pixels at the right.
            Rectangle srcRect =  new Rectangle((int)idx * width, 0, width, height);

            // The frame is cloned on every draw and disposed after DrawImage; only the top-left
            // corner of bounds is used, not its size.
            using (Bitmap frame = m_image.Clone(srcRect, m_image.PixelFormat))
            {
                context.DrawImage(new Point(drawRect.X, drawRect.Y), frame);
            }
        }
        #endregion
    }
}
