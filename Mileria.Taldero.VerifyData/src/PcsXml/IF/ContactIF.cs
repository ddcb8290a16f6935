/*
 * Holds a contact element read from the XML and turns it into comparison strings and reference
 * info. GetRefLocalId, GetPartsRefInfo and GetExecutionOrderId expose the contact's id, its order
 * and the ids feeding it. MakeLcsStringStrict and MakeCompareString build the same comma-joined
 * text from edge, negation, variable, size and incoming connections, caching it in different
 * inherited properties. MakeLcsStringLoose keeps only the kind word.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Contact objectデータの
    /// </summary>
    public class ContactIF : SizeIF
    {
        /// <summary>
        /// Parsed as an int by XmlSerializer; a missing attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        [System.Xml.Serialization.XmlAttribute("edge")]
        public string Edge { get; set; }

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

        public ContactIF()
        {
            // Marks each contact as Fbd category, also when XmlSerializer creates it.
            PartsCategory = BaseIF.Category.Fbd;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the category is set before LocalId.
        /// </summary>
        public ContactIF(int localId) : this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Gathers the RefLocalId of each incoming connection in order. No connectionPointIn, or no
        /// connections, gives an empty list rather than null.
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
            // Carries the execution order, unlike connector and comment, and recomputes the
            // reference list on each call.
            return new PartsRefInfo { LocalId = LocalId, ExecutionOrderId = ExecutionOrderId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("contact");
            // Edge is written exactly as read; a null edge leaves an empty field between commas.
            sb.Append("," + this.Edge);
            // Only the exact strings "true" or "TRUE" yield "negated". For a null Edge, Negated
            // "false", Variable "X1" and a size of 20 by 10, this gives "contact,,,X1,20,10"
            // before any connection text.
            sb.Append("," + (this.Negated == "true" || this.Negated == "TRUE" ? "negated" : ""));
            sb.Append("," + this.Variable);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
            {
                // Connection text is appended right after the height, with no separator added
                // here.
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(this.ConnectionPointIn.Connections, dic));
            }
            // The text is cached in LcsStringStrict besides being returned.
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }

        public override string MakeLcsStringLoose()
        {
            // The loose form is the bare word, so every contact matches every other.
            string lcsStr = "";
            lcsStr += "contact";
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        /// <summary>
        /// Keeps the exact layout of MakeLcsStringStrict but writes the result to CompareString.
        /// </summary>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("contact");
            sb.Append("," + this.Edge);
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
    public class ContactIFCompare : IComparer<ContactIF>
    {
        public int Compare(ContactIF x, ContactIF y)
        {
            // Sorts contacts by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }
}
