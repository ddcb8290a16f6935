/*
 * Draws one network of a ladder and function-block diagram onto a GDI+ Graphics through a
 * VerifyImageManager. The manager supplies every drawing primitive, text measurement, Scale,
 * BaseScale and the frame size. Draw is the only public method: it calls the per-element protected
 * methods in a fixed order, and each of those walks one typed collection of the NetworkIF and
 * draws at the element's stored Position, Width and Height. Wires are drawn only from the input
 * side, by walking each connection's list of points. Two instance flags, shared by all methods,
 * switch on the diff tag text and red execution-order debug labels. Every drawing method is
 * virtual, so a subclass can restyle one element kind without touching the rest.
 */
using System;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.PcsXmlDraw
{
    /// <summary>
    /// Holds no per-network state: the only state is the colour and the two display flags, so one
    /// instance can draw many networks in turn as long as the flags are set before Draw is called.
    /// </summary>
    public class DrawPcsXmlParts
    {
        #region フィールド

        /// <summary>
        /// Outline and wire colour for every element and connection line; the text colours in the
        /// methods are passed separately and do not follow it.
        /// </summary>
        protected Color LineColor = Color.Black; //線の色
        /// <summary>
        /// Tag written in the top-left corner of a network whose diff kind is UnMatch, when
        /// IsDrawDiffSymbol is set.
        /// </summary>
        protected const string DiffSymbolChange = "*CHG";
        /// <summary>
        /// Tag written for a DestinationOnly network when tags are enabled.
        /// </summary>
        protected const string DiffSymbolAdd = "*ADD";
        /// <summary>
        /// Tag written for both SourceOnly and Blank networks; the two cases differ only in the
        /// highlight colour taken from the ini settings.
        /// </summary>
        protected const string DiffSymbolDelete = "*DEL";
        /// <summary>
        /// Read by DrawDiffInfo; when false the coloured highlight is still painted and only the
        /// text tag is left out. It is changed through the DiffSymbol property.
        /// </summary>
        protected bool IsDrawDiffSymbol = false;
        /// <summary>
        /// When true, every element loop except comments first writes a red debug label
        /// "ExecutionOrderId:LocalId:[index]", where index is the element's position in
        /// network.Parts. The field starts false and no member shown here changes it.
        /// </summary>
        protected bool IsDrawExecutionOrder = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// Fixed row height of 0.5, in the same units as element positions, used for parameter
        /// label rows, the instance name row above a block and the variable name row above contacts
        /// and coils.
        /// </summary>
        protected float Height
        {
            get { return 0.5f; }
        }
        /// <summary>
        /// Public switch for the diff tag text; it must be set before Draw, because DrawDiffInfo
        /// reads the flag while it paints.
        /// </summary>
        public bool DiffSymbol
        {
            set { IsDrawDiffSymbol = value; }
            get { return IsDrawDiffSymbol; }
        }

        #endregion

        #region メソッド

        #region Public

        /// <summary>
        /// Networkを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        public virtual void Draw(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Order sets stacking: later calls paint over earlier ones, so the number box and diff
            // highlight come first and lie beneath every element, and comments come last and lie
            // above everything.
            DrawNetworkBlock(manager, graphics, network);
            // Runs right after the number box, so the highlight rectangle covers the whole network
            // area before any element is drawn on it.
            DrawDiffInfo(manager, graphics, network);
            DrawInVariables(manager, graphics, network);
            DrawInOutVariables(manager, graphics, network);
            DrawOutVariables(manager, graphics, network);
            DrawBlocks(manager, graphics, network);
            DrawJumps(manager, graphics, network);
            // Connectors are drawn after blocks and jumps, so any of their wires that cross those
            // elements lie on top of them.
            DrawConnectors(manager, graphics, network);
            DrawLeftPowerRails(manager, graphics, network);
            DrawContacts(manager, graphics, network);
            DrawLabels(manager, graphics, network);
            DrawComments(manager, graphics, network);

        }

        #endregion

        #region Protected

        /// <summary>
        /// Network(No.1、No.2、…の部分)を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawNetworkBlock(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Network部の最小幅サイズ(4文字分)
            SizeF normalNoTextSize = manager.GetSize(graphics, "0000");
            // Network部の枠線の幅サイズ
            float boxNoWidth = network.NetworkNo.Width;
            // The box width is widened to at least the width of four digits. The measured size is
            // divided by BaseScale so it can be compared with NetworkNo.Width. Example: if "0000"
            // measures 40 and BaseScale is 10, the minimum is 4, so a stored width of 3 becomes 4
            // and a width of 5 stays 5.
            if (boxNoWidth < normalNoTextSize.Width / manager.BaseScale)
            {
                // Only the local copy is widened; network.NetworkNo.Width keeps its stored value,
                // and the dashed separator below still starts from that stored value.
                boxNoWidth = normalNoTextSize.Width / manager.BaseScale;
            }
            // The box uses the possibly widened width but the stored position and height, so a
            // long number grows the box to the right from the same left edge.
            RectangleF networkNoRect = new RectangleF(network.NetworkNo.Position.X, network.NetworkNo.Position.Y,
                                                                              boxNoWidth, network.NetworkNo.Height);
            // Grey outline and lighter grey fill with a thin 0.1 line; the number text is drawn
            // over it next, centred both ways inside the same rectangle.
            manager.DrawRect(graphics, networkNoRect, Color.FromArgb(140, 140, 140), Color.FromArgb(191, 191, 191), 0.1f);

            //Network No.を描画する
            manager.DrawText(graphics, network.NetworkNo.No.ToString(), new RectangleF(network.NetworkNo.Position.X, network.NetworkNo.Position.Y,
                                                                        boxNoWidth, network.NetworkNo.Height),
                             VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                             Color.Black, System.Drawing.FontStyle.Regular);

            //Network No.の横に一本線を引く
            manager.DrawDashedLine(graphics, new PointF(network.NetworkNo.Width, network.NetworkNo.Position.Y + network.NetworkNo.Height),
                new PointF(manager.DrawFrame.Width, network.NetworkNo.Position.Y + network.NetworkNo.Height), Color.FromArgb(191, 191, 191), System.Drawing.Drawing2D.DashStyle.Dash, null);
        }

        /// <summary>
        /// 差分情報を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawDiffInfo(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Color.Empty and String.Empty serve as "nothing to draw" markers: a diff kind not
            // listed in the switch leaves both unchanged, and the two checks after the switch then
            // skip all drawing.
            Color diffColor = Color.Empty;
            String diffDescription = String.Empty;
            // Covers the full network bounds, not only the number box, so the highlight tints the
            // whole network background.
            RectangleF orgRect = new RectangleF(network.X, network.Y, network.Width, network.Height);

            // DiffType is cast to DiffTypeKind, so any value with no matching case falls to
            // default and the network gets neither colour nor tag.
            switch ((DiffTypeKind)network.DiffType)
            {
                // Present only on the destination side: drawn with the add colour from the ini
                // settings and the "*ADD" tag.
                case DiffTypeKind.DestinationOnly:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.AddColor;
                    diffDescription = DiffSymbolAdd;
                    break;
                // Present only on the source side: drawn with the delete colour and the "*DEL"
                // tag.
                case DiffTypeKind.SourceOnly:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.DelColor;
                    diffDescription = DiffSymbolDelete;
                    break;
                // Present on both sides with different content: drawn with the diff colour and the
                // "*CHG" tag.
                case DiffTypeKind.UnMatch:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.DiffColor;
                    diffDescription = DiffSymbolChange;
                    break;
                // Blank kind takes its own blank colour but shares the "*DEL" text tag with
                // SourceOnly.
                case DiffTypeKind.Blank:
                    diffColor = Mileria.Taldero.Entity.IniFileEntity.Instance.BlankColor;
                    diffDescription = DiffSymbolDelete;
                    break;
                default:
                    break;
            }
            // Color compares by value, so this is true whenever one of the listed cases assigned a
            // colour, even one read from the ini settings.
            if (Color.Empty != diffColor)
            {
                // Transparent outline with the diff colour as fill, so only a tinted area appears
                // with no border line.
                manager.DrawRect(graphics, orgRect, Color.Transparent, diffColor, 0.1f);
            }
            // The tag needs both the flag and a listed diff kind; the string comparison is by
            // value, so the String.Empty default always suppresses it.
            if (IsDrawDiffSymbol && String.Empty != diffDescription)
            {
                // Top-left alignment inside the full network rectangle places the tag in the
                // network's upper-left corner.
                manager.DrawText(graphics, diffDescription, new RectangleF(network.X,
                  network.Y,
                  network.Width,
                  network.Height),
                 VerifyImageManager.DirectionVertical.Top,
                 VerifyImageManager.DirectionHorizontal.Left,
                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// IN変数を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawInVariables(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // IN variables draw no wires here; their links appear only through the connection
            // lists on other elements' input points.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.InVariableIF inVariable in network.InVariables)
            {
                // Debug label sits at 90% of the width and 20% of the height above the top edge.
                // Example: Position (4,10), Width 2, Height 1 puts it at (5.8, 9.8).
                if (IsDrawExecutionOrder)
                {
                    // The index is taken from the network's combined Parts list, not from
                    // InVariables, so it shows the element's place among all parts.
                    Int32 index = network.Parts.IndexOf(inVariable);
                    manager.DrawText(graphics, inVariable.ExecutionOrderId.ToString() + ":" + inVariable.LocalId.ToString() + ":[" + index.ToString() + "]",
                    new PointF(inVariable.Position.X + inVariable.Width * 0.9f, inVariable.Position.Y - inVariable.Height * 0.2f),
                   false,
                   Color.Red, System.Drawing.FontStyle.Regular);
                }
                // The rounded box uses only the middle half of the element height. Example: Y =
                // 10, Height = 2 gives a box from y = 11 to y = 12, leaving a quarter of the
                // height free above and below.
                RectangleF inVariableRect = new RectangleF(inVariable.Position.X, inVariable.Position.Y + inVariable.Height / 4,
                                                           inVariable.Width, inVariable.Height / 2);
                // A 0.5 corner radius with a white fill hides whatever earlier layers lie under
                // the box.
                manager.DrawRoundedRect(graphics, inVariableRect, LineColor, Color.White, 0.5f);
                // The expression is centred in the box, and the box size is passed as the text
                // size argument, the same call shape every variable box in this class uses.
                manager.DrawText(graphics, inVariable.Expression, inVariableRect,
                    VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                    inVariableRect.Size,
                    Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// INOUT変数を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawInOutVariables(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Same layout as IN variables, but each INOUT variable also has an input point whose
            // wires are drawn before its box.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.InOutVariableIF inOutVariable in network.InOutVariables)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(inOutVariable);
                    // Unlike the other elements, this label's Y is the element's top edge itself,
                    // with no 20% raise.
                    manager.DrawText(graphics, inOutVariable.ExecutionOrderId.ToString() + ":" + inOutVariable.LocalId.ToString() + ":[" + index.ToString() + "]",
                    new PointF(inOutVariable.Position.X + inOutVariable.Width * 0.9f, inOutVariable.Position.Y),
                   false,
                   Color.Red, System.Drawing.FontStyle.Regular);
                }

                // Wires are drawn before the box so the white box covers any wire end that runs
                // into it.
                DrawConnectionPointIn(manager, graphics, inOutVariable.ConnectionPointIn);
                RectangleF inOutVariableRect = new RectangleF(inOutVariable.Position.X, inOutVariable.Position.Y + inOutVariable.Height / 4,
                                                              inOutVariable.Width, inOutVariable.Height / 2);
                manager.DrawRoundedRect(graphics, inOutVariableRect, LineColor, Color.White, 0.5f);
                manager.DrawText(graphics, inOutVariable.Expression, inOutVariableRect,
                    VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                    inOutVariableRect.Size,
                    Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// OUT変数を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawOutVariables(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // OUT variables have an input point and are drawn like INOUT variables: wires first,
            // then the middle-half rounded box with the centred expression.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.OutVariableIF outVariable in network.OutVariables)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(outVariable);
                    manager.DrawText(graphics, outVariable.ExecutionOrderId.ToString() + ":" + outVariable.LocalId.ToString() + ":[" + index.ToString() + "]", 
                    new PointF(outVariable.Position.X + outVariable.Width * 0.9f, outVariable.Position.Y - outVariable.Height * 0.2f),
                   false,
                   Color.Red, System.Drawing.FontStyle.Regular);

                }

                // The wire is drawn before the box, so the box's white fill covers the wire end at
                // its edge.
                DrawConnectionPointIn(manager, graphics, outVariable.ConnectionPointIn);
                // Vertical extent is the middle half of the element height, matching the other
                // variable boxes so that wires at mid-height meet the box edge.
                RectangleF outVariableRect = new RectangleF(outVariable.Position.X, 
                                                            outVariable.Position.Y + outVariable.Height / 4,
                                                            outVariable.Width, 
                                                            outVariable.Height / 2);
                // 囲み枠を描画する
                manager.DrawRoundedRect(graphics, outVariableRect, LineColor, Color.White, 0.5f);
                // The text is centred and sized to the box, the same as for IN and INOUT
                // variables.
                manager.DrawText(graphics, 
                                  outVariable.Expression,
                                  outVariableRect,
                                  VerifyImageManager.DirectionVertical.Middle, 
                                  VerifyImageManager.DirectionHorizontal.Middle,
                                  outVariableRect.Size,
                                  Color.Black, 
                                  System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Blockを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawBlocks(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Each block is drawn as a filled frame, then input, in-out and output pin rows, an
            // optional dashed bottom edge for hidden pins, the instance name above and the type
            // name near the top.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.BlockIF block in network.Blocks)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(block);
                    // Block debug labels start at 110% of the width, outside the right edge,
                    // instead of the 90% used for other elements.
                    manager.DrawText(graphics, block.ExecutionOrderId.ToString() + ":" + block.LocalId.ToString() + ":[" + index.ToString() + "]",
                    new PointF(block.Position.X + block.Width * 1.1f, block.Position.Y - block.Height * 0.2f),
                   false,
                   Color.Red, System.Drawing.FontStyle.Regular);
                }

                // ブロック枠の背景色
                Color backColor = Color.FromArgb(250, 235, 215);
                // The block frame is drawn before any pin text so that labels and negation circles
                // lie on top of the fill.
                manager.DrawRect(graphics, new RectangleF(block.Position.X, block.Position.Y, block.Width, block.Height), Color.Black, backColor, 0.1f);

                // Collects whether any input or output pin is hidden; INOUT pins do not feed it.
                // It decides whether the bottom edge is redrawn dashed once all pins are done.
                bool hasHideProp = false;
                if (null != block.InputVariables)
                {
                    // Counts only the visible inputs drawn so far, so each input row pairs with
                    // the output at the same visible row number.
                    int verIndex = 0;
                    // 隠しパラメーターのマークを表示する(※1)
                    foreach (Mileria.Taldero.VerifyData.PcsXml.IF.VariableIF inVariable in block.InputVariables)
                    {
                        // The flag is set from every input, including hidden ones that are skipped
                        // below.
                        hasHideProp |= inVariable.IsHidden;
                        // HideとMarkAsHideableの値がfalseのとき(※1)
                        if (!inVariable.IsHidden)
                        {
                            // Wires are drawn only for visible inputs; a hidden input's
                            // connections are not drawn at all.
                            DrawConnectionPoint(manager, graphics, inVariable.ConnectionPointIn);
                            // Pin positions are stored relative to the block, so the block
                            // position is added. Example: relative (0, 1.5) on a block at (8, 3)
                            // gives the absolute point (8, 4.5).
                            PointF inPoint = new PointF(inVariable.ConnectionPointIn.RelPosition.X + block.Position.X,
                                    inVariable.ConnectionPointIn.RelPosition.Y + block.Position.Y);
                            // The label row starts at the pin and is one block width wide with the
                            // fixed 0.5 row height, so the text runs inward from the left pin
                            // side.
                            RectangleF inRect = new RectangleF(inPoint.X, inPoint.Y,
                                                               block.Width, Height);
                            // Pairs this input's name with the output at the same visible index,
                            // taken from the full OutputVariables list. Example: inputs [A, hidden
                            // B, C] and outputs [X, Y]: A pairs with X and C pairs with Y; with
                            // only one output, C pairs with an empty string.
                            String verticalParam = (block.OutputVariables.Count > verIndex) ? block.OutputVariables[verIndex].FormalParameter : string.Empty;
                            Color paramColor = Color.Black;
                            if (inVariable.MarkedAsHideable)
                            {
                                // Alpha 128 makes the black text about half transparent, so pins
                                // that can be hidden are shown greyed rather than left out.
                                paramColor = Color.FromArgb(128, paramColor);
                            }
                            // The true argument marks this as the input side of the pair; the
                            // output loop passes false with the roles of the two names swapped.
                            manager.DrawTextPair(graphics, inVariable.FormalParameter, verticalParam,
                                                 inRect, true,
                                                 paramColor, System.Drawing.FontStyle.Regular);

                            // Negation is matched only against the exact spellings "true" and
                            // "TRUE", so a value such as "True" draws no circle.
                            if (inVariable.Negated == "true" || inVariable.Negated == "TRUE")
                            {
                                // The negation circle is centred on the absolute pin point, with a
                                // radius of half the manager's Scale.
                                manager.DrawEllipse(graphics, inPoint, 0.5f * manager.Scale, LineColor);
                            }
                            // Incremented only inside the visible branch, which keeps the pairing
                            // with outputs aligned on visible rows.
                            verIndex++; // カウントするのはHideとMarkAsHideableの値がfalseを表示したときのみ
                        }
                    }
                }
                // INOUT pins have no visible-row pairing and do not affect hasHideProp; each one
                // is handled on its own.
                if (null != block.InOutVariables)
                {
                    foreach (Mileria.Taldero.VerifyData.PcsXml.IF.VariableIF inOutVariable in block.InOutVariables)
                    {
                        // Wires are drawn for every INOUT pin, whether or not its label is hidden,
                        // unlike inputs, whose wires are skipped when hidden.
                        DrawConnectionPoint(manager, graphics, inOutVariable.ConnectionPointIn);
                        // 隠しパラメーターの値がfalseのとき
                        if (inOutVariable.Hidden != "true" &&
                            inOutVariable.Hidden != "TRUE")
                        {
                            // The row is centred on the pin's Y: the top is the absolute pin Y
                            // minus half the 0.5 row height, and it spans the whole block width so
                            // the name sits centred across the block.
                            RectangleF inoutRect = new RectangleF(block.Position.X, block.Position.Y + inOutVariable.ConnectionPointIn.RelPosition.Y - Height / 2f,
                                                                  block.Width, Height);
                            manager.DrawText(graphics, inOutVariable.FormalParameter, inoutRect,
                                            VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                                            inoutRect.Size,
                                            Color.Black, System.Drawing.FontStyle.Regular);
                        }

                        // A negated INOUT gets two circles, one at its input point and one at its
                        // output point, both converted from block-relative to absolute
                        // coordinates.
                        if (inOutVariable.Negated == "true" || inOutVariable.Negated == "TRUE")
                        {
                            PointF p1 = new PointF(inOutVariable.ConnectionPointIn.RelPosition.X + block.Position.X,
                                    inOutVariable.ConnectionPointIn.RelPosition.Y + block.Position.Y);
                            PointF p2 = new PointF(inOutVariable.ConnectionPointOut.RelPosition.X + block.Position.X,
                                    inOutVariable.ConnectionPointOut.RelPosition.Y + block.Position.Y);
                            manager.DrawEllipse(graphics, p1, 0.5f * manager.Scale, LineColor);
                            manager.DrawEllipse(graphics, p2, 0.5f * manager.Scale, LineColor);
                        }
                    }
                }
                // Outputs draw no wires here; lines that reach an output come from the input side
                // of whatever element it feeds.
                if (null != block.OutputVariables)
                {
                    // Separate visible counter for outputs, used to index the full InputVariables
                    // list for pairing.
                    int verIndex = 0;
                    // 隠しパラメーターのマークを表示する(※1)
                    foreach (Mileria.Taldero.VerifyData.PcsXml.IF.VariableIF outVariable in block.OutputVariables)
                    {
                        // Hidden outputs set the flag the same way hidden inputs do.
                        hasHideProp |= outVariable.IsHidden;
                        // HideとMarkAsHideableの値がfalseのとき(※1)
                        if (!outVariable.IsHidden)
                        {
                            // The pin point comes from ConnectionPointOut plus the block position;
                            // this is where a negation circle would be centred.
                            PointF outPoint = new PointF(outVariable.ConnectionPointOut.RelPosition.X + block.Position.X,
                                    outVariable.ConnectionPointOut.RelPosition.Y + block.Position.Y);
                            RectangleF outRect = new RectangleF(outPoint.X, outPoint.Y,
                                                                block.Width, Height);
                            // A second check on the raw Hidden string: an output that passed the
                            // IsHidden test can still have its label suppressed, while its
                            // negation circle and its row count remain.
                            if (outVariable.Hidden != "true" &&
                                outVariable.Hidden != "TRUE")
                            {
                                // Mirror of the input pairing: the output name is paired with the
                                // input at the same visible output index. Example: outputs [X, Y]
                                // and inputs [A, B, C]: X pairs with A and Y pairs with B.
                                String verticalParam = (block.InputVariables.Count > verIndex) ? block.InputVariables[verIndex].FormalParameter : string.Empty;
                                Color paramColor = Color.Black;
                                if (outVariable.MarkedAsHideable)
                                {
                                    paramColor = Color.FromArgb(128, paramColor);
                                }
                                manager.DrawTextPair(graphics, outVariable.FormalParameter, verticalParam,
                                                outRect, false,
                                                paramColor, System.Drawing.FontStyle.Regular);
                            }
                            if (outVariable.Negated == "true" || outVariable.Negated == "TRUE")
                            {
                                manager.DrawEllipse(graphics, outPoint, 0.5f * manager.Scale, LineColor);
                            }
                            // Counted even when the label was suppressed by the Hidden string, so
                            // later outputs keep their row numbers.
                            verIndex++; // カウントするのはHideとMarkAsHideableの値がfalseを表示したときのみ
                        }
                    }
                }
                // 隠しパラメーターが存在し、その値がtrueの場合のみ
                if (hasHideProp)
                {
                    // The two points are the bottom-left and bottom-right corners of the block
                    // frame.
                    PointF tmpP1 = new PointF(block.Position.X, block.Position.Y + block.Height);
                    PointF tmpP2 = new PointF(block.Position.X + block.Width, block.Position.Y + block.Height);
                    // The solid black bottom edge is first painted over in the block's fill colour
                    // at a heavier 0.2 width; without this the dashed line drawn next would sit on
                    // a solid line and not read as dashed.
                    manager.DrawLine(graphics, tmpP1, tmpP2, backColor, 0.2f);
                    // 変数の点はブロック枠を超えて描いていないので破線を描いて接続表現する
                    manager.DrawDashedLine(graphics, tmpP1, tmpP2, Color.Black, System.Drawing.Drawing2D.DashStyle.Dash, new float[] { 10, 10 });
                }
                // Text width is converted from measured size into network units by dividing by
                // BaseScale, so it can be compared with the network bounds.
                float instanceTextWidth = manager.GetSize(graphics, block.InstanceName).Width / manager.BaseScale;
                // The row sits directly above the block, 0.5 units tall, and its bottom is the
                // block's top edge.
                RectangleF instanceRect = new RectangleF(block.Position.X, block.Position.Y - Height, block.Width, Height);
                // When the name is at least as wide as the whole network, the row is stretched to
                // the network width and the text is drawn with a size argument, so it is fitted to
                // that row.
                if (network.Width <= instanceTextWidth)
                {
                    instanceRect.X = network.X;
                    instanceRect.Width = network.Width;
                    // インスタンスを上部に描画する
                    manager.DrawText(graphics, block.InstanceName, instanceRect, VerifyImageManager.DirectionVertical.Bottom,
                        VerifyImageManager.DirectionHorizontal.Middle, instanceRect.Size,
                        Color.Black, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    // The name is centred on the block, so its left end is the row centre minus
                    // half the text width; if that reaches the network's left edge, the row moves
                    // right by the overflow. Example: row X 1, width 2, text 6, network X 0: the
                    // left end is -1, so X becomes 2 and the text spans 0 to 6.
                    if ((instanceRect.X + instanceRect.Width / 2f - instanceTextWidth / 2f) <= network.X)
                    {
                        // NetworkFrameの左にはみ出す場合は移動して長さを補完する
                        instanceRect.X += network.X - (instanceRect.X + instanceRect.Width / 2f - instanceTextWidth / 2f);
                    }
                    else if ((instanceRect.X + instanceRect.Width / 2f + instanceTextWidth / 2f) >= (network.X + network.Width))
                    {
                        // NetworkFrameの右にはみ出す場合は移動して長さを補完する
                        instanceRect.X -= (instanceRect.X + instanceRect.Width / 2f + instanceTextWidth / 2f) - (network.X + network.Width);
                    }
                    // インスタンスを上部に描画する
                    manager.DrawText(graphics, block.InstanceName, instanceRect,
                        VerifyImageManager.DirectionVertical.Bottom,
                        VerifyImageManager.DirectionHorizontal.Middle,
                        Color.Black, System.Drawing.FontStyle.Regular);
                }

                // Height of the type name text, converted into network units the same way as the
                // instance width.
                float typeTextHeight = manager.GetSize(graphics, block.TypeName).Height / manager.BaseScale;
                // The type row starts 0.5 units below the block's top edge, inside the frame, is
                // as tall as the measured text and is top-aligned.
                RectangleF typeRect = new RectangleF(block.Position.X, block.Position.Y + Height, block.Width, typeTextHeight);
                // タイプ名を下部に描画する
                manager.DrawText(graphics, block.TypeName, typeRect,
                    VerifyImageManager.DirectionVertical.Top,
                    VerifyImageManager.DirectionHorizontal.Middle,
                    typeRect.Size,
                    Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Returnを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawReturns(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Return elements are drawn as a wire, a middle-half box, a triangle at each side and
            // the fixed text "RETURN".
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.ReturnIF ret in network.Returns)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(ret);
                    manager.DrawText(graphics, ret.ExecutionOrderId.ToString() + ":" + ret.LocalId.ToString() + ":[" + index.ToString() + "]",
                   new PointF(ret.Position.X + ret.Width * 0.9f, ret.Position.Y - ret.Height * 0.2f),
                   false,
                   Color.Red, System.Drawing.FontStyle.Regular);
                }
                // Wires are drawn first so the white box and the triangles cover their ends.
                DrawConnectionPointIn(manager, graphics, ret.ConnectionPointIn);
                RectangleF retRect = new RectangleF(ret.Position.X, ret.Position.Y + ret.Height / 4,
                                                      ret.Width, ret.Height / 2);
                // A plain rectangle with a 0.1 line, not the rounded box used for variables, marks
                // this as a control element.
                manager.DrawRect(graphics, retRect, LineColor, Color.White, 0.1f);
                // 囲み枠の左側に矢印を描く
                manager.DrawTriangle(graphics, new System.Drawing.PointF(ret.Position.X, ret.Position.Y + ret.Height / 2),
                                     ret.Height / 2, false);
                // 囲み枠の右側に矢印を描く
                manager.DrawTriangle(graphics, new System.Drawing.PointF(ret.Position.X + ret.Width, ret.Position.Y + ret.Height / 2),
                                     ret.Height / 2, true);
                // 種類を描画する
                manager.DrawText(graphics, "RETURN", retRect,
                                 VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Jumpを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawJumps(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Jumps are drawn as a wire, a middle-half box, one triangle on the left edge and the
            // target label.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.JumpIF jump in network.Jumps)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(jump);
                    manager.DrawText(graphics, jump.ExecutionOrderId.ToString() + ":" + jump.LocalId.ToString() + ":[" + index.ToString() + "]",
                  new PointF(jump.Position.X + jump.Width * 0.9f, jump.Position.Y - jump.Height * 0.2f),
                  false,
                  Color.Red, System.Drawing.FontStyle.Regular);
                }
                // Incoming wires are drawn before the box so the box fill covers their ends.
                DrawConnectionPointIn(manager, graphics, jump.ConnectionPointIn);
                RectangleF jumpRect = new RectangleF(jump.Position.X, jump.Position.Y + jump.Height / 4,
                                                      jump.Width, jump.Height / 2);
                // Same box shape and line width as returns and connectors.
                manager.DrawRect(graphics, jumpRect, LineColor, Color.White, 0.1f);

                // 囲み枠の左側に矢印を描く
                manager.DrawTriangle(graphics, new System.Drawing.PointF(jump.Position.X, jump.Position.Y + jump.Height / 2),
                                     jump.Height / 2, true);

                // ラベルを描画する
                RectangleF labelRect = new RectangleF(jumpRect.X + jump.Height / 4, jumpRect.Y,
                    jumpRect.Width - jump.Height / 4, jumpRect.Height);
                // The label is centred in the inset area and sized to it.
                manager.DrawText(graphics, jump.Label, labelRect,
                                 VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                                 labelRect.Size,
                                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// コネクタを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawConnectors(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // コネクタを描く
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.ConnectorIF conintf in network.Connectors)
            {
                // Connectors print "-" in place of ExecutionOrderId in the debug label, while
                // LocalId and the Parts index are printed as for other elements.
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(conintf);
                    manager.DrawText(graphics, "-" + ":" + conintf.LocalId.ToString() + ":[" + index.ToString() + "]",
                  new PointF(conintf.Position.X + conintf.Width * 0.9f, conintf.Position.Y - conintf.Height * 0.2f),
                  false,
                  Color.Red, System.Drawing.FontStyle.Regular);
                }
                // Like jumps, connectors draw their incoming wires first and then the box over
                // their ends.
                DrawConnectionPointIn(manager, graphics, conintf.ConnectionPointIn);
                // The box takes the middle half of the element height, as for jumps and returns.
                RectangleF connectorRect = new RectangleF(conintf.Position.X, conintf.Position.Y + conintf.Height / 4,
                                                      conintf.Width, conintf.Height / 2);
                manager.DrawRect(graphics, connectorRect, LineColor, Color.White, 0.1f);
                // 囲み枠の左側に矢印を描く
                manager.DrawTriangle(graphics, new System.Drawing.PointF(conintf.Position.X, conintf.Position.Y + conintf.Height / 2),
                                     conintf.Height / 2, true);
                // 囲み枠の右側に矢印を描く
                manager.DrawTriangle(graphics, new System.Drawing.PointF(conintf.Position.X + conintf.Width,
                                    conintf.Position.Y + conintf.Height / 2), conintf.Height / 2, true);
                // ラベルを描画する
                RectangleF labelRect = new RectangleF(connectorRect.X + conintf.Height / 4, connectorRect.Y,
                    connectorRect.Width - conintf.Height / 4, connectorRect.Height);
                // The connector's Name is the text drawn, centred and sized to the inset area.
                manager.DrawText(graphics, conintf.Name, labelRect,
                                 VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                                 labelRect.Size,
                                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// 左縦線を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawLeftPowerRails(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Only left rails are drawn; each one is a vertical bar through its horizontal centre
            // with a stub out to the right edge at every output point.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.LeftPowerRailIF pr in network.LeftPowerRails)
            {
                // A rail whose ConnectionPointOuts is null is skipped completely, including its
                // debug label and its vertical bar.
                if (null != pr.ConnectionPointOuts)
                {
                    if (IsDrawExecutionOrder)
                    {
                        Int32 index = network.Parts.IndexOf(pr);
                        manager.DrawText(graphics, pr.ExecutionOrderId.ToString() + ":" + pr.LocalId.ToString() + ":[" + index.ToString() + "]",
                            new PointF(pr.Position.X + pr.Width * 0.9f, pr.Position.Y - pr.Height * 0.2f),
                          false,
                          Color.Red, System.Drawing.FontStyle.Regular);
                    }
                    // 左縦線の線x座標
                    float prX = pr.Position.X + pr.Width / 2;
                    // 横線のX座標(右端)
                    float rightX = pr.Position.X + pr.Width;
                    // 左縦線の描画
                    PointF point1 = new PointF(prX, pr.Position.Y);
                    // The bar spans the full element height. Example: Position (0,2), Width 1,
                    // Height 6 gives a line at x 0.5 from y 2 to y 8.
                    PointF point2 = new PointF(prX, pr.Position.Y + pr.Height);

                    // The bar and the stubs use the heavier 0.2 line width that all wires use.
                    manager.DrawLine(graphics, point1, point2, LineColor, 0.2f);
                    // Each output point adds a horizontal stub from the bar to the rail's right
                    // edge at the point's relative Y; wires leaving the rail are drawn by whatever
                    // element they feed.
                    foreach (Mileria.Taldero.VerifyData.PcsXml.IF.ConnectionPointIF cpIf in pr.ConnectionPointOuts)
                    {
                        // Null entries in the list are skipped, so a gap in the output points
                        // leaves no stub and raises no error.
                        if (null != cpIf)
                        {
                            // 横線のY座標
                            float lineY = pr.Position.Y + cpIf.RelPosition.Y;
                            // Stub from the bar centre to the right edge. Example: with the rail
                            // above and RelPosition.Y = 1.5, the stub runs from (0.5, 3.5) to (1,
                            // 3.5).
                            PointF lpoint1 = new PointF(prX, lineY);
                            PointF lpoint2 = new PointF(rightX, lineY);
                            // 横線の描画
                            manager.DrawLine(graphics, lpoint1, lpoint2, LineColor, 0.2f);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// コンタクトを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawContacts(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Each contact is built from two horizontal leads and two vertical bars, with optional
            // negation and edge marks, its wire and the variable name above.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.ContactIF contact in network.Contacts)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(contact);
                    manager.DrawText(graphics, contact.ExecutionOrderId.ToString() + ":" + contact.LocalId.ToString() + ":[" + index.ToString() + "]",
                  new PointF(contact.Position.X + contact.Width * 0.8f, contact.Position.Y - contact.Height * 0.2f),
                  false,
                  Color.Red, System.Drawing.FontStyle.Regular);
                }
                // コンタクトの2本線の間隔としての値
                float lineSize = 1.0f * manager.Scale;
                // a接点は(begin)⇒(B)、b接点は(A)⇒(end)、p接点は(begin)⇒(B)⇒(A)⇒(end)
                PointF lex = new PointF(contact.Position.X, contact.Position.Y + contact.Height / 2);
                // lineSize is half the gap between the two bars, and it is measured in manager
                // Scale, not element units. Example: Position (10,4), Width 4, Height 2, Scale
                // 0.5: the left lead runs from (10,5) to (11.5,5).
                PointF lax = new PointF(contact.Position.X + contact.Width / 2 - lineSize, contact.Position.Y + contact.Height / 2);
                // a接点の左横線を描画
                manager.DrawLine(graphics, lex, lax, LineColor, 0.2f);
                // The right lead starts at lineSize right of the centre and runs to the right
                // edge; with the example values this is (12.5,5) to (14,5).
                PointF lbx = new PointF(contact.Position.X + contact.Width / 2 + lineSize, contact.Position.Y + contact.Height / 2);
                PointF lendx = new PointF(contact.Position.X + contact.Width, contact.Position.Y + contact.Height / 2);
                // a接点の右横線を描画
                manager.DrawLine(graphics, lbx, lendx, LineColor, 0.2f);
                // a接点の左縦線を描画
                lex = new PointF(contact.Position.X + contact.Width / 2 - lineSize, contact.Position.Y + contact.Height / 4);
                // The bars span the middle half of the height; with the example values the left
                // bar runs from (11.5,4.5) to (11.5,5.5).
                lax = new PointF(contact.Position.X + contact.Width / 2 - lineSize, contact.Position.Y + contact.Height * 3 / 4);
                manager.DrawLine(graphics, lex, lax, LineColor, 0.2f);
                // a接点の右縦線を描画
                lbx = new PointF(contact.Position.X + contact.Width / 2 + lineSize, contact.Position.Y + contact.Height / 4);
                // The right bar mirrors the left one at the centre plus lineSize, so it is
                // (12.5,4.5) to (12.5,5.5) in the example.
                lendx = new PointF(contact.Position.X + contact.Width / 2 + lineSize, contact.Position.Y + contact.Height * 3 / 4);
                manager.DrawLine(graphics, lbx, lendx, LineColor, 0.2f);

                // A null value becomes empty and the text is lowered with the given culture, so
                // "TRUE", "True" and "true" are treated alike here, unlike the exact spellings
                // used for blocks and coils.
                String lowerNegatedVal = (contact.Negated ?? "").ToLower(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                String lowerEdgeVal = (contact.Edge ?? "").ToLower(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);

                // Negationの値がtrueだった場合は、b接点を描画する
                if (lowerNegatedVal.Equals("true"))
                {
                    // The negation slash goes from the upper right to the lower left, inset to 3/4
                    // of lineSize; in the example it runs from (12.375,4.5) to (11.625,5.5),
                    // between the bars.
                    lex = new PointF(contact.Position.X + contact.Width / 2 + lineSize * 3 / 4, contact.Position.Y + contact.Height / 4);
                    lax = new PointF(contact.Position.X + contact.Width / 2 - lineSize * 3 / 4, contact.Position.Y + contact.Height * 3 / 4);
                    manager.DrawLine(graphics, lex, lax, LineColor, 0.2f);
                }
                // Edgeの値がrisingだった場合は、p上昇接点を描画する
                if (lowerEdgeVal.Equals("rising"))
                {
                    // A rising edge draws a vertical line through the centre; the negation and
                    // edge checks are independent, so a contact can show both a slash and an
                    // arrow.
                    lex = new PointF(contact.Position.X + contact.Width / 2, contact.Position.Y + contact.Height / 4);
                    lax = new PointF(contact.Position.X + contact.Width / 2, contact.Position.Y + contact.Height * 3 / 4);
                    manager.DrawLine(graphics, lex, lax, LineColor, 0.2f);
                    // 上矢頭を描画
                    lbx = new PointF(contact.Position.X + contact.Width / 2 + lineSize / 2, contact.Position.Y + contact.Height * 3f / 8f);
                    // Both head lines start at the top point and end 3/8 of the height down, each
                    // offset half a lineSize to one side, which forms an upward arrow.
                    manager.DrawLine(graphics, lex, lbx, LineColor, 0.2f);
                    // 下矢頭を描画
                    lbx = new PointF(contact.Position.X + contact.Width / 2 - lineSize / 2, contact.Position.Y + contact.Height * 3f / 8f);
                    manager.DrawLine(graphics, lex, lbx, LineColor, 0.2f);
                }
                // Edgeの値がfallingだった場合は、p下降接点を描画する
                if (lowerEdgeVal.Equals("falling"))
                {
                    // A falling edge draws the same centre line as a rising edge.
                    lex = new PointF(contact.Position.X + contact.Width / 2, contact.Position.Y + contact.Height / 4);
                    lax = new PointF(contact.Position.X + contact.Width / 2, contact.Position.Y + contact.Height * 3 / 4);
                    manager.DrawLine(graphics, lex, lax, LineColor, 0.2f);
                    // 上矢頭を描画
                    lbx = new PointF(contact.Position.X + contact.Width / 2 + lineSize / 2, contact.Position.Y + contact.Height * 5f / 8f);
                    // The heads start at the bottom point and end 5/8 of the height down, so the
                    // arrow points downward.
                    manager.DrawLine(graphics, lax, lbx, LineColor, 0.2f);
                    // 下矢頭を描画
                    lbx = new PointF(contact.Position.X + contact.Width / 2 - lineSize / 2, contact.Position.Y + contact.Height * 5f / 8f);
                    manager.DrawLine(graphics, lax, lbx, LineColor, 0.2f);
                }
                // Wires are drawn after the contact symbol here, not before it as for the boxed
                // elements; the contact has no fill to hide them.
                DrawConnectionPointIn(manager, graphics, contact.ConnectionPointIn);
                // 変数名を描画する
                manager.DrawText(graphics, contact.Variable,
                                 new RectangleF(contact.Position.X, contact.Position.Y - Height + contact.Height / 4,
                                                contact.Width, Height),
                                 VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Middle,
                                 new SizeF(contact.Width, Height),
                                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// コイルを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawCoils(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Each coil is drawn with leads like a contact, two arcs in place of the bars, an
            // optional S, R and slash mark, its wire and the variable name above.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.CoilIF coil in network.Coils)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(coil);
                    manager.DrawText(graphics, coil.ExecutionOrderId.ToString() + ":" + coil.LocalId.ToString() + ":[" + index.ToString() + "]",
                  new PointF(coil.Position.X + coil.Width * 0.8f, coil.Position.Y - coil.Height * 0.2f),
                  false,
                  Color.Red, System.Drawing.FontStyle.Regular);
                }
                // コンタクトの2本線の間隔としての値
                float lineSize = 1.0f * manager.Scale;
                // コイルの円弧要素の値
                int arcSize = 30;
                // a接点は(begin)⇒(B)、b接点は(A)⇒(end)、p接点は(begin)⇒(B)⇒(A)⇒(end)
                PointF lex = new PointF(coil.Position.X, coil.Position.Y + coil.Height / 2);
                // The leads stop lineSize short of the centre on each side, the same as for
                // contacts, which matches the arc radius of lineSize.
                PointF lax = new PointF(coil.Position.X + coil.Width / 2 - lineSize, coil.Position.Y + coil.Height / 2);
                // コイルの左横線を描画
                manager.DrawLine(graphics, lex, lax, LineColor, 0.2f);
                PointF lbx = new PointF(coil.Position.X + coil.Width / 2 + lineSize, coil.Position.Y + coil.Height / 2);
                PointF lendx = new PointF(coil.Position.X + coil.Width, coil.Position.Y + coil.Height / 2);
                // コイルの右横線を描画
                manager.DrawLine(graphics, lbx, lendx, LineColor, 0.2f);
                // SET/RESET記号の描画開始座標
                PointF opeCenter = new PointF(coil.Position.X + coil.Width / 2, coil.Position.Y + coil.Height / 2);
                // コイルの左側面の円弧を描画する
                manager.DrawArc(graphics, opeCenter, lineSize, 90 + arcSize, 180 - arcSize * 2, Color.Black);
                // コイルの右側面の円弧を描画する
                manager.DrawArc(graphics, opeCenter, lineSize, 270 + arcSize, 180 - arcSize * 2, Color.Black);
                // SET/RESET記号のサイズ
                float opeSize = lineSize / 2;
                // Storageの値がsetだった場合は、「S」を描画する
                if ("set".Equals(coil.Storage))
                {
                    manager.DrawS(graphics, opeCenter, opeSize, Color.Black);
                }
                // Storageの値がresetだった場合は、「R」を描画する
                else if ("reset".Equals(coil.Storage))
                {
                    // Set and reset are exclusive through the else, but the negation slash below
                    // is checked on its own and can overlay either letter.
                    manager.DrawR(graphics, opeCenter, opeSize, Color.Black);
                }
                // Negationの値がtrueだった場合は、「/」を描画する
                if (coil.Negated == "true" || coil.Negated == "TRUE")
                {
                    // Negation here accepts only the exact spellings "true" and "TRUE", as on
                    // block pins.
                    manager.DrawSlash(graphics, opeCenter, opeSize, Color.Black);
                }
                // Wires are drawn after the symbol, as for contacts.
                DrawConnectionPointIn(manager, graphics, coil.ConnectionPointIn);
                // 変数名を描画する
                manager.DrawText(graphics, coil.Variable,
                                 new RectangleF(coil.Position.X, coil.Position.Y - Height + coil.Height / 4,
                                                coil.Width, Height),
                                 VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Middle,
                                 new SizeF(coil.Width, Height),
                                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// ラベルを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawLabels(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            // Labels draw no wires; each one is a rounded box with a light cyan fill and its name
            // centred inside.
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.LabelIF label in network.Labels)
            {
                if (IsDrawExecutionOrder)
                {
                    Int32 index = network.Parts.IndexOf(label);
                    manager.DrawText(graphics, label.ExecutionOrderId.ToString() + ":" + label.LocalId.ToString() + ":[" + index.ToString() + "]",
                  new PointF(label.Position.X + label.Width * 0.9f, label.Position.Y - label.Height * 0.2f),
                  false,
                  Color.Red, System.Drawing.FontStyle.Regular);
                }
                // The box takes the middle half of the element height, as variable boxes do.
                RectangleF labelRect = new RectangleF(label.Position.X, label.Position.Y + label.Height / 4,
                                                      label.Width, label.Height / 2);
                // 囲み枠を描画する
                manager.DrawRoundedRect(graphics, labelRect, LineColor, Color.FromArgb(175, 238, 238), 0.5f);
                // ラベル名を真ん中に描画する
                manager.DrawText(graphics, label.Label, labelRect,
                                 VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                                 new SizeF(labelRect.Width, labelRect.Height),
                                 Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// コメントを描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="network">Networkを格納したNetworkIFのインスタンス</param>
        protected virtual void DrawComments(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network)
        {
            foreach (Mileria.Taldero.VerifyData.PcsXml.IF.CommentIF comment in network.Comments)
            {
                // Comments use the full element rectangle, not the middle-half box used by other
                // elements.
                RectangleF commentRect = new RectangleF(comment.Position.X, comment.Position.Y,
                                                      comment.Width, comment.Height);
                // 囲み枠を描画する
                manager.DrawRoundedRect(graphics, commentRect, LineColor, Color.FromArgb(255, 255, 224), 0.5f);
                // コメント名を真ん中に描画する
                if (null != comment.Content.Html)
                {
                    // The paragraph text is word-wrapped inside the full comment rectangle and
                    // centred both ways.
                    manager.DrawTextWrap(graphics, comment.Content.Html.Body.P.Text, commentRect,
                        VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                        Color.Black, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 接続情報を描画する(In側)
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="pointIn">ConnectionPointInIFのインスタンス</param>
        protected virtual void DrawConnectionPointIn(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.ConnectionPointInIF pointIn)
        {
            // A null point or a null connection list simply draws nothing.
            if (null != pointIn && null != pointIn.Connections)
            {
                foreach (Mileria.Taldero.VerifyData.PcsXml.IF.ConnectionIF connection in pointIn.Connections)
                {
                    //ConnectionFlags[.ConnectionInformation.Invisible]の値がfalse⇒描画する
                    if (null == connection.AddData || null == connection.AddData.Data || null == connection.AddData.Data.ConnectionInformation
                       || ("true" != connection.AddData.Data.ConnectionInformation.Invisible && "TRUE" != connection.AddData.Data.ConnectionInformation.Invisible))
                    {
                        // At least two positions are needed to form a segment; a single point or
                        // an empty list draws nothing.
                        if (null != connection.Positions && 1 < connection.Positions.Count)
                        {
                            // The points form an open polyline drawn segment by segment. Example:
                            // (0,0), (2,0), (2,3) gives two lines, (0,0)-(2,0) and (2,0)-(2,3).
                            PointF p1 = new PointF(connection.Positions[0].X, connection.Positions[0].Y);
                            PointF p2 = new PointF(0, 0);
                            for (int i = 1; i < connection.Positions.Count; i++)
                            {
                                p2.X = connection.Positions[i].X;
                                p2.Y = connection.Positions[i].Y;
                                manager.DrawLine(graphics, p1, p2, LineColor, 0.2f);
                                // PointF is a struct, so this copies the value, and overwriting p2
                                // on the next pass leaves p1 unchanged.
                                p1 = p2;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 接続情報を描画する
        /// </summary>
        /// <param name="manager">VerifyImageManagerのインスタンス</param>
        /// <param name="graphics">Graphicsのインスタンス</param>
        /// <param name="point">ConnectionPointIFのインスタンス</param>
        protected virtual void DrawConnectionPoint(VerifyImageManager manager, Graphics graphics, Mileria.Taldero.VerifyData.PcsXml.IF.ConnectionPointIF point)
        {
            // Same as DrawConnectionPointIn, but it takes a ConnectionPointIF; DrawBlocks uses it
            // for block input and in-out pins.
            if (null != point && null != point.Connections)
            {
                foreach (Mileria.Taldero.VerifyData.PcsXml.IF.ConnectionIF connection in point.Connections)
                {
                    //ConnectionFlags[.ConnectionInformation.Invisible]の値がfalse⇒描画する
                    if (null == connection.AddData || null == connection.AddData.Data || null == connection.AddData.Data.ConnectionInformation
                       || ("true" != connection.AddData.Data.ConnectionInformation.Invisible && "TRUE" != connection.AddData.Data.ConnectionInformation.Invisible))
                    {
                        // The same two-point minimum and polyline walk as the input-side method.
                        if (null != connection.Positions && 1 < connection.Positions.Count)
                        {
                            PointF p1 = new PointF(connection.Positions[0].X, connection.Positions[0].Y);
                            PointF p2 = new PointF(0, 0);
                            for (int i = 1; i < connection.Positions.Count; i++)
                            {
                                p2.X = connection.Positions[i].X;
                                p2.Y = connection.Positions[i].Y;
                                // Every segment uses LineColor at width 0.2, the same as all other
                                // wires.
                                manager.DrawLine(graphics, p1, p2, LineColor, 0.2f);
                                p1 = p2;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
