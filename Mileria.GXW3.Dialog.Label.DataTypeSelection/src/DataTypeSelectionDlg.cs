/*
 * Runs a modal Windows Forms dialog where the user picks a data type by class (simple types,
 * structures or function blocks) and by library, optionally as an array of up to three dimensions,
 * and returns the choice as a type string. On load, the caller's initial string is split into a
 * base name and per-dimension element counts. The view type worked out from the edited element
 * decides whether function blocks can be chosen. Checking a class radio button refills the library
 * list, its selection refills the data type list, and that selection enables or disables the array
 * controls; each step runs inside the previous property setter. On OK the total element count is
 * checked against the hardware info service's limit and the string is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Label.DataTypeSelection
{
    public partial class DataTypeSelectionDlg : Form
    {

        /// <summary>
        /// String table created in DataTypeSelectionDlgResourceManagerInit; it supplies every
        /// caption, message, array format string and the font name, so nothing that reads it may
        /// run before that method.
        /// </summary>
        private StringTable m_MultiLangResource;
        /// <summary>
        /// Element whose type and parent type InitializeViewType examines; 0 means no element and
        /// gives the default view type 2.
        /// </summary>
        private ulong m_POUID;
        /// <summary>
        /// ID stored behind the project entry of the library list, so it must be set before
        /// SetLibrariesList runs for structures or function blocks.
        /// </summary>
        private ulong m_ProjectID;
        /// <summary>
        /// Both the caller's input and the dialog's result. Load removes the array suffix so the
        /// bare name can be matched against list items, and MakeDataTypeString rebuilds it on OK.
        /// </summary>
        private string m_DataTypeString;
        /// <summary>
        /// Lower bounds per dimension, parsed from the initial string; MakeDataTypeString reuses
        /// them, padded with zeros to three entries, so an edited array keeps its original start
        /// indexes.
        /// </summary>
        private List<long> m_ArrayStartNumbers;
        /// <summary>
        /// Current class. SetLibrariesList, SetDataTypesList, CheckErrorArrayElementsTextBox and
        /// UpdateElementNumeric all read it, so the radio handlers set it before calling them.
        /// </summary>
        private TypeClass m_TypeClass;
        /// <summary>
        /// Library captions, kept index for index with m_LibrariesIDList and the library list box
        /// items.
        /// </summary>
        private List<string> m_LibrariesList;
        private List<ulong> m_LibrariesIDList;
        /// <summary>
        /// Data type names, IDs and the per-name array flag, rebuilt together by SetDataTypesList;
        /// GetDataTypeID relies on names and IDs sharing the list box's indexes.
        /// </summary>
        private List<string> m_DataTypesList;
        private List<ulong> m_DataTypesIDList;
        private Dictionary<string, bool> m_DataTypesPropertyList;
        /// <summary>
        /// Library ID of the All entry; SetLibrariesList writes the same value as a literal.
        /// </summary>
        private const ulong IDALL = 0uL;
        /// <summary>
        /// Library ID of the application-functions entry, which appears only for function blocks;
        /// SetDataTypesList compares against it.
        /// </summary>
        private const ulong IDAPPLICATIONFUNCTIONS = 10uL;
        private const ulong INITMAXELEMENTCOUNT = 0uL;
        private const int INITINDEX = 0;
        private const int NOITEM = 0;
        private const string STRINGDATABASE = "({0})";
        private const int DATATYPEINDEX = 0;
        private const int SARTELEMENTINDEX = 1;
        private const int ENDELEMENTINDEX = 2;
        private const int STRINGCOUNTINDEX = 1;
        private const int SARTELEMENTWITHSTRINGOPTIONINDEX = 2;
        private const int ENDELEMENTWITHSTRINGOPTIONINDEX = 3;
        private const int ENDELEMENTDIVISIONONEINDEX = 1;
        /// <summary>
        /// Alarm data types that IsSystemStructure recognises, compared by their numeric value
        /// against IDs returned by the converter.
        /// </summary>
        private DataType[] systemStructDataTypeList = new DataType[6]
        {
            DataType.ALARM,
            DataType.ALARM_ANALOG,
            DataType.ALARM_DIGITAL,
            DataType.ALARM_ANALOG_CLASS,
            DataType.ALARM_DIGITAL_CLASS,
            DataType.ALARM_MESSAGE
        };
        /// <summary>
        /// Entity provider used to look up the edited element and to test type derivation in
        /// InitializeViewType.
        /// </summary>
        private EntityProvider m_EntityProvidor;
        private ServiceProvider m_ServiceProvidor;
        /// <summary>
        /// Hardware info service, obtained in the constructor; it supplies the simple type
        /// catalogue and the array size limits.
        /// </summary>
        private IHWInfoProvider m_HardwareInfoService;
        /// <summary>
        /// Root of the project tree, searched for structure and function block types; when it is
        /// null those lists stay empty.
        /// </summary>
        private IRoot rootElem;
        /// <summary>
        /// Returned through GetVarGroup; each class radio button sets it to Basic, Structure or
        /// FunType when it becomes checked.
        /// </summary>
        private Project.VARTYPE_GROUP m_VartypeGroup;
        /// <summary>
        /// View type code from InitializeViewType; codes 0, 1 and 2 disable the function block
        /// radio button.
        /// </summary>
        private ulong m_ulViewType;
        private IContainer components;
        private System.Windows.Forms.Label m_LibrariesLabel;
        protected ListBox m_LibrariesListBox;
        private GroupBox m_TypeClassGroupBox;
        protected RadioButton m_FunctionBlocksRadioButton;
        protected RadioButton m_StructuredDataTypesRadioButton;
        protected RadioButton m_SimpleTypesRadioButton;
        private System.Windows.Forms.Label m_DataTypesLabel;
        protected ListBox m_DataTypesListBox;
        private System.Windows.Forms.Label m_ElementLabelDimension1;
        private System.Windows.Forms.Label m_ElementLabelDimension2;
        private System.Windows.Forms.Label m_ElementLabelDimension3;
        private CheckBox m_ArrayCheckBox;
        private GroupBox m_ArrayElementGroupBox;
        private Button m_OKButton;
        private Button m_CancelButton;
        /// <summary>
        /// Element counts for dimensions 1 to 3. A dimension is used only while it is enabled and,
        /// for the dimension after it, only while its own value is above 0.
        /// </summary>
        private NumericUpDownEx m_ElementNumericUpDownDimension1;
        private NumericUpDownEx m_ElementNumericUpDownDimension2;
        private NumericUpDownEx m_ElementNumericUpDownDimension3;
        /// <summary>
        /// Returns the chosen type string normalised by the converter; when the converter gives an
        /// empty string, the stored string is returned unchanged.
        /// </summary>
        public string GetDataTypeString
        {
            get
            {
                using (IDataTypeConverter dataTypeConverter = new DataTypeConverter())
                {
                    string str = dataTypeConverter.ConvertNameToName(m_DataTypeString);
                    return ((string.Empty != str) ? str : m_DataTypeString);
                }
            }
        }

        /// <summary>
        /// ID of the selected data type, looked up by list box index in the parallel ID list; it
        /// needs a selection, because an index of -1 makes ElementAt throw.
        /// </summary>
        public ulong GetDataTypeID => m_DataTypesIDList.ElementAt(m_DataTypesListBox.SelectedIndex);

        public Project.VARTYPE_GROUP GetVarGroup => m_VartypeGroup;

        public bool CheckArray => m_ArrayCheckBox.Checked;

        /// <summary>
        /// Total number of elements over all enabled dimensions, 0 when the array box is unchecked,
        /// or -1 when a spinner value cannot be converted to long.
        /// </summary>
        public long GetArrayCount
        {
            get
            {
                if (!m_ArrayCheckBox.Checked)
                {
                    return 0L;
                }
                try
                {
                    // A disabled spinner counts as 0, and UpdateElementNumeric disables every
                    // spinner after a zero one.
                    long num = m_ElementNumericUpDownDimension1.Enabled ? ((long)m_ElementNumericUpDownDimension1.Value) : 0L;
                    long num2 = m_ElementNumericUpDownDimension2.Enabled ? ((long)m_ElementNumericUpDownDimension2.Value) : 0L;
                    long num3 = m_ElementNumericUpDownDimension3.Enabled ? ((long)m_ElementNumericUpDownDimension3.Value) : 0L;
                    // A zero second dimension ends the product even if the third holds a value:
                    // counts 5, 0, 7 give 5, while 3, 4, 0 give 12 and 3, 4, 2 give 24.
                    if (num2 == 0L)
                    {
                        return num;
                    }
                    if (num3 == 0L)
                    {
                        return num * num2;
                    }
                    return num * num2 * num3;
                }
                catch (OverflowException)
                {
                    // The decimal-to-long cast throws on values outside the long range; -1 makes
                    // CheckErrorArrayElementsTextBox report the count as out of range.
                    return -1L;
                }
            }
        }

        /// <summary>
        /// Sets up controls, captions and services. The class and library lists are not filled
        /// here; they are filled on Load once the view type is known.
        /// </summary>
        public DataTypeSelectionDlg(ulong pouID, string dataTypeString)
        {
            // Controls must exist before the resource init assigns their captions.
            InitializeComponent();
            DataTypeSelectionDlgResourceManagerInit();
            StartPosition = FormStartPosition.CenterParent;
            m_POUID = pouID;
            m_ProjectID = 0uL;
            m_DataTypeString = dataTypeString;
            m_TypeClass = TypeClass.SimpleTypes;
            new List<string>();
            new List<ulong>();
            new List<string>();
            new List<ulong>();
            new Dictionary<string, bool>();
            m_EntityProvidor = new EntityProvider();
            m_ServiceProvidor = new ServiceProvider();
            // The hardware info service is fetched once and shared by the simple type list and the
            // array limit check.
            m_ServiceProvidor.ProvideService<IHWInfoProvider>(out m_HardwareInfoService);
            rootElem = m_EntityProvidor.FindRoot("Project");
            // Placeholder group until a class radio button is checked during Load.
            m_VartypeGroup = (Project.VARTYPE_GROUP)99;
            // Default view type; Load recomputes it from m_POUID through InitDataTypesRadioButtom.
            m_ulViewType = 2uL;
            // Fonts are adjusted only after the string table exists, since it supplies the font
            // name.
            FontSizeAdjustment.ChangeFontInControl(this, m_MultiLangResource.GetFontName());
        }

        /// <summary>
        /// Creates the string table for this form and replaces each caption set by
        /// InitializeComponent with its localised text.
        /// </summary>
        private void DataTypeSelectionDlgResourceManagerInit()
        {
            m_MultiLangResource = StringTable.CreateStringTable(this);
            Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_TITLE);
            m_LibrariesLabel.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_LIBRARIESLABEL);
            m_DataTypesLabel.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_DATATYPESLABEL);
            m_TypeClassGroupBox.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_TYPECLASS);
            m_SimpleTypesRadioButton.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_SIMPLETYPESRADIOBUTTON);
            m_StructuredDataTypesRadioButton.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_STRUCTUREDDATATYPESRADIOBUTTON);
            m_FunctionBlocksRadioButton.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_FUNCTIONBLOCKSRADIOBUTTON);
            m_ArrayElementGroupBox.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_ARRAYELEMENT);
            m_ArrayCheckBox.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_ARRAYCHECK);
            m_ElementLabelDimension1.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_ELEMENTCOUNTDIMENSION1);
            m_ElementLabelDimension2.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_ELEMENTCOUNTDIMENSION2);
            m_ElementLabelDimension3.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_ELEMENTCOUNTDIMENSION3);
            m_CancelButton.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_CANCELBUTTON);
            m_OKButton.Text = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_OKBUTTON);
        }

        /// <summary>
        /// Picks the class and list item that match the caller's initial type string and restores
        /// its array settings. An out-of-memory error shows a message and disposes the form.
        /// </summary>
        protected virtual void DataTypeSelectionDlg_Load(object sender, EventArgs e)
        {
            CheckResult checkResult = CheckResult.SUCCESS;
            try
            {
                // Must run before any class is checked, so that a disabled function block button
                // is skipped by the search below.
                InitDataTypesRadioButtom();
                m_ProjectID = 5555uL;
                if (CheckResult.SUCCESS == checkResult)
                {
                    // Fills the spinners from the initial string and removes its array suffix, so
                    // the bare name can be found among the list items.
                    bool isArray = DataTypeStringToArrayElements();
                    // Checking the first radio button fires its handler, which fills the library
                    // list; selecting the first library then fills the data type list with simple
                    // types.
                    m_SimpleTypesRadioButton.Checked = true;
                    // Each class is tried in turn: simple types, then structures, then function
                    // blocks. A class whose button is disabled is skipped, and if no class
                    // contains the name the dialog falls back to simple types.
                    if (!m_DataTypesListBox.Items.Contains(m_DataTypeString))
                    {
                        if (m_StructuredDataTypesRadioButton.Enabled)
                        {
                            m_StructuredDataTypesRadioButton.Checked = true;
                        }
                        else
                        {
                            m_SimpleTypesRadioButton.Checked = true;
                        }
                        if (!m_DataTypesListBox.Items.Contains(m_DataTypeString))
                        {
                            if (m_FunctionBlocksRadioButton.Enabled)
                            {
                                m_FunctionBlocksRadioButton.Checked = true;
                            }
                            else
                            {
                                m_SimpleTypesRadioButton.Checked = true;
                            }
                            if (!m_DataTypesListBox.Items.Contains(m_DataTypeString))
                            {
                                m_SimpleTypesRadioButton.Checked = true;
                            }
                        }
                    }
                    // Selecting an item fires DataTypesListBox_SelectedIndexChanged, which decides
                    // whether the array controls are enabled for that type.
                    if (m_DataTypesListBox.Items.Contains(m_DataTypeString))
                    {
                        m_DataTypesListBox.SelectedIndex = m_DataTypesListBox.Items.IndexOf(m_DataTypeString);
                    }
                    else
                    {
                        m_DataTypesListBox.SelectedIndex = 0;
                    }
                    // An array flag is dropped when the selected type does not allow arrays, so it
                    // is never applied to a disabled checkbox.
                    if (!m_ArrayCheckBox.Enabled)
                    {
                        isArray = false;
                    }
                    // Setting the checkbox fires ArrayCheckBox_CheckedChanged, which enables the
                    // spinners that the restored counts call for.
                    m_ArrayCheckBox.Checked = isArray;
                    ActiveControl = m_DataTypesListBox;
                }
                else
                {
                    ShowErrorMassageBox(checkResult);
                    Dispose();
                }
            }
            catch (OutOfMemoryException)
            {
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                Dispose();
            }
        }

        /// <summary>
        /// When the array box is checked, the element count is validated first; a failure shows the
        /// limit and leaves the dialog open. Otherwise the result string is built and setting
        /// DialogResult closes the modal form.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            CheckResult checkResult = CheckResult.SUCCESS;
            try
            {
                if (m_ArrayCheckBox.Checked)
                {
                    decimal textBoxElementCount = 0m;
                    // Receives the service's maximum element count so the error message can show
                    // it.
                    checkResult = CheckErrorArrayElementsTextBox(ref textBoxElementCount);
                    if (CheckResult.SUCCESS != checkResult)
                    {
                        ShowErrorMassageBox(checkResult, textBoxElementCount);
                    }
                }
                if (CheckResult.SUCCESS == checkResult)
                {
                    MakeDataTypeString();
                    DialogResult = DialogResult.OK;
                }
            }
            catch (OutOfMemoryException)
            {
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The Cancel button also carries DialogResult.Cancel, so Esc and the button both close the
        /// dialog.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Loads the data types of the newly selected library; its ID comes from the parallel ID
        /// list at the same index. If the list cannot be filled, the dialog closes with Cancel.
        /// </summary>
        private void LibrariesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckResult checkResult = CheckResult.SUCCESS;
            try
            {
                checkResult = SetDataTypesList(m_LibrariesIDList[m_LibrariesListBox.SelectedIndex]);
                if (CheckResult.SUCCESS != checkResult)
                {
                    ShowErrorMassageBox(checkResult);
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (OutOfMemoryException)
            {
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Returns the iID of the first entry in the CPU ID list from the hardware info service.
        /// </summary>
        private int GetCpuId()
        {
            List<DbIdTable> Buffer = new List<DbIdTable>();
            m_HardwareInfoService.GetCpuID(out Buffer);
            return Buffer[0].iID;
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so only the newly checked
        /// button acts. The class is stored before the lists are rebuilt, because the rebuild reads
        /// it.
        /// </summary>
        private void SimpleTypesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SimpleTypesRadioButton.Checked)
            {
                m_TypeClass = TypeClass.SimpleTypes;
                m_VartypeGroup = Project.VARTYPE_GROUP.Basic;
                UpdateElementNumeric(m_ArrayCheckBox.Checked, m_TypeClass, ref m_ElementNumericUpDownDimension1, ref m_ElementNumericUpDownDimension2, ref m_ElementNumericUpDownDimension3);
                try
                {
                    SetLibrariesList();
                }
                catch (OutOfMemoryException)
                {
                    ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Same sequence as the simple types handler, for structures.
        /// </summary>
        private void StructuredDataTypesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (m_StructuredDataTypesRadioButton.Checked)
            {
                m_TypeClass = TypeClass.StructuredDataTypes;
                m_VartypeGroup = Project.VARTYPE_GROUP.Structure;
                UpdateElementNumeric(m_ArrayCheckBox.Checked, m_TypeClass, ref m_ElementNumericUpDownDimension1, ref m_ElementNumericUpDownDimension2, ref m_ElementNumericUpDownDimension3);
                try
                {
                    SetLibrariesList();
                }
                catch (OutOfMemoryException)
                {
                    ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Same sequence again, for function blocks, whose library list also gets the
        /// application-functions entry.
        /// </summary>
        private void FunctionBlocksRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (m_FunctionBlocksRadioButton.Checked)
            {
                m_TypeClass = TypeClass.FunctionBlocks;
                m_VartypeGroup = Project.VARTYPE_GROUP.FunType;
                UpdateElementNumeric(m_ArrayCheckBox.Checked, m_TypeClass, ref m_ElementNumericUpDownDimension1, ref m_ElementNumericUpDownDimension2, ref m_ElementNumericUpDownDimension3);
                try
                {
                    SetLibrariesList();
                }
                catch (OutOfMemoryException)
                {
                    ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Builds the library list for the current class and selects its first entry, which fires
        /// LibrariesListBox_SelectedIndexChanged and so fills the data type list.
        /// </summary>
        private void SetLibrariesList()
        {
            m_LibrariesList = new List<string>();
            m_LibrariesIDList = new List<ulong>();
            // All (ID 0) is always present, so index 0 always exists for the selection below.
            m_LibrariesList.Add(m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_LIBRARTALL));
            m_LibrariesIDList.Add(0uL);
            // Comparing with 0 means "not SimpleTypes": structures and function blocks also get
            // the project entry. Function blocks therefore end up with All, project, and
            // application functions (10).
            if (m_TypeClass != 0)
            {
                m_LibrariesList.Add(m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_LIBRARTPROJECT));
                m_LibrariesIDList.Add(m_ProjectID);
            }
            if (TypeClass.FunctionBlocks == m_TypeClass)
            {
                m_LibrariesList.Add(m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_LIBRARTAPPLICATIONFUNCTIONS));
                m_LibrariesIDList.Add(10uL);
            }
            m_LibrariesListBox.Items.Clear();
            m_LibrariesListBox.Items.AddRange(m_LibrariesList.ToArray());
            m_LibrariesListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the data type list for the chosen class and library (0 = all, the project ID =
        /// the project, 10 = application functions): simple types from the hardware catalogue
        /// (those a user may choose), structures and function blocks from the project. The names,
        /// IDs and the array flags are kept index for index with the list box items.
        /// </summary>
        private CheckResult SetDataTypesList(ulong libraryID)
        {
            // New lists on every call, so no entries remain from the previous class or library.
            m_DataTypesList = new List<string>();
            m_DataTypesIDList = new List<ulong>();
            m_DataTypesPropertyList = new Dictionary<string, bool>();
            if (TypeClass.SimpleTypes == m_TypeClass)
            {
                Dictionary<ulong, string> dataTypes;
                Dictionary<ulong, bool> isUser;
                // A non-zero return from the service is treated as failure; the method returns
                // before the list box is touched, so it keeps its old items.
                if (0 != m_HardwareInfoService.GetSimpleDataTypeList(out dataTypes, out isUser))
                {
                    return CheckResult.SystemDataGetError;
                }
                // Simple types are ordered by ID, and only those marked true in isUser are
                // offered; a type missing from isUser is left out.
                foreach (KeyValuePair<ulong, string> dataType in dataTypes.OrderBy(pair => pair.Key))
                {
                    bool user;
                    // Simple types get no entry in m_DataTypesPropertyList, so the list box
                    // handler's lookup raises KeyNotFoundException for them and treats them as
                    // array-capable.
                    if (isUser.TryGetValue(dataType.Key, out user) && user)
                    {
                        m_DataTypesList.Add(dataType.Value);
                        m_DataTypesIDList.Add(dataType.Key);
                    }
                }
            }
            else if (IDAPPLICATIONFUNCTIONS != libraryID && null != rootElem)
            {
                // Here the library ID only matters when it is the application-functions ID (empty
                // list); All and the project entry both list every matching descendant of the
                // root.
                uint type = (TypeClass.StructuredDataTypes == m_TypeClass) ? Project.Types.StructureData : Project.Types.FbPou;
                foreach (IElement element in ((IElement)rootElem).FindDescendants(type))
                {
                    m_DataTypesList.Add(element.Name);
                    m_DataTypesIDList.Add(element.Id);
                    // The indexer overwrites on a duplicate name instead of throwing, so two
                    // elements with the same name share one flag.
                    m_DataTypesPropertyList[element.Name] = true;
                }
            }
            m_DataTypesListBox.Items.Clear();
            m_DataTypesListBox.Items.AddRange(m_DataTypesList.ToArray());
            // Selection happens only when there are items, and it fires
            // DataTypesListBox_SelectedIndexChanged.
            if (0 < m_DataTypesListBox.Items.Count)
            {
                m_DataTypesListBox.SelectedIndex = 0;
            }
            return CheckResult.SUCCESS;
        }

        /// <summary>
        /// The element count of the array (all dimensions together) must be 1 up to the largest
        /// array size the project's model allows for the type; maxElementCount returns that size.
        /// </summary>
        private CheckResult CheckErrorArrayElementsTextBox(ref decimal maxElementCount)
        {
            // Simple types look up the limit by the selected item's ID; structures and function
            // blocks use one fixed data type code per class.
            int dataType = (TypeClass.SimpleTypes == m_TypeClass) ? (int)GetDataTypeID
                         : (TypeClass.StructuredDataTypes == m_TypeClass) ? (int)DataType.VarType_Struct : (int)DataType.VarType_Fb;
            ulong size;
            if (0 != m_HardwareInfoService.GetArrayRange(dataType, out size))
            {
                return CheckResult.SystemDataGetError;
            }
            // Stored before the count check so the caller can put the limit into the out-of-range
            // message.
            maxElementCount = size;
            long count = GetArrayCount;
            // The left test catches 0 and the -1 that GetArrayCount returns on overflow, so the
            // cast to ulong only sees positive values. With a limit of 512, counts 20 and 30 give
            // 600 and fail.
            if (count < 1 || (ulong)count > size)
            {
                return CheckResult.TextBoxElementCountOutside;
            }
            return CheckResult.SUCCESS;
        }

        /// <summary>
        /// Enables the array controls for array-capable types; otherwise it unchecks and disables
        /// them, and unchecking also disables the spinners through ArrayCheckBox_CheckedChanged.
        /// </summary>
        private void DataTypesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckResult checkResult = CheckResult.SUCCESS;
            bool isArray = false;
            try
            {
                string text = m_DataTypesListBox.SelectedItem.ToString();
                // Only text before a '(' past the first character is used as the lookup key: an
                // item "ABC(x)" looks up "ABC".
                int num = text.IndexOf("(");
                if (0 < num)
                {
                    text = text.Substring(0, num);
                }
                try
                {
                    // Structures are always array-capable; other types depend on their stored
                    // flag, and a name with no flag counts as capable.
                    if (m_TypeClass.Equals(TypeClass.StructuredDataTypes) || m_DataTypesPropertyList[text])
                    {
                        isArray = true;
                    }
                }
                catch (KeyNotFoundException)
                {
                    isArray = true;
                }
                if (CheckResult.SUCCESS == checkResult)
                {
                    if (isArray)
                    {
                        m_ArrayElementGroupBox.Enabled = true;
                        m_ArrayCheckBox.Enabled = true;
                    }
                    else
                    {
                        m_ArrayElementGroupBox.Enabled = false;
                        m_ArrayCheckBox.Checked = false;
                        m_ArrayCheckBox.Enabled = false;
                    }
                }
                else
                {
                    ShowErrorMassageBox(checkResult);
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (OutOfMemoryException)
            {
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Re-evaluates which spinners are enabled whenever the array option is switched.
        /// </summary>
        private void ArrayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateElementNumeric(m_ArrayCheckBox.Checked, m_TypeClass, ref m_ElementNumericUpDownDimension1, ref m_ElementNumericUpDownDimension2, ref m_ElementNumericUpDownDimension3);
        }

        /// <summary>
        /// Memory and system data errors get the Hand icon; an element count error gets Asterisk.
        /// The dialog title is the message box caption.
        /// </summary>
        private void ShowErrorMassageBox(CheckResult checkResult, decimal maxElementCount = 0m)
        {
            string text = MakeErrorMassageString(checkResult, maxElementCount);
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            if (CheckResult.OutOfMemoryError == checkResult || CheckResult.SystemDataGetError == checkResult)
            {
                icon = MessageBoxIcon.Hand;
            }
            MessageBox.Show(text, m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_TITLE), MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Builds the localised message for a check result; SUCCESS and any other value give an
        /// empty string.
        /// </summary>
        private string MakeErrorMassageString(CheckResult checkResult, decimal maxElementCount = 0m)
        {
            string result = string.Empty;
            switch (checkResult)
            {
                case CheckResult.OutOfMemoryError:
                    result = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_OUTOFMEMORYERROR);
                    break;
                case CheckResult.SystemDataGetError:
                    result = m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_SYSTEMDATAGETERROR);
                    break;
                case CheckResult.TextBoxElementCountOutside:
                    // Inserts the maximum element count into the localised message, formatted with
                    // NumberFormat.DefaultInfo.
                    result = string.Format(NumberFormat.DefaultInfo, m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_TEXTBOXELEMENTCOUNTOUTSIDE), maxElementCount);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds m_DataTypeString from the selected item and, when the array box is checked,
        /// appends a localised range suffix for one, two or three dimensions.
        /// </summary>
        private void MakeDataTypeString()
        {
            m_DataTypeString = m_DataTypesListBox.SelectedItem.ToString();
            if (m_ArrayCheckBox.Checked)
            {
                if (m_ArrayStartNumbers == null)
                {
                    m_ArrayStartNumbers = new List<long>();
                }
                // Pads the lower bounds with zeros so all three indexes exist, whether or not the
                // initial string held an array.
                while (m_ArrayStartNumbers.Count < 3)
                {
                    m_ArrayStartNumbers.Add(0L);
                }
                long num = m_ElementNumericUpDownDimension1.Enabled ? ((long)m_ElementNumericUpDownDimension1.Value) : 0;
                long num2 = m_ElementNumericUpDownDimension2.Enabled ? ((long)m_ElementNumericUpDownDimension2.Value) : 0;
                long num3 = m_ElementNumericUpDownDimension3.Enabled ? ((long)m_ElementNumericUpDownDimension3.Value) : 0;
                string str;
                // Each range runs from its lower bound to bound plus count minus 1. Lower bounds
                // 0, 0 with counts 10, 4 and a zero third count give the two-dimension format with
                // 0, 9, 0, 3.
                if (num2 == 0)
                {
                    str = string.Format(NumberFormat.DefaultInfo, m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_SETFIXARRAYONE), m_ArrayStartNumbers[0], m_ArrayStartNumbers[0] + num - 1);
                }
                else if (num3 == 0)
                {
                    str = string.Format(NumberFormat.DefaultInfo, m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_SETFIXARRAYTWO), m_ArrayStartNumbers[0], m_ArrayStartNumbers[0] + num - 1, m_ArrayStartNumbers[1], m_ArrayStartNumbers[1] + num2 - 1);
                }
                else
                {
                    str = string.Format(NumberFormat.DefaultInfo, m_MultiLangResource.GetString(GXW3StringIDForDialog.ID_DATATYPESELECTION_SETFIXARRAYTHREE), m_ArrayStartNumbers[0], m_ArrayStartNumbers[0] + num - 1, m_ArrayStartNumbers[1], m_ArrayStartNumbers[1] + num2 - 1, m_ArrayStartNumbers[2], m_ArrayStartNumbers[2] + num3 - 1);
                }
                m_DataTypeString += str;
            }
        }

        /// <summary>
        /// Selects the whole displayed value on entry so typing replaces it; a value of 10 selects
        /// two characters.
        /// </summary>
        private void ElementNumericUpDownDimension1_Enter(object sender, EventArgs e)
        {
            m_ElementNumericUpDownDimension1.Select(0, m_ElementNumericUpDownDimension1.Value.ToString(NumberFormat.DefaultInfo).Length);
        }

        private void ElementNumericUpDownDimension2_Enter(object sender, EventArgs e)
        {
            m_ElementNumericUpDownDimension2.Select(0, m_ElementNumericUpDownDimension2.Value.ToString(NumberFormat.DefaultInfo).Length);
        }

        private void ElementNumericUpDownDimension3_Enter(object sender, EventArgs e)
        {
            m_ElementNumericUpDownDimension3.Select(0, m_ElementNumericUpDownDimension3.Value.ToString(NumberFormat.DefaultInfo).Length);
        }

        /// <summary>
        /// Runs on every text change, so the next dimension is enabled or disabled as soon as this
        /// count becomes zero or non-zero.
        /// </summary>
        private void ElementNumericUpDownDimension1_Changed(object sender, EventArgs e)
        {
            UpdateElementNumeric(m_ArrayCheckBox.Checked, m_TypeClass, ref m_ElementNumericUpDownDimension1, ref m_ElementNumericUpDownDimension2, ref m_ElementNumericUpDownDimension3);
        }

        private void ElementNumericUpDownDimension2_Changed(object sender, EventArgs e)
        {
            UpdateElementNumeric(m_ArrayCheckBox.Checked, m_TypeClass, ref m_ElementNumericUpDownDimension1, ref m_ElementNumericUpDownDimension2, ref m_ElementNumericUpDownDimension3);
        }

        private void ElementNumericUpDownDimension3_Changed(object sender, EventArgs e)
        {
            decimal value = m_ElementNumericUpDownDimension3.Value;
        }

        /// <summary>
        /// Marks every key that is neither a digit nor a control key (such as Backspace) as
        /// handled, so signs, separators and letters never reach the spinner.
        /// </summary>
        private void ElementNumericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Double-clicking a non-empty list acts like OK, including the array validation.
        /// </summary>
        private void DataTypesListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_DataTypesListBox.Items.Count != 0)
            {
                OKButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Parses the initial string's array bounds into spinner counts and strips the array suffix
        /// from m_DataTypeString. It returns true only when both succeed.
        /// </summary>
        private bool DataTypeStringToArrayElements()
        {
            bool result = false;
            try
            {
                using (DataTypeConverter dataTypeConverter = new DataTypeConverter())
                {
                    // Lower and upper bounds per dimension; each count is upper minus lower plus
                    // 1. Lower bounds 0, 1 with upper bounds 9, 4 give counts 10, 4 and 0.
                    m_ArrayStartNumbers = dataTypeConverter.ConvertNameToStartNoListWithoutInvaild(m_DataTypeString);
                    List<long> list = dataTypeConverter.ConvertNameToEndNoListWithoutInvaild(m_DataTypeString);
                    if (m_ArrayStartNumbers.Count > 0)
                    {
                        if (m_ArrayStartNumbers.Count >= 3)
                        {
                            m_ElementNumericUpDownDimension3.Value = list[2] - m_ArrayStartNumbers[2] + 1;
                        }
                        else
                        {
                            m_ElementNumericUpDownDimension3.Value = 0m;
                        }
                        if (m_ArrayStartNumbers.Count >= 2)
                        {
                            m_ElementNumericUpDownDimension2.Value = list[1] - m_ArrayStartNumbers[1] + 1;
                        }
                        else
                        {
                            m_ElementNumericUpDownDimension2.Value = 0m;
                        }
                        if (m_ArrayStartNumbers.Count >= 1)
                        {
                            m_ElementNumericUpDownDimension1.Value = list[0] - m_ArrayStartNumbers[0] + 1;
                        }
                        else
                        {
                            m_ElementNumericUpDownDimension1.Value = 0m;
                        }
                        result = true;
                        // Only the text before the last '(' is kept as the base name.
                        m_DataTypeString = m_DataTypeString.Substring(0, m_DataTypeString.LastIndexOf('('));
                    }
                }
                // An exception of any kind returns false and leaves the name unstripped, though
                // spinners set before the exception keep their new values.
                return result;
            }
            catch (ArgumentOutOfRangeException)
            {
                return result;
            }
            catch (OverflowException)
            {
                return result;
            }
            catch (FormatException)
            {
                return result;
            }
            catch (System.Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// Computes the view type and disables the function block class for codes 0, 1 and 2, which
        /// include the default for no element.
        /// </summary>
        private void InitDataTypesRadioButtom()
        {
            InitializeViewType();
            if (0 == m_ulViewType || 1 == m_ulViewType || 2 == m_ulViewType)
            {
                m_FunctionBlocksRadioButton.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the dialog modally and returns the DialogResult as an int.
        /// </summary>
        public int DoModal()
        {
            return (int)ShowDialog();
        }

        /// <summary>
        /// Sets the initial type string read by Load, so it must be called before DoModal. A blank
        /// string keeps the current value, and the argument must not be null because it is trimmed.
        /// </summary>
        public void SetInitialDataTypeString(string dataTypeString)
        {
            if (!dataTypeString.Trim().Equals(""))
            {
                using (IDataTypeConverter dataTypeConverter = new DataTypeConverter())
                {
                    // Only when the converter maps the name to 99 is the name normalised, falling
                    // back to the input if the result is empty.
                    if (99 == dataTypeConverter.ConvertNameToId(dataTypeString))
                    {
                        string text = dataTypeString;
                        string text2 = dataTypeConverter.ConvertNameToName(text);
                        dataTypeString = ((string.Empty != text2) ? text2 : text);
                    }
                    m_DataTypeString = dataTypeString;
                }
            }
        }

        /// <summary>
        /// Sets the element whose type selects the view type; it must be called before the dialog
        /// loads.
        /// </summary>
        public void InitializeElementId(ulong ullElementId)
        {
            m_POUID = ullElementId;
        }

        /// <summary>
        /// Maps the edited element to a view type code. The tests run in a fixed order and the
        /// first match wins: the element itself, then its parent's type, then the element again for
        /// PrgPou and GlobalLabel, with 2 when nothing matches.
        /// </summary>
        private void InitializeViewType()
        {
            if (m_POUID == 0)
            {
                m_ulViewType = 2uL;
                return;
            }
            IElement elem = m_EntityProvidor.FindElement(m_POUID);
            if (elem.Type == Project.Types.StructureData)
            {
                m_ulViewType = 0uL;
            }
            else if (m_EntityProvidor.IsDerived(elem.Parent.Type, Project.Types.FunPou))
            {
                m_ulViewType = 1uL;
            }
            else if (m_EntityProvidor.IsDerived(elem.Parent.Type, Project.Types.FbPou))
            {
                m_ulViewType = 3uL;
            }
            else if (elem.Parent.Type == Project.Types.Pou)
            {
                m_ulViewType = 4uL;
            }
            else if (m_EntityProvidor.IsDerived(elem.Parent.Type, Project.Types.PrgPou))
            {
                m_ulViewType = 5uL;
            }
            else if (elem.Type == Project.Types.PrgPou)
            {
                m_ulViewType = 5uL;
            }
            else if (m_EntityProvidor.IsDerived(elem.Type, Project.Types.GlobalLabel))
            {
                m_ulViewType = 6uL;
            }
            else
            {
                m_ulViewType = 2uL;
            }
        }

        /// <summary>
        /// Tells whether a name, with any leading '@' removed, resolves to one of the alarm system
        /// structure types. A Gxw3Exception from the converter counts as false.
        /// </summary>
        private bool IsSystemStructure(string szDataTypeName)
        {
            bool result = false;
            try
            {
                using (IDataTypeConverter dataTypeConverter = new DataTypeConverter())
                {
                    ulong num = dataTypeConverter.ConvertNameToId(dataTypeConverter.ConvertNameToDefName((!szDataTypeName.StartsWith("@")) ? szDataTypeName : szDataTypeName.Substring(1)));
                    DataType[] array = systemStructDataTypeList;
                    foreach (DataType dataType in array)
                    {
                        if ((int)dataType == (int)num)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
            catch (Gxw3Exception)
            {
                result = false;
                return result;
            }
        }

        /// <summary>
        /// Enables spinners from left to right: dimension 1 whenever the array box is checked,
        /// dimension 2 when dimension 1 is above 0, and dimension 3 when dimension 2 is above 0 and
        /// enabled. Counts 5, 0 enable dimensions 1 and 2 but not 3.
        /// </summary>
        private void UpdateElementNumeric(bool bArrayCheckBoxChecked, TypeClass typeClass, ref NumericUpDownEx numericUpDownDimension1, ref NumericUpDownEx numericUpDownDimension2, ref NumericUpDownEx numericUpDownDimension3)
        {
            if (bArrayCheckBoxChecked)
            {
                switch (typeClass)
                {
                    case TypeClass.SimpleTypes:
                    case TypeClass.StructuredDataTypes:
                        numericUpDownDimension1.Enabled = true;
                        if (0m < numericUpDownDimension1.Value)
                        {
                            numericUpDownDimension2.Enabled = true;
                        }
                        else
                        {
                            numericUpDownDimension2.Enabled = false;
                        }
                        // Testing Enabled as well keeps dimension 3 off when dimension 1 is 0,
                        // even if dimension 2 still holds a value.
                        if (0m < numericUpDownDimension2.Value && numericUpDownDimension2.Enabled)
                        {
                            numericUpDownDimension3.Enabled = true;
                        }
                        else
                        {
                            numericUpDownDimension3.Enabled = false;
                        }
                        break;
                    case TypeClass.FunctionBlocks:
                        numericUpDownDimension1.Enabled = true;
                        numericUpDownDimension1.Value = numericUpDownDimension1.Value;
                        // Function blocks in an M2GSeries project are limited to one dimension.
                        if (IsM2GProject())
                        {
                            numericUpDownDimension2.Enabled = false;
                            numericUpDownDimension3.Enabled = false;
                        }
                        else
                        {
                            if (0m < numericUpDownDimension1.Value)
                            {
                                numericUpDownDimension2.Enabled = true;
                            }
                            else
                            {
                                numericUpDownDimension2.Enabled = false;
                            }
                            if (0m < numericUpDownDimension2.Value && numericUpDownDimension2.Enabled)
                            {
                                numericUpDownDimension3.Enabled = true;
                            }
                            else
                            {
                                numericUpDownDimension3.Enabled = false;
                            }
                        }
                        break;
                }
            }
            else
            {
                // When arrays are off, every spinner is disabled, so GetArrayCount and
                // MakeDataTypeString treat all counts as 0.
                numericUpDownDimension1.Enabled = false;
                numericUpDownDimension2.Enabled = false;
                numericUpDownDimension3.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the PC series of the first Project element under the root, using a separate entity
        /// provider that is disposed afterwards.
        /// </summary>
        private bool IsM2GProject()
        {
            bool result = false;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IProject project = (IProject)((IElement)entityProvider.FindRoot("Project")).FindDescendants(Project.Types.Project)[0];
                if (Project.PcSeries.M2GSeries == project.PCSeries)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Disposes the component container when called from Dispose, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. Dimension 1 starts at 1,
        /// dimensions 2 and 3 at 0, and all spinners start disabled; OK is the accept button
        /// (Enter) and Cancel the cancel button (Esc). The captions set here are replaced by
        /// DataTypeSelectionDlgResourceManagerInit.
        /// </summary>
        private void InitializeComponent()
        {
            m_LibrariesLabel = new System.Windows.Forms.Label();
            m_LibrariesListBox = new System.Windows.Forms.ListBox();
            m_TypeClassGroupBox = new System.Windows.Forms.GroupBox();
            m_FunctionBlocksRadioButton = new System.Windows.Forms.RadioButton();
            m_StructuredDataTypesRadioButton = new System.Windows.Forms.RadioButton();
            m_SimpleTypesRadioButton = new System.Windows.Forms.RadioButton();
            m_DataTypesLabel = new System.Windows.Forms.Label();
            m_DataTypesListBox = new System.Windows.Forms.ListBox();
            m_ElementLabelDimension1 = new System.Windows.Forms.Label();
            m_ElementLabelDimension2 = new System.Windows.Forms.Label();
            m_ElementLabelDimension3 = new System.Windows.Forms.Label();
            m_ArrayCheckBox = new System.Windows.Forms.CheckBox();
            m_ArrayElementGroupBox = new System.Windows.Forms.GroupBox();
            m_ElementNumericUpDownDimension1 = new Mileria.GXW3.Standard.Managed.NumericUpDownEx();
            m_ElementNumericUpDownDimension2 = new Mileria.GXW3.Standard.Managed.NumericUpDownEx();
            m_ElementNumericUpDownDimension3 = new Mileria.GXW3.Standard.Managed.NumericUpDownEx();
            m_OKButton = new System.Windows.Forms.Button();
            m_CancelButton = new System.Windows.Forms.Button();
            m_TypeClassGroupBox.SuspendLayout();
            m_ArrayElementGroupBox.SuspendLayout();
            m_ElementNumericUpDownDimension1.BeginInit();
            m_ElementNumericUpDownDimension2.BeginInit();
            m_ElementNumericUpDownDimension3.BeginInit();
            SuspendLayout();
            m_LibrariesLabel.AutoSize = true;
            m_LibrariesLabel.Location = new System.Drawing.Point(12, 9);
            m_LibrariesLabel.Name = "m_LibrariesLabel";
            m_LibrariesLabel.Size = new System.Drawing.Size(43, 12);
            m_LibrariesLabel.TabIndex = 0;
            m_LibrariesLabel.Text = "対象(L)";
            m_LibrariesListBox.FormattingEnabled = true;
            m_LibrariesListBox.ItemHeight = 12;
            m_LibrariesListBox.Location = new System.Drawing.Point(14, 24);
            m_LibrariesListBox.Name = "m_LibrariesListBox";
            m_LibrariesListBox.Size = new System.Drawing.Size(166, 124);
            m_LibrariesListBox.TabIndex = 1;
            m_LibrariesListBox.SelectedIndexChanged += new System.EventHandler(LibrariesListBox_SelectedIndexChanged);
            m_TypeClassGroupBox.Controls.Add(m_FunctionBlocksRadioButton);
            m_TypeClassGroupBox.Controls.Add(m_StructuredDataTypesRadioButton);
            m_TypeClassGroupBox.Controls.Add(m_SimpleTypesRadioButton);
            m_TypeClassGroupBox.Location = new System.Drawing.Point(14, 154);
            m_TypeClassGroupBox.Name = "m_TypeClassGroupBox";
            m_TypeClassGroupBox.Size = new System.Drawing.Size(166, 90);
            m_TypeClassGroupBox.TabIndex = 4;
            m_TypeClassGroupBox.TabStop = false;
            m_TypeClassGroupBox.Text = "型分類";
            m_FunctionBlocksRadioButton.AutoSize = true;
            m_FunctionBlocksRadioButton.Location = new System.Drawing.Point(16, 62);
            m_FunctionBlocksRadioButton.Name = "m_FunctionBlocksRadioButton";
            m_FunctionBlocksRadioButton.Size = new System.Drawing.Size(128, 16);
            m_FunctionBlocksRadioButton.TabIndex = 2;
            m_FunctionBlocksRadioButton.Text = "ファンクションブロック(&F)";
            m_FunctionBlocksRadioButton.UseVisualStyleBackColor = true;
            m_FunctionBlocksRadioButton.CheckedChanged += new System.EventHandler(FunctionBlocksRadioButton_CheckedChanged);
            m_StructuredDataTypesRadioButton.AutoSize = true;
            m_StructuredDataTypesRadioButton.Location = new System.Drawing.Point(16, 40);
            m_StructuredDataTypesRadioButton.Name = "m_StructuredDataTypesRadioButton";
            m_StructuredDataTypesRadioButton.Size = new System.Drawing.Size(74, 16);
            m_StructuredDataTypesRadioButton.TabIndex = 1;
            m_StructuredDataTypesRadioButton.Text = "構造体(&T)";
            m_StructuredDataTypesRadioButton.UseVisualStyleBackColor = true;
            m_StructuredDataTypesRadioButton.CheckedChanged += new System.EventHandler(StructuredDataTypesRadioButton_CheckedChanged);
            m_SimpleTypesRadioButton.AutoSize = true;
            m_SimpleTypesRadioButton.Location = new System.Drawing.Point(16, 18);
            m_SimpleTypesRadioButton.Name = "m_SimpleTypesRadioButton";
            m_SimpleTypesRadioButton.Size = new System.Drawing.Size(90, 16);
            m_SimpleTypesRadioButton.TabIndex = 0;
            m_SimpleTypesRadioButton.Text = "基本データ(&S)";
            m_SimpleTypesRadioButton.UseVisualStyleBackColor = true;
            m_SimpleTypesRadioButton.CheckedChanged += new System.EventHandler(SimpleTypesRadioButton_CheckedChanged);
            m_DataTypesLabel.AutoSize = true;
            m_DataTypesLabel.Location = new System.Drawing.Point(186, 9);
            m_DataTypesLabel.Name = "m_DataTypesLabel";
            m_DataTypesLabel.Size = new System.Drawing.Size(60, 12);
            m_DataTypesLabel.TabIndex = 2;
            m_DataTypesLabel.Text = "データ型(&Y)";
            m_DataTypesListBox.FormattingEnabled = true;
            m_DataTypesListBox.HorizontalScrollbar = true;
            m_DataTypesListBox.ItemHeight = 12;
            m_DataTypesListBox.Location = new System.Drawing.Point(188, 24);
            m_DataTypesListBox.Name = "m_DataTypesListBox";
            m_DataTypesListBox.Size = new System.Drawing.Size(214, 220);
            m_DataTypesListBox.TabIndex = 3;
            m_DataTypesListBox.SelectedIndexChanged += new System.EventHandler(DataTypesListBox_SelectedIndexChanged);
            m_DataTypesListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(DataTypesListBox_MouseDoubleClick);
            m_ElementLabelDimension1.AutoSize = true;
            m_ElementLabelDimension1.Location = new System.Drawing.Point(107, 26);
            m_ElementLabelDimension1.Name = "m_ElementLabelDimension1";
            m_ElementLabelDimension1.Size = new System.Drawing.Size(52, 13);
            m_ElementLabelDimension1.TabIndex = 1;
            m_ElementLabelDimension1.Text = "要素数(1次元)(&E)";
            m_ElementLabelDimension2.AutoSize = true;
            m_ElementLabelDimension2.Location = new System.Drawing.Point(107, 51);
            m_ElementLabelDimension2.Name = "m_ElementLabelDimension2";
            m_ElementLabelDimension2.Size = new System.Drawing.Size(52, 13);
            m_ElementLabelDimension2.TabIndex = 3;
            m_ElementLabelDimension2.Text = "要素数(2次元)(&M)";
            m_ElementLabelDimension3.AutoSize = true;
            m_ElementLabelDimension3.Location = new System.Drawing.Point(107, 76);
            m_ElementLabelDimension3.Name = "m_ElementLabelDimension3";
            m_ElementLabelDimension3.Size = new System.Drawing.Size(52, 13);
            m_ElementLabelDimension3.TabIndex = 5;
            m_ElementLabelDimension3.Text = "要素数(3次元)(&N)";
            m_ArrayCheckBox.AutoSize = true;
            m_ArrayCheckBox.Location = new System.Drawing.Point(16, 25);
            m_ArrayCheckBox.Name = "m_ArrayCheckBox";
            m_ArrayCheckBox.Size = new System.Drawing.Size(64, 16);
            m_ArrayCheckBox.TabIndex = 0;
            m_ArrayCheckBox.Text = "配列(&A)";
            m_ArrayCheckBox.UseVisualStyleBackColor = true;
            m_ArrayCheckBox.CheckedChanged += new System.EventHandler(ArrayCheckBox_CheckedChanged);
            m_ArrayElementGroupBox.Controls.Add(m_ElementNumericUpDownDimension1);
            m_ArrayElementGroupBox.Controls.Add(m_ElementNumericUpDownDimension2);
            m_ArrayElementGroupBox.Controls.Add(m_ElementNumericUpDownDimension3);
            m_ArrayElementGroupBox.Controls.Add(m_ArrayCheckBox);
            m_ArrayElementGroupBox.Controls.Add(m_ElementLabelDimension1);
            m_ArrayElementGroupBox.Controls.Add(m_ElementLabelDimension2);
            m_ArrayElementGroupBox.Controls.Add(m_ElementLabelDimension3);
            m_ArrayElementGroupBox.Location = new System.Drawing.Point(14, 250);
            m_ArrayElementGroupBox.Name = "m_ArrayElementGroupBox";
            m_ArrayElementGroupBox.Size = new System.Drawing.Size(388, 105);
            m_ArrayElementGroupBox.TabIndex = 5;
            m_ArrayElementGroupBox.TabStop = false;
            m_ArrayElementGroupBox.Text = "配列要素";
            m_ElementNumericUpDownDimension1.Enabled = false;
            m_ElementNumericUpDownDimension1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            m_ElementNumericUpDownDimension1.Location = new System.Drawing.Point(234, 24);
            m_ElementNumericUpDownDimension1.Maximum = new decimal(new int[4]
            {
            0,
            int.MinValue,
            0,
            0
        });
            m_ElementNumericUpDownDimension1.Minimum = new decimal(new int[4]);
            m_ElementNumericUpDownDimension1.Name = "m_ElementNumericUpDownDimension1";
            m_ElementNumericUpDownDimension1.Size = new System.Drawing.Size(148, 20);
            m_ElementNumericUpDownDimension1.TabIndex = 2;
            m_ElementNumericUpDownDimension1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            m_ElementNumericUpDownDimension1.Value = new decimal(new int[4]
            {
            1,
            0,
            0,
            0
        });
            m_ElementNumericUpDownDimension1.Enter += new System.EventHandler(ElementNumericUpDownDimension1_Enter);
            m_ElementNumericUpDownDimension1.TextChanged += new System.EventHandler(ElementNumericUpDownDimension1_Changed);
            m_ElementNumericUpDownDimension1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ElementNumericUpDown_KeyPress);
            m_ElementNumericUpDownDimension2.Enabled = false;
            m_ElementNumericUpDownDimension2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            m_ElementNumericUpDownDimension2.Location = new System.Drawing.Point(234, 49);
            m_ElementNumericUpDownDimension2.Maximum = new decimal(new int[4]
            {
            0,
            int.MinValue,
            0,
            0
        });
            m_ElementNumericUpDownDimension2.Minimum = new decimal(new int[4]);
            m_ElementNumericUpDownDimension2.Name = "m_ElementNumericUpDownDimension2";
            m_ElementNumericUpDownDimension2.Size = new System.Drawing.Size(148, 20);
            m_ElementNumericUpDownDimension2.TabIndex = 4;
            m_ElementNumericUpDownDimension2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            m_ElementNumericUpDownDimension2.Value = new decimal(new int[4]);
            m_ElementNumericUpDownDimension2.Enter += new System.EventHandler(ElementNumericUpDownDimension2_Enter);
            m_ElementNumericUpDownDimension2.TextChanged += new System.EventHandler(ElementNumericUpDownDimension2_Changed);
            m_ElementNumericUpDownDimension2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ElementNumericUpDown_KeyPress);
            m_ElementNumericUpDownDimension3.Enabled = false;
            m_ElementNumericUpDownDimension3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            m_ElementNumericUpDownDimension3.Location = new System.Drawing.Point(234, 74);
            m_ElementNumericUpDownDimension3.Maximum = new decimal(new int[4]
            {
            0,
            int.MinValue,
            0,
            0
        });
            m_ElementNumericUpDownDimension3.Minimum = new decimal(new int[4]);
            m_ElementNumericUpDownDimension3.Name = "m_ElementNumericUpDownDimension3";
            m_ElementNumericUpDownDimension3.Size = new System.Drawing.Size(148, 20);
            m_ElementNumericUpDownDimension3.TabIndex = 6;
            m_ElementNumericUpDownDimension3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            m_ElementNumericUpDownDimension3.Value = new decimal(new int[4]);
            m_ElementNumericUpDownDimension3.Enter += new System.EventHandler(ElementNumericUpDownDimension3_Enter);
            m_ElementNumericUpDownDimension3.TextChanged += new System.EventHandler(ElementNumericUpDownDimension3_Changed);
            m_ElementNumericUpDownDimension3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ElementNumericUpDown_KeyPress);
            m_OKButton.Location = new System.Drawing.Point(246, 361);
            m_OKButton.Name = "m_OKButton";
            m_OKButton.Size = new System.Drawing.Size(75, 25);
            m_OKButton.TabIndex = 6;
            m_OKButton.Text = "OK";
            m_OKButton.UseVisualStyleBackColor = true;
            m_OKButton.Click += new System.EventHandler(OKButton_Click);
            m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_CancelButton.Location = new System.Drawing.Point(327, 361);
            m_CancelButton.Name = "m_CancelButton";
            m_CancelButton.Size = new System.Drawing.Size(75, 25);
            m_CancelButton.TabIndex = 7;
            m_CancelButton.Text = "キャンセル";
            m_CancelButton.UseVisualStyleBackColor = true;
            m_CancelButton.Click += new System.EventHandler(CancelButton_Click);
            base.AcceptButton = m_OKButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.CancelButton = m_CancelButton;
            ClientSize = new System.Drawing.Size(416, 390);
            Controls.Add(m_CancelButton);
            Controls.Add(m_OKButton);
            Controls.Add(m_ArrayElementGroupBox);
            Controls.Add(m_DataTypesListBox);
            Controls.Add(m_DataTypesLabel);
            Controls.Add(m_TypeClassGroupBox);
            Controls.Add(m_LibrariesListBox);
            Controls.Add(m_LibrariesLabel);
            Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DataTypeSelectionDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "DataTypeSelectionDlg";
            Load += new System.EventHandler(DataTypeSelectionDlg_Load);
            m_TypeClassGroupBox.ResumeLayout(false);
            m_TypeClassGroupBox.PerformLayout();
            m_ArrayElementGroupBox.ResumeLayout(false);
            m_ArrayElementGroupBox.PerformLayout();
            m_ElementNumericUpDownDimension1.EndInit();
            m_ElementNumericUpDownDimension2.EndInit();
            m_ElementNumericUpDownDimension3.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Outcome of the checks and list loads; anything other than SUCCESS picks a message and
        /// icon in ShowErrorMassageBox.
        /// </summary>
        private enum CheckResult
        {
            SUCCESS = 0,
            OutOfMemoryError = 1,
            SystemDataGetError = 2,
            TextBoxElementCountOutside = 3
        }

        private enum LibraryType
        {
            All = 0,
            ApplicationFunction = 1,
            ProjectID = 2
        }

        /// <summary>
        /// SimpleTypes must stay 0, because SetLibrariesList tests the class against 0 to decide
        /// whether the project entry is added.
        /// </summary>
        public enum TypeClass
        {
            SimpleTypes = 0,
            StructuredDataTypes = 1,
            FunctionBlocks = 2
        }
    }
}
