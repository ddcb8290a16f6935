/*
 * Edits link transfer entries between pairs of mounted network units in a 13-column grid, with
 * columns 1-6 as the B side and 7-12 as the W side. SetData builds a unit list from project
 * entities and a definition table, fills the sending and receiving combo boxes, lays out the grid,
 * loads the caller's entries into a ViewDataAccessor grouped by unit pair, and shows the first
 * pair. Each data row keeps a two-slot LinkTransferData array in UserData; typed, pasted and
 * cleared values go through the entry setters, and SaveGridData writes the row objects back under
 * the current pair before the pair changes and before each check. CheckProcess hands every stored
 * entry to an ICheck checker, moves the combo boxes to the pair of the first error and selects the
 * failing cell. GetData gives the caller the stored entries and the data assurance choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Derived classes can override AdJustRestoreString, GetUnitCount and CheckUnitCount, and can
    /// reach the combo boxes, the grid and the drop-down dictionary through protected members.
    /// Three pieces of state tie the members together: SrcUnitCur and DstUnitCur name the pair on
    /// screen, m_dataAccessor holds the entries of all pairs, and the UserData arrays of the grid
    /// rows hold the entries of the shown pair.
    /// </summary>
    public class LinkTransferDialog : Form
    {
        #region グローバル変数

        //外部データアクセス用インスタンス
        protected ViewDataAccessor m_dataAccessor = null;

        //ドロップダウンリスト表示用情報
        //キー：SRC側ネットワークユニット情報
        //値：DST側ネットワークユニット情報
        private Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>> m_dropDownList;

        //セルのスタイル定義
        public class CellStyleDef
        {
            /// <summary>
            /// Both colours are fixed when the object is built; SetCellStyleObject copies them into
            /// a grid cell style.
            /// </summary>
            private Color foreColor;
            private Color backColor;

            public CellStyleDef(Color frColor, Color bkColor)
            {
                this.foreColor = frColor;
                this.backColor = bkColor;
            }

            public Color ForeColor { get { return this.foreColor; } }
            public Color BackColor { get { return this.backColor; } }
        }

        /// <summary>
        /// These are the colours per cell type. SetCellStyleObject leaves a cell unchanged for a
        /// type not listed here.
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_cellStyleDef;

        //ユーザーデータのインデックス
        public enum LinkTransferUserDataIndex
        {
            /// <summary>
            /// The values are the slot indexes of each row's UserData array, which is why
            /// PrepareUserDataSet allocates an array of length 2.
            /// </summary>
            B_DATA              = 0,
            W_DATA              = 1,
        };

        //アクティブなネットワークユニット情報
        protected NetworkUnitInfo SrcUnitCur { get; set; }
        /// <summary>
        /// SrcUnitCur is a key of m_dropDownList and DstUnitCur an element of that key's list, and
        /// both are the very instances shown in the combo boxes. Dictionary lookups and the
        /// reference comparisons in CheckProcess and the Src handler depend on this, and
        /// SaveGridData files the rows under these two.
        /// </summary>
        protected NetworkUnitInfo DstUnitCur { get; set; }

        //データ検査用
        private ICheck m_checker = null;

        //デバイスの入力形式
        //true:端子入力形式, false:先頭末尾入力形式
        bool m_bInputPoint = false;

        //ダイアログ変更フラグ
        private bool DlgModified { get; set; }

        #endregion グローバル変数

        #region 初期化処理周り

        //コンストラクタ
        public LinkTransferDialog()
        {
            // InitializeComponent creates every control used by the later steps, so it must come
            // first. The later steps also depend on each other: InitializeControlString fills
            // DeviceSettingFormCombo, which ChangeDevInputType(false) then searches to select the
            // start/end item.
            InitializeComponent();

            //ビットマップ初期化
            this.Cut.Image = this.imageList1.Images["Cut"];
            // The keys Cut, Copy and Paste are the names InitializeComponent gives the image list
            // entries with SetKeyName; a key that is not there gives no image.
            this.Copy.Image = this.imageList1.Images["Copy"];
            this.Paste.Image = this.imageList1.Images["Paste"];

            //文字列初期化
            this.InitializeControlString();

            //セルスタイル初期化
            this.InitialCellStyle();

            //デバイス入力形式デフォルト
            this.ChangeDevInputType(false);

            //データアクセサ
            this.m_dataAccessor = new ViewDataAccessor();

            //ドロップダウンリスト
            this.m_dropDownList = new Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>>();

            //変更フラグOFF
            this.DlgModified = false;

            // The designed size becomes the smallest size the dialog can be resized to.
            this.MinimumSize = this.Size;
        }

        //文字列リソースの設定
        private void InitializeControlString()
        {
            this.Text                   = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_TITLE);

            this.OK.Text                = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_OK);
            this.Cancel.Text            = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_CANCEL);
            this.Check.Text             = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_CHECK);
            this.Default.Text           = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_BUTTON_DEFAULT);

            this.Cut.Text               = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_CUT);
            this.Copy.Text              = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_COPY);
            this.Paste.Text             = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_PASTE);
            this.Setting.Text           = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_SETTING);
            this.Start_End.Text         = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_START_END);
            this.Points_Start.Text      = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_POINT_START);

            this.SrcLabel.Text          = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_LABEL_SRC_UNIT);
            this.DstLabel.Text          = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_LABEL_DST_UNIT);

            this.DataAssuranceLabel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_LABEL_DATA_ASSURANCE);

            //端子/先頭末尾入力切替
            this.DeviceSettingFormLabel.Text  = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEVICE_SETTING_FORM);

            // DisplayMember "Value" shows the string of each KeyValuePair, while its bool Key
            // carries the form: false for start/end input, true for point input.
            // ChangeDevInputType and the SelectedIndexChanged handler read the Key.
            this.DeviceSettingFormCombo.DisplayMember = "Value";
            this.DeviceSettingFormCombo.Items.Add(new KeyValuePair<bool, string>(false,
                                                  StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEVICE_SETTING_FORM_START_END)));
            this.DeviceSettingFormCombo.Items.Add(new KeyValuePair<bool, string>(true,
                                                  StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEVICE_SETTING_FORM_POINT_START)));

            // This call comes after every text above is set, so a derived class can replace any of
            // them.
            this.AdJustRestoreString();
        }

        //派生先で処理内容が異なる要素に関する文字列の調整を行う
        protected virtual void AdJustRestoreString() {}

        //FlexGrid固定行文字列の設定
        private void InitializeFlexGridFixedRowString()
        {
            // The header texts are placed for exactly three fixed rows.
            if (this.FlexGrid.Rows.Fixed != 3)
            {
                return;
            }

            // Column 0's header is merged over rows 0-2 in SetupFlexGrid, so only this cell
            // carries its text.
            this.FlexGrid[0, 0] = "No.";

            // Row 0 of each side is filled with device names later by ShowFlexGridData.
            this.FlexGrid[0, 1] = string.Empty;
            // Row 1 labels each three-column group. Columns 1-3 and 7-9 hold the sending unit's
            // points, start and end, and columns 4-6 and 10-12 the receiving unit's, as
            // DispGridData writes them.
            this.FlexGrid[1, 1] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_B_DEV);
            this.FlexGrid[1, 4] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_W_DEV);

            // Row 2 names the single columns under each group in the order points, start, end,
            // repeated four times.
            this.FlexGrid[2, 1] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_POINT);
            this.FlexGrid[2, 2] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_START);
            this.FlexGrid[2, 3] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_END);
            this.FlexGrid[2, 4] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_POINT);
            this.FlexGrid[2, 5] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_START);
            this.FlexGrid[2, 6] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_END);

            this.FlexGrid[0, 7] = string.Empty;
            this.FlexGrid[1, 7] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_B_DEV);
            this.FlexGrid[1, 10] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_W_DEV);

            this.FlexGrid[2, 7] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_POINT);
            this.FlexGrid[2, 8] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_START);
            this.FlexGrid[2, 9] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_END);
            this.FlexGrid[2, 10] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_POINT);
            this.FlexGrid[2, 11] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_START);
            this.FlexGrid[2, 12] = StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_DEV_END);
        }

        //セルスタイルの初期化
        private void InitialCellStyle()
        {
            // Each cell type maps to a foreground and background pair from ColorDefine.
            // UpdateCellStyle picks Normal, Mask or Error for each data cell, and
            // SetCellStyleObject applies the pair.
            this.m_cellStyleDef = new Dictionary<CellType, CellStyleDef>()
            {
                {
                    CellType.Normal,
                    new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)
                },
                {
                    CellType.Default,
                    new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)
                },
                {
                    CellType.Mask,
                    new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)
                },
                {
                    CellType.Error,
                    new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)
                },
                {
                    CellType.Readonly,
                    new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Control)
                },
            };
        }

        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="EdittingData"></param>
        /// <param name="useDataAssurance"></param>
        /// <param name="MNetUnitInfoList"></param>
        /// <param name="UnitCombo"></param>
        /// <param name="Checker"></param>
        /// <param name="iRowCount"></param>
        /// <returns>bool</returns>
        public bool SetData(List<LinkTransferData> EdittingData, bool useDataAssurance,
                   List<Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo>  MNetUnitInfoList,
                   ST_PARAM_WNDINFO_LINKTRANSFER_COMBO UnitCombo,
                   ICheck Checker,int iRowCount)
        {
            //アクティブなネットワークユニット群の作成
            List<NetworkUnitInfo> UnitList = this.CreateTargetUnitList(MNetUnitInfoList, UnitCombo);

            //ネットワークユニットの数取得
            int iUnitCount = this.GetUnitCount(UnitList);

            //実装ユニット数チェック
            if(! this.CheckUnitCount(iUnitCount))
            {
                // A count under two has already shown its message in _CheckUnitCount. The grid is
                // then not built, and the caller gets false.
                return false;
            }

            //ドロップダウンリスト作成
            if(! this.SetupDropDownList(UnitList))
            {
                // Besides filling both combo boxes, SetupDropDownList sets SrcUnitCur and
                // DstUnitCur, which the display steps below need.
                return false;
            }

            //FlexGrid構築
            this.SetupFlexGrid( iRowCount);

            //データ保証機能
            this.SetupDataAssurance(useDataAssurance);

            //外部データのパース
            this.m_dataAccessor.ParseData(EdittingData);

            //変更フラグOFF
            this.DlgModified = false;

            //先頭の送り側ネットワークユニットのデータ表示
            this.ShowFlexGridData(this.SrcUnitCur, this.DstUnitCur);
            // Column editing flags are applied only after SetupFlexGrid has given the grid its 13
            // columns and the rows have been filled for the first pair.
            this.ChengeAllowEditing(this.m_bInputPoint);

            //カラムサイズ調整
            for (int iCol = 0; iCol < 13; ++iCol )
            {
                // All 13 columns are sized after the data is shown, so widths fit the content.
                this.FlexGrid.AutoSizeCol(iCol);
            }

            //チェックオブジェクト
            this.m_checker = Checker;

            // The checker is stored last. Until it is set, CheckProcess treats the dialog as
            // having no checker and lets every entry pass.
            return true;
        }
        //ネットワークユニットの数を取得
        protected virtual int GetUnitCount(List<NetworkUnitInfo> UnitList)
        {
            // The dictionary is keyed by I/O number, so entries split from one unit by port count
            // once. The kind name kept is the last one seen.
            Dictionary<uint, string> UnitIONoList = new Dictionary<uint, string>();
            foreach (var UnitInfo in UnitList)
            {
                UnitIONoList[UnitInfo.IONo] = UnitInfo.UnitKindName;
            }

            // Example: one unit split into two port entries at I/O 0x20 plus another unit at 0x40
            // gives three list entries but a count of 2.
            return UnitIONoList.Count;
        }

        //ネットワークユニット数のチェック
        protected virtual bool CheckUnitCount( int iUnitCount )
        {
            // A derived class can override this to change the rule, or call _CheckUnitCount with
            // bShowMsg false to test without a message.
            return this._CheckUnitCount(iUnitCount, true);
        }
        //ネットワークユニット数のチェック(メッセージ表示)
        protected bool _CheckUnitCount( int iUnitCount ,bool bShowMsg)
        {
            // Two or more distinct units pass without a message.
            // Fewer units fail after their own message.
            if( 1 == iUnitCount )
            {
                if(bShowMsg)
                {
                    MessageBox.Show( StringResource.Instance.GetString( GXW3StringID.IDS_LINK_TRANSFER_WND_MESSAGE_ONE_UNIT ),
                                        StringResource.Instance.GetString( GXW3StringID.IDS_FORM_COMMON_MESSAGEBOX_TITLE ), MessageBoxButtons.OK,MessageBoxIcon.Information );
                }
                return false;
            }
            else if( 2 > iUnitCount )
            {
                // A count of 1 was handled above, so this branch takes 0 and shows the no-unit
                // message instead of the one-unit message.
                if(bShowMsg)
                {
                    MessageBox.Show( StringResource.Instance.GetString( GXW3StringID.IDS_LINK_TRANSFER_WND_MESSAGE_NO_UNIT ),
                                        StringResource.Instance.GetString( GXW3StringID.IDS_FORM_COMMON_MESSAGEBOX_TITLE ), MessageBoxButtons.OK, MessageBoxIcon.Information );
               }
                return false;
            }

            return true;
        }

        //ダイアログに設定されている内容を返す
        public void GetData(ref List<LinkTransferData> EdittingData, ref bool useDataAssurance)
        {

            EdittingData = new List<LinkTransferData>(this.m_dataAccessor.ToList());
            // This returns what SaveGridData last stored, not the grid itself; OK_Click saves
            // before the dialog closes. The list is new but holds the same LinkTransferData
            // objects.
            useDataAssurance = this.IsUsingDataAssurance();
        }

        //不正な列位置からデータ設定用の管理要素へ変換
        public static int ErrPosToTransferDataCol(ST_VIEW_EDEVICE Device, uint ErrPos)
        {
            // This maps a checker error position to a grid column: B side (1-6) or W side (7-12),
            // chosen by the device code. 7 gives points, 5 the sending start, 100 the sending end
            // and 6 the receiving start. 0 gives -1, which CheckProcess treats as having no cell.
            // Any other position gives 0, the row-number column.
            int iFlexCol = 0;
            switch (ErrPos)
            {
            case 5:
                // The side comes from the entry's own sending device code. The same ErrPos 5
                // therefore maps to column 2 for a B code and to column 8 otherwise.
                iFlexCol = ViewDataAccessor.IsBDevCode(Device.ucDevCode)?2:8;
                break;
            case 6:
                iFlexCol = ViewDataAccessor.IsBDevCode(Device.ucDevCode)?5:11;
                break;
            case 7:
                iFlexCol = ViewDataAccessor.IsBDevCode(Device.ucDevCode)?1:7;
                break;
            case 100:
                iFlexCol = ViewDataAccessor.IsBDevCode(Device.ucDevCode)?3:9;
                break;
            case 0:
                iFlexCol = -1;
                break;
            default:
                break;
            }

            return iFlexCol;
        }
        #endregion 初期化処理周り

        #region ドロップダウンリスト作成処理
        //アクティブなネットワークユニット群の作成
        private List<NetworkUnitInfo> CreateTargetUnitList(List<Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo> MNetUnitList,
                                                            ST_PARAM_WNDINFO_LINKTRANSFER_COMBO UnitCombo)
        {
            // Units are listed in the order of MNetUnitList. A single unit can add several
            // entries, one per matching definition.
            List<NetworkUnitInfo> UnitList = new List<NetworkUnitInfo>();

            foreach(var MNetUnit in MNetUnitList)
            {
                // Only mounted units are offered.
                if(MNetUnit.GetSystemMounting())
                {   //実装状態

                    NetworkUnitInfo Unit = new NetworkUnitInfo();
                    List<NetworkUnitInfo> PortUnitList = new List<NetworkUnitInfo>();       //CCIE,PORTで使用

                    bool bAddFlg = false;                                       //ユニット登録フラグ
                    Unit.IONo = MNetUnit.GetIONo();

                    //ユニット種別キー取得
                    string strUnitKey = string.Empty;
                    // Element name and module function kind string together select the unit key
                    // through the element links. The key then picks the unit definitions in the
                    // loop below.
                    string strElementName = MNetUnit.Name;                                             //ユニットの要素名
                    string strFlex = MNetUnit.GetModuleFuncKindStr();                                  //ユニット機種識別文字
                    foreach (var ElementLink in UnitCombo.stElemLinks)
                    {
                        // If several links match, the last one wins.
                        if (strElementName == ElementLink.szKey1_ElemName && strFlex == ElementLink.szKey2_ModuleFuncKindStr)
                        {
                            strUnitKey = ElementLink.szValue_UnitKey;
                        }
                    }

                    foreach (var UnitDef in UnitCombo.stUnitDefs)
                    {
                        // Every definition with this key is tried, so a unit with two matching
                        // definitions yields two entries.
                        if (strUnitKey == UnitDef.szUnitKey_Link)
                        {
                            uint dwMode;
                    
                            //モード取得
                            if (!EntityAccessor.GetParameterSettingMode(MNetUnit, out dwMode))
                            {   //FLOW を使用しない設定のとき 対象外
                                // The break leaves the whole definition loop, so no further
                                // definitions are tried for this unit.
                                break;
                            }
                    
                            // A Read mode also ends the loop. Entries already added from earlier
                            // definitions of this unit stay in PortUnitList and are still added
                            // below.
                            if ((uint)ST_PARAM_COMMON_DEF.PARAM_MODE_READ == dwMode)
                            {   ////COMMONPARAMETERのIO設定がReadの場合 対象外
                                break;
                            }
                            // TypeName comes from the unit, while StationKindName and UnitKindName
                            // come from the definition. ToString shows them, and ViewDataAccessor
                            // groups entries by UnitKindName together with IONo.
                            Unit.TypeName = MNetUnit.GetUnitName();
                            Unit.StationKindName = UnitDef.szKindName;
                            Unit.UnitKindName = UnitDef.szItemKey1_Link;

                            //ポート2,CCIE用処理
                            if (UnitDef.bPort2CCIECorCCIEF)
                            {
                                // For these definitions the I/O number is taken from the first
                                // ParameterMELSECNETUnitInfo found under the same parent. Unit is
                                // reused across definitions, so this number also stays for later
                                // matches of the same unit.
                                var sibling = MNetUnit.Parent.FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo)[0] as Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                                Unit.IONo = sibling.GetIONo();
                            }

                            bAddFlg = true;
                            // bAddDevName starts false in every clone and is turned on below only
                            // when the unit produced more than one entry.
                            Unit.bAddDevName = false;

                            // A clone is stored per matching definition because Unit keeps being
                            // changed.
                            PortUnitList.Add(Unit.Clone());

                        }
                    }

                    //ポート2,CCIEの判定
                    if (bAddFlg)
                    {
                        // Several entries from one unit share its I/O number and type name.
                        // bAddDevName adds a side name to tell them apart in the combo boxes.
                        if (1 < PortUnitList.Count)
                        {   //登録数が複数の時 ポート2,CCIE
                            foreach (var PortUnit in PortUnitList)
                            {
                                PortUnit.bAddDevName = true;
                            }
                        }

                        // InsertRange at Count appends, so each unit's entries follow those of
                        // earlier units in definition order.
                        UnitList.InsertRange(UnitList.Count, PortUnitList);
                    }
                }
            }

            // A unit adds nothing when it is not mounted, has no matching definition, or its mode
            // lookup fails or gives Read before the first match.
            return UnitList;
        }

        //ドロップダウンリストの作成
        private bool SetupDropDownList(List<NetworkUnitInfo> UnitList)
        {
            //初期化
            this.m_dropDownList.Clear();
            // All three collections are cleared and refilled together. The dictionary keys are the
            // clones added to SrcComboBox here, so instances from an earlier fill stop being valid
            // keys.
            this.SrcComboBox.Items.Clear();
            this.DstComboBox.Items.Clear();

            //送り側追加
            foreach (var SrcUnit in UnitList)
            {
                // Each sending entry is a fresh clone with bDst false, so ToString gives the
                // sending text for a unit split by port.
                NetworkUnitInfo Src = SrcUnit.Clone();
                Src.bDst = false;

                this.SrcComboBox.Items.Add(Src);

                //送り先作成
                List<NetworkUnitInfo> Dst = new List<NetworkUnitInfo>();
                foreach (var DstUnit in UnitList)
                {
                    // Units sharing an I/O number are never offered as each other's receiver.
                    // Entries split from one unit by port therefore never pair with each other.
                    if( Src.IONo != DstUnit.IONo )
                    {
                        // Every receiver list gets its own clones marked bDst true, so the same
                        // unit is a different instance under each sender.
                        NetworkUnitInfo Dst2 = DstUnit.Clone();
                        Dst2.bDst = true;
                        Dst.Add(Dst2);
                    }
                }

                // The key is the clone placed in SrcComboBox. Equals and GetHashCode are not
                // overridden, so lookups must pass that same instance, as SrcComboBox.SelectedItem
                // does.
                this.m_dropDownList[Src] = Dst;
            }

            //デフォルト表示用アイテムをセット
            this.SrcComboBox.SelectedIndex = 0;
            // SrcComboBox is sorted, so index 0 is the entry whose text sorts first; for example
            // "0010:…" comes before "0020:…". SetData runs this only after CheckUnitCount found
            // two distinct I/O numbers. Every sender therefore has at least one receiver, and both
            // index-0 selections find an item.
            NetworkUnitInfo[] array = this.m_dropDownList[this.SrcComboBox.SelectedItem as NetworkUnitInfo].ToArray();
            this.DstComboBox.Items.AddRange(array);

            //選択中のネットワークユニット
            this.DstComboBox.SelectedIndex = 0;
            this.SrcUnitCur = this.SrcComboBox.SelectedItem as NetworkUnitInfo;
            this.DstUnitCur = this.DstComboBox.SelectedItem as NetworkUnitInfo;

            //リンクポイント拡張取得
            EntityAccessor.GetLinkPointExtendByIONumber(this.SrcUnitCur.IONo, ref this.SrcUnitCur.LinkPointExtend);
            // Clone does not copy LinkPointExtend, so it is read here for the two selected
            // instances. GetMaxLen and the entry setters use the flag.
            EntityAccessor.GetLinkPointExtendByIONumber(this.DstUnitCur.IONo, ref this.DstUnitCur.LinkPointExtend);

            return true;

        }
        #endregion ドロップダウンリスト作成処理

        #region 表示処理
        //FlexGridの構築
        private void SetupFlexGrid(int iRowCount)
        {
            // The form gets an empty ContextMenu here. The menu users see is contextMenuStrip1,
            // opened by FlexGrid_MouseUp and FlexGrid_KeyUp.
            this.ContextMenu = new ContextMenu();

            //行数設定
            this.FlexGrid.Rows.Count = iRowCount + 3;

            //固定行「３」
            this.FlexGrid.Rows.Fixed = 3;

            //列数設定（行ナンバーの固定列を足す）
            this.FlexGrid.Cols.Count = 13;

            //固定列数設定（行ナンバーの固定列）
            this.FlexGrid.Cols.Fixed = 1;

            //結合レイアウト
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            // Column 0's header spans all three header rows. Rows 0 and 1 span their column
            // groups.
            this.FlexGridMergeHeader(0, 0, 2, 0, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
            this.FlexGridMergeHeader(0, 1, 0, 6, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
            this.FlexGridMergeHeader(0, 7, 0, 12, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
            this.FlexGridMergeHeader(1, 1, 1, 3, C1.Win.C1FlexGrid.TextAlignEnum.CenterTop);
            this.FlexGridMergeHeader(1, 4, 1, 6, C1.Win.C1FlexGrid.TextAlignEnum.CenterTop);
            this.FlexGridMergeHeader(1, 7, 1, 9, C1.Win.C1FlexGrid.TextAlignEnum.CenterTop);
            this.FlexGridMergeHeader(1, 10, 1, 12, C1.Win.C1FlexGrid.TextAlignEnum.CenterTop);
            this.FlexGrid.GetCellRange(2, 1, 2, 12).StyleNew.TextAlign =
                C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;

            // Header text is written after the merges and after Rows.Fixed has become 3, which
            // InitializeFlexGridFixedRowString checks before it writes anything.
            InitializeFlexGridFixedRowString();

             //各行を初期化
            for (int iRow = 0; iRow < this.FlexGrid.Rows.Count; ++iRow)
            {
                //FlexGridBaseのIndexNoと画面検索用のIndex番号と対応。一致しない場合は古い行
                if (-1 != this.FlexGrid.Rows[iRow].DataIndex)
                {
                    //no(固定部分)の表示
                    this.FlexGrid[iRow, 0] = (this.FlexGrid.Rows[iRow].DataIndex + 1).ToString();
                    // The number shown is DataIndex + 1. For example, row 3 with DataIndex 0 shows
                    // 1, and with iRowCount 5 the data rows 3-7 show 1 to 5.
                    this.BuildFlexGridRow(iRow);
                }
            }

            // Row 3 is the first data row and is selected below, so it gets the current-row font
            // now. The selection handlers move the font afterwards.
            this.FlexGrid.Rows[3].StyleFixedNew.Font =
                new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold);

            //セルポイント設定
            if (this.m_bInputPoint)
            {
                // The first selected cell is the first input column of the form: column 1 (points)
                // in point form and column 2 (sending start) in start/end form, matching
                // CanInputCell.
                this.FlexGrid.Select(3, 1);
            }
            else
            {
                this.FlexGrid.Select(3, 2);
            }
        }

        //FlexGridの結合
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, C1.Win.C1FlexGrid.TextAlignEnum textAlign)
        {
            // Each range gets its own new style for the alignment before it joins MergedRanges.
            // With AllowMerging set to Custom, the grid merges only the ranges listed there.
            C1.Win.C1FlexGrid.CellRange cr = this.FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            cr.StyleNew.TextAlign = textAlign;
            this.FlexGrid.MergedRanges.Add(cr);
        }

        //指定ネットワークユニットのデータをDataStoreから抽出しFlexGridに表示
        protected void ShowFlexGridData(NetworkUnitInfo SrcUnit, NetworkUnitInfo DstUnit)
        {
            // If either unit is null, the grid is left exactly as it is.
            if (null == SrcUnit || null == DstUnit)
            {
                return;
            }

            // BeginUpdate and EndUpdate bracket the whole refill, so the grid repaints once and
            // not for each cell.
            this.FlexGrid.BeginUpdate();

            //ヘッダの文字列(B側デバイス文字列)
            this.FlexGrid[0, 1] = Helper.GetBColName(SrcUnit, DstUnit);

            //ヘッダの文字列(W側デバイス文字列)
            this.FlexGrid[0, 7] = Helper.GetWColName(SrcUnit, DstUnit);

            //行の初期化
            this.FlexGrid.Clear(C1.Win.C1FlexGrid.ClearFlags.Content | C1.Win.C1FlexGrid.ClearFlags.UserData, this.FlexGrid.Rows.Fixed, this.FlexGrid.Cols.Fixed, this.FlexGrid.Rows.Count - 1, this.FlexGrid.Cols.Count - 1);

            //ユニットに対応したデータリストの検索
            List<LinkTransferData> BSideResult = new List<LinkTransferData>();
            List<LinkTransferData> WSideResult = new List<LinkTransferData>();
            // The Clear above removed content and UserData from every data cell, so rows are
            // rebuilt only from the store. Entries of the previous pair are gone from the grid
            // from this point on, which is why callers save first. A pair with no group leaves
            // both lists empty and every row blank.
            this.m_dataAccessor.QueryData(SrcUnit, DstUnit, ref BSideResult, ref WSideResult);

            //FlexGridに表示
            foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
            {
                if (-1 != row.DataIndex)
                {
                    int iRowNo = row.Index;

                    // An entry appears in the row whose DataIndex equals its position in the
                    // side's list.
                    if (BSideResult.Count > row.DataIndex)
                    {
                        // PrepareUserDataSet creates the row array and a default entry for this
                        // slot, and the stored entry replaces that default at once. A side with no
                        // stored entry for this row keeps a null slot. Example: with 2 B and 5 W
                        // entries, rows 3-4 get both sides and rows 5-7 only W.
                        this.PrepareUserDataSet(iRowNo, (int)LinkTransferUserDataIndex.B_DATA);
                        (this.FlexGrid.Rows[iRowNo].UserData as LinkTransferData[])[(int)LinkTransferUserDataIndex.B_DATA] = BSideResult[row.DataIndex];
                    }
                    if (WSideResult.Count > row.DataIndex)
                    {
                        this.PrepareUserDataSet(iRowNo, (int)LinkTransferUserDataIndex.W_DATA);
                        (this.FlexGrid.Rows[iRowNo].UserData as LinkTransferData[])[(int)LinkTransferUserDataIndex.W_DATA] = WSideResult[row.DataIndex];
                    }

                    //画面表示
                    this.DispGridData((int)iRowNo);

                    //画面背景色
                    this.UpdateCellStyle((int)iRowNo);
                }
            }

            this.FlexGrid.EndUpdate();
        }

        //FlexGridの各行を初期化する
        private void BuildFlexGridRow(int iRow)
        {
            // Each cell gets its own style, so a later colour change touches only that cell.
            C1.Win.C1FlexGrid.CellStyle cs = this.FlexGrid.Styles.Add(string.Empty);
            cs.DataType = typeof(string);
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            // Column 0 gets the control background, with its horizontal border drawn in the same
            // colour.
            cs.BackColor = ColorDefine.BackColor_Control;
            cs.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
            cs.Border.Color = ColorDefine.BackColor_Control;
            this.FlexGrid.SetCellStyle(iRow, 0, cs);

            for (int iCol = 1; iCol <= 12; ++iCol)
            {
                cs = this.FlexGrid.Styles.Add(string.Empty);
                cs.DataType = typeof(string);
                // Data columns are right-aligned strings. Each cell has its own style object, and
                // UpdateCellStyle later changes only the colours of these styles.
                cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                this.FlexGrid.SetCellStyle(iRow, iCol, cs);
            }
        }

        //ユーザーデータの取得 B_Order/W_Orderユーザーデータ
        private LinkTransferData[] GetUserData(int iRow)
        {
            // The result is null until PrepareUserDataSet creates the array. The Clear in
            // ShowFlexGridData resets it for every data row.
            return this.FlexGrid.Rows[iRow].UserData as LinkTransferData[];
        }

        //ユーザーデータの取得
        private LinkTransferData GetUserData(int iRow, LinkTransferUserDataIndex DataIndex)
        {
            LinkTransferData[] LTData = this.GetUserData(iRow);

            // A row that was never edited and has no stored data has no array.
            if (null == LTData)
            {
                return null;
            }

            switch (DataIndex)
            {
            case LinkTransferUserDataIndex.B_DATA:
                return LTData[(int)LinkTransferUserDataIndex.B_DATA];
            case LinkTransferUserDataIndex.W_DATA:
                return LTData[(int)LinkTransferUserDataIndex.W_DATA];
            default:
                break;
            }
            return null;
        }

        //指定した列のデータ面を取得する
        private LinkTransferUserDataIndex DataSide(int iCol)
        {
            // Columns 1-6 are B. Every other column, including 0, counts as W.
            if ((1 <= iCol) && (iCol <= 6))
            {
                return LinkTransferUserDataIndex.B_DATA;
            }

            return LinkTransferUserDataIndex.W_DATA;
        }

        //ユーザーデータの準備（編集）
        private void PrepareUserDataEdit(int iRow, int iCol)
        {
            // Column 0 and columns past 12 prepare nothing here, while DataSide reports W for
            // them.
            if ((1 <= iCol) && (iCol <= 6))
            {
                this.PrepareUserDataSet(iRow, (int)LinkTransferUserDataIndex.B_DATA);
            }

            if ((7 <= iCol) && (iCol <= 12))
            {
                this.PrepareUserDataSet(iRow, (int)LinkTransferUserDataIndex.W_DATA);
            }
        }

        // ユーザーデータの準備（設定）
        //      LTData ->     user_data     ->       Grid view
        // Create LinkTransferData object
        private void PrepareUserDataSet(int iRow, int iSetSide)
        {
            if (null == this.FlexGrid.Rows[iRow].UserData)
            {
                // The array has one slot per side, indexed by LinkTransferUserDataIndex.
                this.FlexGrid.Rows[iRow].UserData = new LinkTransferData[2];
            }

            LinkTransferData[] LTData = this.FlexGrid.Rows[iRow].UserData as LinkTransferData[];

            // An entry already in the slot is kept, so this never replaces stored data; it only
            // fills an empty side.
            if (null == LTData[iSetSide])
            {
                LTData[iSetSide] = this.CreateLinkTransferData(iSetSide);
            }
        }

        //リンク転送設定用オブジェクトの作成と初期化
        private LinkTransferData CreateLinkTransferData(int iSetSide)
        {
            // Both devices take their codes from the current pair, and the new object belongs to
            // that pair.
            ST_VIEW_EDEVICE SrcDevice = new ST_VIEW_EDEVICE();
            ST_VIEW_EDEVICE DstDevice = new ST_VIEW_EDEVICE();

            if (iSetSide == (int)LinkTransferUserDataIndex.B_DATA)
            {
                // The side decides which table rows give the two device codes: B_SRC and B_DST for
                // B, W_SRC and W_DST for W.
                Helper.GetBSideDevice(this.SrcUnitCur, this.DstUnitCur, ref SrcDevice, ref DstDevice);
            }
            else
            {
                Helper.GetWSideDevice(this.SrcUnitCur, this.DstUnitCur, ref SrcDevice, ref DstDevice);
            }
            // The unit numbers and kind names set here are the fields that form the
            // ViewDataAccessor group key. SaveGridData therefore files the entry under the current
            // pair, and ShowFlexGridData finds it there again.
            return new LinkTransferData()
            {
                SrcUnitNo = this.SrcUnitCur.IONo,
                DstUnitNo = this.DstUnitCur.IONo,
                SrcDevice = SrcDevice,
                DstDevice = DstDevice,
                SrcUnitKindName = this.SrcUnitCur.UnitKindName,
                DstUnitKindName = this.DstUnitCur.UnitKindName
            };
        }

        //指定行のデータを画面に表示する
        private void DispGridData(int iRow)
        {
            LinkTransferData[] LTData = this.GetUserData(iRow);
            if (null == LTData)
            {
                return;
            }

            // Each side is written only when its slot holds an entry. Cells of a null side keep
            // the text they had, which is empty after ShowFlexGridData's Clear.
            if (null != LTData[(int)LinkTransferUserDataIndex.B_DATA])
            {
                LinkTransferData BSideLT = LTData[(int)LinkTransferUserDataIndex.B_DATA];
                this.DispGridData(iRow, BSideLT, true);
            }

            if (null != LTData[(int)LinkTransferUserDataIndex.W_DATA])
            {
                LinkTransferData WSideLT = LTData[(int)LinkTransferUserDataIndex.W_DATA];
                this.DispGridData(iRow, WSideLT, false);
            }
        }

        //指定データを指定行に表示
        private void DispGridData(int iRow, LinkTransferData data, bool bBData)
        {
            int iTransferCol = (true == bBData) ? 1 : 7;
            // One TransferPoint value fills both point columns of a side, and zero shows as an
            // empty cell.
            this.FlexGrid[iRow, iTransferCol] = (data.TransferPoint == 0) ? string.Empty : data.TransferPoint.ToString();

            int iSrcStartDevCol = (true == bBData) ? 2 : 8;
            // uint.MaxValue marks an unset address and shows as empty. Addresses are uppercase hex
            // padded to the column's maximum length; for example 0x1A with a length of 4 shows as
            // 001A.
            this.FlexGrid[iRow, iSrcStartDevCol] = (uint.MaxValue != data.SrcDevice.dwDevNo) ?
                data.SrcDevice.dwDevNo.ToString(string.Format("X{0}", this.GetMaxLength(iSrcStartDevCol))) : string.Empty;

            // The end addresses are the entry's own SrcEndDeviceNo and DstEndDeviceNo values, read
            // back from the entry and not computed here from start and points.
            int iSrcEndDevCol = (true == bBData) ? 3 : 9;
            this.FlexGrid[iRow, iSrcEndDevCol] = (uint.MaxValue != data.SrcEndDeviceNo) ?
                data.SrcEndDeviceNo.ToString( string.Format("X{0}", this.GetMaxLength(iSrcEndDevCol))) : string.Empty;

            iTransferCol = (true == bBData) ? 4 : 10;
            this.FlexGrid[iRow, iTransferCol] = (data.TransferPoint == 0) ? string.Empty : data.TransferPoint.ToString();

            // The hex width comes from GetMaxLength for this column. Sending and receiving columns
            // can therefore pad to different widths when the two units use different devices.
            int iDstStartDevCol = (true == bBData) ? 5 : 11;
            this.FlexGrid[iRow, iDstStartDevCol] = (uint.MaxValue != data.DstDevice.dwDevNo) ?
                data.DstDevice.dwDevNo.ToString(string.Format("X{0}", this.GetMaxLength(iDstStartDevCol))) : string.Empty;

            int iDstEndDevCol = (true == bBData) ? 6 : 12;
            this.FlexGrid[iRow, iDstEndDevCol] = (uint.MaxValue != data.DstEndDeviceNo) ?
                data.DstEndDeviceNo.ToString( string.Format("X{0}", this.GetMaxLength(iDstEndDevCol))) : string.Empty;
        }

        //すべての行の画面背景色を更新
        private void UpdateCellStyle()
        {
            this.FlexGrid.BeginUpdate();

            foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
            {
                // Header rows are passed as well; they return at once inside UpdateCellStyle(int,
                // int).
                this.UpdateCellStyle(row.Index);
            }

            // Editing rights are reapplied together with the styles, so a change of form updates
            // both.
            this.ChengeAllowEditing(this.m_bInputPoint);

            this.FlexGrid.EndUpdate();
        }

        //指定行の画面背景色を変更する
        private void UpdateCellStyle(int iRow)
        {
            //B side
            this.UpdateCellStyle(iRow, 1);
            this.UpdateCellStyle(iRow, 2);
            this.UpdateCellStyle(iRow, 3);
            this.UpdateCellStyle(iRow, 4);
            this.UpdateCellStyle(iRow, 5);
            this.UpdateCellStyle(iRow, 6);

            //W side
            this.UpdateCellStyle(iRow, 7);
            this.UpdateCellStyle(iRow, 8);
            this.UpdateCellStyle(iRow, 9);
            this.UpdateCellStyle(iRow, 10);
            this.UpdateCellStyle(iRow, 11);
            this.UpdateCellStyle(iRow, 12);
        }

        //指定セルの画面背景色を変更する
        private void UpdateCellStyle(int iRow, int iCol)
        {
            // Header rows keep their own style.
            if ((0 <= iRow) && (iRow <= 2))
            {
                return;
            }

            // Example: in start/end form column 1 becomes Mask. Column 2 becomes Error when its B
            // entry has ErrorInfos key 2, and Normal otherwise.
            ushort wCellType = (ushort)CellType.Normal;

            // Masking wins over error marking, so an error stored for a non-input column is not
            // highlighted.
            if (!this.CanInputCell(iCol))
            {
                wCellType = (ushort)CellType.Mask;
            }
            else
            {
                LinkTransferData LTData = this.GetUserData(iRow, this.DataSide(iCol));
                if ((null != LTData) && LTData.ErrorInfos.ContainsKey(iCol))
                {
                    wCellType = (ushort)CellType.Error;
                }
            }

            this.SetCellStyle(iRow, iCol, wCellType);
        }

        //セルのスタイルを設定する
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // The style returned is the per-cell style created in BuildFlexGridRow. A null result
            // means the cell has no style of its own, and it is skipped.
            C1.Win.C1FlexGrid.CellStyle cs = this.FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cs)
            {
                return;
            }

            CellType cellType = (CellType)wCellType;

            this.SetCellStyleObject(cellType, ref cs);

            this.FlexGrid.SetCellStyle(iRow, iCol, cs);
        }

        //セルのスタイル取得
        private void SetCellStyleObject(CellType cellType, ref C1.Win.C1FlexGrid.CellStyle cellStyle)
        {
            CellStyleDef cstyle;

            if (this.m_cellStyleDef.TryGetValue(cellType, out cstyle))
            {
                if (cellStyle.ForeColor != cstyle.ForeColor)
                {
                    cellStyle.ForeColor = cstyle.ForeColor;
                }
                if (cellStyle.BackColor != cstyle.BackColor)
                {
                    cellStyle.BackColor = cstyle.BackColor;
                }
            }
        }

        //指定セルが入力可能かどうかを判定する
        private bool CanInputCell(int iCol)
        {
            // In point form the ends (3, 9) are not typed; in start/end form the points (1, 7) are
            // not. The receiving points and end (4, 6, 10, 12) are never typed. This must agree
            // with ChengeAllowEditing.
            if( this.m_bInputPoint)
            {   //ポイントセット
                switch (iCol)
                {
                case 3:
                case 4:
                case 6:
                case 9:
                case 10:
                case 12:
                    return false;
                default:
                    break;
                }
            }
            else
            {   //先端、末尾
                switch (iCol)
                {
                case 1:
                case 4:
                case 6:
                case 7:
                case 10:
                case 12:
                    return false;
                default:
                    break;
                }
            }

            return true;
        }

        //データ保証機能のセットアップ
        private void SetupDataAssurance(bool useDataAssurance)
        {
            // Index 0 is use and 1 is not use. IsUsingDataAssurance relies on this order.
            this.DataAssuranceComboBox.Items.Add(StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_COMBO_USE));
            this.DataAssuranceComboBox.Items.Add(StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_COMBO_NOT_USE));
            this.DataAssuranceComboBox.SelectedIndex = useDataAssurance ? 0 : 1;
        }

        //デバイス入力形式切り替え
        private void ChangeDevInputType(bool bInputPoint)
        {
            //端子入力形式
            this.m_bInputPoint = bInputPoint;

            //コンテキストメニュー
            //先頭末尾入力形式
            this.Start_End.Checked = (!bInputPoint);

            //端子入力形式
            this.Points_Start.Checked = bInputPoint;

            // The item whose bool Key equals the requested form is selected. The two Keys are
            // false and true, as added in InitializeControlString.
            foreach (KeyValuePair<bool, string> item in this.DeviceSettingFormCombo.Items)
            {
                if (bInputPoint == item.Key)
                {
                    // The handler is detached only for the first selection, made from the
                    // constructor before the grid is set up. Later selections go through
                    // DeviceSettingFormCombo_SelectedIndexChanged, which calls back here. Setting
                    // the same item again leaves the index unchanged, so this ends after one
                    // round.
                    if (null == this.DeviceSettingFormCombo.SelectedItem)
                    {
                        this.DeviceSettingFormCombo.SelectedIndexChanged -= this.DeviceSettingFormCombo_SelectedIndexChanged;
                        this.DeviceSettingFormCombo.SelectedItem = item;
                        this.DeviceSettingFormCombo.SelectedIndexChanged += this.DeviceSettingFormCombo_SelectedIndexChanged;
                    }
                    else
                    {
                        this.DeviceSettingFormCombo.SelectedItem = item;
                    }
                    break;
                }
            }
        }

        //デバイスごとの文字数取得
        private uint GetMaxLength(int iCol)
        {
            // The width depends on SrcUnitCur and DstUnitCur, including their LinkPointExtend
            // flags, so it follows the pair currently shown.
            return Helper.GetMaxLen(this.SrcUnitCur, this.DstUnitCur, iCol);
        }
        #endregion 表示処理

        #region データアクセス処理

        //グリッドデータの保存
        private void SaveGridData()
        {
            // Only non-empty entries are kept, and the list replaces everything stored for the
            // current pair. Rows cleared in the grid therefore drop out of the result.
            List<LinkTransferData> DataList = new List<LinkTransferData>();
            // Every row is visited, header rows included; their UserData is null, so they are
            // skipped.
            foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
            {
                LinkTransferData[] LTData = this.GetUserData(row.Index);
                if (null == LTData)
                {
                    continue;
                }

                if ((null != LTData[(int)LinkTransferUserDataIndex.B_DATA]) && !this.IsEmpty(LTData[(int)LinkTransferUserDataIndex.B_DATA]))
                {
                    DataList.Add(LTData[(int)LinkTransferUserDataIndex.B_DATA]);
                }
                if ((null != LTData[(int)LinkTransferUserDataIndex.W_DATA]) && !this.IsEmpty(LTData[(int)LinkTransferUserDataIndex.W_DATA]))
                {
                    DataList.Add(LTData[(int)LinkTransferUserDataIndex.W_DATA]);
                }
            }

            // This must run while SrcUnitCur and DstUnitCur still name the pair shown in the grid.
            this.m_dataAccessor.UpdateData(this.SrcUnitCur, this.DstUnitCur, DataList);
        }

        //リンク転送データのデフォルト状態かどうかを判定
        private bool IsEmpty(LinkTransferData data)
        {
            // An entry counts as empty when it has no points and its sending start, sending end
            // and receiving start are still uint.MaxValue. Such entries are not saved.
            return ((0 == data.TransferPoint) &&
                (uint.MaxValue == data.SrcDevice.dwDevNo) &&
                (uint.MaxValue == data.SrcEndDeviceNo) &&
                (uint.MaxValue == data.DstDevice.dwDevNo));
        }

        //データチェック
        private bool CheckProcess(out bool bError)
        {
            // The lambda wipes the error marks from the entries held by the grid rows and
            // refreshes all styles. It runs below only once a checker is known to be set.
            Action act = () =>
            {
                // エラー表示削除
                foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
                {
                    LinkTransferData[] LTData = this.GetUserData(row.Index);
                    if (null != LTData)
                    {
                        if (null != LTData[(int)LinkTransferUserDataIndex.B_DATA])
                        {
                            LTData[(int)LinkTransferUserDataIndex.B_DATA].ErrorInfos.Clear();
                        }
                        if (null != LTData[(int)LinkTransferUserDataIndex.W_DATA])
                        {
                            LTData[(int)LinkTransferUserDataIndex.W_DATA].ErrorInfos.Clear();
                        }
                    }
                }
                this.UpdateCellStyle();
            };

            // Without a checker every entry passes.
            if (null == this.m_checker)
            {   //チェックオブジェクト未設定
                bError = false;
                return true;
            }

            LinkTransferData ErrData = null;

            // エラー表示削除＆更新
            act();

            // With nothing stored there is nothing to check, and this counts as no error.
            List<LinkTransferData> CheckData = this.m_dataAccessor.ToList();
            if (0 >= CheckData.Count)
            {
                bError = false;
                return true;
            }

            // Checkerに渡す前に一回クリアする
            foreach (var data in CheckData)
            {
                // Entries of pairs not on screen are not in the grid rows, so act cannot reach
                // them; their marks are cleared here.
                data.ErrorInfos.Clear();
            }

            // データチェック
            if (!this.m_checker.check(ref CheckData, this.IsUsingDataAssurance(), out bError))
            {   //checker側のエラー
                // A false return ends the check without moving the selection or showing a message,
                // and bError is left as the checker set it.
                return false;
            }

            // Marks the checker records on stored entries show in the grid because the rows hold
            // those same objects. ShowFlexGridData puts stored entries into UserData, and
            // SaveGridData stores the row objects.
            if (bError)
            {
                //エラー座標の特定
                ErrData = CheckData.Find(data => data.IsError);
            }

            if (bError)
            {   //エラー時

                // bChangeUnit records whether either combo box was switched to the error's pair.
                // When the error's sending unit is already current, the reference test skips it,
                // and only the receiver can still change.
                bool bChangeUnit = false;
                //SRC側ドロップダウンリスト更新
                foreach (NetworkUnitInfo NetIONo in this.m_dropDownList.Keys)
                {
                    // A pair is matched by I/O number and kind name, the same fields that form the
                    // group key in ViewDataAccessor.
                    if (NetIONo.IONo == ErrData.SrcUnitNo
                        && NetIONo.UnitKindName == ErrData.SrcUnitKindName
                        && NetIONo != this.SrcUnitCur
                        )
                    {
                        // Setting SelectedItem from code does not raise SelectionChangeCommitted,
                        // so nothing is saved or redrawn here. The grid was already saved by
                        // OK_Click or Check_Click, and the fields are updated by hand.
                        this.SrcComboBox.SelectedItem = NetIONo;
                        this.SrcUnitCur = NetIONo;

                        // SrcComboBox.SelectedItem was just set to a key of m_dropDownList, so
                        // this lookup finds its receiving list.
                        NetworkUnitInfo[] array = this.m_dropDownList[this.SrcComboBox.SelectedItem as NetworkUnitInfo].ToArray();
                        this.DstComboBox.Items.Clear();
                        this.DstComboBox.Items.AddRange(array);
                        // DstUnitCur is cleared so the receiving loop below treats every entry as
                        // different from the current one. It then always picks the matching
                        // receiver from the new list.
                        this.DstUnitCur = null;

                        bChangeUnit = true;
                        break;
                    }
                }

                //DST側ドロップダウンリスト更新
                foreach (NetworkUnitInfo NetIONo in this.m_dropDownList[this.SrcComboBox.SelectedItem as NetworkUnitInfo])
                {
                    if (NetIONo.IONo == ErrData.DstUnitNo
                        && NetIONo.UnitKindName == ErrData.DstUnitKindName
                        && NetIONo != this.DstUnitCur
                        )
                    {
                        this.DstComboBox.SelectedItem = NetIONo;
                        this.DstUnitCur = NetIONo;

                        bChangeUnit = true;
                        break;
                    }
                }

                // The grid is rebuilt only when a combo box changed. Otherwise the error marks are
                // shown by UpdateCellStyle below.
                if (bChangeUnit)
                {
                    //リンクポイント拡張取得
                    EntityAccessor.GetLinkPointExtendByIONumber(this.SrcUnitCur.IONo, ref this.SrcUnitCur.LinkPointExtend);
                    // The new pair's LinkPointExtend flags are read before the redraw because
                    // DispGridData pads addresses to widths that depend on them.
                    EntityAccessor.GetLinkPointExtendByIONumber(this.DstUnitCur.IONo, ref this.DstUnitCur.LinkPointExtend);

                    //FlexGrid更新
                    this.ShowFlexGridData(this.SrcUnitCur, this.DstUnitCur);
                }
            }

            //セルの表示更新
            this.UpdateCellStyle();

            if (bError)
            {
                int iRow = 0;
                int iCol = 0;
                string errorMsg = string.Empty;

                foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
                {
                    LinkTransferData[] LTData = this.GetUserData(row.Index);
                    if (null != LTData)
                    {
                        // The first grid row holding an error is taken, with the B side looked at
                        // before the W side.
                        LinkTransferData subErrData = Array.Find(LTData, data => ((null != data) && (data.IsError)));
                        if (null != subErrData)
                        {
                            // ErrorInfos is keyed by grid column, with the message in Item2. The
                            // first key in an input column of the current form is taken; errors
                            // on non-input columns are selected only when no input column has one.
                            KeyValuePair<int, Tuple<int, string>> MaxErr =
                                subErrData.ErrorInfos.FirstOrDefault(val => this.CanInputCell(val.Key));
                            // FirstOrDefault on a dictionary gives a default pair whose Value is
                            // null when nothing matches, and that is what this test detects.
                            if (null == MaxErr.Value)
                            {
                                MaxErr = subErrData.ErrorInfos.FirstOrDefault();
                            }

                            iRow = row.Index;
                            iCol = MaxErr.Key;
                            errorMsg = MaxErr.Value.Item2;
                            break;
                        }
                    }
                }

                // An error stored under column -1 (ErrPos 0 in ErrPosToTransferDataCol) has no
                // cell to show, so only the message appears.
                if (-1 != iCol)
                {   //エラー座標が得られている場合
                    // ShowCell scrolls the cell into view before it is selected, and focus moves
                    // to the grid so the value can be retyped at once.
                    this.FlexGrid.ShowCell(iRow, iCol);
                    this.FlexGrid.Select(iRow, iCol);
                    this.FlexGrid.Focus();
                }

                MessageBox.Show(errorMsg, StringResource.Instance.GetString(GXW3StringID.IDS_FORM_COMMON_MESSAGEBOX_TITLE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // true only means the check ran; callers read bError for its outcome.
            return true;
        }

        // データ保証機能を使用するかどうか
        private bool IsUsingDataAssurance()
        {
            // Index 0 means use; 1 or no selection means not used.
            switch (this.DataAssuranceComboBox.SelectedIndex)
            {
            case 0: return true;
            case 1: return false;
            default: return false;
            }
        }

        #endregion データアクセス処理

        #region イベント処理

        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Col < this.FlexGrid.Cols.Fixed
                || e.Row < this.FlexGrid.Rows.Fixed)
            {
                return;
            }

            // A cancelled edit still passes on to the lines below, which only set up the editor.
            if (!this.CanInputCell(e.Col))
            {
                e.Cancel = true;
            }

            if (this.FlexGrid.Editor != null)
            {
                // An empty menu stands in for the editor's own context menu.
                this.FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // MoveAcross is restored here because FlexGrid_ValidateEdit turns Enter off after a
            // rejected value.
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
        }

        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            // On a rejected value Enter is turned off so the cursor stays on that cell.
            // FlexGrid_StartEdit restores MoveAcross on the next edit.
            if (!this.EditDataUpdate(e.Row, e.Col, this.FlexGrid.Editor.Text))
            {
                this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
            }
        }

        private bool EditDataUpdate(int iRow, int iCol, string str)
        {
            // The side's data object is created on the first edit of an empty row, so data below
            // is never null for columns 1 to 12.
            this.PrepareUserDataEdit(iRow, iCol);
            LinkTransferData data = this.GetUserData(iRow, this.DataSide(iCol));

            bool bResult = false;
            bool bChange = false;
            // Only input columns have a setter. Columns 4, 6, 10 and 12 fall to default and leave
            // bResult false.
            switch (iCol)
            {
            case 1:
                // m_bInputPoint is passed so the setter knows whether points or the end address is
                // being typed.
                bResult = data.SetTransferPoint(str, this.m_bInputPoint, out bChange,this.SrcUnitCur.LinkPointExtend, this.DstUnitCur.LinkPointExtend );
                break;
            case 2:
                bResult = data.SetSrcStartDevNo(str, this.m_bInputPoint, out bChange,this.SrcUnitCur.LinkPointExtend, this.DstUnitCur.LinkPointExtend );
                break;
            case 3:
                bResult = data.SetSrcEndDevNo(str, this.m_bInputPoint, out bChange, this.SrcUnitCur.LinkPointExtend, this.DstUnitCur.LinkPointExtend);
                break;
            case 5:
                // The receiving start uses only the receiving unit's LinkPointExtend flag, while
                // the sending columns pass both flags.
                bResult = data.SetDstStartDevNo(str, this.m_bInputPoint, out bChange, this.DstUnitCur.LinkPointExtend);
                break;
            case 7:
                bResult = data.SetTransferPoint(str, this.m_bInputPoint, out bChange, this.SrcUnitCur.LinkPointExtend, this.DstUnitCur.LinkPointExtend);
                break;
            case 8:
                bResult = data.SetSrcStartDevNo(str, this.m_bInputPoint, out bChange, this.SrcUnitCur.LinkPointExtend, this.DstUnitCur.LinkPointExtend);
                break;
            case 9:
                bResult = data.SetSrcEndDevNo(str, this.m_bInputPoint, out bChange,this.SrcUnitCur.LinkPointExtend, this.DstUnitCur.LinkPointExtend );
                break;
            case 11:
                bResult = data.SetDstStartDevNo(str, this.m_bInputPoint, out bChange, this.DstUnitCur.LinkPointExtend);
                break;
            default:
                break;
            }

            // The row's colours are refreshed whether the value was accepted or not.
            this.UpdateCellStyle(iRow);

            // Only an accepted value that changed something marks the dialog as modified.
            if (bResult)
            {
                if (bChange)
                {
                    this.DlgModified = true;
                }
            }


            // A false result makes FlexGrid_ValidateEdit block the Enter move. ExecuteClear and
            // Paste_Click call this too but ignore the result.
            return bResult;
        }

        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The whole row is rewritten from the stored data. Text the setter did not store is
            // replaced, and the other cells of the row are refreshed.
            this.DispGridData(e.Row);
        }

        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // LeaveEdit takes the same path as AfterEdit, so the row is redrawn from stored data
            // however the editor closes.
            this.FlexGrid_AfterEdit(sender, e);
        }

        private void FlexGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            // Point columns take decimal digits only, and address columns take hex digits in
            // either case. Enter and Backspace pass, and every other key is dropped.
            switch (e.Col)
            {
            case 1:
            case 4:
            case 7:
            case 10:
                if ((0x07 == e.KeyChar)
                    || ('\r' == e.KeyChar)     // Enter
                    || (0x08 == e.KeyChar)     // BackSpace
                    || (('0' <= e.KeyChar) && (e.KeyChar <= '9')))
                {
                    return;
                }
                break;
            default:
                if ((0x07 == e.KeyChar)
                    || ('\r' == e.KeyChar)     // Enter
                    || (0x08 == e.KeyChar)     // BackSpace
                    || (('0' <= e.KeyChar) && (e.KeyChar <= '9'))
                    || (('a' <= e.KeyChar) && (e.KeyChar <= 'f'))
                    || (('A' <= e.KeyChar) && (e.KeyChar <= 'F')))
                {
                    return;
                }
                break;
            }

            //e.Handled : true   後続処理は行われない
            //            false  後続処理も行われる
            e.Handled = true;
        }

        private void FlexGrid_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (Keys.Return == e.KeyCode && e.Alt)
            {
                // Alt+Enter inside the editor is marked handled, so it does not reach the editor's
                // own key handling.
                e.Handled = true;
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                //Deleteキー入力
                this.ExecuteClear();
                this.UpdateCellStyle();

                // Only the rows inside the selection are redrawn, because ExecuteClear changed no
                // entries outside it.
                C1.Win.C1FlexGrid.CellRange selection = this.FlexGrid.Selection;
                for (int iRow = selection.r1; iRow <= selection.r2; ++iRow)
                {
                    this.DispGridData(iRow);
                }
            }
            else if (Keys.Apps == e.KeyCode)
            {
                // The Apps key opens the menu under the top-left selected cell.
                Rectangle rect = this.FlexGrid.GetCellRect(this.FlexGrid.Selection.r1, this.FlexGrid.Selection.c1);
                Rectangle scrPoint = this.FlexGrid.RectangleToScreen(rect);
                this.contextMenuStrip1.Show(scrPoint.Left, scrPoint.Bottom);
            }
        }

        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Only data rows, from row 3 on, carry the current-row font.
            if (3 <= e.OldRange.TopRow)
            {
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font =
                    new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Regular);
            }
        }

        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (3 <= e.NewRange.TopRow)
            {
                // Only the top row of the new range gets the bold italic font, so a multi-row
                // selection marks just its first row.
                this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font =
                    new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold);
            }
        }

        /// <summary>
        /// The editor's MaxLength is the column's digit count from GetMaxLength for the current
        /// pair, the same width DispGridData pads to; a start column of length 4 accepts at most
        /// four hex digits.
        /// </summary>
        private void FlexGrid_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            ((TextBox)this.FlexGrid.Editor).MaxLength = (int)this.GetMaxLength(e.Col);
        }

        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            //FlexGrid 右クリック
            if (MouseButtons.Right == e.Button)
            {
                Point scrPoint = this.FlexGrid.PointToScreen(new Point(e.X, e.Y));
                this.contextMenuStrip1.Show(scrPoint);
            }
        }
        #endregion イベント処理

        #region ＯＫ、キャンセル、チェック、デフォルトボタン処理

        private void OK_Click(object sender, EventArgs e)
        {
            //データー保存
            this.SaveGridData();

            // SaveGridData comes first because CheckProcess reads the store, not the grid.
            bool bError = false;
            this.CheckProcess(out bError);

            // The OK button's DialogResult is OK, set in InitializeComponent, so with no error the
            // form closes with that result.
            if (bError)
            {
                // None keeps the dialog open on the cell that CheckProcess selected.
                this.DialogResult = DialogResult.None;
            }
        }

        private void Check_Click(object sender, EventArgs e)
        {
            //エラーがある＝エラーメッセージ、エラー箇所を自動で移動
            //エラーがない＝エラーがないメッセージ

            this.SaveGridData();

            bool bError = false;
            this.CheckProcess(out bError);

            // On an error, CheckProcess has already shown the message and moved to the cell, so
            // only success gets a message here.
            if (!bError)
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_MESSAGE_OK),
                                    StringResource.Instance.GetString(GXW3StringID.IDS_FORM_COMMON_MESSAGEBOX_TITLE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Default_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes No the preselected answer.
            var result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_CLEAR_ALL_DEVICE),
                                    StringResource.Instance.GetString(GXW3StringID.IDS_FORM_COMMON_MESSAGEBOX_TITLE),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            // The store is cleared for every pair, not only the one shown, and data assurance is
            // set to index 1, not used.
            if (DialogResult.Yes != result)
            {
                return;
            }

            //リンク転送データをデフォルトの状態にリセット
            this.m_dataAccessor.Clear();

            //データ保証機能
            this.DataAssuranceComboBox.SelectedIndex = 1;

            //デフォルト状態の値を画面に反映させる
            this.DlgModified = true;
            // The grid is rebuilt from the now empty store.
            this.ShowFlexGridData(this.SrcUnitCur, this.DstUnitCur);
        }
        #endregion ＯＫ、キャンセル、チェック、デフォルトボタン処理

        #region コンテキストメニュー処理
        private void Copy_Click(object sender, EventArgs e)
        {
            this.FlexGrid.Copy();
        }

        private void Cut_Click(object sender, EventArgs e)
        {
            // Copying comes before clearing so the clipboard holds the old values.
            this.FlexGrid.Copy();
            this.ExecuteClear();
            this.UpdateCellStyle();

            C1.Win.C1FlexGrid.CellRange selection = this.FlexGrid.Selection;
            for (int iRow = selection.r1; iRow <= selection.r2; ++iRow)
            {
                this.DispGridData(iRow);
            }
        }

        private void ExecuteClear()
        {
            //コンテキストメニューのCutの処理やDeleteキーの入力処理で参照
            C1.Win.C1FlexGrid.CellRange selection = this.FlexGrid.Selection;
            for (int iRow = selection.r1; iRow <= selection.r2; ++iRow)
            {
                for (int iCol = selection.c1; iCol <= selection.c2; ++iCol)
                {
                    // Only input cells of the current form are cleared. The other cells follow
                    // from the stored data when rows are redrawn.
                    if (this.CanInputCell(iCol))
                    {
                        // An empty string goes through the same setters as a typed edit, so
                        // clearing follows their rules for the current form. The entry object
                        // stays in the row, and SaveGridData uses IsEmpty to decide whether to
                        // keep it.
                        this.EditDataUpdate(iRow, iCol, string.Empty);
                    }
                }
            }
        }
        private void ChengeAllowEditing( bool bType)
        {
            // AllowEditing is kept in step with CanInputCell for the same form.
            if(bType)
            {   //端子入力形式

                //点数
                this.FlexGrid.Cols[1].AllowEditing = true;
                this.FlexGrid.Cols[7].AllowEditing = true;

                //末尾
                this.FlexGrid.Cols[3].AllowEditing = false;
                this.FlexGrid.Cols[9].AllowEditing = false;
            }
            else
            {   //先頭、末尾形式

                //点数
                this.FlexGrid.Cols[1].AllowEditing = false;
                this.FlexGrid.Cols[7].AllowEditing = false;

                //末尾
                this.FlexGrid.Cols[3].AllowEditing = true;
                this.FlexGrid.Cols[9].AllowEditing = true;
           }

            //B側転送先点数
            this.FlexGrid.Cols[4].AllowEditing = false;

            //B側転送先末尾
            this.FlexGrid.Cols[6].AllowEditing = false;

            //W側転送先点数
            this.FlexGrid.Cols[10].AllowEditing = false;

            //W側転送先末尾
            this.FlexGrid.Cols[12].AllowEditing = false;

        }
        private void Paste_Click(object sender, EventArgs e)
        {
            // クリップボードの内容を取得する
            string sClipString = "";
            try
            {
                if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    return;
                }

                sClipString = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch
            {
                // A clipboard failure ends the paste without a message.
                return;
            }

            // 改行を削除しておく
            sClipString = sClipString.Replace("\n", string.Empty);

            // 置換付きで貼付けを行う
            List<PasteData> listPasteData = new List<PasteData>();
            // Point takes the column as X and the row as Y. CalcPasteRange fills listPasteData
            // from the clipboard text and the two selection corners, and each item names a row, a
            // column and a string.
            System.Drawing.Point	pointStart = new System.Drawing.Point(this.FlexGrid.Selection.c1, this.FlexGrid.Selection.r1);
            System.Drawing.Point	pointEnd   = new System.Drawing.Point(this.FlexGrid.Selection.c2, this.FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(sClipString, pointStart, pointEnd, ref listPasteData);
            foreach (PasteData pd in listPasteData)
            {
                // Cells outside the data area, or in columns not typed in the current form, are
                // skipped.
                if( this.CheckAllowPaste(pd) && this.CanInputCell(pd.Col) )
                {
                    // Each pasted value goes through the same setter as a typed edit. A rejected
                    // value is skipped without a message, and the row is redrawn from its entry.
                    this.EditDataUpdate(pd.Row, pd.Col, pd.PasteString);
                    this.DispGridData(pd.Row);
                }
            }
            // Styles for the whole grid are refreshed once, after every cell has been pasted.
            this.UpdateCellStyle();
        }
        private bool CheckAllowPaste(PasteData PasteData)
        {
            // Rows 0-2, column 0 and anything at or past Rows.Count or Cols.Count (13) are
            // rejected. Example: pasting three lines into the last data row keeps only the first
            // line.
            if(this.FlexGrid.Rows.Fixed > PasteData.Row
                || this.FlexGrid.Rows.Count <= PasteData.Row
                || this.FlexGrid.Cols.Fixed > PasteData.Col
                || this.FlexGrid.Cols.Count <= PasteData.Col
            )
            {
                return false;
            }

            return true;
        }
        #endregion コンテキストメニュー処理

        #region コンボボックス処理
        private void SrcComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            NetworkUnitInfo SelectedItem = (NetworkUnitInfo)this.SrcComboBox.SelectedItem;
            // This runs before PostSelectionChanged updates SrcUnitCur. Reselecting the same
            // sending unit keeps the receiving list and its current selection.
            if (this.SrcUnitCur != SelectedItem)
            {
                NetworkUnitInfo[] array = this.m_dropDownList[this.SrcComboBox.SelectedItem as NetworkUnitInfo].ToArray();
                this.DstComboBox.Items.Clear();
                this.DstComboBox.Items.AddRange(array);
                // The receiving list is sorted too, so index 0 is the receiver whose text sorts
                // first.
                this.DstComboBox.SelectedIndex = 0;
            }

            this.PostSelectionChanged();

            //リンクポイント拡張取得
            EntityAccessor.GetLinkPointExtendByIONumber(this.SrcUnitCur.IONo, ref this.SrcUnitCur.LinkPointExtend);
            EntityAccessor.GetLinkPointExtendByIONumber(this.DstUnitCur.IONo, ref this.DstUnitCur.LinkPointExtend);

        }

        private void DstComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.PostSelectionChanged();

            //リンクポイント拡張取得
            EntityAccessor.GetLinkPointExtendByIONumber(this.SrcUnitCur.IONo, ref this.SrcUnitCur.LinkPointExtend);
            EntityAccessor.GetLinkPointExtendByIONumber(this.DstUnitCur.IONo, ref this.DstUnitCur.LinkPointExtend);
        }

        /// <summary>
        /// The grid is saved under the pair still held in SrcUnitCur and DstUnitCur before the new
        /// selection is read. In the other order the rows would be filed under the newly chosen
        /// pair.
        /// </summary>
        private void PostSelectionChanged()
        {
            //グリッドデータ保存
            this.SaveGridData();

            //送り側ユニットのグリッドデータ表示
            this.SrcUnitCur = (NetworkUnitInfo)this.SrcComboBox.SelectedItem;
            this.DstUnitCur = (NetworkUnitInfo)this.DstComboBox.SelectedItem;
            this.ShowFlexGridData(this.SrcUnitCur, this.DstUnitCur);
        }

        private void DataAssuranceComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.DlgModified = true;
        }
        #endregion コンボボックス処理

        #region デバイス入力形式切り替え
        private void Start_End_Click(object sender, EventArgs e)
        {
            this.ChangeDevInputType(false);
            this.UpdateCellStyle();
        }

        private void Points_Start_Click(object sender, EventArgs e)
        {
            this.ChangeDevInputType(true);
            this.UpdateCellStyle();
        }
        #endregion デバイス入力形式切り替え

        #region ウィンドウクローズ
        private void LinkTransferDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt is shown during Windows shutdown, so the dialog never holds it up.
            if (CloseReason.WindowsShutDown == e.CloseReason)
            {
                return;
            }

            // Only a cancel result asks for confirmation, and any answer but Yes keeps the dialog
            // open.
            if ((DialogResult.Cancel == this.DialogResult)&&
                (DialogResult.Yes != this.CancelProc()))
            {
                e.Cancel = true;
                return;
            }
        }

        private DialogResult CancelProc()
        {
            // The question is asked only when something changed. DlgModified is set by accepted
            // edits, the data assurance combo box and Default.
            if (this.DlgModified)
            {
                return MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_LINK_TRANSFER_WND_MESSAGE_CANCEL),
                                        StringResource.Instance.GetString(GXW3StringID.IDS_FORM_COMMON_MESSAGEBOX_TITLE),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }

            // When nothing changed, Yes is returned, so closing with Cancel goes ahead without a
            // question.
            return DialogResult.Yes;
        }
        #endregion ウィンドウクローズ
        #region デバイス入力形式切替コンボボックス処理
        private void DeviceSettingFormCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on every item being one of the KeyValuePair<bool, string> items
            // added in InitializeControlString.
            this.ChangeDevInputType(((KeyValuePair<bool, string>)this.DeviceSettingFormCombo.SelectedItem).Key);
            this.UpdateCellStyle();
        }
        #endregion デバイス入力形式切替コンボボックス処理

        #region 外部データアクセスメソッド

        //内部構造に依存しないデータアクセスの要素
        //必要に応じてSET,GET要素を追加する
        protected Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>> GetDropDownList()
        {
            // The live dictionary is returned, not a copy, so a derived class sees the same
            // instances as the combo boxes.
            return this.m_dropDownList;
        }
        #endregion 外部データアクセスメソッド

        #region 型定義
        //構造体定義
        //ネットワークユニット情報
        protected class NetworkUnitInfo
        {
            /// <summary>
            /// NetworkUnitInfo is compared by reference. m_dropDownList and both combo boxes must
            /// share the same instances.
            /// </summary>
            public UInt32	IONo;               //IO番号     
            public string	TypeName;           //システム中ユニット名
            public string	StationKindName;    //回線、局名      
            public string   UnitKindName;       //種類
            /// <summary>
            /// bAddDevName is set when one unit produced several entries. bDst marks a clone that
            /// sits in a receiving list, which picks the receiving or sending suffix in ToString.
            /// </summary>
            public bool     bAddDevName;        //ドロップダウンリスト表示用情報
            public bool     bDst;               //ドロップダウンリスト表示用情報
            public bool     LinkPointExtend;    //リンクポイント拡張

            //ドロップダウンリスト用要素
            public override string ToString()
            {
                string strDisp = "";
                if (bAddDevName)
                {
                    GXW3StringID sid = GXW3StringID.IDS_LINK_TRANSFER_WND_ITEM_NGNR_DST;
                    // For a split NGNR or NGNL entry the suffix depends on bDst; every other kind
                    // uses the NGNR receiving text set just above.
                    if ("NGNR" == this.UnitKindName)
                    {
                        sid = (bDst) ? GXW3StringID.IDS_LINK_TRANSFER_WND_ITEM_NGNR_DST : GXW3StringID.IDS_LINK_TRANSFER_WND_ITEM_NGNR_SRC;
                    }
                    else if ("NGNL" == this.UnitKindName)
                    {
                        sid = (bDst) ? GXW3StringID.IDS_LINK_TRANSFER_WND_ITEM_NGNL_DST : GXW3StringID.IDS_LINK_TRANSFER_WND_ITEM_NGNL_SRC;
                    }

                    // The text is the 4-digit hex I/O number, type name and station kind; for
                    // example, IONo 0x20 starts with "0020:". Both combo boxes sort by this text.
                    // Kinds other than NGNR and NGNL keep the NGNR receiving text.
                    strDisp = string.Format("{0}:{1}({2}){3}", this.IONo.ToString("X4"), this.TypeName, this.StationKindName,
                                StringResource.Instance.GetString(sid));
                }
                else
                {
                    strDisp = string.Format("{0}:{1}({2})", this.IONo.ToString("X4"), this.TypeName, this.StationKindName);
                }

                return strDisp;
            }

            public NetworkUnitInfo Clone()
            {
                // LinkPointExtend is not copied. The combo box handlers fetch it again for the
                // selected instances.
                return new NetworkUnitInfo()
                {
                    IONo            = this.IONo,
                    TypeName        = this.TypeName,
                    StationKindName = this.StationKindName,
                    UnitKindName    = this.UnitKindName,
                    bAddDevName     = this.bAddDevName,
                    bDst            = this.bDst
                };
            }
        }

        //外部データアクセス用クラス
        protected class ViewDataAccessor
        {
            /// <summary>
            /// Entries are grouped by sending I/O number and kind and by receiving I/O number and
            /// kind. Each group holds both B and W entries.
            /// </summary>
            private Dictionary<Tuple<UInt32, string, UInt32, string>, List<LinkTransferData>> m_data;

            //コンストラクタ
            public ViewDataAccessor()
            {
                this.m_data = new Dictionary<Tuple<UInt32, string, UInt32, string>, List<LinkTransferData>>();
            }

            //データをパースして内部データに格納する
            //  転送元共通データのエリアから拡張データを参照
            public bool ParseData(List<LinkTransferData> DataList)
            {
                // Existing data is dropped first, so an empty list leaves nothing stored.
                this.m_data.Clear();
                if (DataList.Count == 0)
                {
                    return true;
                }

                // Entries are stored by reference, not copied, so the grid later edits the
                // caller's own LinkTransferData objects.
                foreach (var data in DataList)
                {
                    Tuple<UInt32, string, UInt32, string> t
                        = Tuple.Create<UInt32, string, UInt32, string>(data.SrcUnitNo, data.SrcUnitKindName, data.DstUnitNo, data.DstUnitKindName);

                    // Example: two entries with sending 0x20 and receiving 0x40 under the same
                    // kind names share one list and keep their input order.
                    if (this.m_data.ContainsKey(t))
                    {
                        this.m_data[t].Add(data);
                    }
                    else
                    {
                        List<LinkTransferData> list = new List<LinkTransferData>();
                        list.Add(data);
                        this.m_data.Add(t, list);
                    }
                }

                return true;
            }

            // 指定のネットワークユニットに対応したリンク転送データのリストを検索
            public bool QueryData(NetworkUnitInfo SrcUnit, NetworkUnitInfo DstUnit, out List<LinkTransferData> value)
            {
                Tuple<UInt32, string, UInt32, string> t
                    = Tuple.Create<UInt32, string, UInt32, string>(SrcUnit.IONo, SrcUnit.UnitKindName, DstUnit.IONo, DstUnit.UnitKindName);

                // TryGetValue leaves value null when the pair has no group.
                return this.m_data.TryGetValue(t, out value);
            }

            // 指定のネットワークユニットに対応したリンク転送データを検索
            // B面データ、W面データに分けて格納する
            public bool QueryData(NetworkUnitInfo SrcUnit, NetworkUnitInfo DstUnit,
                                          ref List<LinkTransferData> valueBSide, ref List<LinkTransferData> valueWSide)
            {
                List<LinkTransferData> Result;

                // A pair with no group leaves both lists as the caller passed them, which
                // ShowFlexGridData shows as empty rows.
                if (!this.QueryData(SrcUnit, DstUnit, out Result))
                {
                    return false;
                }

                foreach (var data in Result)
                {
                    // Stored entries are tagged with the kind names of the pair they are shown
                    // for.
                    data.SrcDevice.UnitkindName = SrcUnit.UnitKindName;
                    data.DstDevice.UnitkindName = DstUnit.UnitKindName;
                    // Entries whose sending device code is not a B code, including codes missing
                    // from the item table, go to the W side.
                    if (ViewDataAccessor.IsBDevCode(data.SrcDevice.ucDevCode))
                    {
                        valueBSide.Add(data);
                    }
                    else
                    {
                        valueWSide.Add(data);
                    }
                }

                return true;
            }

            //指定のネットワークユニットに対応したリンク転送データのリストを格納する
            public bool UpdateData(NetworkUnitInfo SrcUnit, NetworkUnitInfo DstUnit, List<LinkTransferData> value)
            {
                Tuple<UInt32, string, UInt32, string> t
                    = Tuple.Create<UInt32, string, UInt32, string>(SrcUnit.IONo, SrcUnit.UnitKindName, DstUnit.IONo, DstUnit.UnitKindName);

                // The group is replaced outright, even by an empty list.
                this.m_data[t] = value;

                return true;
            }

            //外部データを全て削除する
            public void Clear()
            {
                this.m_data.Clear();
            }

            //外部データをすべて取得
            public List<LinkTransferData> ToList()
            {
                // Groups come in Dictionary enumeration order, not sorted by pair, so the first
                // error CheckProcess finds is the first in this joined order.
                List<LinkTransferData> DataList = new List<LinkTransferData>();
                // Groups are joined one after another, and entries keep their order within a
                // group.
                foreach (var cur in this.m_data.Values)
                {
                    DataList.AddRange(cur);
                }

                return DataList;
            }

            // B側起動デバイスのデバイスコードか
            public static bool IsBDevCode(byte code)
            {
                // The first table entry with this code decides. A code not in the table is not B.
                foreach (var info in LinkTransferData.GetItemInfo())
                {
                    if (info.dwDevCode == code)
                    {
                        string type = info.szItemKey2;
                        return ("B" == type);
                    }
                }

                return false;
            }

            //  W側起動デバイスのデバイスコードか
            public static bool IsWDevCode(byte code)
            {
                // This uses the same lookup as IsBDevCode but tests for W. A code can be neither,
                // and the dialog splits sides only with IsBDevCode.
                foreach (var info in LinkTransferData.GetItemInfo())
                {
                    if (info.dwDevCode == code)
                    {
                        string type = info.szItemKey2;
                        return ("W" == type);
                    }
                }

                return false;
            }
        }
        #endregion 型定義

        #region ヘルパークラス
        //ヘルパークラス
        private static class Helper
        {
            #region 定数定義
            /// <summary>
            /// These suffixes are joined with a unit kind in GetColName to form the table key, for
            /// example NGNR_W_DST.
            /// </summary>
            public const string BSideSrc = "B_SRC";
            public const string BSideDst = "B_DST";
            public const string WSideSrc = "W_SRC";
            public const string WSideDst = "W_DST";
            #endregion 定数定義

            //デフォルトデバイス(BSRC/BDST)作成
            public static void GetBSideDevice(LinkTransferDialog.NetworkUnitInfo SrcUnit, LinkTransferDialog.NetworkUnitInfo DstUnit,
                                              ref ST_VIEW_EDEVICE SrcBDevice, ref ST_VIEW_EDEVICE DstBDevice)
            {
                // Each device code is looked up by name in the item table, so the sending and
                // receiving B devices can get different codes when the units differ in kind.
                string SrcName = GetColName(SrcUnit.UnitKindName, BSideSrc);
                string DstName = GetColName(DstUnit.UnitKindName, BSideDst);

                SrcBDevice.ucDevCode = DeviceNameToDeviceCode(SrcName);
                DstBDevice.ucDevCode = DeviceNameToDeviceCode(DstName);

                SrcBDevice.UnitkindName = SrcUnit.UnitKindName;
                DstBDevice.UnitkindName = DstUnit.UnitKindName;
            }

            public static void GetWSideDevice(LinkTransferDialog.NetworkUnitInfo SrcUnit, LinkTransferDialog.NetworkUnitInfo DstUnit,
                                              ref ST_VIEW_EDEVICE SrcWDevice, ref ST_VIEW_EDEVICE DstWDevice)
            {
                string SrcName = GetColName(SrcUnit.UnitKindName, WSideSrc);
                string DstName = GetColName(DstUnit.UnitKindName, WSideDst);

                SrcWDevice.ucDevCode = DeviceNameToDeviceCode(SrcName);
                DstWDevice.ucDevCode = DeviceNameToDeviceCode(DstName);

                SrcWDevice.UnitkindName = SrcUnit.UnitKindName;
                DstWDevice.UnitkindName = DstUnit.UnitKindName;
            }

            //B面転送元／転送先 表示文字列作成
            public static string GetBColName(LinkTransferDialog.NetworkUnitInfo SrcUnit, LinkTransferDialog.NetworkUnitInfo DstUnit)
            {
                string SrcName = GetColName(SrcUnit.UnitKindName, BSideSrc);
                string DstName = GetColName(DstUnit.UnitKindName, BSideDst);

                return string.Format("{0}/{1}", SrcName, DstName);
            }

            //W面転送元／転送先 表示文字列作成
            public static string GetWColName(LinkTransferDialog.NetworkUnitInfo SrcUnit, LinkTransferDialog.NetworkUnitInfo DstUnit)
            {
                string SrcName = GetColName(SrcUnit.UnitKindName, WSideSrc);
                string DstName = GetColName(DstUnit.UnitKindName, WSideDst);

                return string.Format("{0}/{1}", SrcName, DstName);
            }

            // デバイスの名称ごとの入力可能文字数の最大値取得（入力制限用）
            public static UInt32 GetMaxLen(LinkTransferDialog.NetworkUnitInfo SrcUnit, LinkTransferDialog.NetworkUnitInfo DstUnit, int iCol)
            {
                // Columns 1-3 and 7-9 use the sending unit's device, and 4-6 and 10-12 the
                // receiving unit's. Column 0 or any other column gives 0.
                if (1 <= iCol && (iCol <= 3))
                {
                    return DeviceNameToMaxLength(GetColName(SrcUnit.UnitKindName, BSideSrc), iCol, SrcUnit.UnitKindName, SrcUnit.LinkPointExtend);
                }
                else if (4 <= iCol && iCol <= 6)
                {
                    return DeviceNameToMaxLength(GetColName(DstUnit.UnitKindName, BSideDst), iCol, DstUnit.UnitKindName, DstUnit.LinkPointExtend);
                }
                else if (7 <= iCol && iCol <= 9)
                {
                    return DeviceNameToMaxLength(GetColName(SrcUnit.UnitKindName, WSideSrc), iCol, SrcUnit.UnitKindName, SrcUnit.LinkPointExtend);
                }
                else if (10 <= iCol && iCol <= 12)
                {
                    return DeviceNameToMaxLength(GetColName(DstUnit.UnitKindName, WSideDst), iCol, DstUnit.UnitKindName, DstUnit.LinkPointExtend);
                }

                return 0;
            }

            // 転送データ設定値テーブルから片面側の表示文字列を取得
            private static string GetColName(string UnitKindName, string DataSideInfo)
            {
                return LinkTransferData.GetItemInfo().Find(item =>
                {
                    // For example, kind NGNR with B_SRC builds "NGNR_B_SRC", which is compared
                    // with keys 1 to 3 joined by underscores.
                    string Kind = string.Format("{0}_{1}", UnitKindName, DataSideInfo);
                    string Src = string.Format("{0}_{1}_{2}", item.szItemKey1, item.szItemKey2, item.szItemKey3);
                    return (Kind == Src);
                }).szDevName;
            }

            // デバイスの名前から対応する列の最大入力文字数を求める
            private static UInt32 DeviceNameToMaxLength(string DeviceName, int iCol, string UnitKindName, bool bExtendKey)
            {
                List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM> Infos = LinkTransferData.GetItemInfo();

                UInt32 dwExtendKey = (bExtendKey) ? (UInt32)1 : (UInt32)0;
                // The entry must also match the unit kind and the link point extension setting,
                // with dwExtendKey 1 for on and 0 for off.
                var devInfo = Infos.Find(item => item.szDevName == DeviceName && item.szItemKey1 == UnitKindName && item.dwExtendKey == dwExtendKey);

                switch (iCol)
                {
                // Point columns use the point length, and address columns use the start/end
                // length.
                case 1:
                case 4:
                case 7:
                case 10:
                    // Example: a matching table row with dwPointLength 5 and dwStartEndLength 4
                    // limits column 7 to five decimal digits, and limits columns 8 and 9 to four
                    // hex digits, padded to that width.
                    return (UInt32)devInfo.dwPointLength;
                case 2:
                case 3:
                case 5:
                case 6:
                case 8:
                case 9:
                case 11:
                case 12:
                    return (UInt32)devInfo.dwStartEndLength;
                default:
                    break;
                }

                return 0;
            }

            // デバイス名からデバイスコードを取得
            private static byte DeviceNameToDeviceCode(string DeviceName)
            {
                // The device code is looked up by device name alone, and the first entry with that
                // name gives it.
                return (byte)(LinkTransferData.GetItemInfo().Find(item => item.szDevName == DeviceName)).dwDevCode;
            }
        }
        #endregion ヘルパークラス

        #region インターフェース定義
        //データ検査用インターフェース
        public interface ICheck
        {
            // 渡されているものがChecker側をオーバーロードしたものなら 値入力エラーまでみてくれる
            bool check(ref List<LinkTransferData> CheckData, bool useDataAssurance, out bool Error);
        }
        #endregion インターフェース定義

        #region フォームデザイナー
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Cut;
        private System.Windows.Forms.ToolStripMenuItem Copy;
        private System.Windows.Forms.ToolStripMenuItem Paste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Setting;
        private System.Windows.Forms.ToolStripMenuItem Start_End;
        private System.Windows.Forms.ToolStripMenuItem Points_Start;
        /// <summary>
        /// The combo boxes are protected so derived classes can read the selected pair. Their items
        /// are NetworkUnitInfo instances shared with m_dropDownList.
        /// </summary>
        protected System.Windows.Forms.ComboBox DstComboBox;
        protected System.Windows.Forms.ComboBox SrcComboBox;
        protected System.Windows.Forms.Label SrcLabel;
        protected System.Windows.Forms.Label DstLabel;
        private System.Windows.Forms.Panel panel1;
        protected C1FlexGridEx FlexGrid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.ComboBox DataAssuranceComboBox;
        protected System.Windows.Forms.Label DataAssuranceLabel;
        private System.Windows.Forms.Button Check;
        private System.Windows.Forms.Button Default;
        private System.Windows.Forms.Label DeviceSettingFormLabel;
        private System.Windows.Forms.ComboBox DeviceSettingFormCombo;

        /// <summary>
        /// components holds the context menu strip and the image list, both created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid, button and combo box events are wired here, including OK and Check. Cancel has no
        /// Click handler and closes through its DialogResult, which FormClosing then tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkTransferDialog));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.Start_End = new System.Windows.Forms.ToolStripMenuItem();
            this.Points_Start = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.DstComboBox = new System.Windows.Forms.ComboBox();
            this.SrcComboBox = new System.Windows.Forms.ComboBox();
            this.SrcLabel = new System.Windows.Forms.Label();
            this.DstLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FlexGrid = new C1FlexGridEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Check = new System.Windows.Forms.Button();
            this.Default = new System.Windows.Forms.Button();
            this.DataAssuranceComboBox = new System.Windows.Forms.ComboBox();
            this.DataAssuranceLabel = new System.Windows.Forms.Label();
            this.DeviceSettingFormLabel = new System.Windows.Forms.Label();
            this.DeviceSettingFormCombo = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(16, 15);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cut,
            this.Copy,
            this.Paste,
            this.toolStripSeparator1,
            this.Setting});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(69, 98);
            // 
            // Cut
            // 
            this.Cut.Name = "Cut";
            this.Cut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.Cut.ShowShortcutKeys = false;
            this.Cut.Size = new System.Drawing.Size(152, 22);
            this.Cut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // Copy
            // 
            this.Copy.Name = "Copy";
            this.Copy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.Copy.ShowShortcutKeys = false;
            this.Copy.Size = new System.Drawing.Size(152, 22);
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // Paste
            // 
            this.Paste.Name = "Paste";
            this.Paste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.Paste.ShowShortcutKeys = false;
            this.Paste.Size = new System.Drawing.Size(152, 22);
            this.Paste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // Setting
            // 
            this.Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Start_End,
            this.Points_Start});
            this.Setting.Name = "Setting";
            this.Setting.Size = new System.Drawing.Size(152, 22);
            // 
            // Start_End
            // 
            this.Start_End.Name = "Start_End";
            this.Start_End.Size = new System.Drawing.Size(68, 22);
            this.Start_End.Click += new System.EventHandler(this.Start_End_Click);
            // 
            // Points_Start
            // 
            this.Points_Start.Name = "Points_Start";
            this.Points_Start.Size = new System.Drawing.Size(68, 22);
            this.Points_Start.Click += new System.EventHandler(this.Points_Start_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "Copy");
            this.imageList1.Images.SetKeyName(1, "Cut");
            this.imageList1.Images.SetKeyName(2, "Paste");
            // 
            // DstComboBox
            // 
            this.DstComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DstComboBox.FormattingEnabled = true;
            this.DstComboBox.Location = new System.Drawing.Point(208, 40);
            this.DstComboBox.Name = "DstComboBox";
            this.DstComboBox.Size = new System.Drawing.Size(320, 20);
            this.DstComboBox.Sorted = true;
            this.DstComboBox.TabIndex = 6;
            this.DstComboBox.SelectionChangeCommitted += new System.EventHandler(this.DstComboBox_SelectionChangeCommitted);
            // 
            // SrcComboBox
            // 
            this.SrcComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcComboBox.FormattingEnabled = true;
            this.SrcComboBox.Location = new System.Drawing.Point(208, 12);
            this.SrcComboBox.Name = "SrcComboBox";
            this.SrcComboBox.Size = new System.Drawing.Size(320, 20);
            this.SrcComboBox.Sorted = true;
            this.SrcComboBox.TabIndex = 4;
            this.SrcComboBox.SelectionChangeCommitted += new System.EventHandler(this.SrcComboBox_SelectionChangeCommitted);
            // 
            // SrcLabel
            // 
            this.SrcLabel.AutoSize = true;
            this.SrcLabel.Location = new System.Drawing.Point(12, 15);
            this.SrcLabel.Name = "SrcLabel";
            this.SrcLabel.Size = new System.Drawing.Size(29, 12);
            this.SrcLabel.TabIndex = 3;
            this.SrcLabel.Text = "label";
            // 
            // DstLabel
            // 
            this.DstLabel.AutoSize = true;
            this.DstLabel.Location = new System.Drawing.Point(12, 43);
            this.DstLabel.Name = "DstLabel";
            this.DstLabel.Size = new System.Drawing.Size(29, 12);
            this.DstLabel.TabIndex = 5;
            this.DstLabel.Text = "label";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.FlexGrid);
            this.panel1.Location = new System.Drawing.Point(3, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(647, 207);
            this.panel1.TabIndex = 0;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultilineContent)
            | C1.Win.C1FlexGrid.EditFlags.UseMnemonic)
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
            | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 3;
            this.FlexGrid.Size = new System.Drawing.Size(647, 207);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_SetupEditor);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.OK);
            this.panel2.Controls.Add(this.Cancel);
            this.panel2.Location = new System.Drawing.Point(397, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 50);
            this.panel2.TabIndex = 2;
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(4, 19);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(114, 25);
            this.OK.TabIndex = 0;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(123, 19);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(114, 25);
            this.Cancel.TabIndex = 1;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.Controls.Add(this.Check);
            this.panel3.Controls.Add(this.Default);
            this.panel3.Controls.Add(this.DataAssuranceComboBox);
            this.panel3.Controls.Add(this.DataAssuranceLabel);
            this.panel3.Location = new System.Drawing.Point(0, 287);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(358, 68);
            this.panel3.TabIndex = 1;
            // 
            // Check
            // 
            this.Check.Location = new System.Drawing.Point(12, 37);
            this.Check.Name = "Check";
            this.Check.Size = new System.Drawing.Size(114, 25);
            this.Check.TabIndex = 2;
            this.Check.UseVisualStyleBackColor = true;
            this.Check.Click += new System.EventHandler(this.Check_Click);
            // 
            // Default
            // 
            this.Default.Location = new System.Drawing.Point(131, 37);
            this.Default.Name = "Default";
            this.Default.Size = new System.Drawing.Size(218, 25);
            this.Default.TabIndex = 3;
            this.Default.UseVisualStyleBackColor = true;
            this.Default.Click += new System.EventHandler(this.Default_Click);
            // 
            // DataAssuranceComboBox
            // 
            this.DataAssuranceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataAssuranceComboBox.FormattingEnabled = true;
            this.DataAssuranceComboBox.Location = new System.Drawing.Point(195, 7);
            this.DataAssuranceComboBox.Name = "DataAssuranceComboBox";
            this.DataAssuranceComboBox.Size = new System.Drawing.Size(120, 20);
            this.DataAssuranceComboBox.TabIndex = 1;
            this.DataAssuranceComboBox.SelectionChangeCommitted += new System.EventHandler(this.DataAssuranceComboBox_SelectionChangeCommitted);
            this.DataAssuranceComboBox.Visible = false;
            // 
            // DataAssuranceLabel
            // 
            this.DataAssuranceLabel.AutoSize = true;
            this.DataAssuranceLabel.Location = new System.Drawing.Point(12, 10);
            this.DataAssuranceLabel.Name = "DataAssuranceLabel";
            this.DataAssuranceLabel.Size = new System.Drawing.Size(29, 12);
            this.DataAssuranceLabel.TabIndex = 0;
            this.DataAssuranceLabel.Text = "label";
            this.DataAssuranceLabel.Visible = false;
            // 
            // DeviceSettingFormLabel
            // 
            this.DeviceSettingFormLabel.AutoSize = true;
            this.DeviceSettingFormLabel.Location = new System.Drawing.Point(534, 25);
            this.DeviceSettingFormLabel.Name = "DeviceSettingFormLabel";
            this.DeviceSettingFormLabel.Size = new System.Drawing.Size(0, 12);
            this.DeviceSettingFormLabel.TabIndex = 7;
            // 
            // DeviceSettingFormCombo
            // 
            this.DeviceSettingFormCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DeviceSettingFormCombo.FormattingEnabled = true;
            this.DeviceSettingFormCombo.Location = new System.Drawing.Point(536, 40);
            this.DeviceSettingFormCombo.Name = "DeviceSettingFormCombo";
            this.DeviceSettingFormCombo.Size = new System.Drawing.Size(108, 20);
            this.DeviceSettingFormCombo.TabIndex = 8;
            this.DeviceSettingFormCombo.SelectedIndexChanged += new System.EventHandler(this.DeviceSettingFormCombo_SelectedIndexChanged);
            // 
            // LinkTransferDialog
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(660, 355);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.DeviceSettingFormCombo);
            this.Controls.Add(this.DeviceSettingFormLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.SrcLabel);
            this.Controls.Add(this.DstLabel);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.SrcComboBox);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.DstComboBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkTransferDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinkTransferDialog_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion フォームデザイナー
    }
}
