// The project XML import/export service (IXmlImportExport), written from its callers: the GID
// program converter (132) imports the PLCopen XML project it converted a GID project into, the
// ladder editor (089) exports its body's POU. It reads and writes the PLCopen XML (tc6_0201) form
// the converter writes: its POUs (program, function block, function) with their local labels and
// ST bodies, created in and read from the open project through the data model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Controller.Project.Managed.XmlImportExport
{
    public class XmlImportExport : IXmlImportExport
    {
        /// <summary>
        /// Namespace of every element this class reads or writes; because the root check in
        /// ReadPous and the filter in Children compare it exactly, a file using another PLCopen
        /// namespace is rejected as a whole.
        /// </summary>
        private const string PlcOpenNamespace = "http://www.plcopen.org/xml/tc6_0201";
        /// <summary>
        /// Namespace of the html element that wraps formatted text (ST bodies, documentation);
        /// Children skips these elements because their namespace differs from the PLCopen one.
        /// </summary>
        private const string XhtmlNamespace = "http://www.w3.org/1999/xhtml";

        /// <summary>The interface's variable lists and the label class of each.</summary>
        private static readonly Dictionary<string, ClassTypeID> s_classOfList = new Dictionary<string, ClassTypeID>
        {
            { "localVars", ClassTypeID.Var },
            { "inputVars", ClassTypeID.Var_Input },
            { "outputVars", ClassTypeID.Var_Output },
            { "inOutVars", ClassTypeID.Var_In_Out },
        };

        /// <summary>The suite's data types that are the file's elementary types (the others are derived there).</summary>
        private static readonly HashSet<string> s_elementaryTypes = new HashSet<string>
        {
            "BOOL", "WORD", "DWORD", "INT", "DINT", "REAL", "LREAL", "TIME", "STRING", "WSTRING",
        };

        /// <summary>
        /// Optional; while it is null, Import and WriteProject report no progress and Import cannot
        /// be cancelled.
        /// </summary>
        private ShareStandardProgressAdapter m_progressDialog;

        public void SetProgressDialog(ShareStandardProgressAdapter progressDialog)
        {
            m_progressDialog = progressDialog;
        }

        /// <summary>A variable of a POU's interface as the file holds it.</summary>
        private class Variable
        {
            /// <summary>
            /// TypeName holds the derived type's name, or the elementary element's name in upper
            /// case; Comment and Initial are empty strings, never null, when the file lacks them.
            /// </summary>
            public string Name, TypeName, Comment, Initial;
            public ClassTypeID Class;
            public bool Derived;
        }

        /// <summary>A POU as the file holds it; StText is null when its body is no ST body.</summary>
        private class PouData
        {
            public string Name, PouType, StText;
            /// <summary>
            /// True for any body element, including graphic ones, so AddPou can tell a non-ST body
            /// (HasBody true, StText null) from a POU that has no body.
            /// </summary>
            public bool HasBody;
            public List<Variable> Variables = new List<Variable>();
        }

        /// <summary>
        /// Reads the whole file before touching the project, so a malformed file changes nothing;
        /// errors is OR-ed into, never cleared, so bits the caller already set are kept.
        /// </summary>
        public ResultCode Import(string filePath, XmlImportFlags flags, XmlImportModes mode, ref XmlImportErrors errors, bool showCompletion)
        {
            List<PouData> pous;
            if (!ReadPous(filePath, out pous))
            {
                return ResultCode.eERR_FILE_FORMAT;
            }
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project");
                if (project == null)
                {
                    return ResultCode.eERR_NO_PROJECT;
                }
                // Without this flag a POU whose name already exists is skipped; with it the
                // existing POU is deleted and created again.
                bool replace = (flags & XmlImportFlags.XIE_IF_REPLACE_MELSEC_XML_CONVERTER_IMPORT) != 0;
                using (DataTypeConverter converter = new DataTypeConverter())
                {
                    for (int i = 0; i < pous.Count; i++)
                    {
                        if (m_progressDialog != null)
                        {
                            // A cancel is checked before each POU, so the POUs handled before it
                            // stay added and the rest are not added.
                            if (m_progressDialog.CancelButtonPressed)
                            {
                                return ResultCode.eCANCELED;
                            }
                            // Moves the bar by a share of the distance still left: with Maximum
                            // 100, Value 0 and three POUs the steps are 100/4=25, 75/3=25 and
                            // 50/2=25, ending at 75.
                            m_progressDialog.Value = m_progressDialog.Value + (m_progressDialog.Maximum - m_progressDialog.Value) / (pous.Count - i + 1);
                        }
                        // One POU's failures only add error bits; the loop goes on with the next
                        // POU.
                        errors |= AddPou(provider, project, pous[i], replace, converter);
                    }
                }
            }
            if (showCompletion)
            {
                MessageBox.Show(StringTableAccessor.Instance.GetString(GXW3StringID.IDS_XML_IMPORT_COMPLETED));
            }
            return ResultCode.eSUCCESS;
        }

        /// <summary>
        /// The POUs of a PLCopen XML project file; false when the file can't be read or is no such
        /// project (nothing is imported then).
        /// </summary>
        private static bool ReadPous(string filePath, out List<PouData> pous)
        {
            pous = new List<PouData>();
            // With no resolver, external entities and DTDs referenced by the file are not fetched
            // while loading.
            XmlDocument document = new XmlDocument { XmlResolver = null };
            try
            {
                document.Load(filePath);
            }
            catch (System.Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
            XmlElement root = document.DocumentElement;
            if (root == null || root.LocalName != "project" || root.NamespaceURI != PlcOpenNamespace)
            {
                return false;
            }
            // Child and Children return nothing for a null parent, so a file missing types or pous
            // reads as a valid project with no POUs instead of failing.
            foreach (XmlElement pou in Children(Child(Child(root, "types"), "pous"), "pou"))
            {
                PouData data = new PouData { Name = pou.GetAttribute("name"), PouType = pou.GetAttribute("pouType") };
                // Lists other than the four in s_classOfList, such as temporary or external
                // variables, are passed over.
                foreach (XmlElement list in Children(Child(pou, "interface"), null))
                {
                    ClassTypeID cls;
                    if (!s_classOfList.TryGetValue(list.LocalName, out cls))
                    {
                        continue;
                    }
                    // The constant attribute counts only on localVars; on input, output or in-out
                    // lists it is ignored.
                    if (cls == ClassTypeID.Var && list.GetAttribute("constant") == "true")
                    {
                        cls = ClassTypeID.Var_Constant;
                    }
                    foreach (XmlElement variable in Children(list, "variable"))
                    {
                        // The first PLCopen child of type is the type itself: derived carries its
                        // name in an attribute, while an elementary type is named by the element,
                        // for example <string/> giving "STRING" and <DINT/> staying "DINT".
                        XmlElement type = Children(Child(variable, "type"), null).FirstOrDefault();
                        XmlElement initial = Child(Child(variable, "initialValue"), "simpleValue");
                        data.Variables.Add(new Variable
                        {
                            Name = variable.GetAttribute("name"),
                            Class = cls,
                            Derived = type != null && type.LocalName == "derived",
                            TypeName = type == null ? string.Empty : type.LocalName == "derived" ? type.GetAttribute("name") : type.LocalName.ToUpperInvariant(),
                            Initial = initial == null ? string.Empty : initial.GetAttribute("value"),
                            Comment = FormattedText(Child(variable, "documentation")) ?? string.Empty,
                        });
                    }
                }
                // Only the first body is read, and any body counts for HasBody; StText stays null
                // unless that body has an ST child, so an LD body leads to an error bit in AddPou.
                XmlElement body = Child(pou, "body");
                data.HasBody = body != null;
                data.StText = FormattedText(Child(body, "ST"));
                pous.Add(data);
            }
            return true;
        }

        /// <summary>
        /// Creates the POU in the project's program or FB/FUN folder with its local labels and ST
        /// body; what of it could not be taken over is returned as error bits.
        /// </summary>
        private static XmlImportErrors AddPou(EntityProvider provider, IRoot project, PouData data, bool replace, IDataTypeConverter converter)
        {
            XmlImportErrors errors = 0;
            bool program = data.PouType == "program";
            // Any pouType other than "program" and "functionBlock", an absent attribute included,
            // is created as a function.
            uint pouType = program ? Types.PrgPou : data.PouType == "functionBlock" ? Types.FbPou : Types.FunPou;
            // The target folder is created when the project has none yet, so a project without a
            // program or FB/FUN folder can still take the import.
            IElement folder = project.FindFirstDescendant(program ? Types.ProgramFolder : Types.FbFunFolder)
                ?? provider.CreateElement(program ? Types.ProgramFolder : Types.FbFunFolder, program ? "Program" : "FB/FUN", project);
            // Names are compared exactly, and only POUs within the chosen folder count, so a
            // function block and a program may share a name.
            IElement existing = folder.FindDescendants(Types.Pou, true).FirstOrDefault(e => e.Name == data.Name);
            if (existing != null)
            {
                if (!replace)
                {
                    return XmlImportErrors.XIE_ERR_SAME_NAME_SKIPPED;
                }
                // Deleting first is what lets the new POU take the same name; with a program, the
                // program file of that name is not deleted and is reused just below.
                provider.DeleteElement(ref existing);
            }
            // A program is a program block in the program file of its name.
            IElement parent = folder;
            if (program)
            {
                parent = folder.FindChildren(Types.ProgramFile).FirstOrDefault(e => e.Name == data.Name)
                    ?? provider.CreateElement(Types.ProgramFile, data.Name, folder);
            }
            IPou pou = (IPou)provider.CreateElement(pouType, data.Name, parent);

            // Every POU gets its label table, even one whose interface is empty.
            ILabelBase labels = (ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
            foreach (Variable variable in data.Variables)
            {
                // The suite's own types (timers, counters) are derived types to the file.
                int typeId = (int)converter.ConvertNameToId(variable.TypeName);
                // A type id of 0 means the converter knows no data type of that name; it is
                // accepted only when the file marked the type as derived, for example an FB
                // instance or structure that the project defines itself.
                bool derived = typeId == 0 && variable.Derived;
                if (typeId == 0 && !derived)
                {
                    // An unknown elementary type drops that variable alone and sets the bit; the
                    // other variables are still added.
                    errors |= XmlImportErrors.XIE_ERR_MELSEC_XML_CONVERTER_RETURNED;
                    continue;
                }
                // Rows are appended in file order, so the label table keeps the variable order of
                // the file within each list.
                int rowId = labels.AddNewRowToLast(derived ? VARTYPE_GROUP.V_FB : VARTYPE_GROUP.V_SIMPLE, variable.Class, typeId, variable.Name, variable.Comment, variable.Initial);
                if (derived)
                {
                    // A derived type (FB or structure) is named in the data type column's text.
                    IColumnData column = labels.CreateColumnData();
                    column.RowID = rowId;
                    column.ColumnID = (int)COLUMNID_LIST.COLUMNID_DATATYPE;
                    column.ColumnStringValue = variable.TypeName;
                    // The column is set with a string value here, because a derived row's data
                    // type column carries the type's name and not an id; WriteVariable reads it
                    // back as a string for FB and structure rows.
                    column.ValueType = false;
                    labels.UpdateColumnData(new List<IColumnData> { column });
                }
            }

            if (data.StText != null)
            {
                // The language is set only when an ST body is created; a POU with no body keeps
                // the language it was created with.
                pou.LangType = POU_LANG_TYPE.ST;
                IStBody body = (IStBody)provider.CreateElement(Types.StBody, "ProgramBody", pou);
                IStStorage storage = body.GetStStorage();
                storage.SetProgramSource(data.StText);
                // The source is saved before the storage is closed; closing alone would not store
                // the text set just above.
                storage.Save();
                storage.Close();
            }
            else if (data.HasBody)
            {
                // Graphic (LD, FBD, SFC) bodies are not taken over.
                errors |= XmlImportErrors.XIE_ERR_MELSEC_XML_CONVERTER_RETURNED;
            }
            return errors;
        }

        public ResultCode ExportObjectUI(string filePath, List<ulong> exportDataIds, bool includeSubData, bool silent, bool showCompletion, int option)
        {
            // The option argument is not used; silent only suppresses the failure message, while
            // showCompletion decides about the success message.
            ResultCode result = Export(filePath, exportDataIds, includeSubData);
            if (!silent && result != ResultCode.eSUCCESS)
            {
                MessageBox.Show(StringTableAccessor.Instance.GetString(GXW3StringID.IDS_XML_EXPORT_FAILED) + " " + result, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (showCompletion && result == ResultCode.eSUCCESS)
            {
                MessageBox.Show(StringTableAccessor.Instance.GetString(GXW3StringID.IDS_XML_EXPORT_COMPLETED));
            }
            return result;
        }

        private ResultCode Export(string filePath, List<ulong> exportDataIds, bool includeSubData)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project");
                if (project == null)
                {
                    return ResultCode.eERR_NO_PROJECT;
                }
                List<IElement> pous = new List<IElement>();
                TreeView.IProjectAndTreeViewBridge bridge = project.FindFirstDescendant(TreeView.Types.ProjectAndTreeViewBridge) as TreeView.IProjectAndTreeViewBridge;
                // A null id list is treated as empty, which then ends in eERR_NO_DATA.
                foreach (ulong id in exportDataIds ?? new List<ulong>())
                {
                    // The ids are the navigation tree's; an id the tree doesn't map is the project element's own.
                    ulong projectId = bridge == null ? 0 : bridge.GetProjectElementId(id);
                    // An id that neither maps through the tree nor names an element gives a null
                    // element and is passed over without an error.
                    IElement element = provider.FindElement(projectId == 0 ? id : projectId);
                    IElement pou = element;
                    // Walks up from the selected element to the POU that contains it, so selecting
                    // a POU's body or labels exports the whole POU.
                    while (pou != null && !provider.IsDerived(pou.Type, Types.Pou))
                    {
                        pou = pou.Parent;
                    }
                    if (pou != null)
                    {
                        pous.Add(pou);
                    }
                    else if (element != null && includeSubData)
                    {
                        pous.AddRange(element.FindDescendants(Types.Pou, true));
                    }
                }
                // Removes POUs selected more than once, for example both by a folder and by one of
                // its POUs, keeping the first occurrence and its order.
                pous = pous.GroupBy(p => p.Id).Select(g => g.First()).ToList();
                if (pous.Count == 0)
                {
                    return ResultCode.eERR_NO_DATA;
                }
                try
                {
                    using (DataTypeConverter converter = new DataTypeConverter())
                    using (XmlWriter writer = XmlWriter.Create(filePath, new XmlWriterSettings { Indent = true, Encoding = Encoding.Unicode }))
                    {
                        // Exceptions outside the caught types, such as errors raised by the data
                        // model while writing, propagate to the caller.
                        WriteProject(writer, provider, project, pous, converter);
                    }
                }
                catch (System.Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
                {
                    return ResultCode.eERR_FILE_WRITE;
                }
            }
            return ResultCode.eSUCCESS;
        }

        private void WriteProject(XmlWriter writer, EntityProvider provider, IRoot project, List<IElement> pous, IDataTypeConverter converter)
        {
            writer.WriteStartDocument();
            // The project element declares the PLCopen namespace as default, and the child
            // elements written by local name alone inherit it, which is what lets Import find them
            // again.
            writer.WriteStartElement("project", PlcOpenNamespace);
            writer.WriteStartElement("fileHeader");
            writer.WriteAttributeString("companyName", "Mileria");
            writer.WriteAttributeString("productName", typeof(XmlImportExport).Assembly.GetName().Name);
            writer.WriteAttributeString("productVersion", typeof(XmlImportExport).Assembly.GetName().Version.ToString());
            // The creation time is written in local time with its offset, as XmlConvert produces
            // for the Local mode.
            writer.WriteAttributeString("creationDateTime", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
            writer.WriteEndElement();
            writer.WriteStartElement("contentHeader");
            writer.WriteAttributeString("name", project.Name);
            writer.WriteEndElement();
            writer.WriteStartElement("types");
            // Empty dataTypes and instances/configurations elements are written because the schema
            // requires them; no data types or configurations are exported.
            writer.WriteElementString("dataTypes", PlcOpenNamespace, string.Empty);
            writer.WriteStartElement("pous");
            for (int i = 0; i < pous.Count; i++)
            {
                if (m_progressDialog != null)
                {
                    // Set before each POU is written, so it goes from 0 up to Maximum*(n-1)/n:
                    // with 4 POUs and Maximum 100, the values are 0, 25, 50 and 75.
                    m_progressDialog.Value = m_progressDialog.Maximum * i / pous.Count;
                }
                WritePou(writer, provider, pous[i], converter);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("instances");
            writer.WriteElementString("configurations", PlcOpenNamespace, string.Empty);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        private static void WritePou(XmlWriter writer, EntityProvider provider, IElement pou, IDataTypeConverter converter)
        {
            writer.WriteStartElement("pou");
            writer.WriteAttributeString("name", pou.Name);
            // Program is tested before function block; every other POU type is written as
            // function, which matches how AddPou reads them back.
            writer.WriteAttributeString("pouType", provider.IsDerived(pou.Type, Types.PrgPou) ? "program" : provider.IsDerived(pou.Type, Types.FbPou) ? "functionBlock" : "function");

            List<IRowData> rows = new List<IRowData>();
            ILabelBase labels = pou.FindFirstChild(Types.LocalLabel, true) as ILabelBase;
            if (labels != null)
            {
                labels.GetRowData(rows);
            }
            // Rows with an empty label name, such as blank lines in the label table, are left out.
            rows = rows.Where(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME).Length > 0).ToList();
            writer.WriteStartElement("interface");
            foreach (var list in s_classOfList)
            {
                // Each list is visited twice, the second time for constants; constants belong in
                // localVars only, so the constant pass of the other lists is skipped, and a list
                // with no rows is not written at all.
                foreach (bool constant in new[] { false, true })
                {
                    ClassTypeID cls = constant ? ClassTypeID.Var_Constant : list.Value;
                    List<IRowData> listRows = rows.Where(r => (ClassTypeID)r.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS) == cls).ToList();
                    // Example: a POU with two Var rows and one Var_Constant row gets <localVars>
                    // holding two variables, then <localVars constant="true"> holding one.
                    if (listRows.Count == 0 || (constant && list.Value != ClassTypeID.Var))
                    {
                        continue;
                    }
                    writer.WriteStartElement(list.Key);
                    if (constant)
                    {
                        writer.WriteAttributeString("constant", "true");
                    }
                    foreach (IRowData row in listRows)
                    {
                        WriteVariable(writer, row, converter);
                    }
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            // Only an ST body is exported; a POU with a graphic body gets no body element, and its
            // interface alone is written.
            IStBody body = pou.FindFirstChild(Types.StBody, true) as IStBody;
            if (body != null)
            {
                IStStorage storage = body.GetStStorage();
                string text = storage.GetProgramSource();
                // The storage is closed as soon as the text is read, before anything is written.
                storage.Close();
                writer.WriteStartElement("body");
                writer.WriteStartElement("ST");
                WriteFormattedText(writer, text);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private static void WriteVariable(XmlWriter writer, IRowData row, IDataTypeConverter converter)
        {
            writer.WriteStartElement("variable");
            writer.WriteAttributeString("name", row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME));
            writer.WriteStartElement("type");
            VARTYPE_GROUP group = (VARTYPE_GROUP)row.VarType;
            // FB and structure rows name their type in the data type column's text, as AddPou
            // stores it; the other rows keep a type id there, which the converter turns back into
            // a name.
            string name = group == VARTYPE_GROUP.V_FB || group == VARTYPE_GROUP.V_STRUCT
                ? row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE)
                : converter.ConvertIdToName((ulong)row.GetLongValue(COLUMNID_LIST.COLUMNID_DATATYPE));
            if (s_elementaryTypes.Contains(name))
            {
                // STRING and WSTRING are written in lower case and the rest as named, for example
                // <string/> and <DINT/>; ReadPous puts the name back in upper case, so the name
                // survives export and import unchanged.
                writer.WriteElementString(name == "STRING" || name == "WSTRING" ? name.ToLowerInvariant() : name, PlcOpenNamespace, string.Empty);
            }
            else
            {
                // Any type outside the elementary set, the suite's timers and counters among them,
                // is written as derived, and on import it becomes an FB row with its type name in
                // the data type column.
                writer.WriteStartElement("derived");
                writer.WriteAttributeString("name", name);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            string initial = row.GetStringValue(COLUMNID_LIST.COLUMNID_DEFAULT_VALUE);
            // An empty initial value or comment is not written, and ReadPous turns the missing
            // element back into an empty string.
            if (initial.Length > 0)
            {
                writer.WriteStartElement("initialValue");
                writer.WriteStartElement("simpleValue");
                writer.WriteAttributeString("value", initial);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            string comment = row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1);
            if (comment.Length > 0)
            {
                writer.WriteStartElement("documentation");
                WriteFormattedText(writer, comment);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>Formatted text: an XHTML html element holding the text, its spaces kept.</summary>
        private static void WriteFormattedText(XmlWriter writer, string text)
        {
            writer.WriteStartElement("html", XhtmlNamespace);
            // Writes the attribute in the xml namespace without declaring it, so that leading
            // spaces, indentation and line breaks of ST text survive other tools that read the
            // file.
            writer.WriteAttributeString("xml", "space", null, "preserve");
            writer.WriteString(text ?? string.Empty);
            writer.WriteEndElement();
        }

        /// <summary>The text of a formatted text element's XHTML content; null when there is no element.</summary>
        private static string FormattedText(XmlElement element)
        {
            // InnerText joins the text of every descendant, so markup inside the html element,
            // such as line-break elements, is dropped while its text is kept.
            return element == null ? null : element.InnerText;
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            return Children(parent, name).FirstOrDefault();
        }

        /// <summary>The PLCopen child elements of the name (any name for null).</summary>
        private static IEnumerable<XmlElement> Children(XmlElement parent, string name)
        {
            if (parent == null)
            {
                return Enumerable.Empty<XmlElement>();
            }
            // Only direct element children are considered; text, comments and elements of other
            // namespaces are skipped, and a null parent yields nothing, so lookups such as
            // Child(Child(root, "types"), "pous") work even when a level is missing.
            return parent.ChildNodes.OfType<XmlElement>().Where(e => e.NamespaceURI == PlcOpenNamespace && (name == null || e.LocalName == name));
        }
    }
}
