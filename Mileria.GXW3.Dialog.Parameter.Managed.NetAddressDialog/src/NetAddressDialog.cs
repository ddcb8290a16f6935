/*
 * Modal dialog that lets the user pick a network slave's IP address for an axis parameter cell.
 * The host calls SetDialogInfo first, passing the cell's current value and the axis type. It then
 * calls DoModal, which creates the string table and runs GetInitialData. For encoder axes that
 * step reads the encoder type through the PVD parser and the parameter bridge, and it loads the
 * slave list from the project's motion configuration. BuildForm then fills a grid filtered by
 * CANopen CiA402 compatibility and the form is shown. OK stores the chosen row's address in
 * m_IpAddress, and GetDialogInfo hands it back under the cell's original key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;


#region using

using Mileria.GXW3.Dialog.Share.Managed;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.PVD;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

#endregion
namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    /// <summary>
    /// NetAddress Select Dialog class
    /// </summary>
    public partial class NetAddressDialog : Form, IParameterDlgBase, IDialog
    {
        #region Constants

        /// <summary>
        /// Column indices and pixel widths of the slave grid. The code indexes columns only after
        /// checking that Cols.Count is greater than UnitName, meaning at least three columns exist.
        /// </summary>
        internal class SlaveListColType
        {
            public const int IpAddress = 0;
            public const int FormName = 1;
            public const int UnitName = 2;
            public static readonly int IpAddressWid = 100;
            public static readonly int FormNameWid = 150;
            public static readonly int UnitNameWid = 160;
        }

        /// <summary>
        /// Row 0 is the fixed title row, and slave rows start at 1.
        /// </summary>
        internal class SlaveListRowType
        {
            public const int Title = 0;
            public const int Items = 1;
        }

        /// <summary>
        /// PVD plugin and declaration names used to analyze the encoder-axis parameter tree.
        /// </summary>
        internal class AnalizeDefine
        {
            public const string PluginName = "AxisParameter";
            public const string DeclName_AxisEncoder = "AXIS_ENCODER";
        }

        #endregion

        #region Enumulate

        /// <summary>
        /// Chooses the message and icon shown by DispErrMsg.
        /// </summary>
        private enum ErrorCodeDefine
        {
            CommonException = 0,
            NetWorkConfigDataNotExist,
        };

        #endregion

        #region valiable

        private StringTable m_stringTable;               // StringTable class instance
        /// <summary>
        /// Becomes true only after SetDialogInfo finds the cell's own composite key in the map.
        /// GetInitialData refuses to continue while it is false.
        /// </summary>
        private bool m_ArgumentState = false;            // ArgumentState
        /// <summary>
        /// Column of the edited cell. It is reused as the column when the encoder type is read
        /// through the bridge.
        /// </summary>
        private int m_ColNo = 0;                         // ColNo
        private ParameterDialogBridge m_ParameterDialogBridge = null;   // Parameter Dialog BridgeClass
        /// <summary>
        /// Composite key of the edited cell, row | (col &lt;&lt; 32). A value of 0 means the key
        /// was not found.
        /// </summary>
        private long m_ItemKey = 0;                                     // KeyValue
        /// <summary>
        /// Axis type parsed from the non-key entry of the map and compared with the AxisType
        /// constants.
        /// </summary>
        private int m_AxisType = 0;                                     // Axis Type
        /// <summary>
        /// Read from the parameters only for encoder axes, so it stays 0 for every other axis type.
        /// </summary>
        private int m_EncoderType = 0;                                  // Encoder Type

        /// <summary>
        /// Holds the incoming address on entry and the chosen address after OK. It also selects
        /// which grid row is highlighted first.
        /// </summary>
        private string m_IpAddress = string.Empty;                      // IpAddress

        /// <summary>
        /// Starts as an empty array so the count properties work before the configuration is
        /// loaded. GetNetWorkConfigData replaces it.
        /// </summary>
        private ST_MUC_CCIE_SLAVE_INFO[] m_SlaveInfoArray = new ST_MUC_CCIE_SLAVE_INFO[0]; // Slave Info
        private bool IsExistSlaveInfoData    // Slave Info Data Exist
        {
            get
            {
                // True when at least one entry exists, whether or not any entry would pass the
                // slave filter.
                return (from slaveInfo in m_SlaveInfoArray select slaveInfo).Any();
            }
        }
        private int SlaveInfoDataCount      // Slave Info Data Count
        {
            get
            {
                // Counts every entry, filtered or not. It serves as the loop bound in
                // SetFlexGridSlaveListData and the range check in GetIpAddress.
                return (from slaveInfo in m_SlaveInfoArray select slaveInfo).Count();
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        private System.Windows.Forms.Panel flexGridAreaPanel;
        private System.Windows.Forms.Panel buttonAreaPanel;
        private C1FlexGridEx SlaveListFlexGrid;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        #endregion

        /// <summary>
        /// NetAddressDialog Constructor
        /// </summary>
        public NetAddressDialog()
        {
            InitializeComponent();
        }

        ~NetAddressDialog()
        {
            // The finalizer path passes false, so the component container is not disposed and only
            // base cleanup runs.
            Dispose(false);
        }

        #region Control Event

        private void OnForm_Load(object sender, EventArgs e)
        {
            SlaveListFlexGrid.Visible = true;
            // Gives the grid keyboard focus as soon as the dialog opens.
            ActiveControl = SlaveListFlexGrid;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Row 0 is the title row, so only a selected data row replaces m_IpAddress. Otherwise
            // OK returns the address that was passed in, unchanged.
            if ((0 < SlaveListFlexGrid.Selection.r1))
            {
                // Reads the displayed text of column 0, so the result is exactly what GetIpAddress
                // formatted, including any "#axis" suffix.
                m_IpAddress = SlaveListFlexGrid.GetCellText(SlaveListFlexGrid.Selection.r1, SlaveListColType.IpAddress);
            }
            // Setting DialogResult closes the modal form, and the value becomes the return of
            // ShowDialog in DoModal.
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        // ------------------------------------------------------------------------
        // (1)Initial Process
        // ------------------------------------------------------------------------
        private bool GetInitialData()
        {

            // Every failure path disables OK, shows a message and returns false, which makes
            // DoModal skip BuildForm and return Cancel without showing the form. The encoder type
            // must be read before IsExistEnableSlave runs, because that check tests it.
            if ((m_ArgumentState))
            {
                if (!GetSubParameterValue())
                {
                    OK.Enabled = false;
                    DispErrMsg(ErrorCodeDefine.CommonException);
                    return false;
                }


                // Slave情報取得
                if (GetNetWorkConfigData())
                {
                    // An empty slave list and a list with no slave usable for this axis both show
                    // the no-slave message.
                    if (!IsExistSlaveInfoData)
                    {
                        OK.Enabled = false;
                        DispErrMsg(ErrorCodeDefine.NetWorkConfigDataNotExist);
                        return false;
                    }
                    if (!IsExistEnableSlave())
                    {
                        OK.Enabled = false;
                        DispErrMsg(ErrorCodeDefine.NetWorkConfigDataNotExist);
                        return false;
                    }
                }
                else
                {
                    //Exception処理 表示中止
                    OK.Enabled = false;
                    DispErrMsg(ErrorCodeDefine.CommonException);
                    return false;
                }
            }
            else
            {
                //Exception処理 表示中止
                OK.Enabled = false;
                DispErrMsg(ErrorCodeDefine.CommonException);
                return false;
            }

            return true;

        }
        /// <summary>
        /// AnalyzeParameterDefine
        /// </summary>
        /// <param name="szPlugInName"></param>
        /// <param name="szDeclName"></param>
        /// <param name="pvdAccessor"></param>
        /// <returns></returns>
        private bool AnalyzeParameterDefine(string szPlugInName, string szDeclName, out Entity.Managed.Base.Product.IPVDAccessor pvdAccessor)
        {
            // Only reaching the end of the using block sets this to true, so every early return
            // reports failure.
            bool success = false;
            // Stays null unless PrepareParserMustRelease fills it. The caller checks both the
            // result and null before use, and releases it.
            pvdAccessor = null;

            // The provider is disposed on every exit, including the early returns.
            using (Entity.Managed.EntityProvider entityProvider = new Entity.Managed.EntityProvider())
            {
                // プロダクト情報
                Entity.Managed.Framework.IRoot root = entityProvider.FindRoot(Entity.Managed.Base.Product.RootName.Product);
                // Each lookup (product root, PVD helper, project, user culture) returns false when
                // missing. A failure at any of these steps leaves pvdAccessor null.
                if (root == null)
                {
                    return false;
                }
                Entity.Managed.Base.Product.IPVDHelper pvdHelper = root.FindFirstDescendant(Entity.Managed.Base.Product.Types.PVDHelper) as Entity.Managed.Base.Product.IPVDHelper;
                if (pvdHelper == null)
                {
                    return false;
                }

                // プロジェクト情報を取得
                Mileria.GXW3.Entity.Managed.Framework.IRoot rootProj = entityProvider.FindRoot(Entity.Managed.Base.ProjectInfo.Project.RootName.Project);
                if (rootProj == null)
                    return false;
                Entity.Managed.Base.ProjectInfo.Project.IProject prjPrj = rootProj.FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Entity.Managed.Base.ProjectInfo.Project.IProject;
                if (prjPrj == null)
                {
                    return false;
                }
                // The project's PC type and the user's culture name are inputs to parser
                // preparation.
                int pcType = prjPrj.PCType;

                // ユーザーカルチャー情報
                Entity.Managed.Framework.IRoot rootUser = entityProvider.FindRoot(Entity.Managed.Base.User.RootName.User);
                if (rootUser == null)
                {
                    return false;
                }
                Entity.Managed.Base.User.ICultureInfo userCultureInfo = rootUser.FindFirstDescendant(Entity.Managed.Base.User.Types.CultureInfo) as Entity.Managed.Base.User.ICultureInfo;
                if (userCultureInfo == null)
                {
                    return false;
                }
                string cultureName = userCultureInfo.GetCultureName();

                // PVDの初期化とプラグイン情報更新（必ず最後にRelease実行）
                Entity.Managed.Base.Product.PVD.Result result = pvdHelper.PrepareParserMustRelease(szPlugInName, pcType, Entity.Managed.Base.Product.PVD.Window_Type.TREE_WINDOW, cultureName, out pvdAccessor, rootProj.RootName);
                if (result != Entity.Managed.Base.Product.PVD.Result.NORMAL)
                {
                    return false;
                }

                // PVDの宣言情報（表示ツリー）
                result = pvdAccessor.AnalyzeTree(szDeclName, Entity.Managed.Base.Product.PVD.PKind.PKind_DEF);
                // On failure here the accessor is already prepared. The caller still disposes it
                // because it releases the accessor whether or not this method succeeded.
                if (result != Entity.Managed.Base.Product.PVD.Result.NORMAL)
                {
                    return false;
                }

                success = true;
            }
            return success;
        }

        /// <summary>
        /// GetSubParameterValue
        /// </summary>
        /// <returns></returns>
        private bool GetSubParameterValue()
        {
            // Axes other than encoder axes need no sub-parameter, so they succeed with
            // m_EncoderType left at 0.
            bool bRet = true;
            if (AxisType.Encoder == m_AxisType)
            {
                Entity.Managed.Base.Product.IPVDAccessor pvdAccessor;
                bRet = AnalyzeParameterDefine(AnalizeDefine.PluginName, AnalizeDefine.DeclName_AxisEncoder, out pvdAccessor);
                if (bRet && (null != pvdAccessor))
                {
                    Entity.Managed.Base.Product.PVD.ST_TREE_PATH_INFO[] treePathList = new Entity.Managed.Base.Product.PVD.ST_TREE_PATH_INFO[0];
                    // Lists the item paths of the analyzed tree, so the row that holds the encoder
                    // axis type item can be found by its path.
                    Entity.Managed.Base.Product.PVD.Result result = pvdAccessor.GetTreePathList(0, 0, Entity.Managed.Base.Product.PVD.Path_Type.ITEM_PATH, true, false, out treePathList);
                    if (result != Entity.Managed.Base.Product.PVD.Result.NORMAL)
                    {
                        bRet = false;

                    }
                    else
                    {
                        // Row 0 doubles as "not found", so a match at row 0 is treated the same as
                        // no match.
                        int iRow = 0;
                        foreach (var treePathInfo in treePathList)
                        {
                            if (Entity.Managed.Base.ProjectInfo.Project.PVDConstant.LabelPath.ItemPath_EncoderAxisType == treePathInfo.szItemPath)
                            {
                                iRow = (int)treePathInfo.dwRowNo;
                                break;
                            }
                        }

                        if (0 == iRow)
                        {
                            bRet = false;
                        }
                        else
                        {
                            if (null == m_ParameterDialogBridge)
                            {
                                bRet = false;
                            }
                            else
                            {
                                Dictionary<int, int> mapPosition = new Dictionary<int, int>();
                                // Asks the bridge for the single cell at (iRow, m_ColNo). The
                                // returned map is keyed by the same row.
                                mapPosition.Add(iRow, m_ColNo);

                                Dictionary<int, string> mapValue = new Dictionary<int, string>();
                                bRet = m_ParameterDialogBridge.GetValue(mapPosition, ref mapValue);
                                if (bRet)
                                {
                                    string value;
                                    bRet = mapValue.TryGetValue(iRow, out value);
                                    if (bRet)
                                    {
                                        // A null value converts to 0. A non-numeric string throws,
                                        // and DoModal's catch then shows the common error message.
                                        m_EncoderType = Convert.ToInt32(value);
                                    }
                                }
                            }
                        }
                    }
                }
                // The prepared parser is released here whether or not the read succeeded.
                (pvdAccessor as IDisposable)?.Dispose();
            }

            return bRet;
        }

        /// <summary>
        /// Depends on m_stringTable, which is created only in DoModal. Any code outside the two
        /// listed cases leaves the message empty, so nothing is shown.
        /// </summary>
        private void DispErrMsg(ErrorCodeDefine errCode)
        {
            string message = string.Empty;
            MessageBoxIcon icon = MessageBoxIcon.None;
            switch (errCode)
            {
                case ErrorCodeDefine.CommonException:
                    message = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION);
                    icon = MessageBoxIcon.Hand;
                    break;

                case ErrorCodeDefine.NetWorkConfigDataNotExist:
                    message = m_stringTable.GetString(GXW3StringID.IDS_COMMON_MSG_NO_SLAVE_DLG);
                    icon = MessageBoxIcon.Asterisk;
                    break;

                default:
                    message = string.Empty;
                    break;
            }
            if (!string.IsNullOrEmpty(message))
            {
                // The message box caption is the application name from the string table.
                MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, icon);
            }
        }

        /// <summary>
        /// Reads the slave list of the project's network configuration (its motion setting
        /// configuration data) into m_SlaveInfoArray. False when the project or the
        /// configuration data is missing.
        /// </summary>
        private bool GetNetWorkConfigData()
        {
            using (Entity.Managed.EntityProvider entityProvider = new Entity.Managed.EntityProvider())
            {
                Entity.Managed.Framework.IRoot rootProj = entityProvider.FindRoot(Entity.Managed.Base.ProjectInfo.Project.RootName.Project);
                if (rootProj == null)
                {
                    return false;
                }
                IMotionSettingConfigData configData = rootProj.FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Project.Types.MotionSettingConfigData) as IMotionSettingConfigData;
                if (configData == null)
                {
                    return false;
                }
                // GetSlaveInfo replaces the array. Only null counts as failure, so an empty array
                // returns true and GetInitialData then reports that no slave exists.
                configData.GetSlaveInfo(out m_SlaveInfoArray);
            }
            return (null != m_SlaveInfoArray);
        }

        /// <summary>
        /// Returns true as soon as one slave is CANopen-compatible with profile 402. That test is
        /// applied only to real axes and to encoder axes whose encoder type is DriveUnit. For any
        /// other axis or encoder type it returns false. This keeps the dialog from opening for
        /// those cases, matching the first two branches of the filter in SetFlexGridSlaveListData.
        /// </summary>
        private bool IsExistEnableSlave()
        {
            foreach (ST_MUC_CCIE_SLAVE_INFO slaveInfo in m_SlaveInfoArray)
            {
                if (m_AxisType == AxisType.Real)
                {
                    if (slaveInfo.stFixedParam.isCanOpenCompatible && CanProfileNum.CiA402 == slaveInfo.stFixedParam.ulCanProfileNum)
                    {
                        return true;
                    }
                }
                else if (m_AxisType == AxisType.Encoder && EncoderType.DriveUnit == m_EncoderType)
                {
                    if (slaveInfo.stFixedParam.isCanOpenCompatible && CanProfileNum.CiA402 == slaveInfo.stFixedParam.ulCanProfileNum)
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        // ------------------------------------------------------------------------
        // (2)Form Creation
        // ------------------------------------------------------------------------
        private void BuildForm()
        {
            ContextMenu = new ContextMenu();
            SlaveListFlexGrid.ContextMenu = new ContextMenu();

            // ColumnInfo in InitializeComponent creates three columns, so this guard normally
            // passes.
            if ((SlaveListColType.UnitName < SlaveListFlexGrid.Cols.Count))
            {
                SlaveListFlexGrid.Cols[SlaveListColType.IpAddress].Width = SlaveListColType.IpAddressWid;
                SlaveListFlexGrid.Cols[SlaveListColType.FormName].Width = SlaveListColType.FormNameWid;
                SlaveListFlexGrid.Cols[SlaveListColType.UnitName].Width = SlaveListColType.UnitNameWid;
            }

            // Normal rows are light blue and alternate rows white, giving striped rows. The
            // focused cell shows white text on the selected blue.
            SlaveListFlexGrid.Styles.Alternate.BackColor = System.Drawing.Color.White;
            SlaveListFlexGrid.Styles.Normal.BackColor = ColorDefine.Light_Blue;
            SlaveListFlexGrid.Styles.Focus.ForeColor = System.Drawing.Color.White;
            SlaveListFlexGrid.Styles.Focus.BackColor = ColorDefine.Selected_Blue;

            // センター
            if (0 < SlaveListFlexGrid.Rows.Count)
            {
                // Centers the title row. The data rows are later set to LeftCenter alignment.
                SlaveListFlexGrid.Rows[SlaveListRowType.Title].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            }

            SlaveListFlexGrid.AllowEditing = false;
            // Whole-row selection, so a click anywhere in a slave's row sets Selection.r1 for
            // OK_Click.
            SlaveListFlexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;

            // InitialString writes the title row first. SetFlexGridSlaveListData then truncates
            // the grid to that one row before adding slaves.
            InitialString();
            SetFlexGridSlaveListData();

            // Replaces the font family with the string table's font while keeping the current size
            // and style.
            Font = new Font(m_stringTable.GetFontName(), this.Font.Size, Font.Style);

        }

        /// <summary>
        /// Initialize easy string 
        /// </summary>
        private void InitialString()
        {
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_SELECT_IP_ADDRESS);
            // Title texts are written only when the three columns and the title row exist.
            if ((SlaveListColType.UnitName < SlaveListFlexGrid.Cols.Count) && (0 < SlaveListFlexGrid.Rows.Count))
            {
                SlaveListFlexGrid[SlaveListRowType.Title, SlaveListColType.IpAddress] = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_IP_ADDRESS);
                SlaveListFlexGrid[SlaveListRowType.Title, SlaveListColType.FormName] = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_TITLE_FORM_NAME);
                SlaveListFlexGrid[SlaveListRowType.Title, SlaveListColType.UnitName] = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_TITLE_UNIT_NAME);

            }

            OK.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_CANCEL);
        }

        /// <summary>
        /// ConvertIpAddress
        /// </summary>
        /// <param name="IpAddress"></param>
        /// <returns></returns>
        public static string ConvertIpAddress(ulong IpAddress)
        {
            if (IpAddress < 1)
            {
                return "";
            }
            else
            {
                return ((IpAddress & 0xff000000) >> 24).ToString() + "." +
                              ((IpAddress & 0x00ff0000) >> 16).ToString() + "." +
                              ((IpAddress & 0x0000ff00) >> 8).ToString() + "." +
                              (IpAddress & 0x000000ff).ToString();
            }
        }

        /// <summary>
        /// IsBaseUnit
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool IsBaseUnit(ulong Id)
        {
            // True only when the sub-ID equals 0x8000. GetIpAddress uses this to decide whether
            // the entry's own address is shown.
            return (Id == 0x8000);
        }

        /// <summary>
        /// GetIpAddress
        /// </summary>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        private string GetIpAddress(int dataIndex)
        {
            if (SlaveInfoDataCount > dataIndex)
            {
                if (IsBaseUnit(m_SlaveInfoArray[dataIndex].stFixedParam.ulStationSubID))
                {
                    return ConvertIpAddress(m_SlaveInfoArray[dataIndex].stFixedParam.ulIpAddress);
                }
                else
                {
                    for (int i = dataIndex - 1; i >= 0; i--)
                    {
                        if (SlaveInfoDataCount <= i)
                        {
                            break;
                        }
                        if (0 != m_SlaveInfoArray[i].stFixedParam.ulIpAddress)
                        {
                            return ConvertIpAddress(m_SlaveInfoArray[i].stFixedParam.ulIpAddress) + "#" + m_SlaveInfoArray[dataIndex].stPdoMapping[0].ucAxisID.ToString();
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// SetFlexGridSlaveListData
        /// </summary>
        private void SetFlexGridSlaveListData()
        {
            // With no entries the grid is left with only the title row created in
            // InitializeComponent.
            if (!IsExistSlaveInfoData)
            {
                return;
            }

            // Keeps the title row and drops any earlier data rows.
            SlaveListFlexGrid.Rows.Count = 1;        // Delete Exits Row Data
            int iRow = 1;
            // Defaults to the first data row when no listed address matches the incoming one.
            int iSelectRow = iRow;

            for (int iData = 0; iData < SlaveInfoDataCount; iData++)
            {
                // Real axes and DriveUnit encoder axes list only CANopen-compatible slaves with
                // profile 402. Encoder axes of any other encoder type list nothing. Other axis
                // types are not filtered.
                if (m_AxisType == AxisType.Real)
                {
                    if (!m_SlaveInfoArray[iData].stFixedParam.isCanOpenCompatible)
                    {
                        continue;
                    }
                    if (CanProfileNum.CiA402 != m_SlaveInfoArray[iData].stFixedParam.ulCanProfileNum)
                    {
                        continue;
                    }
                }
                else if ((m_AxisType == AxisType.Encoder) && (EncoderType.DriveUnit != m_EncoderType))
                {
                    continue;
                }
                else if ((m_AxisType == AxisType.Encoder) && (EncoderType.DriveUnit == m_EncoderType))
                {
                    if (!m_SlaveInfoArray[iData].stFixedParam.isCanOpenCompatible)
                    {
                        continue;
                    }
                    if (CanProfileNum.CiA402 != m_SlaveInfoArray[iData].stFixedParam.ulCanProfileNum)
                    {
                        continue;
                    }
                }

                string ipaddress = GetIpAddress(iData);
                // Adds one row per listed slave, so iRow equals Rows.Count - 1 after the growth
                // and the guard below holds.
                SlaveListFlexGrid.Rows.Count = SlaveListFlexGrid.Rows.Count + 1;
                if ((SlaveListColType.UnitName < SlaveListFlexGrid.Cols.Count) && (iRow < SlaveListFlexGrid.Rows.Count))
                {
                    SlaveListFlexGrid[iRow, SlaveListColType.IpAddress] = ipaddress;
                    SlaveListFlexGrid[iRow, SlaveListColType.FormName] = m_SlaveInfoArray[iData].szFormName;
                    SlaveListFlexGrid[iRow, SlaveListColType.UnitName] = m_SlaveInfoArray[iData].szUnitName;

                    // A case-insensitive match with the incoming address picks the row to
                    // preselect; if several rows match, the last one wins.
                    if (ipaddress.Equals(m_IpAddress, StringComparison.OrdinalIgnoreCase))
                    {
                        iSelectRow = iRow;
                    }

                    SlaveListFlexGrid.Rows[iRow].DataType = typeof(System.String);
                }
                iRow++;
            }
            // Runs only when data rows exist. It selects the preselected row and left-aligns every
            // data cell from row 1 to the last row, across columns 0 to 2.
            if (1 < SlaveListFlexGrid.Rows.Count)
            {
                SlaveListFlexGrid.Select(iSelectRow, SlaveListColType.IpAddress);
                C1.Win.C1FlexGrid.CellRange range = SlaveListFlexGrid.GetCellRange(1, SlaveListColType.IpAddress, SlaveListFlexGrid.Rows.Count - 1, SlaveListColType.UnitName);
                range.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            }

        }

        #region IParameterDlgBase Members

        /// <summary>
        /// Close
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Exceptions from Form.Close are shown as the common error message, and the method
            // returns true in every case.
            try
            {
                base.Close();
            }
            catch
            {
                // Exception―エラーメッセージダイアログ表示
                DispErrMsg(ErrorCodeDefine.CommonException);
            }

            return (true);      // Return Value 
        }
        /// <summary>
        /// DoModal
        /// </summary>
        /// <returns></returns>
        public DialogResult DoModal()
        {
            // Cancel is returned when the string table cannot be created, when initial data fails,
            // or when an exception occurs.
            DialogResult ret = DialogResult.Cancel;
            try
            {
                // StringTableクラスのインスタンス化
                // Creation a StringTable class
                m_stringTable = StringTable.CreateStringTable<NetAddressDialog>(this);

                // StringTable取得チェック
                // Check Get StringTable class
                if (m_stringTable != null)
                {
                    // Initial Process
                    if (GetInitialData())
                    {
                        // Create Dialog
                        BuildForm();

                        // Display Dialog
                        ret = ShowDialog();
                    }
                    else
                    {
                        ret = DialogResult.Cancel;	// Return Value処理中断
                    }
                }
            }
            catch
            {
                // Exception―エラーメッセージダイアログ表示
                DispErrMsg(ErrorCodeDefine.CommonException);
            }
            finally
            {
                // Runs on every path, so this instance cannot be shown again. Its fields, such as
                // m_IpAddress, stay readable for GetDialogInfo afterwards.
                this.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Operation : DoModeless
        /// </summary>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public bool DoModeless(IntPtr Parent)
        {
            // Modeless display is not provided, so this returns false without showing anything.
            return false;
        }
        /// <summary>
        /// SetDialogInfo
        /// </summary>
        /// <param name="iRowNo"></param>
        /// <param name="iColNo"></param>
        /// <param name="mapDlgInfo"></param>
        /// <param name="ulElementId"></param>
        /// <param name="BridgeClass"></param>
        /// <returns></returns>
        public bool SetDialogInfo(int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo, ulong ulElementId, ref ParameterDialogBridge BridgeClass)
        {
            try
            {
                // Resets the state on every call, so a failed call never leaves values from a
                // previous call in place.
                m_ArgumentState = false;
                m_ColNo = iColNo;
                m_ParameterDialogBridge = BridgeClass;

                m_ItemKey = 0;
                m_IpAddress = string.Empty;

                // Expects exactly two entries: the cell's own value under its composite key, and
                // the axis type under the other key. Any other count leaves m_ArgumentState false.
                if (2 == mapDlgInfo.Count)
                {
                    // For example, row 5 and column 3 give 5 | (3 << 32) = 0x0000000300000005.
                    Int64 compositionKey = ((Int64)iRowNo) | (((Int64)iColNo) << 32);
                    foreach (KeyValuePair<long, string> pair in mapDlgInfo)
                    {
                        if (compositionKey == pair.Key)
                        {
                            m_ItemKey = pair.Key;
                            m_IpAddress = pair.Value;
                            continue;
                        }

                        // The entry that does not match the key is parsed as the axis type. A
                        // non-numeric value throws, and the catch leaves m_ArgumentState false.
                        m_AxisType = Convert.ToInt32(pair.Value);
                    }

                    // A composite key of 0 (row 0, column 0) is treated as not found.
                    if (0 != m_ItemKey)
                    {
                        m_ArgumentState = true;
                    }
                }

            }
            catch
            {
                // Return value setting
                m_ArgumentState = false;
            }

            // Always returns true. Success reaches DoModal only through m_ArgumentState, which
            // GetInitialData checks.
            return true;
        }
        /// <summary>
        /// GetDialogInfo
        /// </summary>
        /// <param name="mapDlgInfo"></param>
        /// <returns></returns>
        public bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo)
        {
            try
            {
                // Replaces the map's contents with one entry that maps the original key to the
                // chosen address, or to the incoming address when nothing was chosen.
                mapDlgInfo.Clear();

                // 初期値を入力
                mapDlgInfo[m_ItemKey] = m_IpAddress;
            }
            catch
            {
                // Exception―エラーメッセージダイアログ表示
                DispErrMsg(ErrorCodeDefine.CommonException);
            }
            return true;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose of any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true the component container is released. The finalizer path skips
            // managed objects.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flexGridAreaPanel = new System.Windows.Forms.Panel();
            this.buttonAreaPanel = new System.Windows.Forms.Panel();
            this.SlaveListFlexGrid = new Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.SlaveListFlexGrid)).BeginInit();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();

            this.TableLayoutPanel.SuspendLayout();
            this.flexGridAreaPanel.SuspendLayout();
            this.buttonAreaPanel.SuspendLayout();
            this.SuspendLayout();

            this.ShowInTaskbar = false;

            // TableLayoutPanel
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.TabIndex = 6;
            TableLayoutPanel.RowCount = 3;
            TableLayoutPanel.ColumnCount = 1;
            TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 4f));
            TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 90f));
            TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 6f));
            TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            TableLayoutPanel.Size = new Size(740, 600);
            TableLayoutPanel.Dock = DockStyle.Fill;
            TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel.Controls.Add(this.flexGridAreaPanel, 0, 1);
            TableLayoutPanel.Controls.Add(this.buttonAreaPanel, 0, 2);

            // buttonAreaPanel
            buttonAreaPanel.TabIndex = 5;
            buttonAreaPanel.Name = "buttonAreaPanel";
            buttonAreaPanel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            buttonAreaPanel.AutoSize = true;
            buttonAreaPanel.Location = new System.Drawing.Point(294, 389);
            buttonAreaPanel.Controls.Add(OK);
            buttonAreaPanel.Controls.Add(Cancel);

            // OK
            OK.Location = new System.Drawing.Point(0, 0);
            OK.Name = "OK";
            OK.Size = new System.Drawing.Size(81, 25);
            OK.TabIndex = 3;
            OK.UseVisualStyleBackColor = true;
            OK.Click += new System.EventHandler(this.OK_Click);

            // Cancel
            Cancel.Location = new System.Drawing.Point(90, 0);
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(81, 25);
            Cancel.TabIndex = 4;
            Cancel.UseVisualStyleBackColor = true;
            Cancel.DialogResult = DialogResult.Cancel;
            Cancel.Click += new System.EventHandler(this.Cancel_Click);

            // SlaveListFlexGrid
            this.SlaveListFlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            SlaveListFlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.SlaveListFlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.SlaveListFlexGrid.AutoClipboard = true;
            this.SlaveListFlexGrid.AutoGenerateColumns = false;
            this.SlaveListFlexGrid.ColumnInfo = "3,0,0,0,0,90,Columns:";
            this.SlaveListFlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SlaveListFlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            SlaveListFlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.SlaveListFlexGrid.Location = new System.Drawing.Point(50, 150);
            this.SlaveListFlexGrid.Name = "SlaveListFlexGrid";
            SlaveListFlexGrid.Rows.Count = 1;
            SlaveListFlexGrid.Rows.DefaultSize = 18;
            SlaveListFlexGrid.Rows.Fixed = 1;
            this.SlaveListFlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.SlaveListFlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.SlaveListFlexGrid.Size = new System.Drawing.Size(400, 314);
            SlaveListFlexGrid.TabStop = true;
            this.SlaveListFlexGrid.TabIndex = 1;
            this.SlaveListFlexGrid.ExtendLastCol = false;

            // flexGridAreaPanel
            flexGridAreaPanel.Controls.Add(this.SlaveListFlexGrid);
            flexGridAreaPanel.Dock = DockStyle.Fill;
            flexGridAreaPanel.Location = new System.Drawing.Point(20, 30);
            flexGridAreaPanel.Name = "flexGridAreaPanel";
            flexGridAreaPanel.TabIndex = 2;

            // NetAddressDialog
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Size = new System.Drawing.Size(740, 600);
            Controls.Add(TableLayoutPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NetAddressDialog";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            AcceptButton = OK;
            this.Load += new System.EventHandler(this.OnForm_Load);

            this.TableLayoutPanel.ResumeLayout(false);
            this.TableLayoutPanel.PerformLayout();
            this.flexGridAreaPanel.ResumeLayout(false);
            this.flexGridAreaPanel.PerformLayout();
            this.buttonAreaPanel.ResumeLayout(false);
            this.buttonAreaPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.SlaveListFlexGrid)).EndInit();

            CancelButton = Cancel;

            this.MinimumSize = this.Size;
        }

        #endregion
    }
}
