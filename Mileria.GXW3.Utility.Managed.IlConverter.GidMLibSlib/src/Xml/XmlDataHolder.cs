/*
 * Defines the addData section of a block: an addData element holding repeated data entries, each
 * with a name, a handleUnknown attribute and a list of payload objects. XmlBlock fills these
 * through the Add methods, which create each list on first use, so a list that is never touched
 * stays null and writes nothing.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("addData")]
    public class XmlAddData
    {
        /// <summary>
        /// Written as repeated data elements directly under addData, with no wrapper element.
        /// </summary>
        [XmlElement("data", IsNullable = false)]
        public List<XmlData> Data;

        public void AddData(XmlData data)
        {
            if (this.Data == null)
            {
                this.Data = new List<XmlData>();
            }

            this.Data.Add(data);
        }
    }

    [XmlRoot("data")]
    public class XmlData
    {
        [XmlAttribute("name")]
        public string Name = string.Empty;

        [XmlAttribute("handleUnknown")]
        public string HandleUnknown = string.Empty;

        /// <summary>
        /// The element name for each item is picked by its runtime type from these three, so one
        /// list may mix payload kinds.
        /// </summary>
        [XmlElement("blockInformation", typeof(XmlBlockInformation))]
        [XmlElement("parameterInformations", typeof(XmlParameterInformations))]
        [XmlElement("bodyInformation", typeof(XmlBodyInformation))]
        public List<object> DataBlock;

        public void AddDataBlock(object dataBlock)
        {
            if (this.DataBlock == null)
            {
                this.DataBlock = new List<object>();
            }

            // The same object is stored, not a copy, so later changes to a payload show up in the
            // written entry.
            this.DataBlock.Add(dataBlock);
        }
    }
    
    [XmlRoot("blockInformation")]
    public class XmlBlockInformation
    {
        [XmlAttribute("extensible")]
        public bool Extensible;

        [XmlAttribute("canEditLabel")]
        public bool CanEditLabel;
    }

    [XmlRoot("parameterInformation")]
    public class XmlParameterInformation
    {
        [XmlAttribute("negatable")]
        public bool Negatable;

        [XmlAttribute("formalParameter")]
        public string FormalParameter = string.Empty;
    }

    [XmlRoot("parameterInformations")]
    public class XmlParameterInformations
    {
        /// <summary>
        /// Each entry becomes a parameterInformation element directly inside parameterInformations.
        /// </summary>
        [XmlElement("parameterInformation")]
        public List<XmlParameterInformation> ParameterInformationList;

        public void AddInfo(XmlParameterInformation info)
        {
            if (this.ParameterInformationList == null)
            {
                this.ParameterInformationList = new List<XmlParameterInformation>();
            }

            this.ParameterInformationList.Add(info);
        }
    }

    [XmlRoot("bodyInformation")]
    public class XmlBodyInformation
    {
        [XmlElement("milName")]
        public string MilName;

        /// <summary>
        /// Written as an operandAssignments wrapper with one operandAssignment element per integer,
        /// in the order AddBody added them.
        /// </summary>
        [XmlArray("operandAssignments")]
        [XmlArrayItem("operandAssignment")]
        public List<int> OperandAssignmentList;

        public void AddAssignment(int assignment)
        {
            if (this.OperandAssignmentList == null)
            {
                this.OperandAssignmentList = new List<int>();
            }

            this.OperandAssignmentList.Add(assignment);
        }
    }
}
