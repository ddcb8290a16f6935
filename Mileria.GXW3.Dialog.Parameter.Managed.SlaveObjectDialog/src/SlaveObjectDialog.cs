/*
 * Shows a modal dialog where the user edits the slave object settings of one parameter element in
 * a grid, and moves those settings between the parameter tree, the grid and tab-separated files.
 * The host calls SetDialogInfo first, which creates the string table and keeps the bridge, row and
 * column. It then calls DoModal, which reads tree values through the bridge, has
 * SlaveObjectDataAccessor read the network config and build item info, and shows the form only if
 * every step succeeds. While the form is open, the buttons validate, reset, import or export
 * through the accessor and the grid control. Afterwards GetDialogInfo packs the accessor's values
 * into column/row keys for the host.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Dialog.Parameter.Managed;
    using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Utility.Managed.PVD;
    using Microsoft.VisualBasic.FileIO;

    /// <summary>
    /// Form implementing the parameter dialog interfaces for one element. m_cDataAccessor is the
    /// one store of item data, and the grid control receives it through InitializeControl.
    /// </summary>
    public class SlaveObjectDialog : Form, IParameterDlgBase, IDialog, IDisposable
    {
        /// <summary>
        /// Created in SetDialogInfo, so every text lookup, including the messages in DoModal's
        /// finally block, needs SetDialogInfo to have run first.
        /// </summary>
        StringTable m_stringTable;
        /// <summary>
        /// Bridge to the host's parameter tree, supplied by SetDialogInfo. DoModal reads tree cells
        /// through its GetValue.
        /// </summary>
        ParameterDialogBridge m_ParameterDialogBridge;
        /// <summary>
        /// Appended to the suggested export file name; the file content itself is tab-separated.
        /// </summary>
        private readonly string m_szCsvFileExtension = ".csv";
        private readonly string m_szCsvFileHeader = "SOD";
        private readonly string m_szCsvHeaderTag = "[HEADER]";
        /// <summary>
        /// Written as fields 2 and 3 of the header line; import counts these fields but doesn't
        /// compare them.
        /// </summary>
        private readonly string m_szCsvMajorVer = "0x0101";
        private readonly string m_szCsvMinorVer = "0x0000";
        /// <summary>
        /// Fourth header field, written alongside the UTF-16 encoding that CreateCSV uses.
        /// </summary>
        private readonly string m_szCsvFontCode_Unicode = "0";
        private ulong m_ulElementId;
        /// <summary>
        /// Column of the parameter tree this dialog edits. It is the column in every GetValue
        /// request and the upper 32 bits of the keys that GetDialogInfo builds.
        /// </summary>
        private int m_iColNo;
        /// <summary>
        /// Row handed over by SetDialogInfo and passed to the grid control when the form loads.
        /// </summary>
        private int m_iRowNo;
        /// <summary>
        /// Holds element, machine and item data. It is created in the constructor so that it exists
        /// before SetDialogInfo calls its Initialize.
        /// </summary>
        protected SlaveObjectDataAccessor m_cDataAccessor;

        /// <summary>
        /// Field indexes within a value line of the import/export file: label path first, then
        /// value.
        /// </summary>
        private enum CSV_COL : int
        {
            LABELPATH = 0,
            VALUE,
        }
        /// <summary>
        /// Line numbers of the file counted from 1: header, drive information, then value lines.
        /// </summary>
        private enum CSV_ROW : int
        {
            HEADER = 1,
            DRIVE_INFO,
            VALUE,
        }
        /// <summary>
        /// Selects the message DoModal shows when it ends without showing the form. ERR_EXIST also
        /// covers exceptions and any value not listed in the switch.
        /// </summary>
        private enum SLAVE_OBJECT_DIALOG_ERR : int
        {
            ERR_EXIST = 1,
            ERR_NOT_FUND,
            ERR_ADDRESS_EMPTY,
        }

        /// <summary>
        /// Builds the controls only. The string table and bridge arrive later through
        /// SetDialogInfo, and the captions are set on Load.
        /// </summary>
        public SlaveObjectDialog()
        {
            m_cDataAccessor = new SlaveObjectDataAccessor();
            InitializeComponent();
        }

        /// <summary>
        /// Finalizer path: Dispose(false) skips the managed components and the save dialog.
        /// </summary>
        ~SlaveObjectDialog()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// The title and the machine label are format strings; their placeholders receive the
        /// accessor's element name and form name respectively.
        /// </summary>
        private void _setStaticText()
        {
            String szText = String.Format(m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_TITLE), m_cDataAccessor.m_szElementName);
            this.Text = szText;
            this.OK.Text = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_BTN_OK);
            this.Cancel.Text = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_BTN_CANCEL);
            this.Import.Text = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_BTN_IMPORT);
            this.Export.Text = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_BTN_EXPORT);
            this.Default.Text = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_BTN_DEFAULT);
            String szLabel = String.Format(m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_LBL_MACHINE), m_cDataAccessor.m_szFormName);
            this.lblMachine.Text = szLabel;
        }

        /// <summary>
        /// Sets up the grid with the row, string table and accessor, then the captions. It runs on
        /// Load, so after DoModal has filled the accessor and called ShowDialog.
        /// </summary>
        private void BuildCtrl()
        {
            gridEditControl.InitializeControl(m_iRowNo, m_stringTable, m_cDataAccessor);
            _setStaticText();
        }

        private void OnForm_Load(object sender, EventArgs e)
        {
            BuildCtrl();
        }

        /// <summary>
        /// Commits any cell still being edited, so that CheckData validates what the user typed.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            //Check
            gridEditControl.FlexGrid.FinishEditing();
            int iErrRowNo = 0;
            string szMsg = "";
            // On failure CheckData fills iErrRowNo and szMsg. Returning without setting
            // DialogResult keeps the modal form open at the row the grid jumps to.
            if (false == m_cDataAccessor.CheckData(ref iErrRowNo, ref szMsg))
            {
                String szCaption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gridEditControl.Focus();
                gridEditControl.Jump(iErrRowNo);
                return;
            }

            // Setting DialogResult on a modally shown form closes it, so ShowDialog in DoModal
            // returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Also reached by Esc, because the form's CancelButton is this button.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Asks for confirmation first; only a Yes answer makes the grid load its default data.
        /// </summary>
        private void Default_Click(object sender, EventArgs e)
        {
            String szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_SET_DEFAULTDATA_CHECK);
            String szCaption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            if (DialogResult.Yes == MessageBox.Show(szMsg, szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                gridEditControl.SetDefaultData();
            }
        }
        
        /// <summary>
        /// Loads the chosen file through ReadCsvFile. A false result, from a missing file, a bad
        /// layout or an exception, becomes a single warning.
        /// </summary>
        private void Import_Click(object sender, EventArgs e)
        {
            DialogResult rslt = DialogResult.Cancel;
            openFileDialog.Filter = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_CSV_CSVFILTER);
            openFileDialog.Title = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_TITLE_IMPORT);
            openFileDialog.FileName = "";
            rslt = openFileDialog.ShowDialog();

            if (DialogResult.OK == rslt)
            {
                string szFilePath = openFileDialog.FileName;
                if (false == ReadCsvFile(szFilePath))
                {
                    String szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_FAILED_INPORT);
                    String szCaption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Runs whether or not a file was chosen, and returns activation to this dialog after
            // the file dialog closes.
            this.Activate();
        }
        
        /// <summary>
        /// Suggests a file name built as SOD, then the eight-digit yyyyMMdd date, then the form
        /// name, then .csv. It writes the file through CreateCSV, and any exception while writing
        /// becomes the generic exception message instead of leaving the handler.
        /// </summary>
        private void Export_Click(object sender, EventArgs e)
        {
            DialogResult rslt = DialogResult.Cancel;
            saveFileDialog.Filter = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_CSV_CSVFILTER);
            saveFileDialog.Title = m_stringTable.GetString(StringID.IDS_DLG_SLAVEOBJECT_TITLE_EXPORT);
            //Default File Name
            String szDate = System.DateTime.Now.ToString("yyyyMMdd");
            string szFileName = "";
            szFileName = m_szCsvFileHeader;
            szFileName += szDate;
            szFileName += m_cDataAccessor.m_szFormName;
            szFileName += m_szCsvFileExtension;
            saveFileDialog.FileName = szFileName;
            rslt = saveFileDialog.ShowDialog();

            if (DialogResult.OK == rslt)
            {
                string szFilePath = saveFileDialog.FileName;
                try
                {
                    CreateCSV(szFilePath);
                }
                catch (System.Exception)
                {
                    String szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_EXCEPTION);
                    String szCaption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            this.Activate();
        }


        //<summary>
        //[Close]
        //</summary>
        //<param name="">[なし]</param>
        //<returns>[true:正常終了 / false:異常終了]</returns>
        public bool Close()
        {
            // Any exception from base.Close is swallowed, so the method returns true in every
            // case.
            try
            {
                base.Close();
            }
            catch
            {
            }

            return true;
        }

        //<summary>
        //[Modal Show]
        //</summary>
        //<returns>[DialogResult]</returns>
        public System.Windows.Forms.DialogResult DoModal()
        {
            // Stays Cancel unless the form is actually shown; an exception anywhere below turns it
            // into Abort.
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.DialogResult.Cancel;

            // Set only after ShowDialog returns. While it is false, the finally block shows the
            // message chosen by emErrType.
            bool bIsShow = false;
            SLAVE_OBJECT_DIALOG_ERR emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
            try
            {
                // The steps must succeed in order: PVD accessor, parameter row numbers, tree
                // values, address, network config, item info, slave rows, their tree values, then
                // ApplyData. Any false result records a message kind and returns Cancel.
                if (false == m_cDataAccessor.CreatePVDAccessor())
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
                    return ret;
                }
                //Get Parameter::ComboBoxSet
                Dictionary<int, uint> dicParameterRowNo = new Dictionary<int, uint>();
                if (false == m_cDataAccessor.GetParameterWindowRowNo(ref dicParameterRowNo))
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
                    return ret;
                }

                //Get Value From Tree.
                //[GetValue]
                Dictionary<int, int> mapRowCol = new Dictionary<int, int>();
                // Turns each mapped row number into a request for this dialog's column. For
                // example, value 7 gives mapRowCol[7] = m_iColNo, so GetValue returns that cell's
                // text under key 7.
                foreach (KeyValuePair<int, uint> dicPair in dicParameterRowNo)
                {
                    mapRowCol[(int)dicPair.Value] = m_iColNo;
                }
                Dictionary<int, string> mapValue = new Dictionary<int, string>();
                if (false == m_ParameterDialogBridge.GetValue(mapRowCol, ref mapValue))
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
                    return ret;
                }

                //Check Address
                int iAddrValue = (int)dicParameterRowNo[m_cDataAccessor.LABEL_PATH_ADDRESS];
                // The address row is looked up without ContainsKey, so a missing entry throws and
                // ends in the catch as Abort. An empty address stops with the address-not-set
                // message instead.
                if ("" == mapValue[iAddrValue])
                {
                    //Show Error
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_ADDRESS_EMPTY;
                    return ret;
                }
                //Encoder AxisType
                string szAxisType = "";
                // The encoder axis type is optional; without its row, an empty string goes to
                // ReadNetWorkConfig.
                if (dicParameterRowNo.ContainsKey(m_cDataAccessor.LABEL_PATH_ENCODER_AXISTYPE))
                {
                    int iRowNo = (int)dicParameterRowNo[m_cDataAccessor.LABEL_PATH_ENCODER_AXISTYPE];
                    szAxisType = mapValue[iRowNo];
                }
                // A false result here or from CreateItemInfo shows the machine-not-found message
                // rather than the generic one.
                if (false == m_cDataAccessor.ReadNetWorkConfig(mapValue[iAddrValue], szAxisType))
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_NOT_FUND;
                    return ret;
                }
                //***********************
                //Create ItemInfo
                //***********************
                if (false == m_cDataAccessor.CreateItemInfo())
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_NOT_FUND;
                    return ret;
                }

                //Get Slave Row No.
                List<int> lstSlaveRowNo = new List<int>();

                if (false == m_cDataAccessor.GetSlaveItemRowNo(ref lstSlaveRowNo))
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
                    return ret;
                }

                //Get ReadOnly Aera
                Dictionary<int, int> mapRowColSetting = new Dictionary<int, int>();
                // A second GetValue pass reads the current tree values of the slave item rows,
                // which ApplyData loads into the accessor before the form appears.
                foreach (int iRowNo in lstSlaveRowNo)
                {
                    mapRowColSetting[iRowNo] = m_iColNo;
                }
                Dictionary<int, string> mapValueSetting = new Dictionary<int, string>();
                if (false == m_ParameterDialogBridge.GetValue(mapRowColSetting, ref mapValueSetting))
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
                    return ret;
                }
                //***********************
                //Apply Data
                //***********************
                if (false == m_cDataAccessor.ApplyData(mapValueSetting))
                {
                    emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
                    return ret;
                }
                //***********************
                //ShowDialog
                //***********************
                ret = ShowDialog();
                // Reached only after ShowDialog returns normally, so no error box follows a shown
                // dialog, whichever button closed it.
                bIsShow = true;
            }
            catch
            {
                // Abort marks an exception, as distinct from the Cancel of an early return.
                ret = System.Windows.Forms.DialogResult.Abort;
                emErrType = SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST;
            }
            finally
            {
                // The finally block also runs for every return inside try, so each early exit
                // above reaches this message box.
                if (!bIsShow)
                {
                    String szMsg = "";
                    switch (emErrType)
                    {
                        case SLAVE_OBJECT_DIALOG_ERR.ERR_EXIST:
                            szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_EXCEPTION);
                            break;
                        case SLAVE_OBJECT_DIALOG_ERR.ERR_NOT_FUND:
                            szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_NOTFOUND_MACHINE);
                            break;
                        case SLAVE_OBJECT_DIALOG_ERR.ERR_ADDRESS_EMPTY:
                            szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_NOTSETTING_ADDRESS);
                            break;
                        default:
                            szMsg = m_stringTable.GetString(StringID.IDS_ERRMSG_SLAVEOBJECT_EXCEPTION);
                            break;
                    }
                    String szCaption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(szMsg, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return ret;
        }

        //<summary>
        //[Modeless Show]
        //</summary>
        //<param name="Parent">[親ウィンドウハンドル]</param>
        //<returns>[true:正常終了 / false:異常終了]</returns>
        public bool DoModeless(IntPtr Parent)
        {
            // Shows the form without blocking and reports success; none of DoModal's data loading
            // runs on this path.
            Show();
            return true;
        }

        public void CreateCSV(string szPath)
        {
            //Create File
            using (StreamWriter sw = new StreamWriter(szPath, false, System.Text.Encoding.Unicode))
            {
                string szBuff = "";
                //[Header]
                szBuff = m_szCsvHeaderTag;
                szBuff += "\t";
                szBuff += m_szCsvMajorVer;
                szBuff += "\t";
                szBuff += m_szCsvMinorVer;
                szBuff += "\t";
                szBuff += m_szCsvFontCode_Unicode;
                szBuff += "\n";
                sw.Write(szBuff);

                //[Drive Infomation]
                szBuff = "";
                szBuff = m_cDataAccessor.m_szFormName;
                szBuff += "\t";
                szBuff += m_cDataAccessor.m_usModelCode.ToString();
                szBuff += "\n";
                sw.Write(szBuff);

                //[Value]
                szBuff = "";
                Dictionary<uint, SlaveObjectDataAccessor.stItemInfo> dicItemInfo
                    = new Dictionary<uint, SlaveObjectDataAccessor.stItemInfo>();
                m_cDataAccessor.GetItemInfo(ref dicItemInfo);
                foreach (KeyValuePair<uint, SlaveObjectDataAccessor.stItemInfo> itemInfo in dicItemInfo)
                {
                    szBuff = "";
                    szBuff = itemInfo.Value.szLabelPath;
                    szBuff += "\t";
                    szBuff += itemInfo.Value.szValue;
                    szBuff += "\n";
                    sw.Write(szBuff);
                }

                //Close
                sw.Close();
            }
        }

        /// <summary>
        /// Returns false for a missing file, for a first line that isn't four fields starting with
        /// [HEADER], for a value line without exactly two fields, or for any exception; otherwise
        /// it returns true.
        /// </summary>
        public bool ReadCsvFile(string szFileName)
        {
            bool bRet = true;

            if(false == File.Exists(szFileName))
            {
                bRet = false;
            }
            else
            {
                try
                {
                    Dictionary<string, string> mapValue = new Dictionary<string, string>();
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(szFileName))
                    {
                        string szPath = "";
                        string szValue = "";
                        int iRow = 1;

                        //Set Parser Param
                        parser.SetDelimiters("\t");

                        //[ReadLine]
                        while (!parser.EndOfData)
                        {
                            string[] szAryLine = parser.ReadFields();

                            if (1 == iRow)
                            {
                                if (4 != szAryLine.Count())
                                {
                                    bRet = false;
                                    break;
                                }
                                if (m_szCsvHeaderTag != szAryLine[0])
                                {
                                    bRet = false;
                                    break;
                                }
                                iRow++;
                            }
                            else if (2 == iRow)
                            {
                                //Do Not Check at this version.
                                iRow++;
                            }
                            else
                            {
                                // Value lines need exactly two fields. For example, a line with a
                                // label path, a value and one more tab-separated field fails.
                                if (2 != szAryLine.Count())
                                {
                                    bRet = false;
                                    break;
                                }
                                szPath = szAryLine[(int)CSV_COL.LABELPATH];
                                szValue = szAryLine[(int)CSV_COL.VALUE];

                                // A label path seen again overwrites its earlier value, so the
                                // last line for a path wins.
                                mapValue[szPath] = szValue;
                            }
                        }

                        // Imported values go to the accessor first, and the grid then refreshes
                        // its display.
                        m_cDataAccessor.ApplyInportData(ref mapValue);

                        //Update Grid
                        gridEditControl.UpdateGridData();
                    }
                }
                catch(System.Exception)
                {
                    // Any exception from parsing or applying becomes false, which Import_Click
                    // reports as a failed import.
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Must run before DoModal. It creates the string table, initializes the accessor for the
        /// element, and keeps the bridge, row and column that DoModal and GetDialogInfo use. It
        /// always returns true.
        /// </summary>
        public bool SetDialogInfo(int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo, ulong ulElementId, ref Mileria.GXW3.Utility.Managed.PVD.ParameterDialogBridge BridgeClass)
        {
            m_stringTable = StringTable.CreateStringTable<SlaveObjectDialog>(this);
            m_ulElementId = ulElementId;
            m_cDataAccessor.Initialize(ulElementId, m_stringTable);
            m_ParameterDialogBridge = BridgeClass;
            m_iColNo = iColNo;
            m_iRowNo = iRowNo;
            return true;
        }

        /// <summary>
        /// Adds one entry per item to the caller's map, overwriting any existing key; it always
        /// returns true.
        /// </summary>
        public bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo)
        {
            Dictionary<uint, SlaveObjectDataAccessor.stItemInfo> dicItemInfo
                = new Dictionary<uint, SlaveObjectDataAccessor.stItemInfo>();
            m_cDataAccessor.GetItemInfo(ref dicItemInfo);
            foreach (KeyValuePair<uint, SlaveObjectDataAccessor.stItemInfo> itemInfo in dicItemInfo)
            {
                // The key puts the column in the upper 32 bits and the item's parameter row in the
                // lower 32 bits. For example, column 2 and row 5 give (2 << 32) + 5 = 8589934597.
                long lKey = m_iColNo;
                lKey <<= 32;
                lKey += (long)itemInfo.Value.uiParameterRowNo;
                mapDlgInfo[lKey] = itemInfo.Value.szValue;
            }
            return true;
        }

        /// <summary>
        /// When disposing, releases the components and the save dialog and clears that field, then
        /// runs the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && saveFileDialog != null)
            {
                saveFileDialog.Dispose();
                saveFileDialog = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 720x300 client area. The grid panel fills the middle, the machine label sits
        /// at the top, and the bottom row holds Import, Export and Default on the left with OK and
        /// Cancel on the right, every button anchored bottom-right. MinimumSize is taken after
        /// ClientSize is set, so the form can't shrink below its starting size. Esc maps to Cancel,
        /// and Load triggers BuildCtrl.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelFlexGridErea = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.gridEditControl = new GridEditControl();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Import = new System.Windows.Forms.Button();
            this.Export = new System.Windows.Forms.Button();
            this.Default = new System.Windows.Forms.Button();
            this.lblMachine = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.gridEditControl);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(720, 30);
            this.panelTop.TabIndex = 0;
            // 
            // panelFlexGridErea
            // 
            this.panelFlexGridErea.Controls.Add(this.gridEditControl);
            this.panelFlexGridErea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFlexGridErea.Location = new System.Drawing.Point(0, 0);
            this.panelFlexGridErea.Name = "panelFlexGridErea";
            this.panelFlexGridErea.Size = new System.Drawing.Size(720, 240);
            this.panelFlexGridErea.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 85);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(720, 35);
            this.panelBottom.TabIndex = 2;
            // 
            // gridEditControl
            // 
            this.gridEditControl.AutoSize = true;
            this.gridEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEditControl.Location = new System.Drawing.Point(2, 30);
            this.gridEditControl.Name = "gridEditControl";
            this.gridEditControl.Size = new System.Drawing.Size(690, 200);
            this.gridEditControl.TabIndex = 0;
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.Location = new System.Drawing.Point(510, 270);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(90, 25);
            this.OK.TabIndex = 4;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(610, 270);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(90, 25);
            this.Cancel.TabIndex = 5;
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Import
            // 
            this.Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Import.Location = new System.Drawing.Point(10, 270);
            this.Import.Name = "Import";
            this.Import.Size = new System.Drawing.Size(120, 25);
            this.Import.TabIndex = 1;
            this.Import.UseVisualStyleBackColor = true;
            this.Import.Click += new System.EventHandler(this.Import_Click);
            // 
            // Export
            // 
            this.Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Export.Location = new System.Drawing.Point(140, 270);
            this.Export.Name = "Export";
            this.Export.Size = new System.Drawing.Size(120, 25);
            this.Export.TabIndex = 2;
            this.Export.UseVisualStyleBackColor = true;
            this.Export.Click += new System.EventHandler(this.Export_Click);
            // 
            // Default
            // 
            this.Default.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Default.Location = new System.Drawing.Point(280, 270);
            this.Default.Name = "Default";
            this.Default.Size = new System.Drawing.Size(165, 25);
            this.Default.TabIndex = 3;
            this.Default.UseVisualStyleBackColor = true;
            this.Default.Click += new System.EventHandler(this.Default_Click);
            // 
            // lblMachine
            // 
            this.lblMachine.AutoSize = true;
            this.lblMachine.Location = new System.Drawing.Point(10, 10);
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Size = new System.Drawing.Size(66, 12);
            this.lblMachine.Text = "FormName：";
            // 
            // SlaveObjectDialog
            // 
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(720, 300);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Import);
            this.Controls.Add(this.Export);
            this.Controls.Add(this.Default);
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.panelFlexGridErea);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = this.Size;
            this.Name = "SlaveObjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid editor used by Load, OK validation, Default and Import; it receives the accessor in
        /// InitializeControl.
        /// </summary>
        private GridEditControl gridEditControl;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelFlexGridErea;
        private System.Windows.Forms.Panel panelBottom;
        protected System.Windows.Forms.Button OK;
        protected System.Windows.Forms.Button Cancel;
        protected System.Windows.Forms.Button Import;
        protected System.Windows.Forms.Button Export;
        protected System.Windows.Forms.Button Default;
        protected System.Windows.Forms.Label lblMachine;
        /// <summary>
        /// Reused for every export and released in Dispose.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

    }
}
