/*
 * Handles a rectangle figure that carries text. Initialization checks that the backing SCObject is
 * an RFIGURE, runs the text-node setup and then records the shape's ZOrder as the stored draw
 * order. UpdateNodeBySCObject refreshes the displayed text from the SCText data after the base
 * refresh.
 */
using System;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 長方形図形
    /// </summary>
    [System.Serializable]
    public class FXVPartsRectangle : AbstractFXVPartsFigure
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVPartsRectangle() : base()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public FXVPartsRectangle(FXVPartsRectangle src) : base(src)
        {

        }

        /// <summary>
        /// 複製インスタンス作成
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public override object Clone()
        {
            return new FXVPartsRectangle(this);
        }

        /// <summary>
        /// ノードの初期化
        /// </summary>
        /// <param name="isReLoad"></param>
        /// <remarks>
        /// 以前は、各種データを派生先で書いていたが
        /// 最終的に基底のProfileBizNode_0_0_C_CMPLT_1のデータ書き出しを行なっているため
        /// 当処理でデータを設定する
        /// </remarks>
        public override void InitializeNode(bool isReLoad)
        {
            // Only RFIGURE objects may back this part; any other object type fails initialization
            // with InvalidOperationException before the node is touched.
            if (PartsAttributes.SCObject.ObjectType != ObjectType.RFIGURE)
            {
                throw new InvalidOperationException();
            }

            // デフォルトの初期化処理
            this.InitializeNodeForText(isReLoad);

            // 描画順データにZOrderを設定する
            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder
                = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// SCObjectのデータで部品の表示を更新する
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // The base refresh runs first and the text copy follows it. Both casts go through
            // object, so a shape that is not a BaseRectangleText, or data that is not SCText,
            // fails at run time with InvalidCastException.
            base.UpdateNodeBySCObject();

            ((BaseRectangleText)(object)this.ShapeNode).Text =
                ((SCText)(object)this.PartsAttributes.GetObject()).Text;
        }
    }
}
