/*
 * Orders lists of SCObject by the DrawOrder of their first element, smallest first, using the sign
 * of the difference. A null or empty list on either side throws ArgumentNullException.
 */
using System;
using System.Collections;
using syroBex.Navigator.Config.MSFData;
using System.Collections.Generic;

namespace syroBex.Navigator.ConfigBase
{

    // ユニット設定からプリント表示に渡すオブジェクトを昇順に整列する
    public class GroupObjectCompare : IComparer<List<SCObject>>
    {
        public int Compare(List<SCObject> scObjectsA, List<SCObject> scObjectsB)
        {
            if ((scObjectsA == null) || (scObjectsB == null) // パラメータチェック
                || (scObjectsA.Count <= 0) || (scObjectsB.Count <= 0))
            {
                throw new System.ArgumentNullException();
            }

            // 先頭オブジェクトの描画順序の昇順
            return scObjectsA[0].DrawOrder - scObjectsB[0].DrawOrder;
        }
    }
}
