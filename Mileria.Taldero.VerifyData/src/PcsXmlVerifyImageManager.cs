/*
 * Manages the side-by-side source and destination images of PCS XML network diffs: it sizes the
 * page from network extents, maps view clicks to networks and parts, renders the displayed blocks
 * for screen and print, and computes a zoom that fits one row across. The diff data comes from the
 * base class DiffManager, read through PcsXmlDiff. UpdateDisplay fills the display block lists
 * that Draw, CreatePageBody, GetDisplayTopNetworkInfo and the width-fit zoom then read. Draw also
 * stores the view rectangles that the hit-test methods use, so hit-tests reflect the most recent
 * Draw call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mileria.Taldero.VerifyData.PcsXmlDraw;
using Mileria.Taldero.VerifyData.PcsXml;
using Mileria.Taldero.VerifyData.PcsXml.IF;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// 表示用PCSのXMLファイルの差分情報を管理するクラスです.
    /// </summary>
    public abstract class PcsXmlVerifyImageManager : VerifyImageManager
    {
        #region メンバー変数の宣言

        /// <summary>
        /// PCSのXMLファイルの部品を描画するクラス
        /// </summary>
        protected DrawPcsXmlParts     Drawer      = null;
        
        /// <summary>
        /// フォーカスブロック
        /// </summary>
        public NetworkIF FocusNetwork = null;

        #endregion

        #region プロパティの実装

        /// <summary>
        /// PCSのXMLファイルの差分情報を管理するマネージャ
        /// </summary>
        protected PcsXmlDataDiffManager PcsXmlDiff
        {
            get
            {
                // The cast yields null when DiffManager is not a PcsXmlDataDiffManager, and every
                // member below dereferences this without a check.
                return this.DiffManager as PcsXmlDataDiffManager;
            }
        }

        #endregion

        #region フィールド
        /// <summary>
        /// ページのマージン(上端の余白)
        /// </summary>
        protected readonly Size PageMargin = new Size(0, 30);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PcsXmlVerifyImageManager(DiffManager diffInfo)
            : base(diffInfo, new Point(0, 0), new Size(0, 0), new Size(0, 0))
        {
            Drawer = new DrawPcsXmlParts();
        }

        #region インスタンスメソッドの実装 (PcsXmlDataDiffManagerでそのまま使われるもの)

        /// <summary>
        /// ビューエリアに原寸大で表示できるサイズを計算し、倍率も再計算します.
        /// </summary>
        /// <returns>0</returns>
        public override int SetDrawArea()
        {
            // Each side's extents stay 0 when it has no networks, because calling Max on an empty
            // list throws. In that case the other side alone decides the page size.
            float srcWidth = 0;
            float dstWidth = 0;
            float srcHeight = 0;
            float dstHeight = 0;

            if (0 < PcsXmlDiff.SourceNetworks.Count)
            {
                // Width is the rightmost block edge and height is the lowest bottom of a network
                // number label or block body, taking the larger of the two sides so both views fit
                // in one page size.
                srcWidth = PcsXmlDiff.SourceNetworks.Max(s => s.X + s.Width);
                srcHeight = PcsXmlDiff.SourceNetworks.Max(s => Math.Max(s.NetworkNo.Position.Y + s.NetworkNo.Height, s.Y + s.Height));
            }

            if (0 < PcsXmlDiff.DestinationNetworks.Count)
            {
                dstWidth = PcsXmlDiff.DestinationNetworks.Max(s => s.X + s.Width);
                dstHeight = PcsXmlDiff.DestinationNetworks.Max(s => Math.Max(s.NetworkNo.Position.Y + s.NetworkNo.Height, s.Y + s.Height));
            }

            // The larger extent of the two sides is kept so that one PageSize fits both images.
            float width = Math.Max(srcWidth, dstWidth);
            float height = Math.Max(srcHeight, dstHeight);


            // This converts content units to pixels and then adds margins on both sides, the draw
            // offset, the page margin, the fixed header and the focus frame. For example, with
            // width 400, BaseScale 2, ViewMargin.Width 10, DrawOffset.X 5, PageMargin.Width 0,
            // header 50 and focus 4, the result is 800+20+5+0+50+4 = 879.
            width = BaseScale * width + ViewMargin.Width * 2 + DrawOffset.X + PageMargin.Width + FixedHeaderWidth + FocusFrameAdjustmentSize;
            height = BaseScale * height + ViewMargin.Height * 2 + DrawOffset.Y +  PageMargin.Height + FixedHeaderHeight + FocusFrameAdjustmentSize;

            // Casting to int truncates any fractional pixel.
            PageSize = new Size((int)width, (int)height);

            return 0;
        }

        /// <summary>
        /// 指定座標がどのブロック(ネットワーク)上にあるかを返します.
        /// </summary>
        /// <param name="selectImage">画像選択</param>
        /// <param name="point">座標</param>
        /// <param name="scale">倍率</param>
        /// <returns>対象ブロックの情報 </returns>
        public NetworkIF GetNetworkInfo(ImageType selectImage, Point point, float scale)
        {
            NetworkIF blockInfo = null;
            List<NetworkIF> diffBlocks = null;
            RectangleF view;
            if (ImageType.SrcImage == selectImage)
            {
                diffBlocks = PcsXmlDiff.SourceNetworks; 
                view = this.SrcViewRect;
            }
            else
            {
                diffBlocks = PcsXmlDiff.DestinationNetworks;
                view = this.DstViewRect;
            }

            // This turns a control-relative point into content coordinates by adding the view's
            // scroll origin and removing the draw offset and margin. For example, view.X 200,
            // point.X 50, DrawOffset.X 10 and ViewMargin.Width 5 give 235.
            PointF viewPoint = new PointF(view.X + point.X - DrawOffset.X - ViewMargin.Width, view.Y + point.Y - DrawOffset.Y - ViewMargin.Height);

            foreach (NetworkIF bInfo in diffBlocks)
            {
                // The hit area runs from the network-number label's top-left corner to the block
                // body's bottom-right corner, scaled by BaseScale. A click on either the label or
                // the body therefore selects the network.
                RectangleF rect = new RectangleF(bInfo.NetworkNo.Position.X * BaseScale
                                               , bInfo.NetworkNo.Position.Y * BaseScale
                                               , (bInfo.X + bInfo.Width - bInfo.NetworkNo.Position.X) * BaseScale
                                               , (bInfo.Y + bInfo.Height - bInfo.NetworkNo.Position.Y) * BaseScale);
                // The first matching network in list order wins. The method returns null when no
                // rectangle contains the point.
                if (rect.Contains(viewPoint))
                {
                    blockInfo = bInfo;
                    break;
                }
            }
            return blockInfo;
        }

        /// <summary>
        /// 指定座標がどのパーツのサイズ上にあるかを返します.
        /// </summary>
        /// <param name="selectImage">画像選択</param>
        /// <param name="point">座標</param>
        /// <param name="scale">倍率</param>
        /// <returns>対象パーツの情報 </returns>
        public SizeIF GetPartInfo(ImageType selectImage, Point point, float scale)
        {
            SizeIF partsInfo = null;
            NetworkIF network = null;
            
            // Parts are searched only inside the network that was hit, so a part lying outside its
            // network's hit rectangle is never found.
            network = GetNetworkInfo(selectImage, point, scale);

            if (network != null)
            {
                RectangleF view;
                if (ImageType.SrcImage == selectImage)
                {
                    view = this.SrcViewRect;
                }
                else
                {
                    view = this.DstViewRect;
                }

                // This is the same conversion from control point to content coordinates as in
                // GetNetworkInfo.
                PointF viewPoint = new PointF(view.X + point.X - DrawOffset.X - ViewMargin.Width, view.Y + point.Y - DrawOffset.Y - ViewMargin.Height);

                foreach (SizeIF pInfo in network.Parts)
                {
                    RectangleF rect = new RectangleF(pInfo.Position.X * BaseScale
                                                   , pInfo.Position.Y * BaseScale
                                                   , pInfo.Width * BaseScale
                                                   , pInfo.Height * BaseScale);
                    // The first part in network.Parts whose scaled rectangle contains the point is
                    // returned. Overlapping parts resolve in list order.
                    if (rect.Contains(viewPoint))
                    {
                        partsInfo = pInfo;
                        break;
                    }
                }
            }
            return partsInfo;
        }

        /// <summary>
        /// 指定座標がどのパーツのサイズ上にあるかを返します.
        /// </summary>
        /// <param name="selectImage">画像選択</param>
        /// <param name="point">座標</param>
        /// <returns>対象パーツのローカルID / 該当なし-1</returns>
        public int GetPartLocalId(ImageType selectImage, Point point, float scale)
        {
            // -1 is returned when no part is hit.
            int localId = -1;
            SizeIF partsInfo = GetPartInfo(selectImage, point, scale);

            if (partsInfo != null)
            {
                localId = partsInfo.GetLocalId();

                // A hit on the destination image is reset to -1, so only source-side parts yield a
                // local ID.
                if (ImageType.DstImage == selectImage)
                {
                    localId = -1;
                }
            }

            return localId;
        }

        /// <summary>
        /// 指定座標がどのブロック(ネットワーク)上にあるかを返します.
        /// </summary>
        /// <param name="selectImage">画像選択</param>
        /// <param name="point">座標</param>
        /// <param name="scale">倍率</param>
        /// <returns>対象ブロックのローカルID / 該当なし-1</returns>
        public virtual int GetLocalId(ImageType selectImage, Point point, float scale)
        {
            // The network may be null when nothing was hit, and it is passed to the abstract
            // overload unchanged.
            NetworkIF networkInfo = GetNetworkInfo(selectImage, point, scale);

            return GetLocalId(selectImage, networkInfo);
        }

        /// <summary>
        /// 左上に表示されているブロックを取得します. (ブロックの上辺が見えていない場合はNull)
        /// </summary>
        /// <returns>対象ブロック / 該当なしnull</returns>
        public NetworkIF GetDisplayTopNetworkInfo()
        {
            // This returns early when there are no display blocks, so the loop below is skipped.
            if (!DiffManager.HasDisplayBlock)
            {
                return null;
            }

            // The probe point sits at x = 1 on the top edge of the visible source area.
            PointF viewPoint = new PointF(1, SrcViewRect.Y);

            foreach (NetworkIF bInfo in PcsXmlDiff.DisplaySrcBlocks)
            {
                // The rectangle's height is only the number label's height. A network therefore
                // matches only when its label band crosses the view's top edge, and it does not
                // match when only its body is visible there.
                RectangleF rect = new RectangleF(bInfo.NetworkNo.Position.X * BaseScale
                                               , bInfo.NetworkNo.Position.Y * BaseScale
                                               , (bInfo.X + bInfo.Width - bInfo.NetworkNo.Position.X) * BaseScale
                                               , bInfo.NetworkNo.Height * BaseScale);
                if (rect.Contains(viewPoint))
                {
                    return bInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// 情報調査対象のインポート項目の対応ブロックを取得します.
        /// </summary>
        /// <returns>対応ブロック</returns>
        public NetworkIF GetNearNetworkInfo(NetworkIF target)
        {
            // This delegates directly to the diff manager.
            return PcsXmlDiff.GetNearNetworkInfo(target);
        }

        /// <summary>
        /// グラフィックスオブジェクトにページのBODYを描画します.
        /// </summary>
        /// <param name="graphics">グラフィックスオブジェクト</param>
        /// <param name="hasMorePages">印刷する更にページが残っているかどうか</param>
        /// <param name="info">印字情報</param>
        /// <param name="drawing">描画用情報</param>
        /// <returns>印刷する更にページが残っているかどうか</returns>
        public bool CreatePageBody(Graphics graphics, bool hasMorePages, PrintPageInfo info, DrawingBase drawing)
        {
            int width = info.ImageWidth;
            int height = info.ImageHeight;

            // The page is clipped horizontally to the content width.
            if (PageSize.Width < width)
            {
                width = PageSize.Width;
            }
            // Pages are consecutive slices of ImageHeight. For example, height 1000 and page 3
            // give pageTop 2000. When the header prints only on the first page, HeaderHeight is
            // subtracted, so a header of 100 gives 1900.
            int pageTop = height * (info.Page - 1);
            if (0 != pageTop && DiffManager.PrintHeaderFirstPageFlag)
            {
                pageTop -= info.HeaderHeight;
            }
            // On the last slice the height is cut to the remaining content and hasMorePages is
            // cleared. For example, PageSize.Height 2500 and pageTop 1900 give height 600.
            // Otherwise the caller's hasMorePages value is returned unchanged.
            if (PageSize.Height < pageTop + height)
            {
                height = PageSize.Height - pageTop;
                hasMorePages = false;
            }
            RectangleF rect = new RectangleF(0, pageTop, width, height);

            // Fresh bitmaps are drawn for the page rectangle with no reusable buffer, and they are
            // disposed once they have been copied to the printer graphics.
            using (Bitmap src = drawing.Draw(PcsXmlDiff.DisplaySrcBlocks, rect, null, false))
            using (Bitmap dst = drawing.Draw(PcsXmlDiff.DisplayDstBlocks, rect, null, false))
            {
                // Matching the bitmap DPI to the target graphics makes DrawImage place the images
                // at their pixel size, with no rescaling from a resolution mismatch.
                src.SetResolution(graphics.DpiX, graphics.DpiY);
                dst.SetResolution(graphics.DpiX, graphics.DpiY);
                graphics.DrawImage(src, info.SrcImageLeft, info.ImageTop);
                graphics.DrawImage(dst, info.DstImageLeft, info.ImageTop);                
            }

            return hasMorePages;
        }

        /// <summary>
        /// DisplayInfoの更新を行います.
        /// </summary>
        /// <param name="drawing">描画用情報</param>
        public override void UpdateDisplay(DrawingBase drawing, DisplayFilterType filter)
        {
            // The steps run in order. The display lists are rebuilt first, then Mapping aligns
            // source to destination blocks, and Zoom then applies the manager's Scale to those
            // same lists.
            this.DiffManager.UpdateDisplayList(drawing, filter);
            drawing.Mapping(PcsXmlDiff.DisplaySrcBlocks, PcsXmlDiff.DisplayDstBlocks);
            drawing.Zoom(PcsXmlDiff.DisplaySrcBlocks, PcsXmlDiff.DisplayDstBlocks, PcsXmlDiff.Scale);
        }

        /// <summary>
        /// DisplayInfoの更新を行います.
        /// </summary>
        /// <param name="drawing">描画用情報</param>
        /// <param name="editMode">編集モード</param>
        public override void UpdateDisplay(DrawingBase drawing, MergeEditMode editMode)
        {
        }

        /// <summary>
        /// 指定した領域(src:SRC/ dest:DST)に表示します.
        /// </summary>
        /// <param name="src">ビューエリアの(拡大縮小で)変更された座標及びサイズ(SRC)</param>
        /// <param name="dest">ビューエリアの(拡大縮小で)変更された座標及びサイズ(DST)</param>
        /// <param name="focus">フォーカスしたブロック</param>
        public override void Draw(DrawingBase drawing, RectangleF src, RectangleF dest, object focus)
        {
            // The view rectangles are stored before drawing because GetNetworkInfo and GetPartInfo
            // read them back later. A focus object that is not a NetworkIF becomes null.
            SrcViewRect = src;
            DstViewRect = dest;
            FocusNetwork = focus as NetworkIF;

            try
            {
                // The previous bitmap is passed in and the returned one replaces it.
                SrcBitmap = drawing.Draw(PcsXmlDiff.DisplaySrcBlocks, src, SrcBitmap, true);
                DstBitmap = drawing.Draw(PcsXmlDiff.DisplayDstBlocks, dest, DstBitmap, true);
            }
            catch
            {
                // On any failure both bitmaps are disposed and nulled, so neither a half-updated
                // pair nor disposed objects remain in the fields.
                if (SrcBitmap != null)
                {
                    SrcBitmap.Dispose();
                    SrcBitmap = null;
                }

                if (DstBitmap != null)
                {
                    DstBitmap.Dispose();
                    DstBitmap = null;
                }

                // A full collection is forced, including pending finalizers, before the original
                // exception is rethrown with its stack intact.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                throw;
            }
        }
        #endregion

        #region インスタンスメソッドの実装 (プライベート)

        /// <summary>
        /// 1行の全てが表示される倍率を算出します.
        /// </summary>
        /// <returns>倍率</returns>
        protected override int GetAlignWidthScale(RectangleF srcView, RectangleF dstView)
        {
            // The smaller of the two percentages is returned, so a full row fits on both sides.
            int srcScale = CalcAlignWidthScale(srcView, PcsXmlDiff.DisplaySrcBlocks);
            int dstScale = CalcAlignWidthScale(dstView, PcsXmlDiff.DisplayDstBlocks);

            return (srcScale < dstScale)? srcScale : dstScale;
        }

        /// <summary>
        /// 1行の全てが表示される倍率を算出します.
        /// </summary>
        /// <returns>倍率</returns>
        private int CalcAlignWidthScale(RectangleF view, List<NetworkIF> blocks)
        {
            float width = 0;

            // An empty block list leaves the content width at 0 instead of calling Max on an empty
            // sequence.
            if (0 < blocks.Count)
            {
                width = blocks.Max(s => s.AlignedX + s.AlignedWidth);
            }

            // The fixed header width is added after scaling, so the width is still nonzero with no
            // blocks whenever BaseFixedHeaderSize.Width is nonzero.
            width = width * BaseScale + BaseFixedHeaderSize.Width;

            if (width == 0)
            {
                // With zero width the division below would be meaningless, so the manager's
                // current Scale is kept.
                return DiffManager.Scale;
            }

            // This gives the available width divided by the content width as a floored percentage.
            // For example, view 1000 minus margins 40, offset 10, page margin 0 and focus 10
            // leaves 940. With content width 800 that is 117.5, which becomes 117.
            return (int)Math.Floor(((((view.Width - ViewMargin.Width * 2 - DrawOffset.X - PageMargin.Width - FocusFrameAdjustmentSize) / width)) * 100));
        }

        #endregion

        #region ネストしたクラス
        /// <summary>
        /// 初期と判定できる要素の位置
        /// </summary>
        protected class FirstParts
        {
            /// <summary>
            /// 部品の座標
            /// </summary>
            public PositionIF Position { get; set; }
            /// <summary>
            /// 部品のローカルID
            /// </summary>
            public int LocalId { get; set; }
        }
        #endregion

        /// <summary>
        /// NetworkのローカルIDを取得する.
        /// </summary>
        /// <param name="selectImage">選択された画像種別</param>
        /// <param name="network">取得対象Network</param>
        /// <returns>ローカルID</returns>
        public abstract int GetLocalId(ImageType selectImage, NetworkIF network);
    }
}
