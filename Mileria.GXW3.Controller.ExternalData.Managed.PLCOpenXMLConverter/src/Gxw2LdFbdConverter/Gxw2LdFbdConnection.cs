/*
 * Describes one connection that points back to an element by its id, optionally naming that
 * element's formal parameter, and writes it out as a "connection" XML element. Callers set the id
 * and the parameter, then append path points with AddPathPosition. Gxw2LdFbdBox.ExportConnections
 * calls Export once for each connection on an input pin, inside "connectionPointIn".
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdConnection
    {
        public int m_refId { get; set; }                     	// id of referenced box
        public string m_refParameter { get; set; }              // formal parameter of the referenced box     

        public List<Point> m_path = new List<Point>();			// list of coordinates of path
        
        public void AddPathPosition(Point point)
        {
            m_path.Add(point);
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        public void Export(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("connection");

            xmlWriter.WriteStartAttribute("refLocalId");
            xmlWriter.WriteValue(m_refId);
            xmlWriter.WriteEndAttribute();

            // When the parameter is null or empty, only refLocalId is written.
            if (!string.IsNullOrEmpty(m_refParameter))
            {
                xmlWriter.WriteStartAttribute("formalParameter");
                xmlWriter.WriteValue(m_refParameter);
                xmlWriter.WriteEndAttribute();
            }

            // Points are written in the order they were added and without change. Unlike the box
            // position, no +10 x offset is applied here.
            foreach (Point point in m_path)
            {
                xmlWriter.WriteStartElement("position");
                xmlWriter.WriteStartAttribute("x");
                xmlWriter.WriteValue(point.X);
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("y");
                xmlWriter.WriteValue(point.Y);
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
        }
    }
}
