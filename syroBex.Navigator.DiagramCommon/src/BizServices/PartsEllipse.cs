using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Runtime.Serialization;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// 基本図形部品(楕円)を表現するクラス
    /// </summary>
    [Serializable]
    public class PartsEllipse : BasePartsFigure
    {
        #region ------ [CONSTRUCTOR] ------
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public PartsEllipse()
            : base()
        {
        }

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        /// <param name="src">コピー元のオブジェクト</param>
        public PartsEllipse(PartsEllipse src) : base(src)
        {
        }

        /// <summary>
        /// Deserialize時に使用します。
        /// </summary>
        /// <param name="info">型指定したシリアル化済オブジェクトのすべてのデータを格納するのに必要な情報を保持する SerializationInfo。</param>
        /// <param name="context">コンテキストを含んでいて、シリアル化したオブジェクトの転送元および転送先を示す StreamingContext 構造体。</param>
        protected PartsEllipse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// クローンを作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new PartsEllipse(this);
        }
        #endregion

        #region ------ [PUBLIC] ------
        /// <summary>
        /// ノードの初期化を行う
        /// </summary>
        /// <param name="isReLoad">再読み込みかどうか</param>
        public override void InitializeNode(bool isReLoad)
        {
            // Uses the text-figure initialization instead of the unit path. Afterwards the shape's
            // current ZOrder is copied into the object's DrawOrder, so the saved object keeps the
            // stacking position the node has on the diagram.
            this.InitializeNodeForText(isReLoad);

            //zオーダーセット
            ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
        }

        /// <summary>
        /// オプションで属性が変更された場合
        /// に呼び出される処理
        /// </summary>
        public override void ChangeProperty()
        {
            // Attribute changes go through the shared text-figure handling; this ellipse adds
            // nothing of its own.
            this.ChangePropertyForText();
        }

        public override void UpdateNodeBySCObject()
        {
            // As for the rectangle: properties first, then the text of the SCText object.
            ChangeProperty();
            ((BaseEllipseText)ShapeNode).Text = ((SCText)PartsAttributes.GetObject()).Text;
        }
        #endregion
    }
}
