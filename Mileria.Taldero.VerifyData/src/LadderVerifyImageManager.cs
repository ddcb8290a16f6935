/*
 * Sizes, hit-tests, draws and prints a side-by-side pair of ladder images, and builds the jump and
 * merge argument strings for the cells shown in them. Every member works on the source and
 * destination row lists held by the LadderDiffManager behind DiffManager. UpdateDisplay filters
 * those rows, sets the row-header width, then maps and zooms them, and the other members read the
 * positions this leaves. Draw records the two view rectangles and the focus cell.
 * GetSelectCellInfo, GetTopLeftCellInfo and GetMergeArg later read these values, so they reflect
 * the most recent Draw call.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.Taldero.VerifyData.Ladder;
using Mileria.Taldero.VerifyData.Ladder.IF;
using Mileria.Taldero.VerifyData.LadderDraw;

#endregion

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// ラダー比較画像描画クラス
    /// </summary>
    public partial class LadderVerifyImageManager : VerifyImageManager
    {
        // 行番号の幅を計算する際に使用する1文字の幅とマージン
        private const int RowHeaderCharWidth = 6;
        /// <summary>
        /// Used by UpdateDisplay as RowHeaderCharWidth times the row-number digit count plus this
        /// padding on both sides; for example, a four-digit row count gives 6 * 4 + 2 * 2 = 28.
        /// </summary>
        private const int RowHeaderCharPadding = 2;

        /// <summary>焦点
        /// 焦点
        /// </summary>
        public IHtmlElement FocusCell { get; private set; }
        /// <summary>行番号の幅
        /// 行番号の幅
        /// </summary>
        public int RowHeaderWidth { get; private set; }
        /// <summary>ラダー差分管理へのアクセス用
        /// ラダー差分管理へのアクセス用
        /// </summary>
        protected LadderDiffManager LdDiff
        {
            // The manager passed to the constructor must be a LadderDiffManager: with any other
            // type this cast yields null and every member that reads LdDiff throws.
            get { return this.DiffManager as LadderDiffManager; }
        }
        /// <summary>テーブルタグテーブル
        /// テーブルタグテーブル
        /// </summary>
        private readonly Dictionary<ClassType, DrawBaseCell> DrawerTable = new Dictionary<ClassType, DrawBaseCell>()
        {
            { ClassType.Ld, new DrawLdCell()},
            { ClassType.Ldp, new DrawLdpCell()},
            { ClassType.Ldf, new DrawLdfCell()},
            { ClassType.Ldi, new DrawLdiCell()},
            { ClassType.Ldpi, new DrawLdpiCell()},
            { ClassType.Ldfi, new DrawLdfiCell()},
            { ClassType.Egp, new DrawEgpCell()},
            { ClassType.Egf, new DrawEgfCell()},
            { ClassType.Coil, new DrawCoilCell()},
            { ClassType.Arg, new DrawArgCell()},
            { ClassType.Command, new DrawCommandCell()},
            { ClassType.McName, new DrawMcnameCell()},
            { ClassType.Variable, new DrawVariableCell()},
            { ClassType.Dst, new DrawDstCell()},
            { ClassType.Ret, new DrawRetCell()},
            { ClassType.Mep, new DrawMepCell()},
            { ClassType.Mef, new DrawMefCell()},
            { ClassType.Inv, new DrawInvCell()},
            { ClassType.End, new DrawEndCell()},
            { ClassType.Hline, new DrawHlineCell()},
            { ClassType.Pointer, new DrawPointerCell()},
            { ClassType.StepNo, new DrawStepnoCell()},
            { ClassType.McNestNo, new DrawMcnestnoCell()},
            { ClassType.Statement, new DrawStatementCell()},
            { ClassType.Note, new DrawNoteCell()},
            { ClassType.PiStatement, new DrawPistatementCell()},
            { ClassType.Blank, new DrawBlankCell()},
            { ClassType.Disable, new DrawDisableCell()},
            { ClassType.FunctionBlock, new DrawFunctionblockCell()},
            { ClassType.Function, new DrawFunctionCell()},
            { ClassType.Ist,new DrawIstCell() }
        };
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="diffInfo">比較結果データ</param>
        public LadderVerifyImageManager(DiffManager diffInfo)
            : base(diffInfo, new Point(0, 0), new Size(20, 20), new Size(0, 20))
        {
            FocusCell = null;
            // Starts at 1, so SetDrawArea uses the cell positions unscaled until something changes
            // BaseScale.
            BaseScale = 1f;
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LadderVerifyImageManager()
        {
            FocusCell = null;
        }

        /// <summary>
        /// 画像表示エリアを求める
        /// </summary>
        /// <returns>0:正常終了、-1:異常終了</returns>
        public override int SetDrawArea()
        {
            float width = 0.0f;
            float height = 0.0f;

            // Takes the largest right edge and the largest bottom edge over all displayed source
            // rows, then over all destination rows, so the page fits whichever image is bigger.
            foreach (IHtmlElement srcTr in LdDiff.DisplaySrcRows)
            {
                // Each displayed row must contain at least one td cell, because Max over an empty
                // sequence throws InvalidOperationException.
                float blockWidth = srcTr.SearchTagAll("td").Max(s => { return s.Position.X + s.Position.Width; });
                float blockHeight = srcTr.SearchTagAll("td").Max(s => { return s.Position.Y + s.Position.Height; });

                width = width >= blockWidth ? width : blockWidth;
                height = height >= blockHeight ? height : blockHeight;
            }
            foreach (IHtmlElement srcTr in LdDiff.DisplayDstRows)
            {
                float blockWidth = srcTr.SearchTagAll("td").Max(s => { return s.Position.X + s.Position.Width; });
                float blockHeight = srcTr.SearchTagAll("td").Max(s => { return s.Position.Y + s.Position.Height; });

                width = width >= blockWidth ? width : blockWidth;
                height = height >= blockHeight ? height : blockHeight;
            }
            //表示倍率を少数にすると、値がドットで指定する関係上、ずれが発生する。
            //一旦幅・高さを求め、切り捨て値を再度求める。
            width = width * BaseScale + ViewMargin.Width * 2 + DrawOffset.X + FixedHeaderWidth + FocusFrameAdjustmentSize;
            height = height * BaseScale + ViewMargin.Height * 2 + DrawOffset.Y + FixedHeaderHeight + FocusFrameAdjustmentSize;
            //ピクチャーボックスサイズ
            PageSize = new Size((int)width, (int)height);

            return 0;
        }
        /// <summary>
        /// 選択したセルのセルデータを取得する
        /// </summary>
        /// <param name="selectImage">左右どちらの画像の判定</param>
        /// <param name="point">カーソル位置座標</param>
        /// <returns>判定セル情報</returns>
        public IHtmlElement GetSelectCellInfo(ImageType selectImage, Point point)
        {

            IHtmlElement index = null;              //判定したIHtmlElement
            List<IHtmlElement> displayRows = null;  //検索対象行
            RectangleF viewRect;                    //対象の画像の表示エリア

            // Any value other than SrcImage is treated as the destination image.
            if (selectImage == ImageType.SrcImage)
            {
                displayRows = LdDiff.DisplaySrcRows;
                viewRect = SrcViewRect;
            }
            else
            {
                displayRows = LdDiff.DisplayDstRows;
                viewRect = DstViewRect;
            }
            //セル選択位置に必要なオフセットを差し引いたポイント
            PointF searchPoint = new PointF(viewRect.X + point.X - DrawOffset.X - ViewMargin.Width - FixedHeaderWidth,
                                            viewRect.Y + point.Y - DrawOffset.Y - ViewMargin.Height - FixedHeaderHeight);

            // Rows are searched in display order and the first td whose Position contains the
            // point is returned. The result is null when no cell is hit.
            foreach (IHtmlElement srcTr in displayRows)
            {
                //ポイント位置と重なる箇所を判定する
                List<IHtmlElement> parts = srcTr.SearchTagAll("td").Where(n => n.Position.Contains(searchPoint)).ToList();

                if (parts.Count > 0)
                {
                    index = parts[0];
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// LkJumpのための文字列を生成
        /// </summary>
        /// <param name="selectImage">対象画像</param>
        /// <param name="point">対象マウス座標</param>
        /// <param name="jumpInfo">LkJump用文字列</param>
        /// <returns>エラー番号 {0:OK,-1:取得失敗,-2:設定対象外}</returns>
        public int CreateLadderJumpArg(ImageType selectImage, Point point, out string jumpInfo)
        {
            // Hit-tests with the view rectangles recorded by the last Draw call.
            IHtmlElement targetCell = GetSelectCellInfo(selectImage, point);

            return CreateLadderJumpArg(selectImage, targetCell, out jumpInfo);
        }
        /// <summary>
        /// LkJumpのための文字列を生成
        /// </summary>
        /// <param name="selectImage">対象画像</param>
        /// <param name="selectElement">ラダータグ情報</param>
        /// <param name="jumpInfo">LkJump用文字列</param>
        /// <returns></returns>
        public int CreateLadderJumpArg(ImageType selectImage, IHtmlElement selectElement, out string jumpInfo)
        {
            // jumpInfo stays empty for every non-zero return value.
            jumpInfo = string.Empty;

            // 選択シンボル無し
            if (selectElement == null)
            {
                return -2;
            }

            // ブランク行のブランクセル
            if (selectElement.BlankLineCell)
            {
                return -2;
            }

            // 「すべて確定」が無いためターゲット右側なし
            if (selectImage == ImageType.DstImage)
            {
                // Jump strings are only produced for the source image, so a destination cell
                // returns -2 even when it is valid.
                return -2;
            }

            IHtmlElement target = selectElement;

            // 対象が見つかった場合
            if (target != null)
            {
                // ステップ番号と列番号で返却する
                string value = target.GetJumpRowCol();
                // Returns -1 when the cell yields no step/column string.
                if (value == null)
                {
                    return -1;
                }
                jumpInfo = value;
            }

            return 0;
        }

        /// <summary>
        /// 表示データの絞込みを行う
        /// </summary>
        public override void UpdateDisplay(DrawingBase drawing, DisplayFilterType filter)
        {
            // The display list is filtered first, so the row-number length and the mapping below
            // use only the rows that remain visible.
            this.DiffManager.UpdateDisplayList(drawing, filter);

            // 行番号の幅を求める
            RowHeaderWidth = RowHeaderCharWidth * LdDiff.RowNoLength() + RowHeaderCharPadding * 2;

            // マッピング、拡縮を行う
            drawing.Mapping(LdDiff.DisplaySrcRows, LdDiff.DisplayDstRows);
            // Zoom is applied to the rows after Mapping has run on them, using the scale held by
            // the diff manager.
            drawing.Zoom(LdDiff.DisplaySrcRows, LdDiff.DisplayDstRows, LdDiff.Scale);
        }

        /// <summary>
        /// 表示データの絞込みを行う(表示モード切替)
        /// </summary>
        public override void UpdateDisplay(DrawingBase drawing, MergeEditMode editMode)
        {
            // Only the edit mode is changed here; the row lists are not refiltered or remapped.
            this.DiffManager.EditMode = editMode;
        }

        /// <summary>
        /// (マージ用)CB番号を取得する
        /// </summary>
        /// <param name="type">対象</param>
        /// <param name="mergeInfo">マージ用情報</param>
        /// <returns>-1：異常 pos(マージした差分数)</returns>
        public override int GetMergeArg(MergeType type, DisplayFilterType filter, out string mergeInfo, object selectedObject = null)
        {
            bool ret = false;
            int count = 0;
            int lastTableLineNo = 0;

            // CBステップ数を取得
            mergeInfo = "CBPOS=(" + LdDiff.SrcHtml.GetCellNum().ToString() + ")";

            string srcInfo;
            string dstInfo;
            // マージ範囲の絞込み
            switch (type)
            {
                case MergeType.All:
                    // すべての差分をマージをする場合
                    // ステップ番号からマージ情報全域を取得.
                    count = CreateAllMergeInfo(out srcInfo, out dstInfo);
                    // CreateAllMergeInfo returns -1 when it fails. The range groups are still
                    // appended in that case, but the method returns -1.
                    if (0 <= count)
                    {
                        ret = true;
                    }
                    mergeInfo += "(" + srcInfo + ")" + "(" + dstInfo + ")";
                    break;
                default:
                    // Without a focus cell nothing is appended, ret stays false and the method
                    // returns -1.
                    if (this.FocusCell == null)
                    {
                        break;
                    }
                    // フォーカスセルからマージ情報域を取得する
                    ret = CreateMergeInfo(this.FocusCell, out srcInfo, out dstInfo, out lastTableLineNo);
                    mergeInfo += "(" + srcInfo + ")" + "(" + dstInfo + ")";
                    count = 1;
                    break;
            }

            if (ret)
            {
                // 返却値は作成したマージ情報数
                return count;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 全差分情報取得
        /// </summary>
        /// <param name="srcInfo">ソースステップ情報</param>
        /// <param name="dstInfo">デストステップ情報</param>
        /// <returns>処理数</returns>
        public int CreateAllMergeInfo(out string srcInfo, out string dstInfo)
        {
            srcInfo = string.Empty;
            dstInfo = string.Empty;

            try
            {
                int diffCount = 0;      	    //差分数
                int lastTableLineNo = 0;        //チェック済み行番号
                StringBuilder _srcInfo = new StringBuilder(1024);
                StringBuilder _dstInfo = new StringBuilder(1024);

                // lastTableLineNo is the table line of the last row in the most recently merged
                // unit. Diff rows at or before it are skipped, so each unit is merged once even
                // when several of its rows are diff rows.
                foreach (IHtmlElement ihe in LdDiff.GetDiffRows(CompSideKind.Source))
                {
                    // When CreateMergeInfo returns false it sets lastTableLineNo back to 0, so the
                    // next diff row is tried again without skipping.
                    if ((lastTableLineNo < ihe.TableLineNo)
                        && CreateMergeInfo(ihe.Contents[0], out srcInfo, out dstInfo, out lastTableLineNo))
                    {
                        // Each piece is appended with a leading comma. For example, the pieces
                        // "5-8" and "20" build ",5-8,20", and the first comma is removed below to
                        // give "5-8,20".
                        _srcInfo.Append("," + srcInfo);
                        _dstInfo.Append("," + dstInfo);
                        diffCount++;
                    }
                }
                // ソース側文字列作成
                if (_srcInfo.Length > 0)
                {
                    _srcInfo.Remove(0, 1);
                }
                if (_dstInfo.Length > 0)
                {
                    _dstInfo.Remove(0, 1);
                }
                srcInfo = _srcInfo.ToString();
                dstInfo = _dstInfo.ToString();
                return diffCount;
            }
            catch
            {
                // On any exception the count is -1, and srcInfo and dstInfo keep whatever a
                // partial CreateMergeInfo call last assigned.
                return -1;
            }
        }
        /// <summary>
        ///  マージ情報作成
        /// </summary>
        /// <param name="selectCell">選択セル</param>
        /// <param name="srcInfo">ソース側文字列</param>
        /// <param name="dstInfo">デスト側文字列</param>
        /// <param name="lastTableLineNo">処理終了時のテーブルライン番号</param>
        /// <returns></returns>
        private bool CreateMergeInfo(IHtmlElement selectCell, out string srcInfo, out string dstInfo, out int lastTableLineNo)
        {
            srcInfo = string.Empty;
            dstInfo = string.Empty;
            lastTableLineNo = 0;

            // The cell must belong to a row, because the merge unit is looked up from the cell's
            // side and position.
            if (selectCell == null || selectCell.Parent == null)
            {
                return false;
            }

            // Gets the rows that form the merge unit around the selected cell on its own side.
            List<IHtmlElement> srcRows = LdDiff.GetMargeUnitRows((int)selectCell.CompSide, selectCell);

            if (srcRows == null || srcRows.Count == 0)
            {
                return false;
            }
            // 対象パレット相手先情報作成
            List<IHtmlElement> dstRows = null;
            // The unit's first row must be a LadderElement. Its Pair is the corresponding row on
            // the other side, and that row's first cell locates the matching unit there.
            LadderElement srcLad = srcRows[0] as LadderElement;
            if (srcLad.Pair == null)
            {
                return false;
            }
            IHtmlElement opTarget = srcLad.Pair.Contents[0];
            dstRows = LdDiff.GetMargeUnitRows((int)opTarget.CompSide, opTarget);

            if (dstRows == null || dstRows.Count == 0)
            {
                return false;
            }
            // Blank→Blankはマージ無し
            bool srcRowsBlank;
            if (IsBlankRows(srcRows))
            {
                srcRowsBlank = true;
            }
            else
            {
                srcRowsBlank = false;
            }
            bool dstRowsBlank;
            if (IsBlankRows(dstRows))
            {
                dstRowsBlank = true;
            }
            else
            {
                dstRowsBlank = false;
            }
            // Three cases produce strings. If both sides have content, both CB ranges are output.
            // If only the source has content, the source range is prefixed with Delete. If only
            // the destination has content, the source insert position is prefixed with Insert and
            // the destination range is output. Blank on both sides still returns true, but with
            // empty strings and lastTableLineNo 0.
            if (srcRowsBlank == false)
            {
                if (dstRowsBlank == false)
                {
                    // ソース非ブランク→デスト非ブランク
                    GetCbPosString(srcRows, out srcInfo);
                    GetCbPosString(dstRows, out dstInfo);
                }
                else
                {
                    // ソース非ブランク→デストブランク
                    GetCbPosString(srcRows, out srcInfo);
                    srcInfo = MergeRequestSymbol.Delete + srcInfo;
                }
                // The deletion and replacement cases record the source unit's last table line. The
                // insertion case records the destination unit's last table line instead.
                lastTableLineNo = srcRows[srcRows.Count - 1].TableLineNo;
            }
            else
            {
                if (dstRowsBlank == false && 0 < srcRows.Count)
                {
                    // ソースブランク→デスト非ブランク
                    srcInfo = GetInsertPosition(srcRows[0]);
                    GetCbPosString(dstRows, out dstInfo);
                    srcInfo = MergeRequestSymbol.Insert + srcInfo;

                    lastTableLineNo = dstRows[dstRows.Count - 1].TableLineNo;
                }
            }
            return true;
        }
        /// <summary>
        /// ブランク判定
        /// </summary>
        /// <param name="rows">行情報</param>
        /// <returns>{true：OK、false：NG}</returns>
        private bool IsBlankRows(List<IHtmlElement> rows)
        {
            bool isBlank = true;
            // A null list counts as not blank, while an empty list counts as blank because the
            // loop never runs.
            if (rows == null)
            {
                return false;
            }
            foreach (var t in rows)
            {
                // Every row must be a LadderElement, since a null from the cast would throw here.
                if (!(t as LadderElement).BlankLine)
                {
                    isBlank = false;
                    break;
                }
            }
            return isBlank;
        }
        /// <summary>
        /// マージング範囲のCBポジションを求める(注意 IsBlankRowsでBlankと判定される場合は利用できない)
        /// </summary>
        /// <param name="rows">行情報</param>
        /// <param name="cbPosString">CBポジション</param>
        /// <returns>{true：算出成功、false：CBポジション失敗}</returns>
        private bool GetCbPosString(List<IHtmlElement> rows, out string cbPosString)
        {
            bool ret = false;

            cbPosString = string.Empty;

            // min starts at ulong.MaxValue and max at 0, so the first usable row sets both.
            ulong min = ulong.MaxValue;
            ulong max = 0;

            if (rows == null)
            {
                return ret;
            }
            foreach (var v in rows)
            {
                LadderElement lElm = v as LadderElement;
                // 行のCBポジションを求める
                if (lElm != null && !lElm.BlankLine)
                {
                    // 行のCBポジションを求める
                    if (lElm.CbPosition != ulong.MaxValue)
                    {
                        if (lElm.CbPosition < min)
                        {
                            min = lElm.CbPosition;
                            // Any usable position is below the initial min, so ret becomes true as
                            // soon as one row qualifies. ret therefore means that at least one
                            // position was found.
                            ret = true;
                        }
                        if (lElm.CbPosition > max)
                        {
                            max = lElm.CbPosition;
                        }
                    }
                }
            }
            if (ret)
            {
                // For example, positions 12, 9 and 15 give "9-15", and a single position 7 gives
                // "7". If no row qualifies, the string stays empty and the method returns false.
                if (min == max)
                {
                    cbPosString = min.ToString();
                }
                else
                {
                    cbPosString = min.ToString() + "-" + max.ToString();
                }
            }
            return ret;
        }
        private string GetInsertPosition(IHtmlElement srcTr)
        {
            string tgtCbPosition = MergeRequestSymbol.End;

            IHtmlElement hit = LdDiff.GetNextBlockHeadRow(CompSideKind.Source, srcTr);
            if (hit != null)
            {
                // The returned row must be a LadderElement for its CbPosition to be read.
                tgtCbPosition = (hit as LadderElement).CbPosition.ToString();
            }

            return tgtCbPosition;
        }
        /// <summary>
        /// 画像の再描画
        /// </summary>
        /// <param name="src">左の画面に表示されるエリア</param>
        /// <param name="dest">右の画面に表示されるエリア</param>
        /// <param name="focus">Focusしているセルのエレメント</param>
        public override void Draw(DrawingBase drawing, RectangleF src, RectangleF dest, object focus)
        {
            //各々の画面の矩形情報を保持しておく
            SrcViewRect = src;
            // The view rectangles and the focus are stored before drawing, so that later hit tests
            // and merge requests use what this call shows.
            DstViewRect = dest;

            // The focus object must be an IHtmlElement or null; any other type throws
            // InvalidCastException.
            FocusCell = (IHtmlElement)focus;

            try
            {
                // The current bitmaps are passed in and the results replace them, so the drawing
                // object may reuse or substitute each bitmap.
                SrcBitmap = drawing.Draw(LdDiff.DisplaySrcRows, src, SrcBitmap);
                DstBitmap = drawing.Draw(LdDiff.DisplayDstRows, dest, DstBitmap);
            }
            catch
            {
                // On failure, both bitmaps are disposed and cleared and garbage collection and
                // finalizers are forced. The original exception is then rethrown with its stack
                // intact.
                if (SrcBitmap != null) { SrcBitmap.Dispose(); SrcBitmap = null; }
                if (DstBitmap != null) { DstBitmap.Dispose(); DstBitmap = null; }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                throw;
            }
        }
        /// <summary>
        /// 表示エリア左上のセルのエレメントを取得
        /// </summary>
        /// <returns></returns>
        public IHtmlElement GetTopLeftCellInfo()
        {
            // 表示対象なしの場合
            if (!this.DiffManager.HasDisplayBlock)
            {
                return null;
            }
            // The probe point lies just past the scaled row-header width on the top edge of the
            // left view. The first displayed cell that contains it is returned.
            PointF searchPoint = new PointF(RowHeaderWidth * Scale + 1, SrcViewRect.Y);

            foreach (IHtmlElement srcTr in LdDiff.DisplaySrcRows)
            {
                //ポイント位置と重なる箇所を判定する
                List<IHtmlElement> parts = srcTr.SearchTagAll("td").Where(n => n.Position.Contains(searchPoint)).ToList();

                if (parts.Count > 0)
                {
                    return parts[0];
                }
            }
            return null;
        }

        /// <summary>
        /// 差分情報を拡縮しない場合のターゲットの座標を取得する
        /// </summary>
        /// <param name="target">基準となるセル</param>
        public IHtmlElement GetNearCellInfo(IHtmlElement target)
        {
            return LdDiff.GetNearCellInfo(target);
        }

        /// <summary>
        ///  帳票の本体を作成
        /// </summary>
        /// <param name="hasMorePages">これなら何ページあるか?</param>
        /// <param name="info">帳票出力時の出力物の定義情報</param>
        /// <returns>これなら何ページあるか?</returns>
        public bool CreatePageBody(Graphics graphics, bool hasMorePages, PrintPageInfo info, DrawingBase drawing, List<RectangleF> pages)
        {
            // ページ数
            if (pages.Count == info.Page) hasMorePages = false;

            // StepビットマップとDiffビットマップを作成してIMG図形に張り付け
            using (var srcBitmap = drawing.Draw(LdDiff.DisplaySrcRows, pages[info.Page - 1], null, false))
            {
                // Both sides are drawn for the same page rectangle into new bitmaps. The using
                // blocks dispose those bitmaps after they are printed.
                using (var dstBitmap = drawing.Draw(LdDiff.DisplayDstRows, pages[info.Page - 1], null, false))
                {
                    //ここで解像度が直る
                    //座標は96DPIで指定してくれば良さそうだな。
                    srcBitmap.SetResolution(graphics.DpiX, graphics.DpiY);
                    dstBitmap.SetResolution(graphics.DpiX, graphics.DpiY);
                    //一応描画。
                    graphics.DrawImage(srcBitmap, info.SrcImageLeft, info.ImageTop);
                    graphics.DrawImage(dstBitmap, info.DstImageLeft, info.ImageTop);
                }
            }
            return hasMorePages;
        }

        /// <summary>
        /// 画像最大幅を基準に２つの画像を描画する際の倍率を求める。
        /// </summary>
        /// <param name="srcView">左側の表示エリアのサイズ</param>
        /// <param name="dstView">右側の表示エリアのサイズ</param>
        /// <returns>倍率</returns>
        protected override int GetAlignWidthScale(RectangleF srcView, RectangleF dstView)
        {
            int srcScale = CalcAlignWidthScale(srcView, LdDiff.DisplaySrcRows);
            int dstScale = CalcAlignWidthScale(dstView, LdDiff.DisplayDstRows);

            // The smaller percentage is taken, so that both images fit their views without
            // horizontal scrolling.
            return srcScale < dstScale ? srcScale : dstScale;
        }
        /// <summary>
        /// 指定したサイズに収まる倍率を求める
        /// </summary>
        /// <param name="view">画像の表示エリアのサイズ</param>
        /// <param name="rows">表示する行情報の配列</param>
        /// <returns></returns>
        private int CalcAlignWidthScale(RectangleF view, List<IHtmlElement> rows)
        {
            //表の最大画像サイズを求める
            float width = 0.0f;
            foreach (IHtmlElement srcTr in rows)
            {
                // Uses OriginalPosition, the unzoomed extent, so the result is independent of the
                // current zoom.
                float blockWidth = srcTr.SearchTagAll("td").Max(s => { return s.OriginalPosition.X + s.OriginalPosition.Width; });
                width = width >= blockWidth ? width : blockWidth;
            }

            //表を含めた全画像サイズを求める
            width = width * BaseScale + BaseFixedHeaderSize.Width;

            //水平スクロールがない状態に出来ない場合は現在の倍率でリターン
            if (width == 0) return DiffManager.Scale;

            // Returns a percentage rounded down. For example, a view 1000 wide with 40 taken by
            // margins, offset and focus frame, and a content width of 800, gives floor(960 / 800 *
            // 100) = 120.
            return (int)Math.Floor(((view.Width - ViewMargin.Width * 2 - DrawOffset.X - FocusFrameAdjustmentSize) / width) * 100);
        }
    }
}
