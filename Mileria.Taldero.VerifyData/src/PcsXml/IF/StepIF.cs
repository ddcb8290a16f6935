/*
 * Turns an SFC step from XML into strings for matching: the strict and compare strings hold the
 * name, a normalized initial flag and, when present, the addData string, while the loose string is
 * just "step". GetRefLocalId and GetPartsRefInfo report links on its single incoming connection
 * point. The parameterless constructor, which the id constructor chains to, sets the Sfc category
 * and creates an empty ActionBlocks list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.PcsXml.IF;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class StepIF : SizeIF
    {
        //IF-Attributes
        [XmlAttribute("localId")]
        public int LocalId { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("initialStep")]
        public string InitialStep { get; set; }
        [XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        [XmlElement("connectionPointIn")]
        public ConnectionPointInIF ConnectionPointIn { get; set; }
        [XmlElement("addData")]
        public StepAddDataIF AddData{get;set;}

        //extra
        [XmlIgnore]
        public List<ActionBlockIF> ActionBlocks { get; set; }

        public StepIF()
            : base()
        {
            PartsCategory = Category.Sfc;
            // ActionBlocks is never null after construction; nothing in this class adds to it.
            ActionBlocks = new List<ActionBlockIF>();
        }

        public StepIF( int localId ) : this()
        {
            LocalId = localId;
        }

        public override int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Only the step's one ConnectionPointIn is read; a step without one yields an empty list.
        /// </summary>
        public override List<int> GetRefLocalId()
        {
            List<int> refLocalIds = new List<int>();

            //Step have one ConnectionPointIn.
            if(ConnectionPointIn != null && ConnectionPointIn.Connections != null)
            {
                foreach(ConnectionIF connection in ConnectionPointIn.Connections)
                {
                    refLocalIds.Add(connection.RefLocalId);
                }
            }

            return refLocalIds;
        }

        public override PartsRefInfo GetPartsRefInfo()
        {
            PartsRefInfo partsRefInfo = new PartsRefInfo();
            partsRefInfo.LocalId = LocalId;
            partsRefInfo.ExecutionOrderId = ExecutionOrderId;
            partsRefInfo.RefLocalIds = GetRefLocalId();
            partsRefInfo.Parts = this;

            return partsRefInfo;
        }

        public override int GetExecutionOrderId()
        {
            return ExecutionOrderId;
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            //"step",stepName,initialStep,stepAdditionalData
            StringBuilder sb = new StringBuilder();
            sb.Append("step");
            sb.Append("," + Name);
            // Anything but "true" or "TRUE", null included, becomes "false". E.g. Name "S1",
            // InitialStep "TRUE" and no addData give "step,S1,true".
            sb.Append("," + ((InitialStep == "true" || InitialStep == "TRUE") ? "true" : "false") );
            // Without addData nothing is appended, not even a comma.
            if(AddData != null)
            {
                sb.Append("," + AddData.MakeLcsStringStrict(dic));
            }

            // Cached for LcsStrictCompareMethod.
            this.LcsStringStrict = sb.ToString();
            return this.LcsStringStrict;
        }

        /// <summary>
        /// The loose form is constant, so every step matches every other loosely.
        /// </summary>
        public override string MakeLcsStringLoose()
        {
            //"step"
            StringBuilder sb = new StringBuilder();
            sb.Append("step");
            this.LcsStringLoose = sb.ToString();

            return this.LcsStringLoose;
        }

        /// <summary>
        /// Since element position in the diagram is not important, we will not check it in the compare method.
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            //"step",stepName,initialStep,stepAdditionalData
            StringBuilder sb = new StringBuilder();
            // Same as the strict string except addData contributes its compare string.
            sb.Append("step");
            sb.Append("," + Name);
            sb.Append("," + ((InitialStep == "true" || InitialStep == "TRUE") ? "true" : "false"));

            if(AddData != null)
            {
                sb.Append("," + AddData.MakeCompareString(dic));
            }

            this.CompareString = sb.ToString();
            return this.CompareString;
        }
    }

    public class StepIFCompare: IComparer<StepIF>
    {
        public int Compare( StepIF x, StepIF y)
        {
            // Ascending by LocalId.
            return x.LocalId - y.LocalId;
        }
    }
}
