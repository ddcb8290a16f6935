/*
 * Holds an inVariable element and turns its expression and size into comparison strings and
 * reference info. It has no connectionPointIn, so neither string form carries connection text. For
 * the same reason, GetPartsRefInfo takes its reference list from the inherited GetRefLocalId.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// InVariable objectデータの
    /// </summary>
    public class InVariableIF : SizeIF
    {
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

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

        public InVariableIF()
        {
            // Every instance gets the Fbd category, including those built by XmlSerializer.
            PartsCategory = BaseIF.Category.Fbd;
        }

        public InVariableIF(int localId) : this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }
        public override PartsRefInfo GetPartsRefInfo()
        {
            // RefLocalIds comes from the base GetRefLocalId, since this class does not override
            // it.
            return new PartsRefInfo { LocalId = LocalId, ExecutionOrderId = ExecutionOrderId, RefLocalIds = GetRefLocalId(), Parts = this };
        }
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("inVariable");
            // With Expression "A" and a size of 40 by 20, the result is "inVariable,A,40,20"; a
            // null Expression leaves an empty field.
            sb.Append("," + this.Expression);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }

        public override string MakeLcsStringLoose()
        {
            string lcsStr = "";
            lcsStr += "inVariable";
            // The loose form is the bare kind word for every in-variable.
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            // Built by string concatenation instead of a StringBuilder, but gives the same text as
            // MakeLcsStringStrict, stored in CompareString.
            var lcsStr = "inVariable";
            lcsStr += "," + this.Expression;
            lcsStr += "," + this.OriginalWidth.ToString();
            lcsStr += "," + this.OriginalHeight.ToString();
            CompareString = lcsStr;
            return lcsStr;
        }
        public override int GetExecutionOrderId()
        {
            return this.ExecutionOrderId;
        }
    }
    public class InVariableIFCompare : IComparer<InVariableIF>
    {
        public int Compare(InVariableIF x, InVariableIF y)
        {
            // Sorts by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }
}
