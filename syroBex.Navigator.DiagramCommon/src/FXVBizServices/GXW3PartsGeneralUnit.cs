/*
 * Specializes the common unit part for GXW3, with a clone that keeps the GXW3 type and a
 * double-click that triggers no action.
 */
using System;
using syroBex.Navigator.Config.Utility;


namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3PartsGeneralUnit : FXVPartsCommonUnit
    {
        #region 実装
        #region 初期化

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GXW3PartsGeneralUnit()
        {
        }

        #endregion

        #region Clone

        /// <summary>
        /// 自分自身のクローンを生成する
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public GXW3PartsGeneralUnit(GXW3PartsGeneralUnit src) : base(src)
        {
        }

        /// <summary>
        /// システム標準のクローン生成メソッド
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public override object Clone()
        {
            // Building through the copy constructor keeps Clone returning a GXW3PartsGeneralUnit
            // rather than a base-class instance.
            return new GXW3PartsGeneralUnit(this);
        }
        #endregion

        #region その他
        /// <summary>
        /// ダブルクリックされたときの動作(PARTSIDによる分岐はここに書きましょう。)
        /// </summary>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // Both ref parameters are left untouched, so callers get their own values back.
            return ActionType.NONE;
        }
        #endregion

        #endregion
    }
}
