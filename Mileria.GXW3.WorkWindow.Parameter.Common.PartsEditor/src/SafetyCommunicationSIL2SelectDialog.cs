/*
 * Shows the safety communication entries in a selection grid, with columns for base number and
 * base slot number, and lets the user import SIL2 unit slot records from another project.
 * InitializeDialog builds one styled row per item. It then binds each item to its row as UserData,
 * keeping the row index recorded when the row was built, and refreshes the cells. The import
 * validates the other project against the CC-IEF parameter saved in m_CCIEF and against UnitName,
 * so both must be set before the button is used. It then rebuilds every row from the kept entries
 * plus the new ones. m_LoadOtherProjectNum carries state between imports, so a later import
 * replaces the rows added by the previous one instead of stacking them.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyCommunicationSIL2SelectDialog : SafetyCommunicationSelectDialog
    {
        private IContainer components = null;

        /// <summary>
        /// Number of rows appended by the last import. The next import treats the last this-many
        /// grid rows as previously imported and drops them, and any value above zero makes the
        /// button ask for confirmation first.
        /// </summary>
        public int m_LoadOtherProjectNum = 0;

        /// <summary>
        /// Saved by InitializeDialog. The import compares its dwNetworkNo with the other project's
        /// head unit network number and passes it to the station-number check, so an import before
        /// InitializeDialog compares against a default struct.
        /// </summary>
        public ST_CCIEF_MSF_PARAM m_CCIEF;

        /// <summary>
        /// Readable only inside the dialog, where it is handed to the CPU model check at the start
        /// of an import.
        /// </summary>
        public string UnitName { private get; set; }

        public SafetyCommunicationSIL2SelectDialog()
        {
            InitializeComponent();
            // Adds two columns to those the base grid already has. InitializeDialog later sets
            // widths for columns 0 to 5, so the grid must end up with at least six columns.
            FlexGrid.Cols.Add(2);
        }

        /// <summary>
        /// The order matters. SetupFlexGrid must create the rows first, because SetItemInfo reads
        /// each placeholder row's UserData to obtain the item's DispRow. Only after that can
        /// UpdateForm write the values into the cells.
        /// </summary>
        protected override void InitializeDialog(List<SafetyCommunicationSelectItemInfo> itemInfoList, ST_CCIEF_MSF_PARAM CCIEF)
        {
            InitializeControlString();
            m_CCIEF = CCIEF;
            SetupFlexGrid(itemInfoList.Count);
            SetItemInfo(itemInfoList);
            UpdateForm();

            // AutoSizeCols runs first, and the fixed widths below then override it for columns 0
            // to 5. Any extra column keeps its auto size.
            FlexGrid.AutoSizeCols();
            FlexGrid.Cols[0].Width = 30;//選択
            FlexGrid.Cols[1].Width = 73;//装置NO.
            FlexGrid.Cols[2].Width = 170;//装置種別
            FlexGrid.Cols[3].Width = 100;//ベースNo.
            FlexGrid.Cols[4].Width = 100;//ベーススロットNo.
            FlexGrid.Cols[5].Width = 170;//ユニット名称
            // Takes the size reached after layout as the floor, so the user can enlarge the dialog
            // but not shrink it below its first size.
            this.MinimumSize = this.Size;
		}

        protected override void InitializeControlString()
        {
            base.InitializeControlString();
            LoadOtherProject.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72026);//他プロジェクトから読込
            Label.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72025);//注)
        }

        /// <summary>
        /// Replaces the dialog's and the grid's context menus with new empty ones and makes cell
        /// buttons always visible. It then writes the header before adding maxRow data rows under
        /// it.
        /// </summary>
        protected override void SetupFlexGrid(int maxRow)
        {
            ContextMenu = new ContextMenu();
            FlexGrid.ContextMenu = new ContextMenu();
            FlexGrid.ShowButtons = ShowButtonsEnum.Always;
            BuildFixedGridHeader();
            BuildFixedGridRow(maxRow);
        }

        /// <summary>
        /// Appends maxRow rows after any existing ones. Each row gets a placeholder SIL2 item whose
        /// DispRow is the row's grid index, which SetItemInfo later carries over to the real item.
        /// Each of columns 0 to 5 receives its own style, chosen by GetInputType: CheckBox gives a
        /// centered Boolean, Number gives right-aligned text, String gives left-aligned text. Any
        /// other type leaves the new style unchanged.
        /// </summary>
        protected void BuildFixedGridRow(int maxRow)
        {
            for (int row = 0; row < maxRow; row++)
            {
                Row flexrow = FlexGrid.AddItem("");

                SafetyCommunicationSIL2SelectItemInfo itemInfo = new SafetyCommunicationSIL2SelectItemInfo();
                if (itemInfo == null)
                {
                    return;
                }
                itemInfo.DispRow = flexrow.Index;
                // 行の情報を紐ひもづける
                flexrow.UserData = itemInfo;

                //固定列設定
                for (int col = (int)SafetyCommunicationSIL2SelectColType.IsSelect; col <= (int)SafetyCommunicationSIL2SelectColType.UnitName; col++)//0～5
                {
                    CellStyle style = FlexGrid.Styles.Add("");
                    switch (itemInfo.GetInputType(col))
                    {
                        case (ushort)SafetyCommunicationInputType.CheckBox:
                            style.DataType = typeof(System.Boolean);
                            style.ImageAlign = ImageAlignEnum.CenterCenter;
                            break;
                        case (ushort)SafetyCommunicationInputType.Number:
                            style.DataType = typeof(System.String);
                            style.TextAlign = TextAlignEnum.RightTop;
                            break;
                        case (ushort)SafetyCommunicationInputType.String:
                            style.DataType = typeof(System.String);
                            style.TextAlign = TextAlignEnum.LeftTop;
                            break;
                    }
                    FlexGrid.SetCellStyle(flexrow.Index, col, style);
                }
                // Gives every data row borders on both sides in the fixed-border color.
                flexrow.StyleNew.Border.Direction = BorderDirEnum.Both;
                flexrow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
            }
        }

        /// <summary>
        /// Only the header texts of columns 1 to 5 are set, and those five header cells are
        /// centered. Column 0, the check box column, gets no header text here.
        /// </summary>
        protected override void BuildFixedGridHeader()
        {

            FlexGrid[0, (int)SafetyCommunicationSIL2SelectColType.StationNo] = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71013);//装置NO.
            FlexGrid[0, (int)SafetyCommunicationSIL2SelectColType.StationType] = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71014);//装置種別
            FlexGrid[0, (int)SafetyCommunicationSIL2SelectColType.BaseNo] = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72027);//ベースNo.
            FlexGrid[0, (int)SafetyCommunicationSIL2SelectColType.BaseSlotNo] = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72028);//ベーススロットNo.
            FlexGrid[0, (int)SafetyCommunicationSIL2SelectColType.UnitName] = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_71016);//ユニット名
            FlexGrid.GetCellRange(0, (int)SafetyCommunicationSIL2SelectColType.StationNo,
                0, (int)SafetyCommunicationSIL2SelectColType.UnitName).StyleNew.TextAlign = TextAlignEnum.CenterTop;
        }

        /// <summary>
        /// Item i goes to the row at Fixed + i. It takes that row's placeholder DispRow and then
        /// replaces the placeholder as the row's UserData. For example, with one fixed row, item 0
        /// lands on row 1 with DispRow 1. The grid must already hold Fixed + count rows built by
        /// BuildFixedGridRow, and the passed items' DispRow values are overwritten.
        /// </summary>
        protected override void SetItemInfo(List<SafetyCommunicationSelectItemInfo> itemInfoList)
        {
            for (int row = 0; row < itemInfoList.Count; row++)
            {
                SafetyCommunicationSIL2SelectItemInfo oldSafetyCommunicationSIL2SelectItemInfo = (SafetyCommunicationSIL2SelectItemInfo)FlexGrid.Rows[(int)FlexGrid.Rows.Fixed + row].UserData;
                SafetyCommunicationSelectItemInfo newSafetyCommunicationSelectItemInfo = itemInfoList[row];
                newSafetyCommunicationSelectItemInfo.DispRow = (int)oldSafetyCommunicationSIL2SelectItemInfo.DispRow;
                FlexGrid.Rows[(int)FlexGrid.Rows.Fixed + row].UserData = newSafetyCommunicationSelectItemInfo;
            }
        }

        /// <summary>
        /// Refreshes the six cells of one row in column order. Each Update method calls
        /// UpdateFlexGridCell for its column before writing the display value at the item's
        /// DispRow.
        /// </summary>
        protected override void UpdateFlexGridRow(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateIsSelect(itemInfo);
            UpdateStationNo(itemInfo);
            UpdateStationType(itemInfo);
            UpdateBaseNo(itemInfo);
            UpdateSlotNo(itemInfo);
            UpdateUnitName(itemInfo);
        }

        protected override void UpdateIsSelect(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, (int)SafetyCommunicationSIL2SelectColType.IsSelect);
            bool dispStr = false;
            itemInfo.GetIsSelect(ref dispStr);
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2SelectColType.IsSelect] = dispStr;
        }

        protected override void UpdateStationNo(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, (int)SafetyCommunicationSIL2SelectColType.StationNo);
            string dispStr = String.Empty;
            itemInfo.GetStationNo(ref dispStr);
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2SelectColType.StationNo] = dispStr;
        }

        protected override void UpdateStationType(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, (int)SafetyCommunicationSIL2SelectColType.StationType);
            string dispStr = String.Empty;
            itemInfo.GetStationType(ref dispStr);
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2SelectColType.StationType] = dispStr;
        }

        /// <summary>
        /// Only SIL2 items supply base number text. An item of the plain base type gets an empty
        /// cell rather than "-".
        /// </summary>
        virtual protected void UpdateBaseNo(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, (int)SafetyCommunicationSIL2SelectColType.BaseNo);
            string dispStr = String.Empty;
            SafetyCommunicationSIL2SelectItemInfo SafetyCommunicationSIL2SelectItemInfo = itemInfo as SafetyCommunicationSIL2SelectItemInfo;
            if (SafetyCommunicationSIL2SelectItemInfo != null)
            {
                SafetyCommunicationSIL2SelectItemInfo.GetBaseNo(ref dispStr);
            }

            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2SelectColType.BaseNo] = dispStr;
        }

        /// <summary>
        /// Same pattern as UpdateBaseNo: a non-SIL2 item leaves the slot cell empty.
        /// </summary>
        virtual protected void UpdateSlotNo(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, (int)SafetyCommunicationSIL2SelectColType.BaseSlotNo);
            string dispStr = String.Empty;
            SafetyCommunicationSIL2SelectItemInfo SafetyCommunicationSIL2SelectItemInfo = itemInfo as SafetyCommunicationSIL2SelectItemInfo;
            if (SafetyCommunicationSIL2SelectItemInfo != null)
            {
                SafetyCommunicationSIL2SelectItemInfo.GetBaseSlotNo(ref dispStr);
            }

            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2SelectColType.BaseSlotNo] = dispStr;
        }

        protected override void UpdateUnitName(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, (int)SafetyCommunicationSIL2SelectColType.UnitName);
            string dispStr = String.Empty;
            itemInfo.GetUnitName(ref dispStr);
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2SelectColType.UnitName] = dispStr;
        }

		    /// <summary>
		    /// After an earlier import, the user must confirm first; the dialog defaults to the
		    /// second button, and any answer other than Yes cancels. Cancelling the project browser
		    /// also stops. The wait cursor is restored in finally even if the import throws.
		    /// </summary>
		    private void LoadOtherProject_Click(object sender, EventArgs e)
        {
            // 取込みユニット数が0以上の場合
            if (0 < m_LoadOtherProjectNum)
            {
                // 取り込み済みのユニットは取り込み対象外になります。処理を続行しますか？//(72021)
                if (DialogResult.Yes != MessageBox.Show(
                    StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72021),
                    StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_10000),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }

            string szProjectName;
            // 他プロジェクト指定ダイアログの表示
            if (!OpenParamReadProjectDlgBridge.BrowseProject(out szProjectName))
            {
                return;
            }

            Cursor oldCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.ImportSil2Unit(szProjectName);
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }


        /// <summary>
        /// Runs the checks in a fixed order, and each failure shows a message and returns without
        /// touching the grid: CPU model, project open, SIL2 slot records present, head network and
        /// station readable, base info, network number match, station present in the CC-IEF
        /// parameter. Only when all pass are the rows rebuilt. The using block disposes the remote
        /// project on every return path.
        /// </summary>
        private void ImportSil2Unit(string szProjectName)
        {
            using (RemortHeadProject remortHeadProject = new RemortHeadProject())
            {
                if (!remortHeadProject.CheckSIL2UnitImportTargetCPU(szProjectName, this.UnitName))
                {
                    //取り込み元と対象プロジェクトのCPUの型名が異なるため、取込みを行うことができません。
                    MessageBox.Show(
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72022),
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_10000),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                    return;
                }

                // A failed open returns without a message of its own.
                if (!remortHeadProject.OpenProject(szProjectName))
                {
                    return;
                }

                //プロジェクトからSIL2のユニットスロット情報を取得する
                List<SIL2UnitSlotInfo> clsSIL2UnitSlotInfoList;
                // The check fails when the call does not succeed or returns zero records.
                // Short-circuit evaluation means Count is only read after a successful call.
                if (remortHeadProject.GetSIL2UnitSlotInfo(out clsSIL2UnitSlotInfoList) != ReferenceProject.ParamErr.Success ||
                    0 >= clsSIL2UnitSlotInfoList.Count)
                {
                    //安全通信設定を行っていないユニットファイルは取り込み対象外となります。
                    MessageBox.Show(
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72023),
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_10000),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                    return;
                }

                //対象のフォルダからヘッドユニットのネットワークNo、ステーションNoを取得する
                uint wHeadNetworkNo = UInt32.MaxValue;
                uint wStationNo = UInt32.MaxValue;
                // Three distinct failures, namely network number, station number and base info,
                // share the same message text.
                if (remortHeadProject.GetHeadUnitNetworkNo(out wHeadNetworkNo) != ReferenceProject.ParamErr.Success ||
                    remortHeadProject.GetHeadUnitStationNo(out wStationNo) != ReferenceProject.ParamErr.Success ||
                    !remortHeadProject.CheckBaseInfoTargetProject())
                {
                    //取り込み元ユニットとCC-IEFのネットワーク（若しくはファイルアクセスエラー)が異なっています。取込みを行なうことはできません。
                    MessageBox.Show(
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72024),
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_10000),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                    return;
                }

                //取り込みユニットのネットワークNoとCC-IEFのネットワークNo（若しくはファイルアクセスエラー)が異なった場合はエラー
                if (m_CCIEF.dwNetworkNo != wHeadNetworkNo)
                {
                    //取り込み元ユニットとCC-IEFのネットワーク（若しくはファイルアクセスエラー)が異なっています。取込みを行なうことはできません。
                    MessageBox.Show(
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72024),
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_10000),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                    return;
                }

                // 取り込みユニットのヘッドユニットのステーションNoを含むリストがない場合はエラー
                if (!remortHeadProject.ExistSIL2UnitImportStationNo(m_CCIEF, wStationNo))
                {
                    //取り込み元ユニットとCC-IEFのネットワーク（若しくはファイルアクセスエラー)が異なっています。取込みを行なうことはできません。
                    MessageBox.Show(
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_72024),
                        StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_II_ID_10000),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                    return;
                }

                //一覧からすでに取込み済みの情報を抜き出す
                List<SafetyCommunicationSelectItemInfo> itemInfoList = new List<SafetyCommunicationSelectItemInfo>();
                // Walks rows from index 0 up to Count minus m_LoadOtherProjectNum, so the rows
                // appended by the previous import are left out. For example, with 1 fixed row, 5
                // original rows and 3 imported rows (9 in all, count 3), indexes 0 to 5 are
                // visited. Rows without UserData are skipped.
                for (int i = 0; i < FlexGrid.Rows.Count - m_LoadOtherProjectNum; i++)
                {
                    Row row = FlexGrid.Rows[i];
                    if (null != row.UserData)
                    {
                        // Base items that are not SIL2 items are kept as they are; SetItemInfo
                        // then stores each item as that row's UserData.
                        SafetyCommunicationSelectItemInfo itemInfo = row.UserData as SafetyCommunicationSelectItemInfo;
                        itemInfoList.Add(itemInfo);
                    }
                }

                // If the connection to hardware information fails, the method returns with the
                // grid unchanged and no message.
                HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();
                {
                    //ハードウェア情報管理に接続
                    if (!hwInfoAccessor.ConnectHWInfo())
                    {
                        return;
                    }

                    // Each slot record becomes one new item appended after the kept ones. It takes
                    // the station and network numbers from the head unit, the remote-device
                    // station type, and vendor data looked up by unit code. Casting the 32-bit
                    // fields to ushort keeps only their low 16 bits.
                    foreach (SIL2UnitSlotInfo info in clsSIL2UnitSlotInfoList)
                    {
                        //1件づつSafetyCommunicationSIL2SelectItemInfoに編集
                        SafetyCommunicationSIL2SelectItemInfo detailInfo = new SafetyCommunicationSIL2SelectItemInfo();

                        detailInfo.m_StationNo = wStationNo;
                        detailInfo.m_StationType = (ushort)SafetyCommunicationStationType.RemoteDevice;
                        detailInfo.m_UnitName = info.szUnitName;
                        detailInfo.m_wVendorCode = hwInfoAccessor.GetVendorCode((ushort)info.dwUnitCode);
                        detailInfo.m_dwVendorUnitNameCode = hwInfoAccessor.GetVendorUnitNameCode((ushort)info.dwUnitCode);
                        detailInfo.m_wUnitTechnicalVersion = hwInfoAccessor.GetUnitTechnicalVersion((ushort)info.dwUnitCode);
                        detailInfo.m_OpenType = (UInt16)SafetyCommunicationValue.OpenTypeDefault;//オープン種別は入力で決め打ち
                        detailInfo.m_TransmissionIntervalMonitoringTime = 400000;//伝送間隔監視時間は400msで決め打ち
                        detailInfo.m_CRC = info.szCRC;
                        detailInfo.m_NetworkNo = wHeadNetworkNo;
                        detailInfo.m_BaseNo = (ushort)info.dwBaseNo;
                        detailInfo.m_BaseSlotNo = (ushort)info.dwBaseSlotNo;
                        detailInfo.m_wUnitCode = (ushort)info.dwUnitCode;
                        detailInfo.m_wHeadIO = (ushort)info.dwXYNo;

                        itemInfoList.Add(detailInfo);
                    }
                }

                // レコードを削除する
                FlexGrid.Rows.RemoveRange(FlexGrid.Rows.Fixed, FlexGrid.Rows.Count - FlexGrid.Rows.Fixed);
                // The grid was emptied down to its fixed rows just above, so this rebuilds one
                // placeholder row per kept or new item, then binds the items and refreshes the
                // cells.
                BuildFixedGridRow(itemInfoList.Count);
                SetItemInfo(itemInfoList);
                UpdateForm();
                // The new items sit at the end of the list, so storing their count lets the next
                // import's row loop drop exactly these rows.
                m_LoadOtherProjectNum = clsSIL2UnitSlotInfoList.Count;
            }//using (RemortHeadProject remortHeadProject = new RemortHeadProject())
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container here; disposal of the inherited
            // controls is left to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places only the import button. The grid, note label, OK, Cancel and
        /// select-all and clear-all buttons come from the base dialog and are merely moved, resized
        /// or anchored here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LoadOtherProject = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.Location = new System.Drawing.Point(0, 149);
            this.FlexGrid.Size = new System.Drawing.Size(670, 200);
            // 
            // Label
            // 
            this.Label.Size = new System.Drawing.Size(639, 101);
            // 
            // LoadOtherProject
            // 
            this.LoadOtherProject.Location = new System.Drawing.Point(9, 109);
            this.LoadOtherProject.Name = "LoadOtherProject";
            this.LoadOtherProject.Size = new System.Drawing.Size(114, 35);
            this.LoadOtherProject.TabIndex = 4;
            this.LoadOtherProject.UseVisualStyleBackColor = true;
            this.LoadOtherProject.Click += new System.EventHandler(this.LoadOtherProject_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(422, 361);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(542, 361);
            // 
            // AllSelect
            // 
            this.AllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AllSelect.Location = new System.Drawing.Point(422, 109);
            this.AllSelect.Size = new System.Drawing.Size(114, 35);
            this.AllSelect.TabIndex = 5;
            // 
            // AllClear
            // 
            this.AllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AllClear.Location = new System.Drawing.Point(542, 109);
            this.AllClear.Size = new System.Drawing.Size(114, 35);
            this.AllClear.TabIndex = 6;
            // 
            // SafetyCommunicationSIL2SelectDialog
            // 
            this.ClientSize = new System.Drawing.Size(668, 396);
            this.Controls.Add(this.LoadOtherProject);
            this.ResumeLayout(false);
        }

        private Button LoadOtherProject;

    }
}
