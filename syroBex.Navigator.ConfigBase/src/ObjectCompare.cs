/*
 * Orders SCObjects by DrawOrder, smallest first, using the sign of the difference. A null object,
 * or either ObjectID at or below zero, throws ArgumentNullException, so only objects with positive
 * IDs can be sorted.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Collections.Generic;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// SCObjectを描画順序の昇順に整列する比較クラス
    /// </summary>
    public class ObjectCompare : IComparer<SCObject>
    {

        public int Compare(SCObject scObjectsA, SCObject scObjectsB)
        {
            if ((scObjectsA == null) || (scObjectsB == null) // パラメータチェック
                || (scObjectsA.ObjectID <= 0) || (scObjectsB.ObjectID <= 0))
            {
                throw new System.ArgumentNullException();
            }

            // 描画順序の昇順
            return scObjectsA.DrawOrder - scObjectsB.DrawOrder;
        }
    }
}
