/*
 * Holds one coil element read by XmlSerializer from the XML and turns it into comparison strings
 * and reference info. GetLocalId, GetExecutionOrderId, GetRefLocalId and GetPartsRefInfo expose
 * the coil's own id, its execution order and the ids of the parts feeding it. MakeLcsStringStrict
 * and MakeCompareString build the same comma-joined text from the attributes, the size and the
 * incoming connections, but cache it in different inherited properties. MakeLcsStringLoose keeps
 * only the kind word.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Coil objectデータの
    /// </summary>
    public class CoilIF : SizeIF
    {
        /// <summary>
        /// XmlSerializer parses this attribute as an int; a missing attribute leaves 0, and a
        /// non-numeric value makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        [System.Xml.Serialization.XmlAttribute("storage")]
        public string Storage { get; set; }

        [System.Xml.Serialization.XmlAttribute("negated")]
        public string Negated { get; set; }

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
        /// variable
        /// </para>
        /// <para>
        /// Generated 6/14/2018 2:03:12 PM
        /// </para>
        /// </summary>
        [System.Xml.Serialization.XmlElement("variable")]
        public  string Variable { get; set; }

        public CoilIF()
        {
            // Every parameterless construction, including the one XmlSerializer performs, marks
            // the part as Fbd category.
            PartsCategory = BaseIF.Category.Fbd;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the category is set before LocalId is
        /// assigned.
        /// </summary>
        public CoilIF(int localId) : this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Collects the RefLocalId of each incoming connection in document order and keeps
        /// duplicates. When connectionPointIn or its connection list is absent, the result is an
        /// empty list rather than null.
        /// </summary>
        override public List<int> GetRefLocalId()
        {
            var data = new List<int>();
            if (ConnectionPointIn!=null && ConnectionPointIn.Connections != null)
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
            // GetRefLocalId runs on each call, so the list reflects the connections as they are at
            // that moment.
            return new PartsRefInfo { LocalId = LocalId, ExecutionOrderId = ExecutionOrderId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("coil");
            // A null Storage still adds a lone comma, so the field positions stay fixed.
            sb.Append("," + this.Storage);
            // Only the exact strings "true" and "TRUE" count; "True", "1" or a missing attribute
            // leave this field empty but keep its comma. For Storage "set", Negated "true",
            // Variable "Q1" and a size of 20 by 10, the text so far is
            // "coil,set,negated,Q1,20,10".
            sb.Append("," + (this.Negated == "true" || this.Negated == "TRUE" ? "negated" : ""));
            sb.Append("," + this.Variable);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
            {
                // The result of PcsXmlUtility.CreateReferedObjectLcsString for the connections and
                // dic is appended directly after the height, with no separator added here.
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(this.ConnectionPointIn.Connections, dic));
            }
            // The text is cached in LcsStringStrict as well as returned.
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }

        public override string MakeLcsStringLoose()
        {
            // Ignores every attribute, so all coils give the same loose string "coil".
            string lcsStr = "";
            lcsStr += "coil";
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        /// <summary>
        /// Builds the same text as MakeLcsStringStrict, field for field, but stores it in
        /// CompareString.
        /// </summary>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("coil");
            sb.Append("," + this.Storage);
            sb.Append("," + (this.Negated == "true" || this.Negated == "TRUE" ? "negated" : ""));
            sb.Append("," + this.Variable);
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
    public class CoilIFCompare : IComparer<CoilIF>
    {
        public int Compare(CoilIF x, CoilIF y)
        {
            // Orders coils by ascending LocalId: the sign of the difference decides, and equal ids
            // give zero.
            return x.LocalId - y.LocalId;
        }
    }

}
