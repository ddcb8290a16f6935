/*
 * Runs a modal dialog that registers a label name not yet defined anywhere as a new row in a
 * chosen label table. The table is either the program unit's own local labels or one of the
 * editable global labels. On load, the destination combo is filled from the entity tree, and each
 * change of destination rebuilds the class combo through SetClassList. On OK, the handler may add
 * a part, normalises the typed data type text, adds the row, and writes its class, type, comment
 * and array columns. It then links the row to a structure, program unit or instruction element and
 * records the row number and ID for GetRowNo and GetJumpInfo. The destination lists and the class
 * ID list are kept index-aligned with their combo items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.Label.DataTypeSelection;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Program;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Label.UnDefineLabel
{
    // 169: The field '---' is never used, so this warning is always raised.
#pragma warning disable 169

    public partial class UnDefinedLabelSetDlg : Form
    {
        #region フィールド
        /// <summary>
        /// Created by UnDefinedLabelSetDlgDlgResourceManagerInit. SetLabelDataNameList and
        /// ShowErrorMassageBox both read from it, so it has to exist before the Load handler runs.
        /// </summary>
        protected StringTable m_UnDefinedLabelSetDlgResourceManager;
        
        /// <summary>
        /// Read-only after construction. It is the program unit whose local labels become
        /// destination entry 0, and whose local-label element is handed to the data type selection
        /// dialog.
        /// </summary>
        protected readonly ulong m_POUID;

        protected ulong m_MultiCommentID;
        /// <summary>
        /// Set in OKButton_Click from the selected destination. It is returned by GetLabelDataID,
        /// written as the ID part of the jump text, and passed to PropagateUnCompile.
        /// </summary>
        protected ulong m_LabelDataID;
        /// <summary>
        /// Filled from the return value of AddNewRow or AddNewRowToLast. The error handlers in
        /// OKButton_Click treat a positive value as a row that exists and must be deleted.
        /// </summary>
        protected int m_RegisterdNewLabelID;     // 登録したラベルエディタの行ID
        /// <summary>
        /// Set only after every column, relation and array update, from a fresh read of the row.
        /// </summary>
        protected int m_RowNo;                    // 登録した行NO
        /// <summary>
        /// Row ID read back after registration. GetJumpInfo writes it after "Row=".
        /// </summary>
        protected int m_RowID;
        /// <summary>
        /// Each value other than SUCCESS maps to one message in MakeErrorMassageString.
        /// </summary>
        protected enum CheckResult
        {
            SUCCESS = 0,
            OutOfMemoryError,
            SystemDataGetError,
            ReadOnly,
            LocalLabelCountOver,
            GlobalLabelCountOver,
            ClassCombinationCountOver,
            DataTypeSelectionDlgNewError,
            LabelCirculation,
            LocalLabelLastEmptyRowError,
            GlobalLabelLastEmptyRowError,
        }
        /// <summary>
        /// Matched as a substring of the class name.
        /// </summary>
        private const string CLASSKEYWORD = "CONSTANT";
        /// <summary>
        /// "Main" becomes "(Main)", appended to a prefix text.
        /// </summary>
        private const string LABELNAMEBASE = "({0})";

        /// <summary>
        /// Parallel to m_LabelDataIDList and m_LabelTypeList and to the destination combo items;
        /// only ever modified together.
        /// </summary>
        private List<string> m_LabelDataList;
        /// <summary>
        /// Element ID of each destination. SetClassList and OKButton_Click index it with the
        /// destination combo's SelectedIndex.
        /// </summary>
        protected List<ulong> m_LabelDataIDList;
        /// <summary>
        /// Element type code of each destination, cast to ulong. It is compared with the safety
        /// global and safety common global types to choose each entry's prefix.
        /// </summary>
        protected List<ulong> m_LabelTypeList;

        /// <summary>
        /// The first entry, which in the destination list is this unit's local labels.
        /// </summary>
        private const int INITINDEX = 0;
        
        #region フィールド　内部的に使います
        /// <summary>
        /// Kept if already set when Load runs. Otherwise Load creates it.
        /// </summary>
        protected EntityProvider m_EntityProvidor;              // EntityProvider エンティティのリゾルバ
        /// <summary>
        /// Created anew on every Load. The OK handler's part additions and call-graph update depend
        /// on it, so OK can only work after Load.
        /// </summary>
        protected ServiceProvider m_ServiceProvidor;            // ServiceProvider サービスプロバイダ
        /// <summary>
        /// Supplies, per label type, the dictionary of class IDs and names that SetClassList turns
        /// into the class combo.
        /// </summary>
        protected IHWInfoProvider m_HardwareInfoService;        // Hardware infomation function
        // 添付ラベル挿入サポート用組込み命令コントローラ
        private IBuildinLibInstructionController m_BuildinLibInstructionController = null;
        #endregion

        #region フィールド(ルート ノードエンティティ)
        /// <summary>
        /// Project root. It is searched for the project element, for structure definitions and for
        /// local-label elements.
        /// </summary>
        private IRoot rootElem;
        /// <summary>
        /// Var-type group stored with the new row. The selection dialog may set it, but OK
        /// recomputes it from the resolved type ID and the type lookup may change it again.
        /// </summary>
        private VARTYPE_GROUP m_VarTypeGroup;
        #endregion

        /// <summary>
        /// Index-aligned with the class combo items.
        /// </summary>
        private List<ClassTypeID> m_ClassTypeIDList;

        private ulong m_DataTypeID;

        /// <summary>
        /// Array count from the data type selection dialog. It is used only when no range list is
        /// parsed from the text.
        /// </summary>
        private long m_i64ArrayCount;

        /// <summary>
        /// Only read when AddPartsType is UndefinedLibrary. An empty string skips the library add.
        /// </summary>
        protected string m_libraryPath;

        /// <summary>
        /// Selects which part addition, if any, OKButton_Click performs before the type name is
        /// resolved: unit FB, library parts or parts selection.
        /// </summary>
        protected AddPartsTypeEnum m_addPartsType;
        #endregion

        #region プロパティ
        //プロパティ
        public string InitLabelDataName { get; set; }
        /// <summary>
        /// Preselects a class the first time SetClassList runs. It is then cleared, so later
        /// destination changes start at class 0.
        /// </summary>
        public string InitLabelClassName { get; set; }
        /// <summary>
        /// Copied into the comment box when the dialog loads.
        /// </summary>
        public string InitLabelComment { get; set; }
        /// <summary>
        /// Copied into the constant box when the dialog loads. Selecting a class without CONSTANT
        /// in its name clears it again.
        /// </summary>
        public string InitLabelConstant { get; set; }
        /// <summary>
        /// Shown in the type box on load only when it is neither null nor empty.
        /// </summary>
        public string InitLabelType { get; set; }
        /// <summary>
        /// Backed by m_libraryPath. Setting it to String.Empty disables the library add on OK.
        /// </summary>
        public string LibraryPath
        {
            get { return m_libraryPath; }
            set { m_libraryPath = value; }
        }
        /// <summary>
        /// Backed by m_addPartsType. Any value other than the three handled kinds means no part is
        /// added.
        /// </summary>
        public AddPartsTypeEnum AddPartsType
        {
            get { return m_addPartsType; }
            set { m_addPartsType = value; }
        }
        #endregion

        #region コンストラクタ
        #endregion

        #region InitializeComponentForNopTmp
        /// <summary>
        /// Locks the type, class, option and selection fields. The destination is also locked when
        /// the unit is a FUN or FB program unit.
        /// </summary>
        public void InitializeComponentForNopTmp(bool isFunFbPou)
        {
            if (isFunFbPou)
            {
                m_LabelDataSelectionComboBox.Enabled = false;
            }
            // These five controls are disabled whatever isFunFbPou is. Disabling does not stop
            // code from selecting a class, so SetClassList still toggles the constant box.
            m_DataTypeTextBox.Enabled = false;
            m_ClassComboBox.Enabled = false;
            m_ShowDataTypeSelectionDlgButton.Enabled = false;
            m_LabelEditorViewFlagCheckBox.Enabled = false;
            m_LabelAddToLastRowFlagCheckBox.Enabled = false;
        }
        #endregion

        #region InitializeComponentForPrgSt
        /// <summary>
        /// Keeps the destination fixed.
        /// </summary>
        public void InitializeComponentForPrgSt()
        {
            m_LabelDataSelectionComboBox.Enabled = false;
        }
        #endregion

        #region メソッド
        #region 前方参照
        #endregion

        #region 内部で使われるメソッド
        #region UI周辺
        /// <summary>
        /// Creates the string table for this form, then replaces the designer's caption, label,
        /// check box and button texts with localised strings. It has to run before Load because
        /// later messages read from the same table.
        /// </summary>
        private void UnDefinedLabelSetDlgDlgResourceManagerInit()
        {
            m_UnDefinedLabelSetDlgResourceManager = StringTable.CreateStringTable(this);
            Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_TITLE_ID_UNDEFINED_LABEL_SET);
            m_DlgInfomationLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_SET_COMMENT);
            m_LabelNameLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_NAME);
            m_LabelSetInfomationGroupBox.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_GROUP_TEXT_ID_UNDEFINED_LABEL_INFOMATION);
            m_LabelDataNameLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_PAIR_DATA_NAME);
            m_ClassLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_CLASS);
            m_DataTypeLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_DATA_TYPE);
            m_ConstantValueLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_CONSTANT);
            m_CommentLabel.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_LABEL_TEXT_ID_UNDEFINED_LABEL_COMMENT);
            m_LabelEditorViewFlagCheckBox.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_CHECKBOX_TEXT_ID_SHOW_LABEL_EDITOR_FLAG);
            m_LabelAddToLastRowFlagCheckBox.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_CHECKBOX_TEXT_ID_ADD_LABEL_LAST_ROW);
            m_CancelButton.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_CANCEL_BUTTON_TEXT);
            m_OKButton.Text = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_OK_BUTTON_TEXT);

        }

        /// <summary>
        /// The initial comment, constant and type are shown before the entity data is read. On any
        /// error the dialog reports it and disposes itself.
        /// </summary>
        protected virtual void UnDefinedLabelSetDlg_Load(object sender, EventArgs e)
        {
            m_CommentTextBox.Text = InitLabelComment;
            m_ConstantValueTextBox.Text = InitLabelConstant;
            // A null or empty initial type leaves the type box as it is.
            if (!String.IsNullOrEmpty(InitLabelType))
            {
                m_DataTypeTextBox.Text = InitLabelType;
            }

            //宣言部分
            CheckResult checkResult = CheckResult.SUCCESS;

            try
            {
                //EntityProvidor
                if (null == m_EntityProvidor)
                {
                    m_EntityProvidor = new EntityProvider();
                }

                //ServiceProvidor
                m_ServiceProvidor = new ServiceProvider();

                //HardwareInfomation
                m_ServiceProvidor.ProvideService<IHWInfoProvider>(out m_HardwareInfoService);

                // Both services are fetched into fields here. The hardware service feeds
                // SetClassList, which runs while SetLabelDataNameList selects the first
                // destination below.
                m_ServiceProvidor.ProvideService<IBuildinLibInstructionController>(out m_BuildinLibInstructionController);

                //ルート ノード エンティティ
                rootElem = m_EntityProvidor.FindRoot("Project") as IRoot;

                //ラベル名付加加工

                checkResult = SetLabelDataNameList();
                // SetLabelDataNameList selects a destination, and that raises SetClassList through
                // the combo handler. A class-list failure is reported by that handler, not by this
                // check.
                if (checkResult == CheckResult.SUCCESS)
                {
                    // The check boxes are restored from the user settings entry of this dialog.
                    IElement[] LabelEditorSetting = m_EntityProvidor.FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.UnDefineLabelSetDlg);
                    if (LabelEditorSetting != null && LabelEditorSetting.Count() > 0)
                    {
                        checkResult = CheckResult.SUCCESS;
                    }

                    if (LabelEditorSetting != null && LabelEditorSetting.Count() > 0)
                    {
                        // Only the first settings element found is read, and both check boxes are
                        // set from it.
                        Mileria.GXW3.Entity.Managed.Base.User.Functions.IUnDefineLabelSetDlg dlg = LabelEditorSetting[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.IUnDefineLabelSetDlg;
                        m_LabelEditorViewFlagCheckBox.Checked = dlg.GetLabelEditorShowFlag();
                        m_LabelAddToLastRowFlagCheckBox.Checked = dlg.GetIsAddedToLastRow();
                    }
                }
                else
                {
                    // The dialog reports the failure and disposes itself while still loading, so
                    // nothing can be registered.
                    ShowErrorMassageBox(checkResult);
                    Dispose();
                }
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory during loading takes the same path: report, then dispose.
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                Dispose();
            }
        }

        /// <summary>
        /// Builds three parallel lists: display text, element ID and element type. Combo box index
        /// i maps to entry i of each. Entry 0 is always this program unit's local labels, followed
        /// by the global labels in tree order.
        /// </summary>
        private CheckResult SetLabelDataNameList()
        {
            CheckResult checkResult = CheckResult.SUCCESS;

            string labelNameString = String.Empty;
            string labelDataName = String.Empty;

            // The program unit must resolve. Otherwise no entry is added and SystemDataGetError is
            // returned.
            IElement elem = m_EntityProvidor.FindElement(m_POUID);

            if (null == elem)
            {
                return CheckResult.SystemDataGetError;
            }

            labelDataName = elem.Name;

            if (checkResult == CheckResult.SUCCESS)
            {
                // Entry 0 is the local-label prefix text followed by the unit name in brackets. A
                // unit named Sub1 gives that prefix plus "(Sub1)".
                labelNameString = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_LABEL_EDITOR) + String.Format(LABELNAMEBASE, labelDataName);
                m_LabelDataList.Add(labelNameString);
                IElement[] LocalLabelElems = elem.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                // The program unit must own exactly one local-label element. None or several is a
                // data error.
                if (1 != LocalLabelElems.Count())
                {
                    return CheckResult.SystemDataGetError;
                }

                // The local-label element's ID and type go to index 0 of the other two lists,
                // matching display entry 0.
                m_LabelDataIDList.Add(LocalLabelElems.ElementAt(0).Id);
                m_LabelTypeList.Add((ulong)LocalLabelElems.ElementAt(0).Type);

                //ラベル列挙可能な安全グローバルラベルを全て取得する。
                List<ulong> Labels = new NavigationTreeDataAccessor().GetGlobalLabelListSortedByTreeView();
                // The global labels are gathered in the order returned by the navigation tree, so
                // the combo lists them in tree order.
                List<IElement> globalList = new List<IElement>();
                //グローバルラベルのエレメント列挙
                foreach (ulong aLabelID in Labels)
                {
                    IElement aElement = m_EntityProvidor.FindElement(aLabelID);
                    globalList.Add(aElement);
                }
                ILibraryController libraryController = null;
                // Used below to leave out labels whose data source is a unit part, since such
                // labels cannot be edited.
                new ServiceProvider().ProvideService<ILibraryController>(out libraryController);
                //ラベルエディタの表示用リストに追加
                foreach (IElement elem2 in globalList)
                {
                    // Each check below skips a label entirely, so none of the three lists gets an
                    // entry and the lists stay aligned.
                    IGlobalLabel labelInfo = elem2 as IGlobalLabel;
                    // 書き込み防止が設定されているかを確認
                    if (labelInfo.IsCheckWriteProtection())
                    {
                        continue;
                    }

                    // The function mode is a bit set. Each test passes only when every bit of the
                    // flag is set in it.
                    uint uiFunctionMode = labelInfo.GetFunctionMode();
                    // 計装コメントは表示しない
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Instrumentation == (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Instrumentation & uiFunctionMode))
                    {
                        continue;
                    }

                    // システム変数は表示しない
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SystemData == (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SystemData & uiFunctionMode))
                    {
                        continue;
                    }

                    // プロセスAPのグローバルラベルだった場合は表示しない
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SubFunctionMode.GlobalLabelType ==
                                             (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SubFunctionMode.GlobalLabelType & uiFunctionMode))
                    {
                        continue;
                    }

                    if (libraryController.GetDataSourceTypeFromID(labelInfo.Id) == DataSourceType.DataSourceUnit)
                    {
                        //部品ソースの場合はラベル編集できないので追加しない
                        continue;
                    }

                    // The ID, the plain name and the type are appended together, so one index
                    // refers to the same label in all three lists. The name gets its prefix in the
                    // loop below.
                    m_LabelDataIDList.Add(elem2.Id);
                    m_LabelDataList.Add(elem2.Name);
                    m_LabelTypeList.Add((ulong)elem2.Type);
                }
            }

            #region ラベル名設定
            //ラベル名コンボボックス初期化
            if (checkResult == CheckResult.SUCCESS)
            {
                // The count is taken once. The loop replaces entries without changing the count.
                int labelNameCount = m_LabelDataList.Count;
                // The drop-down is widened to the widest entry so long names are not cut off.
                using (Graphics graphics = m_LabelDataSelectionComboBox.CreateGraphics())
                {
                    // The width starts at the designer's drop-down width and only ever grows.
                    int dropDownWidth = m_LabelDataSelectionComboBox.DropDownWidth;

                    // Entry 0 is measured here because the prefix loop starts at 1.
                    dropDownWidth = (int)Math.Max(dropDownWidth, graphics.MeasureString(m_LabelDataList[0], m_LabelDataSelectionComboBox.Font).Width);

                    // Only the safety bit of the project mode is kept, so the result equals
                    // ProjectMode.Safety exactly when that bit is set.
                    uint safetyProjectMode = ProjectMode.Normal;

                    // If the project or its mode cannot be read, the project is treated as a
                    // normal (non-safety) project.
                    try
                    {
                        IProject project = rootElem.FindFirstDescendant(Types.Project) as IProject;
                        safetyProjectMode = ProjectMode.Safety & (uint)project.ProjectMode;
                    }
                    catch
                    {
                        safetyProjectMode = ProjectMode.Normal;
                    }

                    // Starts at 1 because entry 0 already carries its local-label prefix.
                    for (int labelNameIndex = 1; labelNameIndex < labelNameCount; labelNameIndex++)
                    {
                        // Prefix rule: safety global and safety common global labels get their own
                        // prefixes. Other global labels get the normal-label prefix in a safety
                        // project and the plain global prefix otherwise.
                        if (Types.SafetyGlobalLabel == m_LabelTypeList[labelNameIndex])
                        {
                            labelNameString = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_SAFETY_GLOBAL_LABEL) + String.Format(LABELNAMEBASE, m_LabelDataList[labelNameIndex]);
                        }
                        else if (Types.SafetyCommonGlobalLabel == m_LabelTypeList[labelNameIndex])
                        {
                            labelNameString = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_SAFETY_COMMON_GLOBAL_LABEL) + String.Format(LABELNAMEBASE, m_LabelDataList[labelNameIndex]);
                        }
                        else if (ProjectMode.Safety == safetyProjectMode)
                        {
                            labelNameString = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_NORMAL_GLOBAL_LABEL) + String.Format(LABELNAMEBASE, m_LabelDataList[labelNameIndex]);
                        }
                        else
                        {
                            labelNameString = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_GLOBAL_LABEL) + String.Format(LABELNAMEBASE, m_LabelDataList[labelNameIndex]);
                        }
                        // The entry is replaced in place so the display list stays aligned with
                        // the ID and type lists.
                        m_LabelDataList.Insert(labelNameIndex, labelNameString);
                        // Worked case at index 1 of [L, A, B]: the insert gives [L, A', A, B] and
                        // the removal of index 2 gives [L, A', B].
                        m_LabelDataList.RemoveAt(labelNameIndex + 1);
                        // Each prefixed entry is measured in the combo's font, and the widest text
                        // sets the drop-down width.
                        dropDownWidth = (int)Math.Max(dropDownWidth, graphics.MeasureString(m_LabelDataList[labelNameIndex], m_LabelDataSelectionComboBox.Font).Width);
                    }

                    // Setting SelectedIndex raises SelectedIndexChanged, which builds the class
                    // list. That is why all three lists must be complete first.
                    m_LabelDataSelectionComboBox.Items.Clear();
                    // The combo items are the display list in the same order, so a combo index is
                    // also an index into the ID and type lists.
                    m_LabelDataSelectionComboBox.Items.AddRange(m_LabelDataList.ToArray());
                    m_LabelDataSelectionComboBox.DropDownWidth = dropDownWidth;
                    if(String.IsNullOrEmpty(InitLabelDataName))
                    {
                        m_LabelDataSelectionComboBox.SelectedIndex = INITINDEX;
                    }
                    else
                    {
                        // Only the plain global-label prefix is tried. A name whose entry carries
                        // a safety or normal prefix is not found, and index 0 is selected.
                        labelNameString = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.DIALOG_SENTENCE_TEXT_ID_UNDEFINED_LABEL_GLOBAL_LABEL) + String.Format(LABELNAMEBASE, InitLabelDataName);
                        // The comparison is exact and case-sensitive against the full prefixed
                        // text.
                        foreach(string item in m_LabelDataSelectionComboBox.Items)
                        {
                            if(item == labelNameString)
                            {
                                m_LabelDataSelectionComboBox.SelectedItem = item;
                                break;
                            }
                        }
                        // With a drop-down list combo, empty text means nothing was selected, so
                        // entry 0 is used.
                        if(m_LabelDataSelectionComboBox.Text == String.Empty)
                        {
                            m_LabelDataSelectionComboBox.SelectedIndex = INITINDEX;
                        }
                    }
                    // The initial destination is applied once. It is cleared so later reloads
                    // start from entry 0.
                    InitLabelDataName = String.Empty;
                }
            }
            #endregion

            return checkResult;
        }

        /// <summary>
        /// Fills the class combo box for the selected destination and keeps m_ClassTypeIDList
        /// aligned with its items.
        /// </summary>
        private CheckResult SetClassList()
        {
            CheckResult checkResult = CheckResult.SUCCESS;

            // Needs a valid selected destination. This method runs from the destination combo's
            // SelectedIndexChanged after its items are set.
            ulong pairDataID = m_LabelDataIDList[m_LabelDataSelectionComboBox.SelectedIndex];
            List<string> classNameList = new List<string>();



            // The destination must resolve to a label table. Otherwise the class list is left as
            // it was and SystemDataGetError is returned.
            ILabelBase labelData = m_EntityProvidor.FindElement(pairDataID) as ILabelBase;
            if (null == labelData)
            {
                return CheckResult.SystemDataGetError;
            }

            try
            {
                // Cleared before it is refilled so it matches the items added below, entry for
                // entry.
                m_ClassTypeIDList.Clear();
                Dictionary<int, string> classTypeIDList = new Dictionary<int, string>();
                // The element's own label type is the default. The local-label case below can
                // override it.
                LABEL_TYPE labelType = (LABEL_TYPE)labelData.LabelType;

                // Local labels of a FB or FUN program unit use the internal-label class set of
                // that unit kind, not the generic local-label set.
                if (Types.LocalLabel == ((IElement)labelData).Type)
                {
                    if (Types.FbPou == ((IElement)labelData).Parent.Type)
                    {
                        labelType = LABEL_TYPE.FB;
                    }
                    else if (Types.FunPou == ((IElement)labelData).Parent.Type)
                    {
                        labelType = LABEL_TYPE.FUNCTION;
                    }
                }
                // Keys are class type IDs and values are class names. Both lists below are filled
                // in the dictionary's enumeration order.
                m_HardwareInfoService.GetClassTypeList(labelType, out classTypeIDList);

                int labelDataIndex = m_LabelDataSelectionComboBox.SelectedIndex;

                // For safety labels the retain classes are left out.
                bool isSafety = false;
                // The safety bit of the destination's function mode decides whether retain classes
                // are offered.
                if (0 != (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & labelData.GetFunctionMode()))
                {
                    isSafety = true;
                }
                // 安全ラベルの場合は保持系クラスを選択できない
                foreach (KeyValuePair<int, string> classTypeItem in classTypeIDList)
                {
                    // A class is kept when the destination is not safety, or when its name is none
                    // of the four retain class names.
                    if (false == isSafety
                        || !(ClassTypeName.Var_Global_Retain_Str == classTypeItem.Value
                          || ClassTypeName.Var_Retain_Str == classTypeItem.Value
                          || ClassTypeName.Var_Output_Retain_Str == classTypeItem.Value
                          || ClassTypeName.Var_Public_Retain_Str == classTypeItem.Value))
                    {
                        classNameList.Add(classTypeItem.Value);
                        m_ClassTypeIDList.Add((ClassTypeID)classTypeItem.Key);
                    }
                }

            }
            catch (OutOfMemoryException)
            {
                checkResult = CheckResult.OutOfMemoryError;
            }
            catch (Gxw3Exception)
            {
                checkResult = CheckResult.SystemDataGetError;
            }

            if (checkResult == CheckResult.SUCCESS)
            {
                m_ClassComboBox.Items.Clear();
                m_ClassComboBox.Items.AddRange(classNameList.ToArray());
                // A null name does not equal String.Empty and goes through the search loop. It
                // finds no match and also ends at index 0.
                if (InitLabelClassName == String.Empty)
                {
                    // Setting the index raises ClassComboBox_SelectedIndexChanged, which enables
                    // or clears the constant box for the chosen class.
                    m_ClassComboBox.SelectedIndex = INITINDEX;
                }
                else
                {
                    foreach (string className in m_ClassComboBox.Items)
                    {
                        if (className == InitLabelClassName)
                        {
                            m_ClassComboBox.SelectedItem = className;
                            break; 
                        }
                    }
                    if (m_ClassComboBox.Text == String.Empty)
                    {
                        m_ClassComboBox.SelectedIndex = INITINDEX;
                    }
                }
                // The initial class is applied once, then cleared.
                InitLabelClassName = String.Empty;
            }

            return checkResult;
        }

        protected virtual void OKButton_Click(object sender, EventArgs e)
        {
            IColumnData OneColumn;
            CheckResult checkResult = CheckResult.SUCCESS;
            // Starts at 1 and is overwritten once the new row is read back.
            int iRowNo = 1;
            ILabelBase elemLabel = null;
            try
            {
                using (IDataTypeConverter Converter = new DataTypeConverter())
                {
                    // Keeps the type text exactly as typed. The type-link step uses it after the
                    // box text has been converted and normalised.
                    string szInfo = string.Copy(m_DataTypeTextBox.Text);
                    try
                    {
                        // The IEC form of the name is converted to the internal form. If
                        // conversion fails, the text is kept as typed.
                        m_DataTypeTextBox.Text = Converter.ConvertIECNameToName(m_DataTypeTextBox.Text);
                    }
                    catch
                    {
                    }

                    #region 部品の追加
                    // Parts are added before the type name is resolved to an ID below. A failed
                    // library or parts-selection add closes the dialog as cancelled before any row
                    // is created.
                    if (AddPartsTypeEnum.UndefinedUnitFBLabel == m_addPartsType)
                    {
                        IUnitFBController unitFBController = null;
                        m_ServiceProvidor.ProvideService<IUnitFBController>(out unitFBController);
                        // The unit FB is added only when the controller knows a part of that name.
                        // Otherwise the type is resolved as typed.
                        if (unitFBController.ContainsUnitFBParts(m_DataTypeTextBox.Text))
                        {
                            ulong unitFBID;
                            unitFBController.AddUnitFB(m_DataTypeTextBox.Text, out unitFBID);
                        }
                    }
                    else if (AddPartsTypeEnum.UndefinedLibrary == m_addPartsType)
                    {
                        // An empty library path skips the library add. A null path does not equal
                        // String.Empty and still reaches AddPartsFromLibrary.
                        if (string.Empty != LibraryPath)
                        {
                            ILibraryController libraryController = null;
                            m_ServiceProvidor.ProvideService<ILibraryController>(out libraryController);
                            // The parts are added into the program unit given by m_POUID. A false
                            // result ends the handler with Cancel.
                            if (!libraryController.AddPartsFromLibrary(LibraryPath, m_DataTypeTextBox.Text, m_POUID))
                            {
                                DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                    }
                    else if (AddPartsTypeEnum.UndefinedPartsSelection == m_addPartsType)
                    {
                        IPartsSelectionController partsSelectionController = null;
                        m_ServiceProvidor.ProvideService<IPartsSelectionController>(out partsSelectionController);
                        // A false result ends the handler with Cancel before any label row is
                        // added.
                        if (!partsSelectionController.AddProcessParts(m_DataTypeTextBox.Text))
                        {
                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }
                    #endregion

                    #region 入力データチェック(データタイプ名の置き換え)
                    bool bArrayTextReplace = false;
                    // The bracket part is normalised only when the text contains a '('.
                    if (0 <= m_DataTypeTextBox.Text.IndexOf('('))
                    {
                        string szDataTypeText = string.Copy(m_DataTypeTextBox.Text);
                        int iFirstIdx = szDataTypeText.IndexOf('(');
                        // For "WORD(0 ... 7)", the bracket part is "(0 ... 7)" and the base part
                        // is "WORD".
                        string szArrayActionalPartsStr = szDataTypeText.Substring(iFirstIdx, szDataTypeText.Length - iFirstIdx);
                        string szArrayActionalLessStr = szDataTypeText.Substring(0, iFirstIdx);

                        // Matches a bracketed integer such as a string length, allowing spaces and
                        // repeated brackets. The self pattern below rewrites "( 32 )" or "((32))"
                        // to "(32)".
                        string szRegularExpLengthString = @"(\s*\(+[\(\s]*\d+\s*\)+[\)\s]*)\s*";
                        string szRegularExpLengthSelfString = @"(\s*\(+[\(\s]*(?<STR_LENGTH>\d+)\s*\)+[\)\s]*)\s*";
                        string szReplaceTextLengthSelfString = @"(${STR_LENGTH})";

                        // Matches one to three ranges "a..b" separated by commas, each bound with
                        // an optional sign and each range with two or more dots.
                        string szRegularExpArraysString = @"\s*(\s*\(+[\(\s]*\s*[-+]?\s*\d+\s*\s*\.{2,}[\s\.]*(\s*[-+]?\s*\d+\s*\s*\.{2,}[\s\.]*)*\s*[-+]?\s*\d+\s*(\s*,+[\s,]*\s*[-+]?\s*\d+\s*\s*\.{2,}[\s\.]*(\s*[-+]?\s*\d+\s*\s*\.{2,}[\s\.]*)*\s*[-+]?\s*\d+\s*){0,2}\)+[\)\s]*)";
                        // Collapses each range to from..to, dropping extra dots and any middle
                        // bounds. "0 ... 9" becomes "0..9", and "0..5..9" becomes "0..9".
                        string szRegularExpArraysSelfString = @"\s*(?<ARRAY_FROM_SIGN>[-+]?)\s*(?<ARRAY_FROM_IDX>\d+)\s*\s*\.{2,}[\s\.]*(\s*[-+]?\s*\d+\s*\s*\.{2,}[\s\.]*)*\s*(?<ARRAY_TO_SIGN>[-+]?)\s*(?<ARRAY_TO_IDX>\d+)\s*";
                        string szReplaceTextArraysSelfString = @"${ARRAY_FROM_SIGN}${ARRAY_FROM_IDX}..${ARRAY_TO_SIGN}${ARRAY_TO_IDX}";

                        // Removes everything from a doubled comma up to the closing bracket.
                        // "(0..9,,1..3)" becomes "(0..9)".
                        string szRegularExpMultiArraySelfString = @"\s*,+\s*,+[\s,]*[^\)]*";
                        string szReplaceTextMultiArraySelfString = @"";

                        // Last step: the bracket content is trimmed and wrapped in single
                        // brackets. "((0..9))" becomes "(0..9)".
                        string szRegularExpStringString = @"\s*\(+[\s\(]*(?<SOME_SAYS___>[^\)]+)\s*\)+[\s\)]*";
                        string szReplaceTextStringString = @"(${SOME_SAYS___})";

                        bool bStringTypeFlag;
                        bool bMultiArrayOrWithInitializeFlag;
                        try
                        {
                            // True for a bracketed integer such as "(32)". False for "(0 ... 7)",
                            // because dots follow the digits.
                            bStringTypeFlag = Regex.IsMatch(szArrayActionalPartsStr, szRegularExpLengthString);
                            bMultiArrayOrWithInitializeFlag = Regex.IsMatch(szArrayActionalPartsStr, szRegularExpArraysString);

                            string newString = string.Copy(szArrayActionalPartsStr);
                            if (bStringTypeFlag)
                            {
                                newString = Regex.Replace(newString, szRegularExpLengthSelfString, szReplaceTextLengthSelfString);
                            }
                            if (bMultiArrayOrWithInitializeFlag)
                            {
                                newString = Regex.Replace(newString, szRegularExpArraysSelfString, szReplaceTextArraysSelfString);
                                newString = Regex.Replace(newString, szRegularExpMultiArraySelfString, szReplaceTextMultiArraySelfString);
                            }
                            if (bStringTypeFlag || bMultiArrayOrWithInitializeFlag)
                            {
                                newString = Regex.Replace(newString, szRegularExpStringString, szReplaceTextStringString);
                                // Worked case: "WORD(0 ... 7)" becomes "WORD(0..7)". Any regex
                                // exception leaves the text as the IEC conversion left it.
                                m_DataTypeTextBox.Text = szArrayActionalLessStr + newString;
                                // Also set for a string length such as "(32)". That text has no
                                // dots, so the dimension count below is 0 and it is not treated as
                                // an array.
                                bArrayTextReplace = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    #endregion
                    #region 入力データチェック
                    // Indexes into the list aligned with the destination combo box. Entry 0 is
                    // always this unit's local labels.
                    m_LabelDataID = m_LabelDataIDList[m_LabelDataSelectionComboBox.SelectedIndex];

                    elemLabel = m_EntityProvidor.FindElement(m_LabelDataID) as ILabelBase;
                    if (null == elemLabel)
                    {
                        checkResult = CheckResult.SystemDataGetError;
                    }

                    // Uses the class combo index, which stays aligned with m_ClassTypeIDList.
                    ClassTypeID classTypeID = m_ClassTypeIDList[m_ClassComboBox.SelectedIndex];

                    // クラス
                    int iArrayClassFlag = 0;
                    // 配列情報 
                    List<long> llArrayInfoStart = new List<long>();
                    List<long> llArrayInfoEnd = new List<long>();
                    // データタイプ名
                    string szDataTypeNameInfo = string.Copy(m_DataTypeTextBox.Text);
                    if (bArrayTextReplace)
                    {
                        string szArrayAreaText = string.Empty;
                        string szInName = string.Copy(m_DataTypeTextBox.Text);

                        // The last '(' and ')' of the normalised text bound the range list.
                        // Everything before that '(' is the base type name.
                        int iArrayStart = szInName.LastIndexOf('(');
                        // Both bracket positions come from the normalised text, so extra brackets
                        // have already been reduced to one pair.
                        int iArrayEnd = szInName.LastIndexOf(')');

                        if (0 <= iArrayStart)
                        {
                            // "INT(0..9)" gives the base name "INT".
                            szDataTypeNameInfo = szInName.Substring(0, iArrayStart);
                        }

                        // The dimension count is the number of dots divided by two. This is why
                        // the ranges are first collapsed to "..". For "(0..9,1..3)" there are 4
                        // dots and 1 comma, which gives 2 dimensions.
                        if (0 <= iArrayStart && 0 < iArrayEnd && iArrayStart < iArrayEnd)
                        {
                            // The range text keeps both brackets, for example "(0..9,1..3)".
                            szArrayAreaText = szInName.Substring(iArrayStart, iArrayEnd - iArrayStart + 1);
                            int iCommaCount = szArrayAreaText.Count(x => x == ',');
                            iArrayClassFlag = szArrayAreaText.Count(x => x == '.') / 2;
                            // A range list counts as an array only with 1 to 3 dimensions and
                            // exactly one fewer commas than dimensions. Anything else is not
                            // treated as an array.
                            if (iArrayClassFlag <= 0 || (0 < iArrayClassFlag && iArrayClassFlag - 1 != iCommaCount) || 3 < iArrayClassFlag)
                            {
                                // "(32)" has no dots, so it gives 0 dimensions and no array. So
                                // does any count with a mismatched number of commas.
                                iArrayClassFlag = 0;
                            }
                            else
                            {
                                try
                                {
                                    // 配列情報の作成
                                    llArrayInfoStart = Converter.ConvertNameToStartNoList(szArrayAreaText);
                                    llArrayInfoEnd = Converter.ConvertNameToEndNoList(szArrayAreaText);
                                }
                                catch (Gxw3ApplicationException)
                                {
                                    // If the converter rejects the ranges, no array is set and the
                                    // type text is cut back to its base name before the ID lookup.
                                    iArrayClassFlag = 0;
                                    m_DataTypeTextBox.Text = string.Copy(szDataTypeNameInfo);
                                }
                            }
                        }
                    }

                    long lDataTypeID = 0;
                    try
                    {
                        // Id取得
                        lDataTypeID = (long)Converter.ConvertNameToId(m_DataTypeTextBox.Text);

                        m_VarTypeGroup = VARTYPE_GROUP.V_SIMPLE;

                        // Every ID from 99 upward is stored as 99 and handled as structured data.
                        // A name the converter cannot resolve takes the same path in the catch
                        // below.
                        if (99 <= lDataTypeID)
                        {
                            lDataTypeID = 99;
                            m_VarTypeGroup = VARTYPE_GROUP.V_STRUCT;
                        }
                    }
                    catch (Gxw3Exception)
                    {
                        lDataTypeID = 99;
                        m_VarTypeGroup = VARTYPE_GROUP.V_STRUCT;
                    }
                    // Events are held and a history step is opened before the row is added. Every
                    // exit below releases them with EventAutoFire, and the handled add-failure
                    // path also closes the history.
                    elemLabel.EventHold();

                    elemLabel.StartHistory(13, "");

                    // The _STR system types listed in IsSystemStructure are handled as structured
                    // data even when their ID is below 99.
                    if (IsSystemStructure(m_DataTypeTextBox.Text))
                    {
                        m_VarTypeGroup = VARTYPE_GROUP.V_STRUCT;
                    }

                    // Zero means no multi-comment column is visible, and the typed comment goes
                    // straight into the new row.
                    int MultiCommentNo = 0;
                    try
                    {
                        IMultiCommentSetting multi = null;
                        string commentString = m_CommentTextBox.Text;
                        try
                        {
                            // Only the first multi-comment setting element is used.
                            IElement[] temp = m_EntityProvidor.FindRoot("Project").FindDescendants(Types.MultiCommentSetting);
                            if (temp != null && temp.Length > 0 && temp[0] is IMultiCommentSetting)
                            {
                                multi = temp[0] as IMultiCommentSetting;
                            }

                            // When a multi-comment column is visible, the row is added with an
                            // empty comment. The typed comment is written later into column 9 +
                            // that number.
                            MultiCommentNo = multi.GetVisibleNo();
                            if (MultiCommentNo != 0)
                            {
                                commentString = "";
                            }
                        }
                        catch (OutOfMemoryException)
                        {
                            // Any failure to read the comment setting becomes a
                            // Gxw3SystemException. The handler below reports it as a row-count or
                            // last-empty-row error.
                            throw new Gxw3SystemException();
                        }
                        catch
                        {
                            throw new Gxw3SystemException();
                        }

                        if (m_LabelAddToLastRowFlagCheckBox.Checked)
                        {
                            // The row is appended after the last row when that box is checked.
                            // Otherwise AddNewRow chooses the position.
                            m_RegisterdNewLabelID = elemLabel.AddNewRowToLast(m_VarTypeGroup, classTypeID, (int)lDataTypeID,
                                                                             m_UnDefinedLabelNameTextBox.Text,
                                                                             commentString,
                                                                             m_ConstantValueTextBox.Text);
                        }
                        else
                        {
                            m_RegisterdNewLabelID = elemLabel.AddNewRow(m_VarTypeGroup,classTypeID,(int)lDataTypeID,
                                                                        m_UnDefinedLabelNameTextBox.Text,
                                                                        commentString,
                                                                        m_ConstantValueTextBox.Text);
                        }
                    }
                    catch (Gxw3SystemException)
                    {
                        // A destination that is not a global label is the unit's local-label
                        // table. The message depends on the table kind and on whether the row was
                        // to go last.
                        IGlobalLabel tempGlobalLabel = elemLabel as IGlobalLabel;
                        if (null == tempGlobalLabel)
                        {
                            if (m_LabelAddToLastRowFlagCheckBox.Checked)
                            {
                                ShowErrorMassageBox(CheckResult.LocalLabelLastEmptyRowError);
                            }
                            else
                            {
                                ShowErrorMassageBox(CheckResult.LocalLabelCountOver);
                            }
                        }
                        else if (m_LabelAddToLastRowFlagCheckBox.Checked)
                        {
                            ShowErrorMassageBox(CheckResult.GlobalLabelLastEmptyRowError);
                        }
                        else
                        {
                            ShowErrorMassageBox(CheckResult.GlobalLabelCountOver);
                        }

                        // The history is closed with row 1 because no new row exists to point at.
                        // The dialog then closes as cancelled.
                        elemLabel.EndHistory(1, 1);
                        // Events held before the add are fired and automatic firing is restored
                        // before the dialog closes.
                        elemLabel.HoldingEventFire();
                        elemLabel.EventAutoFire();
                        elemLabel.ClearHistory();
                        DialogResult = DialogResult.Cancel;
                        return;
                    }

                    // カラムデータの作成
                    List<IColumnData> listColumnData = new List<IColumnData>();

                    // Column 1 holds the class as both its ID and its display text.
                    OneColumn = elemLabel.CreateColumnData();
                    // 行ID
                    OneColumn.RowID = m_RegisterdNewLabelID;
                    // カラムID（クラス）
                    OneColumn.ColumnID = 1;
                    // 数値
                    OneColumn.ColumnLongValue = (int)classTypeID;
                    // 文字列
                    OneColumn.ColumnStringValue = m_ClassComboBox.SelectedItem.ToString();

                    // The class column is queued here. It is written together with the type column
                    // in one UpdateColumnData call further down.
                    listColumnData.Add(OneColumn);

                    // Column 3 holds the data type. Its string value is filled in below depending
                    // on the type.
                    OneColumn = elemLabel.CreateColumnData();

                    // 行ID
                    OneColumn.RowID = m_RegisterdNewLabelID;
                    // カラムID（データタイプ）
                    OneColumn.ColumnID = 3;
                    // 数値
                    OneColumn.ColumnLongValue = (int)lDataTypeID;

                    // Holds the character count written as the type column's string for STRING and
                    // WSTRING.
                    string szStringLengthNum;

                    // STRING および WSTRING の文字数の処理
                    if ((int)DataType.VarType_String == lDataTypeID || (int)DataType.VarType_WString == lDataTypeID)
                    {
                        try
                        {
                            // The first run of digits is taken as the length. For "STRING(32)" the
                            // match is "32", so the bracket removals that follow change nothing.
                            if (Regex.IsMatch(m_DataTypeTextBox.Text, @"(\d+)"))
                            {
                                Regex r = new Regex(@"(\d+)", GXW3RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                szStringLengthNum = r.Match(m_DataTypeTextBox.Text).Value.Replace("(", "");
                                szStringLengthNum = szStringLengthNum.Replace(")", "");

                                // A length of 0 is stored as "-1". "STRING(0)" gives "-1", and a
                                // type with no digits also gives "-1".
                                if (0L >= Convert.ToInt64(szStringLengthNum))
                                {
                                    szStringLengthNum = "-1";
                                }
                                szStringLengthNum = Convert.ToString(Convert.ToInt64(szStringLengthNum));
                                OneColumn.ColumnStringValue = szStringLengthNum;
                            }
                            else
                            {
                                OneColumn.ColumnStringValue = "-1";
                            }
                        }
                        catch
                        {
                            // A digit run too long for a 64-bit number throws. The type ID is then
                            // set to 99 and the row is handled as structured data.
                            lDataTypeID = 99;
                            OneColumn.ColumnLongValue = (int)lDataTypeID;
                        }
                    }


                    // This resolves the type name to the element it refers to. It tries structures
                    // first, then program units (matched by the parent name of each local-label
                    // element), then creates a built-in instruction entry. Names are compared
                    // upper-cased in the current culture. System structures are matched as "@"
                    // plus the converter's definition name.
                    Action<string> RegistRefToDataTypeDel = (labelTypeName) =>
                    {
                        // Zero means no element was found to link the row to.
                        ulong ulRelatedLabelId = 0;
                        bool bHitLabelKind = false;

                        // All structure definitions in the project are searched, and the first
                        // name match wins.
                        foreach (var stElem in rootElem.FindDescendants(Types.StructureData))
                        {
                            if (IsSystemStructure(labelTypeName))
                            {
                                // A system structure matches a structure element named "@"
                                // followed by the converter's definition name, compared
                                // upper-case.
                                if (("@" + Converter.ConvertNameToDefName(labelTypeName)).ToUpper(GXW3CultureInfo.CurrentCulture) == stElem.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                                {
                                    ulRelatedLabelId = stElem.Id;
                                    bHitLabelKind = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (labelTypeName.ToUpper(GXW3CultureInfo.CurrentCulture) == stElem.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                                {
                                    List<IColumnData> listSetColumnData = new List<IColumnData>();

                                    IColumnData ocColumn = elemLabel.CreateColumnData();
                                    OneColumn.RowID = m_RegisterdNewLabelID;
                                    OneColumn.ColumnID = 3;
                                    OneColumn.ColumnStringValue = stElem.Name;
                                    listSetColumnData.Add(ocColumn);
                                    elemLabel.UpdateColumnData(listSetColumnData);

                                    // The row is linked to the structure definition and its group
                                    // becomes V_STRUCT.
                                    ulRelatedLabelId = stElem.Id;
                                    m_VarTypeGroup = VARTYPE_GROUP.V_STRUCT;
                                    bHitLabelKind = true;
                                    break;
                                }
                            }
                        }

                        if (!bHitLabelKind)
                        {
                            // A program unit is found through its local-label element, whose
                            // parent's name is compared with the type name.
                            foreach (var elemLocalLabel in rootElem.FindDescendants(Types.LocalLabel))
                            {
                                if (labelTypeName.ToUpper(GXW3CultureInfo.CurrentCulture) == elemLocalLabel.Parent.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                                {
                                    List<IColumnData> listSetColumnData = new List<IColumnData>();

                                    IColumnData ocColumn = elemLabel.CreateColumnData();
                                    OneColumn.RowID = m_RegisterdNewLabelID;
                                    OneColumn.ColumnID = 3;
                                    OneColumn.ColumnStringValue = elemLocalLabel.Parent.Name;
                                    listSetColumnData.Add(ocColumn);
                                    elemLabel.UpdateColumnData(listSetColumnData);

                                    // The link goes to the unit's local-label element, not to the
                                    // unit itself.
                                    ulRelatedLabelId = elemLocalLabel.Id;
                                    m_VarTypeGroup = VARTYPE_GROUP.V_FB;
                                    bHitLabelKind = true;
                                    break;
                                }
                            }
                        }

                        if (!bHitLabelKind)
                        {
                            try
                            {
                                ulong ulNewBuildInInstructionDataID = 0;
                                // The instruction entry is created under the upper-cased name. A
                                // nonzero returned ID means it was created.
                                m_BuildinLibInstructionController.CreateBuildinInstructionDataByName(99, labelTypeName.ToUpper(GXW3CultureInfo.CurrentCulture), ref ulNewBuildInInstructionDataID);
                                if (0 != ulNewBuildInInstructionDataID)
                                {
                                    List<IColumnData> listSetColumnData = new List<IColumnData>();

                                    IColumnData ocColumn = elemLabel.CreateColumnData();
                                    OneColumn.RowID = m_RegisterdNewLabelID;
                                    OneColumn.ColumnID = 3;
                                    OneColumn.ColumnStringValue = labelTypeName.ToUpper(GXW3CultureInfo.CurrentCulture);
                                    listSetColumnData.Add(ocColumn);
                                    elemLabel.UpdateColumnData(listSetColumnData);

                                    ulRelatedLabelId = ulNewBuildInInstructionDataID;
                                    m_VarTypeGroup = VARTYPE_GROUP.V_FB;
                                    bHitLabelKind = true;
                                }
                            }
                            catch
                            {
                                // A failed creation leaves the row unlinked, and the row data
                                // below is not updated.
                                ulRelatedLabelId = 0;
                            }
                        }

                        // The row is re-read to link it to the element found and to store the new
                        // var-type group. It takes the first row and the first relation entry as
                        // those of the new row.
                        if (bHitLabelKind)
                        {
                            List<int> rowIDs = new List<int>();
                            List<IRowData> rows = new List<IRowData>();

                            rowIDs.Add(m_RegisterdNewLabelID);
                            // Reads the new row back by its ID so its relation entry and var type
                            // can be updated.
                            elemLabel.GetRowData(rowIDs, rows);

                            // The row number read here is replaced by the final read after all
                            // updates.
                            iRowNo = (int)rows[0].RowNo;

                            List<IRelationData> relationDatas = new List<IRelationData>();
                            rows[0].GetRelatedLabelData(relationDatas);
                            relationDatas[0].RelatedLabelID = ulRelatedLabelId;
                            elemLabel.UpdateRelationData(relationDatas);
                            // The group set by the lookup above is written into the row's var
                            // type.
                            rows[0].VarType = (int)m_VarTypeGroup;
                            elemLabel.UpdateRowData(rows);
                        }
                    };

                    // Only these groups need a link to a type element. The name passed on comes
                    // from the text as typed (szInfo), before IEC conversion and normalisation,
                    // with any bracket part cut off.
                    if (m_VarTypeGroup == VARTYPE_GROUP.V_STRUCT
                     || m_VarTypeGroup == VARTYPE_GROUP.V_FB
                     || m_VarTypeGroup == VARTYPE_GROUP.V_STRUCT)
                    {
                        // For a system structure, the name is cut at the first '(' of the typed
                        // text. A '(' at position 0, or none, leaves the name whole.
                        if (IsSystemStructure(szDataTypeNameInfo))
                        {
                            int i = szInfo.IndexOf('(');
                            if (0 < i)
                            {
                                szDataTypeNameInfo = szDataTypeNameInfo.Substring(0, i);
                            }

                            RegistRefToDataTypeDel(szDataTypeNameInfo);
                        }
                        else if (0 < iArrayClassFlag)
                        {
                            // For an array type the last bracket part of the typed text is
                            // dropped. "MyType(0..9)" gives "MyType".
                            int i = szInfo.LastIndexOf('(');
                            if (0 <= i)
                            {
                                szInfo = szInfo.Substring(0, i);
                            }

                            RegistRefToDataTypeDel(szInfo);
                        }
                        else
                        {
                            RegistRefToDataTypeDel(szInfo);
                        }
                    }

                    // For structured data, the data-type column also carries the full type text,
                    // including any bracket part.
                    if (VARTYPE_GROUP.V_STRUCT == m_VarTypeGroup)
                    {
                        // This overwrites the length string set for STRING and WSTRING whenever
                        // the group ended as V_STRUCT.
                        OneColumn.ColumnStringValue = m_DataTypeTextBox.Text;
                    }

                    listColumnData.Add(OneColumn);

                    // One call writes the queued class and type columns of the new row.
                    elemLabel.UpdateColumnData(listColumnData);

                    // Worked case: visible comment number 2 writes the comment into column 11.
                    if (MultiCommentNo != 0)
                    {
                        listColumnData.Clear();
                        OneColumn = elemLabel.CreateColumnData();
                        OneColumn.RowID = m_RegisterdNewLabelID;
                        OneColumn.ColumnID = 9 + MultiCommentNo;
                        OneColumn.ColumnStringValue = m_CommentTextBox.Text;

                        listColumnData.Clear();
                        listColumnData.Add(OneColumn);

                        elemLabel.UpdateColumnData(listColumnData);
                    }

                    // Each parsed dimension is written with a depth from 1, the lower bound as
                    // offset, and the element count. "(0..9,1..3)" gives depth 1 with offset 0 and
                    // count 10, and depth 2 with offset 1 and count 3. A reversed range such as
                    // "5..2" gives -2, which is clamped to 0.
                    bool isArraySetted = false;
                    // Structured types get no array entries here. Their bracket part is carried in
                    // the type text instead.
                    if (VARTYPE_GROUP.V_STRUCT != m_VarTypeGroup && 0 < iArrayClassFlag && llArrayInfoStart.Count > 0 && llArrayInfoEnd.Count > 0)
                    {
                        for (int iIdx = 0; iIdx < iArrayClassFlag; iIdx++)
                        {
                            long iDepth = iIdx + 1;
                            long iOffset = llArrayInfoStart[iIdx];
                            long iCount = llArrayInfoEnd[iIdx] - llArrayInfoStart[iIdx] + 1;
                            iCount = 0L < iCount ? iCount : 0L;

                            // Each call writes one dimension of the new row, with its depth, lower
                            // bound and element count.
                            elemLabel.UpdateArrayData(m_RegisterdNewLabelID, iDepth, iOffset, iCount);
                        }
                        isArraySetted = true;
                    }
                    // With no array parsed from the text, the array count from the data type
                    // selection dialog is used as one dimension starting at 0.
                    if (!isArraySetted && 0L < m_i64ArrayCount)
                    {
                        // Worked case: an array count of 10 from the selection dialog writes depth
                        // 1, offset 0, count 10.
                        elemLabel.UpdateArrayData(m_RegisterdNewLabelID, 1, 0, m_i64ArrayCount);
                    }
                    // A structure type with no parsed array is linked by its full text.
                    if (0 == iArrayClassFlag && m_VarTypeGroup == VARTYPE_GROUP.V_STRUCT)
                    {
                        // A second lookup with the full normalised text. The lookup above used the
                        // typed name instead.
                        RegistRefToDataTypeDel(m_DataTypeTextBox.Text);
                    }
                    #endregion

                    // The only result set on this path is SystemDataGetError, when the destination
                    // did not resolve to a label table.
                    if (CheckResult.SUCCESS != checkResult)
                    {
                        ShowErrorMassageBox(checkResult);
                    }
                    else
                    {
                        #region 初期化ファイルの書き込み
                        IElement[] LabelEditorSetting = m_EntityProvidor.FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.UnDefineLabelSetDlg);
                        if (LabelEditorSetting != null && LabelEditorSetting.Count() > 0)
                        {
                            checkResult = CheckResult.SUCCESS;
                        }

                        // The two check boxes are saved back to the user settings only when
                        // registration succeeded, so the next dialog opens with the same choices.
                        if (LabelEditorSetting != null && LabelEditorSetting.Count() > 0)
                        {
                            Mileria.GXW3.Entity.Managed.Base.User.Functions.IUnDefineLabelSetDlg dlg = LabelEditorSetting[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.IUnDefineLabelSetDlg;
                            dlg.SetLabelEditorShowFlag(m_LabelEditorViewFlagCheckBox.Checked);
                            dlg.SetIsAddedToLastRow(m_LabelAddToLastRowFlagCheckBox.Checked);
                        }
                        #endregion

                        // OK is set only on success. The row read-back, history close and
                        // call-graph update below run in both cases.
                        DialogResult = DialogResult.OK;
                    }

                    // The row is read again after all updates so the row number and row ID reflect
                    // its final position. GetRowNo and GetJumpInfo expose these values.
                    List<int> Ids = new List<int>();
                    List<IRowData> Rows = new List<IRowData>();
                    Ids.Add(m_RegisterdNewLabelID);
                    elemLabel.GetRowData(Ids, Rows);
                    // The final row number is kept in both the local and the field. The local
                    // closes the history just below.
                    iRowNo = m_RowNo = (int)Rows[0].RowNo;
                    m_RowID = Rows[0].RowID;

                    // The history is closed at the new row's number, so an undo points there.
                    elemLabel.EndHistory(iRowNo, 1);
                    elemLabel.HoldingEventFire();
                    elemLabel.EventAutoFire();
                    elemLabel.ClearHistory();

                    // Marks the destination and the new row as needing recompilation.
                    m_ServiceProvidor.ProvideService<ICallGraphOperator>(out ICallGraphOperator callGraphOperator);
                    // Ids[0] is the new row's ID.
                    callGraphOperator.PropagateUnCompile(m_LabelDataID, Ids[0]);
                }
            }
            catch (OutOfMemoryException)
            {
                // The dialog closes as cancelled after out-of-memory, and the new row is removed
                // if one was added.
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);
                DialogResult = DialogResult.Cancel;

                // A positive ID means AddNewRow returned a row. It is deleted so no half-filled
                // row remains after the error.
                if (0 < m_RegisterdNewLabelID)
                {
                    List<int> delIndex = new List<int>();
                    delIndex.Add(m_RegisterdNewLabelID);
                    elemLabel.DeleteRow(delIndex);
                }

                // Restores automatic event firing on the destination after the hold taken before
                // the add.
                elemLabel.EventAutoFire();
            }
            catch (Gxw3SystemException)
            {
                // A Gxw3SystemException reaching this level is shown as a label circulation error.
                ShowErrorMassageBox(CheckResult.LabelCirculation);
                DialogResult = DialogResult.Cancel;

                if (0 < m_RegisterdNewLabelID)
                {
                    List<int> delIndex = new List<int>();
                    delIndex.Add(m_RegisterdNewLabelID);
                    elemLabel.DeleteRow(delIndex);
                }

                elemLabel.EventAutoFire();
            }
        }
        
        protected virtual void CancelButton_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog as cancelled. The designer also gives this button the Cancel
            // result.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs on every destination change, including the selection made by SetLabelDataNameList
        /// during Load. A failure closes the dialog as cancelled.
        /// </summary>
        private void LabelDataSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckResult checkResult = CheckResult.SUCCESS;
            try
            {
                checkResult = SetClassList();
                if (checkResult != CheckResult.SUCCESS)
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

        private void ClassComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The constant value can only be entered for a class whose name contains "CONSTANT".
            // For other classes it is cleared so no stale value is stored.
            if (m_ClassComboBox.SelectedItem.ToString().Contains(CLASSKEYWORD))
            {
                m_ConstantValueTextBox.Enabled = true;
            }
            else
            {
                m_ConstantValueTextBox.Clear();
                m_ConstantValueTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Virtual so a derived dialog can supply its own selection dialog.
        /// </summary>
        protected virtual DataTypeSelectionDlg GenerateDataTypeSelectionDlg(ulong pouID, string dataTypeString)
        {
            // The base version creates the standard selection dialog for the given element and
            // current type text.
            return new DataTypeSelectionDlg(pouID, dataTypeString);
        }

        private void ShowDataTypeSelectionDlgButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The unit's single local-label element is the context passed to the data type
                // selection dialog.
                IElement[] pouErems = m_EntityProvidor.FindElement(m_POUID).FindDescendants(Types.LocalLabel);
                // The unit's first local-label element is passed both to the constructor and to
                // InitializeElementId.
                using (DataTypeSelectionDlg dataTypeSelectionDlg = GenerateDataTypeSelectionDlg(pouErems[0].Id, m_DataTypeTextBox.Text))
                {
                    dataTypeSelectionDlg.StartPosition = FormStartPosition.CenterParent;
                    dataTypeSelectionDlg.InitializeElementId(pouErems[0].Id);
                    // Nothing changes unless the selection dialog returns OK.
                    if (DialogResult.OK == dataTypeSelectionDlg.ShowDialog())
                    {
                        using (IDataTypeConverter Converter = new DataTypeConverter())
                        {
                            try
                            {
                                string copyText = dataTypeSelectionDlg.GetDataTypeString;
                                // The returned name is passed through the converter's name-to-name
                                // conversion. If that throws, the raw selection is used.
                                m_DataTypeTextBox.Text = Converter.ConvertNameToName(copyText);
                                // If the converter returns empty text for a non-empty selection,
                                // the selection is kept as returned.
                                if (string.Empty == m_DataTypeTextBox.Text && string.Empty != copyText)
                                {
                                    m_DataTypeTextBox.Text = copyText;
                                }
                            }
                            catch (Gxw3Exception)
                            {
                                m_DataTypeTextBox.Text = dataTypeSelectionDlg.GetDataTypeString;
                            }

                            // The var group and array count chosen here feed the registration on
                            // OK. The array count is used only when no range list is parsed from
                            // the text.
                            m_VarTypeGroup = dataTypeSelectionDlg.GetVarGroup;
                            m_DataTypeID = dataTypeSelectionDlg.GetDataTypeID;

                            // Zero or less means the registration on OK adds no array from this
                            // value.
                            m_i64ArrayCount = dataTypeSelectionDlg.GetArrayCount;
                        }
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // Only out-of-memory is caught here. Other exceptions from the selection dialog
                // propagate.
                ShowErrorMassageBox(CheckResult.DataTypeSelectionDlgNewError);
            }
        }

        /// <summary>
        /// Out-of-memory, data read and selection-dialog errors use the error icon. All other
        /// results use the information icon.
        /// </summary>
        protected void ShowErrorMassageBox(CheckResult checkResult)
        {
            // The message text comes from MakeErrorMassageString. The title is the error title for
            // every result, including those shown with the information icon.
            string szMessageText = MakeErrorMassageString(checkResult);
            MessageBoxIcon icon_kind = MessageBoxIcon.Asterisk;
            if (CheckResult.OutOfMemoryError == checkResult || CheckResult.SystemDataGetError == checkResult || CheckResult.DataTypeSelectionDlgNewError == checkResult)
            {
                icon_kind = MessageBoxIcon.Error;
            }
            MessageBox.Show(szMessageText,
                                         m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.TITLE_MESSAGE_ID_ERROR),
                                         MessageBoxButtons.OK,
                                         icon_kind);
        }

        /// <summary>
        /// Maps each result to its message. SUCCESS and any unlisted value give an empty text.
        /// </summary>
        private string MakeErrorMassageString(CheckResult checkResult)
        {
            // Stays empty for SUCCESS and for any value without a case.
            string szErrorMassage = string.Empty;

            switch (checkResult)
            {
                case CheckResult.OutOfMemoryError:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_OUT_OF_MEMORY);
                    break;
                case CheckResult.SystemDataGetError:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_SYSTEM_DATA_GET_ERROR);
                    break;
                case CheckResult.ReadOnly:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_DATA_READ_ONLY);
                    break;
                case CheckResult.LocalLabelCountOver:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_LOCAL_LABEL_ROW_OVER);
                    break;
                case CheckResult.GlobalLabelCountOver:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_GLOBAL_LABEL_ROW_OVER);
                    break;
                case CheckResult.ClassCombinationCountOver:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_CLASS_COMBINATION_OVER);
                    break;
                case CheckResult.DataTypeSelectionDlgNewError:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_ERROR_DATA_TYPE_SELECTION_FAILD);
                    break;
                case CheckResult.LabelCirculation:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_LABEL_CIRCULATION);
                    break;
                case CheckResult.LocalLabelLastEmptyRowError:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_LOCALLABEL_LASTEMPTYROW);
                    break;
                case CheckResult.GlobalLabelLastEmptyRowError:
                    szErrorMassage = m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.RETURN_MESSAGE_ID_GLOBALLABEL_LASTEMPTYROW);
                    break;
                default:
                    break;
            }
            return szErrorMassage;
        }

        #region キーボード押下
        /// <summary>
        /// Alt+L, the same letter as the name label's mnemonic, selects the whole text. The other
        /// boxes follow the same rule with Y, N and M.
        /// </summary>
        private void UnDefinedLabelNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt must be the only modifier held, so Alt+Shift+L does not select.
            if (e.KeyCode == Keys.L && Keys.Alt == e.Modifiers)
            {
                m_UnDefinedLabelNameTextBox.SelectAll();
            }
        }

        private void DataTypeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Y && Keys.Alt == e.Modifiers)
            {
                m_DataTypeTextBox.SelectAll();
            }
        }

        private void ConstantValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.N && Keys.Alt == e.Modifiers)
            {
                m_ConstantValueTextBox.SelectAll();
            }
        }

        private void CommentTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.M && Keys.Alt == e.Modifiers)
            {
                m_CommentTextBox.SelectAll();
            }
        }
        #endregion
        #endregion

        #region 外部提供メソッド
        /// <summary>
        /// Valid after OK has registered a row.
        /// </summary>
        public ulong GetLabelDataID
        {
            // Zero until OK has chosen a destination.
            get
            {
                return m_LabelDataID;
            }
        }
        /// <summary>
        /// Zero until a row has been added. After that it is the row ID returned by the add call.
        /// </summary>
        public int GetRegisterdNewLabelID
        {
            get
            {
                return m_RegisterdNewLabelID;
            }
        }
        /// <summary>
        /// Row number of the new row after all updates. It stays zero until OK has run that far.
        /// </summary>
        public int GetRowNo
        {
            get
            {
                return m_RowNo;
            }
        }
        /// <summary>
        /// Read live from the check box, so it reports the state at the time of the call.
        /// </summary>
        public bool GetLabelEditorShowFlag
        {
            get
            {
                return m_LabelEditorViewFlagCheckBox.Checked;
            }
        }
        /// <summary>
        /// The name box is read-only in the designer, so the user cannot change this text in the
        /// dialog.
        /// </summary>
        public string GetUndefinedLabelName
        {
            get
            {
                return m_UnDefinedLabelNameTextBox.Text;
            }
        }
        /// <summary>
        /// Returns the dialog result as an int.
        /// </summary>
        public int DoModal()
        {
             // Casts the WinForms DialogResult, so OK gives 1 and Cancel gives 2.
             return (int)ShowDialog();
        }
        #endregion

        /// <summary>
        /// True only for the listed _STR types after converting the upper-cased name to its
        /// definition name and ID. A name the converter rejects gives false.
        /// </summary>
        private bool IsSystemStructure(string szDataTypeName)
        {
            bool bIsSystemStructure = false;
            try
            {
                using (IDataTypeConverter Converter = new DataTypeConverter())
                {
                    // The name is upper-cased, converted to its definition name, then to a type
                    // ID, and that ID is compared with the six _STR types.
                    DataType datatype = (DataType)Converter.ConvertNameToId(Converter.ConvertNameToDefName(szDataTypeName.ToUpper(GXW3CultureInfo.CurrentCulture)));
                    if ((DataType.SINT_STR == datatype) ||
                      (DataType.INT_STR == datatype) ||
                      (DataType.DINT_STR == datatype) ||
                      (DataType.LINT_STR == datatype) ||
                      (DataType.LREAL_STR == datatype) ||
                      (DataType.TIME_STR == datatype))
                    {
                        bIsSystemStructure = true;
                    }
                    else
                    {
                        bIsSystemStructure = false;
                    }
                }
            }
            catch (Gxw3Exception)
            {
                // Only converter exceptions give false. Any other exception passes to the caller.
                bIsSystemStructure = false;
            }

            return bIsSystemStructure;
        }

        /// <summary>
        /// Keys of the jump text built by GetJumpInfo.
        /// </summary>
        private static readonly string Jump_ID = "ID";
        private static readonly string Jump_PI  = "PI";
        private static readonly string Jump_Row = "Row";
        private static readonly string Jump_Col = "Col";
        private static readonly string Equal = "=";
        private static readonly string Tab = "\t";
        /// <summary>
        /// The separator is a comma despite the name.
        /// </summary>
        private static readonly string Colon = ",";
        /// <summary>
        /// Initial capacity only; the builder grows if the text is longer.
        /// </summary>
        private static int Max_Jump_Length= 125;
        /// <summary>
        /// Builds the jump text to the new row. Label data ID 1234 and row ID 5 give
        /// "ID=1234\tPI=Row=5,Col=-1".
        /// </summary>
        public string GetJumpInfo()
        {
            // The builder starts with the capacity in Max_Jump_Length.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(Max_Jump_Length);
            sb.Append(Jump_ID);
            sb.Append(Equal);
            sb.Append(m_LabelDataID);

            sb.Append(Tab);
            sb.Append(Jump_PI);
            sb.Append(Equal);
            sb.Append(Jump_Row);
            sb.Append(Equal);
            sb.Append(m_RowID);
            sb.Append(Colon);
            sb.Append(Jump_Col);
            sb.Append(Equal);
            sb.Append(-1); // カラムはデフォルトで設定する

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base form release its
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_DlgInfomationLabel = new System.Windows.Forms.Label();
            this.m_LabelNameLabel = new System.Windows.Forms.Label();
            this.m_LabelSetInfomationGroupBox = new System.Windows.Forms.GroupBox();
            this.m_CommentTextBox = new Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox();
            this.m_ConstantValueTextBox = new Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox();
            this.m_DataTypeTextBox = new Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox();
            this.m_ShowDataTypeSelectionDlgButton = new System.Windows.Forms.Button();
            this.m_LabelEditorViewFlagCheckBox = new System.Windows.Forms.CheckBox();
            this.m_LabelAddToLastRowFlagCheckBox = new System.Windows.Forms.CheckBox();
            this.m_CommentLabel = new System.Windows.Forms.Label();
            this.m_ConstantValueLabel = new System.Windows.Forms.Label();
            this.m_DataTypeLabel = new System.Windows.Forms.Label();
            this.m_ClassComboBox = new System.Windows.Forms.ComboBox();
            this.m_ClassLabel = new System.Windows.Forms.Label();
            this.m_LabelDataNameLabel = new System.Windows.Forms.Label();
            this.m_LabelDataSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_UnDefinedLabelNameTextBox = new Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox();
            this.m_LabelSetInfomationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_DlgInfomationLabel
            // 
            this.m_DlgInfomationLabel.AutoSize = true;
            this.m_DlgInfomationLabel.Location = new System.Drawing.Point(12, 9);
            this.m_DlgInfomationLabel.Name = "m_DlgInfomationLabel";
            this.m_DlgInfomationLabel.Size = new System.Drawing.Size(263, 24);
            this.m_DlgInfomationLabel.TabIndex = 0;
            this.m_DlgInfomationLabel.Text = "グローバル、ラベルローカルラベルに定義されていません。\r\n新規に登録するラベルを情報を設定してください。";
            // 
            // m_LabelNameLabel
            // 
            this.m_LabelNameLabel.AutoSize = true;
            this.m_LabelNameLabel.Location = new System.Drawing.Point(12, 43);
            this.m_LabelNameLabel.Name = "m_LabelNameLabel";
            this.m_LabelNameLabel.Size = new System.Drawing.Size(59, 12);
            this.m_LabelNameLabel.TabIndex = 1;
            this.m_LabelNameLabel.Text = "ラベル名(&L)";
            // 
            // m_LabelSetInfomationGroupBox
            // 
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_CommentTextBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_ConstantValueTextBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_DataTypeTextBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_ShowDataTypeSelectionDlgButton);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_LabelEditorViewFlagCheckBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_LabelAddToLastRowFlagCheckBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_CommentLabel);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_ConstantValueLabel);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_DataTypeLabel);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_ClassComboBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_ClassLabel);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_LabelDataSelectionComboBox);
            this.m_LabelSetInfomationGroupBox.Controls.Add(this.m_LabelDataNameLabel);
            this.m_LabelSetInfomationGroupBox.Location = new System.Drawing.Point(14, 65);
            this.m_LabelSetInfomationGroupBox.Name = "m_LabelSetInfomationGroupBox";
            this.m_LabelSetInfomationGroupBox.Size = new System.Drawing.Size(372, 210);
            this.m_LabelSetInfomationGroupBox.TabIndex = 3;
            this.m_LabelSetInfomationGroupBox.TabStop = false;
            this.m_LabelSetInfomationGroupBox.Text = "ラベル設定情報";
            // 
            // m_CommentTextBox
            // 
            this.m_CommentTextBox.Location = new System.Drawing.Point(84, 120);
            this.m_CommentTextBox.MaxLength = 1024;
            this.m_CommentTextBox.Name = "m_CommentTextBox";
            this.m_CommentTextBox.Size = new System.Drawing.Size(272, 19);
            this.m_CommentTextBox.TabIndex = 10;
            this.m_CommentTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommentTextBox_KeyDown);
            // 
            // m_ConstantValueTextBox
            // 
            this.m_ConstantValueTextBox.Enabled = false;
            this.m_ConstantValueTextBox.Location = new System.Drawing.Point(84, 95);
            this.m_ConstantValueTextBox.MaxLength = 128;
            this.m_ConstantValueTextBox.Name = "m_ConstantValueTextBox";
            this.m_ConstantValueTextBox.Size = new System.Drawing.Size(272, 19);
            this.m_ConstantValueTextBox.TabIndex = 8;
            this.m_ConstantValueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConstantValueTextBox_KeyDown);
            // 
            // m_DataTypeTextBox
            // 
            this.m_DataTypeTextBox.Location = new System.Drawing.Point(84, 70);
            this.m_DataTypeTextBox.MaxLength = 256;
            this.m_DataTypeTextBox.Name = "m_DataTypeTextBox";
            this.m_DataTypeTextBox.Size = new System.Drawing.Size(235, 19);
            this.m_DataTypeTextBox.TabIndex = 5;
            this.m_DataTypeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataTypeTextBox_KeyDown);
            // 
            // m_ShowDataTypeSelectionDlgButton
            // 
            this.m_ShowDataTypeSelectionDlgButton.Location = new System.Drawing.Point(325, 68);
            this.m_ShowDataTypeSelectionDlgButton.Name = "m_ShowDataTypeSelectionDlgButton";
            this.m_ShowDataTypeSelectionDlgButton.Size = new System.Drawing.Size(31, 23);
            this.m_ShowDataTypeSelectionDlgButton.TabIndex = 6;
            this.m_ShowDataTypeSelectionDlgButton.Text = "...";
            this.m_ShowDataTypeSelectionDlgButton.UseVisualStyleBackColor = true;
            this.m_ShowDataTypeSelectionDlgButton.Click += new System.EventHandler(this.ShowDataTypeSelectionDlgButton_Click);
            // 
            // m_LabelEditorViewFlagCheckBox
            // 
            this.m_LabelEditorViewFlagCheckBox.AutoSize = true;
            this.m_LabelEditorViewFlagCheckBox.Location = new System.Drawing.Point(15, 145);
            this.m_LabelEditorViewFlagCheckBox.Name = "m_LabelEditorViewFlagCheckBox";
            this.m_LabelEditorViewFlagCheckBox.Size = new System.Drawing.Size(259, 28);
            this.m_LabelEditorViewFlagCheckBox.TabIndex = 11;
            this.m_LabelEditorViewFlagCheckBox.Text = "ラベル情報を登録後、継続して、ラベルエディタで、\r\n登録したラベルの付加情報を編集する。(&E)";
            this.m_LabelEditorViewFlagCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_LabelAddToLastRowFlagCheckBox
            // 
            this.m_LabelAddToLastRowFlagCheckBox.AutoSize = true;
            this.m_LabelAddToLastRowFlagCheckBox.Location = new System.Drawing.Point(15, 179);
            this.m_LabelAddToLastRowFlagCheckBox.Name = "m_LabelAddToLastRowFlagCheckBox";
            this.m_LabelAddToLastRowFlagCheckBox.Size = new System.Drawing.Size(259, 28);
            this.m_LabelAddToLastRowFlagCheckBox.TabIndex = 11;
            this.m_LabelAddToLastRowFlagCheckBox.Text = "ラベルを一番後ろに登録する。";
            this.m_LabelAddToLastRowFlagCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_CommentLabel
            // 
            this.m_CommentLabel.AutoSize = true;
            this.m_CommentLabel.Location = new System.Drawing.Point(13, 123);
            this.m_CommentLabel.Name = "m_CommentLabel";
            this.m_CommentLabel.Size = new System.Drawing.Size(65, 12);
            this.m_CommentLabel.TabIndex = 9;
            this.m_CommentLabel.Text = "コメント(&M)";
            // 
            // m_ConstantValueLabel
            // 
            this.m_ConstantValueLabel.AutoSize = true;
            this.m_ConstantValueLabel.Location = new System.Drawing.Point(13, 98);
            this.m_ConstantValueLabel.Name = "m_ConstantValueLabel";
            this.m_ConstantValueLabel.Size = new System.Drawing.Size(67, 12);
            this.m_ConstantValueLabel.TabIndex = 7;
            this.m_ConstantValueLabel.Text = "定数値(&N)";
            // 
            // m_DataTypeLabel
            // 
            this.m_DataTypeLabel.AutoSize = true;
            this.m_DataTypeLabel.Location = new System.Drawing.Point(13, 73);
            this.m_DataTypeLabel.Name = "m_DataTypeLabel";
            this.m_DataTypeLabel.Size = new System.Drawing.Size(70, 12);
            this.m_DataTypeLabel.TabIndex = 4;
            this.m_DataTypeLabel.Text = "データ型(&Y)";
            // 
            // m_ClassComboBox
            // 
            this.m_ClassComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ClassComboBox.FormattingEnabled = true;
            this.m_ClassComboBox.Location = new System.Drawing.Point(84, 44);
            this.m_ClassComboBox.Name = "m_ClassComboBox";
            this.m_ClassComboBox.Size = new System.Drawing.Size(272, 20);
            this.m_ClassComboBox.TabIndex = 3;
            this.m_ClassComboBox.SelectedIndexChanged += new System.EventHandler(this.ClassComboBox_SelectedIndexChanged);
            // 
            // m_ClassLabel
            // 
            this.m_ClassLabel.AutoSize = true;
            this.m_ClassLabel.Location = new System.Drawing.Point(13, 48);
            this.m_ClassLabel.Name = "m_ClassLabel";
            this.m_ClassLabel.Size = new System.Drawing.Size(55, 12);
            this.m_ClassLabel.TabIndex = 2;
            this.m_ClassLabel.Text = "クラス(&S)";
            // 
            // m_LabelDataNameLabel
            // 
            this.m_LabelDataNameLabel.AutoEllipsis = true;
            this.m_LabelDataNameLabel.Location = new System.Drawing.Point(13, 16);
            this.m_LabelDataNameLabel.Name = "m_LabelDataNameLabel";
            this.m_LabelDataNameLabel.Size = new System.Drawing.Size(73, 28);
            this.m_LabelDataNameLabel.TabIndex = 0;
            this.m_LabelDataNameLabel.Text = "登録先(&R)";
            this.m_LabelDataNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDataSelectionComboBox
            // 
            this.m_LabelDataSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_LabelDataSelectionComboBox.FormattingEnabled = true;
            this.m_LabelDataSelectionComboBox.Location = new System.Drawing.Point(84, 18);
            this.m_LabelDataSelectionComboBox.Name = "m_LabelDataSelectionComboBox";
            this.m_LabelDataSelectionComboBox.Size = new System.Drawing.Size(272, 20);
            this.m_LabelDataSelectionComboBox.TabIndex = 1;
            this.m_LabelDataSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.LabelDataSelectionComboBox_SelectedIndexChanged);
            // 
            // m_OKButton
            // 
            this.m_OKButton.Location = new System.Drawing.Point(226, 279);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 25);
            this.m_OKButton.TabIndex = 4;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(307, 279);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 25);
            this.m_CancelButton.TabIndex = 5;
            this.m_CancelButton.Text = "キャンセル";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // m_UnDefinedLabelNameTextBox
            // 
            this.m_UnDefinedLabelNameTextBox.Location = new System.Drawing.Point(102, 40);
            this.m_UnDefinedLabelNameTextBox.MaxLength = 128;
            this.m_UnDefinedLabelNameTextBox.Name = "m_UnDefinedLabelNameTextBox";
            this.m_UnDefinedLabelNameTextBox.ReadOnly = true;
            this.m_UnDefinedLabelNameTextBox.Size = new System.Drawing.Size(284, 19);
            this.m_UnDefinedLabelNameTextBox.TabIndex = 2;
            this.m_UnDefinedLabelNameTextBox.TabStop = false;
            this.m_UnDefinedLabelNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UnDefinedLabelNameTextBox_KeyDown);
            // 
            // UnDefinedLabelSetDlg
            // 
            this.AcceptButton = this.m_OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(398, 310);
            this.Controls.Add(this.m_UnDefinedLabelNameTextBox);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_LabelSetInfomationGroupBox);
            this.Controls.Add(this.m_LabelNameLabel);
            this.Controls.Add(this.m_DlgInfomationLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnDefinedLabelSetDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "UnDefinedLabelSetDlg";
            this.Load += new System.EventHandler(this.UnDefinedLabelSetDlg_Load);
            this.m_LabelSetInfomationGroupBox.ResumeLayout(false);
            this.m_LabelSetInfomationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Never assigned in this file, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label m_DlgInfomationLabel;
        protected System.Windows.Forms.Label m_LabelNameLabel;
        protected System.Windows.Forms.GroupBox m_LabelSetInfomationGroupBox;
        protected System.Windows.Forms.CheckBox m_LabelEditorViewFlagCheckBox;
        protected System.Windows.Forms.CheckBox m_LabelAddToLastRowFlagCheckBox;
        protected System.Windows.Forms.Label m_CommentLabel;
        protected System.Windows.Forms.Label m_ConstantValueLabel;
        protected System.Windows.Forms.Label m_DataTypeLabel;
        protected System.Windows.Forms.ComboBox m_ClassComboBox;
        protected System.Windows.Forms.Label m_ClassLabel;
        protected System.Windows.Forms.Label m_LabelDataNameLabel;
        protected System.Windows.Forms.ComboBox m_LabelDataSelectionComboBox;
        protected System.Windows.Forms.Button m_OKButton;
        protected System.Windows.Forms.Button m_CancelButton;
        protected System.Windows.Forms.Button m_ShowDataTypeSelectionDlgButton;
        protected Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox m_UnDefinedLabelNameTextBox;
        /// <summary>
        /// Holds the data type text. OKButton_Click rewrites it in place during conversion and
        /// normalisation.
        /// </summary>
        protected Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox m_DataTypeTextBox;
        protected Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox m_CommentTextBox;
        protected Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts.GXWorks3TextBox m_ConstantValueTextBox;
        #endregion
    }
}
