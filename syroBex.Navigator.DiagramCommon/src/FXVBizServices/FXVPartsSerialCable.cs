/*
 * Supplies the line colour for a serial patch cable drawn as a branch line. It chooses between the
 * connected and unconnected multi-drop colours from the colour table in the parts DataManager.
 */
using System;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// RS232/422/485 パッチケーブル部品クラス(2.24以降)
    /// </summary>
    /// <remarks>
    /// シリアルケーブルはFXVPartsRj71cDispSerialを参照し、作成する
    /// </remarks>
    [System.Serializable]
    public class FXVPartsSerialCable : AbstractFXVPartsBranchLine
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVPartsSerialCable() : base()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public FXVPartsSerialCable(FXVPartsSerialCable src) : base(src)
        {

        }

        /// <summary>
        /// 複製インスタンス作成
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public override object Clone()
        {
            // The clone is built by the base branch-line copy constructor; the class adds no
            // fields of its own.
            return new FXVPartsSerialCable(this);
        }

        /// <summary>
        /// マルチドロップ線の色情報を返却する（FXVPartsRs232Cと同様の属性変化）
        /// </summary>
        protected override ColorInfo GetLineColor()
        {
            // マルチドロップ線の色を設定する
            var result = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.MultiDropET);

            // The colour depends only on whether both ends are attached: a cable with one end or
            // no end connected gets MultiDropYT, and a cable connected at both ends gets
            // MultiDrop.
            if (IsBothConnected() == false)
            {
                // 両端が接続されていない部品の場合は
                // マルチドロップ線（未接続）の色を設定する
                result = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.MultiDropYT);
            }
            else
            {
                // 両端が接続されている部品の場合は
                // マルチドロップ線（使用＋マルチ＋接続）の色を設定する（FXVPartsRs232Cと同様）
                result = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.MultiDrop);
            }

            return result;
        }
    }
}
