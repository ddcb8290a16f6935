/*
 * Specializes the CPU unit part for GXW3. Cloning goes through the copy constructor, a
 * double-click asks to open the parameter settings, and no connection point properties are
 * created.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3PartsCPUUnit:FXVPartsCPUUnit
    {
        #region 実装
        #region 初期化

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GXW3PartsCPUUnit()
        {
        }
        #endregion

        #region Clone

        /// <summary>
        /// 自分自身のクローンを生成する
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public GXW3PartsCPUUnit(GXW3PartsCPUUnit src) : base(src)
        {
        }

        /// <summary>
        /// システム標準のクローン生成メソッド
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public override object Clone()
        {
            // Going through the copy constructor, which hands the instance to the base copy
            // constructor, keeps the clone of GXW3 type.
            return new GXW3PartsCPUUnit(this);
        }
        #endregion

        #region その他

        /// <summary>
        /// ダブルクリックされたときの動作(PARTSIDによる分岐はここに書きましょう。)
        /// </summary>
        public override ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            // The ref arguments are left unchanged.
            return ActionType.OPEN_SWLIB_PARAMETER;
        }

        /// <summary>
        /// ConnectionPoint生成メソッド
        /// CPUユニットはパラメータ変更が不可のため　パラメータ表示の生成しない
        /// </summary>
        protected override void CreateConnectionPoint()
        {
            // An empty list takes the place of what the base class would build, so this unit ends
            // up with no connection point properties or parameter labels.
            ConnectionPointPropertyArray = new List<ConnectionPointProperty>();
        }
        #endregion
        #endregion
    }

}
