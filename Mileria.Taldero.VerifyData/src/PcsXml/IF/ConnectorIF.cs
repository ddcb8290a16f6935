/*
 * Holds a connector element and turns its name and incoming connections into comparison strings.
 * It has no executionOrderId attribute, so GetPartsRefInfo leaves ExecutionOrderId unset, and
 * GetExecutionOrderId is not overridden here. ExecutionOrderIdSpecified is read as a string but
 * not used. Both string forms omit width and height, and this class defines no loose form.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Connector objectデータの
    /// </summary>
    public class ConnectorIF : SizeIF  {
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttribute("executionOrderIdSpecified")]
        public string ExecutionOrderIdSpecified { get; set; }


        /// <summary>
        /// <para>
        /// XMLタグ
        /// connectionPointIn
        /// </para>
        /// <para>
        /// Generated 6/14/2018 2:03:12 PM
        /// </para>
        /// </summary>
        [System.Xml.Serialization.XmlElement("connectionPointIn")]
        public ConnectionPointInIF ConnectionPointIn { get; set; }

        public ConnectorIF()
        {
            // Sets the Fbd category for every connector, including those created by XmlSerializer.
            PartsCategory = BaseIF.Category.Fbd;
        }
        /// <summary>
        /// Chains so the category is set before LocalId is assigned.
        /// </summary>
        public ConnectorIF(int localId) : this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Returns the RefLocalId of each incoming connection in order, or an empty list when there
        /// are none.
        /// </summary>
        override public List<int> GetRefLocalId()
        {
            var data = new List<int>();
            if (ConnectionPointIn!=null&&ConnectionPointIn.Connections != null)
            {
                foreach (var connection in ConnectionPointIn.Connections)
                {
                    data.Add(connection.RefLocalId);
                }
            }
            return data;
        }
        public override PartsRefInfo GetPartsRefInfo()
        {
            // ExecutionOrderId is not assigned, so it keeps its default in the returned info.
            return new PartsRefInfo { LocalId = LocalId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("connector");
            // A null Name still writes the comma, giving "connector," before any connection text.
            sb.Append("," + this.Name);
            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
            {
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(ConnectionPointIn.Connections, dic));
            }
            // The text is cached in LcsStringStrict as well as returned.
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }
        /// <summary>
        /// Same layout as MakeLcsStringStrict, cached in CompareString instead of LcsStringStrict.
        /// </summary>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("connector");
            sb.Append("," + this.Name);
            if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
            {
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(this.ConnectionPointIn.Connections, dic));
            }
            CompareString = sb.ToString();
            return CompareString;
        }
    }
    public class ConnectorIFCompare : IComparer<ConnectorIF>
    {
        public int Compare(ConnectorIF x, ConnectorIF y)
        {
            // Sorts connectors by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }

}
