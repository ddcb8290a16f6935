/*
 * Represents a GXW3 simple motion unit as an I/O unit part derived from FXVPartsIOUnit. Unlike
 * GXW3PartsIOUnit, its double-click opens the parameter settings for every unit, without looking
 * at the module type. Its shortcut menu reports the parameter entry as unavailable and takes every
 * other entry from the base class.
 */
using System;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;


namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3PartsSimpleMotionUnit : FXVPartsIOUnit
    {
        #region 実装
        #region 初期化

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GXW3PartsSimpleMotionUnit()
        {
        }

        #endregion

        #region Clone

        /// <summary>
        /// 自分自身のクローンを生成する
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public GXW3PartsSimpleMotionUnit(GXW3PartsSimpleMotionUnit src) : base(src)
        {
        }

        /// <summary>
        /// システム標準のクローン生成メソッド
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public override object Clone()
        {
            // The copy constructor keeps the clone of GXW3 type.
            return new GXW3PartsSimpleMotionUnit(this);
        }
        #endregion

        #region その他

        /// <summary>
        /// Always asks to open the parameter settings, and the ref arguments are not touched.
        /// </summary>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            return ActionType.OPEN_SWLIB_PARAMETER;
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
                    // Entries other than PARAMETER keep the base class status.
                    status = base.GetShortCutMenu(menuID);
                    break;
            }
            return status;
        }
        #endregion
        #endregion
    }
}
