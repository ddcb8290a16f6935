/*
 * Orders diagram nodes by the ObjectID of their parts attributes' object, smallest first. A null
 * node throws ArgumentNullException and a BaseGroup throws ArgumentException. Any other node must
 * implement IBaseShapeIF for the cast to succeed.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Collections.Generic;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// ノードをオブジェクトIDの昇順に整列する比較クラス
    /// </summary>
    public class SCObjectCompare : IComparer<Node>
    {

        public int Compare(Node nodeA, Node nodeB)
        {
            if ((nodeA == null) || (nodeB == null)) // パラメータチェック
            {
                throw new System.ArgumentNullException();
            }

            if ((nodeA is BaseGroup) || (nodeB is BaseGroup))
            {
                throw new System.ArgumentException();
            }

            // Each uint ID is cast to int before subtracting, and only the sign matters; for
            // example, IDs 3 and 7 give -4, so 3 sorts first.
            uint objIdA = ((IBaseShapeIF)nodeA).BizService.PartsAttributes.GetObject().ObjectID; 
            uint objIdB = ((IBaseShapeIF)nodeB).BizService.PartsAttributes.GetObject().ObjectID; 

            // オブジェクトID順
            return (int)objIdA - (int)objIdB; 
        }
    }
}
