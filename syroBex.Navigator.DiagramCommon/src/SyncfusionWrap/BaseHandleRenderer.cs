/*
 * Draws selection feedback for diagram nodes, and the selection count of the owning view decides
 * the path. One selected node gets its normal handles plus an outline or end points for its paired
 * object. With several selected nodes, the node passed in is read as a composite whose children
 * each get handles or end points, and the union of those children gets a single outline. Nodes
 * with a slot range selected get neither handles nor an outline. Static helpers render a text node
 * into a bitmap and wrap text to a width: InsertReturnCode checks with CanInsertReturnCode, splits
 * on line breaks and sends each over-wide line to BreakOneline, which measures prefixes through
 * GetStringSize.
 */
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Drawing.Imaging;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// HandleRenderer拡張クラス
    /// </summary>
    public class BaseHandleRenderer : UserHandleRenderer
    {
        #region メンバ変数
        /// <summary>
        /// The view whose SelectionList count chooses the single or multiple selection path in
        /// every drawing method; it is set once in the constructor and is never null.
        /// </summary>
        private BaseView m_View;
        /// <summary>
        /// Pen color for bounding outlines; it stays Color.Empty until a caller sets OutlineColor.
        /// </summary>
        private Color m_OutlineColor;
        #endregion

        #region プロパティ
        /// <summary>
        /// 外接矩形の色
        /// </summary>
        public Color OutlineColor
        {
            get { return m_OutlineColor; }
            set { m_OutlineColor = value; }
        }
        #endregion

        #region パブリック関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="view">BaseView</param>
        public BaseHandleRenderer(BaseView view)
        {
            if (view == null)
            {
                throw new System.ArgumentNullException();
            }

            this.m_View = view;
        }

        /// <summary>
        /// ハンドル描画(複数選択時の処理を追加しています)
        /// </summary>
        /// <param name="grfx">描画対象のオブジェクト</param>
        /// <param name="handleEditMode">ハンドルのModel</param>
        /// <param name="node">Node</param>
        public override void Render(Graphics grfx, HandleEditMode handleEditMode, Node node)
        {
            if (grfx == null || node == null)
            {
                throw new System.ArgumentNullException();
            }

            // The handle color is swapped to the disabled color only for the base render below and
            // restored after it. Handles of a multiple selection look disabled, while later single
            // selections still use the normal color.
            Color colorTemp = m_handleColor;
            int iSelectedCount = this.m_View.SelectionList.Count;
            if (iSelectedCount > 1)
            {
                m_handleColor = m_handleDisabledColor;
                //選択NodeのEditStyle設定
                node.EditStyle.AllowChangeHeight = false;
                node.EditStyle.AllowChangeWidth = false;
                node.EditStyle.HidePinPoint = true;
                node.EditStyle.HideRotationHandle = true;
            }
            else if (iSelectedCount == 1)
            {
                // With exactly one selection the paired object is drawn first, so the base handles
                // are painted over it; with no selection only the base render runs.
                DrawPairObject(grfx, node);
            }

            base.Render(grfx, handleEditMode, node);

            if (iSelectedCount > 1)
            {
                m_handleColor = colorTemp;
            }
        }

        /// <summary>
        /// DrawSelectionHandles
        /// </summary>
        /// <param name="gfx">Graphics</param>
        /// <param name="node">Node</param>
        public override void DrawSelectionHandles(Graphics gfx, Node node)
        {
            if (gfx == null || node == null)
            {
                throw new System.ArgumentNullException();
            }

            // Zero selections draw nothing here, and with one selection text and group nodes get
            // no handles from this method.
            int iSelectedCount = this.m_View.SelectionList.Count;
            //単独選択時 
            if (iSelectedCount == 1 && !(node is BaseText) && !(node is BaseGroup))
            {
                QnXBaseUnitBitmap cubesNode = node as QnXBaseUnitBitmap;

                if (null != cubesNode)
                {
                    // A slot index of -1 means the whole object is selected and gets handles; any
                    // other index means a slot range is selected, and no handles are drawn.
                    if (cubesNode.SelectedSlotIndex == -1)
                    {
                        // SCオブジェクト全体の選択ハンドル
                        DrawSelectionHandles(gfx, node, false);
                    }
                    else
                    {
                        // Cube範囲選択なら、ハンドルを描画しない
                    }
                }
                else
                {
                    DrawSelectionHandles(gfx, node, false);
                }
            }
            //複数選択時
            else if (iSelectedCount > 1)
            {
                //複数選択の場合、Defaultの外接四角形は描画しない
                ICompositeNode allNotes = node as ICompositeNode;
                // For a multiple selection the node must be a composite whose children are the
                // selected nodes; otherwise nothing is drawn.
                if (allNotes == null)
                {
                    return;
                }
                for (int i = 0; i < allNotes.ChildCount; i++)
                {
                    Node childNote = allNotes.GetChild(i);

                    if (childNote is BaseText || childNote is BaseGroup)
                    {
                        continue;
                    }

                    // Children with end points get end point handles instead of a resize box, and
                    // path nodes that allow it also get their control points.
                    if (childNote is IEndPointContainer)
                    {
                        DrawEndPoints(gfx, childNote);
                        PathNode pathnode = childNote as PathNode;
                        if (pathnode != null)
                        {
                            if (pathnode.CanDrawControlPoints())
                            {
                                pathnode.DrawControlPoints(gfx);
                            }
                        }
                    }
                    else
                    {
                        // Other children get resize handles on their own bounding rectangle, drawn
                        // through their parents' transformations so that children inside groups
                        // appear at their place on the page.
                        Matrix matrix = HandlesHitTesting.GetParentsTransformations(childNote, false);
                        base.DrawSelectionHandles(gfx, childNote, childNote.BoundingRectangle, matrix, false);
                    }
                }
            }
        }

        /// <summary>
        /// EndPoint描画
        /// </summary>
        /// <param name="gfx">Graphics</param>
        /// <param name="endPoint">EndPoint</param>
        /// <param name="ptPosition">PointF</param>
        public override void DrawEndPoint(Graphics gfx, EndPoint endPoint, PointF ptPosition)
        {
            if (gfx == null)
            {
                throw new System.ArgumentNullException();
            }

            // Dividing by PageScale keeps the handle a fixed size on screen. For example, a handle
            // size of 8 at PageScale 2 gives a 4 by 4 page-unit rectangle, which draws as 8 device
            // pixels.
            float fResizeBoundsScaleValue = CommonUsedValues.RESIZE_HANDLE_SIZE / gfx.PageScale;
            RectangleF rcTmpBounding = Geometry.CreateRect(ptPosition,
                                                    new SizeF(fResizeBoundsScaleValue,
                                                    fResizeBoundsScaleValue));
            OnDrawEndPointOutline(gfx, rcTmpBounding, endPoint);
        }

        /// <summary>
        /// 図形に含まれた文字を図形にBITMAPファイルで描画します
        /// </summary>
        /// <param name="rectBounds">rectBounds</param>
        /// <param name="fZoom">fZoom</param>
        /// <param name="node">TextNode</param>
        /// <returns>Image</returns>
        public static Image RenderTextToBitmap(RectangleF rectBounds, float fZoom, TextNode node)
        {
            // Width and height are truncated to whole pixels first, so a bounds width of 0.9
            // becomes 0 and returns null, as does a null node. The caller owns the returned bitmap
            // and must dispose it.
            if ((int)rectBounds.Width <= 0 || (int)rectBounds.Height <= 0 || node == null)
            {
                return null;
            }

            Image bmpText = new Bitmap((int)rectBounds.Width, (int)rectBounds.Height, PixelFormat.Format32bppArgb) as Image;
            Graphics grfx = Graphics.FromImage(bmpText);

            // The font size is scaled by the zoom, then converted from points to pixels and
            // rounded up. For example, 10 points at zoom 1.5 gives 15 points, which is 20 pixels
            // at 96 pixels per inch.
            float fSize = node.FontStyle.Size * fZoom;
            //Pixelへ変換を行う
            //当コードは大きいZOOM設定時のT0020とT0030を同じサイズに描くための
            fSize = (float)Math.Ceiling(MeasureUnitsConverter.ToPixelX(fSize, MeasureUnits.Point));

            Font fnt = new Font(node.FontStyle.Family, fSize, node.FontStyle.Style, GraphicsUnit.Pixel);
            // The text color combines the node's alpha factor with its font color.
            Brush brsText = new SolidBrush(Color.FromArgb(node.FontColorStyle.ColorAlphaFactor, node.FontColorStyle.Color));
            StringFormat strFormat = new StringFormat();

            // Alignment, line alignment and format flags are copied from the node so that the
            // bitmap lays out the text the way the node does.
            strFormat.Alignment = node.HorizontalAlignment;
            strFormat.LineAlignment = node.VerticalAlignment;
            strFormat.FormatFlags = node.FormatFlags;

            // The text is drawn at the bitmap's origin 0,0 using only rectBounds' size,
            // so a non-zero X or Y does not shift the text.
            grfx.DrawString(node.Text, fnt, brsText, new RectangleF(PointF.Empty, rectBounds.Size), strFormat);

            // Only the drawing resources are disposed here; the bitmap itself is returned
            // undisposed.
            fnt.Dispose();
            brsText.Dispose();
            strFormat.Dispose();
            grfx.Dispose();

            return bmpText;
        }

        /// <summary>
        /// OutlineBoundingRectangle
        /// </summary>
        /// <param name="gfx">Graphics</param>
        /// <param name="node">Node</param>
        public override void OutlineBoundingRectangle(Graphics gfx, Node node)
        {
            if (gfx == null || node == null)
            {
                throw new System.ArgumentNullException();
            }

            // No selection draws nothing, and one selection outlines the node's own bounding
            // rectangle.
            int iSelectedCount = this.m_View.SelectionList.Count;
            if (iSelectedCount == 1)
            {
                RectangleF rcBoundingRect = node.BoundingRectangle;
                OutlineBoundingRectangle(gfx, node, rcBoundingRect);
            }
            else if (iSelectedCount > 1)
            {
                List<RectangleF> boundingRectList = new List<RectangleF>();

                // For several selections the node is read as a composite. Each visible child is
                // outlined on its own, and the union of all their rectangles is then outlined on
                // the composite as one frame around the whole selection.
                ICompositeNode allNotes = node as ICompositeNode;
                for (int i = 0; i < allNotes.ChildCount; i++)
                {
                    Node childNote = allNotes.GetChild(i);
                    if (childNote.Visible)
                    {
                        // Only the top-left corner goes through the parents' transformations, and
                        // the size is kept. For example, a child at (10, 10) sized 20 by 5 inside
                        // a group translated by (100, 50) is outlined at (110, 60) with the same
                        // size.
                        Matrix matrix = HandlesHitTesting.GetParentsTransformations(childNote, false);
                        PointF[] pts = new PointF[] { childNote.BoundingRectangle.Location };
                        matrix.TransformPoints(pts);
                        RectangleF rectBounds = new RectangleF(pts[0], childNote.BoundingRectangle.Size);

                        boundingRectList.Add(rectBounds);
                        OutlineBoundingRectangle(gfx, childNote, rectBounds);
                    }
                }
                RectangleF boundingRect = Geometry.Union(boundingRectList.ToArray());
                OutlineBoundingRectangle(gfx, node, boundingRect);
            }
        }

        /// <summary>
        /// テキストに改行を挿入します。
        /// </summary>
        /// <param name="grfx">Graphics</param>
        /// <param name="ft">ft</param>
        /// <param name="size">size</param>
        /// <param name="TextIn">入力テキスト</param>
        /// <param name="TextOut">出力テキスト</param>
        public static void InsertReturnCode(Graphics grfx, Font ft, SizeF size, string TextIn, out string TextOut)
        {
            TextOut = string.Empty; // out変数の初期化

            // CanInsertReturnCode returns false in two cases: for empty input it leaves TextOut
            // empty, and when the whole text fits the width it sets TextOut to TextIn. In both
            // cases that TextOut is kept.
            if (false == CanInsertReturnCode(grfx, ft, size, TextIn, out TextOut)) // 改行
            {
                return;
            }

            // 改行して入れる
            string[] separator = { Environment.NewLine };
            // Existing line breaks are kept by splitting on them first and wrapping each line on
            // its own. Every line written out, the last included, is followed by a new line, so
            // the result ends with one.
            string[] LineSplit = TextIn.Split(separator, StringSplitOptions.None);
            int iCount = LineSplit.Length;

            StringBuilder strAll = new StringBuilder();

            for (int i = 0; i < iCount; i++)
            {
                SizeF totalsize = new SizeF(0f, 0f);
                string LineText = LineSplit[i];

                // Empty lines are not measured and count as zero width, so they always fit and
                // stay as blank lines.
                if (LineText != string.Empty)
                {
                    totalsize = GetStringSize(grfx, ft, LineText);
                }

                // Lines that fit are copied as they are; wider lines are cut into width-sized
                // pieces that are appended to the same builder.
                if (totalsize.Width <= size.Width)
                {
                    strAll.Append(LineText);
                    strAll.Append(Environment.NewLine);
                }
                else
                {
                    // 一行を最大文字ずつ切って
                    BreakOneline(grfx, ft, size, LineText, ref strAll);
                }
            }

            TextOut = strAll.ToString();
        }

        /// <summary>
        /// コネクタのペア先のアウトラインを描画
        /// </summary>
        /// <param name="grfx">Graphics</param>
        /// <param name="nodesSelected">対象ノード</param>
        protected virtual void DrawPairObject(Graphics grfx, Node nodesSelected)
        {
            //Pair取りだし
            Node node = m_View.SelectionList.First;

            // The pair is read from the view's first selected node. Only nodes implementing
            // IBasePartsShapeIF or BaseText carry one; for other nodes it stays null, and nothing
            // is drawn.
            Node Pair = null;
            if (node is IBasePartsShapeIF)
            {
                Pair = (node as IBasePartsShapeIF).Pair;
            }
            else if (node is BaseText)
            {
                Pair = (node as BaseText).Pair;
            }
            if (Pair != null && Pair.Visible)
            {
                // A visible pair with end points shows its end point handles. Any other pair gets
                // its bounding outline through the public overload, which takes its
                // single-selection path because Render calls this method only when one node is
                // selected.
                if (Pair is IEndPointContainer)
                {
                    DrawEndPoints(grfx, Pair);
                }
                else
                {
                    OutlineBoundingRectangle(grfx, Pair);
                }
            }
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// Outlines the given rectangle; nodes with zero width or height are skipped.
        /// </summary>
        protected virtual void OutlineBoundingRectangle(Graphics gfx, Node node, RectangleF rectangle)
        {
            if (node.Size.Width == 0 || node.Size.Height == 0)
            {
                return;
            }

            // Saving and restoring the graphics state stops the pixel offset mode change from
            // reaching later drawing.
            GraphicsState gfxState = gfx.Save();
            gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // A pen width of 1 divided by PageScale keeps the outline one device pixel wide at any
            // zoom, and the dash style matches the library's outline style.
            using (Pen pen = new Pen(OutlineColor, 1 / gfx.PageScale))
            {
                pen.DashStyle = HandleRenderer.OutlineDashStyle;

                // i-Naviキューブの外接四角形表示の更新
                QnXBaseUnitBitmap cubesNode = node as QnXBaseUnitBitmap;

                if (null != cubesNode)
                {
                    // A whole-object selection (slot index -1) is outlined, while a selected slot
                    // range gets no outline.
                    if (cubesNode.SelectedSlotIndex == -1)
                    {
                        // SCオブジェクト全体の選択ハンドル
                        gfx.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                    }
                    else
                    {
                        // Cube範囲選択なら、外接矩形は描画しない      
                    }
                }
                else
                {
                    // Cube以外の外接矩形描画
                    gfx.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                }
            }

            gfx.Restore(gfxState);
        }

        /// <summary>
        /// 一行を最大文字ずつ切って、
        /// Containerの幅のサイズを超えないように調整する
        /// </summary>
        /// <param name="grfx">Graphicsのオブジェ</param>
        /// <param name="ft">フォント</param>
        /// <param name="sizeOutLine">Container描画サイズ</param>
        /// <param name="LineText">テキスト(string)</param>
        /// <param name="strAll">StringBuilder</param>
        protected static void BreakOneline(Graphics grfx, Font ft, SizeF sizeOutLine, string LineText, ref StringBuilder strAll)
        {
            // Cuts the line greedily. Each pass takes the longest prefix that fits the width,
            // appends it with a new line and continues with the rest until nothing remains.
            SizeF totalsize = SizeF.Empty;
            int LineText_AllCnt = LineText.Length;

            while (LineText_AllCnt > 0)
            {
                string TmpText;
                int iTemp = 0;

                // Prefixes grow one character at a time. At the first prefix that is too wide,
                // iTemp holds the count of characters that fit; if every prefix fits, the loop
                // ends with iTemp equal to the length. For example, with a width of 30 and
                // characters 12 wide, prefixes measure 12, 24 and 36, so the break comes at iTemp
                // 2 and two characters are taken.
                for (iTemp = 0; iTemp < LineText_AllCnt; iTemp++)
                {
                    TmpText = LineText.Substring(0, iTemp + 1);
                    totalsize = GetStringSize(grfx, ft, TmpText);

                    if (totalsize.Width > sizeOutLine.Width)
                    {
                        break;
                    }
                }
                // When even the first character is wider than the limit, one character is taken
                // anyway, so each pass shortens the line and the loop ends.
                if (iTemp == 0)
                {
                    iTemp++;
                }
                TmpText = LineText.Substring(0, iTemp);
                strAll.Append(TmpText);
                strAll.Append((Environment.NewLine));

                LineText = LineText.Substring(iTemp, LineText_AllCnt - iTemp);
                LineText_AllCnt = LineText.Length;
            }
        }

        /// <summary>
        /// grfx時に必要な文字列のサイズを求めます
        /// </summary>
        /// <param name="grfx">Graphicsのオブジェ</param>
        /// <param name="ft">フォント</param>
        /// <param name="strText">テキスト(string)</param>
        /// <returns>SizeF(文字列のサイズ)</returns>
        protected static SizeF GetStringSize(Graphics grfx, Font ft, string strText)
        {
            SizeF totalsize = SizeF.Empty;

            // Trailing spaces are measured as well, which by default they are not, so a piece
            // ending in spaces counts their width.
            StringFormat strFormat = StringFormat.GenericDefault;
            strFormat.FormatFlags = strFormat.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;

            // 文字の実際的なサイズを求める
            totalsize = grfx.MeasureString(strText,
                                           ft,
                                           Point.Empty,
                                           strFormat);

            return totalsize;
        }

        /// <summary>
        /// テキストに改行を挿入可能か判定する
        /// </summary>
        /// <param name="grfx">Graphics</param>
        /// <param name="ft">ft</param>
        /// <param name="size">size</param>
        /// <param name="TextIn">入力テキスト</param>
        /// <param name="TextOut">出力テキスト</param>
        /// <returns>true:改行を挿入可能, false:改行を挿入しない</returns>
        protected static bool CanInsertReturnCode(Graphics grfx, Font ft, SizeF size, string TextIn, out string TextOut)
        {
            // Returns true only for non-empty text wider than the width, and then leaves TextOut
            // empty. Text that fits returns false with TextOut set to TextIn, and empty text
            // returns false with TextOut empty.
            bool iRet = false;
            TextOut = string.Empty; // out変数の初期化

            if (TextIn == string.Empty)
            {
                return false;
            }

            if (GetStringSize(grfx, ft, TextIn).Width <= size.Width)
            {
                TextOut = TextIn;
            }
            else
            {
                iRet = true;
            }

            return iRet;
        }
        #endregion
    }
}
