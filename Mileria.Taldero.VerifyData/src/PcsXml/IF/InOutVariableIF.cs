/*
 * Holds an inOutVariable element, with its expression and incoming connections, and turns it into
 * comparison strings and reference info. GetRefLocalId feeds GetPartsRefInfo with the ids of the
 * parts connected to it, alongside its own LocalId and ExecutionOrderId. MakeLcsStringStrict and
 * MakeCompareString produce the same text from expression, size and connections, each caching it
 * in its own inherited property. MakeLcsStringLoose returns only the kind word.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// inOutVariable objectデータの
    /// </summary>
    public class InOutVariableIF : SizeIF
    {
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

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
        /// <summary>
        /// <para>
        /// XMLタグ
        /// expression
        /// </para>
        /// <para>
        /// Generated 6/14/2018 2:03:12 PM
        /// </para>
        /// </summary>
        [System.Xml.Serialization.XmlElement("expression")]
        public string Expression { get; set; }

        public InOutVariableIF()
        {
            // Sets the Fbd category on every construction, including construction by
            // XmlSerializer.
            PartsCategory = BaseIF.Category.Fbd;
        }

        /// <summary>
        /// Chains so the category is set before LocalId is assigned.
        /// </summary>
        public InOutVariableIF(int localId):this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Returns the referenced ids in connection order, keeping duplicates. When there is no
        /// connectionPointIn or no connection, the result is an empty list.
        /// </summary>
        override public List<int> GetRefLocalId()
        {
            var data = new List<int>();
            if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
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
            // The reference list is rebuilt on every call from the current connections.
            return new PartsRefInfo { LocalId = LocalId, ExecutionOrderId = ExecutionOrderId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("inoutVariable");
            // For Expression "A" and a size of 40 by 20, this gives "inoutVariable,A,40,20" before
            // any connection text. A null Expression leaves an empty field.
            sb.Append("," + this.Expression);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
            {
                // Appended directly after the height, with no separator added here.
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(this.ConnectionPointIn.Connections, dic));
            }
            // The text is cached in LcsStringStrict as well as returned.
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }
        public override string MakeLcsStringLoose()
        {
            string lcsStr = "";
            // The loose form ignores expression and size, so all in-out variables match.
            lcsStr += "inoutVariable";
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        /// <summary>
        /// Same layout as MakeLcsStringStrict, stored in CompareString.
        /// </summary>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("inoutVariable");
            sb.Append("," + this.Expression);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
            {
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(this.ConnectionPointIn.Connections, dic));
            }
            CompareString = sb.ToString();
            return CompareString;
        }
        public override int GetExecutionOrderId()
        {
            return this.ExecutionOrderId;
        }
    }
    public class InOutVariableIFCompare : IComparer<InOutVariableIF>
    {
        public int Compare(InOutVariableIF x, InOutVariableIF y)
        {
            // Sorts by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }

}
