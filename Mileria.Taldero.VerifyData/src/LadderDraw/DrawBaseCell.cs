/*
 * Base class for the ladder cell renderers. The Draw overrides shown call DrawDiffResult first, so
 * the comparison highlight lies under the shapes and text drawn afterwards. Shapes are described
 * as ImageParts lists in an unscaled 70 by 67 grid. PartsDraw sends each entry to a private
 * helper, which multiplies the coordinates by manager.Scale, offsets them by element.Position and
 * calls the LadderVerifyImageManager drawing methods. SuffixDraw adds the vertical connector on a
 * cell's left edge, chosen by element.Line. The DiffSymbol flag decides whether *CHG, *ADD or *DEL
 * text is written over the highlight.
 */
using Mileria.Taldero.Entity;
using Mileria.Taldero.VerifyData.Ladder.IF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawBaseCell
    {
        /// <summary>
        /// In the derived classes, part coordinates run from 0 to 69 horizontally and from 0 to 67
        /// vertically. They are scaled only when drawn.
        /// </summary>
        protected const int CellWidth = 70;
        protected const int CellHeight = 67;
        protected const int FbFunTitleHeight = 40; // 機能ブロック／ファンクション タイトル部の高さ
        /// <summary>
        /// Worked value: 0.375 × 67 ≈ 25.1 pixels per line.
        /// </summary>
        protected const float TwoLineHeightRatio = 0.375f; // コード名／コメント 2行のときの行高(セル高：67ピクセルに対する)
        /// <summary>
        /// Worked value: 0.1875 × 67 ≈ 12.6 pixels per line.
        /// </summary>
        protected const float OneLineHeightRatio = 0.1875f; // コード名／コメント 1行のときの行高(セル高：67ピクセルに対する)
        protected const float DiffSymbolWidth = 30f; // *CHG 等の文字のセル幅

        protected const string DiffSymbolChange = "*CHG";
        protected const string DiffSymbolAdd = "*ADD";
        protected const string DiffSymbolDelete = "*DEL";

        protected readonly string[] LineSeparator = { "\r\n", "\n" };
        /// <summary>
        /// When this is false, DrawDiffResult still paints the highlight rectangle but leaves out
        /// the symbol text.
        /// </summary>
        protected bool IsDrawDiffSymbol = false;     
        public bool DiffSymbol
        {
            get { return this.IsDrawDiffSymbol; }
            set { this.IsDrawDiffSymbol = value; }
        }  

        /// <summary>
        /// Draws nothing here. Derived classes override it to set the order of the drawing steps.
        /// </summary>
        public virtual void Draw(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
        }

        protected virtual void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            // 各派生クラスで実装。
        }

        protected virtual void DrawDeviceName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            // 各派生クラスで実装。
        }

        protected virtual void DrawLabelName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            // 各派生クラスで実装。
        }

        /// <summary>
        /// 差分判定の結果を描画する。
        /// </summary>
        protected virtual void DrawDiffResult(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            // Color.Empty and a null text mean no difference. If no case in the switch below sets
            // text, nothing is drawn.
            Color recColor = Color.Empty;
            string text = null;
            if (element == null)
            {
                return;
            }

            // 空白行セル
            if (element.BlankLineCell == true)
            {
                // Blank-line cells get the blank colour and return here, so this method never adds
                // a diff colour or symbol to them.
                manager.DrawRect(graphics, element.Position, Color.Empty, IniFileEntity.Instance.BlankColor, 0.1f);
                return;
            }
            // A step-number cell whose pair exists and is not a blank line gets no diff marking.
            // If the pair is null or blank, the cell falls through to the switch.
            if (ClassType.StepNo == element.PartName && element.Pair != null && element.Pair.BlankLineCell == false)
            {
                return;
            }

            // UnMatch marks both sides with *CHG. DestinationOnly and SourceOnly mark only the
            // element on the matching side. For example, a DestinationOnly element on the Source
            // side keeps text null and is not highlighted.
            switch (element.DiffType)
            {
                case DiffTypeKind.UnMatch:
                    recColor = IniFileEntity.Instance.DiffColor;
                    text = DiffSymbolChange;
                    break;
                case DiffTypeKind.DestinationOnly:
                    if (element.CompSide == CompSideKind.Destination)
                    {
                        recColor = IniFileEntity.Instance.AddColor;
                        text = DiffSymbolAdd;
                    }
                    break;
                case DiffTypeKind.SourceOnly:
                    if (element.CompSide == CompSideKind.Source)
                    {
                        recColor = IniFileEntity.Instance.DelColor;
                        text = DiffSymbolDelete;
                    }
                    break;
            }

            if (!string.IsNullOrEmpty(text))
            {
                manager.DrawRect(graphics, element.Position, Color.Empty, recColor, 0.1f);
                // The symbol goes at the cell's bottom-right, on top of the rectangle just
                // painted.
                if (this.IsDrawDiffSymbol)
                {
                    manager.DrawText(graphics, text, element.Position, VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Right, Color.Black, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 描画パーツを線描画で指定して、描画する。
        /// </summary>
        protected virtual void SuffixDraw(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            // If Line matches no branch below, the list stays empty and PartsDraw draws nothing.
            var partsInfo = new List<ImageParts>();

            // For McName parts the connector is split. UpDown draws y 0–32 and y 46–67, leaving
            // 32–46 empty. Up and Down each draw one of those two pieces.
            if (ClassType.McName == element.PartName)
            {
                if (element.Line == ClassType.UpDown)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 0, 0, 32, ""));
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 46, 0, 67, ""));
                }
                else if (element.Line == ClassType.Up)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 0, 0, 32, ""));
                }
                else if (element.Line == ClassType.Down)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 46, 0, 67, ""));
                }
            }
            else
            {
                // Here the connector meets the horizontal line that the Ld-style cells draw at
                // y=39. Up runs 0–39, Down runs 39–67, UpDown covers the full height, and McrRow
                // draws the same upper half as Up.
                if (element.Line == ClassType.UpDown)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 0, 0, 67, ""));
                }
                else if (element.Line == ClassType.Up)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 0, 0, 39, ""));
                }
                else if (element.Line == ClassType.Down)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 39, 0, 67, ""));
                }
                else if (element.Line == ClassType.McrRow)
                {
                    partsInfo.Add(new ImageParts(PartsKind.Line, 0, 0, 0, 39, ""));
                }
            }

            this.PartsDraw(manager, graphics, element, partsInfo);
        }

        /// <summary>
        /// 多重配列にて渡された描画パーツを使用して描画する。
        /// </summary>
        protected virtual void PartsDraw(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element, List<ImageParts> drawInfo)
        {
            // Items are drawn in list order, so later parts paint over earlier ones. A Pattern
            // outside the enum, such as the 0 of a default ImageParts, matches no case and is
            // skipped.
            foreach (var item in drawInfo)
            {
                switch (item.Pattern)
                {
                    case PartsKind.Line:
                        this.DrawLine(manager, graphics, element, item);
                        break;

                    case PartsKind.Rect:
                        DrawRect(manager, graphics, element, item);
                        break;

                    case PartsKind.Ellipse:
                        DrawEllipse(manager, graphics, element, item);
                        break;

                    case PartsKind.Text:
                        this.DrawText(manager, graphics, element, item);
                        break;
                }
            }
        }

        private void DrawLine(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element, ImageParts item)
        {
            // Example at Scale 1.5: StartY 67 becomes 100.5. If the cell is 100 high, the clamp
            // below pulls it back to 100, so the line stays inside the cell. Only Y is clamped.
            float StartX = item.StartX * manager.Scale;
            float StartY = item.StartY * manager.Scale;
            if (0f < StartY - element.Position.Height)
            {
                StartY = element.Position.Height;
            }
            var Start = new PointF(element.Position.X + StartX, element.Position.Y + StartY);

            float EndX = item.EndX * manager.Scale;
            float EndY = item.EndY * manager.Scale;
            if (0f < EndY - element.Position.Height)
            {
                EndY = element.Position.Height;
            }
            var End = new PointF(element.Position.X + EndX, element.Position.Y + EndY);

            // Clamping can shrink a vertical line that lies below the cell's bottom to a single
            // point. Such zero-length lines are skipped.
            if (Start.X != End.X || Start.Y != End.Y)
            {
                manager.DrawLine(graphics, Start, End, System.Drawing.Color.Black, 0.2f);
            }
        }

        private void DrawRect(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element, ImageParts item)
        {
            // Start is the top-left corner. EndX−StartX gives the width and EndY−StartY the
            // height, passed in that order to RectangleF. Example: Rect 0,14,69,52 at Scale 1
            // gives a 69×38 box whose top is 14 pixels below the cell top.
            float X = element.Position.X + item.StartX * manager.Scale;
            float Y = element.Position.Y + item.StartY * manager.Scale;
            float Height = (item.EndX - item.StartX) * manager.Scale;
            float Width = (item.EndY - item.StartY) * manager.Scale;
            manager.DrawRect(graphics, new RectangleF(X, Y, Height, Width), Color.Transparent, Color.LightGray, 0.1f);
        }

        private void DrawEllipse(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element, ImageParts item)
        {
            // Uses the same corner and size rule as DrawRect. Ellipse 27,32,41,46 gives a 14×14
            // box, which is a circle centred at (34,39) in grid units.
            float X = element.Position.X + item.StartX * manager.Scale;
            float Y = element.Position.Y + item.StartY * manager.Scale;
            float Height = (item.EndX - item.StartX) * manager.Scale;
            float Width = (item.EndY - item.StartY) * manager.Scale;
            manager.DrawEllipse(graphics, new RectangleF(X, Y, Height, Width), Color.Black);
        }

        private void DrawText(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element, ImageParts item)
        {
            float StartX = item.StartX * manager.Scale;
            float StartY = item.StartY * manager.Scale;
            var Start = new PointF(element.Position.X + StartX, element.Position.Y + StartY);

            // The part's text is HTML-decoded before drawing, so entities stored in it show as
            // characters.
            manager.DrawText(graphics, HttpUtility.HtmlDecode(item.Text), Start, true, Color.Black, FontStyle.Regular);
        }

        /// <summary>
        /// 各パーツの描画開始座標を格納する構造体
        /// </summary>
        protected struct ImageParts
        {
            public PartsKind Pattern;
            public int StartX;
            public int StartY;
            public int EndX;
            public int EndY;
            public string Text;

            /// <summary>
            /// Arguments map in order to Pattern, StartX, StartY, EndX, EndY and Text, in unscaled
            /// grid units. For Line they are the two end points; for Rect and Ellipse they are
            /// opposite corners of the box.
            /// </summary>
            public ImageParts(PartsKind Arg1, int Arg2, int Arg3, int Arg4, int Arg5, string Arg6)
            {
                Pattern = Arg1;
                StartX = Arg2;
                StartY = Arg3;
                EndX = Arg4;
                EndY = Arg5;
                Text = Arg6;
            }
        }

        // パーツの描画パターンの Enum リスト
        protected enum PartsKind
        {
            Line = 1,
            Rect,
            Ellipse,
            Text
        }
    }
}
