/*
 * Computes how much memory sub-unit parameter files need on a drive and builds and keeps in step
 * the check boxes of the read/write tree grid. The two capacity methods take settings lists from
 * controllers obtained through ServiceProvider. They convert each checked entry's size with
 * RequestCapacityClasterSize and add or subtract the results. The detail-setting methods split a
 * node's colon-separated file name into segments, resolve an element ID from FileTreeList or from
 * the project entity tree, and then open or initialise the matching settings dialog. The remaining
 * methods walk GridData's node levels, choosing nodes by ImageIndex value, and change related
 * check cells, guarded by TabMode, m_iRWPattern and the CPU series.
 */
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>タブページベースクラスです。</summary>
	public partial class RWTabPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// RQ-DATA or MELQIC-DATA の復旧on前提のパラメーターのメモリ使用量を求める。
		/// </summary>
		/// <param name="iDriveNo">駆動番号</param>
		/// <param name="lClusterSize">クラスタサイズ</param>
		/// <param name="bSafety">安全動作設定</param>
		/// <returns>容量</returns>
		protected Int64 GetMemoryUsedAmountOfSlaveUnitParameter(Int32 iDriveNo, Int64 lClusterSize, Boolean bSafety)
		{
			// The trace text is built by a lambda, so the formatting only happens when the tracer
			// asks for it.
			using (var pTrace = GXTrace<TracePLCDialong>.TraceIO(() =>
				 {
					 return String.Format("GetMemoryUsedAmountOfSlaveUnitParameter({0}{1}{2})",
						 iDriveNo, lClusterSize, bSafety);
				 }))
			{
				Int64 lRequestCapacity = 0;
				// The lambda captures the variable lRequestCapacity, not its current value of 0,
				// so whatever the variable holds when the tracer reads it is what gets reported.
				GXTraceIO.SetResult(pTrace, () => { return lRequestCapacity; });
				ServiceProvider cSP = new ServiceProvider();
				IPLCDataOperationWriteController pcPLCDataOperationCtrl;
				// The write controller supplies the in-memory list; if no controller is provided,
				// the whole calculation is skipped and 0 is returned.
				cSP.ProvideService(out pcPLCDataOperationCtrl);
				IPLCDataOperationReadController pcPLCDataOpeReadCtrl;
				UInt32 uiRetCode = 0;
				// 許可ファイルの一覧を取得する。
				SlaveUnitSettingInfoList slaveUnitSettingInfoList = new SlaveUnitSettingInfoList();
				// This PC-side list is filled only when the device reports a change; otherwise it
				// gets an empty DataList, so every checked entry later counts at its full size.
				SlaveUnitSettingInfoList pcSlaveUnitSettingInfoList = new SlaveUnitSettingInfoList();
				if (pcPLCDataOperationCtrl != null  /*子ユニット設定情報(メモリ上)を取得する。 */
					&& 0 == (uiRetCode = pcPLCDataOperationCtrl.GetSlaveUnitItemDataList(ref slaveUnitSettingInfoList, (UInt16)(4), bSafety)))
				{		 /* 要求したメモリ上の一覧取得が正常の場合 */
					// The read controller is requested only after the in-memory list was fetched
					// with a zero return code.
					cSP.ProvideService(out pcPLCDataOpeReadCtrl);
					if (pcPLCDataOpeReadCtrl != null  /*PCに子ユニット設定情報(メモリ上)を取得する。 */
						&& 0 == (uiRetCode = pcPLCDataOpeReadCtrl.UpdateSlaveUnitItemDataList((UInt16)(iDriveNo), bSafety)))
					{ /* 子ユニット設定情報(メモリ上)の取得が正常の場合 */
						Boolean bUpdateSlaveUnit = false;
						// Returns a total size and reports through bUpdateSlaveUnit whether the
						// sub-unit settings changed; both results decide whether the PC-side list
						// is fetched.
						Int32 iSize = pcPLCDataOpeReadCtrl.GetSlaveUnitSettingTotalSize((UInt16)(iDriveNo),
									bSafety, ref bUpdateSlaveUnit);
						// A size of 0 or no reported change both take the else branch, so no
						// PC-side comparison happens.
						if (0 < iSize && bUpdateSlaveUnit)
						{/* 子ユニット設定情報に変更があった場合は、PC上の一覧を取得する */
							if (0 != (uiRetCode = pcPLCDataOpeReadCtrl.GetSlaveUnitItemDataList(ref pcSlaveUnitSettingInfoList,
								 (UInt16)(iDriveNo), bSafety)))
							{   /* 要求したPC上の一覧取得が異常の場合 */
								// The accumulation loop has not run yet, so this early return
								// always yields 0.
								return lRequestCapacity;
							}
						}
						else
						{
							pcSlaveUnitSettingInfoList.DataList = new List<SlaveUnitSettingInfo>();
						}
						// Unchecked entries are ignored. Each checked entry adds either its full
						// rounded size or, when a PC-side counterpart exists, only the difference
						// between the two rounded sizes.
						foreach (SlaveUnitSettingInfo chkInfo in slaveUnitSettingInfoList.DataList)
						{
							if (true == chkInfo.bCheck)
							{
								Boolean isCompare = false;
								Int64 lRequestCapacityOne = RequestCapacityClasterSize(iDriveNo, chkInfo.ulFileSize, lClusterSize);
								/* 比較対象が存在しない場合はlRequestCapacityOneがそのまま格納される */
								foreach (SlaveUnitSettingInfo pcInfo in pcSlaveUnitSettingInfoList.DataList) /* 子ユニット設定情報(PC上)を検索する */
								{
									// Matches when the PC entry's name contains the in-memory
									// entry's name anywhere, not only when the names are equal;
									// the break makes the first such PC entry the only one
									// compared.
									if (0 <= pcInfo.szFileName.IndexOf(chkInfo.szFileName))
									{   /* 子ユニット設定情報(メモリ上)が指し示すファイルが、子ユニット設定情報(PC上)に存在 */
										Int64 lRequestCapacityPc = RequestCapacityClasterSize(iDriveNo, pcInfo.ulFileSize, lClusterSize);
										// Example: if the in-memory entry rounds to 4096 and its
										// PC counterpart to 8192, 4096 is added; if the PC file is
										// smaller, the difference is negative and lowers the
										// total.
										lRequestCapacity += (lRequestCapacityPc - lRequestCapacityOne);
										isCompare = true;    /* 比較できた */
										break;
									}
								}
								// 存在しない場合
								if (!isCompare)
								{
									// 要求メモリ容量に加算
									lRequestCapacity += lRequestCapacityOne;
								}
							}
						}
					}
				}
				// Stays 0 when either controller is missing or either list call returns non-zero.
				return lRequestCapacity;
			}
		}

		/// <summary>
		/// 削除予定ファイルのメモリ使用量を求める。
		/// </summary>
		/// <param name="iDriveNo">駆動番号</param>
		/// <param name="lRequestCapacityTotal">メモリ要求量</param>
		/// <param name="lClusterSize">クラスタサイズ</param>
		/// <param name="bSafety">安全動作設定</param>
		/// <returns>容量</returns>
		protected Int64 CalcDeleteCapacityOfSlaveUnitParameter(Int32 iDriveNo, Int64 lRequestCapacityTotal, Int64 lClusterSize, Boolean bSafety)
		{
			using (var pTrace = GXTrace<TracePLCDialong>.TraceIO(() =>
				  {
					  return String.Format("CalcDeleteCapacityOfSlaveUnitParameter({0}{1}{2}{3})",
						  iDriveNo, lRequestCapacityTotal, lClusterSize, bSafety);
				  }))
			{
				// The result lambda captures the parameter itself, which the loop below
				// decrements, so the traced value reflects the subtractions.
				GXTraceIO.SetResult(pTrace, () => { return lRequestCapacityTotal; });
				ServiceProvider cSP = new ServiceProvider();
				IPLCDataOperationDeleteController pcPLCDataOperationCtrl;
				cSP.ProvideService(out pcPLCDataOperationCtrl);
				UInt32 uiRetCode = 0;
				// 許可ファイルの一覧を取得する。
				SlaveUnitSettingInfoList slaveUnitSettingInfoList = new SlaveUnitSettingInfoList();
				// Unlike the calculation above, this list is requested for the drive number passed
				// in.
				if (pcPLCDataOperationCtrl != null  /*子ユニット設定情報(メモリ上)を取得する。 */
					&& 0 == (uiRetCode = pcPLCDataOperationCtrl.GetSlaveUnitItemDataList(ref slaveUnitSettingInfoList, (UInt16)(iDriveNo), bSafety)))
				{		/* 要求したメモリ上の一覧取得が正常の場合 */
					// Every checked entry's rounded size is subtracted. Example: a total of 100000
					// with two checked entries of 32768 each gives 34464. Nothing stops the result
					// from going below zero.
					foreach (SlaveUnitSettingInfo info in slaveUnitSettingInfoList.DataList)
					{
						if (info.bCheck == true)
						{
							Int64 lFileCapacity = RequestCapacityClasterSize(iDriveNo, info.ulFileSize, lClusterSize);
							lRequestCapacityTotal -= lFileCapacity;
						}
					}
				}
				// If the controller is missing or the list call fails, the incoming total is
				// returned unchanged.
				return lRequestCapacityTotal;
			}
		}
		/// <summary>
		/// ツリー上でチェックされているレシピファイルの情報を選択モーションユニットのペアとして
		/// リストに格納する。
		/// </summary>
		/// <param name="FileTreeList">ファイルツリー情報</param>
		/// <param name="Items">ツリーアイテム</param>
		/// <param name="stPcWriteItemDataList">選択モーションユニットリスト</param>
		/// <returns></returns>
		private Boolean CreateFileTreeInfoMotionUnit(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
		{

			// Walks one level of child nodes. Nodes with image index 56 are searched recursively
			// with the same lists, and nodes with image index 62 are matched against FileTreeList.
			for (Int32 top = 0; top < Items.Nodes.Count; top++)
			{
				if (56 == Items.Nodes[top].ImageIndex)
				{//スレーブ
					AdvancedDataGridView.TreeGridNode nextitem = Items.Nodes[top];
					CreateFileTreeInfoMotionUnit(FileTreeList, nextitem, stPcWriteItemDataList);
				}
				else if (Items.Nodes[top].ImageIndex == 62)
				{//チェックしているのがモーションレシピだったら
					// Each MotionUnit entry whose FileName occurs inside the node's cell 1 text is
					// considered, so one node can add several entries.
					for (Int32 tcnt = 0; tcnt < FileTreeList.Count(); tcnt++)
					{
						//MotionUnit と MotionRecipe information の照合
						if (TreeItemKind.MotionUnit == FileTreeList[tcnt].Kind && -1 != ((String)Items.Nodes[top].Cells[1].Value).IndexOf(FileTreeList[tcnt].FileName))
						{
							String szFileName = FileTreeList[tcnt].FileName;
							Boolean bProcess = false;
							Boolean bSysInfo = false;				// システム情報フラグ
							Boolean bSysKey = false;
							Boolean bPseudoSimMlynk = false;        // MR-J4-GFの試運転用ネットワーク設定
							// Cell 4 may be empty; the flag then stays false.
							if (Items.Nodes[top].Cells[4].Value != null)
							{
								bPseudoSimMlynk = (bool)Items.Nodes[top].Cells[4].Value;
							}
							// Only entries that pass this test are added to the output list, and
							// bProcess is set just before, so every added item is created with
							// bProcess true.
							if (bSysInfo || bSysKey || bPseudoSimMlynk)
							{
								bProcess = true;
								/* 書込み or 照合 or 検証の場合は常に必要、
									 読出し・メモリカード書込み or メモリカード読出し・ユーザフォルダ読出し の場合はドライブ番号の判定次第 */
								if (((tabMode.Read == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode) && bPseudoSimMlynk) /* 読出しの場合は判定する */
									 && (1 != GetDriveNo(Items.Nodes[top]) || 1 != FileTreeList[tcnt].DriveNo))
								{
									// Skips only this FileTreeList entry. This happens in Read,
									// MemCardRead, Delete or UserRead mode when the flag is set
									// and either the node's drive number or the entry's drive
									// number is not 1.
									continue;       /* ドライブ番号が1以外の場合は処理しない */
								}
								TreeItemKind kind = FileTreeList[tcnt].Kind;
								// When this branch runs, the file name is rebuilt from the first
								// three characters of FileName. Example: "ABCDEF" becomes
								// "UEXABC01". A FileName shorter than three characters would make
								// Substring throw.
								if (bSysInfo | bSysKey)
								{
									//セットすべきファイル名変更
									szFileName = "UEX" + (FileTreeList[tcnt].FileName).Substring(0, 3) + "01";
								}
								// The item carries the node's drive number and the entry's element
								// ID, detail data ID, kind and time.
								PcReadWriteItemData stTemp = CreateFileData(bProcess, szFileName, GetDriveNo(Items.Nodes[top])
										, FileTreeList[tcnt].ElementID, FileTreeList[tcnt].DetailDataID, (Int32)kind, FileTreeList[tcnt].time, 0, 1, 0);
								stPcWriteItemDataList.Add(stTemp);
							}
						}
					}
				}
			}
			// The result is always true, whatever was found.
			return true;
		}

		/// <summary>
		/// 位置決め詳細図設定ダイアログを表示する。
		/// </summary>
		/// <param name="CurrentNode">位置決めユニットのノード</param>
		protected virtual void ShowPositioningDetailSettingDlg(AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			// Cell 1 holds the colon-separated file name. The return value of the element ID
			// lookup is ignored, so elemID keeps whatever the lookup left, possibly 0.
			String szName = (String)CurrentNode.Cells[1].Value;
			ulong elemID = 0;
			GetElementIDFromFileName(szName, CurrentNode, out elemID);
			String szHeadIO = null;
			String szUnitName = null;
			SplitFileNameToHeadIoAndUnitName(szName, out szUnitName, out szHeadIO);
			IHWInfoProvider pHwInfoProvider;
			new ServiceProvider().ProvideService<IHWInfoProvider>(out pHwInfoProvider);
			if (null == pHwInfoProvider)
			{
				return;
			}
			UInt16 unitCode = 0;
			// The last segment is checked as a positioning unit; the dialog opens only when this
			// succeeds and supplies unitCode.
			if (true == pHwInfoProvider.RealizeLPosiUnit(szHeadIO, out unitCode))
			{
				szHeadIO = szUnitName + ":" + szHeadIO;
				// The dialog is shown modally, and the using block disposes it when it closes.
				using (PositioningDetailSetting pos = new PositioningDetailSetting())
				{
					pos.Initialize(szHeadIO, (Int16)(unitCode), elemID, GetCurrentMode);
					pos.ShowDialog();
				}
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// シリアル通信機能詳細図設定ダイアログを表示する。
		/// </summary>
		/// <param name="CurrentNode">位置決めユニットのノード</param>
		protected virtual void ShowSerialDetailSettingDlg(AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			// Same name handling as the positioning dialog, but no hardware check is made, so the
			// serial dialog always opens.
			String szName = (String)CurrentNode.Cells[1].Value;
			ulong elemID = 0;
			GetElementIDFromFileName(szName, CurrentNode, out elemID);
			String szHeadIO = null;
			String szUnitName = null;
			SplitFileNameToHeadIoAndUnitName(szName, out szUnitName, out szHeadIO);
			szHeadIO = szUnitName + ":" + szHeadIO;
			using (SerialDetailSetting pSerial = new SerialDetailSetting())
			{
				pSerial.Initialize(szHeadIO, elemID, GetCurrentMode);
				pSerial.ShowDialog();
			}
		}
		/// <summary>
		/// PROFIBUS-DP機能細図設定ダイアログを表示する。
		/// </summary>
		/// <param name="CurrentNode">位置決めユニットのノード</param>
		protected virtual void ShowProfibusDetailSetting(AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			// If the redundancy controller is not provided, the project is treated as non-duplex.
			IRedundantController pDuplexController = null;
			new ServiceProvider().ProvideService<IRedundantController>(out pDuplexController);
			Boolean bDuplexProject = false;
			if (null != pDuplexController)
			{
				bDuplexProject = pDuplexController.IsDuplexProject();
			}
			String szName = (String)CurrentNode.Cells[1].Value;
			ulong elemID = 0;
			GetElementIDFromFileName(szName, CurrentNode, out elemID);
			String szHeadIO, szUnitName;
			SplitFileNameToHeadIoAndUnitName(szName, out szUnitName, out szHeadIO);
			szHeadIO = szUnitName + ":" + szHeadIO;
			// The constructor receives the duplex flag, the PBCTVersionCheck result, the rejoined
			// "middle:last" name and the element ID; the using block disposes it after the modal
			// dialog closes.
			using (ProfibusDetailSetting Profibus = new ProfibusDetailSetting(bDuplexProject, PBCTVersionCheck(), szHeadIO, elemID))
			{
				Profibus.ShowDialog();
			}
		}
		/// <summary>
		/// ファイル名から詳細図情報のＩＤを取得する。
		/// </summary>
		/// <param name="szFileName">ファイル名</param>
		/// <param name="CurrentNode">現在のノード</param>
		/// <param name="elemID">詳細図情報のＩＤ</param>
		/// <returns>成功の場合は、true、
		/// 　　　　　失敗の場合は、false</returns>
		protected virtual Boolean GetElementIDFromFileName(String szFileName, AdvancedDataGridView.TreeGridNode CurrentNode, out ulong elemID)
		{
			// Here the locals match the parameter names, so szTargetFileName is "middle:last".
			// Example: "A:B:C" gives "B:C", and the two-segment name "A:C" gives "A:C".
			String szTargetFileName = null;
			String szHeadIO = null;
			String szUnitName = null;
			Boolean bRet = false;
			SplitFileNameToHeadIoAndUnitName(szFileName, out szHeadIO, out szUnitName);
			szTargetFileName = szHeadIO + ":" + szUnitName;
			// 点検時
			elemID = 0;
			// In Check mode, the first FileTreeList entry whose Kind equals the node's ImageIndex
			// and whose FileName equals the target supplies the ID. With no match, the ID comes
			// from a freshly constructed FileTreeItemData and the result is false.
			if (TabMode == tabMode.Check)
			{
				FileTreeItemData stTempFileTreeItem;
				stTempFileTreeItem = new FileTreeItemData();
				for (Int32 nFileCount = 0; nFileCount < FileTreeList.Count; nFileCount++)
				{
					if (CurrentNode.ImageIndex == (Int32)FileTreeList[nFileCount].Kind)
					{
						if (szTargetFileName == FileTreeList[nFileCount].FileName)
						{
							stTempFileTreeItem = FileTreeList[nFileCount];
							bRet = true;
							break;
						}
					}
				}
				elemID = stTempFileTreeItem.ElementID;
			}
			//点検時以外
			else
			{
				// Outside Check mode, the ID comes from the project tree by head and unit name; a
				// zero ID leaves FileTreeList untouched and returns false.
				GetElemtIDFromTreeView(szFileName, out elemID);
				if (elemID != 0)
				{
					FileTreeItemData stFileTreeItem;
					for (Int32 nFileCount = 0; nFileCount < FileTreeList.Count; nFileCount++)
					{
						if (CurrentNode.ImageIndex == (Int32)FileTreeList[nFileCount].Kind)
						{
							// This compares the text after the first colon, not the rejoined
							// target. For "A:B:C" both give "B:C", but for "A:C" this branch
							// compares "C" where the Check branch compares "A:C".
							if (szFileName.Substring(szFileName.IndexOf(":") + 1) == FileTreeList[nFileCount].FileName)
							{
								// The matching entry is rebuilt with the found element ID and
								// stored back at the same index, so later lookups in FileTreeList
								// see the new ID.
								stFileTreeItem = new FileTreeItemData(
									FileTreeList[nFileCount].Cheked,
									FileTreeList[nFileCount].Kind,
									FileTreeList[nFileCount].FileName,
									elemID,
									FileTreeList[nFileCount].DetailDataID,
									FileTreeList[nFileCount].DriveNo,
									FileTreeList[nFileCount].Sentence,
									FileTreeList[nFileCount].size,
									FileTreeList[nFileCount].time,
									FileTreeList[nFileCount].CompiledFlag,
									false);
								FileTreeList[nFileCount] = stFileTreeItem;
								bRet = true;
								break;
							}
						}
					}
				}
			}
			return bRet;
		}

		/// <summary>
		/// ファイル名から上位装置及びユニット名を取得する。
		/// </summary>
		/// <param name="szFileName">ファイル名</param>
		/// <param name="szHeadIO">上位装置</param>
		/// <param name="szUnitName">ユニット名</param>
		/// <returns>成功の場合は、true、
		/// 　　　　　失敗の場合は、false</returns>
		protected virtual Boolean SplitFileNameToHeadIoAndUnitName(String szFileName, out String szHeadIO, out String szUnitName)
		{
			String szWork = null;

			try
			{
				// IndexOf returns -1 when there is no colon, so the +1 makes szWork the whole
				// name.
				szWork = szFileName.Substring(szFileName.IndexOf(":") + 1);
				// 上位装置名前付きの場合
				if (-1 != szWork.IndexOf(":"))
				{
					// With three or more segments, head I/O is the second segment and the unit
					// name is everything after the second colon. Example: "A:B:C" gives head "B"
					// and unit "C".
					szUnitName = szWork.Substring(szWork.IndexOf(":") + 1);
					szHeadIO = szWork.Substring(0, szWork.IndexOf(":"));
				}
				// 上位装置名前付きでない場合
				else
				{
					szUnitName = szWork;
					// With exactly one colon, head I/O is the first segment. With no colon,
					// IndexOf gives -1 and Substring throws ArgumentOutOfRangeException, which the
					// catch below turns into a false result.
					szHeadIO = szFileName.Substring(0, szFileName.IndexOf(":"));
				}
				// 比較できるように、ここで格納時に末尾のヌル文字を消しておく
				szUnitName = szUnitName.TrimEnd('\0');
				// The unit name has trailing null characters trimmed before this return, so
				// comparisons with names from the entity tree are not thrown off by them.
				return true;
			}
			// 位置決めユニット詳細図が選択されている状態でＯＫを押して抜けた時は、範囲外になります。
			catch (ArgumentOutOfRangeException)
			{
				// Both outputs are null on failure, so callers that concatenate them get only the
				// ":" separator.
				szHeadIO = null;
				szUnitName = null;
				return false;
			}
		}

		/// <summary>
		/// ツリー上のアイテムのスロット番号・モジュール名から要素ＩＤ検索。
		/// </summary>
		/// <param name="szFileName">ファイル名</param>
		/// <param name="elemID">要素（詳細図）のＩＤ</param>
		/// <returns>成功の場合は、true、
		/// 　　　　　失敗の場合は、false</returns>
		protected virtual Boolean GetElemtIDFromTreeView(String szFileName, out ulong elemID)
		{
			bool retValue = false;
			uint uiModuleSlotNo = 0;
			String szHeadIO = null;
			String szUnitName = null;
			// The head segment is parsed as a decimal number; a head that is not numeric leaves
			// uiModuleSlotNo at 0.
			SplitFileNameToHeadIoAndUnitName(szFileName, out szHeadIO, out szUnitName);
			elemID = 0;
			try
			{
				uint.TryParse(szHeadIO, out uiModuleSlotNo);
			}
			catch (FormatException)
			{
				return retValue;
			}
			catch (OverflowException)
			{
				return retValue;
			}
			IRoot data = null;
			// Only the "Project" root is fetched from the entity provider; every IntelliUnitModule
			// under it is then searched.
			using (var provider = new EntityProvider())
			{
				data = provider.FindRoot("Project");
			}
			IElement[] daughterData;
			daughterData = null;
			daughterData = ((IElement)data).FindDescendants(Project.Types.IntelliUnitModule);
			if (0 != daughterData.Length)
			{
				foreach (Project.IIntelliUnitModule iu in daughterData)
				{
					// The I/O number is divided by 16 with integer division and then multiplied by
					// 10. Example: I/O number 64 gives 40, matching a head segment of "40"; 48
					// gives 30.
					var head = ((Project.IParameterInfo)iu).GetIONo() / 16 * 10;
					var name = ((Project.IParameterInfo)iu).GetUnitName();
					// ファイル名と上位装置名とユニット名が一致
					if ((szUnitName == name) && (uiModuleSlotNo == head))
					{
						// The first module whose unit name and computed head both match supplies
						// the parameter element ID.
						elemID = iu.GetParamentElementId();
						retValue = true;
						break;
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// 拡張詳細図を作成する。
		/// </summary>
		/// <param name="Kind">種別</param>
		/// <param name="szFileName">ファイル名</param>
		/// <param name="elemID">スロットＩＤ（0の場合はツリーから検索）</param>
		/// <returns>成功の場合は、true、
		/// 　　　　　失敗の場合は、false</returns>
		protected virtual Boolean CreateLEXUnitDetailDialongData(TreeItemKind Kind, String szFileName, ulong elemID)
		{
			Boolean bRet = true;
			String szHeadIO = null;
			String szUnitName = null;
			// The locals are swapped as in the dialog methods, so szUnitName is the middle segment
			// and szHeadIO the last.
			SplitFileNameToHeadIoAndUnitName(szFileName, out szUnitName, out szHeadIO);    // 位置決めユニット名
			if (elemID == 0)
			{
				// A caller passing 0 gets the ID from the project tree; if that lookup fails,
				// elemID stays 0 and is still used below.
				GetElemtIDFromTreeView(szFileName, out elemID);
			}
			// For positioning data the method returns false when the hardware provider is missing
			// or the last segment is not a positioning unit. Any other kind goes to the serial
			// settings and always returns true.
			if (TreeItemKind.LPositioningUnitData == Kind)
			{
				IHWInfoProvider pHwInfoProvider;
				new ServiceProvider().ProvideService<IHWInfoProvider>(out pHwInfoProvider);
				if (null == pHwInfoProvider)
				{
					return false;
				}
				UInt16 unitCode = 0;
				// 位置決めユニットか調べる
				if (true == pHwInfoProvider.RealizeLPosiUnit(szHeadIO, out unitCode))
				{
					szHeadIO = szUnitName + ":" + szHeadIO;
					// The dialog is initialised with the rejoined name and then disposed without
					// ever being shown.
					PositioningDetailSetting pos = new PositioningDetailSetting();
					pos.Initialize(szHeadIO, (Int16)unitCode, elemID, GetCurrentMode);
					pos.Dispose();
				}
				else
				{
					bRet = false;
				}
			}
			else
			{
				szHeadIO = szUnitName + ":" + szHeadIO;
				SerialDetailSetting app = new SerialDetailSetting();
				app.Initialize(szHeadIO, elemID, GetCurrentMode);
				app.Dispose();
			}
			return bRet;
		}

		public void CreateReadChildRecordingSettingTree(AdvancedDataGridView.TreeGridNode ProjectNode, List<FileTreeItemData> list, Int32 iDetailButton)
		{
			// Delegates to CreateReadChildTree with the recording-setting folder kind, the item
			// kind and a label taken from the string table.
			CreateReadChildTree(TreeItemKind.RecordingSettingFolder, TreeItemKind.RecordingSetting, m_pcReadWriteCtrl.GetString(GXW3StringID.FD0_WORD_654),
								ProjectNode, list, iDetailButton);
		}

		// 書込みの子ツリー作る
		public void CreateWriteChildRecordingSettingTree(String szFileKind, AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, Int32 DetailButton, Boolean bSDCardChk, Boolean bForVerify = false)
		{
			// The folder node is created lazily on the first RecordingSetting entry, so a list
			// without such entries adds nothing under TreeBaseitem.
			AdvancedDataGridView.TreeGridNode Childitem = null;
			String szDetailName = "";
			String szSDCardDetailName = "";
			Boolean bFirstFileKind = false;
			// A DetailButton of 1 puts the detail label on the folder row; a value of 2 puts it on
			// every file row, and each file row then also gets a button in cell 5.
			if (DetailButton == 1)
			{
				szDetailName = m_pcReadWriteCtrl.GetString(GXW3StringID.FD0_WORD_5);
			}
			else if (DetailButton == 2)
			{
				szSDCardDetailName = m_pcReadWriteCtrl.GetString(GXW3StringID.FD0_WORD_5);
			}
			foreach (FileTreeItemData info in list)
			{
				// RecordingSetting 以外は、記録設定フォルダの子供ではないので登録しない
				if (TreeItemKind.RecordingSetting != info.Kind)		// 他のは違うフォルダに入っているので
				{
					continue;
				}
				if (!bFirstFileKind)
				{
					Childitem = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, szDetailName, null, null, null);

					((DataGridViewBand)Childitem).DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
					Childitem.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
					Childitem.Cells[1].Style.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
					Childitem.ImageIndex = 66;
					Childitem.Cells[2] = CreateItemCheckBox(false);
					// The cell 3 check box is added only when m_bArea, m_bReady and bSDCardChk are
					// all true.
					if (m_bArea && m_bReady)
					{
						if (bSDCardChk)
						{
							Childitem.Cells[3] = CreateItemCheckBox(false);
						}
					}
					bFirstFileKind = true;
				}

				AdvancedDataGridView.TreeGridNode Thirditem;
				// Each file row shows the element ID as text, and its ImageIndex is set to the
				// numeric TreeItemKind below, which other methods use to recognise node types.
				Thirditem = Childitem.Nodes.Add(null, info.FileName, false, null, null, szSDCardDetailName, "", "-", m_pcReadWriteCtrl.GetString(GXW3StringID.FD0_WORD_501), info.ElementID.ToString(), null);
				Thirditem.Cells[2] = CreateItemCheckBox(false);
				if (info.Kind == TreeItemKind.RecordingSetting && m_bArea && m_bReady)
				{
					if (bSDCardChk)
					{
						Thirditem.Cells[3] = CreateItemCheckBox(false);
					}
				}
				if (!String.IsNullOrEmpty(szSDCardDetailName))
				{
					Thirditem.Cells[5] = CreateItemButton();
				}
				Thirditem.ImageIndex = (Int32)info.Kind;
			}
		}

		/// <summary>
		///  チェックモードがSIMPLE MOTIONユニット，SIMPLE MOTIONユニットパラメータ
		///  プロジェクト構造ツリー上のSIMPLE MOTIONユニットの各チェックボックス情報を設定する
		/// </summary>
		/// <param name="ColumnIndex">変更対象カラム番号</param>
		/// <param name="CurrentNode">編集中のノード</param>
		protected void SetSimpleMotionUnitAndUnitParaCheckState(Int32 ColumnIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			// Acts only in Verify mode, for an R-series CPU, and when m_iRWPattern is not 2.
			if (tabMode.Verify != TabMode)
				return;
			if (Project.PcSeries.RSeries != m_pcReadWriteCtrl.GetCpuSeries())
				return;
			if (2 == m_iRWPattern)  // 復旧ファイルの場合
				return;

			// ユニットパラメータのチェックをする
			if (56 == CurrentNode.ImageIndex || 37 == CurrentNode.ImageIndex)
			{
				// Nodes with image index 56 or 37 go to the checking path; any other node goes to
				// the unchecking path, which only acts when its cell is unchecked.
				CheckUnitParaTreeItem(ColumnIndex, CurrentNode);
			}
			else
			{
				UnCheckSimpleMotionUnitParaTreeItem(ColumnIndex, CurrentNode);
			}
		}

		/// <summary>
		/// チェックモードがSIMPLE MOTIONユニットパラメータで、たちあげツールのチェックが無くなった場合ユニットパラメータのチェックを落とす。
		/// プロジェクト構造ツリー上のSIMPLE MOTIONユニットの各チェックボックス情報を設定する
		/// </summary>
		/// <param name="ColumnIndex">変更対象カラム番号</param>
		/// <param name="CurrentNode">編集中のノード</param>
		protected void UnCheckSimpleMotionUnitParaTreeItem(Int32 ColumnIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			Boolean bUnChecked = false;
			if (tabMode.Verify != TabMode)
				return;
			// Only an unchecked cell leads further; the cast requires the cell to hold a Boolean.
			if ((Boolean)CurrentNode.Cells[ColumnIndex].Value)
				return;

			// ツリー情報がヌルの場合は何もしない
			if (null == GridData.Nodes || null == GridData.Nodes[0].Nodes)
				return;
			// 作成日列を取得する
			DataGridViewColumn blColumn = GridData.Columns[4];
			if (null == blColumn)
				return;

			// プロジェクトノードの階層分探す
			foreach (AdvancedDataGridView.TreeGridNode ProjectNode in GridData.Nodes[0].Nodes)
			{
				// CpuUnitかチェック
				if (6 == ProjectNode.ImageIndex)
				{
					// 取得したCPUユニットがヌルならこのCPUユニット以下の検索をやめる．
					if (null == ProjectNode.Nodes)
						return;

					// このCPUユニット階層分探す
					foreach (AdvancedDataGridView.TreeGridNode SlotNode in ProjectNode.Nodes)
					{
						// Slot nodes are visited in order, so only a 9 or 41 node found before the
						// first cleared 56 node can stop the method.
						if (9 == SlotNode.ImageIndex || 41 == SlotNode.ImageIndex)
						{
							var chkstate = SlotNode.Cells[ColumnIndex].Value;
							// 値がnullの場合（空欄）はチェックする前のデータの可能性がある
							if (chkstate != null)
							{
								// ColumnIndex列がチェックされていたらメソッド終了
								if ((bool)chkstate)
									return;
							}
						}

						// In the first 56 slot that holds any 37 nodes, every 37 child is
						// unchecked and the method returns.
						if (56 == SlotNode.ImageIndex)
						{
							// 取得したスレーブがヌルならこのスレーブ以下の検索をやめる．
							if (null == SlotNode.Nodes)
								break;
							// このスロットにユニットがあるならツリーを検索していく
							foreach (AdvancedDataGridView.TreeGridNode ModuleNode in SlotNode.Nodes)
							{
								// ユニットがSIMPLE MOTIONユニットならそのユニットの配下のユニットパラメータのチェックを落とす
								if (37 == ModuleNode.ImageIndex)
								{
									// 作成日列が表示されている場合は作成日列を対象にする
									int setIdx = ColumnIndex;
									// When column 4 is displayed it replaces ColumnIndex as the
									// column being cleared.
									if (blColumn.Displayed)
										setIdx = 4;
									// setIdx列のチェックを落とす
									DoChangeCheckState(setIdx, false, ModuleNode);
									bUnChecked = true;
								}
							}
							if (bUnChecked)
								return;
						}
					}
				}
			}
		}

		/// <summary>
		/// チェックモードがSIMPLE MOTIONユニットパラメータで、チェックが付いた場合CPUユニットのチェックを付ける。
		/// </summary>
		/// <param name="ColumnIndex">変更対象カラム番号</param>
		/// <param name="CurrentNode">編集中のノード</param>
		protected void CheckUnitParaTreeItem(Int32 ColumnIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			if (tabMode.Verify != TabMode)
				return;
			// Only a newly checked cell leads further.
			if (!(Boolean)CurrentNode.Cells[ColumnIndex].Value)
				return;

			// ツリー情報がヌルの場合は何もしない
			if (null == GridData.Nodes || null == GridData.Nodes[0].Nodes)
				return;
			// 作成日列を取得する
			DataGridViewColumn blColumn = GridData.Columns[4];
			if (null == blColumn)
				return;

			// プロジェクトノードの階層分探す
			foreach (AdvancedDataGridView.TreeGridNode ProjectNode in GridData.Nodes[0].Nodes)
			{
				// CpuUnitかチェック
				if (6 == ProjectNode.ImageIndex)
				{
					if (null == ProjectNode.Nodes)
						return;

					foreach (AdvancedDataGridView.TreeGridNode SlotNode in ProjectNode.Nodes)
					{
						// Only the first 9 or 41 slot node with a non-null value in the target
						// column is handled; the method returns after it either way.
						if (9 == SlotNode.ImageIndex || 41 == SlotNode.ImageIndex)
						{
							// 作成日列が表示されている場合はチェック列を対象にする
							int checkIdx = ColumnIndex;
							// When column 4 is displayed, column 2 is used instead of ColumnIndex.
							if (blColumn.Displayed)
								checkIdx = 2;
							if (SlotNode.Cells[checkIdx].Value != null)
							{
								// 既にチェックされていれば何もしない
								if ((Boolean)SlotNode.Cells[checkIdx].Value)
									return;
								// The CPU state change runs before the fixed-condition check; each
								// call gets its own empty dictionary.
								ChangeCheckStateCPU(checkIdx, SlotNode, new Dictionary<TreeItemKind, Queue<FolderFilePair>>());
								FixedConditionCheck(checkIdx, SlotNode, new Dictionary<TreeItemKind, Queue<FolderFilePair>>());
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// PROFIBUS-DPマスタユニットのチェック状態に合わせて、関連するノードのチェック状態を変更する。
		/// </summary>
		/// <param name="ColumnIndex">対象列番号</param>
		/// <param name="CurrentNode">編集中のノード</param>
		protected void SetPROFIBUSConsistentDownload(Int32 ColumnIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
		{
			// Acts only in Check, MemCardWrite, Read and MemCardRead modes.
			if (TabMode == tabMode.Check || TabMode == tabMode.MemCardWrite || TabMode == tabMode.Read || TabMode == tabMode.MemCardRead)
			{
				if (59 == CurrentNode.ImageIndex || 6 == CurrentNode.ImageIndex
					 && GridData.Nodes != null
					 && GridData.Nodes[0].Nodes != null)
				{
					Boolean bCheck = true;
					Boolean bFirstBusOn = false;
					// For a node with image index 6, bCheck is true when any child has image index
					// 59; bFirstBusOn stays false.
					if (6 == CurrentNode.ImageIndex)
					{
						bCheck = false;
						foreach (AdvancedDataGridView.TreeGridNode item in CurrentNode.Nodes)
						{
							if (item.ImageIndex == 59) //PROFIBUS-DPマスタユニットが選択されている
							{
								bCheck = true;//常にon
							}
						}
					}
					else  //59
					{
						// Counts sibling 59 nodes with a non-null cell and how many of them are
						// unchecked. Example: three masters with two checked give iCnt 3 and
						// iDecCnt 1, so bCheck is false and bFirstBusOn is true.
						Int32 iCnt = 0;
						Int32 iDecCnt = 0;
						foreach (AdvancedDataGridView.TreeGridNode item in CurrentNode.Parent.Nodes)
						{
							if (item.ImageIndex == 59
								 && item.Cells[ColumnIndex].Value != null)
							{
								iCnt++;//総数をカウントアップ
								iDecCnt += (((Boolean)item.Cells[ColumnIndex].Value) ? 0 : 1);//チェックが外れているものはプラス1
							}
						}
						// Because iDecCnt never exceeds iCnt, one of bCheck or bFirstBusOn is
						// always true on this path, so the guard below then depends only on
						// m_iRWPattern.
						bCheck = ((iCnt - iDecCnt) == 0);
						bFirstBusOn = (iCnt - iDecCnt) >= 1;//マスタユニットが一つでもチェックされている
					}
					// Nothing is propagated when m_iRWPattern is 1.
					if ((bCheck || bFirstBusOn) && 1 != m_iRWPattern)
					{
						// Picks the other check column (3 when given 2, otherwise 2) and sets it
						// to false on every sibling with the same image index and a non-null cell;
						// the result is always true and is not used.
						Func<AdvancedDataGridView.TreeGridNode, Int32, Boolean> GetChecked = (aNode, aCol) =>
						{
							Int32 col = 2;
							if (aCol == 2)
							{
								col = 3;
							}
							foreach (AdvancedDataGridView.TreeGridNode node in aNode.Parent.Nodes)
							{
								if (node.ImageIndex == aNode.ImageIndex
									 && node.Cells[col].Value != null)
								{
									node.Cells[col].Value = false;
								}
							}
							return true;
						};
						// The related nodes are turned on when the current cell is checked or when
						// any sibling master is checked.
						Boolean bConsistOn = (((CurrentNode.Cells[ColumnIndex].Value != null && (Boolean)CurrentNode.Cells[ColumnIndex].Value))
											  || bFirstBusOn);
						// Under top-level nodes with image index 12, 4 or 6, children with index
						// 13 or 5 get the new state before ReverceCheckOff runs on them, and index
						// 59 children have their other column cleared.
						foreach (AdvancedDataGridView.TreeGridNode ProjectNode in GridData.Nodes[0].Nodes)
						{
							if (ProjectNode.ImageIndex == 12
								 || ProjectNode.ImageIndex == 4
								 || ProjectNode.ImageIndex == 6)
							{
								foreach (AdvancedDataGridView.TreeGridNode Node in ProjectNode.Nodes)
								{
									if (Node.ImageIndex == 13 || Node.ImageIndex == 5)
									{
										if (Node.Cells[ColumnIndex].Value != null)
										{
											Node.Cells[ColumnIndex].Value = bConsistOn;
										}
										ReverceCheckOff(ColumnIndex, Node, false, new Dictionary<TreeItemKind, Queue<FolderFilePair>>());
									}
									else if (Node.ImageIndex == 59)
									{
										GetChecked(Node, ColumnIndex);
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
