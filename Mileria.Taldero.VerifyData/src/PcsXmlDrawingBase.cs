/*
 * Lays out, scales and draws pairs of networks whose parts carry their own positions and sizes.
 * Mapping walks a source list and a destination list index by index. It gives each pair the same X
 * and Y and a shared band as tall as the taller of the two, then stacks the bands downward. Zoom
 * rescales the stored geometry of each network and its parts by a percentage. Draw and
 * DrawForPrintPreview paint into a bitmap, skip networks outside the view and can frame the
 * focused network in red. Drawing reads the positions, sizes and network-number boxes that Mapping
 * sets, so Mapping must run first; the inherited ImageManager supplies scale, scroll offset and
 * view rectangles, and Drawer paints each network.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.PcsXmlDraw;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// PcsXml描画基底クラス
    /// </summary>
    public abstract class PcsXmlDrawingBase : DrawingBase
    {
        /// <summary>マージン(X)</summary>
        protected const int MarginX = 4;
        /// <summary>マージン(Y)</summary>
        protected const int MarginY = 2;

        #region パディング
        /// <summary>上のパディング</summary>
        protected const int PaddingTop    = 3; 
        /// <summary>左のパディング</summary>
        protected const int PaddingLeft   = 3; 
        /// <summary>右のパディング</summary>
        protected const int PaddingRight  = 3; 
        /// <summary>下のパディング</summary>
        protected const int PaddingBottom = 3; 
        #endregion

        #region 内部メンバ変数
        /// <summary>PcsXml部品描画</summary>
        protected DrawPcsXmlParts Drawer;
        #endregion

        /// <summary>
        /// PcsXml画像制御クラス
        /// </summary>
        protected PcsXmlVerifyImageManager PcsXmlImageManager { get { return ImageManager as PcsXmlVerifyImageManager; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="manager">画像制御クラス</param>
        /// <param name="drawer">PcsXml部品描画</param>
        public PcsXmlDrawingBase(PcsXmlVerifyImageManager manager, DrawPcsXmlParts drawer) : base(manager)
        {
            // Drawer is only used by the private Draw, once for each network whose band intersects
            // the view.
            this.Drawer = drawer;
        }

        #region 画像紐づけ

        #region 紐づけ処理 Mapping
        /// <summary>
        /// 紐づけ処理
        /// </summary>
        /// <typeparam name="T">IF型</typeparam>
        /// <param name="src">紐づけ元</param>
        /// <param name="dest">紐づけ先</param>
        public override void Mapping<T>(List<T> src, List<T> dest)
        {
            // List<T> is not covariant, so these casts succeed only when T is NetworkIF itself and
            // otherwise yield null; callers must pass network lists. Networks are paired by index,
            // so dest must hold at least as many entries as src.
            var srcProgress = src as List<NetworkIF>;
            var destProgress = dest as List<NetworkIF>;

            // offsetX is passed by ref, but the pair overload never changes it, so every network
            // starts at X = 0 + MarginX = 4. offsetY starts at 1 so that the first network-number
            // box, placed at offsetY - 1, begins at Y = 0.
            int offsetX = 0;
            int offsetY = 1;

            // Each iteration advances offsetY by the height of the pair's band, so networks stack
            // top to bottom in list order.
            for (int i = 0; i < src.Count; i++)
            {
                // The source network's NetworkNo.No is used as the number for both sides of the
                // pair.
                SetNetworkAlignedPosition(srcProgress[i].NetworkNo.No, srcProgress[i], destProgress[i], ref offsetX, ref offsetY);
            }
        }
        #endregion

        #region 拡大縮小 Zoom
        /// <summary>
        /// 拡大縮小
        /// </summary>
        /// <typeparam name="T">IF型</typeparam>
        /// <param name="src">紐づけ元</param>
        /// <param name="dest">紐づけ先</param>
        /// <param name="scale">スケール</param>
        public override void Zoom<T>(List<T> src, List<T> dest, int scale)
        {
            // Source and destination are scaled by the same factor so matched networks stay lined
            // up; elements are cast with as, so each must be a NetworkIF.
            src.ForEach(network => Zoom(network as NetworkIF, scale));
            dest.ForEach(network => Zoom(network as NetworkIF, scale));
        }
        #endregion

        #endregion

        #region 画像描画

        #region 画像描画 Draw
        /// <summary>
        /// 画像描画
        /// </summary>
        /// <typeparam name="T">IF型</typeparam>
        /// <param name="parts">Progress or Diff</param>
        /// <param name="area">描画領域</param>
        /// <param name="image">Bitmap</param>
        /// <param name="drawFocus">フォーカス描画フラグ(default = true)</param>
        /// <returns>ビットマップ</returns>
        public override Bitmap Draw<T>(List<T> parts, RectangleF area, Bitmap image, bool drawFocus = true)
        {
            // The parts list goes through the same List<NetworkIF> cast as Mapping; the bitmap
            // returned may be a new object rather than image, as PrintPage shows.
            return PrintPage(parts as List<NetworkIF>, area, image, drawFocus);
        }
        #endregion

        #region 印刷プレビュー用画像描画 DrawForPrintPreview
        /// <summary>
        /// 印刷プレビュー用画像描画
        /// </summary>
        /// <typeparam name="T">IF型</typeparam>
        /// <param name="parts">Progress or Diff</param>
        /// <param name="area">描画領域</param>
        /// <param name="isPrint">印刷画像フラグ</param>
        /// <returns>ビットマップ</returns>
        public override Bitmap DrawForPrintPreview<T>(List<T> parts, RectangleF area, bool isPrint)
        {
            // Unlike Draw, this path always allocates a new bitmap and never draws the focus
            // frame.
            return PrintPageForPrintPreview(parts as List<NetworkIF>, area, isPrint);
        }
        #endregion

        #region 拡大縮小 Zoom
        /// <summary>
        /// 拡大縮小
        /// </summary>
        /// <param name="network">ネットワーク</param>
        /// <param name="scale">スケール</param>
        protected virtual void Zoom(NetworkIF network, int scale)
        {
            // scale is a percentage; casting before dividing keeps the fraction, so 75 gives 0.75f
            // where integer division would give 0, and 150 gives 1.5f.
            float zoomScale = (float)scale / 100;

            // The network rectangle is scaled first, then the parts below; this walk visits the
            // same part kinds as the single-network SetNetworkAlignedPosition, so a part kind
            // added to one should be added to the other, or that part would no longer match the
            // others after zooming.
            network.CalcScalingRect(zoomScale);

            #region ブロック
            foreach (BlockIF block in network.Blocks)
            {
                // Block position and size scale independently; the block's variables have no
                // positions of their own here, only connection points and the bend points of their
                // wires.
                block.Position.CalcScalingPosition(zoomScale);
                block.CalcScalingSize(zoomScale);

                //入力変数
                foreach (VariableIF inVariable in block.InputVariables)
                {
                    // A block input variable only has an incoming connection point; its relative
                    // position is scaled, then each bend point of each wire leading into it.
                    if (inVariable.ConnectionPointIn != null)
                    {
                        inVariable.ConnectionPointIn.RelPosition.CalcScalingPosition(zoomScale);
                        // Connections may be null even when the point exists, so both are checked
                        // before walking the wire positions.
                        if (inVariable.ConnectionPointIn.Connections != null)
                        {
                            foreach (ConnectionIF connection in inVariable.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.CalcScalingPosition(zoomScale);
                                }
                            }
                        }
                    }
                }
                //入出力変数
                foreach (VariableIF inoutVariable in block.InOutVariables)
                {
                    // In-out variables can have wires on both sides, so the incoming and outgoing
                    // points are handled separately.
                    if (inoutVariable.ConnectionPointIn != null)
                    {
                        inoutVariable.ConnectionPointIn.RelPosition.CalcScalingPosition(zoomScale);
                        if (inoutVariable.ConnectionPointIn.Connections != null)
                        {
                            foreach (ConnectionIF connection in inoutVariable.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.CalcScalingPosition(zoomScale);
                                }
                            }
                        }
                    }
                    // Outgoing side of the same in-out variable, handled with the same null checks
                    // as the incoming side.
                    if (inoutVariable.ConnectionPointOut != null)
                    {
                        inoutVariable.ConnectionPointOut.RelPosition.CalcScalingPosition(zoomScale);
                        if (inoutVariable.ConnectionPointOut.Connections != null)
                        {
                            foreach (ConnectionIF connection in inoutVariable.ConnectionPointOut.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.CalcScalingPosition(zoomScale);
                                }
                            }
                        }
                    }
                }
                //出力変数
                foreach (VariableIF outVariable in block.OutputVariables)
                {
                    // Block output variables only carry an outgoing connection point.
                    if (outVariable.ConnectionPointOut != null)
                    {
                        outVariable.ConnectionPointOut.RelPosition.CalcScalingPosition(zoomScale);
                        if (outVariable.ConnectionPointOut.Connections != null)
                        {
                            foreach (ConnectionIF connection in outVariable.ConnectionPointOut.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.CalcScalingPosition(zoomScale);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 入力変数イメージ
            // Input variable images have no incoming connection, so only their own position and
            // size are scaled.
            foreach (InVariableIF inVariable in network.InVariables)
            {
                inVariable.Position.CalcScalingPosition(zoomScale);
                inVariable.CalcScalingSize(zoomScale);
            }
            #endregion

            #region 入出力変数イメージ
            foreach (InOutVariableIF inoutVariable in network.InOutVariables)
            {
                inoutVariable.Position.CalcScalingPosition(zoomScale);
                inoutVariable.CalcScalingSize(zoomScale);
                // Only the incoming side of an in-out variable image has its wire points walked
                // here.
                if (inoutVariable.ConnectionPointIn != null)
                {
                    if (inoutVariable.ConnectionPointIn.Connections != null)
                    {
                        foreach (ConnectionIF connection in inoutVariable.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF position in connection.Positions)
                            {
                                position.CalcScalingPosition(zoomScale);
                            }
                        }
                    }
                }
            }
            #endregion

            #region 出力変数イメージ
            foreach (OutVariableIF outVariable in network.OutVariables)
            {
                outVariable.Position.CalcScalingPosition(zoomScale);
                outVariable.CalcScalingSize(zoomScale);
                // Output variable images take wires in, so their route points are scaled like
                // those of returns, contacts and coils.
                if (outVariable.ConnectionPointIn != null)
                {
                    if (outVariable.ConnectionPointIn.Connections != null)
                    {
                        foreach (ConnectionIF connection in outVariable.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF position in connection.Positions)
                            {
                                position.CalcScalingPosition(zoomScale);
                            }
                        }
                    }
                }
            }
            #endregion

            #region ラベル
            // Labels, like comments at the end, have only a position and a size to scale.
            foreach (LabelIF label in network.Labels)
            {
                label.Position.CalcScalingPosition(zoomScale);
                label.CalcScalingSize(zoomScale);
            }
            #endregion

            #region リターン
            foreach (ReturnIF returnObject in network.Returns)
            {
                returnObject.Position.CalcScalingPosition(zoomScale);
                returnObject.CalcScalingSize(zoomScale);
                // The combined check skips returns that have no incoming point or whose point has
                // no wires.
                if (returnObject.ConnectionPointIn != null && returnObject.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in returnObject.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcScalingPosition(zoomScale);
                        }
                    }
                }
            }
            #endregion

            #region ジャンプ
            foreach (JumpIF jump in network.Jumps)
            {
                jump.Position.CalcScalingPosition(zoomScale);
                jump.CalcScalingSize(zoomScale);
                // Jumps follow the same pattern as returns: position, size, then the bend points
                // of incoming wires.
                if (jump.ConnectionPointIn != null && jump.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in jump.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcScalingPosition(zoomScale);
                        }
                    }
                }
            }
            #endregion

            #region コネクタ
            // Connectors are handled exactly like jumps and returns.
            foreach (ConnectorIF connector in network.Connectors)
            {
                connector.Position.CalcScalingPosition(zoomScale);
                connector.CalcScalingSize(zoomScale);
                if (connector.ConnectionPointIn != null && connector.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in connector.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcScalingPosition(zoomScale);
                        }
                    }
                }
            }
            #endregion
      
            #region 左電源線
            foreach (LeftPowerRailIF leftPowerRail in network.LeftPowerRails)
            {
                leftPowerRail.Position.CalcScalingPosition(zoomScale);
                leftPowerRail.CalcScalingSize(zoomScale);
                // A left power rail has only outgoing points, and just their relative offsets are
                // scaled; no wire positions are reached from the rail.
                if (leftPowerRail.ConnectionPointOuts != null)
                {
                    foreach (ConnectionPointIF connectionPoint in leftPowerRail.ConnectionPointOuts)
                    {
                        connectionPoint.RelPosition.CalcScalingPosition(zoomScale);
                    }
                }
            }
            #endregion
      
            #region 接点
            foreach (ContactIF contact in network.Contacts)
            {
                contact.Position.CalcScalingPosition(zoomScale);
                contact.CalcScalingSize(zoomScale);
                // Contacts scale their incoming wires only; nothing on their outgoing side is
                // visited.
                if(contact.ConnectionPointIn != null && contact.ConnectionPointIn.Connections != null)
                {
                    foreach(ConnectionIF connection in contact.ConnectionPointIn.Connections)
                    {
                        foreach(PositionIF position in connection.Positions)
                        {
                            position.CalcScalingPosition(zoomScale);
                        }
                    }
                }
            }
            #endregion
      
            #region コイル
            foreach (CoilIF coil in network.Coils)
            {
                coil.Position.CalcScalingPosition(zoomScale);
                coil.CalcScalingSize(zoomScale);
                // Coils, like contacts, have only incoming wires walked.
                if (coil.ConnectionPointIn != null && coil.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in coil.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcScalingPosition(zoomScale);
                        }
                    }
                }
            }
            #endregion
      
            #region コメント
            // Comments have no connections, so only position and size change.
            foreach (CommentIF comment in network.Comments)
            {
                comment.Position.CalcScalingPosition(zoomScale);
                comment.CalcScalingSize(zoomScale);
            }
            #endregion
      
        }
        #endregion

        /// <summary>
        /// ネットワークを配置する処理
        /// </summary>
        /// <param name="networkNo">ネットワークNo</param>
        /// <param name="srcNetwork">原表</param>
        /// <param name="dstNetwork">差分表</param>
        /// <param name="offsetX">X座標</param>
        /// <param name="offsetY">Y座標</param>
        protected virtual void SetNetworkAlignedPosition(
            int networkNo,
            NetworkIF srcNetwork, NetworkIF dstNetwork,
            ref int offsetX, ref int offsetY)
        {
            // Both sides get the same X and Y, so a source network and its destination counterpart
            // sit at the same place in their own images; offsetX and offsetY are passed by value
            // here, so these calls cannot move them.
            SetNetworkAlignedPosition(srcNetwork, offsetX + MarginX, offsetY);
            SetNetworkAlignedPosition(dstNetwork, offsetX + MarginX, offsetY);

            //原表と差分表の位置が大きいほうに合わせる
            if (srcNetwork.AlignedHeight >= dstNetwork.AlignedHeight)
            {
                // Example: src OriginalHeight 10 and dst 8 give aligned heights 16 and 14, so both
                // NetworkNo entries get networkNo, 0, offsetY - 1, MarginX - 1 = 3 and a height of
                // 16 + MarginY = 18. On a tie this branch runs, and either branch would give the
                // same values.
                srcNetwork.NetworkNo.SetNetworkInfo
                    (networkNo, 0, offsetY - 1, MarginX - 1, srcNetwork.AlignedHeight + MarginY);
                dstNetwork.NetworkNo.SetNetworkInfo
                    (networkNo, 0, offsetY - 1, MarginX - 1, srcNetwork.AlignedHeight + MarginY);

                // With offsetY = 1 and a band of 18, the next pair starts at Y = 19, and its
                // number box at 18, right where this band ends.
                offsetY += srcNetwork.AlignedHeight + MarginY;
            }
            else
            {
                // Destination taller: the same values as above, built from
                // dstNetwork.AlignedHeight.
                srcNetwork.NetworkNo.SetNetworkInfo
                    (networkNo, 0, offsetY - 1, MarginX - 1, dstNetwork.AlignedHeight + MarginY);
                dstNetwork.NetworkNo.SetNetworkInfo
                    (networkNo, 0, offsetY - 1, MarginX - 1, dstNetwork.AlignedHeight + MarginY);

                offsetY += dstNetwork.AlignedHeight + MarginY;
            }
        }

        /// <summary>
        /// ネットワークを配置する処理
        /// </summary>
        /// <param name="network">ネットワーク</param>
        /// <param name="offsetX">X座標</param>
        /// <param name="offsetY">Y座標</param>
        protected virtual void SetNetworkAlignedPosition(NetworkIF network, int offsetX, int offsetY)
        {
            // The working X, Y, Width and Height are overwritten below with these aligned values,
            // so any values they held before are replaced.
            network.AlignedX = offsetX;
            network.AlignedY = offsetY;
            // Padding grows the frame by 3 on each side: an original 40 x 10 network becomes 46 x
            // 16.
            network.AlignedHeight = network.OriginalHeight + PaddingTop + PaddingBottom;
            network.AlignedWidth = network.OriginalWidth + PaddingLeft + PaddingRight;
            network.X = network.AlignedX;
            network.Y = network.AlignedY;
            network.Width = network.AlignedWidth;
            network.Height = network.AlignedHeight;

            // These are local copies, so moving them inward by the padding only affects the origin
            // handed to the parts; from Mapping that origin is X = 4 + 3 = 7 and Y = offsetY + 3.
            offsetX += PaddingLeft;
            offsetY += PaddingTop;

            #region ブロック
            // Parts and wire bend points receive the padded network origin, while connection
            // points get (0, 0) because their positions are relative to their owning part.
            foreach (BlockIF block in network.Blocks)
            {
                block.Position.SetAlignedPosition(offsetX, offsetY);
                block.SetAlignedSize();

                //入力変数
                foreach (VariableIF inVariable in block.InputVariables)
                {
                    if (inVariable.ConnectionPointIn != null)
                    {
                        // Relative connection point, so no network offset is applied.
                        inVariable.ConnectionPointIn.RelPosition.SetAlignedPosition(0, 0);
                        if (inVariable.ConnectionPointIn.Connections != null)
                        {
                            foreach (ConnectionIF connection in inVariable.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.SetAlignedPosition(offsetX, offsetY);
                                }
                            }
                        }
                    }
                }
                //入出力変数
                foreach (VariableIF inoutVariable in block.InOutVariables)
                {
                    if (inoutVariable.ConnectionPointIn != null)
                    {
                        inoutVariable.ConnectionPointIn.RelPosition.SetAlignedPosition(0, 0);
                        if (inoutVariable.ConnectionPointIn.Connections != null)
                        {
                            foreach (ConnectionIF connection in inoutVariable.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.SetAlignedPosition(offsetX, offsetY);
                                }
                            }
                        }
                    }
                    if (inoutVariable.ConnectionPointOut != null)
                    {
                        inoutVariable.ConnectionPointOut.RelPosition.SetAlignedPosition(0, 0);
                        if (inoutVariable.ConnectionPointOut.Connections != null)
                        {
                            foreach (ConnectionIF connection in inoutVariable.ConnectionPointOut.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.SetAlignedPosition(offsetX, offsetY);
                                }
                            }
                        }
                    }
                }
                //出力変数
                foreach (VariableIF outVariable in block.OutputVariables)
                {
                    if (outVariable.ConnectionPointOut != null)
                    {
                        outVariable.ConnectionPointOut.RelPosition.SetAlignedPosition(0, 0);
                        if (outVariable.ConnectionPointOut.Connections != null)
                        {
                            foreach (ConnectionIF connection in outVariable.ConnectionPointOut.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.SetAlignedPosition(offsetX, offsetY);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 入力変数イメージ
            foreach (InVariableIF inVariable in network.InVariables)
            {
                inVariable.Position.SetAlignedPosition(offsetX, offsetY);
                inVariable.SetAlignedSize();
            }
            #endregion

            #region 入出力変数イメージ
            foreach (InOutVariableIF inoutVariable in network.InOutVariables)
            {
                inoutVariable.Position.SetAlignedPosition(offsetX, offsetY);
                inoutVariable.SetAlignedSize();
                if (inoutVariable.ConnectionPointIn != null)
                {
                    if (inoutVariable.ConnectionPointIn.Connections != null)
                    {
                        foreach (ConnectionIF connection in inoutVariable.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF position in connection.Positions)
                            {
                                position.SetAlignedPosition(offsetX, offsetY);
                            }
                        }
                    }
                }
            }
            #endregion

            #region 出力変数イメージ
            foreach (OutVariableIF outVariable in network.OutVariables)
            {
                outVariable.Position.SetAlignedPosition(offsetX, offsetY);
                outVariable.SetAlignedSize();
                if (outVariable.ConnectionPointIn != null)
                {
                    if (outVariable.ConnectionPointIn.Connections != null)
                    {
                        foreach (ConnectionIF connection in outVariable.ConnectionPointIn.Connections)
                        {
                            foreach (PositionIF position in connection.Positions)
                            {
                                position.SetAlignedPosition(offsetX, offsetY);
                            }
                        }
                    }
                }
            }
            #endregion

            #region ラベル
            foreach (LabelIF label in network.Labels)
            {
                label.Position.SetAlignedPosition(offsetX, offsetY);
                label.SetAlignedSize();
            }
            #endregion

            #region リターン
            foreach (ReturnIF returnObject in network.Returns)
            {
                returnObject.Position.SetAlignedPosition(offsetX, offsetY);
                returnObject.SetAlignedSize();
                if (returnObject.ConnectionPointIn != null && returnObject.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in returnObject.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.SetAlignedPosition(offsetX, offsetY);
                        }
                    }
                }
            }
            #endregion

            #region ジャンプ
            foreach (JumpIF jump in network.Jumps)
            {
                jump.Position.SetAlignedPosition(offsetX, offsetY);
                jump.SetAlignedSize();
                if (jump.ConnectionPointIn != null && jump.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in jump.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.SetAlignedPosition(offsetX, offsetY);
                        }
                    }
                }
            }
            #endregion

            #region コネクタ
            foreach (ConnectorIF connector in network.Connectors)
            {
                connector.Position.SetAlignedPosition(offsetX, offsetY);
                connector.SetAlignedSize();
                if (connector.ConnectionPointIn != null && connector.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in connector.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.SetAlignedPosition(offsetX, offsetY);
                        }
                    }
                }
            }
            #endregion
      
            #region 左電源線
            foreach (LeftPowerRailIF leftPowerRail in network.LeftPowerRails)
            {
                leftPowerRail.Position.SetAlignedPosition(offsetX, offsetY);
                leftPowerRail.SetAlignedSize();
                // Rail outgoing points are relative as well, so they also get (0, 0).
                if (leftPowerRail.ConnectionPointOuts != null)
                {
                    foreach (ConnectionPointIF connectionPoint in leftPowerRail.ConnectionPointOuts)
                    {
                        connectionPoint.RelPosition.SetAlignedPosition(0, 0);
                    }
                }
            }
            #endregion
      
            #region 接点
            foreach (ContactIF contact in network.Contacts)
            {
                contact.Position.SetAlignedPosition(offsetX, offsetY);
                contact.SetAlignedSize();
                if(contact.ConnectionPointIn != null && contact.ConnectionPointIn.Connections != null)
                {
                    foreach(ConnectionIF connection in contact.ConnectionPointIn.Connections)
                    {
                        foreach(PositionIF position in connection.Positions)
                        {
                            position.SetAlignedPosition(offsetX, offsetY);
                        }
                    }
                }
            }
            #endregion
      
            #region コイル
            foreach (CoilIF coil in network.Coils)
            {
                coil.Position.SetAlignedPosition(offsetX, offsetY);
                coil.SetAlignedSize();
                if (coil.ConnectionPointIn != null && coil.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF connection in coil.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.SetAlignedPosition(offsetX, offsetY);
                        }
                    }
                }
            }
            #endregion
      
            #region コメント
            // Comments only need their position and size aligned.
            foreach (CommentIF comment in network.Comments)
            {
                comment.Position.SetAlignedPosition(offsetX, offsetY);
                comment.SetAlignedSize();
            }
            #endregion
      
        }

        /// <summary>
        /// ページを印刷する処理
        /// </summary>
        /// <param name="networks">ネットワークリスト</param>
        /// <param name="drawArea">描画エリア</param>
        /// <param name="image">ビットマップ</param>
        /// <param name="drawFocus">フォーカス描画フラグ</param>
        /// <returns>ビットマップ</returns>
        private Bitmap PrintPage(List<NetworkIF> networks, RectangleF drawArea, Bitmap image = null, bool drawFocus = true)
        {
            // The caller's bitmap is reused when it is at least as large as drawArea in both
            // dimensions.
            Bitmap retImage = image;
            if (retImage != null)
            {
                // If either side is too small, the caller's bitmap is disposed and replaced, so
                // the caller must switch to the returned bitmap and stop using the one it passed
                // in.
                if (retImage.Width < drawArea.Width || retImage.Height < drawArea.Height)
                {
                    retImage.Dispose();
                    // The replacement is exactly drawArea truncated to int (300.7 becomes 300);
                    // the minimum sizes used below are not applied here.
                    retImage = new Bitmap((int)drawArea.Width, (int)drawArea.Height);
                }
            }
            else
            {
                // With no bitmap given, a side smaller than MinBitmapWidth or MinBitmapHeight is
                // widened to that minimum.
                retImage = new Bitmap(Math.Max((int)drawArea.Width, MinBitmapWidth), Math.Max((int)drawArea.Height, MinBitmapHeight));
            }

            using (Graphics g = Graphics.FromImage(retImage))
            {
                // Clearing is needed because a reused bitmap still holds the previous image.
                g.Clear(Color.White);

                // The page rectangle comes from ImageManager.DrawFrame rather than drawArea and
                // starts at the origin; it is passed to DrawRect with white for both colours.
                RectangleF pageRect = new RectangleF(0, 0, ImageManager.DrawFrame.Width, ImageManager.DrawFrame.Height);
                ImageManager.DrawRect(g, pageRect, Color.White, Color.White, 0.1f);

                // The Graphics is disposed when the using block ends, after all drawing, while the
                // bitmap itself goes back to the caller.
                Draw(g, networks, drawArea, drawFocus);
            }

            return retImage;
        }

        /// <summary>
        /// 印刷プレビュー用ページ印刷
        /// </summary>
        /// <param name="networks">ネットワークリスト</param>
        /// <param name="drawArea">描画エリア</param>
        /// <param name="isPrint">印刷可能な画像を作成するフラグ</param>
        /// <returns>ビットマップ</returns>
        /// <remarks>印刷プレビュー用ページ印刷処理追加</remarks>
        private Bitmap PrintPageForPrintPreview(List<NetworkIF> networks, RectangleF drawArea, bool isPrint)
        {
            // A fresh bitmap is allocated on every call, with the same minimum sizes as PrintPage.
            Bitmap retImage = new Bitmap(Math.Max((int)drawArea.Width, MinBitmapWidth), Math.Max((int)drawArea.Height, MinBitmapHeight));

            using (Graphics g = Graphics.FromImage(retImage))
            {
                // Only printable images get a white background; otherwise the bitmap keeps the
                // initial pixels of a new Bitmap, which are transparent.
                if (isPrint == true)
                {
                    g.Clear(Color.White);
                }

                // Focus is always off here, so the preview never shows the red frame.
                Draw(g, networks, drawArea, false);
            }

            return retImage;
        }

        /// <summary>
        /// 部品の描画処理
        /// </summary>
        /// <param name="graphics">Graphic</param>
        /// <param name="networks">ネットワークリスト</param>
        /// <param name="drawArea">描画領域</param>
        /// <param name="drawFocus">フォーカス描画フラグ</param>
        private void Draw(Graphics graphics, List<NetworkIF> networks, RectangleF drawArea, bool drawFocus)
        {
            // viewRect is used for the visibility tests, while the clip region from
            // CreateImageRect limits what painting can touch until ResetClip at the end.
            RectangleF viewRect = ImageManager.CreateViewRect(drawArea);
            graphics.SetClip(ImageManager.CreateImageRect(drawArea));

            foreach (var ntw in networks)
            {
                // The test rectangle is converted to view space: scaled by BaseScale, then shifted
                // by DrawOffset and ViewMargin. It starts at the network-number box and runs to
                // the network's right edge, so a network is still drawn when only its number
                // column is visible. Example: BaseScale 2, NetworkNo.Position.X 3, DrawOffset.X
                // 100 and ViewMargin.Width 10 give X = 6 - 100 - 10 = -104.
                RectangleF rect = new RectangleF(
                    (ntw.NetworkNo.Position.X * ImageManager.BaseScale - ImageManager.DrawOffset.X) - ImageManager.ViewMargin.Width,
                    (ntw.NetworkNo.Position.Y * ImageManager.BaseScale - ImageManager.DrawOffset.Y) - ImageManager.ViewMargin.Height,
                    (ntw.X + ntw.Width - ntw.NetworkNo.Position.X) * ImageManager.BaseScale,
                    ntw.NetworkNo.Height * ImageManager.BaseScale);

                // Networks outside the view are skipped entirely; those touching it are painted in
                // full, with the clip trimming any overflow.
                if (viewRect.IntersectsWith(rect) == true)
                {
                    Drawer.Draw(ImageManager, graphics, ntw);
                }
            }

            //フォーカスが当たっている部品
            if (drawFocus == true
              && PcsXmlImageManager.FocusNetwork != null)
            {
                //原表側に合わせてフォーカス描画を行う
                NetworkIF focusNetwork = null;
                // networks[0] is read, so the list must not be empty whenever drawFocus is true
                // and a focus network is set. When its CompSide is 1, the focus network's
                // PairNetwork is framed instead of the focus network itself.
                if (1 == networks[0].CompSide)
                {
                    focusNetwork = PcsXmlImageManager.FocusNetwork.PairNetwork;
                }
                else
                {
                    focusNetwork = PcsXmlImageManager.FocusNetwork;
                }

                // This rectangle is used only for the visibility test. It is scaled and scrolled
                // like the test for drawing networks above.
                RectangleF rect = new RectangleF(
                    (focusNetwork.X * ImageManager.BaseScale - ImageManager.DrawOffset.X) - ImageManager.ViewMargin.Width,
                    (focusNetwork.Y * ImageManager.BaseScale - ImageManager.DrawOffset.Y) - ImageManager.ViewMargin.Height,
                    focusNetwork.Width * ImageManager.BaseScale, focusNetwork.Height * ImageManager.BaseScale);
                // Unlike the band test above, this rectangle covers only the network's own X, Y,
                // Width and Height, without the number column.
                if (viewRect.IntersectsWith(rect) == true)
                {
                    // DrawRect receives the network's own coordinates without BaseScale,
                    // DrawOffset or ViewMargin, just as PrintPage passes DrawFrame's size
                    // unscaled.
                    rect = new RectangleF(
                      focusNetwork.X, focusNetwork.Y,
                      focusNetwork.Width, focusNetwork.Height);
                    // Red, with Color.Empty as the second colour; the frame is drawn after all
                    // networks, so none of them can cover it.
                    ImageManager.DrawRect(graphics, rect, Color.Red, Color.Empty, 0.1f);
                }
            }

            // Resetting the clip leaves the Graphics unclipped for any drawing done after this
            // method returns.
            graphics.ResetClip();
        }
        #endregion
    }
}
