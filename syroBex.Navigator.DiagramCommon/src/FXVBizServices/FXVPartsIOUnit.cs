/*
 * Business service for an input/output unit shape that reuses the profile-unit behaviour of
 * FXVProfilePartsUnit and adds two things. After base initialization it turns on number display on
 * the bitmap shape. Its tooltip is the base text followed by the plus-object text and the comment.
 * Clone goes through the copy constructor, so the copy starts from the source's base state.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 入出力ユニットビジネスクラスです。
    /// </summary>
    [Serializable]
    public class FXVPartsIOUnit : FXVProfilePartsUnit
    {
        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsIOUnit() : base()
        { 
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsIOUnit(FXVPartsIOUnit src) : base(src)
        { 
        }
        #endregion

        #region 外部インターフェース
        /// <summary>
        /// ビジネスサービスを複写します。
        /// </summary>
        /// <returns>Object</returns>
        public override object Clone() 
        {
            return new FXVPartsIOUnit(this);
        }

        /// <summary>
        /// ビジネスインスタンスを初期化する
        /// </summary>
        /// <param name="isReLoad">再ロードフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            // Base initialization must run first because it prepares ShapeNode. The "as" cast
            // yields null when the node is not a BaseBitmap, and setting the property on null then
            // throws a NullReferenceException.
            base.InitializeNode(isReLoad);

            (this.ShapeNode as BaseBitmap).NeedDisplayNumber = true;
        }

        #region 略図図形情報へ返します。
        /// <summary>
        /// ツールチップで表示する文字列を返します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder msg = new StringBuilder();
            msg.Append(base.GetToolTipHint());      ///オブジェクト名、オブジェクトID、型式
            // The plus-object text is appended after the base text, so it always follows the name,
            // ID and model lines in the tooltip.
            msg.Append(this.GetToolTipPlusHint());  ///プラスオブジェクト名
            msg.Append(this.GetToolTipHintComment());

            // Each appended section ends with a paragraph break, and the break left after the last
            // section is stripped before the text is returned.
            return DeleteEndOfLineParagraph(msg.ToString());
        }
        #endregion
        #endregion
    }
}
