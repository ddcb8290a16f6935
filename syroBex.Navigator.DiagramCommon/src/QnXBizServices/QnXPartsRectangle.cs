/*
 * Represents a text rectangle part. Initialization first checks that the SC object is an
 * ERECTANGLE, then runs the text-rectangle setup and copies the node's Z order into the SC
 * object's draw order. Property changes go through the text-specific path. Updates from the SC
 * object run the base update, then copy the SC text into the node.
 */
using System;
using System.Drawing;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnXParts矩形クラス
    /// </summary>
    [Serializable]
    public class QnXPartsRectangle : AbstractQnXPartsFigure
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsRectangle()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元のサービスオブジェクト</param>
        public QnXPartsRectangle(QnXPartsRectangle src)
            : base(src)
        {

        }
        #endregion

        #region コピーメソッド
        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <remarks>複製メソッド(深いコピー)</remarks>
        /// <returns>複製したオブジェクト</returns>
        public override object Clone()
        {
            // The copy constructor adds nothing of its own, so the base copy constructor does all
            // the copying.
            return new QnXPartsRectangle(this);
        }
        #endregion

        #region 初期化メソッド
        /// <summary>
        /// 図形ノードの初期化
        /// </summary>
        /// <param name="isReLoad">読み込み時のTRUE</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The type is checked before any node setup, so a wrong object type fails with
            // InvalidOperationException before the node is touched.
            if (this.PartsAttributes.SCObject.ObjectType != ObjectType.ERECTANGLE)
            {
                //図形型が正しくない
                throw new InvalidOperationException();
            }

            //テキスト矩形の図形ノードの初期化
            base.InitializeNodeForText(isReLoad);

            //DiagramのZオーダーをSCオブジェクトの描画順に反映する
            SCObject scobj = (this.ShapeNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();
            // The SC object is reached through the node's own business service. Its draw order
            // takes the node's current Z order; for example, a node at Z order 5 gives DrawOrder
            // 5.
            scobj.DrawOrder = this.ShapeNode.ZOrder;

        }
        #endregion

        #region 更新メソッド
        /// <summary>
        /// 図形ノードに設定する情報の変更
        /// </summary>
        public override void ChangeProperty()
        {
            //テキスト矩形に対する図形プロパティの変更処理
            this.ChangePropertyForText();
        }
        #endregion

        #region SCオブジェクトへの編集反映メソッド
        /// <summary>
        /// SCオブジェクトに合わせて図形を変更
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            //基本の図形プロパティの変更処理
            base.UpdateNodeBySCObject();

            //SCオブジェクトの情報から矩形の図形テキストを生成する
            BaseRectangleText rectnode = this.ShapeNode as BaseRectangleText;
            // The node is cast to BaseRectangleText and the SC object to SCText. The node text is
            // replaced as a whole after the base update has run.
            SCText sctext = this.PartsAttributes.GetObject() as SCText;
            rectnode.Text = sctext.Text;

        }
        #endregion
    }
}
