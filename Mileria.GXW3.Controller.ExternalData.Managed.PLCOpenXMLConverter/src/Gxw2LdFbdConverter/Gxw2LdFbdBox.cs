using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;
using System.Xml;
using System.Drawing;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    /// <summary>
    /// A diagram element that is a box: contact, coil, variable, jump, return, label, comment,
    /// power rail, function or function block. Pins are positioned relative to the box's top-left
    /// corner (m_xs, m_ys), and the box type decides which pins exist, which nodes it contributes
    /// and which PLCopen element it exports as.
    /// </summary>
    public class Gxw2LdFbdBox : Gxw2LdFbdElement
    {
        public Gxw2LdFbdBoxType m_boxType { get; set; }                                 // type of box
        public string m_typeName { get; set; }                                          // function or function block type name		
        public string m_instanceName { get; set; }                                      // function block instance name
        public string m_content { get; set; }                                           // label, variable name, jump/return target label, comment		
        public List<Gxw2LdFbdPin> m_pins = new List<Gxw2LdFbdPin>();                    // pins of box
        public int m_originalNoOfOut = -1;                                              // original number of output pins       
        public List<bool> m_inputNegatedFlags = new List<bool>();                       // negated flags for the input parameters of a function block. (GD WindCE only)
        public List<bool> m_outputNegatedFlags = new List<bool>();                      // negated flags for the output parameters of a function block. (GD WindCE only)

        protected Gxw2LdFbdBoxFlags m_boxFlags;                                         // flags for this box		
        /// <summary>
        /// Keyed by parameter id, so two parameters with the same id cannot both be added;
        /// Dictionary.Add throws on the second.
        /// </summary>
        protected Dictionary<int, Gxw2LdFbdParameter> m_params =                        // parameters
            new Dictionary<int, Gxw2LdFbdParameter>();
        protected int m_nextInParamId;                                                  // next IN parameter index
        protected int m_nextOutParamId;                                                 // next OUT parameter index
        protected int m_nextInOutParamId;                                               // next INOUT parameter index




        public Gxw2LdFbdBox()
            : base(Gxw2LdFbdElemType.Box)
        {
            m_boxType = Gxw2LdFbdBoxType.Void;

            InitializeParameterIndexCounters();
        }

        public Gxw2LdFbdBox(Gxw2LdFbdBoxType boxType, int xs, int ys, int xe, int ye)
            : base(Gxw2LdFbdElemType.Box, xs, ys, xe, ye)
        {
            m_boxType = boxType;

            InitializeParameterIndexCounters();

            // Every box type listed here gets exactly one IN pin at offset (0, 2), the left edge
            // two units down; AddConnection relies on GetPin(In) finding it.
            if (Gxw2LdFbdBoxType.Contact == m_boxType
                || Gxw2LdFbdBoxType.Coil == m_boxType
                || Gxw2LdFbdBoxType.VarOut == m_boxType
                || Gxw2LdFbdBoxType.Jump == m_boxType
                || Gxw2LdFbdBoxType.Return == m_boxType
                || Gxw2LdFbdBoxType.RightPowerRail == m_boxType)
            {
                // IN pin
                AddPin(new Gxw2LdFbdPin(
                        0, 
                        2, 
                        Gxw2LdFbdPinDirection.In, 
                        Gxw2LdFbdPinFlags.Void));
            }

            // The OUT pin sits on the right edge: a box from x 10 to 30 puts it at offset (20, 2).
            if (Gxw2LdFbdBoxType.Contact == m_boxType
                || Gxw2LdFbdBoxType.Coil == m_boxType
                || Gxw2LdFbdBoxType.VarIn == m_boxType)
            {
                // OUT pin
                AddPin(new Gxw2LdFbdPin(
                        xe - xs,
                        2,
                        Gxw2LdFbdPinDirection.Out, 
                        Gxw2LdFbdPinFlags.Void));
            }

        }

        /// <summary>
        /// Set the requested box flag on or off, depending on value.
        /// </summary>
        /// <param name="flag">the requested box flag</param>
        /// <param name="value">true for ON, false for OFF; default is true</param>
        public void SetBoxFlag(Gxw2LdFbdBoxFlags flag, bool value = true)
        {
            if (value)
            {
                m_boxFlags |= flag;
            }
            else
            {
                // Clearing goes through ushort, so any flag value above 16 bits would be lost
                // here.
                m_boxFlags = (Gxw2LdFbdBoxFlags)(((ushort)m_boxFlags) & ~((ushort)flag));
            }
        }

        /// <summary>
        /// Check whether the requested box flag is on or of.
        /// </summary>
        /// <param name="flag">the requested box flag</param>
        /// <returns>true if the flag is ON; false otherwise</returns>
        public bool IsBoxFlagSet(Gxw2LdFbdBoxFlags flag)
        {
            return m_boxFlags.HasFlag(flag);
        }

        /// <summary>
        /// Associate a parameter to this box.
        /// 
        /// The parameter will be kept in a Dictionary, using its id as key. The dictionary
        /// will then be used for export as well as for importing incoming connections to
        /// this box.
        /// </summary>
        /// <param name="param">requested parameter</param>
        public void AddParameter(Gxw2LdFbdParameter param)
        {
            // A parameter id of -1 indicates the culprit was a
            // <connectionPointIn> element. Since we don't know what it
            // belongs to we cannot add such parameter. Such connections
            // need to be handled just before this function is called.
            //
            if (-1 != param.m_id)
            {
                m_params.Add(param.m_id, param);
            }
        }

        /// <summary>
        /// Create a new parameter based on the XML element passed in,
        /// and then delegate to AddParameter (param) for further processing.
        /// </summary>
        /// <param name="variable">an XML element containing information about this parameter</param>
        public void AddParameter(XElement variable, Gxw2LdFbdParamDirection paramDirection, int paramId)
        {
            // get the name first

            string paramName = (string)variable.Attribute("formalParameter");
            // Only names of at least three characters that start with @' and end with ' are
            // stripped; "@'ab'" becomes "ab" and "@''" becomes an empty name, which
            // ConvertParameterNames later replaces.
            if (!string.IsNullOrEmpty(paramName)
                && 3 <= paramName.Length
                && '@' == paramName[0]
                && '\'' == paramName[1]
                && '\'' == paramName[paramName.Length - 1])
            {
                // GD WindCE does not handle this syntax. The parameter name will be look like this:
                // @'name'
                // Strip the @' portion at the front and the ' at the end.

                paramName = paramName.Remove(0, 2);
                paramName = paramName.Remove(paramName.Length - 1);
            }

            Gxw2LdFbdParameter param = new Gxw2LdFbdParameter(paramId, paramDirection, paramName);

            // process boolean attribute, e.g. hidden

            XAttribute hiddenAttrib = variable.Attribute("hidden");
            // The cast to bool throws FormatException if the attribute text is not a valid
            // xs:boolean.
            if (null != hiddenAttrib
                && (bool)hiddenAttrib)
            {
                param.SetParamFlag(Gxw2LdFbdParamFlags.Hidden);
            }

            // check whether this variable has an IN pin and/or an OUT pin, and create them accordingly

            if (Gxw2LdFbdParamDirection.In == paramDirection || Gxw2LdFbdParamDirection.InOut == paramDirection)
            {
                XElement connPointIn = variable.Element(Gxw2LdFbdConstants.nameSpace + "connectionPointIn");
                if (null != connPointIn)
                {
                    param.AddPin(connPointIn, Gxw2LdFbdPinDirection.In);
                }
            }

            if (Gxw2LdFbdParamDirection.Out == paramDirection || Gxw2LdFbdParamDirection.InOut == paramDirection)
            {
                XElement connPointOut = variable.Element(Gxw2LdFbdConstants.nameSpace + "connectionPointOut");
                if (null != connPointOut)
                {
                    param.AddPin(connPointOut, Gxw2LdFbdPinDirection.Out);
                }
            }

            // add parameter to collection

            AddParameter(param);
        }

        /// <summary>
        /// Get the specified parameter from the box
        /// </summary>
        /// <param name="id">id of the parameter to return</param>
        /// <returns>the requested parameter; null if not found</returns>
        public Gxw2LdFbdParameter GetParameter(int id)
        {
            Gxw2LdFbdParameter param = null;
            m_params.TryGetValue(id, out param);
            return param;
        }

        /// <summary>
        /// Some types of box (namely, user-defined function blocks) are re-arrange-able,
        /// meaning that their parameters and the corresponding pins can be moved up or down
        /// along the vertical edges of the box.
        /// For this type of box, we remember the negation type of all parameters before
        /// losing the negation marks by re-ordering them for import.
        /// </summary>
        public void StoreParameterNegatedFlags()
        {
            m_inputNegatedFlags.Clear();
            m_outputNegatedFlags.Clear();

            foreach (Gxw2LdFbdParameter param in GetParameters())
            {
                if (param.m_direction == Gxw2LdFbdParamDirection.In)
                {
                    // Assumes every IN parameter has an IN pin and every other parameter an OUT
                    // pin; a parameter without one throws here. InOut parameters are recorded with
                    // the output flags.
                    m_inputNegatedFlags.Add(param.GetPin(Gxw2LdFbdPinDirection.In).IsPinFlagSet(Gxw2LdFbdPinFlags.Negated));
                }
                else
                {
                    m_outputNegatedFlags.Add(param.GetPin(Gxw2LdFbdPinDirection.Out).IsPinFlagSet(Gxw2LdFbdPinFlags.Negated));
                }
            }
        }



        /// <summary>
        /// Get an enumerator to all parameters of this box
        /// </summary>
        /// <returns>an enumeration to all parameters of this box</returns>
        public IEnumerable<Gxw2LdFbdParameter> GetParameters()
        {
            // Yields in dictionary order, the same order used for export and for storing negated
            // flags.
            foreach (Gxw2LdFbdParameter param in m_params.Values)
            {
                yield return param;
            }
        }

        /// <summary>
        /// Annul and remove parameter from box
        /// </summary>
        /// <param name="id"></param>
        public void RemoveParameter(int id)
        {
            m_params.Remove(id);
        }

        /// <summary>
        /// Some GD WinCE functions / FBs have empty parameter name, and
        /// quite often one parameter's name is the same as the other.
        /// Here we fix this issue by generating a unique name for each parameter.
        /// </summary>
		public void ConvertParameterNames()
        {
            // Both passes compare names case-insensitively with the invariant culture, so "en" and
            // "EN" count as duplicates.
            List<string> names = new List<string>();
            List<string> duplicates = new List<string>();

            // make a list of duplicated names

            foreach (Gxw2LdFbdParameter param in m_params.Values)
            {
                if (!string.IsNullOrEmpty(param.m_name))
                {
                    // A name already known as a duplicate is skipped, so "x", "X", "x" produces a
                    // single entry in duplicates.
                    if (!duplicates.Exists(s => 0 == string.Compare(s, param.m_name, true, CultureInfo.InvariantCulture)))
                    {
                        if (names.Exists(s => 0 == string.Compare(s, param.m_name, true, CultureInfo.InvariantCulture)))
                        {
                            duplicates.Add(param.m_name);
                        }
                        else
                        {
                            names.Add(param.m_name);
                        }
                    }
                }
            }

            // convert names

            InitializeParameterIndexCounters();

            foreach (Gxw2LdFbdParameter param in m_params.Values)
            {
                // Every parameter carrying a duplicated name is renamed, including the first one,
                // not only the later copies.
                if (string.IsNullOrEmpty(param.m_name) || duplicates.Exists(s => 0 == string.Compare(s, param.m_name, true, CultureInfo.InvariantCulture)))
                {
                    switch (param.m_direction)
                    {
                        case Gxw2LdFbdParamDirection.In:
                            param.m_name = "IN" + m_nextInParamId.ToString();
                            m_nextInParamId++;
                            break;
                        case Gxw2LdFbdParamDirection.InOut:
                            param.m_name = "INOUT" + m_nextInOutParamId.ToString();
                            m_nextInOutParamId++;
                            break;
                        case Gxw2LdFbdParamDirection.Out:
                            // With no instance name, an OUT parameter takes the type name and is
                            // marked hidden; OUT counting does not advance.
                            if (string.IsNullOrEmpty(m_instanceName))
                            {
                                // if no instance name, this must be a FUNCTION; the OUT parameter id must match the FUNCTION name
                                param.m_name = m_typeName;
                                param.SetParamFlag(Gxw2LdFbdParamFlags.Hidden);
                            }
                            else
                            {
                                param.m_name = "OUT" + m_nextOutParamId.ToString();
                                m_nextOutParamId++;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Initialize parameter index counters that are used in GD WINCE to rename empty, duplicate parameter names
        /// </summary>
        private void InitializeParameterIndexCounters()
        {
            m_nextInParamId = m_nextOutParamId = m_nextInOutParamId = 1;
        }

        /// <summary>
        /// Get the pin based in the requested pin direction
        /// </summary>
        /// <param name="pinDir">desired direction of pin</param>
        /// <returns>the pin, with the specified direction, belonging to this box</returns>
        public Gxw2LdFbdPin GetPin(Gxw2LdFbdPinDirection pinDir)
        {
            // Returns the first pin with that direction only; a left power rail with several pins
            // yields just the first.
            foreach (Gxw2LdFbdPin pin in m_pins)
            {
                if (pin.m_pinDirection == pinDir)
                {
                    return pin;
                }
            }
            return null;
        }

        /// <summary>
        /// Add the pin to the box
        /// </summary>
        /// <param name="pin">pin to add</param>
        public void AddPin(Gxw2LdFbdPin pin)
        {
            m_pins.Add(pin);
        }

        /// <summary>
        /// Generate a list of nodes based on the box's position and its pins
        /// </summary>
        /// <param name="nodes">list of nodes to generate</param>
        /// <returns>true if the caller needs to add the boxDef parameter and generate for agian; false otherwise</returns>
        public override bool AddNodeList(Dictionary<Point, Gxw2LdFbdNode> nodes)
        {
            // Never set to false, so callers always receive true.
            bool forceBoxDef = true;

            switch (m_boxType)
            {
                case Gxw2LdFbdBoxType.LeftPowerRail:
                    {
                        // add node to each pin

                        foreach (Gxw2LdFbdPin pin in m_pins)
                        {
                            // Each rail pin is keyed by its id, letting connections identify which
                            // connection point of the rail they use.
                            Point pt = new Point(m_xs + pin.m_x, m_ys + pin.m_y);
                            AddNode(nodes, pt, Gxw2LdFbdPinDirection.Out, pin.m_id);
                        }
                    }
                    break;
                case Gxw2LdFbdBoxType.FunctionBlock:
                case Gxw2LdFbdBoxType.Function:
                    {
                        // add nodes for each parameter with IN and/or OUT directions

                        foreach (Gxw2LdFbdParameter param in m_params.Values)
                        {
                            if (Gxw2LdFbdParamDirection.In == param.m_direction
                                || Gxw2LdFbdParamDirection.InOut == param.m_direction)
                            {
                                Gxw2LdFbdPin pin = param.GetPin(Gxw2LdFbdPinDirection.In);
                                if (null != pin)
                                {
                                    Point pt = new Point(m_xs + pin.m_x, m_ys + pin.m_y);
                                    AddNode(nodes, pt, Gxw2LdFbdPinDirection.In, param.m_id);
                                }
                            }

                            if (Gxw2LdFbdParamDirection.Out == param.m_direction
                                || Gxw2LdFbdParamDirection.InOut == param.m_direction)
                            {
                                Gxw2LdFbdPin pin = param.GetPin(Gxw2LdFbdPinDirection.Out);
                                if (null != pin)
                                {
                                    Point pt = new Point(m_xs + pin.m_x, m_ys + pin.m_y);
                                    AddNode(nodes, pt, Gxw2LdFbdPinDirection.Out, param.m_id);
                                }
                            }
                        }
                    }
                    break;
                case Gxw2LdFbdBoxType.Contact:
                case Gxw2LdFbdBoxType.Coil:
                    {
                        // IN connection

                        Point pt = new Point(m_xs, m_ys + 2);
                        AddNode(nodes, pt, Gxw2LdFbdPinDirection.In);

                        // OUT connection

                        pt = new Point(m_xe, m_ys + 2);
                        // Only the OUT node carries connection point 0; the IN node uses the
                        // default -1.
                        AddNode(nodes, pt, Gxw2LdFbdPinDirection.Out, 0);
                    }
                    break;
                case Gxw2LdFbdBoxType.VarIn:
                    {
                        Point pt = new Point(m_xe, m_ys + 2);
                        AddNode(nodes, pt, Gxw2LdFbdPinDirection.Out);
                    }
                    break;
                case Gxw2LdFbdBoxType.VarOut:
                case Gxw2LdFbdBoxType.Jump:
                case Gxw2LdFbdBoxType.Return:
                    {
                        Point pt = new Point(m_xs, m_ys + 2);
                        AddNode(nodes, pt, Gxw2LdFbdPinDirection.In);
                    }
                    break;
            }

            return forceBoxDef;
        }

        /// <summary>
        /// Add a node to the list.
        /// </summary>
        /// <param name="nodes">list of nodes</param>
        /// <param name="point">location of node</param>
        /// <param name="pinDirection">connection direction</param>
        /// <returns>the node created</returns>
        protected Gxw2LdFbdNode AddNode(Dictionary<Point, Gxw2LdFbdNode> nodes, Point point, Gxw2LdFbdPinDirection pinDirection, int idConnPoint = -1)
        {
            Gxw2LdFbdNode node = null;
            // Boxes whose pins land on the same point share one node, which is how touching pins
            // become connected.
            if (!nodes.TryGetValue(point, out node))
            {
                node = new Gxw2LdFbdNode(point);
                nodes.Add(point, node);
            }

            Gxw2LdFbdNodeParent nodeParent = new Gxw2LdFbdNodeParent();
            nodeParent.m_idParent = m_id;
            nodeParent.m_pinDirection = pinDirection;
            nodeParent.m_idConnPoint = idConnPoint;

            node.AddParent(nodeParent);

            return node;
        }

        /// <summary>
        /// Associate the connection to this box
        /// </summary>
        /// <param name="inputNodeParent">connection input node</param>
        /// <param name="connection">connection generated from LD node</param>
        /// <returns>true if created; false otherwise</returns>
        public override bool AddConnection(Gxw2LdFbdNodeParent inputNodeParent, Gxw2LdFbdConnection connection)
        {
            bool success = true;

            switch (m_boxType)
            {
                case Gxw2LdFbdBoxType.Contact:
                case Gxw2LdFbdBoxType.Coil:
                case Gxw2LdFbdBoxType.Jump:
                case Gxw2LdFbdBoxType.Return:
                case Gxw2LdFbdBoxType.VarOut:
                case Gxw2LdFbdBoxType.RightPowerRail:
                    {
                        // Throws if the box has no IN pin; the constructor creates one only for
                        // the types listed here.
                        GetPin(Gxw2LdFbdPinDirection.In).AddConnection(connection);
                    }
                    break;
                case Gxw2LdFbdBoxType.Function:
                case Gxw2LdFbdBoxType.FunctionBlock:
                    {
                        // Uses the id recorded by AddNode; a parameter missing from m_params, or
                        // one without an IN pin, throws here.
                        Gxw2LdFbdParameter param = GetParameter(inputNodeParent.m_idConnPoint);
                        param.GetPin(Gxw2LdFbdPinDirection.In).AddConnection(connection);
                    }
                    break;
            }

            return success;
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        /// <param name="isGidImport">true when the xml stream is for GID import</param>
        public override void Export(XmlWriter xmlWriter, bool isGidImport)
        {
            switch (m_boxType)
            {
                case Gxw2LdFbdBoxType.Comment:
                    {
                        xmlWriter.WriteStartElement("comment");
                        ExportBasicAttributes(xmlWriter);
                        ExportPositionElement(xmlWriter);
                        {
                            xmlWriter.WriteStartElement("content");
                            xmlWriter.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
                            xmlWriter.WriteStartElement("head", "");
                            xmlWriter.WriteElementString("title", "");
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("body", "");
                            // For GID import the paragraph carries a left-align style attribute;
                            // otherwise it is a plain <p>.
                            if (isGidImport == true) // add style tag only when xml is for GID import
                            {
                                xmlWriter.WriteStartElement("p");
                                xmlWriter.WriteAttributeString("style", "text-align:left;");
                                xmlWriter.WriteString(m_content);
                                xmlWriter.WriteEndElement(); // </p>
                            }
                            else
                            {
                                xmlWriter.WriteElementString("p", m_content);
                            }
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndElement();
                        }
                        {
                            xmlWriter.WriteStartElement("addData");
                            xmlWriter.WriteStartElement("data");
                            xmlWriter.WriteAttributeString("name", "commentInformation");
                            xmlWriter.WriteAttributeString("handleUnknown", "preserve");
                            xmlWriter.WriteStartElement("commentInformation");
                            // Declares the xsi and xsd prefixes on the vendor data element so the
                            // content stays valid when the receiving tool preserves it.
                            xmlWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                            xmlWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                            xmlWriter.WriteAttributeString("autoSize", "false");
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    break;
                case Gxw2LdFbdBoxType.Contact:
                    {
                        xmlWriter.WriteStartElement("contact");
                        ExportBasicAttributes(xmlWriter);

                        if (IsBoxFlagSet(Gxw2LdFbdBoxFlags.Negated))
                        {
                            xmlWriter.WriteAttributeString("negated", "true");
                        }

                        // Rising edge wins if both edge flags are set; only one edge attribute is
                        // ever written.
                        if (IsBoxFlagSet(Gxw2LdFbdBoxFlags.RisingEdge))
                        {
                            xmlWriter.WriteAttributeString("edge", "rising");
                        }
                        else if (IsBoxFlagSet(Gxw2LdFbdBoxFlags.FallingEdge))
                        {
                            xmlWriter.WriteAttributeString("edge", "falling");
                        }

                        ExportPositionElement(xmlWriter);

                        ExportConnections(xmlWriter);

                        xmlWriter.WriteElementString("variable", m_content);

                        xmlWriter.WriteEndElement(); // </contact>
                    }
                    break;
                case Gxw2LdFbdBoxType.Coil:
                    {
                        xmlWriter.WriteStartElement("coil");
                        ExportBasicAttributes(xmlWriter);

                        if (IsBoxFlagSet(Gxw2LdFbdBoxFlags.Negated))
                        {
                            xmlWriter.WriteAttributeString("negated", "true");
                        }

                        // Set wins if both storage flags are set.
                        if (IsBoxFlagSet(Gxw2LdFbdBoxFlags.Set))
                        {
                            xmlWriter.WriteAttributeString("storage", "set");
                        }
                        else if (IsBoxFlagSet(Gxw2LdFbdBoxFlags.Reset))
                        {
                            xmlWriter.WriteAttributeString("storage", "reset");
                        }

                        ExportPositionElement(xmlWriter);

                        ExportConnections(xmlWriter);

                        xmlWriter.WriteElementString("variable", m_content);

                        xmlWriter.WriteEndElement();
                    }
                    break;
                case Gxw2LdFbdBoxType.Jump:
                    {
                        xmlWriter.WriteStartElement("jump");
                        ExportBasicAttributes(xmlWriter);

                        xmlWriter.WriteAttributeString("label", m_content);

                        ExportPositionElement(xmlWriter);

                        // Compares for equality, not HasFlag: connections are dropped only when
                        // Negated is the sole flag set.
                        if (Gxw2LdFbdBoxFlags.Negated != m_boxFlags)
                        {
                            ExportConnections(xmlWriter);
                        }

                        xmlWriter.WriteEndElement(); // </jump>
                    }
                    break;
                case Gxw2LdFbdBoxType.Return:
                    {
                        xmlWriter.WriteStartElement("return");
                        ExportBasicAttributes(xmlWriter);

                        ExportPositionElement(xmlWriter);

                        if (Gxw2LdFbdBoxFlags.Negated != m_boxFlags)
                        {
                            ExportConnections(xmlWriter);
                        }

                        xmlWriter.WriteEndElement(); // </return>
                    }
                    break;
                case Gxw2LdFbdBoxType.Label:
                    {
                        xmlWriter.WriteStartElement("label");
                        ExportBasicAttributes(xmlWriter);

                        xmlWriter.WriteAttributeString("label", m_content);

                        ExportPositionElement(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                    break;
                case Gxw2LdFbdBoxType.LeftPowerRail:
                    {
                        // do not export a left power element without any connection point

                        if (0 < m_pins.Count())
                        {
                            xmlWriter.WriteStartElement("leftPowerRail");
                            ExportBasicAttributes(xmlWriter);

                            ExportPositionElement(xmlWriter);

                            ExportLeftPowerRailConnPoints(xmlWriter);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    break;
                case Gxw2LdFbdBoxType.RightPowerRail:
                    {
                        xmlWriter.WriteStartElement("rightPowerRail");
                        ExportBasicAttributes(xmlWriter);

                        ExportPositionElement(xmlWriter);

                        ExportConnections(xmlWriter);

                        xmlWriter.WriteEndElement(); // </rightPowerRail>
                    }
                    break;
                case Gxw2LdFbdBoxType.VarIn:
                    {
                        xmlWriter.WriteStartElement("inVariable");
                        ExportBasicAttributes(xmlWriter);

                        ExportPositionElement(xmlWriter);

                        xmlWriter.WriteElementString("expression", m_content);

                        xmlWriter.WriteEndElement(); 
                    }
                    break;
                case Gxw2LdFbdBoxType.VarOut:
                    {
                        xmlWriter.WriteStartElement("outVariable");
                        ExportBasicAttributes(xmlWriter);

                        ExportPositionElement(xmlWriter);

                        ExportConnections(xmlWriter);

                        xmlWriter.WriteElementString("expression", m_content);

                        xmlWriter.WriteEndElement(); // </outVariable>
                    }
                    break;
                case Gxw2LdFbdBoxType.Function:
                case Gxw2LdFbdBoxType.FunctionBlock:
                    {
                        xmlWriter.WriteStartElement("block");
                        ExportBasicAttributes(xmlWriter);

                        xmlWriter.WriteAttributeString("typeName", m_typeName);
                        if (Gxw2LdFbdBoxType.FunctionBlock == m_boxType)
                        {
                            xmlWriter.WriteAttributeString("instanceName", m_instanceName);
                        }

                        ExportPositionElement(xmlWriter);

                        // Written in the fixed order inputVariables, outputVariables,
                        // inOutVariables; each group is written even when empty.
                        ExportFunctionBlockParameters(xmlWriter, Gxw2LdFbdParamDirection.In);
                        ExportFunctionBlockParameters(xmlWriter, Gxw2LdFbdParamDirection.Out);
                        ExportFunctionBlockParameters(xmlWriter, Gxw2LdFbdParamDirection.InOut);

                        ExportFunctionBlockAddData(xmlWriter);

                        xmlWriter.WriteEndElement(); // </block>
                    }
                    break;
            }
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        protected void ExportBasicAttributes(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartAttribute("localId");
            xmlWriter.WriteValue(m_id);
            xmlWriter.WriteEndAttribute();

            xmlWriter.WriteStartAttribute("height");
            // Height and width are the extent of the box, e.g. xs 10, xe 30 exports width 20.
            xmlWriter.WriteValue(m_ye - m_ys);
            xmlWriter.WriteEndAttribute();

            xmlWriter.WriteStartAttribute("width");
            xmlWriter.WriteValue(m_xe - m_xs);
            xmlWriter.WriteEndAttribute();
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        protected void ExportPositionElement(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("position");
            xmlWriter.WriteStartAttribute("x");
            // x is always shifted right by 10 in the output; y is shifted only for blocks.
            xmlWriter.WriteValue(m_xs + 10);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("y");

            // functions and function blocks are shifted down by 4 pixels
            if (Gxw2LdFbdBoxType.Function == m_boxType || Gxw2LdFbdBoxType.FunctionBlock == m_boxType)
            {
                xmlWriter.WriteValue(m_ys + 4);
            }
            else
            {
                xmlWriter.WriteValue(m_ys);
            }
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement(); //  </position>
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        protected void ExportFunctionBlockParameters(XmlWriter xmlWriter, Gxw2LdFbdParamDirection paramDir)
        {
            if (Gxw2LdFbdParamDirection.In == paramDir)
            {
                xmlWriter.WriteStartElement("inputVariables");
            }
            else if (Gxw2LdFbdParamDirection.Out == paramDir)
            {
                xmlWriter.WriteStartElement("outputVariables");
            }
            else if (Gxw2LdFbdParamDirection.InOut == paramDir)
            {
                xmlWriter.WriteStartElement("inOutVariables");
            }

            foreach (Gxw2LdFbdParameter param in m_params.Values)
            {
                if (paramDir == param.m_direction)
                {
                    param.Export(xmlWriter);
                }
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        protected void ExportFunctionBlockAddData(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("addData");
            {
                xmlWriter.WriteStartElement("data");
                xmlWriter.WriteAttributeString("name", "blockInformation");
                xmlWriter.WriteAttributeString("handleUnknown", "preserve");
                {
                    xmlWriter.WriteStartElement("blockInformation");
                    xmlWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    xmlWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    xmlWriter.WriteAttributeString("canEditLabel", "true");
                    // All values here except extensible are fixed; every parameter below is
                    // written with executionOrder 1.
                    xmlWriter.WriteAttributeString("extensible", IsBoxFlagSet(Gxw2LdFbdBoxFlags.Extensible) ? "true" : "false");
                    xmlWriter.WriteAttributeString("imageWidth", "8");
                    xmlWriter.WriteAttributeString("imageHeight", "0");
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            {
                xmlWriter.WriteStartElement("data");
                xmlWriter.WriteAttributeString("name", "parameterInformations");
                xmlWriter.WriteAttributeString("handleUnknown", "preserve");
                {
                    xmlWriter.WriteStartElement("parameterInformations");
                    xmlWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    xmlWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");

                    foreach (Gxw2LdFbdParameter param in m_params.Values)
                    {
                        xmlWriter.WriteStartElement("parameterInformation");

                        xmlWriter.WriteStartAttribute("formalParameter");
                        // Written after ConvertParameterNames has run, so names are expected to be
                        // unique and non-empty here.
                        xmlWriter.WriteValue(param.m_name);
                        xmlWriter.WriteEndAttribute();

                        xmlWriter.WriteStartAttribute("localId");
                        xmlWriter.WriteValue(param.m_id);
                        xmlWriter.WriteEndAttribute();

                        xmlWriter.WriteStartAttribute("executionOrder");
                        xmlWriter.WriteValue(1);
                        xmlWriter.WriteEndAttribute();

                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        protected void ExportLeftPowerRailConnPoints(XmlWriter xmlWriter)
        {
            foreach (Gxw2LdFbdPin pin in m_pins)
            {
                // Second argument true marks the pins as rail connection points, unlike other
                // pins.
                pin.Export(xmlWriter, true);
            }
        }

        /// <summary>
        /// Export to xml
        /// </summary>
        /// <param name="xmlWriter">xml output stream</param>
        protected void ExportConnections(XmlWriter xmlWriter)
        {
            Gxw2LdFbdPin pinIn = GetPin(Gxw2LdFbdPinDirection.In);
            // Only the IN pin's connections are written; a box without an IN pin or without
            // connections writes no connectionPointIn.
            if (null != pinIn
                && 0 < pinIn.m_connections.Count())
            {
                xmlWriter.WriteStartElement("connectionPointIn");

                foreach (Gxw2LdFbdConnection connection in pinIn.m_connections)
                {
                    connection.Export(xmlWriter);
                }

                xmlWriter.WriteEndElement(); // </connectionPointIn>
            }
        }
    }
}
