/*
 * Specializes the I/O unit part for GXW3. A double-click opens the parameter settings only for a
 * unit whose profile carries module type 0x41, the value GXW3CheckConnection marks as CPU; every
 * other unit gets no action. The parameter shortcut menu is always unavailable, and the other menu
 * entries follow the base class.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using System;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3PartsIOUnit : FXVPartsIOUnit
    {
        #region 実装
        #region 初期化

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GXW3PartsIOUnit()
        {
        }

        #endregion

        #region Clone

        /// <summary>
        /// 自分自身のクローンを生成する
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public GXW3PartsIOUnit(GXW3PartsIOUnit src) : base(src)
        {

        }

        /// <summary>
        /// システム標準のクローン生成メソッド
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public override object Clone()
        {
            // The copy constructor keeps the clone of GXW3 type.
            return new GXW3PartsIOUnit(this);
        }
        #endregion

        #region その他

        /// <summary>
        /// ダブルクリックされたときの動作(PARTSIDによる分岐はここに書きましょう。)
        /// </summary>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            ActionType actionType = ActionType.NONE;
            // A profile that is null or not a ProfileFXVConfigUnitInfo leaves the result at NONE.
            ProfileFXVConfigUnitInfo objUnitInfo = PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
            if (objUnitInfo != null && 0x00000041 == objUnitInfo.ModuleType)
            {
                actionType = ActionType.OPEN_SWLIB_PARAMETER;
            }
            return actionType;
        }
        /// <summary>
        /// ショートカットメニュー状態取得
        /// </summary>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Values outside MenuKind throw ArgumentOutOfRangeException before any lookup.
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
                    // Every entry other than PARAMETER keeps the status the base class reports.
                    status = base.GetShortCutMenu(menuID);
                    break;
            }
            return status;
        }
        #endregion
        #endregion
    }
}
