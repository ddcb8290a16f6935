/*
 * Makes a profile parts unit show a number on its bitmap shape, build its tooltip from the base
 * hint, slot details and the detail-settings comment, and hide the Settings context-menu entry.
 * Every other menu item is delegated to FXVProfilePartsUnit. InitializeNode has to run before the
 * node is shown so the numbering flag is set on the bitmap shape.
 */
using System;
using System.Drawing.Drawing2D;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [System.Serializable]
    public class FXVPartsPowerUnit : FXVProfilePartsUnit
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVPartsPowerUnit() : base()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public FXVPartsPowerUnit(FXVProfilePartsUnit src) : base(src)
        {

        }

        /// <summary>
        /// 複製インスタンス作成
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public override object Clone()
        {
            // The copy constructor accepts any FXVProfilePartsUnit, so the clone comes entirely
            // from the base copy logic; this class declares no fields of its own.
            return new FXVPartsPowerUnit(this);
        }

        /// <summary>
        /// ノードの初期化
        /// </summary>
        /// <param name="isReLoad"></param>
        public override void InitializeNode(bool isReLoad)
        {
            // デフォルトの初期化処理
            base.InitializeNode(isReLoad);

            // ShapeNode is expected to be a BaseBitmap; for any other shape the as-cast yields
            // null and the next line throws NullReferenceException.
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
            resultString.Append(base.GetToolTipPlusHint());

            // 詳細設定のコメントを付与する
            resultString.Append(this.GetToolTipHintComment());

            // GetToolTipPlusHint is called through base, so an override of it in a subclass of
            // this class is not used here.
            return DeleteEndOfLineParagraph(resultString.ToString());
        }

        /// <summary>
        /// 右クリック メニュー取得メソッド
        /// </summary>
        /// <param name="menuID">メニューの識別子</param>
        /// <returns>メニューの状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Enum values cast from integers outside MenuKind are rejected with
            // ArgumentOutOfRangeException before any menu lookup.
            if (Enum.IsDefined(typeof(MenuKind), menuID) == false)
            {
                throw new ArgumentOutOfRangeException();
            }

            var ret = MenuStatus.Non;

            switch (menuID)
            {
                case MenuKind.Settings:
                    ret = MenuStatus.Non;
                    break;
                default:
                    ret = base.GetShortCutMenu(menuID);
                    break;
            }

            return ret;
        }
    }
}
