/*
 * Keeps a set of styles keyed by their names and reads and writes them as XML. Writing walks each
 * style's read-write properties and emits only the values that differ from a default, or from the
 * parent style for nested styles; it recurses one level into style-valued properties. Each image
 * is written once as base64 binary data, and later repeats are written as an index. Reading
 * reverses this, building nested styles from clones of the parent and resolving image indices
 * against a cache. That cache is instance state cleared around each pass, so writer and reader
 * must meet images in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Widgets.Framework {
    /// <summary>
    /// A named collection of styles that can be persisted as XML.
    /// </summary>
    internal class Theme : KeyedCollection<string, BrushFactory> {
        /// <summary>
        /// Reflected BrushFactory properties, built on first use and shared by all instances.
        /// </summary>
        static PropertyInfo[] _propInfos;

        string _name = string.Empty;
        /// <summary>
        /// Images met during the current read or write. A list position is the index stored in the
        /// XML, so it only means something within one pass.
        /// </summary>
        List<Image> _imageCache = new List<Image>();

        /// <summary>
        /// Initializes a new instance of the Theme class.
        /// </summary>
        /// <param name="name">The name of the Theme.</param>
        public Theme(string name) {
            _name = name;
        }

        /// <summary>
        /// Initializes a new instance of the Theme class with an empty name.
        /// </summary>
        public Theme() : this(string.Empty) {
        }

        /// <summary>
        /// Gets the name of the Theme.
        /// </summary>
        /// <returns>A string representing the Theme name.</returns>
        public string Name() {
            return _name;
        }

        /// <summary>
        /// Sets the name of the Theme.
        /// </summary>
        /// <param name="name">The name of the Theme.</param>
        public void SetName(string name) {
            this._name = name;
        }

        /// <summary>
        /// Serializes themes to an XML file.
        /// </summary>
        /// <param name="themes">An array of Theme instances to be serialized.</param>
        /// <param name="filename">The path of the XML file onto which the Theme instances will be serialized.</param>
        public static void SaveThemes(Theme[] themes, string filename) {
            // Wraps all themes in one outer Theme element. LoadThemes treats that element as the
            // document root and reads its Theme children.
            using (XmlTextWriter writer = new XmlTextWriter(
                    filename,
                    System.Text.Encoding.UTF8)) {
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartElement("Theme");
                foreach (Theme theme in themes) {
                    theme.WriteXml(writer);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// De-serializes an array of themes from an XML file.
        /// </summary>
        /// <param name="filename">The Theme XML file.</param>
        /// <returns>The array of Theme instances that were de-serialized from the XML file.</returns>
        public static Theme[] LoadThemes(string filename) {
            XmlDocument doc = new XmlDocument();
            // External resources are not resolved while loading.
            doc.XmlResolver = null;
            doc.Load(filename);
            // Only direct Theme children of the root are read, so a root without them yields an
            // empty array.
            XmlNodeList themeNodes = doc.DocumentElement.SelectNodes("Theme");
            List<Theme> themeList = new List<Theme>();
            foreach (XmlNode themeNode in themeNodes) {
                Theme theme = new Theme();
                theme.ReadXml(new XmlNodeReader(themeNode));
                themeList.Add(theme);
            }
            return themeList.ToArray();
        }

        /// <summary>
        /// Serializes a Theme to an XmlWriter.
        /// </summary>
        /// <param name="writer">The XmlWriter used to serialize the Theme.</param>
        public virtual void WriteXml(XmlWriter writer) {
            writer.WriteStartElement("Theme");

            // Empty names and component types are omitted; on reading, a missing attribute leaves
            // the value empty.
            if (!string.IsNullOrEmpty(Name())) {
                writer.WriteAttributeString("name", Name());
            }
            if (!string.IsNullOrEmpty(ComponentType())) {
                writer.WriteAttributeString("componentType", ComponentType());
            }

            // Cleared first so image indices start at 0 for this theme, matching the fresh cache
            // ReadXml starts with.
            _imageCache.Clear();
            if (Count > 0) {
                writer.WriteStartElement("Styles");
                foreach (BrushFactory style in this) {
                    writer.WriteStartElement("Style");
                    writer.WriteAttributeString("name", style.GetName());
                    SaveStyle(writer, style, _imageCache, null);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            WriteExtras(writer);
            writer.WriteEndElement();
            _imageCache.Clear();
        }

        /// <summary>
        /// De-serializes a Theme from an XmlReader.
        /// </summary>
        /// <param name="reader">The XmlReader from which the Theme is de-serialized.</param>
        public virtual void ReadXml(XmlReader reader) {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.ReadNode(reader);
            // Reads one node at the reader's position. Anything other than a Theme element fails
            // before the collection is touched.
            if (node == null || node.Name != "Theme") {
                throw new System.IO.IOException("Cannot find Theme node.");
            }
            // Existing styles and the name are dropped, so loading replaces the contents rather
            // than merging them.
            Clear();
            SetName(string.Empty);

            XmlAttribute attr = node.Attributes["name"];
            if (attr != null) {
                SetName(attr.Value);
            }

            attr = node.Attributes["componentType"];
            // A mismatch fails only when both sides name a component type. A missing attribute, or
            // an empty ComponentType, accepts any data.
            if (attr != null
                && attr.Value != ComponentType()
                && !string.IsNullOrEmpty(ComponentType())) {
                string s = string.Format(
                    "Component type mismatch: persisted info is for '{0}' and this theme is for '{1}'.",
                    attr.Value,
                    ComponentType());
                throw new System.IO.IOException(s);
            }

            _imageCache.Clear();
            XmlNodeList styleNodes = node.SelectNodes("Styles/Style");
            foreach (XmlNode styleNode in styleNodes) {
                // Adding goes through KeyedCollection, so two styles with the same name make the
                // load throw.
                Add(LoadStyle(styleNode, _imageCache, null));
            }
            // Extras are read after the styles, in the same order WriteXml writes them.
            ReadExtras(node);
            _imageCache.Clear();
        }

        /// <summary>
        /// Serializes a Theme to an XML file.
        /// </summary>
        /// <param name="filename">The path of the XML file onto which the Theme will be serialized.</param>
        public void SaveToFile(string filename) {
            using (XmlTextWriter writer = new XmlTextWriter(
                    filename,
                    System.Text.Encoding.UTF8)) {
                writer.Formatting = System.Xml.Formatting.Indented;
                WriteXml(writer);
            }
        }

        /// <summary>
        /// Serializes a Theme to a Stream.
        /// </summary>
        /// <param name="stream">The destination Stream.</param>
        public void SaveToStream(System.IO.Stream stream) {
            using (XmlTextWriter writer = new XmlTextWriter(
                   stream,
                   System.Text.Encoding.UTF8)) {
                writer.Formatting = System.Xml.Formatting.Indented;
                WriteXml(writer);
            }
        }

        /// <summary>
        /// De-serializes a Theme from an XML file.
        /// </summary>
        /// <param name="filename">The Theme XML file.</param>
        public void LoadFromFile(string filename) {
            using (XmlTextReader xmlReader = new XmlTextReader(filename)) {
                xmlReader.XmlResolver = null;
                ReadXml(xmlReader);
            }
        }

        /// <summary>
        /// De-serializes a Theme from a Stream.
        /// </summary>
        /// <param name="stream">The source Stream.</param>
        public void LoadFromStream(System.IO.Stream stream) {
            using (XmlTextReader xmlReader = new XmlTextReader(stream)) {
                xmlReader.XmlResolver = null;
                ReadXml(xmlReader);
            }
        }

        /// <summary>
        /// De-serializes a Theme from an XmlNode.
        /// </summary>
        /// <param name="node">The XML node from which the Theme is de-serialized.</param>
        public void LoadFromNode(XmlNode node) {
            using (XmlReader xmlReader = new XmlNodeReader(node)) {
                ReadXml(xmlReader);
            }
        }

        /// <summary>
        /// De-serializes a Theme from a string holding its XML.
        /// </summary>
        /// <param name="themeData">The XML string produced when serializing a Theme.</param>
        public void LoadFromString(string themeData) {
            using (System.IO.TextReader textReader = new System.IO.StringReader(themeData)) {
                using (XmlTextReader xmlReader = new XmlTextReader(textReader)) {
                    xmlReader.XmlResolver = null;
                    ReadXml(xmlReader);
                }
            }
        }

        /// <summary>
        /// Returns a human-readable name for the Theme type.
        /// </summary>
        /// <returns>A string instance.</returns>
        protected virtual string ComponentType() {
            return string.Empty;
        }

        /// <summary>
        /// A virtual method to allow classes derived from this class to serialize
        /// additional fields.
        /// </summary>
        /// <param name="writer">The XmlWriter object used for the serialization.</param>
        protected virtual void WriteExtras(XmlWriter writer) {
        }

        /// <summary>
        /// A virtual method to allow classes derived from this class to de-serialize
        /// additional fields.
        /// </summary>
        /// <param name="node">The XML node.</param>
        protected virtual void ReadExtras(XmlNode node) {
        }

        /// <summary>
        /// Writes an image to the XML, or a reference to it when it was already written.
        /// </summary>
        /// <param name="writer">The XmlWriter object used for the serialization.</param>
        /// <param name="fieldName">The name of the property which involves the image.</param>
        /// <param name="value">The Image instance.</param>
        protected virtual void WriteImageReference(XmlWriter writer, string fieldName, Image value) {
            // An image already written in this pass is stored as its cache index. A new image is
            // appended and written in full, so each index matches the position the reader's cache
            // will give it.
            int index = _imageCache.IndexOf(value);
            if (index > -1) {
                writer.WriteStartElement(fieldName);
                writer.WriteAttributeString("index", index.ToString());
                writer.WriteEndElement();
            } else {
                _imageCache.Add(value);
                writer.WriteStartElement(fieldName);
                WriteBinary(writer, value);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads an image, or a reference to an image already read, from the XML.
        /// </summary>
        /// <param name="node">The XmlNode instance.</param>
        /// <returns>The Image instance.</returns>
        protected virtual Image ReadImageReference(XmlNode node) {
            int index;
            XmlAttribute attr = node.Attributes["index"];
            // An index attribute marks a repeat of an image read earlier in this pass. Otherwise
            // the data is decoded and appended, keeping positions aligned with the writer's.
            if (attr != null && int.TryParse(attr.Value, out index)) {
                return _imageCache[index];
            }
            Image image = (Image)ReadBinary(node);
            _imageCache.Add(image);
            return image;
        }

        /// <summary>
        /// Implementation of KeyedCollection method.
        /// </summary>
        /// <param name="item">The style object.</param>
        /// <returns>The name of the style.</returns>
        protected override string GetKeyForItem(BrushFactory item) {
            return item.GetName();
        }

        /// <summary>
        /// Writes each property whose value differs from its reference: the parent's value for a
        /// nested style, or else the DefaultValue attribute's value, or null when there is none.
        /// Null values are skipped, so on reading those properties keep the value of the new or
        /// cloned style.
        /// </summary>
        void SaveStyle(
            XmlWriter writer,
            BrushFactory style,
            List<Image> imageList,
            BrushFactory parent) {
            object o;
            object t;
            foreach (PropertyInfo propInfo in GetPropertyInfos()) {
                o = propInfo.GetValue(style, _noArgs);
                if (o == null) {
                    continue;
                }

                t = null;
                if (parent != null) {
                    t = propInfo.GetValue(parent, _noArgs);
                } else {
                    object[] attribs = propInfo.GetCustomAttributes(
                        typeof(DefaultValueAttribute),
                        true);
                    if (attribs.Length > 0) {
                        t = ((DefaultValueAttribute)attribs[0]).Value;
                    }
                }

                if (!object.Equals(o, t)) {
                    if (propInfo.PropertyType == typeof(Image)) {
                        WriteImageReference(writer, propInfo.Name, (Image)o);
                    } else if (
                        propInfo.PropertyType == typeof(BrushFactory)) {
                        // Nested styles are written only at the top level, so recursion stops
                        // after one level.
                        if (parent == null) {
                            writer.WriteStartElement(propInfo.Name);
                            SaveStyle(writer, (BrushFactory)o, imageList, style);
                            writer.WriteEndElement();
                        }
                    } else {
                        // Other values go through the property's type converter as invariant
                        // strings, matching the invariant parsing in LoadStyle.
                        TypeConverter converter = GetTypeConverter(propInfo);
                        string content = converter.ConvertToInvariantString(o);
                        writer.WriteElementString(propInfo.Name, content);
                    }
                }
            }
        }

        BrushFactory LoadStyle(XmlNode node, List<Image> imageList, BrushFactory parent) {
            // A nested style starts as a copy of its parent, so properties left unwritten because
            // they matched the parent come back through the clone.
            BrushFactory style = (parent == null) ? new BrushFactory() : parent.Clone();
            // Stays unlocked while properties are set. The persisted Locked value is held aside
            // and applied only after the top-level and nested properties are loaded.
            style.SetLocked(false);
            style.SetName(string.Empty);

            bool isLocked = false;

            XmlAttribute attr = node.Attributes["name"];
            // Nested styles keep an empty name.
            if (attr != null && parent == null) {
                style.SetName(attr.Value);
            }

            XmlNode child;
            object o;
            foreach (PropertyInfo propInfo in GetPropertyInfos()) {
                child = node.SelectSingleNode(propInfo.Name);
                if (child != null) {
                    if (propInfo.PropertyType == typeof(Image)) {
                        o = ReadImageReference(child);
                        propInfo.SetValue(style, o, _noArgs);
                    } else if (propInfo.PropertyType == typeof(Thickness)) {
                        // Thickness always uses ThicknessConverter here, whatever GetTypeConverter
                        // would return for it.
                        o = (new ThicknessConverter()).ConvertFromInvariantString(child.InnerText);
                        propInfo.SetValue(style, o, _noArgs);
                    } else if (propInfo.PropertyType == typeof(BrushFactory)) {
                        continue;
                    } else if (propInfo.Name == "Locked") {
                        TypeConverter converter = TypeDescriptor.GetConverter(typeof(bool));
                        isLocked = (bool)converter.ConvertFromInvariantString(
                            child.InnerText);
                    } else {
                        TypeConverter converter = GetTypeConverter(propInfo);
                        o = converter.ConvertFromInvariantString(
                            child.InnerText);
                        propInfo.SetValue(style, o, _noArgs);
                    }
                }
            }

            //- Do sub-styles after setting properties on parent
            if (parent == null) {
                // Each nested style clones the parent after the parent's own properties are set,
                // so it inherits them.
                foreach (PropertyInfo propInfo in GetPropertyInfos()) {
                    if (propInfo.PropertyType == typeof(BrushFactory)) {
                        child = node.SelectSingleNode(propInfo.Name);
                        if (child != null) {
                            BrushFactory subStyle = LoadStyle(child, imageList, style);
                            propInfo.SetValue(style, subStyle, _noArgs);
                        }
                    }
                }

                // Nested styles skip this step and stay unlocked.
                style.SetLocked(isLocked);
            }
            return style;
        }

        /// <summary>
        /// Built once and then reused. Saving and loading iterate the same array, so both see the
        /// properties in the same order.
        /// </summary>
        static PropertyInfo[] GetPropertyInfos() {
            if (_propInfos == null) {
                List<PropertyInfo> styleInfos = new List<PropertyInfo>();
                foreach (PropertyInfo propInfo in typeof(BrushFactory).GetProperties()) {
                    if (PropertyInfoNeeded(propInfo)) {
                        styleInfos.Add(propInfo);
                    }
                }
                _propInfos = styleInfos.ToArray();
            }
            return _propInfos;
        }

        static bool PropertyInfoNeeded(PropertyInfo propInfo) {
            // Only read-write properties not marked Hidden for designer serialization are
            // persisted.
            if (!propInfo.CanRead || !propInfo.CanWrite) {
                return false;
            }

            object[] attribs = propInfo.GetCustomAttributes(
                typeof(DesignerSerializationVisibilityAttribute),
                true);
            if (attribs.Length > 0
                && ((DesignerSerializationVisibilityAttribute)attribs[0]).Visibility ==
                    DesignerSerializationVisibility.Hidden) {
                return false;
            }

            return true;
        }

        static TypeConverter GetTypeConverter(PropertyInfo propInfo) {
            object[] attribs = propInfo.GetCustomAttributes(
                typeof(TypeConverterAttribute),
                true);
            if (attribs.Length > 0) {
                TypeConverterAttribute attrib = (TypeConverterAttribute)attribs[0];
                // The converter type named in the attribute is resolved and created with its
                // parameterless constructor. Without the attribute, the default converter for the
                // property type is used.
                Type type = Type.GetType(attrib.ConverterTypeName);
                return (TypeConverter)Activator.CreateInstance(type);
            }
            return TypeDescriptor.GetConverter(propInfo.PropertyType);
        }

        /// <summary>
        /// Writes an object to the XML as base64 encoded binary data.
        /// </summary>
        /// <param name="writer">The specified XmlWriter.</param>
        /// <param name="value">The specified object.</param>
        protected static void WriteBinary(XmlWriter writer, object value) {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, value);
            // GetBuffer can be longer than the data, so only Length bytes are written.
            writer.WriteBase64(stream.GetBuffer(), 0, (int)stream.Length);
        }

        /// <summary>
        /// Reads an object from base64 encoded binary data held by an XmlNode.
        /// </summary>
        /// <param name="node">The specified XmlNode for input.</param>
        /// <returns>The object read from the node.</returns>
        protected static object ReadBinary(XmlNode node) {
            byte[] bytes = Convert.FromBase64String(node.InnerText);
            MemoryStream stream = new MemoryStream(bytes);
            BinaryFormatter formatter = new BinaryFormatter();
            // Type names are resolved only within the assembly that defines Image; any name not
            // found there throws.
            formatter.Binder = new DrawingTypesBinder();
            object result = formatter.Deserialize(stream);
            return result;
        }

        /// <summary>
        /// A shared empty argument list for non-indexed property access.
        /// </summary>
        static readonly object[] _noArgs = new object[0];

        sealed class DrawingTypesBinder : SerializationBinder {
            public override Type BindToType(string assemblyName, string typeName) {
                Type type = typeof(Image).Assembly.GetType(typeName);
                if (type == null) {
                    throw new SerializationException("Type is not allowed: " + typeName);
                }
                return type;
            }
        }
    }
}
