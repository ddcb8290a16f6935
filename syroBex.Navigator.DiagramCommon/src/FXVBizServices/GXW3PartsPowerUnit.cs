/*
 * Specializes the power unit part for GXW3. Clones keep the GXW3 type and a double-click triggers
 * no action. The shortcut menu reports the parameter entry as unavailable and defers every other
 * entry to the base class.
 */
using System;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3PartsPowerUnit : FXVPartsPowerUnit
    {
        #region 実装
        #region 初期化

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GXW3PartsPowerUnit()
        {
        }
        #endregion

        #region Clone

        /// <summary>
        /// 自分自身のクローンを生成する
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public GXW3PartsPowerUnit(GXW3PartsPowerUnit src) : base(src)
        {
        }

        /// <summary>
        /// システム標準のクローン生成メソッド
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public override object Clone()
        {
            // The copy constructor keeps the clone of GXW3 type.
            return new GXW3PartsPowerUnit(this);
        }
        #endregion

        #region その他

        /// <summary>
        /// ダブルクリックされたときの動作(PARTSIDによる分岐はここに書きましょう。)
        /// </summary>
        public override ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            // Both ref parameters are left as they were passed in.
            return ActionType.NONE;
        }
        /// <summary>
        /// ショートカットメニュー状態取得
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Undefined MenuKind values throw ArgumentOutOfRangeException.
            if (!Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new ArgumentOutOfRangeException();
            }
            // This initial value is replaced in each branch below.
            MenuStatus status = MenuStatus.NotAvailable;
            switch (menuID)
            {
                case MenuKind.PARAMETER:
                    //パラメータ変更不可のため無効
                    status = MenuStatus.NotAvailable;
                    break;
                default:
                    // Every entry other than PARAMETER keeps the base class status.
                    status = base.GetShortCutMenu(menuID);
                    break;
            }
            return status;
        }
        #endregion
        #endregion
    }
}
