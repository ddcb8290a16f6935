/*
 * Turns the step information attributes from a step's addData into a comma-separated string of end
 * flag, property, property target and device. The strict and compare strings are built the same
 * way, neither includes startStep, and neither is cached on the object.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class StepInformationIF : BaseIF
    {
        //IF-Attributes
        [XmlAttribute("endStep")]
        public string EndStep { get; set; }
        [XmlAttribute("startStep")]
        public string StartStep { get; set; }
        [XmlAttribute("stepProperty")]
        public string StepProperty { get; set; }
        [XmlAttribute("stepPropertyTarget")]
        public string StepPropertyTarget { get; set; }
        [XmlAttribute("stepDevice")]
        public string StepDevice { get; set; }
        
        public StepInformationIF()
            : base()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsString = "";

            //endStep,stepPropertyLcsString,stepPropertyTargetLcsString,stepDeviceLcsString
            lcsString += ((EndStep == "true" || EndStep == "TRUE") ? "true" : "false");
            // A null attribute adds only its comma: EndStep "TRUE", StepProperty "P", no target
            // and device "D" give "true,P,,D".
            lcsString += "," + StepProperty;
            lcsString += "," + StepPropertyTarget;
            lcsString += "," + StepDevice;

            return lcsString;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string compareString = "";
            // Since startStep is read only, don't compare it.
            compareString += ((EndStep == "true" || EndStep == "TRUE") ? "true" : "false");
            compareString += "," + StepProperty;
            compareString += "," + StepPropertyTarget;
            compareString += "," + StepDevice;

            return compareString;
        }
    }
}
