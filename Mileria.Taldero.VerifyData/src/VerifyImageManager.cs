/*
 * Base for the image managers of each data kind. It keeps the diff manager, the verify
 * information, the page geometry and the two view bitmaps, and the subclasses supply the drawing.
 * The constructor fixes the frame position, page size and margin and starts BaseScale at 1.
 * SetDrawArea, Draw and both UpdateDisplay overloads belong to the kind's manager. Print width
 * fitting goes through the public GetAlignWidthScale, which clamps the subclass's value; merging
 * is unavailable unless a kind overrides GetMergeArg; Dispose releases the two bitmaps.
 */
using System;
using System.Drawing;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// 照合イメージ管理の基底クラス
    /// Holds the diff manager of one data kind, the verify information and the drawing frame of the
    /// two views (source left, destination right); the kind's image manager draws into it.
    /// </summary>
    public abstract partial class VerifyImageManager : IDisposable
    {
        /// <summary>照合結果（差分管理）</summary>
        public DiffManager DiffManager { get; protected set; }

        /// <summary>照合画面情報</summary>
        public VerifyImageViewForm.VerifyInfo VerifyInfo { get; set; }

        /// <summary>表示データ名</summary>
        public string DataName { get; set; }

        /// <summary>描画スケール（1.0 = 100%）</summary>
        public float BaseScale { get; set; }

        /// <summary>枠の左上位置</summary>
        public int FrameLeftPoint { get; protected set; }

        /// <summary>枠の上端位置</summary>
        public int FrameTopPoint { get; protected set; }

        /// <summary>描画ページサイズ</summary>
        public Size PageSize { get; protected set; }

        /// <summary>表示マージン</summary>
        public Size ViewMargin { get; protected set; }

        /// <summary>照合元イメージ</summary>
        public Bitmap SrcBitmap { get; protected set; }

        /// <summary>照合先イメージ</summary>
        public Bitmap DstBitmap { get; protected set; }

        /// <summary>エクスポート可否</summary>
        public virtual bool EnabledExportFile
        {
            // Export is allowed for every kind that does not override this.
            get { return true; }
        }

        /// <summary>表示行の有無</summary>
        public virtual bool HasDisplayRow
        {
            // False when there is no diff manager, so a null manager never reaches
            // HasDisplayBlock.
            get { return this.DiffManager != null && this.DiffManager.HasDisplayBlock; }
        }

        /// <param name="diffInfo">照合結果</param>
        /// <param name="frameLeftTop">枠の左上位置</param>
        /// <param name="pageSize">描画ページサイズ</param>
        /// <param name="viewMargin">表示マージン</param>
        protected VerifyImageManager(DiffManager diffInfo, Point frameLeftTop, Size pageSize, Size viewMargin)
        {
            // The diff manager may be null; Scale and HasDisplayRow then treat it as 100 % and no
            // rows.
            this.DiffManager = diffInfo;
            this.FrameLeftPoint = frameLeftTop.X;
            this.FrameTopPoint = frameLeftTop.Y;
            this.PageSize = pageSize;
            this.ViewMargin = viewMargin;
            // Starts at 100 %. The public setter can change it later, which rescales ToView, pens,
            // fonts and DrawFrame together.
            this.BaseScale = 1.0f;
            // Reading DataName before anyone sets it yields an empty string, not null.
            this.DataName = string.Empty;
        }

        /// <summary>描画領域を設定し、結果を返す（0:正常）</summary>
        public abstract int SetDrawArea();

        /// <summary>表示範囲 src / dest を描画する</summary>
        public abstract void Draw(DrawingBase drawing, RectangleF src, RectangleF dest, object focus);

        /// <summary>表示フィルタの変更を反映する</summary>
        public abstract void UpdateDisplay(DrawingBase drawing, DisplayFilterType filter);

        /// <summary>編集モードの変更を反映する</summary>
        public abstract void UpdateDisplay(DrawingBase drawing, MergeEditMode editMode);

        /// <summary>印刷時の幅合わせ倍率</summary>
        protected abstract int GetAlignWidthScale(RectangleF srcView, RectangleF dstView);

        /// <summary>幅合わせ倍率を min..max に収めて返す</summary>
        public int GetAlignWidthScale(RectangleF srcView, RectangleF dstView, int minScale, int maxScale)
        {
            // Clamps the subclass's value: a return of 250 with min 10 and max 200 gives 200.
            return Math.Max(minScale, Math.Min(maxScale, this.GetAlignWidthScale(srcView, dstView)));
        }

        /// <summary>
        /// マージ用の引数を作り、マージする差分の数を返す（-1：異常）。マージできる種類（ラダー、ST）が
        /// 上書きする。それ以外の種類にはマージする差分がない。
        /// </summary>
        public virtual int GetMergeArg(MergeType type, DisplayFilterType filter, out string mergeInfo, object selectedObject = null)
        {
            // The default gives no merge text and returns the -1 error value for kinds that cannot
            // merge.
            mergeInfo = string.Empty;
            return -1;
        }

        public virtual void Dispose()
        {
            // Each bitmap is set to null after disposal, so a second Dispose call does nothing and
            // the properties never return a disposed bitmap.
            if (this.SrcBitmap != null)
            {
                this.SrcBitmap.Dispose();
                this.SrcBitmap = null;
            }
            if (this.DstBitmap != null)
            {
                this.DstBitmap.Dispose();
                this.DstBitmap = null;
            }
        }
    }
}
