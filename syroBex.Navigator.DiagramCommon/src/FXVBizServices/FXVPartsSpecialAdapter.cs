/*
 * Sets up a profile parts unit whose bitmap shape shows a number and whose tooltip joins the base
 * hint, the extra hint and the detail-settings comment. Right-click menus come unchanged from
 * FXVProfilePartsUnit.
 */
using System;
using System.Linq;
using System.Text;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// CC-Link IE Field ネットワーク変換ユニット部品クラス
    /// </summary>
    [System.Serializable]
    public class FXVPartsSpecialAdapter : FXVProfilePartsUnit
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVPartsSpecialAdapter() : base()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public FXVPartsSpecialAdapter(FXVPartsSpecialAdapter src) : base(src)
        {

        }

        /// <summary>
        /// 複製インスタンス作成
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public override object Clone()
        {
            // The clone is built by the base copy constructor; the class declares no fields of its
            // own.
            return new FXVPartsSpecialAdapter(this);
        }

        /// <summary>
        /// ノードの初期化
        /// </summary>
        /// <param name="isReLoad"></param>
        public override void InitializeNode(bool isReLoad)
        {
            // デフォルトの初期化処理
            base.InitializeNode(isReLoad);

            // ShapeNode must be a BaseBitmap; with any other shape the as-cast yields null and
            // setting NeedDisplayNumber throws NullReferenceException.
            var bitmapNode = this.ShapeNode as BaseBitmap;
            bitmapNode.NeedDisplayNumber = true;
        }

        /// <summary>
        /// ツールチップ文言を作成して返却する
        /// </summary>
        /// <returns>ツールチップ文言</returns>
        public override string GetToolTipHint()
        {
            var resultString = new System.Text.StringBuilder();

            // ツールチップの先頭表示文言
            resultString.Append(base.GetToolTipHint());

            // スロット番号など
            resultString.Append(this.GetToolTipPlusHint());

            // 詳細設定のコメントを付与する
            resultString.Append(this.GetToolTipHintComment());

            // GetToolTipPlusHint is called through this, so an override in a subclass is used. The
            // joined text then passes through DeleteEndOfLineParagraph before it is returned.
            return DeleteEndOfLineParagraph(resultString.ToString());
        }
    }
}
