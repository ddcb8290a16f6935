/*
 * Holds page geometry for drawing a report into a bitmap and converts it to pixel sizes at a fixed
 * resolution of 96 × 2.6 (about 249.6). One Initialize overload takes its sizes from a
 * PrintPageEventArgs during printing; the other uses a fixed A4 portrait size scaled by an export
 * ratio. After either one, the read-only properties lay each page out from top to bottom as
 * optional header, common header, image area and common footer, with the image area split into a
 * left source half and a right destination half. Page selects which page those properties
 * describe.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Mileria.Taldero.VerifyData
{
    public class PrintPageInfo
    {
        /// <summary>
        /// 3507 / 300 * 100 = 1169 hundredths of an inch, which is 11.69 inches; the width below is
        /// about 8.27 inches.
        /// </summary>
        private readonly float DefaultOutputPageHeight = ((float)(3507.0f / 300f * 100f));    // 普通紙 A4縦サイズを定義 
        private readonly float DefaultOutputPageWidth = 826.8333f;

        private readonly float DefaultHardMargin = 40;
        private readonly float PrintCommonHeaderHeight = 40;
        private readonly float PrintCommonFooterHeight = 20;
        private readonly float PrintHeaderHeight = 80;
        private readonly float DefaultResolution = 96f;
        private readonly float PrintScale = 2.6f;                  // イメージファイルを印刷用に引き伸ばすための倍率

        public static readonly float DefaultExportReportFileSizeRatio = 1f;  // デフォルトの倍率

        /// <summary>
        /// Gap in pixels placed around the image areas and between the header and footer bands.
        /// </summary>
        public readonly int Whitespace = 1;

        private bool PrintHeaderFirstPageFlag { get; set; }           // 見出しを1ページ目のみに印刷する。
        private bool Landscape { get; set; }

        // PrintPageEventArgsまたはPrintPreviewDocumentの情報をコピー
        public float ExportReportFileSizeRatio { get; private set; }
        internal float ActualPageHardMarginX { get; private set; }
        internal float ActualPageHardMarginY { get; private set; }
        internal RectangleF PrintableArea { get; private set; }
        internal Rectangle Bounds { get; private set; }

        // PageInfo側の計算値
        public float PrintWidth { get; private set; }
        public float PrintHeight { get; private set; }
        public float PrintHardMarginX { get; private set; }
        public float PrintHardMarginY { get; private set; }
        public int Page { get; set; }                                   // 印刷対象ページを指定

        // PageInfo計算結果を利用したプロパティ
        public float Resolution { get { return (DefaultResolution * PrintScale); } }
        /// <summary>
        /// Band heights scale with PrintScale and the export ratio, and the cast truncates toward
        /// zero.
        /// </summary>
        public int CommonHeaderHeight { get { return (int)(PrintCommonHeaderHeight * PrintScale * this.ExportReportFileSizeRatio); } }
        public int CommonFooterHeight { get { return (int)(PrintCommonFooterHeight * PrintScale * this.ExportReportFileSizeRatio); } }
        public int HeaderHeight { get { return (int)(PrintHeaderHeight * PrintScale * this.ExportReportFileSizeRatio); } }
        public int PageHeaderHeight { get { return GetHeaderHight(Page); } }
        /// <summary>
        /// Adds up the image heights of pages 1 to Page-1, so page 1 starts at 0. When only page 1
        /// has a header, page 1's image is shorter than the later ones by HeaderHeight.
        /// </summary>
        public int TopDrawPoint
        {
            get
            {
                int pageHeight = 0;
                for (int p = 1; p < Page; p++)
                {
                    pageHeight += CalcImageHeight(p);
                }
                return pageHeight;
            }
        }
        public int BitmapHeight { get { return ToPixelLineLength(PrintHeight); } }
        public int BitmapWidth { get { return ToPixelLineLength(PrintWidth); } }
        public int SrcImageLeft { get { return Whitespace * 2; } }
        /// <summary>
        /// The right half starts one Whitespace past the middle. With a BitmapWidth of 1864 this is
        /// 933, and ImageWidth is 932 - 4 = 928.
        /// </summary>
        public int DstImageLeft { get { return ((BitmapWidth / 2) + Whitespace); } }
        public int ImageTop { get { return PageHeaderHeight + CommonHeaderHeight + Whitespace; } }
        public int ImageWidth { get { return (BitmapWidth / 2 - (Whitespace * 4)); } }
        public int ImageHeight { get { return CalcImageHeight(Page); } }

        /// <summary>
        /// Clear, which the constructor calls, sets PrintHeight to 0, so this stays false until one
        /// of the Initialize overloads runs.
        /// </summary>
        public bool IsInitialized { get { return (PrintHeight != 0); } }

        public PrintPageInfo()
        {
            Clear();
        }

        // PrintPage処理内で作成
        public void Initialize(PrintPageEventArgs ev, int page, bool printHeaderFirstPageFlag)
        {
            // A hard margin of 0 from the printer is replaced by 40, and that margin is then taken
            // off both sides of PrintableArea. A nonzero margin means PrintableArea is used as it
            // stands.
            PrintHardMarginX = (ev.PageSettings.HardMarginX != 0) ? ev.PageSettings.HardMarginX : DefaultHardMargin;
            PrintHardMarginY = (ev.PageSettings.HardMarginY != 0) ? ev.PageSettings.HardMarginY : DefaultHardMargin;

            // In landscape, PrintableArea's height becomes the print width and its width becomes
            // the print height.
            if (ev.PageSettings.Landscape)
            {
                PrintWidth = (ev.PageSettings.HardMarginX != 0) ? ev.PageSettings.PrintableArea.Height : (ev.PageSettings.PrintableArea.Height - PrintHardMarginX * 2);
                PrintHeight = (ev.PageSettings.HardMarginY != 0) ? ev.PageSettings.PrintableArea.Width : (ev.PageSettings.PrintableArea.Width - PrintHardMarginY * 2);
            }
            else
            {
                PrintWidth = (ev.PageSettings.HardMarginX != 0) ? ev.PageSettings.PrintableArea.Width : (ev.PageSettings.PrintableArea.Width - PrintHardMarginX * 2);
                PrintHeight = (ev.PageSettings.HardMarginY != 0) ? ev.PageSettings.PrintableArea.Height : (ev.PageSettings.PrintableArea.Height - PrintHardMarginY * 2);
            }

            this.ActualPageHardMarginX = ev.PageSettings.HardMarginX;
            this.ActualPageHardMarginY = ev.PageSettings.HardMarginY;
            this.PrintableArea = ev.PageSettings.PrintableArea;
            this.Bounds = ev.PageSettings.Bounds;
            this.Landscape = ev.PageSettings.Landscape;
            this.Page = page;
            this.PrintHeaderFirstPageFlag = printHeaderFirstPageFlag;
            this.ExportReportFileSizeRatio = DefaultExportReportFileSizeRatio;
        }

        // PrintPreview画面初期化時に作成
        public void Initialize(int page, bool printHeaderFirstPageFlag, float exportReportFileRatio)
        {
            PrintHardMarginX = DefaultHardMargin;
            PrintHardMarginY = DefaultHardMargin;

            // With a ratio of 1, PrintWidth is 826.8333 - 80 = 746.8333 and PrintHeight is 1169 -
            // 80 = 1089. That gives a BitmapHeight of floor(10.89 × 249.6) = 2718.
            PrintWidth = DefaultOutputPageWidth * exportReportFileRatio - PrintHardMarginX * 2;
            PrintHeight = DefaultOutputPageHeight * exportReportFileRatio - PrintHardMarginY * 2;

            this.ActualPageHardMarginX = 0.0f;
            this.ActualPageHardMarginY = 0.0f;
            this.PrintableArea = RectangleF.Empty;
            this.Bounds = Rectangle.Empty;
            this.Landscape = false;                                  // 縦固定で出力
            this.Page = page;
            this.PrintHeaderFirstPageFlag = printHeaderFirstPageFlag;
            this.ExportReportFileSizeRatio = exportReportFileRatio;
        }

        /// <summary>
        /// Clears only the sizes and copied page settings. Page, the header flag, the margins and
        /// the ratio keep their values.
        /// </summary>
        public void Clear()
        {
            PrintWidth = 0;
            PrintHeight = 0;
            this.ActualPageHardMarginX = 0.0f;
            this.ActualPageHardMarginY = 0.0f;
            this.PrintableArea = RectangleF.Empty;
            this.Bounds = Rectangle.Empty;
        }

        /// <summary>
        /// Subtracts the page header (for this page), the common header, the common footer and two
        /// Whitespace from BitmapHeight. The result can be negative if the bands are taller than
        /// the bitmap.
        /// </summary>
        public int CalcImageHeight(int page)
        {
            return (BitmapHeight - GetHeaderHight(page) - CommonHeaderHeight - CommonFooterHeight - (Whitespace * 2));
        }

        /// <summary>
        /// Turns pixels back into hundredths of an inch, rounding down.
        /// </summary>
        public int ToInch(float pixelLineLength)
        {
            return (int)Math.Floor((pixelLineLength * 100) / Resolution);
        }

        /// <summary>
        /// The input is in hundredths of an inch, the unit PageSettings uses. It is divided by 100
        /// to get inches, then multiplied by Resolution and rounded down to whole pixels.
        /// </summary>
        public int ToPixelLineLength(float inchLineLength)
        {
            return (int)Math.Floor((inchLineLength / 100) * Resolution);
        }

        /// <summary>
        /// Returns false only when the flag is set and the page is not page 1, so by default every
        /// page gets a header. The method is virtual, so a subclass can change this rule.
        /// </summary>
        protected virtual bool CheckPrintPageHeader(int pageNumber)
        {
            if ((1 != pageNumber) &&
                (true == this.PrintHeaderFirstPageFlag))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns the CheckPrintPageHeader result into a height in pixels: 0 for pages without a
        /// header, otherwise HeaderHeight.
        /// </summary>
        private int GetHeaderHight(int page)
        {
            if (false == CheckPrintPageHeader(page))
            {
                return 0;
            }
            return HeaderHeight;
        }
    }
}
