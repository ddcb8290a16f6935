// The export helpers the schema classes call (XmlExportUtility.*), written from their callers: the
// add-data wrapping of the converter's extension classes, the formatted-text elements, the comment
// length and label name checks and the exported time stamp.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>Helpers of the XML export.</summary>
    public static class XmlExportUtility
    {
        /// <summary>The line break between the lines of a multi-line comment.</summary>
        private const string LineBreak = "\r\n";

        /// <summary>Wraps data as add-data named by the suite's identifier and the class name; null for no data.</summary>
        public static addDataData WriteGxw3AddData<T>(T data, string handleUnknown, ref XmlSerializer serializer) where T : class
        {
            return WriteAddData(data, handleUnknown, XmlExportDefines.Gxw3UniqueIdentifier + typeof(T).Name, ref serializer);
        }

        /// <summary>Wraps data as add-data named by the earlier version's identifier and the given element name.</summary>
        public static addDataData WriteGxw2AddData<T>(T data, string handleUnknown, string elementName, ref XmlSerializer serializer) where T : class
        {
            return WriteAddData(data, handleUnknown, XmlExportDefines.Gxw2UniqueIdentifier + elementName, ref serializer);
        }

        /// <summary>
        /// Wraps data as add-data under the given name (the suite's identifier and the class name
        /// when none is given); null for no data.
        /// </summary>
        public static addDataData WriteAddData<T>(T data, string handleUnknown, string name, ref XmlSerializer serializer, XmlSerializerNamespaces namespaces = null) where T : class
        {
            if (data == null)
            {
                return null;
            }
            if (serializer == null)
            {
                serializer = new XmlSerializer(typeof(T));
            }
            XmlDocument document = new XmlDocument { XmlResolver = null };
            using (XmlWriter writer = document.CreateNavigator().AppendChild())
            {
                if (namespaces != null)
                {
                    serializer.Serialize(writer, data, namespaces);
                }
                else
                {
                    serializer.Serialize(writer, data);
                }
            }
            return new addDataData
            {
                name = name ?? (XmlExportDefines.Gxw3UniqueIdentifier + typeof(T).Name),
                handleUnknown = handleUnknown,
                Any = document.DocumentElement
            };
        }

        /// <summary>A formatted text element (XHTML) holding the text.</summary>
        public static XmlElement CreateFormattedTextElement(XmlExportManager manager, string text)
        {
            XmlElement element = manager.FormattedTextDocument.CreateElement(XmlExportDefines.Html, XmlExportDefines.HtmlNamespace);
            element.SetAttribute(XmlExportDefines.Space, "http://www.w3.org/XML/1998/namespace", XmlExportDefines.Preserve);
            element.AppendChild(manager.FormattedTextDocument.CreateTextNode(text ?? string.Empty));
            return element;
        }

        /// <summary>A formatted text element holding the lines, one a line.</summary>
        public static XmlElement CreateFormattedTextElement(XmlExportManager manager, IEnumerable<string> lines)
        {
            return CreateFormattedTextElement(manager, lines == null ? string.Empty : string.Join(LineBreak, lines));
        }

        /// <summary>True when the comment, its lines joined, is no longer than maxLength characters.</summary>
        public static bool CheckComment(IEnumerable<string> lines, uint maxLength)
        {
            return lines == null || CheckComment(string.Join(LineBreak, lines), maxLength);
        }

        /// <summary>True when the comment is no longer than maxLength characters.</summary>
        public static bool CheckComment(string comment, uint maxLength)
        {
            return comment == null || (uint)comment.Length <= maxLength;
        }

        /// <summary>True when the checker accepts the variable's name as a label name.</summary>
        public static bool CheckLabelName(XmlExportManager manager, Variable variable)
        {
            return manager.CheckerController.CheckLabelName(variable.Name);
        }

        /// <summary>The time in the exported form: local time, whole seconds.</summary>
        public static DateTime ConvertUtcModificationTimeToExportFormat(DateTime utcTime)
        {
            DateTime local = utcTime.ToLocalTime();
            return new DateTime(local.Ticks - (local.Ticks % TimeSpan.TicksPerSecond), DateTimeKind.Local);
        }
    }
}
