/*
 * Handles a text box figure. Initialization runs the text-node setup and then stores the shape's
 * ZOrder as the data's draw order. UpdateNodeBySCObject rewrites the displayed text from the
 * SCText data after the base refresh. Unlike the rectangle figure, initialization has no
 * object-type check.
 */
using System;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// テキストボックス図形
    /// </summary>
    [System.Serializable]
    public class FXVPartsTextBox : AbstractFXVPartsFigure
    {
        #region コンストラクタ/コピーコンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVPartsTextBox() : base()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public FXVPartsTextBox(FXVPartsTextBox src) : base(src)
        {

        }

        /// <summary>
        /// 複製インスタンス作成
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public override object Clone()
        {
            return new FXVPartsTextBox(this);
        }
        #endregion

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
            // The text is written after the base refresh. The casts go through object, so a shape
            // that is not a BaseTextbox, or data that is not SCText, throws InvalidCastException
            // at run time.
            base.UpdateNodeBySCObject();

            ((BaseTextbox)(object)this.ShapeNode).Text =
                ((SCText)(object)this.PartsAttributes.GetObject()).Text;
        }
    }
}
