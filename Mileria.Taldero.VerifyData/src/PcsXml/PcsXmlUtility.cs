/*
 * Turns a block's incoming connections into a string of the positions of the parts they come from,
 * in a fixed order, so that two programs can be compared. Each RefLocalId is resolved through the
 * dictionary, and unknown ids are dropped. Connectors are gathered apart; all other parts are
 * grouped by execution order id in ascending key order. Connectors are sorted by Y and then X and
 * placed after every group. Each part then adds ",X,Y", and a block also adds its formal
 * parameter. ConnectInfo keeps a part together with the formal parameter of the connection that
 * reached it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.PcsXml.IF;

namespace Mileria.Taldero.VerifyData.PcsXml
{
	/// <summary>
	/// PCS XMLのユーティリティ群
	/// </summary>
	static class PcsXmlUtility
	{
		/// <summary>
		/// リファレンスされているオブジェクトに関する情報を一意にする文字列
		/// XStream情報の比較やプログラムの類似度のため
		/// </summary>
		/// <param name="connections">Connectionコレクション</param>
		/// <param name="dic">対象ブロックの親から取得可能なSizeIFコレクション</param>
		/// <returns></returns>
		public static string CreateReferedObjectLcsString(List<ConnectionIF> connections, Dictionary<int, SizeIF> dic)
		{
			StringBuilder sb = new StringBuilder();

            // ConnectionIFがrefLocalIdの場所をXStream順に並び変える
            // String比較順序が一致するように、 実行順 → Connector の順番に並び変える

            // 実行順の情報付きでブロックを入れるコレクション
            SortedList<int, List<ConnectInfo>> executionOrderedConnectInfos = new SortedList<int, List<ConnectInfo>>();

            // 接続情報 Connector
            List<ConnectInfo> connectorConnectInfos = new List<ConnectInfo>();

            // connections must be non-null, because it is enumerated directly.
            foreach (ConnectionIF connection in connections)
            {
                SizeIF part;
                // An id with no entry in the dictionary is skipped silently and adds nothing to
                // the result.
                if (!dic.TryGetValue(connection.RefLocalId, out part))
                {
                    continue;
                }

                // Connectors bypass execution-order grouping; they are ordered by position later.
                if (part is ConnectorIF)
                {
                    connectorConnectInfos.Add(new ConnectInfo(part, connection.FormalParameter));
                    continue;
                }



                List<ConnectInfo> connectInfos;
                // Parts with the same execution order id share a group and keep the order of their
                // connections within it.
                if (executionOrderedConnectInfos.TryGetValue(part.GetExecutionOrderId(), out connectInfos))
                {
                    connectInfos.Add(new ConnectInfo(part, connection.FormalParameter));
                }
                else
                {
                    List<ConnectInfo> newConnectInfos = new List<ConnectInfo>();
                    newConnectInfos.Add(new ConnectInfo(part, connection.FormalParameter));
                    executionOrderedConnectInfos.Add(part.GetExecutionOrderId(), newConnectInfos);
                }
            }

            // Connectorを位置順に並び変える
            connectorConnectInfos.Sort(delegate(ConnectInfo s, ConnectInfo d) 
            {
                // Connectors are compared by Y first, so (x=10,y=5) sorts before (x=0,y=8).
                int ret = s.Part.Position.LocalY - d.Part.Position.LocalY;
                // When Y values tie, X decides, so at y=5 the part at x=3 comes before the part at
                // x=7.
                if (ret == 0)
                {
                    // Y値重複は無い筈。 X値も重複しないがY値優先
                    return s.Part.Position.LocalX - d.Part.Position.LocalX;
                }

                return ret;
            }
            );

            // With no grouped parts, the connectors go under key 0.
            int maxOrderIdx = 0;
            if (executionOrderedConnectInfos.Count > 0)
            {
                // With keys 2 and 5, the connectors are stored under 6; SortedList keeps keys
                // sorted, so the last key is the largest and this key never collides.
                maxOrderIdx = executionOrderedConnectInfos.Keys[executionOrderedConnectInfos.Count - 1] + 1;
            }

            // The connector list is added even when empty; an empty group writes nothing.
            executionOrderedConnectInfos.Add(maxOrderIdx, connectorConnectInfos);

            foreach (KeyValuePair<int, List<ConnectInfo>> idToConnectInfosPair in executionOrderedConnectInfos)
            {
                foreach (ConnectInfo connInfo in idToConnectInfosPair.Value)
                {
                    // A part with no Position is left out entirely, including its formal
                    // parameter.
                    if (connInfo.Part.Position == null)
                    {
                        continue;
                    }

                    // A block at (4,9) with formal parameter "IN1" writes ",4,9,IN1"; a variable
                    // at (1,2) writes ",1,2".
                    sb.Append("," + connInfo.Part.Position.LocalX.ToString());
                    sb.Append("," + connInfo.Part.Position.LocalY.ToString());

                    // Only BlockIF parts add the parameter; other parts write just their
                    // coordinates.
                    if (connInfo.Part is BlockIF 
                        && connInfo.FormalParameter != null)
                    {
                        // 変数でないBlockだけ
                        sb.Append("," + connInfo.FormalParameter);
                    }
                }
            }

			return sb.ToString();
		}

        /// <summary>
        /// A private holder, so the sort and the output loop can read both the part and the formal
        /// parameter of its connection.
        /// </summary>
        private class ConnectInfo
        {
            public SizeIF Part { get; set; }
            public string FormalParameter { get; set; }

            public ConnectInfo(SizeIF part, string formalParameter)
            {
                this.Part = part;
                this.FormalParameter = formalParameter;
            }
        }
	}
}
