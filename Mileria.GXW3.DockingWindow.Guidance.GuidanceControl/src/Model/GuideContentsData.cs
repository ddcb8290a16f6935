/*
 * XML-serialized guidance content tables. GuideContentsData carries a Pattern list so it can be
 * chosen through IPatternable matching. GetSupportedContents then picks, from its Contents, the
 * entry whose Support list names the given model, giving access to that entry's FlowData and
 * LangData strings.
 */
using System;
using System.Xml.Serialization;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    [Serializable]
    public class GuideContentsData : IPatternable
    {
        [XmlElement("Pattern")]
        public int[] Pattern { get; set; }

        [XmlElement("Contents")]
        public GuideContents[] Contents { get; set; }

        /// <summary>
        /// Returns the first match in document order, or null when no entry lists the model; the
        /// comparison is exact and case-sensitive.
        /// </summary>
        public GuideContents GetSupportedContents(string modelName)
        {
            GuideContents ret = null;
            foreach (GuideContents GC in this.Contents)
            {
                if (GC.IsSupport(modelName))
                {
                    ret = GC;
                    break;
                }
            }

            return ret;
        }
    }

    [Serializable]
    public class GuideContents
    {
        [XmlElement("Support")]
        public string[] Support { get; set; }

        [XmlElement("FlowData")]
        public string FlowData { get; set; }

        [XmlElement("LangData")]
        public string LangData { get; set; }

        public bool IsSupport(string modelName)
        {
            bool ret = false;
            foreach (string model in this.Support)
            {
                if (model == modelName)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
    }
}
