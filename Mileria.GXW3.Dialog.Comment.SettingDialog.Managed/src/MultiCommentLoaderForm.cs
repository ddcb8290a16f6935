/*
 * Shows a dialog where the user picks comment languages and comment sources, then reads
 * multi-language comments into the project through controllers obtained from a ServiceProvider.
 * InitializeSetting must be called after construction and before the form is used. It stores the
 * data adapter that every handler relies on, fills the language list, and gathers mounted units
 * from the project parameters into m_unitinfo and m_units. The intelligent-unit and library list
 * views are filled only the first time their checkboxes are ticked. Every checkbox, list row or
 * language change recomputes whether OK is enabled through RefreshComponent, and OK_Click then
 * runs the chosen reads and reports their messages.
 */
namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Globalization;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Controller.Project.Managed.DataOperation;
    using Mileria.GXW3.Controller.Library.Managed.LibraryController;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Resource.Common;
    using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    public partial class MultiCommentLoaderForm : Form
    {
        // ハードウェア情報の取得キー
        private const ulong HWINFO_KEY_STANDARD = 1;
        /// <summary>
        /// Together with HWINFO_KEY_STANDARD this forms the query passed to GetSupportInfo. The
        /// answer is compared with SI_PATTERN to choose the FXV unit types, the alternative
        /// captions and the "XX H" address format.
        /// </summary>
        private const ulong HWINFO_SUPPORT_SI_PATTERN = 23300;
        // SIパターン
        private const int SI_PATTERN = 1;

        /// <summary>
        /// Unit name passed to the SM/SD sample comment read. InitializeCpuUnitName sets it, either
        /// from slot 0 of the I/O assignment or from the adapter's PLC name.
        /// </summary>
        private string m_cpuUnitName = null;
        /// <summary>
        /// Fetched again from the adapter right before each use, so it always reflects the current
        /// multi-comment setting rather than a stored copy.
        /// </summary>
        private MultiCommentInfo m_multicommentSetting;
        /// <summary>
        /// Set by InitializeSetting. Every handler that fetches a string or shows a message uses
        /// it, so the form must not be operated before that call has got past its null check.
        /// </summary>
        private IDataAdapter m_dataAdapter;

        // definition of languages
        internal class LanguageInfo
        {
            /// <summary>
            /// Title and CmtNo are filled by InitializeSetting from GetFixedLanguageTitle. Entries
            /// the adapter does not recognise are removed from m_languages, which keeps
            /// m_languages[i] describing LanguageListBox item i.
            /// </summary>
            internal string Language { get; set; }
            internal string Title { get; set; }
            internal int CmtNo { get; set; }
        }

        // definition of languages
        private List<LanguageInfo> m_languages = new List<LanguageInfo>()
        {
            new LanguageInfo { Language = "ja-JP" },
            new LanguageInfo { Language = "en-US" },
            new LanguageInfo { Language = "zh-CN" },
            new LanguageInfo { Language = "ko-KR" },
            new LanguageInfo { Language = "zh-TW" },
            new LanguageInfo { Language = "de-DE" },
            new LanguageInfo { Language = "it-IT" },
        };

        // definition of units to be loaded
        private List<KeyValuePair<string, string>> m_units = new List<KeyValuePair<string, string>>();

        // definition of units and its ionumber to avoid the boxsum processing
        internal class UnitInfo
        {
            /// <summary>
            /// The I/O number is both the sort key and the lookup key. ReadIntelliSampleComment
            /// uses it to map a checked list row back to its unit.
            /// </summary>
            public uint uiIONo;
            public uint uiOccupationPoint;
            public string strUnitName;
            public UnitInfo (uint uiIONo, uint uiOccupationPoint, string strUnitName)
            {
                this.uiIONo = uiIONo;
                this.uiOccupationPoint = uiOccupationPoint;
                this.strUnitName = strUnitName;
            }
        }
        /// <summary>
        /// Orders units by ascending I/O number only, so units with equal numbers compare as equal.
        /// Explicit comparisons are used because subtracting two uint values, such as 1 - 2, would
        /// wrap to a large positive number instead of giving a negative result.
        /// </summary>
        private int CompareUnitInfo(UnitInfo x, UnitInfo y)
        {
            if (x.uiIONo > y.uiIONo)
            {
                return 1;
            }
            else if (x.uiIONo < y.uiIONo)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Holds the mounted units gathered by the three Initialize...UnitList methods.
        /// InitializeIntelliUnitList clears it, so that method must run before the other two.
        /// </summary>
        private List<UnitInfo> m_unitinfo = new List<UnitInfo>();

        /// Library list
        internal class LibraryListInfo
        {
            /// <summary>
            /// Holds the file name without extension, as shown in the first list column. OK_Click
            /// finds an entry by matching this name against the checked row's text.
            /// </summary>
            public string strLibraryName;
            public LibraryFileInfo stlibraryinfo;
            public LibraryListInfo(string strLibraryName, LibraryFileInfo stlibraryinfo)
            {
                this.strLibraryName = strLibraryName;
                this.stlibraryinfo = stlibraryinfo;
            }
        }
        /// <summary>
        /// Filled by UpdateLibraryListView in step with the LibraryListView rows, and cleared when
        /// no library is found.
        /// </summary>
        private List<LibraryListInfo> m_libraryinfo = new List<LibraryListInfo>();

        // コンストラクタ
        public MultiCommentLoaderForm()
        {
            // デザイナ生成メソッド
            this.InitializeComponent();

            // イベント登録
            this.LanguageListBox.ItemCheck += new ItemCheckEventHandler(LanguageListBox_ItemCheck);
            this.checkBoxSMSDComment.CheckedChanged += new EventHandler(checkBoxSMSDComment_CheckedChanged);
            this.checkBoxIntelliComment.CheckedChanged += new EventHandler(checkBoxIntelliComment_CheckedChanged);
            // ItemChecked is routed to the SM/SD handler because that handler only recomputes the
            // OK state. Its (object, EventArgs) signature accepts ItemCheckedEventArgs.
            this.IntelliListView.ItemChecked += new ItemCheckedEventHandler(this.checkBoxSMSDComment_CheckedChanged);
            this.IntelliListView.Click += new EventHandler(IntelliListView_Click);
            this.checkBoxSampleComment.CheckedChanged += new EventHandler(this.checkBoxSampleComment_CheckedChanged);
            this.checkBoxMLIBSLIB.CheckedChanged += new EventHandler(this.checkBoxMLIBSLIB_CheckedChanged);
            this.checkBoxUnitLabelFB.CheckedChanged += new EventHandler(this.checkBoxUnitLabelFB_CheckedChanged);
        }

        /// <summary>
        /// Lets a click anywhere on a row toggle that row's check. A click on the checkbox itself
        /// (the state image) is left alone because the ListView already toggles it there, and
        /// toggling here as well would undo the change.
        /// </summary>
        private void IntelliListView_Click(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;
            if (lv == null)
            {
                return;
            }
            // The cursor position is converted to client coordinates because HitTest expects
            // points relative to the list view.
            ListViewHitTestInfo info = lv.HitTest(lv.PointToClient(Cursor.Position));
            if (ListViewHitTestLocations.StateImage != info.Location)
            {
                info.Item.Checked = !info.Item.Checked;
            }
        }

        /// <summary>
        /// Enables the intelligent-unit list when ticked and fills it only on first use, since a
        /// non-empty list is kept across toggles. UpdateIntelliListView may untick this same
        /// checkbox when no unit has a sample comment; that re-enters this handler through the
        /// unchecked branch.
        /// </summary>
        private void checkBoxIntelliComment_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null)
            {
                return;
            }

            if (cb.Checked)
            {
                IntelliListView.Enabled = true;
                if (0 == IntelliListView.Items.Count)
                {
                    UpdateIntelliListView();
                }
            }
            else
            {
                IntelliListView.Enabled = false;
            }
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// Builds one unchecked row for each unit in m_units that has a sample comment according to
        /// CheckSampleComment. The whole form is disabled while the progress bar advances one step
        /// per unit. Application.DoEvents lets the bar repaint without accepting user input. The
        /// finally block restores the cursor and re-enables the form even if a service call throws.
        /// </summary>
        private void UpdateIntelliListView()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.Enabled = false;
                // The guidance label sits at the same place as the list view and is hidden once
                // the list is in use.
                this.IntelliList.Visible = false;

                ServiceProvider sp = new ServiceProvider();
                IHWInfoProvider hwInfinoProvider;
                sp.ProvideService(out hwInfinoProvider);
                // The SI pattern is read once here and decides how the address column is formatted
                // for every row.
                int iSiPattern = hwInfinoProvider.GetSupportInfo(HWINFO_KEY_STANDARD, HWINFO_SUPPORT_SI_PATTERN);

                ProgressBar.Maximum = m_units.Count;
                ProgressBar.Value = 0;
                ProgressBar.Visible = true;
                ProgressBar.Update();

                IDataOperation dataOperationController;
                sp.ProvideService(out dataOperationController);

                foreach (KeyValuePair<string, string> pair in m_units)
                {
                    // Units without a sample comment still advance the progress bar but get no
                    // row.
                    if (dataOperationController.CheckSampleComment(pair.Value))
                    {
                        ListViewItem lvitem = new ListViewItem();
                        if (SI_PATTERN == iSiPattern)
                        {
                            // Keys are four hex digits. Under the SI pattern they are shown as at
                            // least two hex digits plus " H", so key "0010" becomes "10 H" and
                            // "0100" becomes "100 H". ReadIntelliSampleComment parses this text
                            // back.
                            lvitem.Text = string.Format("{0:X2}", int.Parse(pair.Key, NumberStyles.HexNumber)) + " H";
                        }
                        else
                        {
                            lvitem.Text = pair.Key;
                        }
                        lvitem.SubItems.Add(pair.Value);
                        lvitem.Checked = false;
                        this.IntelliListView.Items.Add(lvitem);
                    }
                    this.ProgressBar.Increment(1);
                    Application.DoEvents();
                }
                this.ProgressBar.Visible = false;

                // コメントデータキャッシュ初期化
                dataOperationController.InitSampleCommentCache();
            }
            finally
            {
                // 後始末
                Cursor.Current = Cursors.Default;
                this.Enabled = true;
            }
            // When no unit has a sample comment, the intelligent option is unticked and disabled.
            // m_units is emptied so that checkBoxSampleComment_CheckedChanged will not re-enable
            // the option later.
            if (0 == IntelliListView.Items.Count)
            {
                checkBoxIntelliComment.Checked = false;
                checkBoxIntelliComment.Enabled = false;
                MessageBox.Show(m_dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_INTELLIGENT_NO_COMMENT), m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_units.Clear();
            }
        }

        /// <summary>
        /// These checkboxes only change which sources are selected, so the handler just
        /// re-evaluates OK. The -1 index tells IsLanguageSelected to read the language list as it
        /// stands.
        /// </summary>
        private void checkBoxMLIBSLIB_CheckedChanged(object sender, EventArgs e)
        {
            RefreshComponent(-1, true);
        }

        private void checkBoxUnitLabelFB_CheckedChanged(object sender, EventArgs e)
        {
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// Enables or disables the two sample comment sub-options together with the parent
        /// checkbox. The intelligent option is re-enabled only while m_units still holds units, and
        /// its list view then follows that option's own checked state. Unticking the parent changes
        /// only the Enabled flags; the sub-checkboxes keep their checked states.
        /// </summary>
        private void checkBoxSampleComment_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null)
            {
                return;
            }

            if (cb.Checked)
            {
                checkBoxSMSDComment.Enabled = true;
                if (0 < m_units.Count)
                {
                    checkBoxIntelliComment.Enabled = true;
                    IntelliListView.Enabled = checkBoxIntelliComment.Checked;
                }
            }
            else
            {
                checkBoxSMSDComment.Enabled = false;
                checkBoxIntelliComment.Enabled = false;
                IntelliListView.Enabled = false;
            }
            RefreshComponent(-1, true);
        }

        private void checkBoxSMSDComment_CheckedChanged(object sender, EventArgs e)
        {
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// ItemCheck fires before the new state is applied, so the item index and its coming state
        /// are passed to RefreshComponent instead of reading the list. When multi-comment is
        /// disabled, checking a new item unchecks the first item that is already checked. That
        /// SetItemChecked call raises this handler again for the unchecked item before the outer
        /// call finishes.
        /// </summary>
        private void LanguageListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            bool isChecked = CheckState.Checked == e.NewValue;
            // The setting is fetched anew on every item change rather than cached.
            m_dataAdapter.GetMulticommentSettings(out m_multicommentSetting);
            if (isChecked && !m_multicommentSetting.Enabled)
            {
                // 複数コメントが無効でCheckの場合、他の言語のチェックを外す
                foreach (var lang in LanguageListBox.CheckedItems)
                {
                    // The loop stops after the first checked item, so enumeration does not
                    // continue after SetItemChecked has changed CheckedItems.
                    LanguageListBox.SetItemChecked(LanguageListBox.Items.IndexOf(lang), false);
                    break;
                }
            }
            this.RefreshComponent(e.Index, isChecked);
        }

        /// <summary>
        /// Prepares the form from the adapter and the project. It returns false, leaving setup
        /// incomplete, when the adapter is null, the CPU unit name cannot be read, the project root
        /// is missing or a unit query fails. The steps run in a fixed order: the adapter is stored
        /// first because later steps use it, the unit lists are gathered before m_units is built,
        /// and captions are set last.
        /// </summary>
        public bool InitializeSetting(IDataAdapter dataAdapter)
        {
            if (dataAdapter == null)
            {
                return false;
            }

            m_dataAdapter = dataAdapter;

            // 固文章をWin9xなどで描画した場合に文字化けするのを回避するために、予めダイアログ内を走査して
            // コントロールのフォントを変更しておく。
            FontSizeAdjustment.ChangeFontInControl(this, m_dataAdapter.GetFontName());

            ServiceProvider sp = new ServiceProvider();
            IHWInfoProvider hwInfinoProvider;
            sp.ProvideService(out hwInfinoProvider);
            int iSiPattern = hwInfinoProvider.GetSupportInfo(HWINFO_KEY_STANDARD, HWINFO_SUPPORT_SI_PATTERN);

            if (!InitializeCpuUnitName(dataAdapter, iSiPattern))
            {
                return false;
            }

            // 言語一覧の設定
            string currentLanguageCode = dataAdapter.GetCurrentCultureName();
            // Iterating over a copy allows unsupported languages to be removed from m_languages
            // inside the loop. The remaining entries are added to the list box in the same order,
            // which keeps their indexes aligned. Only the entry for the current culture starts
            // checked.
            foreach (var lang in m_languages.ToArray())
            {
                string title = null;
                int cmtNo = 0;
                if (dataAdapter.GetFixedLanguageTitle(lang.Language, ref title, ref cmtNo))
                {
                    lang.Title = title;
                    lang.CmtNo = cmtNo;
                    LanguageListBox.Items.Add(title, lang.Language == currentLanguageCode);
                }
                else
                {
                    m_languages.Remove(lang);
                }
            }

            IRoot prj = new EntityProvider().FindRoot("Project");
            if (null == prj)
            {
                return false;
            }

            // Without any global device comment, the sample comment group is disabled and all its
            // boxes are unchecked. The other sources stay usable, so setup continues.
            IElement[] glbCmt = ((IElement)prj).FindDescendants(Project.Types.GlobalDeviceComment);
            if (0 == glbCmt.Length)
            {
                // CPUユニット名が、GlobalCommentに登録されていないので、SDサンプルコメントを取込む事が出来ない
                CommentGroup.Enabled = false;
                checkBoxSampleComment.Enabled = false;
                checkBoxSampleComment.Checked = false;
                checkBoxIntelliComment.Checked = false;
                checkBoxSMSDComment.Checked = false;
                IntelliList.Visible = false;
                // 複数コメント対象ユニットのサンプルコメントの取込は可能なので、ダイアログを表示ための処理は継続
            }
            // This is still the designer default of true unless the block above disabled it, so
            // unit gathering is skipped exactly when there is no global device comment.
            if (checkBoxSampleComment.Enabled)
            {
                // Intelli-Unit対象ユニットの取得
                if (!InitializeIntelliUnitList(dataAdapter, iSiPattern))
                {
                    return false;
                }
                // パラメータ無しユニット対象ユニットの取得
                if (!this.InitializeParameterNoParamUnitList(dataAdapter))
                {
                    return false;
                }
                // 機能ユニット対象ユニットの取得
                if (!this.InitializeUnclassifiableSampleCommentUnitList())
                {
                    return false;
                }

                // ソート
                m_unitinfo.Sort(this.CompareUnitInfo);
                // 複数ユニットのサンプルコメント対応
                m_units.Clear();
                // After sorting by I/O number, each unit becomes a pair of its I/O number as four
                // uppercase hex digits and its name; for example, 0x20 gives "0020". The
                // intelligent list rows are later built from these pairs in this order.
                foreach (UnitInfo unit in m_unitinfo)
                {
                    string strUnitName = unit.strUnitName;
                    string strXYAddress = string.Empty;
                    strXYAddress = unit.uiIONo.ToString("X4");
                    KeyValuePair<string, string> kvp = new KeyValuePair<string, string>(strXYAddress, strUnitName);
                    m_units.Add(kvp);
                }

                // With no candidate units, the intelligent option is switched off and its guidance
                // hidden so that it cannot be selected.
                if (0 == m_units.Count)
                {
                    checkBoxIntelliComment.Checked = false;
                    checkBoxIntelliComment.Enabled = false;
                    IntelliList.Visible = false;
                }
            }

            // 文言表示設定
            this.InitializeStringResource(dataAdapter, iSiPattern);

            return true;
        }

        /// <summary>
        /// Under the SI pattern, the name comes from slot 0 of the I/O assignment's slot info list.
        /// GetParameterData must return 0; any other value fails initialisation, as does a missing
        /// system folder or assignment element. Otherwise the adapter's PLC name is used.
        /// </summary>
        private bool InitializeCpuUnitName(IDataAdapter dataAdapter, int iSiPattern)
        {
            if (SI_PATTERN == iSiPattern)
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement element = provider.FindFirstElement(
                        Project.Types.ParameterSystemFolder, "Project");
                    if (null == element)
                    {
                        return false;
                    }
                    element = element.FindChild("ParameterIoAssignment");
                    IParameterMultiCpuInfo parameterIoAssignment = element as IParameterMultiCpuInfo;
                    if (null == parameterIoAssignment)
                    {
                        return false;
                    }
                    // 取得
                    CGCParam_IntermediateParam_SlotInfoList slotInfoList = new CGCParam_IntermediateParam_SlotInfoList();
                    if (0 !=
                        parameterIoAssignment.GetParameterData(NID.NID_IO_SlotInfoList, slotInfoList))
                    {
                        return false;
                    }
                    ST_PARAM_SLOTINFO slotInfo = null;
                    slotInfoList.GetSlotInfoAt(ref slotInfo, 0);
                    m_cpuUnitName = slotInfo.szUnitName;
                }
            }
            else
            {
                m_cpuUnitName = dataAdapter.GetPlcName();
            }
            return true;
        }
        

        /// <summary>
        /// Clears m_unitinfo, then adds every FXV intelligent module (under the SI pattern) or
        /// ordinary intelligent module whose parameter type is 0 and that is system-mounted. A
        /// missing parameter folder or a null search result fails initialisation.
        /// </summary>
        private bool InitializeIntelliUnitList(IDataAdapter dataAdapter, int iSiPattern)
        {
            m_unitinfo.Clear();
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindFirstElement(
                    Project.Types.ParameterFolder, "Project");
                if (null == element)
                {
                    return false;
                }

                // システムユニットを一つ一つチェック(拡張ユニットはチェックしない)
                IElement[] aChildren = (iSiPattern == SI_PATTERN) ? element.FindDescendants(Project.Types.IntelliUnitModuleFXV, false) : element.FindDescendants(Project.Types.IntelliUnitModule, false);
                if (aChildren == null)
                {
                    return false;
                }
                // すべてのユニットに対して
                foreach (IElement unit in aChildren)
                {
                    IIntelliUnitModule intelliunit = (IIntelliUnitModule)unit;
                    // 本体ユニットの場合
                    if ((0 == intelliunit.GetParameterType()) && intelliunit.GetSystemMounting())
                    {
                        string strUnitName = intelliunit.GetUnitName();
                        uint uiIONo = intelliunit.GetIONo();
                        uint uiOccupationPoint = intelliunit.GetOccupationPoint();
                        UnitInfo tmp = new UnitInfo(uiIONo, uiOccupationPoint, strUnitName);
                        m_unitinfo.Add(tmp);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Appends system-mounted units that have no parameters to m_unitinfo. It neither clears
        /// the list nor checks for duplicates, so it must run after InitializeIntelliUnitList.
        /// </summary>
        private bool InitializeParameterNoParamUnitList(IDataAdapter dataAdapter)
        {
            // パラメータ無しユニットを検索
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindFirstElement(
                    Project.Types.ParameterFolder, "Project");
                if (null == element)
                {
                    return false;
                }

                // システムユニットを一つ一つチェック
                IElement[] aChildren = element.FindDescendants(Project.Types.ParameterNoParamUnitInfo, false);
                if (aChildren == null)
                {
                    return false;
                }
                // すべてのユニットに対して
                foreach (IElement unit in aChildren)
                {
                    IParameterNoParamUnitInfo noparamunit = (IParameterNoParamUnitInfo)unit;
                    // 本体ユニットの場合
                    if (noparamunit.GetSystemMounting())
                    {
                        string strUnitName = noparamunit.GetUnitName();
                        uint uiIONo = noparamunit.GetIONo();
                        uint uiOccupationPoint = noparamunit.GetOccupationPoint();
                        UnitInfo tmp = new UnitInfo(uiIONo, uiOccupationPoint, strUnitName);
                        m_unitinfo.Add(tmp);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 固定文章の設定
        /// </summary>
        /// <param name="dataAdapter"></param>
        private void InitializeStringResource(IDataAdapter dataAdapter, int iSiPattern)
        {
            // Form全体
            this.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_COMMENTDIALOG_TITLE);

            // 各固定文章
            this.LanguageLabel.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LANGUAGE_MESSAGE);
            this.labelTarget.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_TARGET);
            this.checkBoxMLIBSLIB.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_MLIB_SLIB);
            this.checkBoxUnitLabelFB.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_UNITLABEL_FB);
            this.checkBoxSampleComment.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_SAMPLECOMMENT);
            this.checkBoxLibrary.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LIBRARY);
            this.LibraryFile.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LIBRARY_FILE);
            this.LibraryTitle.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LIBRARY_TITLE);
            this.LibraryList.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LIBRARY_LIST_GUIDANCE);
            // Under the SI pattern, the SM/SD checkbox and the address column use alternative
            // strings from the adapter's string table.
            if (SI_PATTERN == iSiPattern)
            {
                this.checkBoxSMSDComment.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_ALL_CPU);
                this.XYAddress.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_XY_ADDRESS_FXV);
            }
            else
            {
                this.checkBoxSMSDComment.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_SM_SD);
                this.XYAddress.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_XY_ADDRESS);
            }
            this.checkBoxIntelliComment.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_INTELLIGENT);
            this.UnitType.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_UNIT_TYPE);
            this.Description.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_DESCRIPTION);

            this.OK.Text = dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_OK);
            this.Cancel.Text = dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_CANCEL);

            // ガイダンスメッセージにユニット名をバインドさせない仕様のため、
            // ガイダンスメッセージのみここで設定する
            this.IntelliList.Text = dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_INTELLIGENT_GUIDANCE);
        }

        /// <summary>
        /// OK is enabled only when at least one comment source with something to read is selected
        /// and at least one language will be checked. Handlers not tied to a language item pass -1
        /// and true, which makes IsLanguageSelected read the list as it stands.
        /// </summary>
        private void RefreshComponent(int index, bool isChecked)
        {
            // ユニット一括登録が一つも選択されていなければなにもせず終る
            this.OK.Enabled = (this.IsIntelliSelected() || this.IsLibrarySelected()) && this.IsLanguageSelected(index, isChecked);
        }

        /// <summary>
        /// A non-negative index names the item whose check is about to change. If that item is
        /// becoming checked, that alone is enough; otherwise it is skipped while the other items
        /// are scanned. For example, unchecking item 2 while item 0 is checked still returns true,
        /// but unchecking item 2 when it is the only checked item returns false. With -1, nothing
        /// is skipped.
        /// </summary>
        private bool IsLanguageSelected(int index, bool isChecked)
        {
            // 変更イベントは、選択状態を反映する前に呼び出されてしまうので、予め正確な情報を/与えて
            // 判定してやる必要がある。
            if (0 <= index)
            {
                if (isChecked)
                {
                    return true;
                }
            }
            for (int i = 0; i < LanguageListBox.Items.Count; i++)
            {
                if (i != index && LanguageListBox.GetItemChecked(i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as MLIB/SLIB or unit label/FB is checked. If only the sample
        /// comment parent is checked, it also needs SM/SD checked, or the intelligent option
        /// checked with at least one row checked. These tests look at Checked only, not Enabled.
        /// </summary>
        private bool IsIntelliSelected()
        {
            if ((!checkBoxMLIBSLIB.Checked) && (!checkBoxUnitLabelFB.Checked) && (!checkBoxSampleComment.Checked))
            {
                // なにも選択していないなら OK は無効
                return false;
            }
            if ((!checkBoxMLIBSLIB.Checked) && (!checkBoxUnitLabelFB.Checked)
                && (checkBoxSampleComment.Checked) && (!checkBoxSMSDComment.Checked) && (!checkBoxIntelliComment.Checked))
            {
                // サンプルコメント単独チェックかつ下位チェックボックスをどちらもチェックしていない場合も OK は無効
                return false;
            }
            if ((!checkBoxMLIBSLIB.Checked) && (!checkBoxUnitLabelFB.Checked)
                && (checkBoxSampleComment.Checked) && (!checkBoxSMSDComment.Checked) && (checkBoxIntelliComment.Checked)
                && (0 >= IntelliListView.CheckedItems.Count))
            {
                // サンプルコメント単独チェックかつ下位チェックボックスのインテリのみチェック済
                // かつインテリに１つも項目がない場合も OK は無効
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs after the reads, and only when multi-comment is enabled. For each checked language
        /// it finds the first setting with the same CmtNo. If that setting is not Editable, the
        /// language title is added to a newline-separated list, which is shown in one information
        /// message. Languages with no matching setting are not reported.
        /// </summary>
        private void CheckSettingLanguage()
        {
            m_dataAdapter.GetMulticommentSettings(out m_multicommentSetting);
            if( false == m_multicommentSetting.Enabled)
            {
                // 複数コメントが無効な場合、チェックを行いません
                return;
            }
            string message = String.Empty;
            foreach (var lang in LanguageListBox.CheckedItems)
            {
                var index = LanguageListBox.Items.IndexOf(lang);
                foreach (var item in m_multicommentSetting.Settings)
                {
                    if ( item.CmtNo != m_languages[index].CmtNo )
                    {
                        continue;
                    }
                    if (true == item.Editable)
                    {
                        break;
                    }
                    if (String.Empty != message)
                    {
                        message += "\n";
                    }
                    message += m_languages[index].Title;
                    break;
                }
            }
            // Warning の出力
            if (String.Empty != message)
            {
                MessageBox.Show(String.Format(m_dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LANGUAGE_CHECK)
                    , message),
                    m_dataAdapter.GetString(StringID.IDS_COMMON_APPNAME), //  Label = アプリケーション名
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default, and does nothing unless Yes is chosen. The
        /// reads run in a fixed order: MLIB/SLIB, unit label/FB, library, then sample comment. Each
        /// read fills its own message string, and a summary is shown only if at least one string is
        /// non-empty.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                m_dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_CONFIRMATION),
                m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), //  Label = アプリケーション名
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes == result)
            {
                // カーソルを表示中の砂時計に設定
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    DialogResult = DialogResult.OK;
                    string strSampleCommentMessage = string.Empty;
                    string strSampleMultiComment = string.Empty;
                    string strReferenceMultiComment = string.Empty;
                    string strLibraryMultiComment = string.Empty;
                    // Maps each checked language's comment number to its culture code. This relies
                    // on list box item i matching m_languages[i].
                    Dictionary<int, string> languages = new Dictionary<int, string>();
                    foreach (var lang in this.LanguageListBox.CheckedItems)
                    {
                        int id = this.LanguageListBox.Items.IndexOf(lang);
                        languages.Add(this.m_languages[id].CmtNo, this.m_languages[id].Language);
                    }

                    ServiceProvider prov = new ServiceProvider();
                    IUnitFBController unitFBController;
                    prov.ProvideService(out unitFBController);

                    // Each reader returns its result text through an out string, which is
                    // collected for the summary below.
                    if (this.checkBoxMLIBSLIB.Checked)
                    {
                        IDataOperation dataController;
                        prov.ProvideService(out dataController);
                        dataController.ReadMlibSlibProcessComment(languages, out strReferenceMultiComment);
                    }

                    if (this.checkBoxUnitLabelFB.Checked)
                    {
                        // ユニットラベル/機能ブロックコメント読み込み
                        unitFBController.ReadUnitFBLabelComment(languages, out strSampleMultiComment);
                    }

                    if (this.checkBoxLibrary.Checked)
                    {
                        // The library controller takes only the comment numbers, in list order.
                        List<int> intLanguages = new List<int>();
                        foreach (var lang in this.LanguageListBox.CheckedItems)
                        {
                            int id = this.LanguageListBox.Items.IndexOf(lang);
                            intLanguages.Add(this.m_languages[id].CmtNo);
                        }
                        // ライブラリコメント読み込み
                        List<LibraryFileInfo> Library = new List<LibraryFileInfo>();
                        foreach (ListViewItem lvitem in LibraryListView.CheckedItems)
                        {
                            // Maps each checked row back to its file info by matching the row's
                            // first column, the file name without extension, against
                            // m_libraryinfo.
                            LibraryListInfo item = m_libraryinfo.Find(x => x.strLibraryName.Equals(lvitem.SubItems[0].Text));
                            Library.Add(item.stlibraryinfo);
                        }
                        ILibraryController libraryController = null;
                        prov.ProvideService(out libraryController);
                        libraryController.ReadLibraryComment(intLanguages, Library, out strLibraryMultiComment);
                    }

                    if (this.checkBoxSampleComment.Checked)
                    {
                        // Sample comments are read only when there is something to read: SM/SD is
                        // checked, or the intelligent option is checked with at least one row
                        // checked.
                        if (this.checkBoxSMSDComment.Checked
                            || (this.checkBoxIntelliComment.Checked) && (0 < this.IntelliListView.CheckedItems.Count))
                        {
                            // サンプルコメント読み込み処理
                            this.ReadSampleComment(prov, languages, ref strSampleCommentMessage);
                        }
                    }

                    if (!string.IsNullOrEmpty(strSampleMultiComment)
                        || !string.IsNullOrEmpty(strSampleCommentMessage)
                        || !string.IsNullOrEmpty(strLibraryMultiComment)
                        || !string.IsNullOrEmpty(strReferenceMultiComment)
                        )
                    {
                        // 終了メッセージ表示
                        unitFBController.DispMessageReadComment(strSampleMultiComment, strSampleCommentMessage, strLibraryMultiComment);
                    }

                    // The editability warning comes after the reads and any summary, just before
                    // the form closes.
                    this.CheckSettingLanguage();
                    this.Close();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        // サンプルコメント読み込み処理
        private void ReadSampleComment(
            ServiceProvider prov,
            Dictionary<int, string> languages,
            ref string errorSampleCommentMessage)
        {
            // One progress dialog covers all sample comment reads. The total item count grows by
            // one for SM/SD and by one per checked intelligent row, so SM/SD plus three rows adds
            // 4. Each read requires its option to be Enabled as well as Checked. At the end the
            // sample comment cache is reset and the dialog is closed.
            IDataOperation dataController;
            prov.ProvideService(out dataController);
            string title = this.m_dataAdapter.GetString(StringID.IDS_COMMON_READ_COMMENT_PROGRESS_DLG_TITLE);
            string caption = this.m_dataAdapter.GetString(StringID.IDS_COMMON_READ_SAMPLECOMMENT_PROGRESS_READING);
            // サンプルコメント 読み込み中 プログレスバーの作成
            ProgressInfo prog = new ProgressInfo(0, 100, 0, 0, title, caption);
            dataController.CreateProgressDialog(ref prog);

            if (this.checkBoxSMSDComment.Enabled && this.checkBoxSMSDComment.Checked)
            {
                // SM, SD は、１種類のみ
                ++prog.uiTotalItemCount;
            }
            if (this.checkBoxIntelliComment.Enabled && this.checkBoxIntelliComment.Checked)
            {
                prog.uiTotalItemCount += (uint)this.IntelliListView.CheckedItems.Count;
            }

            // CPU SM/SD のサンプルコメント読込み
            if (this.checkBoxSMSDComment.Enabled && this.checkBoxSMSDComment.Checked)
            {
                this.ReadSMSDSampleComment(dataController, languages, ref errorSampleCommentMessage, ref prog);
            }

            // Intelliのサンプルコメント読み込み
            if (this.checkBoxIntelliComment.Enabled && this.checkBoxIntelliComment.Checked)
            {
                this.ReadIntelliSampleComment(dataController, languages, ref errorSampleCommentMessage, ref prog);
            }

            // サンプルコメント 読み込み中 プログレスバーの終了
            dataController.InitSampleCommentCache();
            dataController.CloseProgressDialog();
        }

        private void ReadSMSDSampleComment(
            IDataOperation dataController,
            Dictionary<int, string> languages,
            ref string errorSampleCommentMessage,
            ref ProgressInfo progressInfo)
        {
            // Reads the CPU's SM/SD sample comments for the own CPU's XY number, taken from the
            // adapter, with an occupation point count of 0. Any returned message is appended to
            // the running text without a separator.
            string message = string.Empty;
            uint strSlaveXYNo = 0;
            m_dataAdapter.GetOwnCpuXYNo(ref strSlaveXYNo);
            dataController.ReadSampleComment(m_cpuUnitName, (int)strSlaveXYNo, 0, languages, out message, ref progressInfo);
            if( false == string.IsNullOrEmpty(message) )
            {
                errorSampleCommentMessage = errorSampleCommentMessage + message;
            }
        }

        private void ReadIntelliSampleComment(
            IDataOperation dataController,
            Dictionary<int, string> languages,
            ref string errorSampleCommentMessage,
            ref ProgressInfo progressInfo)
        {
            // The SI pattern is queried again so that the row text is parsed in the same format
            // UpdateIntelliListView used to build it.
            ServiceProvider prov = new ServiceProvider();
            IHWInfoProvider hwInfinoProvider;
            prov.ProvideService(out hwInfinoProvider);
            int iSiPattern = hwInfinoProvider.GetSupportInfo(HWINFO_KEY_STANDARD, HWINFO_SUPPORT_SI_PATTERN);
            foreach (ListViewItem listViewItem in IntelliListView.CheckedItems)
            {
                string message = string.Empty;
                ulong uiIoNo = 0;
                if(SI_PATTERN == iSiPattern)
                {
                    // Under the SI pattern, the text before the first space is taken and
                    // reformatted. For example, "10 H" gives "10", which becomes "0010" and parses
                    // to 16. Otherwise the text, such as "0010", is parsed directly.
                    string strIoTmp = listViewItem.SubItems[0].Text.Substring(0, listViewItem.SubItems[0].Text.IndexOf(' '));
                    strIoTmp = string.Format("{0:X4}", int.Parse(strIoTmp, NumberStyles.HexNumber));
                    ulong.TryParse(strIoTmp, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out uiIoNo);   /// ← "FF"→16発に変換して判定するように修正
                }
                else
                {
                    ulong.TryParse(listViewItem.SubItems[0].Text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out uiIoNo);   /// ← "FF"→16発に変換して判定するように修正
                }
                // Find returns the first unit with that I/O number. Rows with no matching unit are
                // skipped without a message.
                UnitInfo unit = m_unitinfo.Find(x => x.uiIONo.Equals((uint)uiIoNo));
                if (null != unit)
                {
                    dataController.ReadSampleComment(unit.strUnitName, (int)unit.uiIONo, (int)unit.uiOccupationPoint, languages, out message, ref progressInfo);
                    if (false == string.IsNullOrEmpty(message))
                    {
                        errorSampleCommentMessage = errorSampleCommentMessage + message;
                    }
                }
            }
        }

        /// <summary>
        /// Enter and Escape both reach this button, because the designer makes it both the accept
        /// and the cancel button of the form.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Works like the intelligent checkbox: it enables the library list and fills it only on
        /// the first tick. UpdateLibraryListView may untick this box, which re-enters this handler
        /// through the unchecked branch.
        /// </summary>
        private void checkBoxLibrary_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null)
            {
                return;
            }

            if (cb.Checked)
            {
                LibraryListView.Enabled = true;
                if (0 == LibraryListView.Items.Count)
                {
                    UpdateLibraryListView();
                }
            }
            else
            {
                LibraryListView.Enabled = false;
            }
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// Lists every library file from the library controller as an unchecked row showing the
        /// file name without extension and the title; a path ending in "Sample.lib" shows "Sample".
        /// A matching LibraryListInfo is recorded for OK_Click. The form is disabled and a progress
        /// bar steps once per file, with DoEvents for repainting. The finally block hides the bar
        /// and re-enables the form.
        /// </summary>
        private void UpdateLibraryListView()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.Enabled = false;
                this.LibraryList.Visible = false;

                ProgressBarLibrary.Maximum = m_libraryinfo.Count;
                ProgressBarLibrary.Value = 0;
                ProgressBarLibrary.Visible = true;
                ProgressBarLibrary.Update();

                IDataOperation dataOperationController;
                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService(out dataOperationController);

                ServiceProvider prov = new ServiceProvider();
                ILibraryController libraryController = null;
                prov.ProvideService(out libraryController);
                List<LibraryFileInfo> libraryFileList = new List<LibraryFileInfo>();
                libraryController.GetLibraryFileList(out libraryFileList);
                foreach (var item in libraryFileList)
                {
                    ListViewItem lvitem = new ListViewItem();

                    // ライブラリファイル名
                    string strLibraryName = Path.GetFileNameWithoutExtension(item.strLibFile);
                    // LibraryListInfo
                    LibraryListInfo libraryinfo = new LibraryListInfo(strLibraryName, item);
                    m_libraryinfo.Add(libraryinfo);
                    lvitem.Text = strLibraryName;

                    // ライブラリ名称
                    lvitem.SubItems.Add(item.strTitle);
                    lvitem.Checked = false;
                    this.LibraryListView.Items.Add(lvitem);

                    this.ProgressBarLibrary.Increment(1);
                    Application.DoEvents();
                }
            }
            finally
            {
                this.ProgressBarLibrary.Visible = false;
                // 後始末
                Cursor.Current = Cursors.Default;
                this.Enabled = true;
            }
            // With no library files, the option is unticked, disabled and reported. m_libraryinfo
            // is cleared to stay in step with the empty list.
            if (0 == LibraryListView.Items.Count)
            {
                checkBoxLibrary.Checked = false;
                checkBoxLibrary.Enabled = false;
                MessageBox.Show(m_dataAdapter.GetString(GXW3StringID.GXW3_IDS_MULTICOMMENTSETTING_LIBRARY_NO_COMMENT), m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_libraryinfo.Clear();
            }
        }

        /// <summary>
        /// Toggles rows in the same way as IntelliListView_Click: a click outside the checkbox
        /// flips the row's check.
        /// </summary>
        private void LibraryListView_Click(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;
            if (lv == null)
            {
                return;
            }
            ListViewHitTestInfo info = lv.HitTest(lv.PointToClient(Cursor.Position));
            if (info == null)
            {
                return;
            }

            if (ListViewHitTestLocations.StateImage != info.Location)
            {
                info.Item.Checked = !info.Item.Checked;
            }
        }

        /// <summary>
        /// Library comments count only when the option is ticked and at least one library row is
        /// checked.
        /// </summary>
        private bool IsLibrarySelected()
        {
            if ((checkBoxLibrary.Checked) && (0 < LibraryListView.CheckedItems.Count))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checking or unchecking a library row changes IsLibrarySelected, so OK is re-evaluated.
        /// </summary>
        private void LibraryListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// Adds system-mounted units of the types in targetUnitTypeList, which holds
        /// TSNPlusUnitModule alone, to m_unitinfo. Elements that are not IParameterInfo are
        /// skipped. A missing parameter folder or a null search result fails initialisation.
        /// </summary>
        private bool InitializeUnclassifiableSampleCommentUnitList()
        {
            IParameterFolder parameterFolderInfo = null;

            using (EntityProvider provider = new EntityProvider())
            {
                parameterFolderInfo = provider.FindFirstElement(Project.Types.ParameterFolder, "Project") as IParameterFolder;
                if (null == parameterFolderInfo)
                {
                    return false;
                }
            }

            List<uint> targetUnitTypeList = new List<uint>();
            targetUnitTypeList.Add(Project.Types.TSNPlusUnitModule);

            foreach(uint unitType in targetUnitTypeList)
            {
                // システムユニットを一つ一つチェック
                IElement[] children = parameterFolderInfo.FindDescendants(unitType, false);
                if (children == null)
                {
                    return false;
                }
                // すべてのユニットに対して
                foreach (IElement element in children)
                {
                    IParameterInfo unit = element as IParameterInfo;
                    // 本体ユニットであり、システム構成に含まれる場合
                    if ((null != unit) && (unit.GetSystemMounting()))
                    {
                        uint uiIONo = unit.GetIONo();
                        uint uiOccupationPoint = unit.GetOccupationPoint();
                        string strUnitName = unit.GetUnitName();
                        UnitInfo tmp = new UnitInfo(uiIONo, uiOccupationPoint, strUnitName);
                        // A unit is added only if no entry with the same I/O number, occupation
                        // point count and name exists, so a unit already gathered by an earlier
                        // method is not listed twice.
                        if (false == m_unitinfo.Exists(e =>
                            e.uiIONo == tmp.uiIONo &&
                            e.uiOccupationPoint == tmp.uiOccupationPoint &&
                            e.strUnitName == tmp.strUnitName))
                        {
                            m_unitinfo.Add(tmp);
                        }
                    }
                }
            }
            return true;
        }
    }
}
