/*
 * Grid-item verification view that draws nothing on screen: it enables CSV export only when the
 * diff manager reports unmatched results, starts at a zero origin and size with scale 1.0, and for
 * printing outlines one frame below the headers.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// イメージ検証ビューを表す
    /// </summary>
    public class GridItemVerifyImageManager : VerifyImageManager
    {
        /// <summary>
        /// CSV出力のボタン活性非活性判定
        /// 検証情報元とイメージが不一致以外の場合はCSV出力ファイルを出力しないので、非活性にしています。
        /// </summary>
        public override bool EnabledExportFile
        {
            // Zero unmatched results disables export; any other count enables it.
            get { return DiffManager.ResultTotalUnmatchNum != 0; }
        }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public GridItemVerifyImageManager(DiffManager diffInfo)
            :base(diffInfo, new Point(0, 0), new Size(0, 0), new Size(0, 0) )
        {
            // 描画スケールの初期化
            BaseScale = 1.0f;
        }

        /// <summary>
        /// 描画域を設定する
        /// </summary>
        public override int SetDrawArea()
        {
            return 0;
        }

        /// <summary>
        /// イメージ検証に描画処理を行う
        /// </summary>
        public override void Draw(DrawingBase drawing, RectangleF src, RectangleF dest, object focus)
        {
        }

        /// <summary>
        /// 使用禁止メソッド
        /// </summary>
        public override void UpdateDisplay(DrawingBase drawing, DisplayFilterType filter)
        { 
        }
        
        /// <summary>
        /// 使用禁止メソッド
        /// </summary>
        public override void UpdateDisplay(DrawingBase drawing, MergeEditMode editMode)
        { 
        }

        /// <summary>
        /// 印刷に使用する枠を描画する
        /// </summary>
        /// <param name="graphics">ページのGraphics</param>
        /// <param name="info">ページのページ情報</param>
        /// <returns>印刷に使用する枠</returns>
        public override Rectangle DrawBaseFrame(Graphics graphics, PrintPageInfo info)
        {
            // Example: BitmapHeight 1000 minus PageHeaderHeight 50 gives 950.
            int pageHeight = info.BitmapHeight - info.PageHeaderHeight;
            // With Whitespace 20, BitmapWidth 800, both common header and footer 30: top is
            // 50+30=80, width 800-60=740, height 950-30-30-20=870.
            Rectangle baseRect = new Rectangle(info.Whitespace, info.PageHeaderHeight + info.CommonHeaderHeight,
                info.BitmapWidth - (info.Whitespace * 3), pageHeight - info.CommonHeaderHeight - info.CommonFooterHeight - info.Whitespace);
            graphics.DrawRectangle(Pens.Black, baseRect);
            // The caller gets exactly the rectangle drawn, so later content can be placed inside
            // this outline.
            return baseRect;
        }

        /// <summary>
        /// グリッド用のメソッドとは処理内容が異なるので未実装で良い。
        /// </summary>
        protected override int GetAlignWidthScale(RectangleF srcView, RectangleF dstView)
        {
            // Returns a constant 100 whatever views are passed.
            return 100;
        }
    }
}
