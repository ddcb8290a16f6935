/*
 * Maps the PLCopen TC6 XML layout onto classes for XmlSerializer. The data path runs from project
 * through types, a list of Pou and each Pou's list of Body, down to BodyST and its xhtml html
 * element, whose text is the ST source. Body.addData keeps vendor data elements as raw XML, so
 * they can be parsed again later with another serializer. StData derives from project and adds no
 * members.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.St.DiffAlgorithm.IF.Xml
{
    /// <summary>
    /// XMLベースの構成
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.plcopen.org/xml/tc6_0201", IsNullable = false)]
    public partial class project
    {
        /// <summary>
        /// Stays null when the document has no types element; StDiffManager.ReadStProgram rejects
        /// such a file.
        /// </summary>
        private projectTypes typesField;
        /// <summary>タイプ</summary>
        public projectTypes types
        {
            get
            {
                return this.typesField;
            }
            set
            {
                this.typesField = value;
            }
        }
    }

    /// <summary>
    /// タイプ 
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public partial class projectTypes
    {
        /// <summary>
        /// Typed as object, so any dataTypes content is accepted without a class for it;
        /// ReadStProgram does not read it.
        /// </summary>
        private object dataTypesField;
        /// <summary>
        /// Serialized as a pous wrapper element with one pou child per entry; ReadStProgram
        /// searches it from the last entry backwards.
        /// </summary>
        private System.Collections.Generic.List<Pou> pousField;
        /// <summary>データタイプ</summary>
        public object dataTypes
        {
            get
            {
                return this.dataTypesField;
            }
            set
            {
                this.dataTypesField = value;
            }
        }
        /// <summary>pou</summary>
        [System.Xml.Serialization.XmlArrayAttribute("pous")]
        [System.Xml.Serialization.XmlArrayItemAttribute("pou")]
        public System.Collections.Generic.List<Pou> pous
        {
            get
            {
                return this.pousField;
            }
            set
            {
                this.pousField = value;
            }
        }
    }

    /// <summary>
    /// pou
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public partial class Pou
    {

        /// <summary>
        /// There is no wrapper element: each body child of pou becomes one entry, so a POU with
        /// several worksheets yields several Body objects.
        /// </summary>
        private System.Collections.Generic.List<Body> bodyField;

        /// <summary>
        /// ReadStProgram matches this against the requested program name, or adopts it when no name
        /// is given.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Not read by ReadStProgram; POU selection goes by name only.
        /// </summary>
        private string pouTypeField;

        /// <summary>body</summary>
        [System.Xml.Serialization.XmlElementAttribute("body")]
        public System.Collections.Generic.List<Body> body
        {
            get
            {
                return this.bodyField;
            }
            set
            {
                this.bodyField = value;
            }
        }

        /// <summary>Name</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <summary>POU Type</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pouType
        {
            get
            {
                return this.pouTypeField;
            }
            set
            {
                this.pouTypeField = value;
            }
        }
    }

    /// <summary>
    /// body
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public partial class Body
    {

        /// <summary>
        /// Null when the body has no ST element; ReadStProgram throws for a selected worksheet in
        /// that case.
        /// </summary>
        private BodyST stField;

        /// <summary>
        /// Read from an addData wrapper whose data children become the items; null when the body
        /// has no addData element.
        /// </summary>
        private AddDataDataST[] addDataField;

        /// <summary>
        /// Bound to an XML attribute named exactly WorksheetName, because no attribute name is
        /// given and the property name is used.
        /// </summary>
        private string worksheetNameField;

        /// <summary>ST</summary>
        public BodyST ST
        {
            get
            {
                return this.stField;
            }
            set
            {
                this.stField = value;
            }
        }
        /// <summary>addData</summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("data", IsNullable = false)]
        public AddDataDataST[] addData
        {
            get
            {
                return this.addDataField;
            }
            set
            {
                this.addDataField = value;
            }
        }
        /// <summary>名前</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorksheetName
        {
            get
            {
                return this.worksheetNameField;
            }
            set
            {
                this.worksheetNameField = value;
            }
        }
    }
    /// <summary>
    /// addData > data anyURI name
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true)]
    public class AddDataDataST
    {
        /// <summary>
        /// XmlAnyElement keeps the child element of data as it stands, with no matching class
        /// needed; ReadStProgram reads its OuterXml.
        /// </summary>
        private System.Xml.XmlElement anyField;
        /// <summary>
        /// ReadStProgram picks the first entry whose name contains DiffManager.XmlBodyPropRoot.
        /// </summary>
        private string nameField;
        /// <summary>
        /// If the handleUnknown attribute is absent, the field keeps the enum default preserve, the
        /// first member.
        /// </summary>
        private addDataDataHandleUnknown handleUnknownField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "anyURI")]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public addDataDataHandleUnknown handleUnknown
        {
            get
            {
                return this.handleUnknownField;
            }
            set
            {
                this.handleUnknownField = value;
            }
        }
    }

    /// <summary>
    /// addData > data handleUnknown: what a reader that does not know the data does with it
    /// </summary>
    [XmlType(AnonymousType = true)]
    public enum addDataDataHandleUnknown
    {
        preserve,
        discard,
        implementation,
    }

    /// <summary>
    /// ST
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public partial class BodyST
    {
        /// <summary>
        /// Bound to the XHTML namespace rather than the PLCopen one, since the ST code sits inside
        /// an xhtml element.
        /// </summary>
        private html htmlField;
        /// <summary>Html</summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.w3.org/1999/xhtml")]
        public html html
        {
            get
            {
                return this.htmlField;
            }
            set
            {
                this.htmlField = value;
            }
        }
    }
    /// <summary>
    /// xhtml
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.w3.org/1999/xhtml")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.w3.org/1999/xhtml", IsNullable = false)]
    public partial class html
    {
        /// <summary>
        /// Bound to xml:space, qualified in the XML namespace; that standard attribute states
        /// whether whitespace in the text is to be kept.
        /// </summary>
        private string spaceField;
        /// <summary>
        /// XmlText takes the element's text content, which is the ST source that ReadStProgram
        /// hands to the comparer.
        /// </summary>
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/XML/1998/namespace")]
        public string space
        {
            get
            {
                return this.spaceField;
            }
            set
            {
                this.spaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Adds nothing to project; the shared serializer in StDiffManager is built for project, not
    /// for this type.
    /// </summary>
    [XmlType]
    public class StData :project
    {
    }
}
