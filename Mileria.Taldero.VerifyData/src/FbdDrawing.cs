/*
 * Lays out and scales FBD networks for drawing, extending PcsXmlDrawingBase with a DrawFbdParts
 * part drawer. Each override lets the base class handle the network first, then applies the same
 * operation to the network's action blocks. It places them with an extra offset of 3 or scales
 * them by a percentage.
 */
using System;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.PcsXml;
using Mileria.Taldero.Properties;
using Mileria.Taldero.VerifyData.FbdDraw;

namespace Mileria.Taldero.VerifyData
{
    //------------------------------------------------------------------------------
    /// <summary>
    ///【FBD】FbdDraw描画クラス。
    /// </summary>
    //------------------------------------------------------------------------------
    internal class FbdDrawing : PcsXmlDrawingBase
    {
        /// <summary>
        /// コンストラクタ。
        /// 渡されたイメージマネージャーのボックスを、編集します。（ボックス色, Sequence情報設定, 配置位置の調整）
        /// </summary>
        /// <param name="manager">描画対象のイメージマネージャーです。</param>
        public FbdDrawing(FbdVerifyImageManager manager)
            : base(manager, new DrawFbdParts())
        {
        }


        //------------------------------------------------------------------------------
        // オフセットを付け、ネットワーク内のボックスを配置する。
        //------------------------------------------------------------------------------
        //------------------------------------------------------------------------------
        //----<起点（0 , 0）に左からx, y文の余白を付けたネットワーク内の座標に、ネットワーク内のボックスを配置する。>
        //------------------------------------------------------------------------------
        protected override void SetNetworkAlignedPosition(NetworkIF network, int offsetX, int offsetY)
        {
            // The base call runs first with the caller's offsets. The +3 below changes only the
            // local copies, so it moves the action blocks alone.
            base.SetNetworkAlignedPosition(network, offsetX, offsetY);

            // Action offset
            offsetX += 3;
            offsetY += 3;
            // Example: offsets 10 and 20 pass 13 and 23 to each action block's SetAlignedPosition,
            // and then its size is aligned as well.
            foreach (ActionBlockIF action in network.ActionBlocks)
            {
                action.Position.SetAlignedPosition(offsetX, offsetY);
                action.SetAlignedSize();
            }
        }


        //------------------------------------------------------------------------------
        //報表/小図用に、0.01倍の単位で拡大・縮小した座標の配置をする。
        //-----------------------------------------------------------------------------
        protected override void Zoom(NetworkIF network, int scale)
        {
            float scl;

            base.Zoom(network, scale);
            // Converts percent to a factor: 150 gives 1.5 and 50 gives 0.5. The float literal
            // avoids integer division, which would turn 150 into 1.
            scl = scale / 100f;
            foreach (ActionBlockIF action in network.ActionBlocks)
            {
                action.Position.CalcScalingPosition(scl);
                action.CalcScalingSize(scl);
            }
        }
    }
}
