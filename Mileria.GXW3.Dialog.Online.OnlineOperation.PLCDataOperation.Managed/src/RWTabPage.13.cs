/*
 * Builds and maintains the file tree grid that a read/write tab shows for PLC data operations, and
 * checks what the user has ticked before an operation runs. The Create*Tree methods add one styled
 * group row per file kind under a tree node and fill it with file rows from a FileTreeItemData
 * list. Each row's ImageIndex holds its TreeItemKind, so later passes find groups by ImageIndex
 * alone: showing or hiding kinds, collapsing groups, reporting hidden checked groups and
 * collecting selected safety unit settings. Tick state sits in cells 2 and 3, which the selection
 * code reads as the CPU and SD choices. All members share the controller m_pcReadWriteCtrl, the
 * TabMode setting and the GridData grid, whose first root row holds the groups. Several walkers
 * read Nodes[0] directly, so the tree must already be built before they are called.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using System.Threading;
using AdvancedDataGridView;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Drawing;
using System.Linq;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
  /// <summary>
  /// RWタブページクラス
  /// </summary>
  public partial class RWTabPage : UserControl
  {
    // --------------------------------------
    // テンプレートメソッド
    // ※派生クラスでオーバーライドして使用する
    // --------------------------------------

    /// <summary>
    /// ツリーの更新
    /// </summary>
    public virtual void ChangeDispItem()
    {
      // Stops early when the grid fails CheckTreeGridView, so the Nodes[0] lookups below only run
      // on a grid that passed that check.
      if (!CheckTreeGridView(GridData))
      {
        return;
      }

      // The controller fills these check boxes through a ref parameter, so all 15 must exist
      // first. Their Checked flags then give the chosen visibility for each display index.
      CheckBox[] dispItems = new CheckBox[15];
      for (int nCount = 0; nCount < 15; nCount++)
      {
        dispItems[nCount] = new CheckBox();
      }
      m_pcReadWriteCtrl.GetDispItem(ref dispItems);

      // Each display index is turned into a TreeItemKind, and that kind is matched against group
      // ImageIndex values. Only the first group whose image equals the kind is changed, because
      // both exits below break out of the search.
      for (int nIndex = 0; nIndex < dispItems.Count(); nIndex++)
      {
        TreeItemKind itemKind = m_pcReadWriteCtrl.ConvertTreeIndex(nIndex);
        bool bVisible = dispItems[nIndex].Checked;
        if (0 < GridData.Nodes.Count)
        {
          for (int nNodeCount = 0; nNodeCount < GridData.Nodes[0].Nodes.Count; nNodeCount++)
          {
            TreeGridNode groupNode = GridData.Nodes[0].Nodes[nNodeCount];
            if (groupNode.ImageIndex == (int)itemKind)
            {
              bool bChanged = false;
              for (int nChildCount = 0; nChildCount < groupNode.Nodes.Count; nChildCount++)
              {
                // A child is hidden or shown unless it has ImageIndex 16 and the name SlibFbFile;
                // that row keeps its current visibility whatever the checkbox says.
                if (16 != groupNode.Nodes[nChildCount].ImageIndex || "SlibFbFile" != (string)groupNode.Nodes[nChildCount].Cells[1].Value)
                {
                  groupNode.Nodes[nChildCount].Visible = bVisible;
                  bChanged = true;
                }
              }
              // If every child was the skipped SlibFbFile row, the group's own visibility is left
              // alone, so a group holding only that row never disappears.
              if (!bChanged)
              {
                break;
              }
              groupNode.Visible = bVisible;
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// 書き込み用のファイルグループツリーを作成する
    /// </summary>
    /// <param name="treeGroupKind">グループ種別</param>
    /// <param name="treeSafetyKind">セーフティファイル種別</param>
    /// <param name="treeGeneralKind">一般ファイル種別</param>
    /// <param name="szFileKind">格納グループ名</param>
    /// <param name="treeBaseitem">ツリー</param>
    /// <param name="listFileTree">ファイル一覧</param>
    /// <param name="iDetailButton">詳細ボタンの表示の有無</param>
    public void CreateWriteSafetyChildTree(TreeItemKind treeGroupKind, TreeItemKind treeSafetyKind, TreeItemKind treeGeneralKind, string szFileKind, TreeGridNode treeBaseitem, List<FileTreeItemData> listFileTree, int iDetailButton)
    {
      TreeGridNode nItem = null;
      bool bFlag = false;
      string strSize = "";
      string detailMsg = "";
      string strNullCheck = "";
      // DEDATIL_BTN_FOLDER puts the detail text and button on the group row, and DEDATIL_BTN_ITEM
      // puts them on each file row. Any other value leaves both strings empty, so no detail button
      // is added anywhere.
      if (DEDATIL_BTN_FOLDER == iDetailButton)
      {
        detailMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000005);// 詳細
      }
      else if (DEDATIL_BTN_ITEM == iDetailButton)
      {
        strNullCheck = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000005);
      }

      foreach (FileTreeItemData FileTreeItem in listFileTree)
      {
        // A file joins this group only if its Kind equals either the safety kind or the general
        // kind.
        if (treeSafetyKind != FileTreeItem.Kind && treeGeneralKind != FileTreeItem.Kind)
        {
          continue;
        }
        // The group row is created lazily on the first matching file. If nothing matches, no empty
        // group is added and nItem stays null.
        if (!bFlag)
        {
          // グループを生成する
          nItem = treeBaseitem.Nodes.Add(null,
                                         szFileKind,
                                         false,
                                         null,
                                         null,
                                         detailMsg,
                                         null,
                                         null,
                                         null);

          // The colour components are fields of this class. The global label tree below uses fixed
          // literal colours for the same purpose.
          nItem.DefaultCellStyle.BackColor = Color.FromArgb(colBkRed, colBkGreen, colBkBlue);
          nItem.Cells[1].Style.ForeColor = Color.FromArgb(colForeRed, colForeGreen, colForeBlue);
          nItem.Cells[1].Style.Font = new Font(DataGridView.DefaultFont, FontStyle.Bold);
          nItem.ImageIndex = (int)treeGroupKind;
          // Cell 2 is replaced with a check box cell, so the group can be ticked as a whole.
          // Nothing creates a cell 3 check box on write groups.
          nItem.Cells[2] = (DataGridViewCell)CreateItemCheckBox(false);
          if (!String.IsNullOrEmpty(detailMsg))
          {
            nItem.Cells[5] = CreateItemButton();
          }
          bFlag = true;
        }
        if (null != nItem)
        {
          // A size of zero or less is shown as a string-table text instead of a number. For
          // example, size 2048 shows "2048", while size 0 shows the STRID_2000501 text.
          if (0 < FileTreeItem.size)
          {
            strSize = FileTreeItem.size.ToString();
          }
          else
          {
            strSize = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000501);
          }

          var iNode = nItem.Nodes.Add(null,
                                      FileTreeItem.FileName,
                                      false,
                                      null,
                                      null,
                                      strNullCheck,
                                      FileTreeItem.Sentence,
                                      FileTreeItem.time.ToString(),
                                      strSize,
                                      FileTreeItem.ElementID.ToString());
          iNode.Cells[2] = (DataGridViewCell)CreateItemCheckBox(false);
          iNode.ImageIndex = (int)FileTreeItem.Kind;
          if (!String.IsNullOrEmpty(strNullCheck))
          {
            iNode.Cells[5] = CreateItemButton();
          }
          // Rows for files whose CompiledFlag is false are drawn with grey text. They are still
          // added and can still be ticked.
          if (!FileTreeItem.CompiledFlag)
          {
            iNode.Cells[1].Style.ForeColor = Color.DarkGray;
          }
        }
      }
      // Program folder groups get extra detail set up by ProgramDetailSetting, here with arguments
      // 0 and 5. The helper is disposed straight away because the group row keeps whatever it set.
      if (null != nItem && TreeItemKind.ProgramFolder == treeGroupKind)
      {
        ProgramDetailSetting programDetailSetting = new ProgramDetailSetting();
        programDetailSetting.Initialize(nItem, m_pcReadWriteCtrl, 0, 5);
        programDetailSetting.Dispose();
      }
    }

    /// <summary>
    /// 筐体内セーフティユニット設定ファイルをxmlから生成
    /// </summary>
    /// <param name="FileTreeList">ファイルリスト</param>
    /// <param name="Items">セーフティユニット設定ツリー</param>
    /// <param name="stPcWriteItemDataList">書き込み対象データ情報リスト</param>
    private void CreateFileTreeInfoSafetyUnitParameter(List<FileTreeItemData> FileTreeList, TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      // Only group rows with ImageIndex 41 are examined. Each SafetyUnitParameter entry in
      // FileTreeList may add one item per such group.
      for (int nNodeCount = 0; nNodeCount < Items.Nodes.Count; nNodeCount++)
      {
        var treeGridNode = Items.Nodes[nNodeCount];

        if (41 != treeGridNode.ImageIndex)
        {
          continue;
        }
        
        for (int nCount = 0; nCount < FileTreeList.Count; nCount++)
        {
          // セーフティユニット設定ファイルの情報を追加する

          if (TreeItemKind.SafetyUnitParameter != FileTreeList[nCount].Kind)
          {
            continue;
          }

          string strFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000114);
          bool CheckFlag = false;
          bool bSelectCpu = false;
          bool bSelectSd = false;
          PcReadWriteItemData stPcWriteItemData;
          // A null cell means no check box was ever placed there, so it counts as unselected
          // rather than being cast to bool.
          if (Items.Nodes[nNodeCount].Cells[2].Value != null)
          {
            bSelectCpu = (bool)Items.Nodes[nNodeCount].Cells[2].Value;
          }
          if (Items.Nodes[nNodeCount].Cells[3].Value != null)
          {
            bSelectSd = (bool)Items.Nodes[nNodeCount].Cells[3].Value;
          }
          // Groups with neither column 2 nor column 3 ticked add nothing.
          if (bSelectCpu == false && bSelectSd == false)
          {
            continue;
          }

          // In the Read, Delete and UserRead modes the drive numbers must match the ticked column.
          // A column 2 tick needs drive 4 on both the group and the file entry, and a column 3
          // tick needs drive 2 on both. For example, a column 2 tick with the file on drive 2
          // skips that entry. Other modes skip this test.
          if (tabMode.Read == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
          {
            if ((bSelectCpu == true && (GetDriveNo(Items.Nodes[nNodeCount]) != 4 || FileTreeList[nCount].DriveNo != 4))
              || (bSelectSd == true && (GetDriveNo(Items.Nodes[nNodeCount]) != 2 || FileTreeList[nCount].DriveNo != 2)))
            {
              continue;
            }
          }

          CheckFlag = true;

          // The display name comes from the string table rather than from the file entry. Drive
          // and size are read from the group row, while element ID, detail ID, kind and time come
          // from the file entry.
          stPcWriteItemData = CreateFileData(CheckFlag,
                                             strFileName,
                                             GetDriveNo(Items.Nodes[nNodeCount]),
                                             FileTreeList[nCount].ElementID,
                                             FileTreeList[nCount].DetailDataID,
                                             (int)FileTreeList[nCount].Kind,
                                             FileTreeList[nCount].time,
                                             0,
                                             GetFileSize(Items.Nodes[nNodeCount]),
                                             0);

          stPcWriteItemDataList.Add(stPcWriteItemData);
        }
      }

    }

    /// <summary>
    /// 読み出し用のファイルグループツリーを作成する
    /// </summary>
    /// <param name="TreeBaseitem">構成ファイルグループ</param>
    /// <param name="listFileTree">構成ファイルリスト</param>
    /// <param name="iDetailButton">詳細ボタンの表示の有無</param>
    public void CreateReadSafetyChildTree(TreeItemKind treeGroupKind, TreeItemKind treeSafetyKind, TreeItemKind treeSafetyKindSub, TreeItemKind treeGeneralKind, string szFileKind,TreeGridNode TreeBaseitem, List<FileTreeItemData> listFileTree, int iDetailButton)
    {
      // The read tree is built like the write tree, but with a second safety kind. Its group cells
      // start as null instead of false, and each file row gets its check box in a column picked by
      // drive number.
      TreeGridNode nItem = null;
      bool bFlag = false;
      string detailMsg = "";
      string strNullCheck = "";
      if (DEDATIL_BTN_FOLDER == iDetailButton)
      {
        detailMsg = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000005);// 詳細
      }
      else if (DEDATIL_BTN_ITEM == iDetailButton)
      {
        strNullCheck = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000005);
      }

      foreach (FileTreeItemData FileTreeItem in listFileTree) 
      {
        // A file is kept if its Kind matches any of the three kinds passed in.
        if (treeSafetyKind != FileTreeItem.Kind && treeGeneralKind != FileTreeItem.Kind && treeSafetyKindSub != FileTreeItem.Kind)
        {
          continue;
        }
        if (!bFlag)
        {
          bFlag = true;
          // グループを生成する
          nItem = TreeBaseitem.Nodes.Add(null,
                                         szFileKind,
                                         null,
                                         null,
                                         null,
                                         detailMsg,
                                         null,
                                         null,
                                         null);

          nItem.DefaultCellStyle.BackColor = Color.FromArgb(colBkRed, colBkGreen, colBkBlue);
          nItem.Cells[1].Style.ForeColor = Color.FromArgb(colForeRed, colForeGreen, colForeBlue);
          nItem.Cells[1].Style.Font = new Font(DataGridView.DefaultFont, FontStyle.Bold);
          nItem.ImageIndex = (int)treeGroupKind;
          nItem.Cells[2] = (DataGridViewCell)CreateItemCheckBox(false);
          // The column 3 check box on the group depends on the first matching file not being
          // FileRegstor and on both m_bArea and m_bReady being true. Later files never change this
          // decision.
          if (TreeItemKind.FileRegstor != FileTreeItem.Kind && m_bArea == true && m_bReady == true)
          {
            nItem.Cells[3] = (DataGridViewCell)CreateItemCheckBox(false);
          }

          if (!String.IsNullOrEmpty(detailMsg))
          {
            nItem.Cells[5] = CreateItemButton();
          }
        }
        if (null != nItem)
        {
          string detailMSg = "-";
          // Slave unit and safety slave unit parameter rows show "-" in the time column. Every
          // other kind shows its timestamp text.
          if (TreeItemKind.SlaveUnitParameter != FileTreeItem.Kind && TreeItemKind.SafetySlaveUnitParameter != FileTreeItem.Kind)
          {
            DateTime time = FileTreeItem.time;
            detailMSg = time.ToString();
          }

          var iNode = nItem.Nodes.Add(null,
                                      FileTreeItem.FileName,
                                      null,
                                      null,
                                      null,
                                      strNullCheck,
                                      FileTreeItem.Sentence,
                                      detailMSg,
                                      FileTreeItem.size.ToString());

          // SetCellValue receives the file size and program memory size, while the row text added
          // above already holds the plain size string.
          SetCellValue(iNode, FileTreeItem.size, (ulong)FileTreeItem.programMemorySize, 0, false);

          iNode.ImageIndex = (int)FileTreeItem.Kind;

          // Only one check box is created per file row, placed by drive number: drive 4 uses
          // column 2, drive 2 uses column 3, and any other drive uses column 4. The other columns
          // stay without a check box, which null checks elsewhere rely on.
          if (4 == FileTreeItem.DriveNo)
          {

            iNode.Cells[2] = (DataGridViewCell)CreateItemCheckBox(false);
          }
          else if (2 == FileTreeItem.DriveNo)
          {
            iNode.Cells[3] = (DataGridViewCell)CreateItemCheckBox(false);
          }
          else
          {
            iNode.Cells[4] = (DataGridViewCell)CreateItemCheckBox(false);
          }
          if (!String.IsNullOrEmpty(strNullCheck))
          {
            iNode.Cells[5] = CreateItemButton();
          }
          if (!FileTreeItem.CompiledFlag)
          {
            iNode.Cells[1].Style.ForeColor = Color.DarkGray;
          }

        }

      }
      if (null != nItem)
      {
        // Program folders get ProgramDetailSetting here as well, with 1 and the group kind as
        // arguments instead of the write tree's 0 and 5.
        if (TreeItemKind.ProgramFolder == treeGroupKind)
        {
          ProgramDetailSetting m_clProgramDetailSetting = new ProgramDetailSetting();
          m_clProgramDetailSetting.Initialize(nItem, m_pcReadWriteCtrl, 1, (int)treeGroupKind);
          m_clProgramDetailSetting.Dispose();
        }
      }
    }

    /// <summary>
    /// 既存Grobal Labelファイル格納の追加
    /// </summary>
    /// <param name="szFileKind">格納グループ名</param>
    /// <param name="treeItem">格納グループ種別</param>
    /// <param name="TreeBaseitem">ツリー</param>
    /// <param name="list">ファイル一覧</param>
    /// <param name="DetailButton">詳細ボタンの表示の有無</param>
    public void CreateWriteSafetyGlobalLabelTree(string szFileKind, TreeItemKind treeItem, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
    {
      // The default pair is the safety global label kind and its allocation kind. Passing
      // SafetyCommonGlobalLabel switches both to the common pair, and any other treeItem keeps the
      // default pair.
      TreeItemKind nameKind = TreeItemKind.SafetyGlobalLabel;
      TreeItemKind labelKind = TreeItemKind.SafetyGlobalLabelAllocation;

      if (TreeItemKind.SafetyCommonGlobalLabel == treeItem)
      {
        nameKind = TreeItemKind.SafetyCommonGlobalLabel;
        labelKind = TreeItemKind.SafetyCommonGlobalLabelAllocation;
      }
      TreeGridNode nItem = null;
      bool bFlag = false;

      // グループを生成する
      nItem = TreeBaseitem.Nodes.Add(null,
                                     szFileKind,
                                     false,
                                     null,
                                     null,
                                     "", 
                                     null,
                                     null, 
                                     null);
      nItem.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
      nItem.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
      nItem.Cells[1].Style.Font = new Font(DataGridView.DefaultFont, FontStyle.Bold);
      nItem.ImageIndex = (TreeItemKind.SafetyCommonGlobalLabel == treeItem) ? (int)TreeItemKind.SafetyCommonGlobalLabelFolder : (int)TreeItemKind.SafetyGlobalLabelFolder;
      nItem.Cells[2] = (DataGridViewCell)CreateItemCheckBox(false);
      foreach (FileTreeItemData FileTreeItem in list)
      {
        // Both the label name file and its allocation file go into the same group.
        if (FileTreeItem.Kind == labelKind ||　FileTreeItem.Kind == nameKind)
        {
          // Name files show the STRID_2000501 text in the size column, while allocation files show
          // "-".
          string strNullCheck = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_2000501);
          if (FileTreeItem.Kind == labelKind)
          {
            strNullCheck = "-";
          }

          var iNode = nItem.Nodes.Add(null,
                                      FileTreeItem.FileName,
                                      false,
                                      null,
                                      null,
                                      "", 
                                      FileTreeItem.Sentence,
                                      FileTreeItem.time.ToString(), 
                                      strNullCheck,
                                      FileTreeItem.ElementID.ToString());
          iNode.Cells[2] = (DataGridViewCell)CreateItemCheckBox(false);

          iNode.ImageIndex = (int)FileTreeItem.Kind;
          if (!FileTreeItem.CompiledFlag)
          {
            // Uncompiled files are greyed in column 6 here, not column 1 as in the other builders,
            // so only that one cell changes colour.
            iNode.Cells[6].Style.ForeColor = Color.DarkGray;
          }

          bFlag = true;
        }

      }
      if (!bFlag)
      {
        // This removes the group added above, so a group that ended up empty never stays in the
        // tree.
        TreeBaseitem.Nodes.Remove(nItem);
      }
    }

    /// <summary>
    /// グローバルラベル連係機能の選択に合わせて表示するファイルか検証する
    /// </summary>
    /// <param name="iKind">対象ファイルの種別ID</param>
    /// <param name="eFileKind">連係機能対象ファイルグループ</param>
    /// <returns>true：該当ファイル　false：非該当ファイル</returns>
    private bool GlobalLabelLinkCheck(int iKind,TreeItemKind eFileKind)
    {
      // Returns false only when the file kind is one of the four safety FB kinds tested below and
      // the chosen group is SafetyGlobalLabel or SafetyCommonGlobalLabel. Every other pair returns
      // true. For example, SafetyProFb with SafetyGlobalLabel gives false, and SafetyProFb with
      // any other group gives true.
      bool bFlag = true;
      if (TreeItemKind.SafetyProFb == (TreeItemKind)iKind)
      {
        if (TreeItemKind.SafetyGlobalLabel == eFileKind || TreeItemKind.SafetyCommonGlobalLabel == eFileKind)
        {
          bFlag = false;
        }
      }
      else if (TreeItemKind.SafetyCommonFb == (TreeItemKind)iKind)
      {
        if (TreeItemKind.SafetyGlobalLabel == eFileKind || TreeItemKind.SafetyCommonGlobalLabel == eFileKind)
        {
          bFlag = false;
        }
      }
      else if (TreeItemKind.SafetyProjectFb == (TreeItemKind)iKind || TreeItemKind.SafetyCommonFbFile == (TreeItemKind)iKind)
      {
        if (TreeItemKind.SafetyGlobalLabel == eFileKind || TreeItemKind.SafetyCommonGlobalLabel == eFileKind)
        {
          bFlag = false;
        }
      }

      return bFlag;
    }


    /// <summary>
    /// CPUとSDメモリの同時書き込みが設定されていないか確認を行う
    /// </summary>
    /// <returns>true : 両メモリ設定あり false : 条件外</returns>
    private bool CheckCPUAndSDMemoryBothChecked(List<FileTreeItemData> FileTreeList, TreeGridNode Items, ref bool bCheckCPU, ref bool bCheckSD)
    {
      // The inner loop repeats the same test on the same row for each list entry without using
      // nListCount. An empty FileTreeList therefore leaves both flags unchanged, and a longer list
      // sets the same flags.
      for (int ncount = 0; ncount < Items.Nodes.Count; ncount++)
      {
        for (int nListCount = 0; nListCount < FileTreeList.Count; nListCount++)
        {
          if (Items.Nodes[ncount].Cells[2].Value != null
            && (bool)Items.Nodes[ncount].Cells[2].Value == true)
          {
            // The flags are ref parameters and are never reset here, so ticks found in earlier
            // groups carry over into this call's result.
            bCheckCPU = true;
          }
          if (Items.Nodes[ncount].Cells[3].Value != null
            && (bool)Items.Nodes[ncount].Cells[3].Value == true)
          {
            // SDチェック済みにする

            // ベリファイ時はメモリカードにアクセスしないためチェック無効
            // システムパラメータ（Cpuセパレート）には直接書き込めずcpu1を介して書き込みを行うためチェック無効
            if (tabMode.Verify != TabMode || Items.Nodes[ncount].ImageIndex != (int)TreeItemKind.SystemParameter)
            {
              bCheckSD = true;
            }
          }
        }
      }
      // True once any column 2 tick and any column 3 tick have both been seen, even if they sit on
      // different rows.
      if (true == bCheckCPU && true == bCheckSD)
      {
        // 両メモリ書き込み対象ON
        return true;
      }
      return false;
    }

    /// <summary>
    /// CPUとSDメモリの同時書き込みが設定されていないか確認を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="treeGridView"></param>
    /// <returns>true : 両メモリ設定あり false : 条件外</returns>
    protected bool CheckCPUAndSDMemoryBothChecked(List<FileTreeItemData> FileTreeList, TreeGridView treeGridView)
    {
      // These two flags are shared by every per-group call below. A CPU tick in one group and an
      // SD tick in a later group together count as both memories selected.
      bool bChkCPU = false;
      bool bChkSD = false;

      // A grid that fails CheckTreeGridView reports false, which callers read as no conflict.
      if (!CheckTreeGridView(treeGridView))
      {
        return false;
      }
      for (int ncount = 0; ncount < treeGridView.Nodes[0].Nodes.Count; ncount++)
      {
        TreeGridNode Items = treeGridView.Nodes[0].Nodes[ncount];
        bool bRet = CheckCPUAndSDMemoryBothChecked(FileTreeList, Items, ref bChkCPU, ref bChkSD);
        // At the first group where the combined flags both become set, the message is shown once
        // and true is returned. The remaining groups are not examined.
        if (bRet)
        {
          m_pcReadWriteCtrl.ShowMessage(GXW3StringID.STRID_3000097);//CPU MEMORYとSD MEMORY両方への書き込みはできません。
          return bRet;
        }
      }
      return false;
    }

    /// <summary>
    /// システムパラメータの展開
    /// </summary>
    /// <param name="FileTreeData">ファイルツリーデータ</param>
    protected void CheckCpuSystemParameterExist(ref ReadPLCFileTreeViewData FileTreeData)
    {
      // Records where the CPU system parameter and the system parameter appear in the file list.
      // If either type appears more than once, the last position wins.
      bool existCPUSystemParameter = false;
      bool existSystemParameter = false;
      int cpuIndex = 0;
      int systemIndex = 0;

      // 筐体情報の初期化
      m_System_CPUParameterSize = 0;

      for (int index = 0; index < FileTreeData.FileList.Count; index++)
      {
        if ((int)PlcOperationFileType.FILID_CPU == FileTreeData.FileList[index].usFileType)
        {
          existCPUSystemParameter = true;

          cpuIndex = index;

        }
        if ((int)PlcOperationFileType.FILID_SYS == FileTreeData.FileList[index].usFileType)
        {
          existSystemParameter = true;

          systemIndex = index;
        }
      }

      // Only the system parameter exists: m_System_CPUParameterSize takes the size at systemIndex,
      // and the matching entries are removed from the list.
      if (existCPUSystemParameter == false)  // CPUシステムパラメータ
      {
        if (existSystemParameter == true) // システムパラメータ
        {
          for (int index = 0; index < FileTreeData.FileList.Count; index++)
          {
            if ((int)PlcOperationFileType.FILID_SYS == FileTreeData.FileList[index].usFileType)
            {
              m_System_CPUParameterSize = FileTreeData.FileList[systemIndex].lFileSize;

              FileTreeData.FileList.RemoveAt(index);
            }
          }
        }
      }

      // Only the CPU system parameter exists: the size at cpuIndex is kept, and the matching
      // entries are removed from the list.
      if (existCPUSystemParameter == true)
      {
        if (existSystemParameter == false)  // システムパラメータ
        {
          for (int index = 0; index < FileTreeData.FileList.Count; index++)
          {
            if ((int)PlcOperationFileType.FILID_CPU == FileTreeData.FileList[index].usFileType)
            {
              m_System_CPUParameterSize = FileTreeData.FileList[cpuIndex].lFileSize;

              FileTreeData.FileList.RemoveAt(index);
            }
          }
        }
      }

      // When both exist, both entries stay, and each entry's size becomes the sum of the two. For
      // example, a system size of 100 and a CPU size of 40 give both entries 140, and
      // m_System_CPUParameterSize is also 140.
      if (existCPUSystemParameter && existSystemParameter)
      {
        // The original sizes are saved first so the second addition does not use the already
        // increased value. Without them, 100 and 40 would become 140 and 180.
        long sysSize = FileTreeData.FileList[systemIndex].lFileSize;
        long cpuSize = FileTreeData.FileList[cpuIndex].lFileSize;

        m_System_CPUParameterSize = FileTreeData.FileList[systemIndex].lFileSize;
        m_System_CPUParameterSize += FileTreeData.FileList[cpuIndex].lFileSize;

        FileTreeData.FileList[systemIndex].lFileSize += cpuSize;
        FileTreeData.FileList[cpuIndex].lFileSize += sysSize;
      }

    }

    /// <summary>
    /// DateTime の作成
    /// </summary>
    /// <param name="iYear">年</param>
    /// <param name="iMonth">月</param>
    /// <param name="iDay">日</param>
    /// <param name="iHour">時</param>
    /// <param name="iMinute">分</param>
    /// <param name="iSecond">秒</param>
    /// <returns></returns>
    protected DateTime CreateDateTime(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
    {
      try
      {
        // Out-of-range parts, such as month 13 or day 31 in April, make the constructor throw. The
        // catch turns that into DateTime.MinValue, so callers get a value they can compare instead
        // of an exception.
        DateTime stTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);

        return stTime;
      }
      catch (System.Exception)
      {
        return DateTime.MinValue;
      }
    }

    /// <summary>
    /// グリッドデータ格納の更新
    /// </summary>
    /// <param name="TmpGridNode">保存用データ</param>
    /// <param name="GridView">ツリーグリッドビュー</param>
    protected void RestoreGridCheck(TreeGridNode TmpGridNode, ref TreeGridView GridView)
    {
      // Only the tick values in columns 2 and 3 are copied back from the saved root; text, styles
      // and visibility are not restored.
      GridView.Nodes[0].Cells[2].Value = TmpGridNode.Cells[2].Value;
      GridView.Nodes[0].Cells[3].Value = TmpGridNode.Cells[3].Value;

      if (0 < GridView.Nodes[0].Nodes.Count)
      {
        TreeGridNodeCollection TempGrid = TmpGridNode.Nodes;
        TreeGridNodeCollection TargetGrid = GridView.Nodes[0].Nodes;

        // The saved node tree must have the same shape as the live tree, because the recursive
        // copy pairs child rows purely by position.
        RestoreGridNodeCheck(ref TempGrid, ref TargetGrid);
      }

    }

    /// <summary>
    /// グリッドデータ格納の更新
    /// </summary>
    /// <param name="TempGrid">保存用データ</param>
    /// <param name="TargetGrid">ツリーグリッドビュー</param>
    protected void RestoreGridNodeCheck(ref TreeGridNodeCollection TempGrid, ref TreeGridNodeCollection TargetGrid)
    {
      // Walks the target collection by index and reads the same index from the saved collection. A
      // saved collection with fewer rows at any level would throw when the index goes out of
      // range.
      for (int nCount = 0; nCount < TargetGrid.Count; nCount++)
      {
        TargetGrid[nCount].Cells[2].Value = TempGrid[nCount].Cells[2].Value;
        TargetGrid[nCount].Cells[3].Value = TempGrid[nCount].Cells[3].Value;

        // Recursion follows the target's children, so the snapshot must have child rows wherever
        // the target has them.
        if (0 < TargetGrid[nCount].Nodes.Count)
        {
          TreeGridNodeCollection TempGridNode = TempGrid[nCount].Nodes;
          TreeGridNodeCollection TargetGridNode = TargetGrid[nCount].Nodes;

          RestoreGridNodeCheck(ref TempGridNode, ref TargetGridNode);
        }
      }
    }

    /// <summary>
    /// 2系列構成時の自系・他系ファイル各管理リストを取得する
    /// </summary>
    /// <param name="duplexMode">2重化モード</param>
    /// <returns>0:成功　1以上：失敗</returns>
    protected uint SetDuplexFileList(ref int duplexMode)
    {
      uint retCode = (uint)ErrorCode.RET_NORMAL;

      int iOwn = 0;
      int iOther = 0;
      int iconnect = 0;
      // Gets the duplex mode and this side's CPU number first. On failure, nothing else is queried
      // and the connection settings are left untouched.
      retCode = m_pcReadWriteCtrl.GetCabledCpuInfo(ref duplexMode, ref iOwn, ref iconnect);
      if (retCode != (uint)ErrorCode.RET_NORMAL)
      {
        // 失敗
        return retCode;
      }

      // Connectionデータ取得
      ST_BACKUP_CNCTDATA ConnectionData = null;
      // The current connection settings are captured before any switch, so that the finally block
      // below can put them back.
      ConnectionData = new ST_BACKUP_CNCTDATA();
      retCode = m_pcReadWriteCtrl.GetConnectionData(ref ConnectionData);
      if (retCode != (uint)ErrorCode.RET_NORMAL)
      {
        // 失敗
        ConnectionData = null;
        return retCode;
      }

      // 2重化で自系の情報取得
      if ((int)PATH_Duplex.One == duplexMode)
      {
        // The own-side list is read while still connected to the original CPU, and before the
        // connection is switched below.
        SetFileTreeList(true);

        // 他系の情報取得
        try
        {
          retCode = m_pcReadWriteCtrl.GetDuplexCpuInfo(ref duplexMode, ref iOther, ref iconnect);

          int iTarget = 0;
          // The other side's number decides which CPU to switch to: 1 maps to 2, 2 maps to 1, and
          // any other value falls back to 2.
          if (1 == iOther)
          {
            iTarget = 2;
          }
          else if (2 == iOther)
          {
            iTarget = 1;
          }
          else
          {
            iTarget = 2;
          }

          retCode = m_pcReadWriteCtrl.ChangeConnectCpu(iTarget, iOwn);
          if (retCode != (uint)ErrorCode.RET_NORMAL)
          {
            return retCode;
          }

          // After the switch, the same list builder fills the other-side list instead of the
          // own-side list.
          retCode = SetFileTreeList(false);
          if (retCode != (uint)ErrorCode.RET_NORMAL)
          {
            return retCode;
          }
        }
        finally
        {
          // The finally block restores the saved connection settings even when the switch or the
          // list read fails or throws, so the dialog goes back to talking to the original CPU.
          if (ConnectionData != null)
          {
            // 元に戻す
            m_pcReadWriteCtrl.SetConnectionData(ref ConnectionData);
          }
        }
      }
      return retCode;
    }

    /// <summary>
    /// 2系列構成時の各系ファイル管理リストを取得する
    /// </summary>
    /// <param name="ownOther">読み込み状態</param>
    /// <returns>0:成功　1以上：失敗</returns>
    protected virtual uint SetFileTreeList(Boolean ownOther)
    {
      uint retCode = (uint)ErrorCode.RET_NORMAL;

      // 自系又は他系ファイルリスト読み込み
      Dictionary<int, ReadPLCFileTreeViewData> FileTreeData = null;
      String szPassword = "";

      // A new list object is placed on the controller before filling, so entries from an earlier
      // read of the same side are not carried over. True fills the own-side list and false fills
      // the other-side list.
      if (ownOther == true)
      {
        m_pcReadWriteCtrl.m_fileListOwn = new List<FileTreeItemData>();
        retCode = CreateFileTreeList(FileTreeData, ref m_pcReadWriteCtrl.m_fileListOwn, ref szPassword);
      }
      else
      {
        m_pcReadWriteCtrl.m_fileListOther = new List<FileTreeItemData>();
        retCode = CreateFileTreeList(FileTreeData, ref m_pcReadWriteCtrl.m_fileListOther, ref szPassword);
      }

      return retCode;
    }

    /// <summary>
    /// 対象ファイルの実行環境選択状態が、書き込み属性と一致しているか検証する(2.7.X.X.x開発で必要)
    /// </summary>
    /// <param name="stPcReadWriteItemDataListPro">書き込み/Verify対象ファイル群(遷移元画面)</param>
    /// <param name="stPcReadWriteItemDataListSeq">書き込み/Verify実行対象として選択しているファイル群(遷移先画面)</param>
    /// <returns>true:相違なし　false:相違あり</returns>
    public bool CheckSelectFile(PcReadWriteItemDataList stPcReadWriteItemDataListPro, PcReadWriteItemDataList stPcReadWriteItemDataListSeq)
    {
      using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(
        () => string.Format("CheckSelectFile({0},{1})", stPcReadWriteItemDataListPro.ItemDataList.Count, stPcReadWriteItemDataListSeq.ItemDataList.Count)))
      {
        bool SelectDiffFlag = true;

        // The result lambda captures the variable, so the trace records its final value, not the
        // initial true.
        trace.SetResult(() => SelectDiffFlag);

        // 書き込み/Verify対象ファイルを選別
        HashSet<PcReadWriteItemDataKey> PreviousPcReadWriteKeyList = GetVerifyTargetItemDataList(stPcReadWriteItemDataListPro.ItemDataList);

        // 書き込み/Verify実行対象として選択しているファイル群を選別
        HashSet<PcReadWriteItemDataKey> SeqPcReadWriteKeyList = GetVerifyTargetItemDataList(stPcReadWriteItemDataListSeq.ItemDataList);

        // 両キーの一致を確認
        SelectDiffFlag = PreviousPcReadWriteKeyList.SetEquals(SeqPcReadWriteKeyList);

        return SelectDiffFlag;
      }
    }

    /// <summary>
    /// 書き込み/Verify対象ファイルのホワイトリストを作成する
    /// </summary>
    /// <param name="ItemDataList">検証対象のファイルリスト群</param>
    /// <returns>HashSet<PcReadWriteItemDataKey></returns>
    private HashSet<PcReadWriteItemDataKey> GetVerifyTargetItemDataList(List<PcReadWriteItemData> ItemDataList)
    {
      HashSet<PcReadWriteItemDataKey> PcReadWriteKeyList = new HashSet<PcReadWriteItemDataKey>();

      foreach (PcReadWriteItemData PcReadWriteItemData in ItemDataList)
      {
        // ツリー上の項目名で書き込むデータの種別を取得
        TreeItemKind DataType = GetSelectTreeTypeVerify((TreeItemKind)PcReadWriteItemData.Kind);

        // GXWOLD-1374対応 ユーザーデータ読出し画面で「SLIBFBFILE」が先頭の行に表示される問題
        if ("SLIBFBFILE" == PcReadWriteItemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture) && TreeItemKind.Fb == DataType)
        {
          continue;
        }

        string FileName = "";

        // Device memory and extended file register items keep an empty name, so for those kinds
        // only the kind takes part in the comparison. Other names are upper-cased, so letter case
        // never causes a mismatch.
        if (TreeItemKind.DeviceMemory != DataType && TreeItemKind.ExFileRegister != DataType)
        {
          FileName = PcReadWriteItemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture);
        }

        PcReadWriteItemDataKey PcReadWriteKey = new PcReadWriteItemDataKey(FileName, DataType);
        PcReadWriteKeyList.Add(PcReadWriteKey);
      }

      return PcReadWriteKeyList;
    }

    /// <summary>
    /// Verify画面と同等のツリー描画テーブルを作成する場合に使用
    /// </summary>
    /// <param name="DataKind">画面名</param>
    /// <returns>TreeItemKind</returns>
    private TreeItemKind GetSelectTreeTypeVerify(TreeItemKind DataKind)
    {
      TreeItemKind RetItemKind = DataKind;
      // Only two kinds are remapped: Fun becomes Fb, and SafetyFunFile becomes SafetyFbFile. All
      // other kinds are returned unchanged.
      if (RetItemKind == TreeItemKind.Fun)
      {
        RetItemKind = TreeItemKind.Fb;
      }
      else if (RetItemKind == TreeItemKind.SafetyFunFile)
      {
        RetItemKind = TreeItemKind.SafetyFbFile;
      }
      return RetItemKind;
    }


    public void UpdateFavoriteBtnName(string FavofiteBtnName)
    {
      m_btn_Favorite.Text = FavofiteBtnName;
    }
    /// <summary>
    /// This does nothing here; derived classes can override it to update their own favourite button
    /// text.
    /// </summary>
    internal virtual void UpdateFavoriteBtnNameSeq(string FavofiteBtnName)
    {
    }

    /// <summary>
    /// 指定したインデックスでチェックボックスにアクセスし、nullの場合はfalseを返す
    /// </summary>
    /// <param name="TargetNode">対象のノード</param>
    /// <param name="nIndex">カラム番号</param>
    /// <returns>true:チェックボックスが存在 false:チェックボックスが存在しない</returns>
    protected bool JudgeCheckBoxClear(TreeGridNode TargetNode, int nIndex)
    {
      // Returns false only when all of these hold: the tab is in Write or MemCardWrite mode, the
      // cell at nIndex is null, the project is a safety project, and the row's ImageIndex is 39,
      // 41 or 9. Every other case returns true.
      bool bRet = true;

      if ((tabMode.Write == TabMode) || (tabMode.MemCardWrite == TabMode))
      {
        if (TargetNode.Cells[nIndex].Value == null && m_pcReadWriteCtrl.IsSafetyProject())
        {
          if (39 == TargetNode.ImageIndex ||
              41 == TargetNode.ImageIndex ||
              9 == TargetNode.ImageIndex
             )
          {
            bRet = false;
          }
        }
      }
      return bRet;
    }

    /// <summary>
    /// グリッドビューにおいて折りたたみ対象とグリッドを照合し折りたたむ
    /// </summary>
    /// <param name="treeGridView">グリッドビュー</param>
    public void InitGridTreeCollapse(TreeGridView treeGridView)
    {
      // 一般ファイル/セーフティユニット設定ファイルのグリッドビューにおいて、初期表示位置より先頭に空白が入ってしまうのを折りたたみすることで解消

      Mileria.GXW3.Entity.Managed.EntityProvider oEntityProvider = new EntityProvider();
      // The dialog settings are looked up under the project root. The online operation folder and
      // the settings element are created if they are missing, so the collapse list read below
      // always has an element to read from.
      Mileria.GXW3.Entity.Managed.Framework.IRoot oProjectRoot = oEntityProvider.FindRoot("Project");// DocCurrentProject.Project
      Mileria.GXW3.Entity.Managed.Framework.IElement oSubFunctions = ((Mileria.GXW3.Entity.Managed.Framework.IElement)oProjectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);
      Mileria.GXW3.Entity.Managed.Framework.IElement oOnlineOperationDlg = oSubFunctions.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
      if (null == oOnlineOperationDlg)
      {
        oOnlineOperationDlg = oEntityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", oSubFunctions);
      }

      Mileria.GXW3.Entity.Managed.Framework.IElement oComOperationDlgInfo = ((Mileria.GXW3.Entity.Managed.Framework.IElement)oProjectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);
      if (null == oComOperationDlgInfo)
      {
        oComOperationDlgInfo = oEntityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo, "OnlineOperationDlgInfo", oOnlineOperationDlg);
      }

      // 格納ファイルの配置をTreeItemKindに格納している対応に合わせTreeItemKindとしているが、それ以上の意味はない
      List<int> CollapseItemKindList;
      (oComOperationDlgInfo as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo).GetPLCWriteCollapseList(out CollapseItemKindList);
      // Only groups directly under the first root row are compared. Their child rows are never
      // collapsed here.
      for (int treeGridNodeIndex = 0; treeGridNodeIndex < treeGridView.Nodes[0].Nodes.Count; treeGridNodeIndex++)
      {
        TreeGridNode treeGridNode = treeGridView.Nodes[0].Nodes[treeGridNodeIndex];

        for (int treeItemKindIndex = 0; treeItemKindIndex < CollapseItemKindList.Count(); treeItemKindIndex++)
        {
          if (treeGridNode.ImageIndex == CollapseItemKindList[treeItemKindIndex])
          {
            treeGridNode.Collapse();
          }
        }

      }

    }

    /// <summary>
    /// 一件でも非表示ページがあった場合は、そのページで指定されているファイル数を取得する
    /// </summary>
    /// <param name="treeGridView">ツリー</param>
    /// <param name="MsgList">ページ名リスト</param>
    /// <returns>確認対象ページの有無</returns>
    protected bool CheckHiddenItem(TreeGridView treeGridView, out List<string> MsgList)
    {
      bool retFlag = false;
      MsgList = new List<string>();
      for (int hiddenCheck = 0; hiddenCheck < treeGridView.Nodes[0].Nodes.Count; hiddenCheck++)
      {
        TreeGridNode Items1 = treeGridView.Nodes[0].Nodes[hiddenCheck];

        // Only hidden groups are examined. A hidden group is reported if any of its rows, other
        // than the SlibFbFile row with ImageIndex 16, has column 2 or column 3 ticked.
        if (!Items1.Visible)
        {
          for (int hiddenCheck2 = 0; hiddenCheck2 < Items1.Nodes.Count; hiddenCheck2++)
          {
            if ("SlibFbFile" == (string)Items1.Nodes[hiddenCheck2].Cells[1].Value && 16 == Items1.Nodes[hiddenCheck2].ImageIndex)
            {
              //FBの除外はしない
            }
            else
            {
              bool bChecked = false;
              // A null cell means the row has no check box in that column, so it counts as
              // unticked. Column 3 is checked only when column 2 is not ticked.
              if (null != Items1.Nodes[hiddenCheck2].Cells[2].Value)
              {
                bChecked = (bool)Items1.Nodes[hiddenCheck2].Cells[2].Value;
              }
              if (!bChecked)
              {
                if (null != Items1.Nodes[hiddenCheck2].Cells[3].Value)
                {
                  bChecked = (bool)Items1.Nodes[hiddenCheck2].Cells[3].Value;
                }

              }
              if (bChecked)
              {
                // The group's display name is added to the list. The break stops the row scan, so
                // each group name appears at most once.
                MsgList.Add((string)Items1.Cells[1].Value);
                break;
              }
            }
          }
        }


      }
      // The return value is just whether MsgList ended up non-empty. MsgList itself is always
      // created, even when the result is false.
      if (0 < MsgList.Count)
      {
        retFlag = true;
      }
      return retFlag;

    }

    #region ウェイト処理
    /// <summary>
    /// 全リクエストの完了を別スレッドで待ちます。
    /// </summary>
    /// <param name="timeout">待ち時間</param>
    /// <returns>時間内にスレッドが終了した場合はtrueを返します。</returns>
    protected bool WaitForCompleteAllRequests(int timeout)
    {
      using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(
        () => string.Format("WaitForCompleteAllRequests({0})", timeout)))
      {
        bool ret = false;
        trace.SetResult(() => ret);

        // The wait runs CallCompleteAllRequests on a separate thread, and the caller blocks in
        // Join for at most timeout milliseconds.
        Thread thread = new Thread(new ThreadStart(CallCompleteAllRequests));
        thread.Priority = ThreadPriority.Lowest;
        thread.Name = "インデクサ生成完了確認用スレッド";
        // As a background thread, it cannot keep the process alive if it is still running after
        // the wait gives up.
        thread.IsBackground = true;
        thread.Start();
        // Join returns false when the timeout passes before the thread finishes. The thread is not
        // stopped in that case and keeps running in the background.
        ret = thread.Join(timeout);
        return ret;
      }
    }
    #endregion
  }
}
