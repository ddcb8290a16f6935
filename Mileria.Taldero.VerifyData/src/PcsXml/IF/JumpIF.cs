/*
 * Holds a jump element with its label and incoming connections, and produces comparison strings
 * and reference info for it. GetPartsRefInfo combines LocalId, ExecutionOrderId and the ids
 * gathered by GetRefLocalId. MakeLcsStringStrict and MakeCompareString write the same label, size
 * and connection text into different cached properties. MakeLcsStringLoose gives only "jump".
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Jump objectデータの
    /// </summary>
    public class JumpIF : SizeIF
    {
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("label")]
        public string Label { get; set; }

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

        public JumpIF()
        {
            // Each jump, including one created by XmlSerializer, gets the Fbd category.
            PartsCategory = BaseIF.Category.Fbd;
        }
        /// <summary>
        /// Chains so the category is set before LocalId is assigned.
        /// </summary>
        public JumpIF(int localId):this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }



        /// <summary>
        /// Lists the RefLocalId of each incoming connection in order, or returns an empty list when
        /// connectionPointIn or its connections are missing.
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
            return new PartsRefInfo { LocalId = LocalId, ExecutionOrderId = ExecutionOrderId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("jump");
            // For Label "L1" and a size of 30 by 10, the text is "jump,L1,30,10" before any
            // connection text; a null Label leaves the field empty.
            sb.Append("," + this.Label);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            if (this.ConnectionPointIn != null && this.ConnectionPointIn.Connections != null)
            {
                // Connection text follows the height directly, with no separator added here.
                sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(this.ConnectionPointIn.Connections, dic));
            }
            // The text is cached in LcsStringStrict besides being returned.
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }

        public override string MakeLcsStringLoose()
        {
            string lcsStr = "";
            // All jumps share the loose string "jump", whatever their label.
            lcsStr += "jump";
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        /// <summary>
        /// Same layout as MakeLcsStringStrict, stored in CompareString.
        /// </summary>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("jump");
            sb.Append("," + this.Label);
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
    public class JumpIFCompare : IComparer<JumpIF>
    {
        public int Compare(JumpIF x, JumpIF y)
        {
            // Sorts by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }
}
