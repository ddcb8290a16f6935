/*
 * Draws SFC networks into the verification image by extending the PCS XML part drawer. Draw lets
 * the base class draw first, then runs a fixed sequence of passes: steps, action blocks,
 * transitions, then the two selection and two simultaneous branch/merge kinds. Each pass walks its
 * own collection on the network, draws the part's shape and texts from its Position, Width, Height
 * and the manager's Scale/BaseScale, and hands its incoming connection points to
 * DrawConnectionPointIn. DrawDiffInfo is overridden so a network is first marked as a whole by its
 * diff kind; when its DiffType is 1, each part is also framed in a colour picked by the part's own
 * diff kind. Colours come from IniFileEntity.Instance. IsDrawExecutionOrder adds red order/id
 * labels beside the parts.
 */
using System.Drawing;

using Mileria.Taldero.VerifyData.PcsXml.IF;

using DiffTypeKind = Mileria.Taldero.VerifyData.PcsXml.DiffTypeKind;

namespace Mileria.Taldero.VerifyData.SfcDraw
{
    /// <summary>
    /// SFC部品図形描画
    /// </summary>
    /// <remarks>SFC部品図形の描画を行います。</remarks>
    internal class DrawSfcParts : PcsXmlDraw.DrawPcsXmlParts
    {
        /// <summary>
        /// SFC部品図形描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>SFC部品図形の描画を行います。</remarks>
        public override void Draw(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Base drawing runs before the SFC passes, so anything drawn below lands on top of
            // what the base drew wherever they overlap.
            base.Draw(manager, graphics, network);
            // Pass order matters for overlap: later passes paint over earlier ones, so branch bars
            // drawn last cover any step, block or transition graphics sharing their area.
            this.DrawSteps(manager, graphics, network);
            this.DrawActionBlocks(manager, graphics, network);
            this.DrawTransitions(manager, graphics, network);
            this.DrawSelectionDivergences(manager, graphics, network);
            this.DrawSelectionConvergences(manager, graphics, network);
            this.DrawSimultaneousDivergences(manager, graphics, network);
            this.DrawSimultaneousConvergences(manager, graphics, network);
        }

        /// <summary>
        /// 差分情報描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>差分情報の描画を行います。</remarks>
        /// <seealso cref="Mileria.Taldero.VerifyData.PcsXmlDraw.DrawPcsXmlParts.DrawDiffInfo"/>
        protected override void DrawDiffInfo(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Color.Empty and string.Empty act as "nothing to mark" values; they survive only when
            // no case in the switch below assigns a colour or symbol, and the two checks after the
            // switch test for them.
            Color diffColor = Color.Empty;
            string diffSymbol = string.Empty;

            // Covers the whole network; the variable is reused later as the frame for each part.
            RectangleF rect = new RectangleF(network.X, network.Y, network.Width, network.Height);
            // The network's integer DiffType is cast to DiffTypeKind; Match, UnMatch and any
            // unlisted value fall to default, so such networks get no network-level frame or
            // symbol.
            switch ((DiffTypeKind)network.DiffType)
            {
                case DiffTypeKind.DestinationOnly:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.AddColor;
                    diffSymbol = DiffSymbolAdd;
                    break;
                case DiffTypeKind.SourceOnly:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.DelColor;
                    diffSymbol = DiffSymbolDelete;
                    break;
                // Blank uses its own colour but shares the delete symbol with SourceOnly.
                case DiffTypeKind.Blank:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.BlankColor;
                    diffSymbol = DiffSymbolDelete;
                    break;
                default:
                    break;
            }

            if (Color.Empty != diffColor)
            {
                // Marks the full network bounds with the chosen diff colour, using a 0.1 line
                // width.
                manager.DrawRect(graphics, rect, Color.Transparent, diffColor, (float)0.1);
            }

            // The symbol is optional and is placed top-left inside the network bounds, in black.
            if (this.IsDrawDiffSymbol)
            {
                if (string.Empty != diffSymbol)
                {
                    manager.DrawText(graphics, diffSymbol, new RectangleF(network.X, network.Y, network.Width, network.Height), VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Left, Color.Black, FontStyle.Regular);
                }
            }

            //展開図の場合は差分のみ矩形カコミする
            if (1 != network.DiffType)
            {
                // Only a network whose DiffType is exactly 1 goes on to per-part framing; for any
                // other value the network-level marking above is all that is drawn.
                return;
            }

            // Each part gets a frame grown by one Scale unit on every side. Example with Scale 2,
            // a part at (10,20) sized 30x8: the frame is at (8,18) and sized 34x12.
            foreach (var wParts in network.Parts)
            {
                switch (wParts.DiffType)
                {
                    // Matching parts get no frame.
                    case (int)DiffTypeKind.Match:
                        break;
                    // UnMatch uses DiffColor, a colour the network-level switch never uses.
                    case (int)DiffTypeKind.UnMatch:
                        rect = new RectangleF((wParts.Position.X - 1 * manager.Scale), (wParts.Position.Y - 1 * manager.Scale), (wParts.Width + 2 * manager.Scale), (wParts.Height + 2 * manager.Scale));
                        manager.DrawRect(graphics, rect, Color.Transparent, Mileria.Taldero.Entity.IniFileEntity.Instance.DiffColor, (float)0.1);
                        break;
                    case (int)DiffTypeKind.DestinationOnly:
                        rect = new RectangleF((wParts.Position.X - 1 * manager.Scale), (wParts.Position.Y - 1 * manager.Scale), (wParts.Width + 2 * manager.Scale), (wParts.Height + 2 * manager.Scale));
                        manager.DrawRect(graphics, rect, Color.Transparent, Mileria.Taldero.Entity.IniFileEntity.Instance.AddColor, (float)0.1);
                        break;
                    case (int)DiffTypeKind.SourceOnly:
                        rect = new RectangleF((wParts.Position.X - 1 * manager.Scale), (wParts.Position.Y - 1 * manager.Scale), (wParts.Width + 2 * manager.Scale), (wParts.Height + 2 * manager.Scale));
                        manager.DrawRect(graphics, rect, Color.Transparent, Mileria.Taldero.Entity.IniFileEntity.Instance.DelColor, (float)0.1);
                        break;
                    // Blank parts are framed in BlankColor; unlisted kinds in default draw
                    // nothing.
                    case (int)DiffTypeKind.Blank:
                        rect = new RectangleF((wParts.Position.X - 1 * manager.Scale), (wParts.Position.Y - 1 * manager.Scale), (wParts.Width + 2 * manager.Scale), (wParts.Height + 2 * manager.Scale));
                        manager.DrawRect(graphics, rect, Color.Transparent, Mileria.Taldero.Entity.IniFileEntity.Instance.BlankColor, (float)0.1);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ステップ部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>ステップ部品の描画を行います。</remarks>
        private void DrawSteps(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Every step gets the box and its connection points; the inner decorations and texts
            // are drawn only when the AddData → Data → StepInformation chain is non-null.
            foreach (StepIF wSfcStep in network.Steps)
            {
                if (this.IsDrawExecutionOrder)
                {
                    // The label's bracketed number is the step's position within network.Parts,
                    // found by IndexOf.
                    int index = network.Parts.IndexOf(wSfcStep);
                    // Label text is ExecutionOrderId:LocalId:[index], e.g. "3:12:[5]". It is
                    // placed 1.2 part widths right of X and 0.2 heights above the top.
                    manager.DrawText(graphics, wSfcStep.ExecutionOrderId.ToString() + ":" + wSfcStep.LocalId.ToString() + ":[" + index.ToString() + "]", new PointF((wSfcStep.Position.X + wSfcStep.Width * 1.2f), (wSfcStep.Position.Y - wSfcStep.Height * 0.2f)), false, Color.Red, FontStyle.Regular);
                }
                // Outer step box with a line width of 2.
                manager.DrawRect(graphics, new RectangleF(wSfcStep.Position.X, wSfcStep.Position.Y, wSfcStep.Width, wSfcStep.Height), this.LineColor, Color.White, (float)2);
                if (wSfcStep.AddData != null && wSfcStep.AddData.Data != null && wSfcStep.AddData.Data.StepInformation != null)
                {
                    // Inner area inset by 0.5 on each side. Example: a step at (10,20) sized 40x10
                    // gives (10.5,20.5) sized 39x9. The initial-step frame, the end-step bars and
                    // every text use this area.
                    RectangleF namePosition = new RectangleF(wSfcStep.Position.X + 0.5f, wSfcStep.Position.Y + 0.5f, wSfcStep.Width - 1, wSfcStep.Height - 1);
                    // Only the exact strings "true" and "TRUE" count. A second rectangle on the
                    // inset area gives an initial step its double border.
                    if ("true" == wSfcStep.InitialStep || "TRUE" == wSfcStep.InitialStep)
                    {
                        manager.DrawRect(graphics, namePosition, this.LineColor, Color.White, (float)0.1);
                    }

                    // End steps get thick (width 4) lines along the top and bottom edges of the
                    // inset area, using the same "true"/"TRUE" test.
                    if ("true" == wSfcStep.AddData.Data.StepInformation.EndStep || "TRUE" == wSfcStep.AddData.Data.StepInformation.EndStep)
                    {
                        PointF point1 = new PointF(namePosition.X, namePosition.Y);
                        PointF point2 = new PointF(namePosition.X + namePosition.Width, namePosition.Y);
                        manager.DrawLine(graphics, point1, point2, this.LineColor, (float)4);
                        // PointF is a struct, so changing Y on the local copies reuses the same X
                        // span for the bottom line.
                        point1.Y = namePosition.Y + namePosition.Height;
                        point2.Y = namePosition.Y + namePosition.Height;
                        manager.DrawLine(graphics, point1, point2, this.LineColor, (float)4);
                    }

                    // Narrows the text area by a further 0.25 on each side: in the example, X
                    // becomes 10.75 and the width becomes 38.5.
                    namePosition.X = namePosition.X + 0.25f;
                    namePosition.Width = namePosition.Width - 0.5f;

                    // デバイス名
                    bool isPropAndDevExist = true;
                    // The flag is cleared only when both StepProperty and StepPropertyTarget equal
                    // string.Empty. It decides whether a bottom row of property texts exists, and
                    // so whether the name and device sit at the top or are vertically centred.
                    if (wSfcStep.AddData.Data.StepInformation.StepProperty == string.Empty
                    && wSfcStep.AddData.Data.StepInformation.StepPropertyTarget == string.Empty)
                    {
                        isPropAndDevExist = false;
                    }

                    // Measured device text width, divided by BaseScale as are all measured sizes
                    // here, so it can be subtracted from the name's width limit.
                    float useStepDeviceWidth
                                     = manager.GetSize(
                                                graphics,
                                                wSfcStep.AddData.Data.StepInformation.StepDevice).Width
                                                / manager.BaseScale;

                    // Half of the step name's measured height, divided by BaseScale, is used as a
                    // horizontal gap between texts, not as a text width.
                    float stepName2Width = manager.GetSize(graphics, wSfcStep.Name).Height / manager.BaseScale / 2;
                    //// ステップ名
                    manager.DrawText(
                        graphics,
                        wSfcStep.Name,
                        namePosition,
                        (VerifyImageManager.DirectionVertical)(isPropAndDevExist ? (int)VerifyImageManager.DirectionVertical.Top : (int)VerifyImageManager.DirectionVertical.Middle),
                        (wSfcStep.AddData.Data.StepInformation.StepDevice.Length > 0) ? VerifyImageManager.DirectionHorizontal.Left : VerifyImageManager.DirectionHorizontal.Middle,
                        new SizeF(namePosition.Width - useStepDeviceWidth - stepName2Width, namePosition.Height),
                        Color.Black,
                        FontStyle.Regular);

                    // Device text is right-aligned across the full inset width, with the same
                    // vertical alignment as the name. The name's width limit is what keeps it from
                    // running into this text. Example: inset width 38.5, device width 10 and gap 2
                    // limit the name to 26.5.
                    manager.DrawText(
                        graphics,
                        wSfcStep.AddData.Data.StepInformation.StepDevice,
                        namePosition,
                       (VerifyImageManager.DirectionVertical)(isPropAndDevExist ? (int)VerifyImageManager.DirectionVertical.Top : (int)VerifyImageManager.DirectionVertical.Middle),
                       VerifyImageManager.DirectionHorizontal.Right,
                       new SizeF(namePosition.Width, namePosition.Height),
                       Color.Black,
                       FontStyle.Regular);

                    // プロパティ
                    if (isPropAndDevExist)
                    {
                        // Width of the property text, used to place the target text after it.
                        float width = manager.GetSize(graphics, wSfcStep.AddData.Data.StepInformation.StepProperty).Width / manager.BaseScale;

                        // Target area starts after the property text plus the gap and spans the
                        // rest of the row. Example: property width 8 and gap 2 in a 38.5-wide area
                        // at X 10.75 give X 20.75 and width 28.5.
                        RectangleF dataPropertyPosition2 = new RectangleF(namePosition.X + width + stepName2Width, namePosition.Y, namePosition.Width - width - stepName2Width, namePosition.Height);
                        // The property is bottom-left across the whole inset area, and the target
                        // is right-aligned within the area that follows it.
                        manager.DrawText(graphics, wSfcStep.AddData.Data.StepInformation.StepProperty, namePosition, VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Left, namePosition.Size, Color.Black, FontStyle.Regular);
                        manager.DrawText(graphics, wSfcStep.AddData.Data.StepInformation.StepPropertyTarget, dataPropertyPosition2, VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Right, dataPropertyPosition2.Size, Color.Black, FontStyle.Regular);
                    }
                }

                // Connection points are drawn for every step, even those without step information.
                DrawConnectionPointIn(manager, graphics, wSfcStep.ConnectionPointIn);
            }
        }

        /// <summary>
        /// アクションブロック部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>アクションブロック部品の描画を行います。</remarks>
        private void DrawActionBlocks(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Each block is drawn as a rounded box split into a fixed "N" cell on the left and the
            // referenced action's name on the right.
            foreach (SfcActionBlockIF wSfcActionBlock in network.ActionBlocks)
            {
                //実行順序付きで描画
                if (this.IsDrawExecutionOrder)
                {
                    int index = network.Parts.IndexOf(wSfcActionBlock);
                    // Same ExecutionOrderId:LocalId:[index] label format and placement as for
                    // steps.
                    manager.DrawText(graphics, wSfcActionBlock.ExecutionOrderId.ToString() + ":" + wSfcActionBlock.LocalId.ToString() + ":[" + index.ToString() + "]", new PointF((wSfcActionBlock.Position.X + wSfcActionBlock.Width * 1.2f), (wSfcActionBlock.Position.Y - wSfcActionBlock.Height * 0.2f)), false, Color.Red, FontStyle.Regular);
                }

                // Drawn before the block's box, so the box paints over any part of the connection
                // lines inside its bounds.
                DrawConnectionPointIn(manager, graphics, wSfcActionBlock.ConnectionPointIn);

                // Left cell width is 0.75 of the block height. Example: a height of 8 gives a cell
                // 6 wide, and the divider line sits at X + 6.
                float widthButton = wSfcActionBlock.Height / 2.0f * 1.5f;
                // Rounded box filled light yellow, with 0.5 as the last argument.
                manager.DrawRoundedRect(graphics, new RectangleF(wSfcActionBlock.Position.X, wSfcActionBlock.Position.Y, wSfcActionBlock.Width, wSfcActionBlock.Height), this.LineColor, Color.LightYellow, (float)0.5);
                // Vertical divider separating the "N" cell from the name cell.
                manager.DrawLine(graphics, new PointF(wSfcActionBlock.Position.X + widthButton, wSfcActionBlock.Position.Y), new PointF(wSfcActionBlock.Position.X + widthButton, wSfcActionBlock.Position.Y + wSfcActionBlock.Height), this.LineColor, (float)0.2);

                //参照しているアクションが存在する場合
                if (wSfcActionBlock.Action is SfcActionIF && ((SfcActionIF)wSfcActionBlock.Action).Reference != null)
                {
                    // Shows the action's name centred in the right cell only when Action is an
                    // SfcActionIF with a non-null Reference; otherwise the right cell stays empty.
                    manager.DrawText(graphics, ((SfcActionIF)wSfcActionBlock.Action).Reference.Name, new RectangleF(wSfcActionBlock.Position.X + widthButton, wSfcActionBlock.Position.Y, wSfcActionBlock.Width - widthButton, wSfcActionBlock.Height), VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle, new SizeF(wSfcActionBlock.Width - widthButton, wSfcActionBlock.Height), Color.Black, FontStyle.Regular);
                }

                // "N" is drawn for every block, whatever its action.
                manager.DrawText(graphics, "N", new RectangleF(wSfcActionBlock.Position.X, wSfcActionBlock.Position.Y, widthButton, wSfcActionBlock.Height), VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle, Color.Black, FontStyle.Regular);
            }
        }

        /// <summary>
        /// トランジション部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>トランジション部品の描画を行います。</remarks>
        private void DrawTransitions(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Symbol size comes from a fixed 6x6 base times Scale, not from the part's Width.
            // Example: Scale 2 gives a 12x12 symbol area.
            const float WIDTH  = (float)6.0;
            const float HEIGHT = (float)6.0;
            float widthTransition  = manager.Scale * WIDTH;
            float heightTransition = manager.Scale * HEIGHT;

            foreach (TransitionIF wTransition in network.Transitions)
            {
                //実行順序付きで描画
                if (this.IsDrawExecutionOrder)
                {
                    int index = network.Parts.IndexOf(wTransition);
                    // Label placement uses the scaled symbol size instead of the part's Width and
                    // Height.
                    manager.DrawText(graphics, wTransition.ExecutionOrderId.ToString() + ":" + wTransition.LocalId.ToString() + ":[" + index.ToString() + "]", new PointF((wTransition.Position.X + widthTransition * 1.2f), (wTransition.Position.Y - heightTransition * 0.2f)), false, Color.Red, FontStyle.Regular);
                }

                // Vertical line through the horizontal centre of the symbol width, spanning the
                // part's full Height.
                PointF point1 = new PointF(wTransition.Position.X + widthTransition / 2, wTransition.Position.Y);
                PointF point2 = new PointF(wTransition.Position.X + widthTransition / 2, wTransition.Position.Y + wTransition.Height);
                manager.DrawLine(graphics, point1, point2, this.LineColor, (float)0.2);

                // Crossbar one sixteenth of the symbol height tall, with its top at 7.5/16, so it
                // is centred on half the height. Example: height 12 gives a bar from 5.625 to
                // 6.375. It is drawn after the vertical line, so it covers that line.
                manager.DrawRect(graphics, new RectangleF(wTransition.Position.X, wTransition.Position.Y + heightTransition / 16.0f * 7.5f, widthTransition, heightTransition / 16.0f), this.LineColor, this.LineColor, (float)0.1);
                // Both the transition's own input and its condition's input are drawn, which
                // requires Condition to be set.
                DrawConnectionPointIn(manager, graphics, wTransition.ConnectionPointIn);
                DrawConnectionPointIn(manager, graphics, wTransition.Condition.ConnectionPointIn);
                
                // 遷移条件
                if (wTransition.Condition.Reference != null && wTransition.Condition.Reference.Name != null)
                {
                    // Condition name area starts at the centre line, h/8 below the top, and is 7/8
                    // of the symbol height tall. Example: height 12 gives an area 1.5 below the
                    // top and 10.5 tall.
                    RectangleF transitionInformationPosition = new RectangleF(wTransition.Position.X + widthTransition / 2, wTransition.Position.Y + heightTransition / 8.0f, wTransition.Width - widthTransition / 2, heightTransition - heightTransition / 8.0f);
                    manager.DrawText(graphics, wTransition.Condition.Reference.Name, transitionInformationPosition, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Left, transitionInformationPosition.Size, Color.Black, FontStyle.Regular);
                }

                // Device text is drawn only when the whole AddData chain and TransitionDevice are
                // non-null.
                if (wTransition.AddData != null && wTransition.AddData.Data != null && wTransition.AddData.Data.TransitionInformation != null && wTransition.AddData.Data.TransitionInformation.TransitionDevice != null)
                {
                    // Device area is shifted a further h/8 right and starts 0.625h below the top,
                    // below the condition name. Example: height 12 gives a start 1.5 right of the
                    // centre line and 7.5 below the top.
                    RectangleF transitionDevicePosition = new RectangleF(wTransition.Position.X + widthTransition / 2 + heightTransition / 8.0f, wTransition.Position.Y + heightTransition / 4.0f * 2.5f, wTransition.Width - widthTransition / 2, heightTransition - heightTransition / 8.0f);
                    manager.DrawText(graphics, wTransition.AddData.Data.TransitionInformation.TransitionDevice, transitionDevicePosition, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Left, transitionDevicePosition.Size, Color.Black, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 選択分岐部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>選択分岐部品の描画を行います。</remarks>
        private void DrawSelectionDivergences(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // A selection divergence is drawn as a stem down to half height over a filled band
            // covering the lower half.
            foreach (SelectionDivergenceIF wSfcSelectionDivergence in network.SelectionDivergences)
            {
                //実行順序付きで描画
                if (this.IsDrawExecutionOrder)
                {
                    int index = network.Parts.IndexOf(wSfcSelectionDivergence);
                    // Unlike steps, this label omits ExecutionOrderId and brackets:
                    // ":LocalId:index", e.g. ":12:5".
                    manager.DrawText(graphics, ":" + wSfcSelectionDivergence.LocalId.ToString() + ":" + index.ToString(), new PointF((wSfcSelectionDivergence.Position.X + wSfcSelectionDivergence.Width * 1.2f), (wSfcSelectionDivergence.Position.Y - wSfcSelectionDivergence.Height * 0.2f)), false, Color.Red, FontStyle.Regular);
                }

                // Left-edge stem from the top to half the height.
                manager.DrawLine(graphics, new PointF(wSfcSelectionDivergence.Position.X, wSfcSelectionDivergence.Position.Y), new PointF(wSfcSelectionDivergence.Position.X, wSfcSelectionDivergence.Position.Y + (wSfcSelectionDivergence.Height / 4.0f) * 2.0f), this.LineColor, (float)0.2);
                // Two quarter-height filled bars at 2/4 and 3/4 of the height, so together they
                // fill the lower half. Example: height 8 gives bars from 4 to 6 and from 6 to 8.
                manager.DrawRect(graphics, new RectangleF(wSfcSelectionDivergence.Position.X, wSfcSelectionDivergence.Position.Y + (wSfcSelectionDivergence.Height / 4.0f) * 2.0f, wSfcSelectionDivergence.Width, (wSfcSelectionDivergence.Height / 4.0f) * 1.0f), this.LineColor, this.LineColor, (float)0.1);
                manager.DrawRect(graphics, new RectangleF(wSfcSelectionDivergence.Position.X, wSfcSelectionDivergence.Position.Y + (wSfcSelectionDivergence.Height / 4.0f) * 3.0f, wSfcSelectionDivergence.Width, (wSfcSelectionDivergence.Height / 4.0f) * 1.0f), this.LineColor, this.LineColor, (float)0.1);
                // Line across the full width at the boundary between the two bars.
                manager.DrawLine(graphics, new PointF(wSfcSelectionDivergence.Position.X, wSfcSelectionDivergence.Position.Y + (wSfcSelectionDivergence.Height / 4.0f) * 3.0f), new PointF(wSfcSelectionDivergence.Position.X + wSfcSelectionDivergence.Width, wSfcSelectionDivergence.Position.Y + (wSfcSelectionDivergence.Height / 4.0f) * 3.0f), this.LineColor, (float)0.1);
                // A divergence has a single input connection point.
                DrawConnectionPointIn(manager, graphics, wSfcSelectionDivergence.ConnectionPointIn);
            }
        }

        /// <summary>
        /// 選択収束部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>選択収束部品の描画を行います。</remarks>
        private void DrawSelectionConvergences(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // The mirror of the divergence: a filled band over the upper half, with a stem from
            // half height down to the bottom.
            foreach (SelectionConvergenceIF wSfcSelectionConvergence in network.SelectionConvergences)
            {
                //実行順序付きで描画
                if (this.IsDrawExecutionOrder)
                {
                    int index = network.Parts.IndexOf(wSfcSelectionConvergence);
                    // Label format ":LocalId:[index]", without an execution order.
                    manager.DrawText(graphics, ":" + wSfcSelectionConvergence.LocalId.ToString() + ":[" + index.ToString() + "]", new PointF((wSfcSelectionConvergence.Position.X + wSfcSelectionConvergence.Width * 1.2f), (wSfcSelectionConvergence.Position.Y - wSfcSelectionConvergence.Height * 0.2f)), false, Color.Red, FontStyle.Regular);
                }

                // Two quarter-height bars at 0 and 1/4 of the height. Example: height 8 gives bars
                // from 0 to 2 and from 2 to 4.
                manager.DrawRect(graphics, new RectangleF(wSfcSelectionConvergence.Position.X, wSfcSelectionConvergence.Position.Y, wSfcSelectionConvergence.Width, (wSfcSelectionConvergence.Height / 4.0f) * 1.0f), this.LineColor, this.LineColor, (float)0.1);
                manager.DrawRect(graphics, new RectangleF(wSfcSelectionConvergence.Position.X, wSfcSelectionConvergence.Position.Y + (wSfcSelectionConvergence.Height / 4.0f) * 1.0f, wSfcSelectionConvergence.Width, (wSfcSelectionConvergence.Height / 4.0f) * 1.0f), this.LineColor, this.LineColor, (float)0.1);
                // Line across the full width at the boundary between the bars, at a quarter of the
                // height.
                manager.DrawLine(graphics, new PointF(wSfcSelectionConvergence.Position.X, wSfcSelectionConvergence.Position.Y + (wSfcSelectionConvergence.Height / 4.0f) * 1.0f), new PointF(wSfcSelectionConvergence.Position.X + wSfcSelectionConvergence.Width, wSfcSelectionConvergence.Position.Y + (wSfcSelectionConvergence.Height / 4.0f) * 1.0f), this.LineColor, (float)0.1);
                // Left-edge stem from half the height down to the bottom.
                manager.DrawLine(graphics, new PointF(wSfcSelectionConvergence.Position.X, wSfcSelectionConvergence.Position.Y + (wSfcSelectionConvergence.Height / 4.0f) * 2.0f), new PointF(wSfcSelectionConvergence.Position.X, wSfcSelectionConvergence.Position.Y + wSfcSelectionConvergence.Height), this.LineColor, (float)0.2);

                // A convergence may have several inputs; a null list simply draws none.
                if (wSfcSelectionConvergence.ConnectionPointIns != null)
                {
                    foreach (var ConnectionPointIn in wSfcSelectionConvergence.ConnectionPointIns)
                    {
                        DrawConnectionPointIn(manager, graphics, ConnectionPointIn);
                    }
                }
            }
        }

        /// <summary>
        /// 並列分岐部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>並列分岐部品の描画を行います。</remarks>
        private void DrawSimultaneousDivergences(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // A simultaneous divergence is drawn as two separate bars, at the top and bottom
            // quarters of its height, with the middle left empty.
            foreach (SimultaneousDivergenceIF wSfcSimultaneousDivergence in network.SimultaneousDivergences)
            {
                //実行順序付きで描画
                if (this.IsDrawExecutionOrder)
                {
                    int index = network.Parts.IndexOf(wSfcSimultaneousDivergence);
                    // Label format ":LocalId:[index]", without an execution order.
                    manager.DrawText(graphics, ":" + wSfcSimultaneousDivergence.LocalId.ToString() + ":[" + index.ToString() + "]", new PointF((wSfcSimultaneousDivergence.Position.X + wSfcSimultaneousDivergence.Width * 1.2f), (wSfcSimultaneousDivergence.Position.Y - wSfcSimultaneousDivergence.Height * 0.2f)), false, Color.Red, FontStyle.Regular);
                }

                // Top-quarter bar and bottom-quarter bar. Example: height 8 gives bars from 0 to 2
                // and from 6 to 8.
                manager.DrawRect(graphics, new RectangleF(wSfcSimultaneousDivergence.Position.X, wSfcSimultaneousDivergence.Position.Y, wSfcSimultaneousDivergence.Width, (wSfcSimultaneousDivergence.Height / 4.0f) * 1.0f), this.LineColor, this.LineColor, (float)0.1);
                manager.DrawRect(graphics, new RectangleF(wSfcSimultaneousDivergence.Position.X, wSfcSimultaneousDivergence.Position.Y + (wSfcSimultaneousDivergence.Height / 4.0f) * 3.0f, wSfcSimultaneousDivergence.Width, (wSfcSimultaneousDivergence.Height / 4.0f) * 1.0f), this.LineColor, this.LineColor, (float)0.1);
                // A simultaneous divergence has a single input connection point.
                DrawConnectionPointIn(manager, graphics, wSfcSimultaneousDivergence.ConnectionPointIn);
            }
        }

        /// <summary>
        /// 並列収束部品描画
        /// </summary>
        /// <param name="manager">描画管理</param>
        /// <param name="graphics">グラフィクス</param>
        /// <param name="network">ネットワーク</param>
        /// <exception cref="System.Exception">System.Exception</exception>
        /// <remarks>並列収束部品の描画を行います。</remarks>
        private void DrawSimultaneousConvergences(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Drawn with the same two-bar shape as the simultaneous divergence, but takes a list
            // of inputs.
            foreach (SimultaneousConvergenceIF wSfcSimultaneousConvergence in network.SimultaneousConvergences)
            {
                //実行順序付きで描画
                if (this.IsDrawExecutionOrder)
                {
                    int index = network.Parts.IndexOf(wSfcSimultaneousConvergence);
                    // This label is placed 0.2 heights below the top rather than above it, and
                    // uses ":LocalId:index" without brackets.
                    manager.DrawText(graphics, ":" + wSfcSimultaneousConvergence.LocalId.ToString() + ":" + index.ToString(), new PointF((wSfcSimultaneousConvergence.Position.X + wSfcSimultaneousConvergence.Width * 1.2f), (wSfcSimultaneousConvergence.Position.Y + wSfcSimultaneousConvergence.Height * 0.2f)), false, Color.Red, FontStyle.Regular);
                }

                // Top-quarter and bottom-quarter bars, with the middle half of the height left
                // empty.
                manager.DrawRect(graphics, new RectangleF(wSfcSimultaneousConvergence.Position.X, wSfcSimultaneousConvergence.Position.Y, wSfcSimultaneousConvergence.Width, (wSfcSimultaneousConvergence.Height / 4) * 1), this.LineColor, this.LineColor, (float)0.1);
                manager.DrawRect(graphics, new RectangleF(wSfcSimultaneousConvergence.Position.X, wSfcSimultaneousConvergence.Position.Y + (wSfcSimultaneousConvergence.Height / 4) * 3, wSfcSimultaneousConvergence.Width, (wSfcSimultaneousConvergence.Height / 4) * 1), this.LineColor, this.LineColor, (float)0.1);

                // Several inputs may be attached; a null list draws none.
                if (wSfcSimultaneousConvergence.ConnectionPointIns != null)
                {
                    foreach (var ConnectionPointIn in wSfcSimultaneousConvergence.ConnectionPointIns)
                    {
                        DrawConnectionPointIn(manager, graphics, ConnectionPointIn);
                    }
                }
            }
        }
    }
}
