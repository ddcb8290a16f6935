/*
 * Draws a function block cell in layers: the diff result, a light grey header band, the outline
 * box, the title label and type text, and then the argument and public-variable labels. Draw's
 * order matters because each step paints over the one before. Argument drawing pulls four lists
 * from FbFunArguments. Paired inputs and outputs are placed on the left and right of their
 * positions. Public inputs and outputs are capped at PublicVariableDrawMax rows, with an ellipsis
 * on the last row. DrawFunctionCell and DrawIstCell override Draw to use a subset of these steps.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Drawing;
using System.Net;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawFunctionblockCell : DrawBaseCell
    {
        /// <summary>
        /// Row cap for each public list: rows 1 to 3 show their labels, the fourth row shows
        /// OvertypeSymbol, and drawing then stops, even when the list has exactly four entries.
        /// </summary>
        protected const int PublicVariableDrawMax = 4;
        /// <summary>
        /// Ellipsis written in place of a label once a public list or the IST source passes its
        /// limit.
        /// </summary>
        protected const string OvertypeSymbol = "…";

        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawTitleHeader(manager, graphics, element);
            DrawRoundRectangle(manager, graphics, element);
            DrawFbTitleLabel(manager, graphics, element);
            DrawFbTitleType(manager, graphics, element);
            DrawFbFunArgument(manager, graphics, element);
        }

        /// <summary>
        /// Width is reduced by 1 and height by 2 so that the right and bottom edges of the box fall
        /// inside element.Position.
        /// </summary>
        protected void DrawRoundRectangle(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            var posRect = new RectangleF(element.Position.X, element.Position.Y, element.Position.Width - 1f, element.Position.Height - 2f);
            manager.DrawRect(graphics, posRect, Color.Black, Color.Transparent, 0.1f);
        }

        /// <summary>
        /// Inset by one unit on the left, top and right. The band's height follows manager.Scale:
        /// 40 × 1 − 3 = 37 at Scale 1, and 57 at Scale 1.5.
        /// </summary>
        protected void DrawTitleHeader(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            var posRect = new RectangleF(element.Position.X + 1f, element.Position.Y + 1f, element.Position.Width - 2f, 40f * manager.Scale - 3f);
            manager.DrawRect(graphics, posRect, Color.Transparent, Color.LightGray, 0.1f);
        }

        /// <summary>
        /// The title label is centred at the top of the whole cell, in a box one font height tall.
        /// </summary>
        protected virtual void DrawFbTitleLabel(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.FbTitleLabel))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height);
                manager.DrawText(graphics, element.FbTitleLabel, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }

        /// <summary>
        /// The target rectangle covers only the header height (40 × Scale − 1), so bottom alignment
        /// places the type at the foot of the grey band, below the title label.
        /// </summary>
        protected virtual void DrawFbTitleType(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.FbTitleType))
            {
                var posRect = new RectangleF(element.Position.X, element.Position.Y, element.Position.Width, 40f * manager.Scale - 1f);
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height);
                manager.DrawText(graphics, element.FbTitleType, posRect, VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }

        /// <summary>
        /// Does nothing when FbFunArguments is null; the helpers below check each list it holds for
        /// null separately.
        /// </summary>
        protected virtual void DrawFbFunArgument(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            var argVale = element.FbFunArguments;
            if (argVale != null)
            {
                DrawInputArgument(manager, graphics, argVale);
                DrawOutputArgument(manager, graphics, argVale);
                DrawPublicVariable(manager, graphics, argVale);
                DrawPublicValue(manager, graphics, argVale);
            }
        }

        /// <summary>
        /// Uses Item1 of each pair. A null entry or null label skips that row, which lets the input
        /// and output columns have different lengths. Text is left aligned in a box two font
        /// heights tall.
        /// </summary>
        protected virtual void DrawInputArgument(LadderVerifyImageManager manager, Graphics graphics, FbFunArgumentsIF element)
        {
            var list = element.GetInputOutput();
            if (list != null)
            {
                foreach (var pair in list)
                {
                    var In = pair.Item1;
                    if (In != null && In.Label != null)
                    {
                        var height = manager.GetFontHeight(graphics);
                        var size = new SizeF(In.Position.Width, height * 2);
                        manager.DrawText(graphics, In.Label, In.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as DrawInputArgument over a fresh GetInputOutput call, but it takes Item2 and
        /// right aligns it, so outputs sit against the right edge of their position.
        /// </summary>
        protected virtual void DrawOutputArgument(LadderVerifyImageManager manager, Graphics graphics, FbFunArgumentsIF element)
        {
            var list = element.GetInputOutput();
            if (list != null)
            {
                foreach (var pair in list)
                {
                    var Out = pair.Item2;
                    if (Out != null && Out.Label != null)
                    {
                        var height = manager.GetFontHeight(graphics);
                        var size = new SizeF(Out.Position.Width, height * 2);
                        manager.DrawText(graphics, Out.Label, Out.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Right, size, Color.Black);
                    }
                }
            }
        }

        /// <summary>
        /// drawCount counts every item, including items whose label is empty and so draw nothing.
        /// With labels A, empty, B, C, D the rows show A, B and then … in place of C.
        /// </summary>
        protected virtual void DrawPublicVariable(LadderVerifyImageManager manager, Graphics graphics, FbFunArgumentsIF element)
        {
            var list = element.GetPublicInputs();
            if (list != null)
            {
                int drawCount = 0;
                foreach(var item in list)
                {
                    drawCount++;
                    var text = item.Label;
                    if (PublicVariableDrawMax <= drawCount)
                    {
                        text = OvertypeSymbol;
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        var height = manager.GetFontHeight(graphics);
                        var size = new SizeF(item.Position.Width, height);
                        manager.DrawText(graphics, text, item.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
                        if (PublicVariableDrawMax <= drawCount)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Labels are HTML-decoded before drawing. Each row is shifted right by its own width, so a
        /// value appears just right of the item's position. The row cap and ellipsis work as in
        /// DrawPublicVariable.
        /// </summary>
        protected virtual void DrawPublicValue(LadderVerifyImageManager manager, Graphics graphics, FbFunArgumentsIF element)
        {
            var list = element.GetPublicOutputs();
            if (list != null)
            {
                int drawCount = 0;
                foreach (var item in list)
                {
                    drawCount++;
                    var text = item.Label;
                    text = WebUtility.HtmlDecode(text);
                    if (PublicVariableDrawMax <= drawCount)
                    {
                        text = OvertypeSymbol;
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        var height = manager.GetFontHeight(graphics);
                        var size = new SizeF(item.Position.Width, height);
                        var posR = new RectangleF(item.Position.X + item.Position.Width, item.Position.Y, item.Position.Width, item.Position.Height);
                        manager.DrawText(graphics, text, posR, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
                        if (PublicVariableDrawMax <= drawCount)
                        {
                            break;
                        }
                    }
                }
            }
        }
    }
}
