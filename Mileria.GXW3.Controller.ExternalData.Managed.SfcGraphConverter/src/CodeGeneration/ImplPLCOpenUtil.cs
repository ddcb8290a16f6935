/*
 * Declares settings classes that XmlSerializer writes into the document. Fields marked
 * XmlAttribute become attributes of their element, while unmarked fields such as multilineOptions
 * and version become child elements. Field initializers supply the values that are written when
 * nothing else sets them.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.CodeGeneration
{
    using System.Xml.Serialization;
    using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;

    /// <summary>
    /// DocInfomation
    /// </summary>
    [XmlType("docInfomation")]
    public class DocInfomation : Data
    {
        [XmlAttribute]
        public bool showExecNumber;

        /// <summary>
        /// Starts as null, and XmlSerializer omits null members, so no options element is written
        /// until an instance is assigned.
        /// </summary>
        public MultilineOptions multilineOptions;

        [XmlAttribute]
        public bool gridActive = true;

        public string version = "2.3.3.61.0";
    }

    /// <summary>
    /// TransitionInformation
    /// </summary>
    [XmlType("transitionInformation")]
    public class TransitionInformation : Data
    {
        /// <summary>
        /// Defaults to an empty string rather than null, so the attribute is still written.
        /// </summary>
        [XmlAttribute]
        public string transitionDevice = "";
    }

    /// <summary>
    /// MultilineOptions
    /// </summary>
    public class MultilineOptions
    {
        [XmlAttribute]
        public bool instanceNameEllipse = false;

        [XmlAttribute]
        public bool variableEllipse = false;

        [XmlAttribute]
        public int maximumContactWidth = 13;

        [XmlAttribute]
        public int minimumContactWidth = 13;

        [XmlAttribute]
        public int maximumContactLines = 1;

        [XmlAttribute]
        public bool contactEllipse = true;

        [XmlAttribute]
        public int maximumInstanceNameWidth = -1;

        [XmlAttribute]
        public int maximumInstanceNameLines = 1;

        [XmlAttribute]
        public int maximumVariableWidth = -1;
    }
}
