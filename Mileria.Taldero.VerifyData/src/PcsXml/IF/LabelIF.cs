/*
 * Holds a label element and reduces its label text and size to comparison strings; it has no
 * connections of its own. GetPartsRefInfo therefore uses the inherited GetRefLocalId for its
 * reference list, and GetExecutionOrderId returns the parsed executionOrderId.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Label objectデータの
    /// </summary>
    public class LabelIF : SizeIF {
        [System.Xml.Serialization.XmlAttribute("localId")]
        public int LocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("label")]
        public string Label { get; set; }

        [System.Xml.Serialization.XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        public LabelIF()
        {
            // Every label gets the Fbd category, including those created by XmlSerializer.
            PartsCategory = BaseIF.Category.Fbd;
        }

        public LabelIF(int localId) : this()
        {
            LocalId = localId;
        }

        override public int GetLocalId()
        {
            return LocalId;
        }

        public override PartsRefInfo GetPartsRefInfo()
        {
            return new PartsRefInfo { LocalId = LocalId, ExecutionOrderId = ExecutionOrderId, RefLocalIds = GetRefLocalId(), Parts = this };
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            var sb = new StringBuilder();
            sb.Append("label");
            // Label "L1" with a size of 30 by 10 gives "label,L1,30,10"; a null Label leaves the
            // field empty.
            sb.Append("," + this.Label);
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }

        public override string MakeLcsStringLoose()
        {
            string lcsStr = "";
            // All labels share the loose string "label".
            lcsStr += "label";
            LcsStringLoose = lcsStr;
            return lcsStr;
        }
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            // Concatenated directly, but equal in content to the strict form, and stored in
            // CompareString.
            var lcsStr = "label";
            lcsStr += "," + this.Label;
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
    public class LabelIFCompare : IComparer<LabelIF>
    {
        public int Compare(LabelIF x, LabelIF y)
        {
            // Sorts by ascending LocalId, using the sign of the difference.
            return x.LocalId - y.LocalId;
        }
    }
}
