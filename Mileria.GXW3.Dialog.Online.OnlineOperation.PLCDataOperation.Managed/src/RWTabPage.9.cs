/*
 * Turns the checked rows of the read/write/verify tree grid into PcReadWriteItemData entries and
 * builds, expands and collapses that grid. Each CreateFileTreeInfo method walks the child nodes of
 * one tree node, pairs them with FileTreeItemData entries by kind and by name or ID, and reads the
 * check cells 2, 3 and 4. It then filters by TabMode and by the drive numbers from GetDriveNo,
 * builds an entry through CreateFileData and appends it to the caller's list. TabMode,
 * m_iRWPattern and m_pcReadWriteCtrl are shared by all of them. Do, DispTree, CreateTreeSub and
 * ChangeTreeState are virtual and do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
  public partial class RWTabPage : UserControl
  {
    #region 各ツリーを生成するロジック

    /// <summary>
    /// PROFIBUS_Parameterに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private void CreateFileTreeInfoProfibus(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      // Only the direct children of Items are walked, and each one is compared with every file in
      // FileTreeList, so one child can yield an entry for every file it matches.
      for (int i = 0; i < Items.Nodes.Count; i++)
      {
        // Only children with image index 59 are handled here; other children are skipped.
        if( Items.Nodes[i].ImageIndex == 59 )
        {
          //CPU配下のProfibus_Parameter(MasterStation)の下を検索
          for( int j = 0 ; j < FileTreeList.Count() ; j++ )
          {//全ファイルから検索する
            if( (TreeItemKind.ProfiBus == FileTreeList[j].Kind) )
            {
              //ここが該当のファイルのIDかチェックする
              //ファイル名からIDを取得する
              string szFileFileName = "";
              // The ID is the three characters right after the first ':' in cell 1, e.g.
              // "Param:123x" gives "123". Text without ':' makes IndexOf return -1, so the ID then
              // starts at index 0; fewer than three characters left makes Substring throw.
              string szID = ((String)Items.Nodes[i].Cells[1].Value).Substring(((String)Items.Nodes[i].Cells[1].Value).IndexOf(":") + 1, 3);
              // In the write tab modes the file ID is the first three characters of the file name.
              // Otherwise a file on drive 1 also uses the first three, while any other drive skips
              // three leading characters, e.g. "UEX12301" gives "123".
              if( tabMode.Write == this.TabMode || tabMode.MemCardWrite == this.TabMode )
              {
                szFileFileName = FileTreeList[j].FileName.Substring(0, 3);
              }
              else
              {
                if( 1 == FileTreeList[j].DriveNo )
                {
                  szFileFileName = FileTreeList[j].FileName.Substring(0, 3);
                }
                else
                {
                  szFileFileName = FileTreeList[j].FileName.Substring(3, 3);
                }
              }

              if( szID == szFileFileName )
              {
                string szFileName = "";
                // A name that already contains "UEX" is kept as it is; otherwise one is built from
                // the first three characters, e.g. "123" becomes "UEX12301".
                if( -1 != FileTreeList[j].FileName.IndexOf("UEX") )
                {
                  szFileName = FileTreeList[j].FileName;
                }
                else
                {
                  szFileName = "UEX" + FileTreeList[j].FileName.Substring(0, 3) + "01";
                }

                bool bRead     = false;
                bool bWrite    = false;
                bool bVerify   = false;

                // A null cell counts as unchecked. A non-null value that is not a bool makes the
                // cast throw.
                if( null != Items.Nodes[i].Cells[2].Value )
                {
                  bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
                }
                if( null != Items.Nodes[i].Cells[3].Value )
                {
                  bWrite = (Boolean)Items.Nodes[i].Cells[3].Value;
                }
                if( null != Items.Nodes[i].Cells[4].Value )
                {
                  bVerify= (Boolean)Items.Nodes[i].Cells[4].Value;
                }
                // With verify checked, the raw name from the file list replaces the name built
                // above.
                if( bVerify )
                {
                  szFileName = FileTreeList[j].FileName;
                }

                if( bRead || bWrite || bVerify )
                {
                  PcReadWriteItemData stPcWriteItemData;
                  bool bNewCheck = false;
                  if( bRead || bWrite || bVerify )
                  {
                    // In the read-like tab modes a pair is skipped when any checked column fails
                    // its drive test on node or file. Read needs 4 on both, or 0 on both when
                    // m_iRWPattern is 4 or 5; write needs 2 on both; verify needs 1 on both.
                    // Example: Read mode, read checked, node 4 and file 4 is kept, but file 2 is
                    // skipped. Other tab modes run no drive test.
                    if( ( ( tabMode.Read == this.TabMode ) ||
                          ( tabMode.Verify == this.TabMode ) ||
                          ( tabMode.MemCardRead == this.TabMode ) ||
                          ( tabMode.Delete == this.TabMode ) ||
                          ( tabMode.UserRead == this.TabMode ) ) &&
                        ( ( bRead && ( ( 4 != this.GetDriveNo(Items.Nodes[i]) ) || ( 4 != FileTreeList[j].DriveNo ) ) &&
                            ( ( ( 4 != this.m_iRWPattern ) && ( 5 != this.m_iRWPattern ) ) || ( 0 != this.GetDriveNo(Items.Nodes[i]) ) || ( 0 != FileTreeList[j].DriveNo ) ) ) ||
                          ( bWrite && ( ( 2 != this.GetDriveNo(Items.Nodes[i]) ) || ( 2 != FileTreeList[j].DriveNo ) ) ) ||
                          ( bVerify && ( ( 1 != this.GetDriveNo(Items.Nodes[i]) ) || ( 1 != FileTreeList[j].DriveNo ) ) ) ) )
                    {
                      // Moves on to the next file, so nothing is added for this node and file
                      // pair.
                      continue;
                    }

                    bNewCheck = true;
                  }
                  // The drive number comes from the node, not the file. The size comes from the
                  // node's cells through GetFileSize, run step is 0 and the step size keeps its
                  // default of 0.
                  stPcWriteItemData = CreateFileData(bNewCheck, szFileName, this.GetDriveNo(Items.Nodes[i]),
                                                  FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, (ulong)GetFileSize(Items.Nodes[i]));
                  stPcWriteItemDataList.Add(stPcWriteItemData);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// SimpleMotionに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private void CreateFileTreeInfoSimpleMotion(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      int i;
      int j;

      // Children with image index 56 are searched recursively into the same list. Children with
      // index 37 or 53 are matched against the files directly.
      for (i = 0; i < Items.Nodes.Count; i++)
      {
        if(56 == Items.Nodes[i].ImageIndex)  //CC_Link IE Field Configration Setting
        {
          AdvancedDataGridView.TreeGridNode Item = Items.Nodes[i];
          CreateFileTreeInfoSimpleMotion(FileTreeList, Item, stPcWriteItemDataList);
        }
        else if( Items.Nodes[i].ImageIndex == 37 || Items.Nodes[i].ImageIndex == 53  )
        {
          for (j = 0; j < FileTreeList.Count(); j++)
          {
            if( TreeItemKind.SimpleMotion == FileTreeList[j].Kind || TreeItemKind.SimpleMotionEx == FileTreeList[j].Kind )
            {
              // A file matches when its name appears anywhere inside the node's cell 1 text and
              // its kind is SimpleMotion or SimpleMotionEx. Because containment is enough, one
              // name can match more than one node.
              if( -1 != ((String)Items.Nodes[i].Cells[1].Value).IndexOf((String)FileTreeList[j].FileName) )
              {
                string szFileName = FileTreeList[j].FileName;

                //ここが該当のファイルのIDかチェックする
                bool bRead     = false;
                bool bWrite    = false;
                bool bVerify   = false;
                bool bCheck = false;

                if( null != Items.Nodes[i].Cells[2].Value )
                {
                  bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
                }
                if( null != Items.Nodes[i].Cells[3].Value )
                {
                  bWrite = (Boolean)Items.Nodes[i].Cells[3].Value;
                }
                if( null != Items.Nodes[i].Cells[4].Value )
                {
                  bVerify= (Boolean)Items.Nodes[i].Cells[4].Value;
                }
                if( bRead || bWrite || bVerify )
                {
                  bCheck = true;
                  // This is the same drive test as in the Profibus method, but Verify is not among
                  // the listed modes, so no drive test applies in Verify mode here.
                  if( ( ( tabMode.Read == this.TabMode ) ||
                        ( tabMode.MemCardRead == this.TabMode ) ||
                        ( tabMode.Delete == this.TabMode ) ||
                        ( tabMode.UserRead == this.TabMode ) ) &&
                      ( ( bRead && ( ( 4 != this.GetDriveNo(Items.Nodes[i]) ) || ( 4 != FileTreeList[j].DriveNo ) ) &&
                          ( ( ( 4 != this.m_iRWPattern ) && ( 5 != this.m_iRWPattern ) ) || ( 0 != this.GetDriveNo(Items.Nodes[i]) ) || ( 0 != FileTreeList[j].DriveNo ) ) ) ||
                        ( bWrite && ( ( 2 != this.GetDriveNo(Items.Nodes[i]) ) || ( 2 != FileTreeList[j].DriveNo ) ) ) ||
                        ( bVerify && ( ( 1 != this.GetDriveNo(Items.Nodes[i]) ) || ( 1 != FileTreeList[j].DriveNo ) ) ) ) )
                  {
                    continue;
                  }

                  PcReadWriteItemData stPcWriteItemData;

                  //Simple Motion Module Setting  binファイルを検証する場合
                  TreeItemKind eKind = FileTreeList[j].Kind;
                  // In Verify mode an extended file takes the plain kind, so both the kind passed
                  // on and the naming below follow the plain case.
                  if( (this.TabMode == tabMode.Verify) && (eKind == TreeItemKind.SimpleMotionEx) )
                  {
                    eKind = TreeItemKind.SimpleMotion;   //通常のbinファイルと同様に扱う
                  }

                  // For the extended kind with read or write checked, the name becomes "UEX" plus
                  // the first three characters plus "01". With only verify checked, the raw name
                  // stays.
                  if( eKind == TreeItemKind.SimpleMotionEx )
                  {
                    if( bRead || bWrite )
                    {
                      szFileName = "UEX" + FileTreeList[j].FileName.Substring(0, 3) + "01";
                    }
                  }

                  // The size is fixed at 1 rather than read from the node. The kind passed on is
                  // eKind, which may have been rewritten above.
                  stPcWriteItemData = CreateFileData(bCheck, szFileName, this.GetDriveNo(Items.Nodes[i]),
                                                  FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)eKind, FileTreeList[j].time, 0, 1);
                  stPcWriteItemDataList.Add(stPcWriteItemData);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// OPCUAに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private void CreateFileTreeInfoOpcUa(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      for (int i = 0; i < Items.Nodes.Count; i++)
      {
        // Only children with image index 68 are handled.
        if( 68 == Items.Nodes[i].ImageIndex )   //OPC UA Setting
        {
          for( int j = 0 ; j < FileTreeList.Count() ; j++ )
          {//全ファイルから検索する
            if( (TreeItemKind.FXOPCUA == FileTreeList[j].Kind) )
            {
              //ここが該当のファイルのIDかチェックする
              //ファイル名からIDを取得する
              string szFileFileName = "";
              // The ID here is two characters after the first ':', e.g. "x:12y" gives "12".
              // Substring throws if fewer than two characters follow.
              string szID = ((String)Items.Nodes[i].Cells[1].Value).Substring(((String)Items.Nodes[i].Cells[1].Value).IndexOf(":") + 1, 2);
              if( tabMode.Write == this.TabMode || tabMode.MemCardWrite == this.TabMode )
              {
                szFileFileName = FileTreeList[j].FileName.Substring(0, 2);
              }
              else
              {
                // A file on drive 1, or any file in the write tab modes, uses its first two
                // characters. Other drives take the characters at index 3 and 4.
                if( 1 == FileTreeList[j].DriveNo )
                {
                  szFileFileName = FileTreeList[j].FileName.Substring(0, 2);
                }
                else
                {
                  szFileFileName = FileTreeList[j].FileName.Substring(3, 2);
                }
              }

              if( szID == szFileFileName )
              {
                string szFileName = "";
                if( -1 != FileTreeList[j].FileName.IndexOf("UEX") )
                {
                  szFileName = FileTreeList[j].FileName;
                }
                else
                {
                  // A name without "UEX" is built with a padding "0", e.g. "12" becomes
                  // "UEX01201".
                  szFileName = "UEX0" + FileTreeList[j].FileName.Substring(0, 2) + "01";
                }

                // Only the verify column is read here; read and write checks don't produce
                // entries.
                bool bVerify   = false;

                if( null != Items.Nodes[i].Cells[4].Value )
                {
                  bVerify= (Boolean)Items.Nodes[i].Cells[4].Value;
                }
                //OPCUA照合ツリーだけの実装になるので、何もしない
                if( bVerify )
                {
                  // An entry is added outside the read-like tab modes, or inside them only when
                  // node and file are both on drive 1. A checked verify cell makes GetDriveNo
                  // return 1, so inside those modes the file's drive decides.
                  if( ( ( tabMode.Read != this.TabMode ) &&
                        ( tabMode.Verify != this.TabMode ) &&
                        ( tabMode.MemCardRead != this.TabMode ) &&
                        ( tabMode.Delete != this.TabMode ) &&
                        ( tabMode.UserRead != this.TabMode ) ) ||
                      ( ( 1 == this.GetDriveNo(Items.Nodes[i]) ) && ( 1 == FileTreeList[j].DriveNo ) ) )
                  {
                    PcReadWriteItemData stPcWriteItemData;
                    // bVerify, which is true at this point, is passed as the checked flag.
                    stPcWriteItemData = CreateFileData(bVerify, szFileName, this.GetDriveNo(Items.Nodes[i]),
                                                    FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, (ulong)GetFileSize(Items.Nodes[i]));
                    stPcWriteItemDataList.Add(stPcWriteItemData);
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// MemoryCardParameterに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private void CreateFileTreeInfoMemoryCardParameter(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      // Every child is paired with every file, and a pair counts only if the file is of
      // MemoryCardParameter kind and the child has image index 11. Two such files give two entries
      // for the same child.
      for( int i = 0 ; i < Items.Nodes.Count ; i++ )
      {
        for( int j = 0 ; j < FileTreeList.Count() ; j++ )
        {//全ファイルから検索する
          if( (TreeItemKind.MemoryCardParameter == FileTreeList[j].Kind) && ( 11 == Items.Nodes[i].ImageIndex ) )
          {
            bool bCheck    = false;
            bool bRead     = false;
            bool bWrite    = false;

            if( null != Items.Nodes[i].Cells[2].Value )
            {
              bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
            }
            if( null != Items.Nodes[i].Cells[3].Value )
            {
              bWrite = (Boolean)Items.Nodes[i].Cells[3].Value;
            }
            if( bRead || bWrite )
            {
              // Outside the read-like modes any read or write check qualifies. Inside them, read
              // needs drive 4 on both and write needs drive 2 on both. GetDriveNo returns 2 when
              // read and write are both checked, so that combination fails the read test in those
              // modes.
              if( ( ( tabMode.Read != this.TabMode ) &&
                    ( tabMode.Verify != this.TabMode ) &&
                    ( tabMode.MemCardRead != this.TabMode ) &&
                    ( tabMode.Delete != this.TabMode ) &&
                    ( tabMode.UserRead != this.TabMode ) ) ||
                  ( ( !bRead || ( ( 4 == this.GetDriveNo(Items.Nodes[i]) ) && ( 4 == FileTreeList[j].DriveNo ) ) ) &&
                    ( !bWrite || ( ( 2 == this.GetDriveNo(Items.Nodes[i]) ) && ( 2 == FileTreeList[j].DriveNo ) ) ) ) )
              {
                bCheck = true;

                PcReadWriteItemData stPcWriteItemData;
                // The entry name is always "MEMCARD", whatever the file is called.
                stPcWriteItemData = CreateFileData(bCheck, "MEMCARD", this.GetDriveNo(Items.Nodes[i]),
                                                FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, (ulong)GetFileSize(Items.Nodes[i]));
                stPcWriteItemDataList.Add(stPcWriteItemData);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// RemotePasswordに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private void CreateFileTreeInfoRemotePassword(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      for( int i = 0 ; i < Items.Nodes.Count ; i++ ){
        for( int j = 0 ; j < FileTreeList.Count() ; j++ )
        {//全ファイルから検索する
          // This uses the same pairing as the memory card method, with RemotePassword kind and
          // image index 24.
          if( (TreeItemKind.RemotePassword == FileTreeList[j].Kind) && ( 24 == Items.Nodes[i].ImageIndex ) )
          {
            bool bCheck    = false;
            bool bRead     = false;
            bool bWrite    = false;

            if( null != Items.Nodes[i].Cells[2].Value )
            {
              bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
            }
            if( null != Items.Nodes[i].Cells[3].Value )
            {
              bWrite = (Boolean)Items.Nodes[i].Cells[3].Value;
            }
            if( bRead || bWrite )
            {
              // This is the same tab-mode and drive test as the memory card method.
              if( ( ( tabMode.Read != this.TabMode ) &&
                    ( tabMode.Verify != this.TabMode ) &&
                    ( tabMode.MemCardRead != this.TabMode ) &&
                    ( tabMode.Delete != this.TabMode ) &&
                    ( tabMode.UserRead != this.TabMode ) ) ||
                  ( ( !bRead || ( ( 4 == this.GetDriveNo(Items.Nodes[i]) ) && ( 4 == FileTreeList[j].DriveNo ) ) ) &&
                    ( !bWrite || ( ( 2 == this.GetDriveNo(Items.Nodes[i]) ) && ( 2 == FileTreeList[j].DriveNo ) ) ) ) )
              {
                bCheck = true;

                PcReadWriteItemData stPcWriteItemData;
                // The entry name is the fixed string "00000001", not the file's name.
                stPcWriteItemData = CreateFileData(bCheck, "00000001", this.GetDriveNo(Items.Nodes[i]),
                                                FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, (ulong)GetFileSize(Items.Nodes[i]));
                stPcWriteItemDataList.Add(stPcWriteItemData);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// GlobalLabelに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private bool CreateFileTreeInfoGlobalLabel(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      // eType and FileName are reassigned for each child before files are matched, so these
      // initial values are always overwritten.
      TreeItemKind eType = TreeItemKind.GlobalLabel;
      string FileName = "";

      for( int i = 0 ; i < Items.Nodes.Count ; i++ )
      {
        // The image index picks the kind and the target name. Indices 43 and 13 both give
        // "GLBLINF" but with different kinds, and any index not listed falls into the allocation
        // case with "GLBLNAME".
        if( 43 == Items.Nodes[i].ImageIndex )
        {
          eType = TreeItemKind.SafetyGlobalLabel;
          FileName = "GLBLINF";
        }else if( 46 == Items.Nodes[i].ImageIndex )
        {
          eType = TreeItemKind.SafetyCommonGlobalLabel;
          FileName = "S_GLBLINF";
        }else if(  44 == Items.Nodes[i].ImageIndex )
        {
          eType = TreeItemKind.SafetyGlobalLabelAllocation;
          FileName = "GLBLNAME";
        }else if(  47 == Items.Nodes[i].ImageIndex )
        {
          eType = TreeItemKind.SafetyCommonGlobalLabelAllocation;
          FileName = "S_GLBLNAME";
        }else if( 13 == Items.Nodes[i].ImageIndex )
        {
          eType = TreeItemKind.GlobalLabel;   //コメント
          FileName = "GLBLINF";
        }
        else
        {
          eType = TreeItemKind.GlobalLabelAllocation; //アドレス
          FileName = "GLBLNAME";
        }

        for( int j = 0 ; j < FileTreeList.Count() ; j++ )
        {//Global_Label
          // A file matches only when its name equals the node's cell 1 text exactly and its kind
          // equals the chosen eType.
          if( FileTreeList[j].FileName == (String)Items.Nodes[i].Cells[1].Value && FileTreeList[j].Kind == eType)
          {
            // Outside Verify mode, an uncompiled file with read or write checked stops the whole
            // method. Entries already added to the caller's list stay there.
            if( true != FileTreeList[j].CompiledFlag && this.TabMode != tabMode.Verify )
            {
              if( (null != Items.Nodes[i].Cells[2].Value) && ( true == (bool)Items.Nodes[i].Cells[2].Value ) )    //読出しのチェックが付いていたら。
              {
                //ビルドするとこを表示
                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.ID_3000014, null);// グローバルラベルは読出す前にビルドを行ってください。
                // Only the read case records error code 0x31 through the controller; the write
                // case only shows the message.
                m_pcReadWriteCtrl.SetErrorCodeOpenIF(0x00000031);   // 通知しないといけないエラー

                // false tells the caller that collection was stopped.
                return false;
              }
              else if( (null != Items.Nodes[i].Cells[3].Value) && ( true == (bool)Items.Nodes[i].Cells[3].Value ) )    //書込みのチェックが付いていたら。
              {
                //ビルドするとこを表示
                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.ID_3000014, null);// グローバルラベルは読出す前にビルドを行ってください。

                return false;
              }
            }

            bool bRead     = false;
            bool bWrite    = false;
            bool bCheck = false;
            if( null != Items.Nodes[i].Cells[2].Value )
            {
              bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
            }
            if( null != Items.Nodes[i].Cells[3].Value )
            {
              bWrite = (Boolean)Items.Nodes[i].Cells[3].Value;
            }
            if( bRead || bWrite )
            {
              // Read accepts drive 4 on both, or drive 0 on both when m_iRWPattern is 4 or 5.
              // Write needs drive 2 on both. Outside the read-like modes no drive test applies.
              if( ( ( tabMode.Read != this.TabMode ) &&
                    ( tabMode.Verify != this.TabMode ) &&
                    ( tabMode.MemCardRead != this.TabMode ) &&
                    ( tabMode.Delete != this.TabMode ) &&
                    ( tabMode.UserRead != this.TabMode ) ) ||
                  ( ( !bRead || ( ( 4 == this.GetDriveNo(Items.Nodes[i]) ) && ( 4 == FileTreeList[j].DriveNo ) ) ||
                               ( ( ( 4 == this.m_iRWPattern ) || ( 5 == this.m_iRWPattern ) ) && ( 0 == this.GetDriveNo(Items.Nodes[i]) ) && ( 0 == FileTreeList[j].DriveNo ) ) ) &&
                    ( !bWrite || ( ( 2 == this.GetDriveNo(Items.Nodes[i]) ) && ( 2 == FileTreeList[j].DriveNo ) ) ) ) )
              {
                bCheck = true;
                PcReadWriteItemData stPcWriteItemData;
                // The entry uses the name chosen from the image index, not the name from the file
                // list.
                stPcWriteItemData = CreateFileData(bCheck, FileName, this.GetDriveNo(Items.Nodes[i]),
                                                FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, (ulong)GetFileSize(Items.Nodes[i]));
                stPcWriteItemDataList.Add(stPcWriteItemData);
              }
            }
          }
        }
      }

      // true also covers the case where no child matched any file.
      return true;
    }

    /// <summary>
    /// TagFbSettingに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    private void CreateFileTreeInfoTagFbSetting(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      // Only the Write tab mode adds an entry; every other mode leaves the list unchanged.
      if(this.TabMode != tabMode.Write )
      {
        return;
      }

      // CPU配下に FBデータ設定が有るか。
      bool bExist = false;
      // Looks for any child whose cell 2 is checked. Only cell 2 is read, so the write cell never
      // sets bExist.
      for( int i = 0 ; i < Items.Nodes.Count ; i++ )
      {
        bool bRead     = false;

        if( null != Items.Nodes[i].Cells[2].Value )
        {
          bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
        }
        bool bWrite = false;
        if( bRead || bWrite )
        {
          bExist = true;
          break;
        } 
      }

      // Without such a child nothing is added.
      if( bExist == false ){
        return;
      }

      // The break stops at the first file of TagFbFileRegstor kind, so at most one entry is added.
      for( int j = 0 ; j < FileTreeList.Count() ; j++ )
      {
        if( (TreeItemKind.TagFbFileRegstor == FileTreeList[j].Kind) )
        {
          PcReadWriteItemData stPcWriteItemData;
          // The drive is fixed at 4 and the size is taken from the file item rather than from a
          // node.
          stPcWriteItemData = CreateFileData(bExist, FileTreeList[j].FileName, 4,
                                          FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)TreeItemKind.TagFbFileRegstor, FileTreeList[j].time, 0, FileTreeList[j].size);
          stPcWriteItemDataList.Add(stPcWriteItemData);
          break;
        }
      }
    }

    /// <summary>
    /// Recording Settingに関する情報を格納する処理を行う
    /// </summary>
    /// <param name="FileTreeList"></param>
    /// <param name="Items"></param>
    /// <param name="stPcWriteItemDataList"></param>
    protected virtual bool CreateFileTreeInfoRecordingSetting(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
    {
      TreeItemKind eType = TreeItemKind.RecordingSetting;
      string FileName = "";

      // Every child is paired with every file; a pair needs an exact match between file name and
      // cell 1 text, plus RecordingSetting kind.
      for( int i = 0 ; i < Items.Nodes.Count ; i++ )
      {
          for( int j = 0 ; j < FileTreeList.Count() ; j++ )
          {//RecordingSetting
            if( FileTreeList[j].FileName == (String)Items.Nodes[i].Cells[1].Value && FileTreeList[j].Kind == eType)
            {
              // The last character of the file name is kept, e.g. "REC2" gives "RECCFG2.RSI".
              FileName = "RECCFG" + FileTreeList[j].FileName.Substring(FileTreeList[j].FileName.Length-1,1) + ".RSI";

              bool bRead     = false;
              bool bWrite    = false;
              bool bCheck = false;
              if( null != Items.Nodes[i].Cells[2].Value )
              {
                bRead = (Boolean)Items.Nodes[i].Cells[2].Value;
              }
              if( null != Items.Nodes[i].Cells[3].Value )
              {
                bWrite = (Boolean)Items.Nodes[i].Cells[3].Value;
              }
              if( bRead || bWrite )
              {
                // The listed modes also include UserDelete. Inside them, read needs drive 4 on
                // node and file and write needs drive 2 on both; both uint casts use the same enum
                // values.
                if( ( ( ((uint)this.TabMode) != (uint)tabMode.Read ) && 
                      ( ((uint)this.TabMode) != (uint)tabMode.Delete ) &&
                      ( ((uint)this.TabMode) != (uint)tabMode.UserRead ) &&
                      ( ((uint)this.TabMode) != (uint)tabMode.UserDelete ) &&
                      ( ((uint)this.TabMode) != (uint)tabMode.MemCardRead ) &&
                      ( ((uint)this.TabMode) != (uint)tabMode.Verify ) ) ||
                    ( ( !bRead || ( ( 4 == this.GetDriveNo(Items.Nodes[i]) ) && ( 4 == FileTreeList[j].DriveNo ) ) ) &&
                      ( !bWrite || ( ( 2 == this.GetDriveNo(Items.Nodes[i]) ) && ( 2 == FileTreeList[j].DriveNo ) ) ) ) )
                {
                  bCheck = true;
                  PcReadWriteItemData stPcWriteItemData;
                  stPcWriteItemData = CreateFileData(bCheck, FileName, this.GetDriveNo(Items.Nodes[i]),
                                                  FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, (ulong)GetFileSize(Items.Nodes[i]));
                  stPcWriteItemDataList.Add(stPcWriteItemData);
                }
              }
            }
          }
      }

      // This version always returns true.
      return true;
    }

    /// <summary>
    /// ファイルツリーの1行分の情報を作成する。
    /// </summary>
    /// <param name="bChecked"></param>
    /// <param name="szFileName"></param>
    /// <param name="uiDriveNo"></param>
    /// <param name="ElementID"></param>
    /// <param name="DetailDataID"></param>
    /// <param name="Kind"></param>
    /// <param name="time"></param>
    /// <param name="RunStep"></param>
    /// <param name="ulFileSize"></param>
    /// <param name="ulStepSize"></param>
    /// <returns></returns>
    protected Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData CreateFileData(bool bChecked, string szFileName, uint uiDriveNo, ulong ElementID, ulong DetailDataID, int Kind, DateTime time, int RunStep, ulong ulFileSize, ulong ulStepSize = 0 )
    {
      // Copies the arguments into a new item. File size, run step and step size are narrowed to
      // uint, and the field Cheked holds the checked flag.
      Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData stPcWriteItemData = new Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData()
      {
        Cheked = bChecked,
        Kind = Kind,
        FileName = szFileName,
        ElementID = ElementID,
        DetailDataID = DetailDataID,
        DriveNo = uiDriveNo,
        FileSize = (uint)ulFileSize,
        time = time,
        RunStep = (uint)RunStep,
        StepSize = (uint)ulStepSize
      };

      return stPcWriteItemData;
    }

    /// <summary>
    /// ドライブ番号を取得します。
    /// </summary>
    /// <param name="Node"></param>
    /// <returns></returns>
    protected uint GetDriveNo(AdvancedDataGridView.TreeGridNode Node)
    {
      // The result stays 0 when no column is checked.
      uint uiDriveNo = 0;
      // With read checked and m_iRWPattern 4 or 5, the controller maps the node's image index to a
      // drive; otherwise read gives 4.
      if(null != Node.Cells[2].Value && (bool)Node.Cells[2].Value == true)
      {
        if( ( 4 == m_iRWPattern ) || ( 5 == m_iRWPattern ) )
        {
          uiDriveNo = (uint)this.m_pcReadWriteCtrl.GetDriveNoForM2G(Node.ImageIndex);
        }
        else
        {
          uiDriveNo = 4;
        }
      }
      // Later checks overwrite earlier ones, so verify beats write and write beats read. Example:
      // read and verify both checked gives 1.
      if(null != Node.Cells[3].Value && (bool)Node.Cells[3].Value == true)
      {
        uiDriveNo = 2;
      }
      if(null != Node.Cells[4].Value && (bool)Node.Cells[4].Value == true)
      {
        uiDriveNo = 1;
      }
      return uiDriveNo;
    }

    /// <summary>
    /// ファイルサイズを取得します
    /// </summary>
    /// <param name="Node"></param>
    /// <returns></returns>
    protected ulong GetFileSize(AdvancedDataGridView.TreeGridNode Node)
    {
      ulong ulFileSize = 0;
      ulong ulStepSize = 0;
      // GetCellValue fills both sizes from the node's cells.
      GetCellValue(Node, out ulFileSize, out ulStepSize);

      IHWInfoProvider pHwInfo;
      // A new ServiceProvider is created on every call to fetch the hardware info provider.
      new ServiceProvider().ProvideService<IHWInfoProvider>(out pHwInfo);
      int iReturnValue = pHwInfo.GetSupportInfo(0x01, 0x66BC);   // M2Gフィールド区分を取得する

      // When the support info is 4 or 5, the step size wins if it is above zero. Example: file 100
      // and step 40 gives 40, while step 0 gives 100.
      if( ( 4 == iReturnValue ) || ( 5 == iReturnValue ) )
      {
        if( 0 < ulStepSize )
        {
          return ulStepSize;
        }
        return ulFileSize;
      }
      // Otherwise both are summed, e.g. 100 + 40 gives 140.
      return ulFileSize + ulStepSize;
    }

    /// <summary>
    /// ステップサイズを取得します
    /// </summary>
    /// <param name="Node"></param>
    /// <returns></returns>
    protected ulong GetStepSize(AdvancedDataGridView.TreeGridNode Node)
    {
      ulong ulFileSize = 0;
      ulong ulStepSize = 0;
      // Only the step part is returned; the file size read alongside it is dropped.
      GetCellValue(Node, out ulFileSize, out ulStepSize);
      return ulStepSize;
    }

    // ステップ数セルから、ステップ数を取得する。
    // セルが空、またはオーバーフローの場合はfalseを返す
    private bool GetFileSize(int iItemCount, int iNode, out ulong dwFileSize, out ulong dwProgramMemorySize)
    {
      bool RetVal = false;
      dwFileSize = 0;
      dwProgramMemorySize = 0;

      // Runs only when TabMode's underlying value is 0; otherwise it returns false with both
      // outputs at 0.
      if(0 == this.TabMode){
        ProgramDetailSetting Detail;
        AdvancedDataGridView.TreeGridNode ItemsNode;
        // The row is looked up under the first root node, and an index out of range throws.
        ItemsNode = GridData.Nodes[0].Nodes[iItemCount];

        // Image index 16 or 36 selects the FB detail and every other index selects the program
        // detail. Each detail is initialized on first use, while its RunWriteItemList is still
        // null.
        if( 16 == ItemsNode.Nodes[iNode].ImageIndex || 36 == ItemsNode.Nodes[iNode].ImageIndex)
        {
          // FB取得
          if( null == this.ParentDialog.FBDetail.RunWriteItemList )
          {
            // 通常の処理では一度取得しなければ、詳細ダイアログと共有しているデータがNULLのままになってしまう。
            this.ParentDialog.FBDetail.Initialize(ItemsNode, this.m_pcReadWriteCtrl, GetCurrentMode, 16);
          }
          Detail = this.ParentDialog.FBDetail;
        }
        else
        {
          // プログラム取得
          if( null == this.ParentDialog.ProgramDetail.RunWriteItemList )
          {
            // 通常の処理では一度取得しなければ、詳細ダイアログと共有しているデータがNULLのままになってしまう。
            this.ParentDialog.ProgramDetail.Initialize(ItemsNode, this.m_pcReadWriteCtrl, GetCurrentMode, 5);
          }
          Detail = this.ParentDialog.ProgramDetail;
        }

        ulong ulFileSize = 0;
        ulong ulStepsNum = 0;
        ulong ulStepsSize = 0;
        ulong ulExtraSize = 0;
        // A null, empty or non-numeric cell 9, or a value above UInt64.MaxValue, makes parsing
        // fail. The method then returns false with both outputs left at 0.
        RetVal = UInt64.TryParse((string)ItemsNode.Nodes[iNode].Cells[9].Value, out ulStepsNum);

        if( true == RetVal )
        {

          // The controller works out the sizes from the row name, image index, step count and
          // detail. The extra size is not passed back to the caller.
          this.m_pcReadWriteCtrl.GetFileDataSize((string)ItemsNode.Nodes[iNode].Cells[1].Value, ItemsNode.Nodes[iNode].ImageIndex, ulStepsNum, Detail, out ulFileSize, out ulStepsSize, out ulExtraSize);
          dwFileSize = ulFileSize;
          dwProgramMemorySize = ulStepsSize;
        }
      }

      return RetVal;
    }

    /// <summary>
    /// 読出し/書込み/照合機能
    /// </summary>
    /// <param name="stPcReadWriteItemDataList"></param>
    /// <returns></returns>
    public virtual uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
    {
      // This version returns 0 and performs no transfer.
      return 0;
    }

    /// <summary>
    /// 読出し/書込み/照合機能
    /// </summary>
    /// <param name="stPcReadWriteItemDataList"></param>
    /// <param name="selectMemoryCapacityArrayDtl"></param>
    /// <returns></returns>
    public virtual uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl, IntPtr Handle)
    {
      // This version also returns 0 and performs no transfer.
      return 0;
    }

    /// <summary>
    /// Empty hook; this version changes nothing.
    /// </summary>
    public virtual void ChangeTreeState()
    {

    }

    public virtual void ChangeTreeState(int iVerifyType)
    {

    }

    /// <summary>
    /// 全ノードを展開です。
    /// </summary>
    public void ExpandAll(AdvancedDataGridView.TreeGridView treeGridView)
    {
      // The trace message logs the row count, or "null" when no grid is passed.
      using( GXTrace<TracePLCDialong>.TraceIO( () => { return string.Format("ExpandAll(Row:{0})", treeGridView!=null ? treeGridView.RowCount.ToString() : "null"); }, null ) )
      {
        // Expands three levels (roots, children and grandchildren); deeper levels keep their
        // state.
        for (int i = 0; i < treeGridView.Nodes.Count; i++)
        {
          treeGridView.Nodes[i].Expand();

          for (int j = 0; j < treeGridView.Nodes[i].Nodes.Count; j++)
          {
            treeGridView.Nodes[i].Nodes[j].Expand();

            //  ２階層
            for (int k = 0; k < treeGridView.Nodes[i].Nodes[j].Nodes.Count; k++)
            {
              treeGridView.Nodes[i].Nodes[j].Nodes[k].Expand();
            }
          }
        }
      }
    }

    /// <summary>
    /// 全ノードを縮小です。
    /// </summary>
    public void CollapseAll(AdvancedDataGridView.TreeGridView treeGridView)
    {
      // ２階層
      for (int i = 0; i < treeGridView.Nodes.Count; i++)
      {
        // Children are collapsed before their root. Only nodes whose IsSited is true are
        // collapsed.
        for (int j = 0; j < treeGridView.Nodes[i].Nodes.Count; j++)
        {
          if (true == treeGridView.Nodes[i].Nodes[j].IsSited)
          {
            treeGridView.Nodes[i].Nodes[j].Collapse();
          }
        }
        if (treeGridView.Nodes[i].IsSited)
        {
          treeGridView.Nodes[i].Collapse();
        }
      }
    }

    /// <summary>
    /// This version always reports an empty error text.
    /// </summary>
    public virtual string GetErrorString()
    {
      return "";
    }
    #endregion

    #region Create_Tree
    public uint DispTree(bool bReadCabFiles)
    {
      // Passes a null dictionary to the overload below.
      Dictionary<int, ReadPLCFileTreeViewData> plcFileList = null;
      return DispTree(bReadCabFiles, plcFileList);
    }
    /// <summary>
    /// This version builds nothing and returns 0.
    /// </summary>
    public virtual uint DispTree(bool bReadCabFiles, Dictionary<int,ReadPLCFileTreeViewData> plcFileList)
    {
      return 0;
    }

    public Dictionary<int, ReadPLCFileTreeViewData> CreateTreeEx(AdvancedDataGridView.TreeGridView ParentNode, string  szParentName, 
                                                                 List<FileTreeItemData> list, Mode eMode, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, int iVerifyType)
    {
      using( GXTrace<TracePLCDialong>.TraceIO( () => { return string.Format("CreateTreeEx(...)"); }, null ) )
      {
        // Returns the same dictionary reference the caller passed in, since CreateTree cannot
        // replace it.
        CreateTree(ParentNode, szParentName, list, eMode, plcFileList, iVerifyType);
        return plcFileList;
      }
    }

    public void CreateTree(AdvancedDataGridView.TreeGridView ParentNode, string  szParentName, 
                           List<FileTreeItemData> list, Mode eMode, 
                           Dictionary<int, ReadPLCFileTreeViewData> plcFileList, 
                           int iVerifyType = 0) 
    {
      using( GXTrace<TracePLCDialong>.TraceIO( () => { return string.Format("CreateTree(...,{0},{1},{2},{3})",szParentName,list.Count,eMode,iVerifyType); }, null ) )
      {
        AdvancedDataGridView.TreeGridNode Node;
        // Adds one root row of nine cells: cell 1 holds the name and cell 2 holds false, with the
        // rest null.
        Node = ParentNode.Nodes.Add(new object[] {
            null,
            szParentName,
            false,
            null,
            null,
            null,
            null,
            null,
            null});

        // The plain false value in cell 2 is swapped for a checkbox cell, and the root row gets
        // its own colors and a bold name.
        Node.Cells[2] = this.CreateItemCheckBox(false);
        Node.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
        Node.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
        Node.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);
        Node.ImageIndex = 0;

        // A write checkbox appears only when m_bArea and m_bReady are both true. Otherwise cell 3
        // stays null, which GetDriveNo treats as unchecked.
        if ((true == m_bArea) && (true == m_bReady))
        {
          Node.Cells[3] = this.CreateItemCheckBox(false);
        }

        // Child rows are left to CreateTreeSub, which does nothing here.
        CreateTreeSub(Node, list, eMode, plcFileList, iVerifyType);

      }
    }

    /// <summary>
    /// This version adds no child rows.
    /// </summary>
    protected virtual void CreateTreeSub(AdvancedDataGridView.TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, int aVerifyType=0)
    {
    }
    //　デバイスメモリ用のダミー固定値を返します。
    public FileTreeItemData CreateTreeDevMemItem()
    {
      // Uses drive 4 and a zero size. The time is DateTime.Now, so it differs from call to call.
      return new FileTreeItemData(false, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(GXW3StringID.ID_2000119), (ulong)(0), 0, 4, "", 0, DateTime.Now, true, false);
    }
    #endregion
  }
}
