using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Transition addData entry. Only transitionInformation takes part in comparison.
    /// </summary>
    public class TransitionAddDataDataIF : BaseIF
    {
        //IF-Attributes
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("handleUnknown")]
        public string HandleUnknown { get; set; }

        [XmlElement("transitionInformation")]
        public TransitionInformationIF TransitionInformation { get; set; }

        public TransitionAddDataDataIF()
            : base()
        {
        }

        /// <summary>
        /// The result is empty when transitionInformation is missing, so a missing entry and an
        /// empty one compare equal.
        /// </summary>
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsString = "";

            //Name is not equal to diff(this attribute is read only).
            //HandleUnknown is not equal to diff(this attribute is read only).
            if (TransitionInformation != null)
            {
                lcsString += TransitionInformation.MakeLcsStringStrict(dic);
            }

            return lcsString;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string compareString = "";
            //Name is not equal to diff(this attribute is read only).
            //HandleUnknown is not equal to diff(this attribute is read only).
            if (TransitionInformation != null)
            {
                compareString += TransitionInformation.MakeCompareString(dic);
            }
            return compareString;
        }
    }
}
