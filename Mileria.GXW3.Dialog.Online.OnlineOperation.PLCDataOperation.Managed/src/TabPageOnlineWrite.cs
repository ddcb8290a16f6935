/*
 * Provides the write tab of the PLC data operation dialog. It shows a tree grid of project files
 * with one check column per drive, restores saved checks and collapsed folders from the project's
 * OnlineOperationDlgInfo entity, and saves them back. When Do is called, it reorders the selected
 * items and runs confirmation, FB, authentication, device-label-memory and SD checks before
 * passing the list to the controller's PLCWrite. A combo box picks the source-information write
 * mode. Controller support queries decide which of its three entries remain. Choosing the
 * source-info-only entry greys the tree and pre-checks files until another mode is chosen. Every
 * mode lookup compares the combo's localized text with controller strings, so that text is state
 * shared by all the mode methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using static Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using static Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types;
using static Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{

  /// <summary>
  /// Takes tree building, drive checks, the bulk-operation buttons and the controller field
  /// m_pcReadWriteCtrl from TabPageOnline. This subclass fixes the tab mode to Write and adds the
  /// symbolic-info combo and its grey source-info-only state.
  /// </summary>
  public class TabPageOnlineWrite : TabPageOnline
  {

    /// <summary>
    /// 選択一覧取得・保持用リスト
    /// </summary>
    private List<PLCDataOpeCheckData> m_selectTreeList;
    /// <summary>
    /// Detail text copied from the controller after certain failure codes in either Do overload.
    /// GetErrorString returns it unchanged, so it keeps the last captured value until another such
    /// failure overwrites it.
    /// </summary>
    private String m_szErrorString;

    /// <summary>
    /// Compared with the extended memory-check result in CheckDeviceLabelMemoryRange. When support
    /// flag 1/26300 is 1 and the result equals this value, the mismatch confirmation dialog is not
    /// shown.
    /// </summary>
    private ulong CPU_SYSTEM_PARAMETER_NOT_EXIST = 0x00000003;

    /// <summary>
    /// Text of the combo entry that was last accepted. cmb_SourceInfo_SelectedIndexChanged compares
    /// the new selection with it to ignore a reselection and to tell whether the previous mode was
    /// source-info-only.
    /// </summary>
    private String szSelectedItemCombo;

    /// <summary>
    /// True once the not-write item has been removed from cmb_SourceInfo.
    /// </summary>
    private bool m_bNotWriteItemRemoved = false;

    #region TabPageインスタンス取得

    /// <summary>
    /// TabModeの取得
    /// </summary>
    public override tabMode TabMode
    {
      get { return tabMode.Write; }
    }
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TabPageOnlineWrite()
    {
      InitializeComponent();
    }

    public TabPageOnlineWrite(PLCDataOperationDlg pd) : base(pd)
    {
      // ParentDialog must be assigned before InitializeComponent, because the designer code reads
      // ParentDialog.GetTreeItemImages to get the tree's image list.
      ParentDialog = pd;
      InitializeComponent();

      //書込はデータ更新ボタンが不要
      m_Update_Button.Visible = false;

      // GridData is the grid that the base logic and most methods here walk. Pointing it at
      // treeGridView makes both names refer to the same control.
      GridData = this.treeGridView;
    }

    public override void Dispose()
    {
      this.Dispose(true);
      base.Dispose();
      // Explicit disposal already ran Dispose(true), so the finalizer that calls Dispose(false) is
      // suppressed.
      GC.SuppressFinalize(this);
    }

    ~TabPageOnlineWrite()
    {
      this.Dispose(false);
    }

    #endregion

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// コンテナ
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用するツリーコントロール
    /// </summary>
    protected TreeGridView treeGridView;

    protected System.Windows.Forms.GroupBox groupBox_SymbolicInfo;
    protected System.Windows.Forms.ComboBox cmb_SourceInfo;


    /// <summary>
    /// Unhooks the three grid handlers attached in InitializeComponent before disposing the
    /// component container. The empty catch lets disposal go on even if unhooking throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          try
          {
            this.treeGridView.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            // CellContentDoubleClick was attached to the same handler as CellContentClick, so that
            // handler is removed from both events.
            this.treeGridView.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellPainting -= new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
          }
          catch { }

          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.SuspendLayout();

      #region treeGridView
      this.treeGridView = new TreeGridView();
      this.treeGridView.AllowUserToAddRows = false;
      this.treeGridView.AllowUserToDeleteRows = false;
      this.treeGridView.AllowUserToResizeColumns = false;
      this.treeGridView.AllowUserToResizeRows = false;
      this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.treeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.column_ItemImage,
      this.column_ItemName,
      this.column_DriveCPU,
      this.column_DriveSD,
      this.column_DriveIntelli,
      this.column_Detail,
      this.column_Title,
      this.column_Date,
      this.column_Size,
      this.column_ElementID,
      this.column_LocalDeviceFlg});
      this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.treeGridView.ImageList = this.ParentDialog.GetTreeItemImages;
      this.treeGridView.Location = new System.Drawing.Point(10, 64);
      this.treeGridView.MultiSelect = false;
      this.treeGridView.Name = @"treeGridView_Write";
      this.treeGridView.RowHeadersVisible = false;
      this.treeGridView.Size = new System.Drawing.Size(947, 279);
      this.treeGridView.TabIndex = 10;
      this.treeGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
      this.treeGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
      this.treeGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);

      this.column_ItemImage.Visible = false;
      this.column_ItemName.Width = 280;
      this.column_DriveCPU.Width = 50;
      this.column_DriveSD.Width = 50;
      this.column_DriveIntelli.Width = 50;
      this.column_Detail.Width = 75;
      this.column_Title.Width = 130;
      this.column_Date.Width = 120;
      this.column_Size.Width = 170;
      this.column_ElementID.Visible = false;

      this.Controls.Add(this.treeGridView);
      #endregion
      #region groupBox_SymbolicInfo
      this.groupBox_SymbolicInfo = new System.Windows.Forms.GroupBox();
      this.cmb_SourceInfo = new ComboBox();
      this.groupBox_SymbolicInfo.Controls.Add(this.cmb_SourceInfo);
      this.groupBox_SymbolicInfo.Location = new System.Drawing.Point(778, 6);
      this.groupBox_SymbolicInfo.Name = @"groupBox_SymbolicInfo";
      this.groupBox_SymbolicInfo.Size = new System.Drawing.Size(179, 54);
      this.groupBox_SymbolicInfo.TabIndex = 8;
      this.groupBox_SymbolicInfo.TabStop = false;
      this.groupBox_SymbolicInfo.Text = @"groupBox_SymbolicInfo";
      this.groupBox_SymbolicInfo.Visible = false;
      #endregion
      #region cmb_SourceInfo
      this.cmb_SourceInfo.BackColor = System.Drawing.SystemColors.Window;
      this.cmb_SourceInfo.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmb_SourceInfo.DropDownWidth = 510;
      this.cmb_SourceInfo.FormattingEnabled = true;
      this.cmb_SourceInfo.Items.AddRange(new object[] { @"Write", @"NotWrite", @"OnlyWrite" });
      this.cmb_SourceInfo.Location = new System.Drawing.Point(14, 20);
      this.cmb_SourceInfo.Name = @"cmb_SourceInfo";
      this.cmb_SourceInfo.Size = new System.Drawing.Size(150, 21);
      this.cmb_SourceInfo.TabIndex = 11;
      this.cmb_SourceInfo.SelectedIndexChanged += new EventHandler(cmb_SourceInfo_SelectedIndexChanged);

      #endregion
      this.Controls.Add(this.groupBox_SymbolicInfo);

      ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

      #region 画面の設定(自動スケール)

      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Font = new System.Drawing.Font("Tahoma", 8F);

      #endregion
    }
    #endregion

    #region リソースの差し替え(言語切替時も)
    /// <summary>
    /// リソースの差し替え(言語切替時も)
    /// </summary>
    protected override void ResourceDefinition()
    {
      // Items are replaced by index, taking into account the items that
      // UpdateDisplayComboSymbolicInfoWriteMode removed. The mode lookups compare these localized texts.
      groupBox_SymbolicInfo.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000640);
      // Neither removal in UpdateDisplayComboSymbolicInfoWriteMode targets the 2000643 text, so
      // slot 0 always keeps the normal write entry.
      cmb_SourceInfo.Items[0] = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643);
      if (cmb_SourceInfo.Items.Count > 1)
      {
        // If the 2000644 entry was removed, the list is [643, 645] and slot 1 now holds the
        // source-info-only text. Otherwise slot 1 is still the not-write entry; for example, after
        // removing 2000645 the list is [643, 644].
        cmb_SourceInfo.Items[1] = m_pcReadWriteCtrl.GetString(m_bNotWriteItemRemoved ? GXW3StringID.STRING_ID_PLCW_2000645 : GXW3StringID.STRING_ID_PLCW_2000644);
      }
      if (cmb_SourceInfo.Items.Count > 2)
      {
        // A third slot exists only when no entry was removed, and then it holds the
        // source-info-only text.
        cmb_SourceInfo.Items[2] = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000645);
      }

      base.ResourceDefinition();
    }

    /// <summary>
    /// Sets the combo text from the stored entity mode first, then prunes unsupported entries and
    /// sets the group box's visibility. The text chosen first stays valid as long as its entry is
    /// not the one removed.
    /// </summary>
    public override void InitializeOptionalDisplayItem()
    {
      InitilaizeComboSelectionSymbolicInfoWriteMode();
      UpdateDisplayComboSymbolicInfoWriteMode();
    }
    /// <summary>
    /// Computes two capability flags from controller queries. It uses the redundant-system variants
    /// whenever the redundancy device lists are non-empty. It then sets the group box's visibility
    /// and removes entries to match.
    /// </summary>
    public void UpdateDisplayComboSymbolicInfoWriteMode()
    {
      // 全ての本体に対応
      bool bIsAllOptions = false;
      // 1,2号機のみ未対応 
      bool bOnlyFiveOptions = false;
      // プラットフォームから取得した表示状態
      bool bPlatformOptions = false;
      

      // 多重化がない場合
      if (0 == m_pcReadWriteCtrl.WorkDeviceNo107ForRedundant.Count &&
          0 == m_pcReadWriteCtrl.WorkDeviceNo99ForRedundant.Count)
      {
        // Without redundancy, the program-allocation and not-write support checks on the local CPU
        // must both hold for all three modes to be offered.
        bIsAllOptions = m_pcReadWriteCtrl.IsProgramAllocation3PartOnPLC() &&
          m_pcReadWriteCtrl.IsSupportWithoutSymbolicInfoWriteMode();
      }
      else
      {
        // If either redundancy list has entries, the same two checks must also pass on the
        // redundant side.
        bIsAllOptions = m_pcReadWriteCtrl.IsProgramAllocation3PartOnPLC() && 
          m_pcReadWriteCtrl.IsSupportWithoutSymbolicInfoWriteMode() &&
          m_pcReadWriteCtrl.IsProgramAllocation3PartOnPLCForRedundant() &&
          m_pcReadWriteCtrl.IsSupportWithoutSymbolicInfoWriteModeForRedundant();
      }

      // 多重化がない場合
      if (0 == m_pcReadWriteCtrl.WorkDeviceNo99ForRedundant.Count)
      {
        // This flag depends only on WorkDeviceNo99ForRedundant. The all-options check above also
        // looks at the 107 list.
        bOnlyFiveOptions = m_pcReadWriteCtrl.IsSupportOnlySymbolicInfoWriteMode();
      }
      else
      {
        bOnlyFiveOptions = m_pcReadWriteCtrl.IsSupportOnlySymbolicInfoWriteMode() &&
          m_pcReadWriteCtrl.IsSupportOnlySymbolicInfoWriteModeForRedundant();
      }
      // The platform display setting gates visibility whatever the capabilities are.
      bPlatformOptions = m_pcReadWriteCtrl.IsDisplaySymbolicInfoWriteMode();

      // The box is shown when at least one capability holds and the platform allows it. For
      // example, with both capabilities true but the platform flag false, the box is hidden and
      // GetSymbolicInfoWriteModeFromCombo reports normal write whatever the combo shows.
      groupBox_SymbolicInfo.Visible = (bIsAllOptions || bOnlyFiveOptions) && bPlatformOptions;
      // When both capabilities hold, all three entries stay.
      if (bIsAllOptions && bOnlyFiveOptions)
      {
        // nothing
      }
      else if (bIsAllOptions && !bOnlyFiveOptions)
      {
        // Q01UDV/Q02UDV/Q03UDV/Q04UDV/Q06UDV/Q03UDEX/Q04UDEX/Q06UDEX/Q06UDV/Q04UDEHCPU/Q04UDVCPU/Q13UDVCPU/Q26UDVCPU/QJ71MES96N/Q12DC-RPCPU
        cmb_SourceInfo.Items.Remove(m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000645));
      }
      else if (!bIsAllOptions)
      {
        // With only the source-info-only capability, the not-write entry is removed. The flag then
        // makes ResourceDefinition relabel slot 1 as source-info-only. If neither capability
        // holds, nothing is removed, but the box is already hidden.
        if (bOnlyFiveOptions)
        {
          // Q00JCPU/Q00CPU/Q01CPU/L02CPU-P/L02CPU/L26CPU-BT/L26CPU-PBT/L26CPU/L10ROBTCPU/L10ROBCPU/L06CPU/L06CPU-P/L26CPU-P/L10ROCPU/LCPU
          cmb_SourceInfo.Items.Remove(m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000644));
          // Nothing in this class sets the flag back to false, so it holds for the rest of the
          // page's life.
          m_bNotWriteItemRemoved = true;
        }
      }
    }

    /// <summary>
    /// Maps the stored entity mode to the combo text and records that text as the accepted
    /// selection. 0 maps to 2000643, 1 maps to 2000644, and any other value, including a
    /// source-info-only value, falls back to 2000643.
    /// </summary>
    public void InitilaizeComboSelectionSymbolicInfoWriteMode()
    {
      int iSelectedSymbolicInfoWriteMode = GetSymbolicInfoWriteModeFromEntity();
      if (0 == iSelectedSymbolicInfoWriteMode)
      {
        cmb_SourceInfo.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643);
        szSelectedItemCombo = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643);
      }
      else if (1 == iSelectedSymbolicInfoWriteMode)
      {
        cmb_SourceInfo.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000644);
        szSelectedItemCombo = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000644);
      }
      else  //// OnlyWriteは使用しないのでプラットフォームから取っている値は扱わない
      {
        //// 念のため大体の本体で使用しているWriteで初期化 
        cmb_SourceInfo.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643);
        szSelectedItemCombo = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643);
      }
    }

    #endregion


    #region コンボボックスで設定したソース情報書込/未書込の選択値を返す
    /// <summary>
    /// コンボボックスで設定したソース情報書込/未書込の選択値を返す
    /// </summary>
    /// <returns>ソース情報書込・未書込モード</returns>
    public SymbolicInfoWriteMode GetSymbolicInfoWriteModeFromCombo()
    {
      //// 表示なしの場合
      if (false == groupBox_SymbolicInfo.Visible)
      {
        // A hidden group box means the combo has no effect, so normal write is reported even if
        // the text says otherwise.
        return SymbolicInfoWriteMode.NORMALWRITE_MODE;
      }
      // 書込
      if (m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643) == cmb_SourceInfo.Text)
      {
        // Modes are found by comparing the combo text with localized strings. The texts
        // ResourceDefinition writes therefore have to equal what GetString returns here.
        return SymbolicInfoWriteMode.NORMALWRITE_MODE;
      }
      // 未書込
      if (m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000644) == cmb_SourceInfo.Text)
      {
        return SymbolicInfoWriteMode.WITHOUTSOURCEINFOWRITE_MODE;
      }
      // ソース情報だけ書込
      if (m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000645) == cmb_SourceInfo.Text)
      {
        return SymbolicInfoWriteMode.WRITE_SOURCEINFO_MODE;
      }
      // Text that matches no entry, such as an empty text before any selection, defaults to normal
      // write.
      return SymbolicInfoWriteMode.NORMALWRITE_MODE;

    }

    /// <summary>
    /// ソース情報書込/未書込モードをエンティティに設定
    /// </summary>
    protected override void SetSymbolicInfoWriteModeToEntity()
    {
      // Looks up the dialog-info entity anywhere under the Project root. If it is absent, nothing
      // is stored.
      IRoot root = new EntityProvider().FindRoot("Project");
      IOnlineOperationDlgInfo OnlineOperationDlgInfoEntity = ((IElement)root).FindFirstDescendant(OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;

      if (null == OnlineOperationDlgInfoEntity)
      {
        return;
      }
      // ソース情報だけ書込の場合は設定しない
      if (SymbolicInfoWriteMode.WRITE_SOURCEINFO_MODE == GetSymbolicInfoWriteModeFromCombo())
      {
        // Source-info-only is never saved, so the entity keeps its previous value.
        // ChangeTabOnlyWriteMode and the combo initialisation read that value back.
        return;
      }
      else
      {
        // Stores the enum as an int, which GetSymbolicInfoWriteModeFromEntity returns and its
        // callers map as 0 and 1.
        OnlineOperationDlgInfoEntity.SetSymbolicInfoWriteMode((int)GetSymbolicInfoWriteModeFromCombo());
      }
    }

    /// <summary>
    /// エンティティ情報を取得
    /// </summary>
    /// <returns>ソース情報書込/未書込モード</returns>
    private int GetSymbolicInfoWriteModeFromEntity()
    {
      IRoot root = new EntityProvider().FindRoot("Project");
      IOnlineOperationDlgInfo OnlineOperationDlgInfoEntity = ((IElement)root).FindFirstDescendant(OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;

      if (null == OnlineOperationDlgInfoEntity)
      {
        // A missing entity reads as 0, which both callers treat as the normal write entry.
        return 0;
      }

      return OnlineOperationDlgInfoEntity.GetSymbolicInfoWriteMode();
    }
    #endregion


    /// <summary>
    /// ツリー作成関数
    /// </summary>
    /// <param name="aNode">親ノード</param>
    /// <param name="aList">フォルダー</param>
    /// <param name="aEMode">(リード・ベリファイ・ライト)モード</param>
    protected override void CreateTreeSub(TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, int aVerifyType = 0)
    {
      // This tab always builds the write tree, whatever mode or verify type is passed in.
      CreateWriteTree(aNode, aList, plcFileList);
    }


    /// <summary>
    /// Tree表示
    /// </summary>
    /// <param name="bReadCabFiles">カードファイルを読み込むか否か</param>
    /// <returns>終了コード</returns>
    public override uint DispTree(bool bReadCabFiles, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
    {
      String NodeName = "";

      using (IDisposable id =
          GXTrace<TracePLCDialong>.TraceIO(() => string.Format("TabPageOnlineWrite.DispTree({0},...)", bReadCabFiles))) 
      {
        uint uRtRet = 0;

        // NodeName is filled by reference with the root node's title. The grid is cleared only
        // after the new item list has been fetched.
        List<FileTreeItemData> ItemData = m_pcReadWriteCtrl.GetProjectFileTree(ref NodeName);
        GridData.Nodes.Clear();

        string szModuleName = "";
        int iModuleType = 1;
        uint uiCPUPlatform = 0;
        // Each controller step runs only if the previous one returned 0: identify the module,
        // query the memory card state, then read the card files. The first nonzero code is kept
        // and returned.
        uRtRet = m_pcReadWriteCtrl.NeoWhoAreYou(ref szModuleName, iModuleType, ref uiCPUPlatform);
        if (0 == uRtRet)
        {
          // The card flags are stored on this page and then copied into the controller's SD fields
          // before ReadCabFiles runs.
          uRtRet = (uint)m_pcReadWriteCtrl.CheckMemCardInstall(out m_bReady, out m_bProtect, out m_bArea, out m_bUsing);
          if (0 == uRtRet)
          {
            m_pcReadWriteCtrl.m_bAreaSD = this.m_bArea;
            m_pcReadWriteCtrl.m_bReadySD = this.m_bReady;
            uRtRet = m_pcReadWriteCtrl.ReadCabFiles(0);
          }
        }

        if (0 == uRtRet)
        {
          // Runs only when the whole identify, card and file sequence returned 0.
          m_pcReadWriteCtrl.CheckSlaveUnitWarningIO_FXV(false);
        }

        // The tree is built even after a failed step, so the caller gets both a populated grid and
        // the nonzero code.
        CreateTree(GridData, NodeName, ItemData, Mode.Write, plcFileList);
        ExpandAll(this.GridData);
        this.FileTreeList = ItemData;

        // Has to follow CreateTree, because InitGridChecked matches saved entries against the
        // nodes just created and loads m_selectTreeList, which SetSelectedList later needs.
        InitGridChecked(GridData);

        InitGridTreeCollapse(GridData);

        ChangeDispItem();

        // ソース情報だけ書込が選択されている場合はコンボボックスの状態を元に戻す
        if (SymbolicInfoWriteMode.WRITE_SOURCEINFO_MODE == GetSymbolicInfoWriteModeFromCombo())
        {
            // Rebuilding discards the grey, pre-checked source-info-only state. The combo text,
            // buttons and colours are therefore reset to the stored entity mode.
            ChangeTabOnlyWriteMode();
        }
        return uRtRet;
      }
    }
    #region 選択リストの書込
    /// <summary>
    /// Saves the current drive checks of every file node into the entity, so InitGridChecked can
    /// restore them after the next DispTree.
    /// </summary>
    public override void SetSelectedList()
    {
      using (IDisposable id =
          GXTrace<TracePLCDialong>.TraceIO(() => string.Format("TabPageOnlineWrite.SetSelectedList()"))) 
      {
        // The list is null until InitGridChecked has loaded it from the entity, so nothing is
        // saved before the first tree display.
        if (m_selectTreeList is null)
        {
          return;
        }
        IRoot root = new EntityProvider().FindRoot("Project");
        IOnlineOperationDlgInfo OnlineOperationDlgInfoEntity = ((IElement)root).FindFirstDescendant(OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;
        m_selectTreeList.Clear();
        if (null != m_pcReadWriteCtrl)
        {
          // If saving selections is off, an empty list is written, which erases any earlier saved
          // selection.
          if (false == m_pcReadWriteCtrl.isSaveSelectionFileAtUploadAndDownLoad())
          {
            OnlineOperationDlgInfoEntity.SetPLCWriteDataList(m_selectTreeList);
            return;
          }
        }

        // Walks exactly two levels below the root (folder, then file). Folder rows themselves are
        // never saved.
        for (int iFolder = 0; iFolder < GridData.Nodes[0].Nodes.Count; iFolder++)
        {
          TreeGridNode folder = GridData.Nodes[0].Nodes[iFolder];
          for (int iFile = 0; iFile < folder.Nodes.Count; iFile++)
          {
            // Skips only nodes that are both named SlibFbFile and have image index 16. The OR of
            // the two negations is the negation of their AND.
            if (! ("SlibFbFile" == (string)folder.Nodes[iFile].Cells[1].Value) ||
                ! (16 == folder.Nodes[iFile].ImageIndex))
            {
              // Cells 2 to 4 are the CPU, SD and intelligent drive columns. A null cell means that
              // drive does not apply to the file, and no entry is recorded for it.
              for (int iDrive = 2; iDrive <= 4; iDrive++)
              {
                if (folder.Nodes[iFile].Cells[iDrive].Value != null)
                {
                  PLCDataOpeCheckData chkData = new PLCDataOpeCheckData();
                  // Every field is stored as a string. For example, a checked SD cell on a node
                  // with image index 5 becomes Checked "True", FileType "5", TergetCol "3".
                  chkData.Checked = ((bool)folder.Nodes[iFile].Cells[iDrive].Value).ToString();
                  chkData.FileType = folder.Nodes[iFile].ImageIndex.ToString();
                  chkData.Name = (string)folder.Nodes[iFile].Cells[1].Value;
                  chkData.TergetCol = iDrive.ToString();
                  m_selectTreeList.Add(chkData);
                }
              }
            }
          }
        }
        OnlineOperationDlgInfoEntity.SetPLCWriteDataList(m_selectTreeList);
      }//using
    }

    /// <summary>
    /// リストを元にチェックを入れる
    /// </summary>
    /// <param name="treeGridView">ツリーコントロール</param>
    private void InitGridChecked(TreeGridView treeGridView)
    {
      using (IDisposable id =
          GXTrace<TracePLCDialong>.TraceIO(() => string.Format("TabPageOnlineWrite.InitGridChecked({0})",
            treeGridView != null ? ("row:" + treeGridView.RowCount + " col:" + treeGridView.ColumnCount) : "null"))) 
      {
        IHWInfoProvider modConf;
        ServiceProvider serviceProvider = new ServiceProvider();
        serviceProvider.ProvideService(out modConf);
        // Support flag 1/26300, also read in CheckDeviceLabelMemoryRange. Here it only affects how
        // a file without a value in a drive column counts in the folder roll-up below.
        int InvalidFileExist = modConf.GetSupportInfo(1, 26300);

        EntityProvider entityProvider = new EntityProvider();
        IRoot root = entityProvider.FindRoot("Project");
        IElement functionsElement = ((IElement)root).FindFirstDescendant(FunctionsFolder);
        IElement dlgFolderElement = functionsElement.FindFirstChild(OnlineOperationDlgFolder);
        // Unlike the other lookups in this class, this one creates the dialog folder and info
        // element when they are missing, so the entity exists from here on.
        if (null == dlgFolderElement)
        {
          dlgFolderElement = entityProvider.CreateElement(OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functionsElement);
        }

        IElement Element = ((IElement)root).FindFirstDescendant(OnlineOperationDlgInfo);
        if (null == Element)
        {
          Element = entityProvider.CreateElement(OnlineOperationDlgInfo, "OnlineOperationDlgInfo", dlgFolderElement);
        }

        IOnlineOperationDlgInfo OnlineOperationDlgInfoEntity = Element as IOnlineOperationDlgInfo;

        // Replaces m_selectTreeList with the saved list. SetSelectedList later clears and refills
        // this field.
        OnlineOperationDlgInfoEntity.GetPLCWriteDataList(out m_selectTreeList);
        // If nothing was saved, there is nothing to restore, and folder cells keep the values
        // CreateTree gave them.
        if (m_selectTreeList.Count == 0)
        {
          return;
        }

        if (null != m_pcReadWriteCtrl)
        {
          // If selection saving is off, saved checks are ignored.
          if (false == m_pcReadWriteCtrl.isSaveSelectionFileAtUploadAndDownLoad())
          {
            return;
          }
        }

        // If pending requests do not finish within the given wait, restoration is abandoned and
        // the tree keeps the checks it was built with.
        if (!WaitForCompleteAllRequests(5000))
        {
          return;
        }

        // The same dictionary is passed to every CheckCallCallerTree call in this pass.
        var allDependenceFileNameQueue = new Dictionary<TreeItemKind, Queue<FolderFilePair>>();
        for (int iFolder = 0; iFolder < treeGridView.Nodes[0].Nodes.Count; iFolder++)
        {
          TreeGridNode folder = treeGridView.Nodes[0].Nodes[iFolder];
          for (int iFile = 0; iFile < folder.Nodes.Count; iFile++)
          {
            // Every saved entry is tried against each drive column of each file. A match needs the
            // same name, image index and column, plus a saved Checked value of true.
            for (int iList = 0; iList < m_selectTreeList.Count; iList++)
            {
              // Entries for columns other than 2, 3 and 4 are skipped before any parsing.
              if (("2" != m_selectTreeList[iList].TergetCol) &&
                ("3" != m_selectTreeList[iList].TergetCol) &&
                ("4" != m_selectTreeList[iList].TergetCol))
              {
                continue;
              }

              for (int iDrive = 2; iDrive <= 4; iDrive++)
              {
                if (null == folder.Nodes[iFile].Cells[iDrive].Value)
                {
                  continue;
                }

                int iimageIndex = 0;
                int iColIndex = 0;
                // A failed TryParse leaves 0. Because drive columns are 2 to 4, a column of 0
                // never matches.
                int.TryParse(m_selectTreeList[iList].FileType, out iimageIndex);
                int.TryParse(m_selectTreeList[iList].TergetCol, out iColIndex);
                if ((string)folder.Nodes[iFile].Cells[1].Value != m_selectTreeList[iList].Name)
                {
                  continue;
                }

                if (folder.Nodes[iFile].ImageIndex != iimageIndex)
                {
                  continue;
                }

                if (iDrive != iColIndex)
                {
                  continue;
                }

                bool selectedFlag = false;
                bool.TryParse(m_selectTreeList[iList].Checked, out selectedFlag);
                // Only checked entries are applied. An unchecked saved entry leaves the cell as it
                // was built instead of forcing it to false.
                if (!selectedFlag)
                {
                  continue;
                }

                // ドライブNoによる正常性チェック
                if (!m_pcReadWriteCtrl.m_bSourceDataSame[(int)this.GetDriveNo(folder.Nodes[iFile])])
                {
                  // If the controller reports differing source data for this node's drive, the
                  // whole method returns. Later files and the folder roll-up are then skipped.
                  return;
                }

                // For these image indexes the cell is set true directly. CheckCallCallerTree is
                // then called with cell 9 (the ElementID column) parsed as ulong, or 0 if it is
                // unparsable, and the check-on flag.
                if (5 == folder.Nodes[iFile].ImageIndex ||
                   13 == folder.Nodes[iFile].ImageIndex ||
                   36 == folder.Nodes[iFile].ImageIndex ||
                   16 == folder.Nodes[iFile].ImageIndex ||
                   7 == folder.Nodes[iFile].ImageIndex ||
                   9 == folder.Nodes[iFile].ImageIndex)
                {
                  folder.Nodes[iFile].Cells[iColIndex].Value = true;
                  string fileName = (string)folder.Nodes[iFile].Cells[9].Value;
                  ulong iDrivetype = 0;
                  ulong.TryParse(fileName, out iDrivetype);
                  this.CheckCallCallerTree(iColIndex, iDrivetype, folder.Nodes[iFile].ImageIndex, true, allDependenceFileNameQueue); // CheckFlagON
                }
                // シンプルモーションモジュールパラメータ
                else if (37 == folder.Nodes[iFile].ImageIndex ||
                    53 == folder.Nodes[iFile].ImageIndex)
                {
                  // The check is restored only if the controller's simple-motion version check
                  // passes. Otherwise the cell stays as built.
                  if (m_pcReadWriteCtrl.CheckSimpleMotionVersion(false))
                  {
                    bool bChoice = false;
                    bool.TryParse(m_selectTreeList[iList].Checked, out bChoice);
                    folder.Nodes[iFile].Cells[iColIndex].Value = bChoice;
                    // For image 53 outside the memory-card write tab, the detail button in column
                    // 5 is enabled only when the restored column is the intelligent one (4) and it
                    // is checked.
                    if (53 == folder.Nodes[iFile].ImageIndex
                      && tabMode.MemCardWrite != this.TabMode)
                    {

                      (folder.Nodes[iFile].Cells[5] as DataGridViewDisableButtonCell).Enabled = (iColIndex == 4) & (bChoice);
                      folder.Nodes[iFile].DataGridView.Invalidate();
                    }
                  }
                }
                // モーションコントローラ
                else if (62 == folder.Nodes[iFile].ImageIndex)
                {
                  if (m_pcReadWriteCtrl.CheckMotionUnitVersion(false))
                  {
                    bool bChoice = false;
                    bool.TryParse(m_selectTreeList[iList].Checked, out bChoice);
                    folder.Nodes[iFile].Cells[iColIndex].Value = bChoice;
                  }
                }
                // プロファイルパラメータ
                else if (59 == folder.Nodes[iFile].ImageIndex)
                {
                  bool bChoice = false;
                  bool.TryParse(m_selectTreeList[iList].Checked, out bChoice);
                  folder.Nodes[iFile].Cells[iColIndex].Value = bChoice;

                  // For the profile parameter, the detail button is enabled for any drive column
                  // from 2 to 4 once checked. The profile entity is reconfigured after every such
                  // match.
                  try
                  {
                    (folder.Nodes[iFile].Cells[5] as DataGridViewDisableButtonCell).Enabled =
                      (((iColIndex >= 2) && (iColIndex <= 4)) && (bChoice));
                    folder.Nodes[iFile].DataGridView.Invalidate();
                  }
                  catch (InvalidCastException)
                  {
                    // 何もしない
                  }
                  m_pcReadWriteCtrl.ConfigureProfibusEntity(false);

                }
                else
                {
                  bool bChoice = false;
                  bool.TryParse(m_selectTreeList[iList].Checked, out bChoice);
                  folder.Nodes[iFile].Cells[iColIndex].Value = bChoice;
                }
              }
            }
            // デバイスメモリフォルダの場合
            if (17 == folder.ImageIndex)
            {
              // Recomputes the device memory folder's state once for each of its files, after that
              // file's saved entries are applied.
              this.ChangeCheckDevMemGlobal(folder);
            }
          }

          // 全ドライブループ
          for (int iDrive = 2; iDrive <= 4; iDrive++)
          {
            if (folder.Cells[iDrive].Value != null)
            {
              bool chk = true;
              for (int i = 0; i < folder.Nodes.Count; i++)
              {
                if ("SlibFbFile" == (string)folder.Nodes[i].Cells[1].Value)
                {
                  continue;
                }
                if (folder.Nodes[i].Cells[iDrive].Value != null)
                {
                  // The first unchecked file ends the scan with chk false, so the folder cell is
                  // left alone.
                  chk = (bool)folder.Nodes[i].Cells[iDrive].Value;
                  if (chk == true)
                  {
                    continue;
                  }
                  break;
                }
                else
                {
                  // With flag value 1, a file without this drive clears chk. A later file with a
                  // value can set it true again.
                  if (1 == InvalidFileExist)
                  {
                    chk = false;
                  }
                }
              }
              if (chk)
              {
                folder.Cells[iDrive].Value = true;
              }
            }
          }//ドライブループ

        }
      }//using
    }

    /// <summary>
    /// 折りたたみリストの書込
    /// </summary>
    public override void SetPLCWriteCollapseList()
    {
      // Records the image indexes of collapsed folders so the tree can be restored after the
      // write.
      IRoot root = new EntityProvider().FindRoot("Project");
      IOnlineOperationDlgInfo OnlineOperationDlgInfoEntity = ((IElement)root).FindFirstDescendant(OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;

      List<int> CollapseImageIndexList = new List<int>();
      List<int> CollapseImageIndexListFromEntity = new List<int>();

      //直前に折りたたまれていた項目を書き込み実行後に状態を保持する
      OnlineOperationDlgInfoEntity.GetPLCWriteCollapseList(out CollapseImageIndexListFromEntity);

      bool bExistIntelligentFb = false;
      bool bExistIntelligentFunGlobal = false;
      for (int iFolder = 0; iFolder < treeGridView.Nodes[0].Nodes.Count; iFolder++)
      {
        TreeGridNode folder = treeGridView.Nodes[0].Nodes[iFolder];

        // デバイスメモリ指定ありで配下のフォルダの数が0の場合は「開」状態のまま保存する
        if (17 == folder.ImageIndex
          && m_pcReadWriteCtrl.IsSpecifyDeviceMemory()
          && 0 == folder.Nodes.Count)
        {
          continue;
        }

        // ファイルレジスタ指定ありで配下のフォルダの数が0の場合は「開」状態のまま保存する
        if (33 == folder.ImageIndex
          && m_pcReadWriteCtrl.IsSpecifyFileRegister()
          && 0 == folder.Nodes.Count)
        {
          continue;
        }
        // A folder counts as collapsed when its first child row is not sited in the grid.
        if (!folder.Nodes[0].IsSited)
        {
          CollapseImageIndexList.Add(folder.ImageIndex);
        }
        // Notes whether folders with image 27 and image 25 exist in the current tree, for the
        // carry-over step below.
        if (27 == folder.ImageIndex)
        {
          bExistIntelligentFb = true;
        }
        if (25 == folder.ImageIndex)
        {
          bExistIntelligentFunGlobal = true;
        }
      }

      //ツリーに存在しないフォルダは前回の折りたたみ状態を引き継ぐ
      for (int iIndex = 0; iIndex < CollapseImageIndexListFromEntity.Count; iIndex++)
      {
        if (!bExistIntelligentFb && 27 == CollapseImageIndexListFromEntity[iIndex])
        {
          CollapseImageIndexList.Add(CollapseImageIndexListFromEntity[iIndex]);
          continue;
        }
        if (!bExistIntelligentFunGlobal && 25 == CollapseImageIndexListFromEntity[iIndex])
        {
          CollapseImageIndexList.Add(CollapseImageIndexListFromEntity[iIndex]);
          continue;
        }
      }
      // Replaces the saved list completely, so any other saved folder that is absent now is
      // dropped.
      OnlineOperationDlgInfoEntity.SetPLCWriteCollapseList(CollapseImageIndexList);
    }
    #endregion

    #region ソース情報書込/未書込を有効にしているか
    /// <summary>
    /// ソース情報書込/未書込を有効にしているか
    /// </summary>
    /// <returns>true 有効 false 無効</returns>
    public override bool IsSymbolicInfoWriteMode()
    {
      // True only for source-info-only. Normal write and not-write both return false.
      if (GetSymbolicInfoWriteModeFromCombo() == SymbolicInfoWriteMode.WRITE_SOURCEINFO_MODE)
      {
        return true;
      }
      return false;
    }
    #endregion

    #region ツリーの折りたたみ・全部表示

    /// <summary>
    /// ツリーの折りたたみ・全部表示
    /// </summary>
    public override void ChangeTreeState()
    {
      bool sited = false;

      for (int iFolder = 0; iFolder < GridData.Nodes[0].Nodes.Count; iFolder++)
      {
        // Any sited top-level folder makes the whole tree collapse. Only when none is sited does
        // it expand.
        if (GridData.Nodes[0].Nodes[iFolder].IsSited)
        {
          sited = true;
        }
      }

      if (sited)
      {
        CollapseAll(this.GridData);
      }
      else
      {
        ExpandAll(this.GridData);
      }

    }
    #endregion

    #region <書き込みボタンの押下処理点から本体に送信する際の入口関数>

    /// <summary>
    /// Do関数
    /// 書き込みボタンの押下処理
    /// </summary>
    /// <param name="stPcReadWriteItemDataList">stPcReadWriteItemDataList</param>
    /// <param name="Handle">親ウィンドウハンドル</param>
    /// <returns>終了コード</returns>
    public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
    {
      // Reorders the list first, so the confirmation dialog and every check see the final write
      // order.
      changeWriteOrder(stPcReadWriteItemDataList);

      // Starts at 1, meaning no checked item. Return codes are 2 for a cancel at a confirmation or
      // pre-check, 6 if the CIP safety tool was not closed, 57 for a failed write check, 3 for
      // nothing checked, and otherwise the code from the SD check or PLCWrite.
      uint uiRet = 1;
      // Reset before the checks. CheckDeviceLabelMemoryRange sets it true when it shows the
      // mismatch confirmation.
      m_pcReadWriteCtrl.m_bMisMatchParam = false;
      if (m_pcReadWriteCtrl.IsOptionDataWriteComfirm())
      {
        using (WriteConfirmDlg confirmDlg = new WriteConfirmDlg(stPcReadWriteItemDataList))
        {
          if (DialogResult.No == confirmDlg.ShowDialog())
          {
            return 2;
          }
        }
      }
      // FBファイルの使用/未使用チェック
      if (0 != CheckFbFileUseNoUseFbFile(stPcReadWriteItemDataList))
      {
        return 2;
      }
      if (m_pcReadWriteCtrl.CheckAlreadyUserAuthenticatedDuplex() != 0)
      {
        uiRet = 2;
        return uiRet;
      }
      // 書き込みすべきデバイスラベルが、メモリのサイズ内に収まっているかのチェック
      if (2 == CheckDeviceLabelMemoryRange(ref stPcReadWriteItemDataList))
      {
        return 2;
      }

      // 全てチェック状態かどうか
      for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
      {
        // SlibFbFile items of kind 16 never count as a selection.
        if (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind &&
            "SlibFbFile" == stPcReadWriteItemDataList.ItemDataList[i].FileName)
        {
          continue;
        }
        // Any other checked item sets the result to 0. Kinds 7, 9 and 41 also require closing the
        // CIP safety tool, and if that fails the method returns 6.
        if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
        {
          if (7 == stPcReadWriteItemDataList.ItemDataList[i].Kind
            || 9 == stPcReadWriteItemDataList.ItemDataList[i].Kind
            || 41 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
          {
            if (false == CloseCipSafetyTool())
            {
              return 6u;
            }
          }
          uiRet = 0;
        }
      }
      // Runs only for the M2G series with at least one checked item. Kind 26 adds the global-info
      // flag and stops the scan, so a kind 72 item after it does not add the profile flag.
      if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_pcReadWriteCtrl.GetCpuSeries() && uiRet == 0)
      {
        uint CheckFlags = 0;
        for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
        {
          if (26 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
          {
            CheckFlags |= CHECK_PARAMETER_SELECT_GLBLINF_DATA;
            break;
          }
          if (72 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
          {
            CheckFlags |= CHECK_PARAMETER_SELECT_PROFILE_DATA;
          }

        }
        if (CheckFlags != 0)
        {
          // The cursor is restored in finally, including on the early returns with 57.
          System.Windows.Forms.Cursor cursorLocal = Cursor.Current;
          try
          {
            Cursor.Current = Cursors.WaitCursor;
            ICheckerController checkerController;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out checkerController);
            bool bFatalError = false;
            // A failed prepare and a reported fatal error both end with 57 before anything is
            // written.
            if (!checkerController.PrepareWriteCheck(CheckFlags, out bFatalError))
            {
              uiRet = 57;
              return uiRet;
            }
            if (bFatalError)
            {
              uiRet = 57;
              return uiRet;
            }
          }
          finally
          {
            Cursor.Current = cursorLocal;
          }
        }
      }
      //モジュールのSD確認
      if (uiRet == 0)
      {
        // Dispatches to this class's override, so in not-write mode any checked item with DriveNo
        // 2 yields 29 here.
        uiRet = CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.Write);
        if (uiRet == 0)
        {
          // Hands the combo's mode to the controller right before PLCWrite. A hidden group box
          // sends normal write.
          m_pcReadWriteCtrl.SetSymbolicInfoWriteMode((int)GetSymbolicInfoWriteModeFromCombo());
          //本体に実際に送信
          uiRet = m_pcReadWriteCtrl.PLCWrite(stPcReadWriteItemDataList, Handle);

          // On code 1 the controller's last application error is kept. Codes 45 and 46 capture the
          // detail string instead.
          if (1 == uiRet)
          {
            m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
          }
          else if (45 == uiRet || 46 == uiRet)
          {
            m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
          }
        }
      }
      else
      {
        // Nothing checked, so 3 is returned without touching the PLC.
        uiRet = 3;
      }

      // These two codes also capture the controller's detail string, whether they came from the SD
      // check or from PLCWrite.
      if (285212673 == uiRet || 285212674 == uiRet)
      {
        m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
      }
      return uiRet;
    }

    /// <summary>
    /// Rebuilds the item list in a fixed group order and keeps the original order inside each
    /// group. For example, [Program, GlobalLabelInit, CPUParameter, UnitParameter, SystemParameter]
    /// becomes [CPUParameter, SystemParameter, UnitParameter, Program, GlobalLabelInit].
    /// </summary>
    private void changeWriteOrder(PcReadWriteItemDataList stPcReadWriteItemDataList)
    {
      using (IDisposable id =
          GXTrace<TracePLCDialong>.TraceIO(() => string.Format("changeWriteOrder()"))) 
      {
        if (stPcReadWriteItemDataList.ItemDataList == null)
        {
          return;
        }

        // Sの場合は並び順に関する期待値が異なるため別メソッドで実装
        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_pcReadWriteCtrl.GetCpuSeries())
        {
          // The M2G series uses its own order, which puts programs in a separate group.
          changeWriteOrderM2G(stPcReadWriteItemDataList);
          return;
        }

        List<PcReadWriteItemData> reserveOneList = new List<PcReadWriteItemData>();
        List<PcReadWriteItemData> paraList = new List<PcReadWriteItemData>();
        PcReadWriteItemData unitParameter = null;
        List<PcReadWriteItemData> otherList = new List<PcReadWriteItemData>();

        foreach (PcReadWriteItemData currentItem in stPcReadWriteItemDataList.ItemDataList)
        {
          switch ((TreeItemKind)currentItem.Kind)
          {
            case TreeItemKind.SystemParameter:
            case TreeItemKind.CPUParameter:
            case TreeItemKind.UnitData:
            case TreeItemKind.MemoryCardParameter:
            case TreeItemKind.RemotePassword:
            case TreeItemKind.UnitDataQ:
            case TreeItemKind.SafetyCpuParameter:
            case TreeItemKind.SimpleMotionEx:
            case TreeItemKind.MotionUnit:
            case TreeItemKind.LPositioningUnitData:
            case TreeItemKind.LSrialCommuUnitData:
            case TreeItemKind.CameRecoUnitData:
              reserveOneList.Add(currentItem);
              break;
            case TreeItemKind.UnitParameter:
              // Only the last UnitParameter is kept. If several are present, the earlier ones do
              // not appear in the rebuilt list.
              unitParameter = currentItem;
              break;
            case TreeItemKind.GlobalLabelInit:
            case TreeItemKind.LocalLabelInit:
              paraList.Add(currentItem);
              break;
            default:
              otherList.Add(currentItem);
              break;
          }
        }
        // UnitParameter is placed after the other parameter-type files and before everything else.
        if (unitParameter != null)
        {
          reserveOneList.Add(unitParameter);
        }

        // C#4.0制約:LINQのCountはカウンターを持っているわけではないため　計算が遅いが
        // 今回の件数（はやくても数十、たかだかトップクラスでも数百）なら体感することはないだろう
        if (otherList.Count() > 0)
        {
          reserveOneList.AddRange(otherList);
        }
        if (paraList.Count() > 0)
        {
          reserveOneList.AddRange(paraList);
        }

        // The property is replaced with a new list rather than sorted in place.
        stPcReadWriteItemDataList.ItemDataList = reserveOneList;

        return;
      }

    }

    /// <summary>
    /// 書込順を変更します。(Sの場合)
    /// </summary>
    /// <param name="stPcReadWriteItemDataList"></param>
    private void changeWriteOrderM2G(PcReadWriteItemDataList stPcReadWriteItemDataList)
    {
      // Same grouping, with programs moved to their own group: parameter-type files,
      // UnitParameter, other items, programs, then label initial values. For example,
      // [LocalLabelInit, Fb, X, CPUParameter] with X of another kind becomes [CPUParameter, X, Fb,
      // LocalLabelInit].
      using (IDisposable id =
          GXTrace<TracePLCDialong>.TraceIO(() => string.Format("changeWriteOrderM2G()"))) 
      {
        if (stPcReadWriteItemDataList.ItemDataList == null)
        {
          return;
        }

        List<PcReadWriteItemData> paraList = new List<PcReadWriteItemData>();
        List<PcReadWriteItemData> programList = new List<PcReadWriteItemData>();
        List<PcReadWriteItemData> normalList = new List<PcReadWriteItemData>();
        PcReadWriteItemData unitParameter = null;
        List<PcReadWriteItemData> otherList = new List<PcReadWriteItemData>();

        foreach (PcReadWriteItemData currentItem in stPcReadWriteItemDataList.ItemDataList)
        {
          switch ((TreeItemKind)currentItem.Kind)
          {
            // 通常ファイル
            case TreeItemKind.SystemParameter:
            case TreeItemKind.CPUParameter:
            case TreeItemKind.UnitData:
            case TreeItemKind.MemoryCardParameter:
            case TreeItemKind.RemotePassword:
            case TreeItemKind.UnitDataQ:
            case TreeItemKind.SafetyCpuParameter:
            case TreeItemKind.SimpleMotionEx:
            case TreeItemKind.MotionUnit:
            case TreeItemKind.LPositioningUnitData:
            case TreeItemKind.LSrialCommuUnitData:
            case TreeItemKind.CameRecoUnitData:
              normalList.Add(currentItem);
              break;
            // ユニットパラは通常ファイルの最後に配置したいのでこちら
            case TreeItemKind.UnitParameter:
              // As in changeWriteOrder, a later UnitParameter replaces an earlier one.
              unitParameter = currentItem;
              break;
            case TreeItemKind.GlobalLabelInit:
            case TreeItemKind.LocalLabelInit:
              paraList.Add(currentItem);
              break;
            // 書込順はパラメータ→プログラム→ラベル
            case TreeItemKind.Program:
            case TreeItemKind.Fb:
            case TreeItemKind.Fun:
            case TreeItemKind.SafetyProgram:
            case TreeItemKind.SafetyFbFile:
            case TreeItemKind.SafetyFunFile:
              programList.Add(currentItem);
              break;
            default:
              otherList.Add(currentItem);
              break;
          }
        }

        if (unitParameter != null)
        {
          normalList.Add(unitParameter);
        }

        // C#4.0制約:LINQのCountはカウンターを持っているわけではないため　計算が遅いが
        // 今回の件数（はやくても数十、たかだかトップクラスでも数百）なら体感することはないだろう
        if (otherList.Count() > 0)
        {
          normalList.AddRange(otherList);
        }
        if (programList.Count() > 0)
        {
          normalList.AddRange(programList);
        }
        if (paraList.Count() > 0)
        {
          normalList.AddRange(paraList);
        }

        stPcReadWriteItemDataList.ItemDataList = normalList;
      }
    }

    /// <summary>
    /// 発生したエラーの詳細メッセージを取得する
    /// </summary>
    /// <returns></returns>
    public override string GetErrorString()
    {
      return this.m_szErrorString;
    }
    #endregion

    /// <summary>
    /// Do関数（書込領域配置調整機能を追加）
    /// </summary>
    /// <param name="selectMemoryCapacityArrayDtl"></param>
    /// <param name="stPcReadWriteItemDataList">選択データ</param>
    /// <param name="Handle">親ウィンドウハンドル</param>
    /// <returns>終了コード</returns>
    public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl, IntPtr Handle)
    {
      // Used for the area-arrangement write. It skips the reorder, confirmation dialog, FB check,
      // authentication, CIP tool and M2G steps of the other overload. It does not pass the combo
      // mode to the controller, and it adds PLCWriteArrangeCheck before the write.
      uint uiRet = 1;

      if (2 == CheckDeviceLabelMemoryRange(ref stPcReadWriteItemDataList))
      {
        return 2;
      }

      // 全てチェック状態かどうか
      for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
      {
        if (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind &&
            "SlibFbFile" == stPcReadWriteItemDataList.ItemDataList[i].FileName)
        {
          continue;
        }
        if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
        {
          uiRet = 0;
        }
      }

      if (uiRet == 0)
      {
        // Calls the base check directly, so this class's not-write rule for drive 2 does not apply
        // on this path.
        uiRet = base.CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.Write);
        if (uiRet == 0)
        {

          //選択容量上限値以下判定
          uiRet = m_pcReadWriteCtrl.PLCWriteArrangeCheck(stPcReadWriteItemDataList, selectMemoryCapacityArrayDtl, Handle);
          // Any nonzero capacity-check result is returned as it is, without capturing the detail
          // string.
          if (uiRet != 0)
          {
            return uiRet;
          }

          uiRet = m_pcReadWriteCtrl.PLCWrite(stPcReadWriteItemDataList, Handle);
          if (45 == uiRet || 46 == uiRet)
          {
            m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
          }
        }
      }
      else
      {
        uiRet = 3;
      }

      if (285212673 == uiRet || 285212674 == uiRet)
      {
        m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
      }

      return uiRet;
    }

    /// <summary>
    /// デバイスラベルが領域内に収まっているかのチェック
    /// </summary>
    /// <param name="stPcReadWriteItemDataList"></param>
    /// <returns></returns>
    private uint CheckDeviceLabelMemoryRange(ref PcReadWriteItemDataList stPcReadWriteItemDataList)
    {
      // Returns 2 when the user cancels or a blocking message is shown. Otherwise it returns the
      // controller check's code. A 0 code combined with delete false, or with a nonzero extended
      // result, triggers the list adjustments and messages below.
      bool delete = true;
      bool isOverFlow = false;
      bool isRegister = false;
      bool isWrite = false;
      ulong ulMemoryCheckResult = 0;

      // メモリチェック有無の取得
      IHWInfoProvider modConf;
      ServiceProvider serviceProvider = new ServiceProvider();
      serviceProvider.ProvideService(out modConf);
      // Flag value 1 selects the overload that also returns an extended memory-check result, and
      // it changes which messages are shown.
      int dataMemoryTmp = modConf.GetSupportInfo(1, 26300);

      uint CheckUsrLabelMemoryRangeRtRet = 0;
      if (1 == dataMemoryTmp)
      {
        CheckUsrLabelMemoryRangeRtRet = m_pcReadWriteCtrl.CheckDeviceLabelMemoryRange(out delete, out ulMemoryCheckResult);
      }
      else
      {
        CheckUsrLabelMemoryRangeRtRet = m_pcReadWriteCtrl.CheckDeviceLabelMemoryRange(out delete);
      }

      // ユーザー認証のログオンエラーの場合
      if (m_pcReadWriteCtrl.IsUserAuthenticattionLogoneError(CheckUsrLabelMemoryRangeRtRet))
      {
        // On a logon error, the error is shown and the user is asked to log on. On success the
        // check is repeated, but through the overload without the extended result, so
        // ulMemoryCheckResult stays 0 on that path.
        m_pcReadWriteCtrl.ShowNaviErrorMessage(CheckUsrLabelMemoryRangeRtRet, ParentDialog.Handle);
        uint retShow = m_pcReadWriteCtrl.ShowUserAuthLogonDlgToPLC(false, false);
        if (retShow == 0)
        {
          CheckUsrLabelMemoryRangeRtRet = m_pcReadWriteCtrl.CheckDeviceLabelMemoryRange(out delete);
        }
        else
        {
          return 2;
        }
      }

      if (0 == CheckUsrLabelMemoryRangeRtRet)
      {
        if (1 == dataMemoryTmp && 0 != ulMemoryCheckResult)
        {
          // A nonzero extended result forces the adjustments even if the controller left delete
          // true.
          delete = false;
        }

        if (delete == false)
        {
          for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
          {
            int Kind = stPcReadWriteItemDataList.ItemDataList[i].Kind;
            bool Cheked = stPcReadWriteItemDataList.ItemDataList[i].Cheked;

            // デバイスラベルにチェックが入ってるかどうか
            if (Kind == 8)
            {
              if (Cheked)
              {
                isRegister = true;
              }
            }
            // 選択状態
            if (Kind == 18)
            {
              if (Cheked)
              {
                // Kinds 18 and 34 are unchecked in the caller's list, which Do goes on to write,
                // so these items drop out of the write whenever this block runs.
                stPcReadWriteItemDataList.ItemDataList[i].Cheked = false;
              }
            }
            // 未使用状態
            if (Kind == 34)
            {
              if (Cheked)
              {
                stPcReadWriteItemDataList.ItemDataList[i].Cheked = false;
              }
            }
            // パラメータ系にチェックが入っているかどうか
            if (Kind == 5 ||
              Kind == 16 ||
              Kind == 36 ||
              Kind == 48 ||
              Kind == 49 ||
              Kind == 50)
            {
              if (Cheked)
              {
                isWrite = true;
              }
            }

            // Any checked kind other than 21 and 23 sets the overflow flag. This includes kinds 18
            // and 34, because Cheked was read before they were cleared.
            if (Cheked && 21 != Kind && 23 != Kind)
            {
              isOverFlow = true;
            }
          }
          if (isOverFlow)
          {
            // Parameter kinds checked without kind 8 stop the write with message 3000094.
            if (isWrite == true && isRegister == false)
            {
              string szMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_3000094);
              PLCDataOperationMessage.Instance.ShowMessage(szMsg, null);
              return 2;
            }
            else if (1 == dataMemoryTmp)
            {
              // With flag value 1, kind 8 checked without any parameter kind stops the write with
              // message 3000129.
              if (isWrite == false && isRegister == true)
              {
                string szMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_3000129);
                PLCDataOperationMessage.Instance.ShowMessage(szMsg, null);
                return 2;
              }
            }
            //メモリチェック結果がCPUシステムパラメータなしの場合はダイアログを表示しない
            if (1 != dataMemoryTmp
              || CPU_SYSTEM_PARAMETER_NOT_EXIST != ulMemoryCheckResult)
            {
              string szMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_3000086);
              if (1 == dataMemoryTmp)
              {
                szMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_3000130);
              }
              // Set before asking, so it stays true even if the user then cancels.
              m_pcReadWriteCtrl.m_bMisMatchParam = true;
              // Yes continues with the check's code, which is 0 on this path.
              if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(szMsg, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
              {
                return 2;
              }
            }
          }
        }
      }
      return CheckUsrLabelMemoryRangeRtRet;
    }

    /// <summary>
    /// SDメモリカードのチェック
    /// </summary>
    /// <param name="stPcReadWriteItemDataList"></param>
    /// <param name="eMode"></param>
    /// <returns></returns>
    public override uint CheckSDMemoryCard(PcReadWriteItemDataList stPcReadWriteItemDataList, Mode eMode)
    {
      // In write mode with not-write selected, any checked item whose DriveNo is 2 fails with 29
      // before the base check runs. In every other case the base check decides.
      if (Mode.Write == eMode)
      {
        if (SymbolicInfoWriteMode.WITHOUTSOURCEINFOWRITE_MODE == GetSymbolicInfoWriteModeFromCombo())
        {
          for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
          {
            if (stPcReadWriteItemDataList.ItemDataList[i].Cheked && 2u == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
            {
              return 29u;
            }
          }
        }
      }
      return base.CheckSDMemoryCard(stPcReadWriteItemDataList, eMode);
    }

    #region ALLチェック可能判定
    /// <summary>
    /// ALLチェック可能判定
    /// </summary>
    /// <param name="treeGridData">ツリービュー</param>
    /// <param name="bCheck">Trueなら「プログラム」ノードにチェックあり</param>
    /// <param name="bCheckSD">Trueなら「SD」ノードにチェックあり</param>
    /// <param name="NodeList">一部だけ選択されているノードの一覧</param>
    /// <returns>Falseならインポート処理を行わないとしてエラー表示</returns>
    public override bool CheckAllProgramWrite(TreeGridView treeGridData, out bool bCheck, out bool bCheckSD, ref List<TreeGridNode> NodeList)
    {
      // Returns false and adds nodes to NodeList when the program folder (image 4) or, if labels
      // exist, the label folder (image 12) is only partly checked. It also does this when exactly
      // one of the two folders has checks. For example, programs 3 of 3 checked and labels 0 of 2
      // adds the label folder.
      bool bRet = true;
      bool IsPrograms = false;
      bCheck = false;
      bCheckSD = false;
      TreeGridNode tNode = null;
      //ツリー要素がなければExit
      if (!CheckTreeGridView(this.treeGridView))
      {
        // An empty tree, or a null NodeList, counts as passing.
        return true;
      }
      if (null == NodeList)
      {
        return true;
      }

      for (int iUnitCount = 0; iUnitCount < this.treeGridView.Nodes[0].Nodes.Count; iUnitCount++)
      {
        TreeGridNode UnitNode = this.treeGridView.Nodes[0].Nodes[iUnitCount];
        if (4 == UnitNode.ImageIndex)
        {
          // tNode remembers the last image-4 folder even if none of its children are checked, so
          // it can be reported below.
          tNode = UnitNode;
          int prgCnt = UnitNode.Nodes.Count;
          int chk50prg = 0;
          for (int prgIndex = 0; prgIndex < UnitNode.Nodes.Count; ++prgIndex)
          {
            if (null != UnitNode.Nodes[prgIndex])
            {
              TreeGridNode prgtNode = UnitNode.Nodes[prgIndex];
              bool FileCheck = false;
              bool FileCheckSD = false;
              // A child counts when its CPU cell or SD cell is checked. The intelligent column is
              // not considered.
              if (GetCheckState(prgtNode, out FileCheck, out FileCheckSD))
              {
                ++chk50prg;
              }
            }
          }
          if (0 < chk50prg)
          {
            if (prgCnt != chk50prg)
            {
              NodeList.Add(UnitNode);
              bRet = false;
            }
            IsPrograms = true;
          }
        }
      }
      TreeGridNode tmpNode = null;
      if (true == m_pcReadWriteCtrl.m_bIsExistLabel)
      {
        for (int iUnitCount = 0; iUnitCount < this.treeGridView.Nodes[0].Nodes.Count; iUnitCount++)
        {
          TreeGridNode UnitNode = this.treeGridView.Nodes[0].Nodes[iUnitCount];
          if (12 == UnitNode.ImageIndex)
          {
            int deviceCnt = UnitNode.Nodes.Count;
            int chk50device = 0;
            for (int device = 0; device < UnitNode.Nodes.Count; ++device)
            {
              if (null != UnitNode.Nodes[device])
              {
                TreeGridNode devicetNode = UnitNode.Nodes[device];
                bool FileCheck = false;
                bool FileCheckSD = false;
                if (GetCheckState(devicetNode, out FileCheck, out FileCheckSD))
                {
                  ++chk50device;
                }
              }
            }
            if (0 < chk50device)
            {
              if (deviceCnt != chk50device)
              {
                tmpNode = UnitNode;
                bRet = false;
              }
              // Labels are checked while no program is, so the program folder is reported as
              // incomplete.
              if ((false == IsPrograms) && (null != tNode))
              {
                NodeList.Add(tNode);
                bRet = false;
              }
            }
            else if (IsPrograms)
            {
              // Programs are checked while no label is, so the label folder is reported.
              tmpNode = UnitNode;
              bRet = false;
            }
          }
        }
        if ((null != tmpNode) && (false == bRet))
        {
          // Only one label folder is added: the last one that set tmpNode.
          NodeList.Add(tmpNode);
        }
      }
      return bRet;
    }

    /// <summary>
    /// 指定したノードのチェック状態を取得する
    /// </summary>
    /// <param name="node0Tree">ノード</param>
    /// <param name="bCheck">CPUチェックボックス</param>
    /// <param name="bCheckSD">SDチェックボックス</param>
    /// <returns></returns>
    private bool GetCheckState(TreeGridNode node0Tree, out bool bCheck, out bool bCheckSD)
    {
      bool bRet = true;
      bCheck = false;
      bCheckSD = false;
      // Null cells read as unchecked, so a file without a CPU or SD drive returns false.
      if (null != node0Tree.Cells[2].Value)
      {
        bCheck = (bool)node0Tree.Cells[2].Value;
      }
      if (null != node0Tree.Cells[3].Value)
      {
        bCheckSD = (bool)node0Tree.Cells[3].Value;
      }
      if ((false == bCheck) && (false == bCheckSD))
      {
        bRet = false;
      }
      else
      {
        bRet = true;
      }
      return bRet;
    }
    #endregion

    /// <summary>
    /// Reacts only when the selected text differs from the last accepted one. Entering
    /// source-info-only warns the user, disables the bulk buttons and size calculation, clears
    /// checks, re-checks files listed in the controller's CRC list, greys the tree and disables
    /// detail buttons. Leaving it reverses the styling and clears checks again.
    /// </summary>
    public void cmb_SourceInfo_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (szSelectedItemCombo == ((ComboBox)sender).SelectedItem as String)
        {
            return;
        }

        // The mode is read from the combo text, which already shows the new selection. The value 2
        // is handled as source-info-only, and 0 and 1 as the other two entries.
        uint SymbolicInfoWriteMode = (uint)GetSymbolicInfoWriteModeFromCombo();
        // ソース情報の書き込みを選択している場合
        if (2 == SymbolicInfoWriteMode)
        {
            // With no root node, nothing is changed apart from recording the new text at the end.
            if (1 <= GridData.Nodes.Count)
            {
                string szMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_3000314);

                // 警告表示
                PLCDataOperationMessage.Instance.ShowSelectDialog(szMsg, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);

                // 各種操作ボタンの制御
                m_btn_AllChoice.Enabled = false;
                m_btn_AllDelete.Enabled = false;
                m_btn_Favorite.Enabled = false;
                m_btn_TreeOpen.Enabled = false;
                m_pcReadWriteCtrl.m_PcReadWriteDlg.m_btn_CalcSize.Enabled = false;


                // チェックを全部外す
                if (CheckTreeGridView(this.GridData))
                {
                    // Clears checks from the root for the dialog's current drive choice before the
                    // CRC-based re-check.
                    DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);
                    // ソース情報が存在するファイルにチェックをつける
                    if (1 < GridData.Nodes[0].Nodes.Count)
                    {
                        uint uiRet = 0;
                        int count = 0;
                        int MAX_LIST_COUNT = 760;
                        ST_ADDITIONALINFOCRC_EXTENDED[] stAdditionalInfoCRC = new ST_ADDITIONALINFOCRC_EXTENDED[MAX_LIST_COUNT];
                        // The scan below walks MAX_LIST_COUNT entries of the returned array and
                        // skips entries whose szFileName is null.
                        uiRet = m_pcReadWriteCtrl.GetAdditionalInfoCRCListExtended(out stAdditionalInfoCRC, out count);
                        if (0 == uiRet)
                        {
                            for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)
                            {
                                // Only folders whose title equals one of these five localized
                                // strings are scanned.
                                if (m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000047) == (string)GridData.Nodes[0].Nodes[i].Cells[1].Value
                                  || m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000048) == (string)GridData.Nodes[0].Nodes[i].Cells[1].Value
                                  || m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000123) == (string)GridData.Nodes[0].Nodes[i].Cells[1].Value
                                  || m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000046) == (string)GridData.Nodes[0].Nodes[i].Cells[1].Value
                                  || m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000122) == (string)GridData.Nodes[0].Nodes[i].Cells[1].Value)
                                {
                                    // 個々のファイル名
                                    for (int j = 0; j < GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                                    {
                                        // Children titled with string 2000140 are never
                                        // re-checked.
                                        if (m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000140) == (string)GridData.Nodes[0].Nodes[i].Nodes[j].Cells[1].Value)
                                        {
                                            continue;
                                        }

                                        for (int k = 0; k < MAX_LIST_COUNT; k++)
                                        {
                                            if (null != stAdditionalInfoCRC[k].szFileName)
                                            {
                                                // In the folder titled 2000046, every child is
                                                // checked once GLBLINF.IFG appears anywhere in the
                                                // list. Other folders check only children whose name
                                                // equals a listed base name.
                                                String szFileName = stAdditionalInfoCRC[k].szFileName;
                                                int intIndex = szFileName.LastIndexOf(".");
                                                // The extension is removed before comparing with
                                                // node titles. For example, "ABC.XYZ" becomes "ABC".
                                                szFileName = szFileName.Substring(0, intIndex);

                                                //GLBLINFファイルはソース情報書込を選択時はチェック必須
                                                if ((m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000046) == (string)GridData.Nodes[0].Nodes[i].Cells[1].Value) && ("GLBLINF.IFG" == stAdditionalInfoCRC[k].szFileName))
                                                {
                                                    // CPUドライブにチェックをつける
                                                    GridData.Nodes[0].Nodes[i].Nodes[j].Cells[2].Value = true;
                                                    // The folder's CPU cell is checked together with the
                                                    // child's, so the folder shows as selected.
                                                    GridData.Nodes[0].Nodes[i].Cells[2].Value = true;
                                                }
                                                else if ((string)GridData.Nodes[0].Nodes[i].Nodes[j].Cells[1].Value == szFileName)
                                                {
                                                    // CPUドライブにチェックをつける
                                                    GridData.Nodes[0].Nodes[i].Nodes[j].Cells[2].Value = true;
                                                    GridData.Nodes[0].Nodes[i].Cells[2].Value = true;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // 灰色にする
                for (int iLowest = 0; iLowest < GridData.Nodes.Count; iLowest++)
                {
                    // Greys the root rows and then the folder rows. File rows get only the
                    // grid-wide grey foreground set below.
                    TreeGridNode UnitNode = GridData.Nodes[iLowest];
                    UnitNode.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    UnitNode.Cells[1].Style.ForeColor = Color.Gray;
                }

                // 第2階層目
                for (int folder = 0; folder < this.GridData.Nodes[0].Nodes.Count; folder++)
                {
                    TreeGridNode node2Tree = this.GridData.Nodes[0].Nodes[folder];
                    node2Tree.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    node2Tree.Cells[1].Style.ForeColor = Color.Gray;
                }
                this.treeGridView.ForeColor = Color.Gray;


                //デシジョンボタン制御
                for (int folder2 = 0; folder2 < GridData.Nodes[0].Nodes.Count; folder2++)
                {
                    for (int file = 0; file < GridData.Nodes[0].Nodes[folder2].Nodes.Count; file++)
                    {
                        // Column 5 holds the detail button. An empty or null value means the row
                        // has no button to disable.
                        if ("" != (string)treeGridView.Nodes[0].Nodes[folder2].Nodes[file].Cells[5].Value)
                        {
                            if ((string)treeGridView.Nodes[0].Nodes[folder2].Nodes[file].Cells[5].Value != null)
                            {
                                using (DataGridViewDisableButtonCell buttonCell = treeGridView.Nodes[0].Nodes[folder2].Nodes[file].Cells[5] as DataGridViewDisableButtonCell)
                                {
                                    buttonCell.Enabled = false;
                                }
                            }
                        }
                    }
                    if ("" != (string)treeGridView.Nodes[0].Nodes[folder2].Cells[5].Value)
                    {
                        if ((string)treeGridView.Nodes[0].Nodes[folder2].Cells[5].Value != null)
                        {
                            using (DataGridViewDisableButtonCell buttonCell = treeGridView.Nodes[0].Nodes[folder2].Cells[5] as DataGridViewDisableButtonCell)
                            {
                                buttonCell.Enabled = false;
                            }
                        }
                    }
                }

            }
        }
        else if (0 == SymbolicInfoWriteMode || 1 == SymbolicInfoWriteMode)
        {
            // ソース情報選択モード以外から切り替えた場合は選択値のみ更新する
            if (szSelectedItemCombo != m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000645))
            {
                // Switching directly between normal and not-write only records the new text and
                // leaves the tree alone.
                szSelectedItemCombo = ((ComboBox)sender).SelectedItem as String;
                return;
            }

            // プログラムフォルダに中身があれば
            if (1 <= GridData.Nodes.Count)
            {
                // 各種操作ボタンの制御を元に戻す
                m_btn_AllChoice.Enabled = true;
                // Leaving source-info-only reverses each change made on entry: buttons, row
                // colours, grid foreground colour and detail buttons.
                m_btn_AllDelete.Enabled = true;
                m_btn_Favorite.Enabled = true;
                m_btn_TreeOpen.Enabled = true;
                m_pcReadWriteCtrl.m_PcReadWriteDlg.m_btn_CalcSize.Enabled = true;

                // 色を元に戻す
                for (int iLowest = 0; iLowest < GridData.Nodes.Count; iLowest++)
                {
                    TreeGridNode LowestNode = GridData.Nodes[iLowest];
                    // Same blue row colours that ChangeTabOnlyWriteMode restores.
                    LowestNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                    LowestNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139); ;
                }

                // 第2階層目
                for (int folder = 0; folder < GridData.Nodes[0].Nodes.Count; folder++)
                {
                    TreeGridNode node2Tree = GridData.Nodes[0].Nodes[folder];
                    node2Tree.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                    node2Tree.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139); ;
                }
                treeGridView.ForeColor = Color.Black;

                //デシジョンボタン制御
                for (int folder = 0; folder < GridData.Nodes[0].Nodes.Count; folder++)
                {
                    for (int file = 0; file < GridData.Nodes[0].Nodes[folder].Nodes.Count; file++)
                    {
                        if ("" != (string)treeGridView.Nodes[0].Nodes[folder].Nodes[file].Cells[5].Value)
                        {
                            if ((string)treeGridView.Nodes[0].Nodes[folder].Nodes[file].Cells[5].Value != null)
                            {
                                using (DataGridViewDisableButtonCell buttonCell = treeGridView.Nodes[0].Nodes[folder].Nodes[file].Cells[5] as DataGridViewDisableButtonCell)
                                {
                                    buttonCell.Enabled = true;
                                }
                            }
                        }
                    }
                    if ("" != (string)treeGridView.Nodes[0].Nodes[folder].Cells[5].Value)
                    {
                        if ((string)treeGridView.Nodes[0].Nodes[folder].Cells[5].Value != null)
                        {
                            using (DataGridViewDisableButtonCell buttonCell = treeGridView.Nodes[0].Nodes[folder].Cells[5] as DataGridViewDisableButtonCell)
                            {
                                buttonCell.Enabled = true;
                            }
                        }
                    }
                }

                // Checks set by the source-info-only selection are cleared, so the user starts
                // again from an empty selection.
                DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);
            }
        }

        // Reached after entering source-info-only, whether or not the tree has nodes, and after
        // leaving it.
        szSelectedItemCombo = ((ComboBox)sender).SelectedItem as String;
    }

    // 設定エリアで指定されていた設定値を書き込みダイアログの初期のツリーの状態に戻す
    private void ChangeTabOnlyWriteMode()
    {
        // Called from DispTree after a rebuild. Stored mode 0 selects the normal entry, 1 selects
        // not-write, and any other value leaves the text as it is. Assigning Text can raise
        // cmb_SourceInfo_SelectedIndexChanged while szSelectedItemCombo still holds the
        // source-info-only text.
        int SymbolicInfoWriteMode = GetSymbolicInfoWriteModeFromEntity();
        if (0 == SymbolicInfoWriteMode)
        {
            cmb_SourceInfo.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000643);
        }
        else if (1 == SymbolicInfoWriteMode)
        {
            cmb_SourceInfo.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRING_ID_PLCW_2000644);
        }

        // 各種操作ボタンの制御を元に戻す
        m_btn_AllChoice.Enabled = true;
        m_btn_AllDelete.Enabled = true;
        m_btn_Favorite.Enabled = true;
        m_btn_TreeOpen.Enabled = true;
        // Re-enables the buttons disabled when source-info-only was chosen, including size
        // calculation on the parent dialog.
        m_pcReadWriteCtrl.m_PcReadWriteDlg.m_btn_CalcSize.Enabled = true;

        // 色を元に戻す
        for (int iLowest = 0; iLowest < GridData.Nodes.Count; iLowest++)
        {
            TreeGridNode LowestNode = GridData.Nodes[iLowest];
            LowestNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            LowestNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139); ;
        }

        // 第2階層目
        for (int folder = 0; folder < GridData.Nodes[0].Nodes.Count; folder++)
        {
            TreeGridNode node2Tree = GridData.Nodes[0].Nodes[folder];
            node2Tree.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            node2Tree.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139); ;
        }
        // Undoes the grey grid foreground set when source-info-only was chosen.
        treeGridView.ForeColor = Color.Black;

    }
  }
}
