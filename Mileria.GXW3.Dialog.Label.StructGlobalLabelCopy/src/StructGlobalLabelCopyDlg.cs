/*
 * Copies one row of a source label into a free row of a user-chosen global label, carrying over
 * its columns, structure relation, array ranges, element-wise comments and device assignments. The
 * caller passes the source element, row and naming data through InitializeElementInfo, then shows
 * the form with DoModal. Load fills the global combo with only the globals that IsEditGlobalLabel
 * accepts. Each global selection refills the row combo from a per-global cache of empty rows. OK
 * performs the copy while events are held; when the target is open in a window it also wraps the
 * copy in an undo history, and a system exception deletes the inserted row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Program;

using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.Dialog.Label.StructGlobalLabelCopy
{
    //Main Class
    //
    //■方針：ダイアログで新規追加することを想定
    //　①Elementに入ってきたメンバ変数で仮テーブルに一行挿入
    //　②１で挿入した行の内容を選ばれたグローバル変数に上書き
    //　③②で上書きした内容を正規のテーブルに挿入
    public class StructGlobalLabelCopyDlg : Form
    {
        //　メッセージID
        protected enum CheckResult : int
        {
            /// <summary>
            /// SUCCESS selects the completion message with an information icon; SystemDataGetError
            /// selects the common exception text with an error icon, as chosen in
            /// ShowErrorMassageBox.
            /// </summary>
            SUCCESS = 0,
            SystemDataGetError = 1	// システムデータ取得異常
        }

        /// <summary>
        /// The eight fixed global names below are never offered as copy targets: IsEditGlobalLabel
        /// rejects a global whose name equals any of them, compared case-sensitively.
        /// </summary>
        private static string MOTIONSYS_GLOBAL_LABEL_NAME = "MotionSys+Global";
        private static string AXIS_GLOBAL_LABEL_NAME = "Ax+Global";
        private static string AXISGROUP_GLOBAL_LABEL_NAME = "Gr+Global";
        private static string ENUM_GLOBAL_LABEL_NAME = "En+Global";
        private static string IODATA_GLOBAL_LABEL_NAME = "IO+Global";
        private static string PROPOU_GLOBAL_LABEL_NAME = "Prg+Global";
        private static string NETWORK_GLOBAL_LABEL_NAME = "NW+Global";
        private static string ADDONPARAM_GLOBAL_LABEL_NAME = "Addon+Global";
        /// <summary>
        /// Highest row number that may be offered; SetComboBoxRowNos drops the highest sorted
        /// empty-row entry when it is above this value and then preselects the first entry instead
        /// of the last.
        /// </summary>
        private static int View_Global_MaxRow = 20480; // ビューのグローバル変数の終端行(MAX20480)

        /// <summary>
        /// String table for this dialog, created in the constructor and used for every caption and
        /// message, so it must exist before any message box is shown.
        /// </summary>
        private StringTable m_szMultiLangResource = null;

        /// <summary>
        /// Source label element id from InitializeElementInfo; its row m_iSelectRowIdOrigin is the
        /// row copied, and its function mode must equal that of every offered global.
        /// </summary>
        private ulong m_ulPOUID = 0;			// 選択しているPouElementId
        /// <summary>
        /// Element id of the global picked in the combo; reset to 0 and set again on every global
        /// selection, and read by OK and IsOpenWindow.
        /// </summary>
        private ulong m_ulSetPouId = 0;			// 選択コンボボックスのPouElementId
        /// <summary>
        /// Given by the caller to preselect a global by name, then overwritten with the name of
        /// each global the user picks, which GetSelectedGlobalName returns.
        /// </summary>
        private string m_szSelectedGlobalName = string.Empty;	// 選択しているグローバル変数名
        protected EntityProvider m_entityProvidor = null;		// エンティティのプロバイダ
        private ServiceProvider m_serviceProvidor = null;

        /// <summary>
        /// True when the new global row keeps the source label name; false when the name comes from
        /// CreateAutoLabelName. Seeded by the caller and changed by the check box.
        /// </summary>
        private bool m_bIsSameGlobalName = false;
        /// <summary>
        /// Row number chosen in the row combo; passed to DetailPasteRow as the insert position and
        /// to EndHistory, and used for the Row token of the auto name. It stays unchanged while the
        /// combo shows only the '-' entry.
        /// </summary>
        private int m_iSelRow = 0;

        /// <summary>
        /// Every global label id, in the order the navigation tree accessor returns them.
        /// </summary>
        private List<ulong> m_ulGlobalElemIdListAll = null;		// グローバルラベルのリスト
        /// <summary>
        /// Ids of the globals accepted by IsEditGlobalLabel, added in the same order as the names
        /// in the global combo, so a combo index maps directly to an entry here.
        /// </summary>
        private List<ulong> m_ulGlobalElemIdListShow = null;		// 表示するグローバルラベルのリスト

        // 配置行自動命名に使うデータ
        private string m_szClassData = string.Empty;
        /// <summary>
        /// Device text substituted for the Device token of the auto name; the class text above
        /// fills the Type token.
        /// </summary>
        private string m_szDeviceName = string.Empty;
        /// <summary>
        /// When true, OK skips both the array ranges and the element-wise comments for the new row.
        /// </summary>
        private bool m_bNoArrayFlag = false;    // TRUE：構造体配列の配列を配置しない

        /// <summary>
        /// Row number in the source label whose data is copied, narrowed from the caller's long.
        /// </summary>
        private int m_iSelectRowIdOrigin = 0;   // 選択した変数のある行番号（戻す用）
        /// <summary>
        /// Filled from the caller's type argument and substituted for the Prefix token of the auto
        /// name.
        /// </summary>
        private string m_szLabelName = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_panelIcon;
        private System.Windows.Forms.Label m_labelMessage;
        private System.Windows.Forms.Label m_globalLabelNames;
        private System.Windows.Forms.ComboBox m_comboBoxGlobalNames;
        private System.Windows.Forms.Label m_labelRowNos;
        private System.Windows.Forms.ComboBox m_comboBoxRowNos;
        private System.Windows.Forms.Label m_labelEmptyMessage;
        private System.Windows.Forms.CheckBox m_checkBoxSameGlobal;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;

        /// <summary>
        /// An entry is created the first time a global is selected and reused afterwards, so each
        /// global is asked for its empty rows only once while the dialog lives; the list is sorted
        /// ascending before it is cached.
        /// </summary>
        private Dictionary<ulong, List<int>> m_dicGlobalIdAndRowNos = new Dictionary<ulong, List<int>>();
        //余部の行番号情報
        //Key  ：        グローバル変数のElemID
        //Value：余部の行番号。

        #region constructor
        //{
        public StructGlobalLabelCopyDlg()
        {
            // InitializeComponent must run first: the resource setup that follows writes control
            // texts and hooks the icon panel's Paint event, and both need the controls to exist.
            InitializeComponent();
            StructGlobalLabelCopyDlgResourceManagerInit();

            StartPosition = FormStartPosition.CenterParent;
            // Both providers are created here, yet later methods still recreate the entity
            // provider when they find it null.
            m_entityProvidor = new EntityProvider();
            m_serviceProvidor = new ServiceProvider();
            //font size adj
            FontSizeAdjustment.ChangeFontInControl(this, m_szMultiLangResource.GetFontName());
        }
        //}
        #endregion

        #region private method
        //{
        /// <summary>
        /// 初期化
        /// </summary>
        private void StructGlobalLabelCopyDlgResourceManagerInit()
        {
            // Loads the language-specific string table for this form; the calls below replace the
            // designer texts with its entries.
            m_szMultiLangResource = StringTable.CreateStringTable<StructGlobalLabelCopyDlg>(this);


            Text = m_szMultiLangResource
                .GetString(GXW3StringID.IDD_STRUCT_GLOBAL_LABEL_COPY_DLG);

            // The warning icon is drawn on each repaint, scaled to the 32 by 32 panel, rather than
            // held in a picture control.
            m_panelIcon.Paint += (sender, args) =>
            {
                args.Graphics.DrawIcon(
                    SystemIcons.Exclamation,
                    m_panelIcon.ClientRectangle
                );
            };

            String Message = m_szMultiLangResource
                .GetString(GXW3StringID.IDS_INFORM_CANCEL_BINDING_GLOBALLABEL);
            m_labelMessage.Text = Message;

            m_globalLabelNames.Text = m_szMultiLangResource
                .GetString(GXW3StringID.IDS_BIND_GLOBALLABEL_NAME);
            m_labelRowNos.Text = m_szMultiLangResource
                .GetString(GXW3StringID.IDS_BIND_GLOBALLABEL_ROW);

            m_checkBoxSameGlobal.Text = m_szMultiLangResource
                .GetString(GXW3StringID.IDS_BIND_GLOBALLABEL_REFSAMENAME);

            m_buttonOK.Text = m_szMultiLangResource
                .GetString(GXW3StringID.IDS_GLOBALLABEL_DLG_BIND);

            m_buttonCancel.Text = m_szMultiLangResource
                .GetString(GXW3StringID.IDS_COMMON_CANCEL);
        }

        /// <summary>
        /// Runs when the form is first shown, after InitializeElementInfo has set the source id and
        /// the preselection name. It lists the editable globals, widens the drop-down to the
        /// longest name and preselects a global, which through SelectedIndexChanged fills the row
        /// combo.
        /// </summary>
        protected virtual void StructGlobalLabelCopyDlg_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_entityProvidor == null)
                {
                    m_entityProvidor = new EntityProvider();
                }
                // The check box starts from the caller's same-name flag; its CheckedChanged
                // handler keeps the field in step afterwards.
                m_checkBoxSameGlobal.Checked = m_bIsSameGlobalName;

                NavigationTreeDataAccessor navTreeDataAccessor = new NavigationTreeDataAccessor();
                m_ulGlobalElemIdListAll = new List<ulong>();
                m_ulGlobalElemIdListAll = navTreeDataAccessor.GetGlobalLabelListSortedByTreeView();

                m_ulGlobalElemIdListShow = new List<ulong>();
                int iPouCount = 0;	//インデックス控え
                int iActiveRowNoIndex = -1;   // 選択されたTableFormのRowNoに該当するグローバル変数のインデックスを格納する変数
                int iSelectRowNoIndex = -1;   // 選択中のグローバル変数名のインデックスを格納する変数
                // Builds the show list and the combo items together; iPouCount counts only
                // accepted globals, so the remembered indexes are combo indexes. Example: accepted
                // globals A, B, C, with the source id equal to B's id, give iActiveRowNoIndex 1.
                foreach (ulong i_ulGblElementId in m_ulGlobalElemIdListAll)
                {
                    IElement globalElement = m_entityProvidor.FindElement(i_ulGblElementId);
                    // IsEditGlobalLabel may show an error box and dispose the form when an element
                    // cannot be read as a label.
                    if (true == IsEditGlobalLabel(globalElement))
                    {
                        m_ulGlobalElemIdListShow.Add(i_ulGblElementId);
                        m_comboBoxGlobalNames.Items.Add(globalElement.Name);

                        // TableFormで選択された行のポインタがグローバル変数のPouElementIdと同じだったとき、コンボボックスで初期選択するindexを記憶する
                        if (m_szSelectedGlobalName.Equals(globalElement.Name))
                        {
                            iSelectRowNoIndex = iPouCount;
                        }
                        if (i_ulGblElementId == m_ulPOUID)
                        {
                            iActiveRowNoIndex = iPouCount;
                        }
                        iPouCount++;
                    }
                }

                // グローバル変数一覧のコンボボックスドロップダウン幅を調整
                // Adjusting drop-down width of combobox of the global label list.
                int maxSize = m_comboBoxGlobalNames.DropDownWidth;
                // Starts from the designer width and takes the widest item text measured in the
                // combo's font, so the list never narrows below its initial width.
                for (int confIndex = 0; confIndex < m_comboBoxGlobalNames.Items.Count; ++confIndex)
                {
                    int size = TextRenderer.MeasureText(
                        m_comboBoxGlobalNames.Items[confIndex] as string,
                        m_comboBoxGlobalNames.Font
                    ).Width;
                    maxSize = Math.Max(maxSize, size);
                }
                m_comboBoxGlobalNames.DropDownWidth = maxSize;
                // With more than 30 entries the drop-down gets 18 extra pixels on top of the
                // widest text.
                if (30 < m_comboBoxGlobalNames.Items.Count)
                {
                    m_comboBoxGlobalNames.DropDownWidth += 18;
                }

                // A name match from the caller wins over an id match; if neither matched, the
                // index stays -1, no global is selected and the row combo stays empty until the
                // user picks one.
                if (-1 != iSelectRowNoIndex)
                {
                    m_comboBoxGlobalNames.SelectedIndex = iSelectRowNoIndex;
                }
                else
                {
                    m_comboBoxGlobalNames.SelectedIndex = iActiveRowNoIndex;
                }
            }
            catch (OutOfMemoryException)
            {
                // Only an out-of-memory failure is caught here, and the form is then disposed
                // instead of shown.
                Dispose();
            }
        }
        /// <summary>
        /// Accepts a global only if, in this order: the global and the source both resolve as
        /// labels; row 1 of the global is not a unit row; the global is not read-only; it has no
        /// Instrumentation bit; its name is not one of the fixed names; its function mode equals
        /// the source's; and that mode is Normal or Safety. A failed lookup shows an error box,
        /// disposes the form and returns false.
        /// </summary>
        private bool IsEditGlobalLabel(IElement globalElement)
        {
            ILabelBase LabelNameGlobal = null;
            ILabelBase LabelNamePou = null;
            if (m_entityProvidor == null)
            {
                m_entityProvidor = new EntityProvider();
            }
            LabelNameGlobal = m_entityProvidor.FindElement(globalElement.ElemId) as ILabelBase;

            if (null == LabelNameGlobal)
            {
                ShowErrorMassageBox(CheckResult.SystemDataGetError);
                Dispose();
                return false;
            }

            // The source label is looked up again for each global because its function mode is
            // compared below.
            LabelNamePou = m_entityProvidor.FindElement(m_ulPOUID) as ILabelBase;

            if (null == LabelNamePou)
            {
                ShowErrorMassageBox(CheckResult.SystemDataGetError);
                Dispose();
                return false;
            }

            // Only row 1 is read; when the global returns no row the unit check is skipped.
            List<int> GlobalLabelRowNo = new List<int>();
            GlobalLabelRowNo.Add(1);
            List<IRowData> GlobalLabelRowData = new List<IRowData>();
            LabelNameGlobal.GetRowData(GlobalLabelRowNo, GlobalLabelRowData);

            if ((0 < GlobalLabelRowData.Count) && (GlobalLabelRowData[0].IsUnit()))
            {
                return false;
            }

            // 参照のみのラベル場合、処理中止
            if (PrjAccessPermission.DataAccessReadOnly
                == LabelNameGlobal.GetDataAccessType())
            {
                return false;
            }

            // A bit test: any mode with the Instrumentation flag set is rejected, whatever other
            // flags it carries.
            if (FunctionMode.Instrumentation == (FunctionMode.Instrumentation & LabelNameGlobal.GetFunctionMode()))
            {
                return false;
            }


            if (MOTIONSYS_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || AXIS_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || AXISGROUP_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || ENUM_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || IODATA_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || PROPOU_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || NETWORK_GLOBAL_LABEL_NAME.Equals(globalElement.Name)
                || ADDONPARAM_GLOBAL_LABEL_NAME.Equals(globalElement.Name))
            {
                return false;
            }

            //EnableAuto, EnableSafety状態の識別
            if (LabelNameGlobal.GetFunctionMode() != LabelNamePou.GetFunctionMode())
            {
                // The modes must be exactly equal, so a global whose mode carries any flag the
                // source lacks is excluded.
                return false;
            }

            //Normal系, Safety系以外除外
            if ((FunctionMode.Normal != LabelNameGlobal.GetFunctionMode()) && (FunctionMode.Safety != LabelNameGlobal.GetFunctionMode()))
            {
                // Reached only with equal modes, so this also rejects every global when the
                // source's mode is neither Normal nor Safety.
                return false;
            }



            return true;
        }

        /// <summary>
        /// Each global selection, including the one made in code during Load, rebuilds the row
        /// combo.
        /// </summary>
        private void ComboBoxGlobalNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetComboBoxRowNos();
        }

        /// <summary>
        /// Resolves the selected global, takes its empty-row numbers from the cache or from the
        /// label, and fills the row combo. An empty list shows '-' with a message and disables OK;
        /// otherwise the entries are the sorted row numbers.
        /// </summary>
        private void SetComboBoxRowNos()
        {
            m_labelEmptyMessage.Text = string.Empty;
            // OK is re-enabled on every call because the previously selected global may have
            // disabled it.
            m_buttonOK.Enabled = true;

            ILabelBase lblElem = null;
            bool bRowLimitFlag = true;

            m_ulSetPouId = 0;
            m_szSelectedGlobalName = string.Empty;
            List<string> list_str = new List<string>();
            List<int> lstEmptyRowNo = new List<int>();

            m_comboBoxRowNos.Items.Clear();
            // A combo index beyond the end of the show list ends the dialog with an error box.
            if (m_ulGlobalElemIdListShow.Count - 1 < m_comboBoxGlobalNames.SelectedIndex)
            {
                ShowErrorMassageBox(CheckResult.SystemDataGetError);
                Dispose();
                return;
            }
            m_ulSetPouId = m_ulGlobalElemIdListShow[m_comboBoxGlobalNames.SelectedIndex];

            if (m_entityProvidor == null)
            {
                m_entityProvidor = new EntityProvider();
            }
            lblElem = m_entityProvidor.FindElement(m_ulSetPouId) as ILabelBase;

            if (null == lblElem)
            {
                ShowErrorMassageBox(CheckResult.SystemDataGetError);
                Dispose();
                return;
            }
            m_szSelectedGlobalName = lblElem.Name;

            // On a miss TryGetValue sets the out list to null, so a fresh list is created before
            // it is filled and cached.
            if (!m_dicGlobalIdAndRowNos.TryGetValue(m_ulSetPouId, out lstEmptyRowNo))
            {
                // (辞書の中にm_ulSetPouIdに対応する余部の行番号が存在しなかったので、余部の行番号を取得しに行く)
                lstEmptyRowNo = new List<int>();
                lblElem.GetFirstRowNoForContinuousEmpty(lstEmptyRowNo);
                // Sorting makes the last entry the highest row, which the limit check below relies
                // on.
                lstEmptyRowNo.Sort();
                m_dicGlobalIdAndRowNos.Add(m_ulSetPouId, lstEmptyRowNo);
            }

            // Only the highest entry is tested and removed. Example: cached [5, 12, 20481] becomes
            // [5, 12] and row 5 is preselected; [5, 12] is kept whole and row 12 is preselected.
            // RemoveAt changes the cached list itself, so a later selection of the same global
            // sees [5, 12] and preselects 12.
            if (0 < lstEmptyRowNo.Count && View_Global_MaxRow < lstEmptyRowNo[lstEmptyRowNo.Count - 1])
            {
                lstEmptyRowNo.RemoveAt(lstEmptyRowNo.Count - 1);
                bRowLimitFlag = false;
            }

            if (lstEmptyRowNo.Count == 0)
            {// 一つも配置されていないグローバルラベルの場合は、確実に余部行が空白なので、ここにくる。
                // The '-' entry is selected so the row handler leaves m_iSelRow unchanged, and OK
                // is then disabled so no paste can run.
                m_comboBoxRowNos.Items.Add("-");
                m_comboBoxRowNos.SelectedIndex = 0;
                m_labelEmptyMessage.Text = m_szMultiLangResource
                    .GetString(GXW3StringID.IDS_EMPTY_ROWNUMBER_INGLOBALLABEL);
                m_buttonOK.Enabled = false;
                return;
            }

            for (int i = 0; i < lstEmptyRowNo.Count; i++)
            {
                list_str.Add(lstEmptyRowNo[i].ToString());
            }
            m_comboBoxRowNos.Items.AddRange(list_str.ToArray());
            // Without the limit the highest empty row is preselected; after a removal the lowest
            // one is.
            if (bRowLimitFlag)
            {
                m_comboBoxRowNos.SelectedIndex = m_comboBoxRowNos.Items.Count - 1;
            }
            else
            {
                m_comboBoxRowNos.SelectedIndex = 0;
            }
        }
        //} private method end
        #endregion

        //{ made member

        public int DoModal()
        {
            //ダイアログを実行する
            return (int)ShowDialog();
        }

        // Dialog init
        // selGlobalName :CurrentSelectGlobal:カレントにGLOBAL選択されているもの
        // bIsSameName : TRUE：グローバル変数と参照するラベルを同名にする, FALSE：グローバル変数と参照するラベルを異なる名称にする
        // bIsNoStructArray : TRUE：構造体配列の配列を配置しない
        public void InitializeElementInfo(ulong ullElementId, long ullSelectRowId, string szSelectedGlobalName, string szType, string szClass, string szDevice, bool bIsSameGlobalName, bool bIsNoStructArray)
        {
            // Must be called before DoModal, since Load reads the source id, the preselection name
            // and the same-name flag. The row id is narrowed to int; the type, class and device
            // texts only feed CreateAutoLabelName.
            m_ulPOUID = ullElementId;
            m_iSelectRowIdOrigin = (int)ullSelectRowId;
            m_szSelectedGlobalName = szSelectedGlobalName;
            m_szLabelName = szType;
            m_szClassData = szClass;
            m_szDeviceName = szDevice;
            m_bIsSameGlobalName = bIsSameGlobalName;
            m_bNoArrayFlag = bIsNoStructArray;


        }


        /// <summary>
        /// After a global selection this is that global's name; before any selection it is the
        /// value the caller passed in.
        /// </summary>
        public string GetSelectedGlobalName()
        {
            return m_szSelectedGlobalName;
        }
        /// <summary>
        /// Reflects the check box state at the moment the dialog closed.
        /// </summary>
        public bool GetIsSameGlobalName()
        {
            return m_bIsSameGlobalName;
        }

        //} made member end

        private void ButtonOK_Click(object sender, EventArgs e)
        {

            // #120091　【新規】取消不可ー４グローバルラベルの貼付で削除操作取消できない
            // 今後、PLCE側ででまとめて処理を行うことを想定
            try
            {
                //データの初期設定確認
                if (m_entityProvidor == null)
                {
                    // Everything below needs both the source and the selected global to resolve as
                    // labels.
                    m_entityProvidor = new EntityProvider();
                }

                //変更をかける先のグローバル変数エレメントの取得
                ILabelBase lblPou = null;
                // A lookup failure here or in IsOpenWindow throws before anything has changed, so
                // the outer catch only has to set Cancel.
                lblPou = m_entityProvidor.FindElement(m_ulPOUID) as ILabelBase;
                if (null == lblPou)
                {
                    throw new Gxw3SystemException();
                }
                ILabelBase lblGlobal = null;
                lblGlobal = m_entityProvidor.FindElement(m_ulSetPouId) as ILabelBase;
                if (null == lblGlobal)
                {
                    throw new Gxw3SystemException();
                }

                // #125106　【新規】取消不可ー１変-の行選択から指示書画面：［追加ｰ使用ﾗﾍﾞﾙ］ｰ[指示書ﾗﾍﾞﾙ］で追加操作が取り消せない
                //			　⇒undo履歴を作る
                bool bIsOpenWindow = false;
                // The copy gets an undo history only when the target global is open in a window.
                bIsOpenWindow = IsOpenWindow();

                // iInsertRow stays 0 until DetailPasteRow returns, and the catch deletes a row
                // only when this is positive.
                int iInsertRow = 0;
                int iSelectRow = 0;
                
                // The row is first inserted as a simple variable with empty comment and device;
                // its var type becomes structure later only if relation data is copied.
                var vartype = VARTYPE_GROUP.V_SIMPLE;// 領域[配置する行の領域種別　根拠　C16β深Global不具合報告.docx]
                var classId = ClassTypeID.Var; //新規でラベルを挿入するときは変数で新規作成をするのでＶＡＲ
                var classtype = DataType.VarType_None;
                string Comment = string.Empty;
                string Device = string.Empty;
                string szNewGblLabelName = string.Empty; // オートネーム実行結果を入れるのに使います。

                // 同名にするとき以外は手動でオートネーム実行を行う #31943
                if (!m_bIsSameGlobalName)
                {
                    // With the same-name option the name argument stays empty, because the
                    // source's name column is copied below; otherwise the auto name is used and
                    // that column is skipped. An empty auto name is passed on as it is.
                    szNewGblLabelName = CreateAutoLabelName();
                }                
                
                // Everything from the hold onward sits inside this try, so a system exception can
                // delete the inserted row and fire the held events.
                try
                {                    
                    // 行分割挿入の前で、Hold実行
                    lblGlobal.EventHold();

                    // アクティブ状態でもundoを作成するように仕様変更 この行では取り消せないので変更契機を残すために履歴を入れています。
                    if (bIsOpenWindow)
                    {
                        // StartHistory is paired with EndHistory further down; both run only when
                        // the window is open.
                        lblGlobal.StartHistory((int)ElementTypeEnum.ElementType_LABEL, string.Empty);
                    }


                    //-------------------------------------------------------------------------------
                    // グローバル変数に行を挿入する
                    //-------------------------------------------------------------------------------
                    iInsertRow = lblGlobal.DetailPasteRow(
                           vartype,
                           classId,
                           (int)classtype,
                           szNewGblLabelName,
                           Comment,
                           Device,
                           m_iSelRow);

                    //-------------------------------------------------------------------------------
                    // グローバル変数に挿入した行の中に構造体の情報を上書きしていく
                    //-------------------------------------------------------------------------------
                    List<IColumnData> SelectGblColumnData = new List<IColumnData>();
                    List<IColumnData> InsertGblColumnData = new List<IColumnData>();

                    List<int> SelectGblRowList = new List<int>();
                    List<int> InsertGblRowList = new List<int>();

                    List<IRowData> SelectGblRowData = new List<IRowData>();
                    List<IRowData> InsertGblRowData = new List<IRowData>();

                    // The source row comes from the caller and the target row from
                    // DetailPasteRow's return value; each list holds one row.
                    iSelectRow = m_iSelectRowIdOrigin;

                    SelectGblRowList.Add(iSelectRow);
                    InsertGblRowList.Add(iInsertRow);

                    // Both rows are read: the source supplies the values, and the inserted row
                    // supplies the objects whose relation and row data are updated.
                    lblPou.GetRowData(SelectGblRowList, SelectGblRowData);
                    lblGlobal.GetRowData(InsertGblRowList, InsertGblRowData);

                    // グローバル変数に配置する行が取得できたらカラムとリレーションを上書きしていく
                    if ((0 < SelectGblRowData.Count) && (0 < InsertGblRowData.Count))
                    {
                        // Columns are copied only when both rows were read; otherwise the row
                        // stays as inserted and is still committed below.
                        SelectGblRowData[0].GetColumnData(SelectGblColumnData);
                        if (0 < SelectGblColumnData.Count)
                        {
                            foreach (IColumnData columnData in SelectGblColumnData)
                            {
                                // 名称が空白じゃないならカラム取得
                                if (!string.IsNullOrEmpty(columnData.ColumnStringValue))
                                {
                                    // Empty-valued columns are never copied, and in auto-name mode
                                    // the name column is skipped so the name given to
                                    // DetailPasteRow survives.
                                    if (!m_bIsSameGlobalName && (int)COLUMNID_LIST.COLUMNID_LABELNAME == columnData.ColumnID)
                                    {
                                        continue;
                                    }
                                    // The source column object itself is added, with its LabelID
                                    // and RowID rewritten to point at the global and the inserted
                                    // row before the batch update.
                                    InsertGblColumnData.Add(columnData);
                                    //LabelIDとRowIDを、挿入するグローバル変数の値に変更して保存
                                    InsertGblColumnData.Last<IColumnData>().LabelID = lblGlobal.ElemId;
                                    InsertGblColumnData.Last<IColumnData>().RowID = iInsertRow;
                                }
                            }
                            // All copied columns go to the global in one update call.
                            lblGlobal.UpdateColumnData(InsertGblColumnData);
                        }

                        // 各ビューの名称設定などを行う
                        // 未設定補足や、デバイス割付テーブルの参照先、レイヤビューのアクティブレイヤ情報を設定する
                        List<IRelationData> SelectRelationData = new List<IRelationData>();
                        List<IRelationData> InsertRelationData = new List<IRelationData>();
                        // Relations of both rows are read, and only the first relation of each is
                        // used.
                        SelectGblRowData[0].GetRelatedLabelData(SelectRelationData);
                        InsertGblRowData[0].GetRelatedLabelData(InsertRelationData);
                        if ((0 < SelectRelationData.Count) && (0 < InsertRelationData.Count))
                        {
                            // The inserted row takes over the source's related structure, and only
                            // then is its var type switched to structure and the row saved.
                            InsertRelationData[0].RelatedLabelID = SelectRelationData[0].RelatedLabelID;
                            lblGlobal.UpdateRelationData(InsertRelationData);

                            //次元情報設定
                            vartype = VARTYPE_GROUP.V_STRUCT;
                            InsertGblRowData[0].VarType = (int)vartype;
                            lblGlobal.UpdateRowData(InsertGblRowData);

                            // 配列情報設定 (配置しない設定の配列場合は該当情報設定終了)
                            if (!m_bNoArrayFlag)
                            {
                                // Each array dimension of the source row is written to the
                                // inserted row with its number, start and count, one call per
                                // dimension.
                                List<IArrayData> SelectArrayData = new List<IArrayData>();
                                SelectGblRowData[0].GetArrayInfo(SelectArrayData);

                                if (0 < SelectArrayData.Count)
                                {
                                    foreach (IArrayData arrayData in SelectArrayData)
                                    {
                                        long lStartNo;
                                        long lCount;
                                        long lArrayNo = 0;
                                        lStartNo = arrayData.ArrayStartNo;
                                        lCount = arrayData.ArrayCount;
                                        lArrayNo = arrayData.ArrayNo;
                                        lblGlobal.UpdateArrayData(iInsertRow, lArrayNo, lStartNo, lCount);
                                    }

                                }

                                // Element-wise comments are copied only when the source row has
                                // any; each tuple keeps its two dimension indexes, name and
                                // comment, and takes the global's id and the inserted row in place
                                // of its first two items.
                                if (lblPou.HasElementwiseData(iSelectRow))
                                {
                                    // 要素別コメントの内容を取得する
                                    List<System.Tuple<ulong, int, int, int, string, string>> list_ElementComment = new List<System.Tuple<ulong, int, int, int, string, string>>();
                                    lblPou.GetElementwiseComment(iSelectRow, list_ElementComment);
                                    if (0 < list_ElementComment.Count)
                                    {
                                        int dim1 = 0;
                                        int dim2 = 0;
                                        string name = string.Empty;
                                        string comment = string.Empty;
                                        List<System.Tuple<ulong, int, int, int, string, string>> changeComments = new List<System.Tuple<ulong, int, int, int, string, string>>();
                                        foreach (System.Tuple<ulong, int, int, int, string, string> tupleSrc in list_ElementComment)
                                        {
                                            dim1 = tupleSrc.Item3;
                                            dim2 = tupleSrc.Item4;
                                            name = tupleSrc.Item5;
                                            comment = tupleSrc.Item6;
                                            changeComments.Add(new Tuple<ulong, int, int, int, string, string>(lblGlobal.ElemId, iInsertRow, dim1, dim2, name, comment));
                                        }
                                        lblGlobal.UpdateElementwiseCommentList(changeComments);
                                    }
                                }
                            }

                            // デバイス割付設定
                            List<IDeviceAssign> SelectDeviceAssign = new List<IDeviceAssign>();
                            List<IDeviceAssign> InsertDeviceAssign = new List<IDeviceAssign>();
                            // Device assignments form trees linked by ParentInstanceID, with -1
                            // marking the root. The children of the two roots are matched, and
                            // their settings copied, by SetChildDeviceAssign.
                            SelectRelationData[0].GetDeviceAssignForDetailPaste(SelectDeviceAssign);
                            InsertRelationData[0].GetDeviceAssignForDetailPaste(InsertDeviceAssign);
                            if ((0 < InsertDeviceAssign.Count) && (0 < SelectDeviceAssign.Count))
                            {
                                List<IDeviceAssign> UpdatDeviceAssign = new List<IDeviceAssign>();
                                // 最上位のデバイス割付を取得する
                                IDeviceAssign lstFirstDeviceAssign = SelectDeviceAssign.Find(delegate (IDeviceAssign oneTempDev) { return (oneTempDev.ParentInstanceID == -1); });
                                IDeviceAssign lstFirstNewDeviceAssign = InsertDeviceAssign.Find(delegate (IDeviceAssign oneTempDev) { return (oneTempDev.ParentInstanceID == -1); });

                                if ((null != lstFirstDeviceAssign) && (null != lstFirstNewDeviceAssign))
                                {
                                    // 割付済の子要素一覧を取得する
                                    List<IDeviceAssign> lstTempDeviceAssign = SelectDeviceAssign.FindAll(delegate (IDeviceAssign oneTempDev) { return (oneTempDev.ParentInstanceID == lstFirstDeviceAssign.InstanceID); });
                                    List<IDeviceAssign> lstNewTempDeviceAssign = InsertDeviceAssign.FindAll(delegate (IDeviceAssign oneTempDev) { return (oneTempDev.ParentInstanceID == lstFirstNewDeviceAssign.InstanceID); });

                                    // UpdatDeviceAssign is filled only by the recursion; if either
                                    // root is missing it stays empty and the update below receives
                                    // an empty list.
                                    SetChildDeviceAssign(lstTempDeviceAssign, lstNewTempDeviceAssign, ref SelectDeviceAssign, ref InsertDeviceAssign, ref UpdatDeviceAssign);
                                }

                                // デバイス割付の更新
                                lblGlobal.UpdateDeviceAssignData(UpdatDeviceAssign);
                            }
                        }
                    }

                    //-------------------------------------------------------------------------------
                    // 詳細貼り付けを行った行の情報の更新を行う
                    //-------------------------------------------------------------------------------

                    // アクティブ状態でもundoを作成するように仕様変更 この行では取り消せないので↑で入れていた履歴を終了する意味でここに記述してます
                    if (bIsOpenWindow)
                    {
                        // Closes the history with the insert position and the change-name command
                        // type.
                        lblGlobal.EndHistory(m_iSelRow, (int)EditGlobalLabelRowCommandType.EditGlobalLabelRowCommandType_CHANGE_GLOBAL_LABEL_NAME);
                    }

                    List<int> TempInsertGblRowlist = new List<int>();
                    List<IRowData> TempInsertGblRowData = new List<IRowData>();

                    TempInsertGblRowlist.Add(iInsertRow);

                    // Reads the inserted row as it now stands and passes it straight to
                    // UpdateRowData as a final row update.
                    lblGlobal.GetRowData(TempInsertGblRowlist, TempInsertGblRowData);
                    lblGlobal.UpdateRowData(TempInsertGblRowData);

                    // 貼り付け版のfixに完了したと記録し、hold機能を解除し、イベントをfireさせる
                    lblGlobal.HoldingEventFire();
                    // Held events are fired once all edits are done; the catch below also calls
                    // EventAutoFire after its delete.
                    lblGlobal.EventAutoFire();

                    //-------------------------------------------------------------------------------
                    // 貼り付けた行が呼び出している子ラべルの未コンパイル化を行う
                    //-------------------------------------------------------------------------------
                    if (m_serviceProvidor == null)
                    {
                        m_serviceProvidor = new ServiceProvider();
                    }
                    ICallGraphOperator serviceCallGraph = null;
                    // Asks the call-graph service to mark the inserted row of the selected global
                    // as needing recompilation.
                    m_serviceProvidor.ProvideService(out serviceCallGraph);
                    serviceCallGraph.PropagateUnCompile(m_ulSetPouId, iInsertRow); // 新規の未コンパイル伝播
                    // 終了
                    ShowErrorMassageBox(CheckResult.SUCCESS);
                    // Setting DialogResult closes the modal form with OK after the completion
                    // message.
                    DialogResult = DialogResult.OK;

                }
                catch (Gxw3SystemException)
                {
                    // Only a system exception raised after the hold lands here, and the result is
                    // then Cancel.
                    DialogResult = DialogResult.Cancel;
                    // #120091　【新規】取消不可ー４グローバルラベルの貼付で削除操作取消できない
                    // 今後、PLCE側ででまとめて処理を行うことを想定
                    // 処理が途中まで実行されている場合があるので　発生したらUndoを行います。

                    if (0 < iInsertRow)
                    {// 挿入に成功していたら行を削除する
                        List<int> rowsToDelete = new List<int>();
                        rowsToDelete.Add(iInsertRow);
                        // Removes the row that DetailPasteRow added, by its row number.
                        lblGlobal.DeleteRow(rowsToDelete);
                    }
                    // ダイアログのリソースを解放する際に、Onloadイベントが起こらないように
                    // Holdしていた期間中に起こるイベント(ラベルの削除)を全てFireさせる
                    lblGlobal.EventAutoFire();
                }

            }
            catch (Gxw3SystemException)
            {
                // Reached for lookup failures before the hold, including those from IsOpenWindow;
                // nothing has been changed at that point.
                DialogResult = DialogResult.Cancel;
            }

        }
        // リレーション情報を引き継ぐ
        private void SetChildDeviceAssign(List<IDeviceAssign> lstTempDeviceAssign, List<IDeviceAssign> lstNewTempDeviceAssign, ref List<IDeviceAssign> lstDeviceAssign, 
            ref List<IDeviceAssign> lstNewDeviceAssign, ref List<IDeviceAssign> lstUpdatDeviceAssign)
        {
            // Matches each source child to the new child with the same RelatedLabelID and
            // RelatedRowID, recurses into their own children first, then copies eleven assignment
            // fields onto the new child and queues it. Matched pairs leave the full lists so later
            // searches skip them. Example: source child A with child A1, and new child A' with
            // child A1', both pairs matching, queue A1' and then A'.
            if ((0 < lstTempDeviceAssign.Count) && (0 < lstNewTempDeviceAssign.Count))
            {
                
                foreach (IDeviceAssign oneTempDeviceAssign in lstTempDeviceAssign)
                {
                    // 構造体リレーションＩＤとインデックスが一致する要素を取得
                    IDeviceAssign oneTempNewDeviceAssign = lstNewTempDeviceAssign.Find(delegate (IDeviceAssign oneTempDev)
                                                            { return (oneTempDev.RelatedLabelID == oneTempDeviceAssign.RelatedLabelID)
                                                                && (oneTempDev.RelatedRowID == oneTempDeviceAssign.RelatedRowID); });
                    // A source child with no counterpart is skipped, and the new tree keeps its
                    // own values there.
                    if (null != oneTempDeviceAssign && null != oneTempNewDeviceAssign)
                    {
                        // Children are searched for in the full lists, which shrink as pairs are
                        // handled.
                        if ((0 < lstDeviceAssign.Count) && 0 < lstNewDeviceAssign.Count)
                        {
                            // Grandchildren are found by parent instance id in each tree, and the
                            // recursion descends only when both sides have some.
                            List<IDeviceAssign> lstTempDeviceAssignL = lstDeviceAssign.FindAll(delegate (IDeviceAssign oneTempDev) { return (oneTempDev.ParentInstanceID == oneTempDeviceAssign.InstanceID); });
                            List<IDeviceAssign> lstNewTempDeviceAssignL = lstNewDeviceAssign.FindAll(delegate (IDeviceAssign oneTempDev) { return (oneTempDev.ParentInstanceID == oneTempNewDeviceAssign.InstanceID); });

                            if ((0 < lstTempDeviceAssignL.Count) && 0 < lstNewTempDeviceAssignL.Count)
                            {
                                SetChildDeviceAssign(lstTempDeviceAssignL, lstNewTempDeviceAssignL, ref lstDeviceAssign, ref lstNewDeviceAssign, ref lstUpdatDeviceAssign);
                            }

                            oneTempNewDeviceAssign.MELSECDevice = oneTempDeviceAssign.MELSECDevice;
                            oneTempNewDeviceAssign.IECAddress = oneTempDeviceAssign.IECAddress;
                            oneTempNewDeviceAssign.InitialValue = oneTempDeviceAssign.InitialValue;
                            oneTempNewDeviceAssign.Offset = oneTempDeviceAssign.Offset;
                            oneTempNewDeviceAssign.UseBit = oneTempDeviceAssign.UseBit;
                            oneTempNewDeviceAssign.BaseRegister = oneTempDeviceAssign.BaseRegister;
                            oneTempNewDeviceAssign.BaseRegisterNo = oneTempDeviceAssign.BaseRegisterNo;
                            oneTempNewDeviceAssign.BaseRegisterOffset = oneTempDeviceAssign.BaseRegisterOffset;
                            oneTempNewDeviceAssign.BaseRegisterBitposition = oneTempDeviceAssign.BaseRegisterBitposition;
                            oneTempNewDeviceAssign.AliasInstanceID = oneTempDeviceAssign.AliasInstanceID;
                            oneTempNewDeviceAssign.ManualSetFlag = oneTempDeviceAssign.ManualSetFlag;

                            // The update list holds the new-tree objects, so
                            // UpdateDeviceAssignData writes the copied values into the global.
                            lstUpdatDeviceAssign.Add(oneTempNewDeviceAssign);

                            // 既にパラメータに入れたものは次回の検索対象から省く
                            lstDeviceAssign.Remove(oneTempDeviceAssign);
                            lstNewDeviceAssign.Remove(oneTempNewDeviceAssign);
                        }
                    }
                }
            }
        }

        private bool IsOpenWindow()
        {
            // True when any open window's element maps to the selected global's project element
            // id. A missing system info root, window control, project root or tree bridge throws
            // Gxw3SystemException, which ButtonOK_Click turns into Cancel.
            bool bResult = false;
            if (m_entityProvidor == null)
            {
                m_entityProvidor = new EntityProvider();
            }

            // #120091 　#125106　のバグ修正

            // カレントウインドウを取得し、開いているかをチェック
            IRoot systemInfoRoot = null;
            systemInfoRoot = m_entityProvidor.FindRoot("SystemInfo");
            if (null == systemInfoRoot)
            {
                throw new Gxw3SystemException();
            }
            IWindowControl windowControl = null;
            windowControl = (systemInfoRoot.FindFirstDescendant(SystemInfoTypes.WindowControl)) as IWindowControl;
            if (null == windowControl)
            {
                throw new Gxw3SystemException();
            }
            ulong[] ullElementIdList = windowControl.GetElementIdList();

            // 開いているGXW3オブジェクト(TreeView)を取得
            IRoot openProjectRoot = null;
            openProjectRoot = m_entityProvidor.FindRoot("Project");
            if (null == openProjectRoot)
            {
                throw new Gxw3SystemException();
            }

            IProjectAndTreeViewBridge openProject = null;
            openProject = (openProjectRoot.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge)) as IProjectAndTreeViewBridge;
            if (null == openProject)
            {
                throw new Gxw3SystemException();
            }

            //  呼び出された側のGlobalが開かれているかをチェック

            //  #120091　TreeNodeに内容がなく、ウインドウが開いている場合、GetProjectElementIdが
            //  0を返してくるので下記のように実装することにしました           

            foreach (ulong one_ullElementId in ullElementIdList)
            {
                ulong ullPjtDataId = 0;
                // Each open window's element id is translated to a project element id before the
                // compare, and the loop stops at the first match.
                ullPjtDataId = openProject.GetProjectElementId(one_ullElementId);
                if (m_ulSetPouId == ullPjtDataId)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        private string CreateAutoLabelName()
        {
            // Builds a name from the project's label naming pattern when auto-naming is on;
            // otherwise the pattern is empty and so is the result. Text outside % pairs is copied,
            // and a token between two % is replaced: Type by the class text, Prefix by the type
            // text, Row by the chosen row, Device by the device text. Any other token adds
            // nothing.
            string szNewLabelName = string.Empty;
            string szOptionName = string.Empty;
            int iOperatorPosi = -1;

            try
            {
                if (m_entityProvidor == null)
                {
                    m_entityProvidor = new EntityProvider();
                }

                IRoot ProjectRoot = null;
                IOptionFolder opfroot = null;
                IOption opt = null;
                string AutoNameLabelOption = string.Empty;

                //ユーザオプションの"使用ラベル"オプションフォルダから"オートネーム"オプションを取得
                ProjectRoot = m_entityProvidor.FindRoot("Project");
                if (null != ProjectRoot)
                {
                    opfroot = ProjectRoot.FindFirstDescendant(OptionTypes.OptionFolder) as IOptionFolder;
                    if (null != opfroot)
                    {
                        opt = opfroot.FindChild("Label") as IOption;
                        // The Label option must exist and its ActiveAutoNamingConvertion flag must
                        // be set before the pattern is read.
                        if ((null != opt) && opt["ActiveAutoNamingConvertion"])
                        {
                            AutoNameLabelOption = opt.get_Value("NamingConvertion");
                        }
                    }
                }
                // Each pass takes literal text up to a %, then a token up to the next %. Example:
                // pattern a%Type%_%Row% with class VAR and row 12: the first pass appends a and
                // VAR, the second _ and 12, giving aVAR_12.
                while (0 < AutoNameLabelOption.Count())
                {

                    // #113342　オートネームの設定値作り直し
                    // 値の先頭から検索し始め、初めに見つけた「％」からもう一回検索し始めて
                    // もう一回目の「％」の間の文字列で比較する
                    iOperatorPosi = AutoNameLabelOption.IndexOf("%");
                    if (-1 == iOperatorPosi)
                    {
                        szNewLabelName += AutoNameLabelOption;
                        AutoNameLabelOption = string.Empty;
                        continue;
                    }
                    else
                    {
                        szNewLabelName += AutoNameLabelOption.Substring(0, iOperatorPosi);
                        AutoNameLabelOption = AutoNameLabelOption.Remove(0, iOperatorPosi + 1);

                        //次の「％」の位置を探す
                        iOperatorPosi = AutoNameLabelOption.IndexOf("%");
                        // An opening % without a closing one: the rest is appended literally and
                        // the % itself is dropped, so ab%cd gives abcd.
                        if (-1 == iOperatorPosi)
                        {
                            szNewLabelName += AutoNameLabelOption;
                            AutoNameLabelOption = string.Empty;
                            continue;
                        }
                        else
                        {
                            szOptionName = AutoNameLabelOption.Substring(0, iOperatorPosi);
                            AutoNameLabelOption = AutoNameLabelOption.Remove(0, iOperatorPosi + 1);
                        }
                    }
                    //オプションの設定値とのチェック
                    if (szOptionName.Equals("Type"))//変数か定数かのchk
                    {
                        // Token names are compared case-sensitively in independent checks, of
                        // which at most one can match.
                        szNewLabelName += m_szClassData;
                    }
                    if (szOptionName.Equals("Prefix"))//[変数の型]のチェック、今の補足的にはラベル名ではチェックできないので、補足が呼ぶprefixで判定する
                    {
                        szNewLabelName += m_szLabelName;
                    }
                    if (szOptionName.Equals("Row"))
                    {

                        // Uses the row chosen in the row combo, which is the insert position, not
                        // the source row.
                        int iRowIndex = m_iSelRow;
                        szNewLabelName += iRowIndex.ToString();
                    }
                    if (szOptionName.Equals("Device"))
                    {
                        szNewLabelName += m_szDeviceName;
                    }

                }

            }
            catch
            {
                // On any exception the partial name is discarded and an empty name is returned.
                szNewLabelName = string.Empty;//#119610　オートネーム存在チェックで手動結果が取れていたのを追加
            }

            return szNewLabelName;
        }

        // エラーメッセージボックス表示
        protected void ShowErrorMassageBox(CheckResult checkResult)
        {
            // The text comes from MakeErrorMessageString; the caption is always the error-format
            // string, SUCCESS included, and only SystemDataGetError switches the icon to Error.
            String szMessage = MakeErrorMessageString(checkResult);
            MessageBoxIcon eMessageBoxIcon = MessageBoxIcon.Asterisk;

            if (CheckResult.SystemDataGetError == checkResult)
            {
                eMessageBoxIcon = MessageBoxIcon.Error;
            }


            MessageBox.Show(
                szMessage,
                m_szMultiLangResource.GetString(GXW3StringID.IDS_ERROR_MESSAGE_FORMAT),
                MessageBoxButtons.OK,
                eMessageBoxIcon);
        }

        // エラー文章(メッセージボックス表示内容)作成処理
        private string MakeErrorMessageString(CheckResult checkResult)
        {
            String szMessage = string.Empty;
            {
                // Any value other than the two listed leaves the message empty.
                switch (checkResult)
                {
                    case CheckResult.SUCCESS:
                        {
                            szMessage = m_szMultiLangResource.GetString(GXW3StringID.IDS_FINISH_INSERT_DIMSTRUCT_TO_GLOBAL);
                            break;
                        }
                    case CheckResult.SystemDataGetError:
                        {
                            // This id comes from the common string table and is cast to the
                            // dialog's id type for the lookup.
                            szMessage = m_szMultiLangResource.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION);
                            break;
                        }
                }
            }

            return szMessage;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult.Cancel set in the designer; this handler
            // sets the same value.
            DialogResult = DialogResult.Cancel;
        }

        private void CheckBoxSameGlobal_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the flag read by OK and GetIsSameGlobalName in step with the box.
            m_bIsSameGlobalName = m_checkBoxSameGlobal.Checked;
        }

        private void ComboBoxRowNos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The '-' entry leaves m_iSelRow unchanged; every other entry is a number written
                // by SetComboBoxRowNos.
                if (m_comboBoxRowNos.Items[m_comboBoxRowNos.SelectedIndex].ToString().CompareTo("-") != 0)
                {
                    m_iSelRow = Convert.ToInt32(m_comboBoxRowNos.Items[m_comboBoxRowNos.SelectedIndex]);
                }
            }
            catch (FormatException)
            {
                // A non-numeric entry shows the error box and closes the dialog with Cancel.
                this.ShowErrorMassageBox(CheckResult.SystemDataGetError);
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal, and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls at fixed positions in a 514 by 226 client area and hooks the combo,
        /// check box and button handlers and the Load event. OK is the accept button and Cancel the
        /// cancel button, so Enter and Esc reach them.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelIcon = new System.Windows.Forms.Panel();
            this.m_labelMessage = new System.Windows.Forms.Label();
            this.m_globalLabelNames = new System.Windows.Forms.Label();
            this.m_comboBoxGlobalNames = new System.Windows.Forms.ComboBox();
            this.m_labelRowNos = new System.Windows.Forms.Label();
            this.m_comboBoxRowNos = new System.Windows.Forms.ComboBox();
            this.m_labelEmptyMessage = new System.Windows.Forms.Label();
            this.m_checkBoxSameGlobal = new System.Windows.Forms.CheckBox();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_panelIcon
            // 
            this.m_panelIcon.Location = new System.Drawing.Point(25, 15);
            this.m_panelIcon.Name = "m_panelIcon";
            this.m_panelIcon.Size = new System.Drawing.Size(32, 32);
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.Location = new System.Drawing.Point(72, 15);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(420, 45);
            // 
            // m_globalLabelNames
            // 
            this.m_globalLabelNames.Location = new System.Drawing.Point(40, 84);
            this.m_globalLabelNames.Name = "m_globalLabelNames";
            this.m_globalLabelNames.Size = new System.Drawing.Size(172, 20);
            this.m_globalLabelNames.TabIndex = 3;
            this.m_globalLabelNames.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_comboBoxGlobalNames
            // 
            this.m_comboBoxGlobalNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGlobalNames.FormattingEnabled = true;
            this.m_comboBoxGlobalNames.Location = new System.Drawing.Point(222, 84);
            this.m_comboBoxGlobalNames.Name = "m_comboBoxGlobalNames";
            this.m_comboBoxGlobalNames.Size = new System.Drawing.Size(232, 20);
            this.m_comboBoxGlobalNames.TabIndex = 4;
            this.m_comboBoxGlobalNames.SelectedIndexChanged += new System.EventHandler(this.ComboBoxGlobalNames_SelectedIndexChanged);
            // 
            // m_labelRowNos
            // 
            this.m_labelRowNos.Location = new System.Drawing.Point(40, 117);
            this.m_labelRowNos.Name = "m_labelRowNos";
            this.m_labelRowNos.Size = new System.Drawing.Size(172, 20);
            this.m_labelRowNos.TabIndex = 5;
            this.m_labelRowNos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_comboBoxRowNos
            // 
            this.m_comboBoxRowNos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRowNos.FormattingEnabled = true;
            this.m_comboBoxRowNos.Location = new System.Drawing.Point(222, 117);
            this.m_comboBoxRowNos.Name = "m_comboBoxRowNos";
            this.m_comboBoxRowNos.Size = new System.Drawing.Size(95, 20);
            this.m_comboBoxRowNos.TabIndex = 6;
            this.m_comboBoxRowNos.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRowNos_SelectedIndexChanged);
            // 
            // m_labelEmptyMessage
            // 
            this.m_labelEmptyMessage.ForeColor = System.Drawing.Color.Red;
            this.m_labelEmptyMessage.Location = new System.Drawing.Point(326, 117);
            this.m_labelEmptyMessage.Name = "m_labelEmptyMessage";
            this.m_labelEmptyMessage.Size = new System.Drawing.Size(150, 25);
            this.m_labelEmptyMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_checkBoxSameGlobal
            // 
            this.m_checkBoxSameGlobal.AutoSize = true;
            this.m_checkBoxSameGlobal.Location = new System.Drawing.Point(74, 153);
            this.m_checkBoxSameGlobal.Name = "m_checkBoxSameGlobal";
            this.m_checkBoxSameGlobal.Size = new System.Drawing.Size(80, 16);
            this.m_checkBoxSameGlobal.Text = "checkBox1";
            this.m_checkBoxSameGlobal.UseVisualStyleBackColor = true;
            this.m_checkBoxSameGlobal.CheckedChanged += new System.EventHandler(this.CheckBoxSameGlobal_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(343, 187);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 24);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.TabStop = true;
            this.m_buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(427, 187);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 24);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "キャンセル";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonOK.TabStop = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // StructGlobalLabelCopyDlg
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoSize = true;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(514, 226);
            this.Controls.Add(this.m_labelEmptyMessage);
            this.Controls.Add(this.m_globalLabelNames);
            this.Controls.Add(this.m_comboBoxGlobalNames);
            this.Controls.Add(this.m_labelRowNos);
            this.Controls.Add(this.m_comboBoxRowNos);
            this.Controls.Add(this.m_checkBoxSameGlobal);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_panelIcon);
            this.Controls.Add(this.m_labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StructGlobalLabelCopyDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.StructGlobalLabelCopyDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
