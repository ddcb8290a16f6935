/*
 * Turns an SFC transition from XML into strings for matching. The strict and compare strings are
 * "transition" followed by the condition string and the addData string when each exists; addData
 * reaches the transition device through TransitionAddDataIF and its data element. Links come from
 * both the transition's own incoming point and the condition's, and GetPartsRefInfo bundles them
 * with the id and execution order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.PcsXml.IF;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class TransitionIF : SizeIF
    {
        [XmlIgnore]
        public const float TransitionDefaultWidth = 6.0f;

        [XmlIgnore]
        public const float TransitionDefaultHeight = 6.0f;
        //IF-Attributes
        [XmlAttribute("localId")]
        public int LocalId { get; set; }
        [XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        [XmlElement("connectionPointIn")]
        public ConnectionPointInIF ConnectionPointIn { get; set; }
        [XmlElement("condition")]
        public ConditionIF Condition { get; set; }
        [XmlElement("addData")]
        public TransitionAddDataIF AddData { get; set; }

        //Extra
        [XmlIgnore]
        public List<SizeIF> FbdParts { get; set; }

        public TransitionIF()
            : base()
        {
            // FbdParts is never null after construction; nothing in this class fills it. The
            // category is set to Sfc.
            FbdParts = new List<SizeIF>();
            PartsCategory = Category.Sfc;
        }

        public TransitionIF( int localId ) : this()
        {
            LocalId = localId;
        }

        public override int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Transition references come first, then condition references; e.g. a transition wired
        /// from 4 whose condition is fed by 9 gives [4, 9].
        /// </summary>
        public override List<int> GetRefLocalId()
        {
            List<int> refLocalIds = new List<int>();

            //Both of ConnectionPointIn(from Transition) and ConnectionPointIn(from Condition) may have reference.
            if(ConnectionPointIn != null)
            {
                if(ConnectionPointIn.Connections != null)
                {
                    foreach(ConnectionIF connection in ConnectionPointIn.Connections)
                    {
                        refLocalIds.Add(connection.RefLocalId);
                    }
                }
            }

            if(Condition != null && Condition.ConnectionPointIn != null)
            {
                if(Condition.ConnectionPointIn.Connections != null)
                {
                    foreach(ConnectionIF connection in Condition.ConnectionPointIn.Connections)
                    {
                        refLocalIds.Add(connection.RefLocalId);
                    }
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
            string lcsString = "";

            //transition,conditionLcsString,addDataLcsString
            lcsString += "transition";
            
            // Parts are appended only when present: no condition and device "X1" give
            // "transition,X1"; with neither part the result is just "transition".
            if( Condition != null )
            {
                lcsString += "," + Condition.MakeLcsStringStrict(dic);
            }
            if( AddData != null)
            {
                lcsString += "," + AddData.MakeLcsStringStrict(dic);
            }

            // Cached for LcsStrictCompareMethod.
            this.LcsStringStrict = lcsString;
            return this.LcsStringStrict;
        }

        /// <summary>
        /// The loose form is constant, so all transitions match each other loosely.
        /// </summary>
        public override string MakeLcsStringLoose()
        {
            string lcsString = "";

            //transition
            lcsString += "transition";

            this.LcsStringLoose = lcsString;
            return this.LcsStringLoose;
        }

        /// <summary>
        /// Since element position in the diagram is not important, we will not check it in the compare method.
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public override string MakeCompareString( Dictionary<int, SizeIF> dic )
        {
            // Mirrors the strict string but takes each part's compare string.
            string compareString = "";
            compareString += "transition";
            if (Condition != null)
            {
                compareString += "," + Condition.MakeCompareString(dic);
            }
            if (AddData != null)
            {
                compareString += "," + AddData.MakeCompareString(dic);
            }

            this.CompareString = compareString;
            return this.CompareString;
        }
    }

    public class TransitionIFCompare : IComparer<TransitionIF>
    {
        public int Compare( TransitionIF x, TransitionIF y )
        {
            // Ascending by LocalId.
            return x.LocalId - y.LocalId;
        }
    }
}
