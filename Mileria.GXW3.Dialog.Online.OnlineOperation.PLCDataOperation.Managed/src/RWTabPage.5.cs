/*
 * Computes how many bytes writing the checked grid items would add to a target memory on the PLC
 * read/write tab, as the cluster-adjusted size to write minus the size of matching files already
 * on the PLC. CalcRequestCapacity computes the figure for one memory index iCount: it asks the
 * hardware info service for a support pattern, maps the index to a grid column with GetTagetCell,
 * sums the checked nodes in GetMemoryUsedAmount, then adds event history, call-tree and
 * source-info sizes. Two more methods compute a program memory figure from the tree's top-level
 * nodes, one against a given list of files in program memory and one by reading sizes from the
 * PLC. Sizes are signed, so a total is negative when the files already on the PLC are larger than
 * what replaces them. File lookups use iCount + 1 as the drive, and m_CallTreeSize and
 * m_SourceinfoSize keep call-tree and source-info sizes between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed {
	public partial class RWTabPage : UserControl {
		/// <summary>
		/// Walks each top-level node under the root and expands it into item data. For each node it
		/// adds the cluster-adjusted write size of the checked items on drive 0, minus the
		/// cluster-adjusted size of the file in FileListOnPrgMemory with the same name
		/// (case-insensitive) and type. bStepCalcMode appears only in the trace.
		/// FileListOnPrgMemory is searched for every counted item, so it must be non-null whenever
		/// such an item exists.
		/// </summary>
		private long GetCapacityPrgMemoryFromFileListM2G(List<ReadPLCFileData> FileListOnPrgMemory, long lClusterSize, bool bStepCalcMode = false) {
			using(GXTrace<TracePLCDialong>.TraceIO(()=>string.Format("GetCapacityPrgMemoryFromFileList(ファイル数:{0},{1})", FileListOnPrgMemory != null ? FileListOnPrgMemory.Count.ToString() : "null", bStepCalcMode))) {
				long result = 0L;
				bool containSourceInfo = false;
				List<PcReadWriteItemData> itemDataList = new List<PcReadWriteItemData>();
				for(int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++) {
					// The list is reused for every node, so it is cleared before each expansion.
					itemDataList.Clear();
					// Nodes with image index 6 are expanded by the two parameter builders, both
					// filling the same list; every other node goes through CreateFileTreeInfo.
					if(6 == this.GridData.Nodes[0].Nodes[i].ImageIndex) {
						this.CreateFileTreeInfoParameterCPU_SYSTEM(this.FileTreeList, this.GridData.Nodes[0].Nodes[i], itemDataList);
						this.CreateFileTreeInfoUnitParameter(this.FileTreeList, this.GridData.Nodes[0].Nodes[i], itemDataList);
					} else {
						this.CreateFileTreeInfo(this.FileTreeList, this.GridData.Nodes[0].Nodes[i], itemDataList);
					}
					long onlineSize = 0L;
					long writeSize = 0L;
					foreach(PcReadWriteItemData pcReadWriteItemData in itemDataList) {
						if(pcReadWriteItemData.Cheked && 0U == pcReadWriteItemData.DriveNo) {
							// Under nodes with image index 4 or 15, a SlibFbFile item of kind 16
							// is skipped when its caller tree has two or fewer entries; a null
							// tree does not skip it.
							if(4 == this.GridData.Nodes[0].Nodes[i].ImageIndex || 15 == this.GridData.Nodes[0].Nodes[i].ImageIndex) {
								if(pcReadWriteItemData.FileName.Equals("SlibFbFile") && 16U == pcReadWriteItemData.Kind) {
									List<string> callTree = new List<string>();
									bool bResult = false;
									this.m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)pcReadWriteItemData.Kind, pcReadWriteItemData.ElementID, ref callTree, ref bResult);
									if(callTree != null && 2 >= callTree.Count) {
										continue;
									}
								}
							}
							ulong fileSize;
							ulong programSize;
							ulong extraSize;
							this.m_pcReadWriteCtrl.GetFileDataSize(pcReadWriteItemData.FileName, pcReadWriteItemData.Kind, pcReadWriteItemData.ElementID, null, out fileSize, out programSize, out extraSize);
							writeSize += this.RequestCapacityClasterSize(0, (long)fileSize, lClusterSize);
							// Names are compared after upper-casing both sides in the current
							// culture.
							List<ReadPLCFileData> sameNameFiles = FileListOnPrgMemory.FindAll((ReadPLCFileData findData) => findData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(pcReadWriteItemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture)));
							if(0 < sameNameFiles.Count) {
								// Among same-named files, only the first whose type equals the
								// item's kind is subtracted.
								ReadPLCFileData onlineFile = sameNameFiles.Find((ReadPLCFileData findData) => findData.usFileType.Equals((ushort)pcReadWriteItemData.Kind));
								if(null != onlineFile) {
									onlineSize += this.RequestCapacityClasterSize(0, onlineFile.lFileSize, lClusterSize);
								}
							}
							// Once any counted item reports source info, the flag stays set and
							// GetContainSourceInfo is not called again.
							if(!containSourceInfo) {
								containSourceInfo = this.GetContainSourceInfo(pcReadWriteItemData.Kind);
							}
						}
					}
					// Example: a node with 8192 bytes to write and 4096 bytes already online adds
					// 4096; a node whose files shrink adds a negative amount.
					result += writeSize - onlineSize;
				}
				// Only on the PC tab, and only when a counted item carries source info, the
				// CALLTREEINFO and SOURCEINFO files for drive 0 are added as their calculated size
				// minus any copy already on the PLC with drive type 0.
				if(containSourceInfo && TabMode == tabMode.PC) {
					ReadPLCFileData callTreeFile = null;
					ReadPLCFileData sourceInfoFile = null;
					Dictionary<int, ReadPLCFileTreeViewData> plcFileList = new Dictionary<int, ReadPLCFileTreeViewData>();
					ReadPLCFileTreeViewData plcFileTree = this.GetPLCFileListEx(0, plcFileList);
					callTreeFile = plcFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("CALLTREEINFO") && 0L == fileData.lDriveType);
					sourceInfoFile = plcFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("SOURCEINFO") && 0L == fileData.lDriveType);
					long onlineFileSize = 0L;
					if(null != callTreeFile) {
						onlineFileSize = this.RequestCapacityClasterSize(0, callTreeFile.lFileSize, lClusterSize);
					}
					// Without a CALLTREEINFO file on the PLC, the full calculated size is added.
					result += this.CalcCallTreeDataSize(0, lClusterSize) - onlineFileSize;
					onlineFileSize = 0L;
					if(null != sourceInfoFile) {
						onlineFileSize = this.RequestCapacityClasterSize(0, sourceInfoFile.lFileSize, lClusterSize);
					}
					result += this.CalcSourceInfoDataSize(0, lClusterSize) - onlineFileSize;
				}
				return result;
			}
		}

		/// <summary>
		/// Computes the drive 4 figure by reading sizes from the PLC instead of a file list. It
		/// considers the checked drive 4 items under top-level nodes with image index 4 or 15, and
		/// adds each item's write size minus its online size to the total, which is also reported
		/// to the trace as the result.
		/// </summary>
		private long GetCapacityPrgMemoryFromNoFileList(long lClusterSize, bool bStepCalcMode = false) {
			using(GXTraceIO m = GXTrace<TracePLCDialong>.TraceIO(()=>string.Format("GetCapacityPrgMemoryFromNoFileList({0})", bStepCalcMode))) {
				long RequestCapacityOne = 0L;
				long RequestCapacityTotal = 0L;
				GXTraceIO.SetResult(m, ()=>RequestCapacityTotal);
				List<PcReadWriteItemData> stPcWriteItemDataList = new List<PcReadWriteItemData>();
				for(int x = 0; x < this.GridData.Nodes[0].Nodes.Count; x++) {
					if(4 == this.GridData.Nodes[0].Nodes[x].ImageIndex || 15 == this.GridData.Nodes[0].Nodes[x].ImageIndex) {
						stPcWriteItemDataList.Clear();
						this.CreateFileTreeInfo(this.FileTreeList, this.GridData.Nodes[0].Nodes[x], stPcWriteItemDataList);
						for(int nPrgCount = 0; nPrgCount < stPcWriteItemDataList.Count; nPrgCount++) {
							if(stPcWriteItemDataList[nPrgCount].Cheked && 4U == stPcWriteItemDataList[nPrgCount].DriveNo) {
								// The same SlibFbFile rule applies: a caller tree with two or
								// fewer entries drops the item.
								if(stPcWriteItemDataList[nPrgCount].FileName.Equals("SlibFbFile") && 16U == stPcWriteItemDataList[nPrgCount].Kind) {
									List<string> callTree = new List<string>();
									bool bResult = false;
									this.m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)stPcWriteItemDataList[nPrgCount].Kind, stPcWriteItemDataList[nPrgCount].ElementID, ref callTree, ref bResult);
									if(callTree != null && 2 >= callTree.Count) {
										continue;
									}
								}
								ulong onlineFileSize = 0UL;
								ulong onlineStepSize = 0UL;
								ulong midCodeValue = 0UL;
								ulong midCodeSize = 0UL;
								ulong runStepSize = 0UL;
								ulong midCodeExtra1 = 0UL;
								ulong midCodeExtra2 = 0UL;
								long onlineCapacity = 0L;
								// The online file size comes from ReadBinaryFromProgramOnlineEx,
								// called through CallMethodInvoke with drive 4. A zero size leaves
								// onlineCapacity at 0, so the whole write size counts.
								onlineFileSize = ((PLCDataOperationCommonCtrl.ProgramSizeContainer)this.CallMethodInvoke(new Func<int, string, int, PLCDataOperationCommonCtrl.ProgramSizeContainer>(this.m_pcReadWriteCtrl.ReadBinaryFromProgramOnlineEx), new object[]
								{
									(int)stPcWriteItemDataList[nPrgCount].Kind,
									stPcWriteItemDataList[nPrgCount].FileName,
									4
								})).ulFileSize;
								if(0UL < onlineFileSize) {
									// In step mode, 18 bytes are taken off the online file size
									// and onlineStepSize stays 0.
									if(bStepCalcMode) {
										onlineFileSize -= 18UL;
										if(0UL > onlineFileSize) {
											onlineFileSize = 0UL;
										}
										onlineCapacity = (long)(onlineFileSize + onlineStepSize);
									} else {
										// Otherwise the run program step size is read from the PLC
										// at 4 bytes per step, so 100 steps add 400 bytes to the
										// file size; this sum is not cluster-adjusted.
										onlineStepSize = (ulong)this.CallMethodInvoke(new Func<int, int, string, ulong>(this.m_pcReadWriteCtrl.GetRunProgramStepSizeEx), new object[]
										{
											(int)stPcWriteItemDataList[nPrgCount].Kind,
											4,
											stPcWriteItemDataList[nPrgCount].FileName
										});
										onlineStepSize *= 4UL;
										onlineCapacity = (long)(onlineFileSize + onlineStepSize);
									}
								}
								this.m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(stPcWriteItemDataList[nPrgCount].ElementID, out midCodeValue, out midCodeSize, out midCodeExtra1, out midCodeExtra2);
								// In step mode the write size is the mid-code size less 18,
								// floored at 0, so 1000 gives 982.
								if(bStepCalcMode) {
									RequestCapacityOne = (long)midCodeSize - 18L;
									if(0L > RequestCapacityOne) {
										RequestCapacityOne = 0L;
									}
								} else {
									// Otherwise the item's RunStep count times 4 is added to the
									// mid-code size before cluster adjustment; for example, 1000
									// bytes and 100 steps give 1400.
									runStepSize = (ulong)stPcWriteItemDataList[nPrgCount].RunStep * 4UL;
									RequestCapacityOne = this.RequestCapacityClasterSize(0, (long)(midCodeSize + runStepSize), lClusterSize);
								}
								// The per-item figure can go negative when the online program is
								// larger.
								RequestCapacityOne -= onlineCapacity;
								RequestCapacityTotal += RequestCapacityOne;
								GXTrace<TracePLCDialong>.Trace(()=>string.Format("ファイル名:{0} ファイルタイプ:{1} 書込みサイズ:{2}[byte]", stPcWriteItemDataList[nPrgCount].FileName, stPcWriteItemDataList[nPrgCount].Kind, RequestCapacityOne.ToString()));
							}
						}
					}
				}
				return RequestCapacityTotal;
			}
		}

		/// <summary>
		/// Returns the bytes a write would add to the memory selected by iCount, with lookups on
		/// drive iCount + 1. It returns 0 when GetTagetCell marks that memory as not to be
		/// calculated.
		/// </summary>
		private long CalcRequestCapacity(List<ReadPLCFileData> FileListOnPrgMemory, int iCount, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, long lClusterSize, bool bStepCalcMode = false) {
			using(GXTraceIO m = GXTrace<TracePLCDialong>.TraceIO(()=>string.Format("CalcRequestCapacity({0},{1},{2},{3})", "FileListOnPrgMemory",  iCount, (plcFileList != null) ? plcFileList.Count.ToString() : "null", bStepCalcMode))) {
				int tagetCell = 0;
				long RequestCapacityTotal = 0L;
				GXTraceIO.SetResult(m, ()=>RequestCapacityTotal);
				bool containSourceInfo = false;
				IHWInfoProvider hwInfoProvider;
				// The support pattern returned for the query (1, 26300) chooses the branches here
				// and in GetMemoryUsedAmount. Pattern 1 works against drive 0 and cached sizes,
				// and patterns 4 and 5 add event history and a drive filter.
				new ServiceProvider().ProvideService(out hwInfoProvider);
				int supportInfo = hwInfoProvider.GetSupportInfo(1UL, 26300UL);
				bool isCalc = true;
				tagetCell = this.GetTagetCell(iCount, ref isCalc);
				if(!isCalc) {
					return 0L;
				}
				RequestCapacityTotal = this.GetMemoryUsedAmount(tagetCell, FileListOnPrgMemory, iCount, supportInfo, plcFileList, ref containSourceInfo, lClusterSize, bStepCalcMode);
				// Patterns 4 and 5 add the event history write size for the drive when
				// CheckCalcEvenWriteSizeForM2g allows it.
				if(4 == supportInfo || 5 == supportInfo) {
					if(this.CheckCalcEvenWriteSizeForM2g(iCount + 1)) {
						ReadPLCFileTreeViewData eventFileTree = this.GetPLCFileListEx(iCount + 1, plcFileList);
						RequestCapacityTotal += this.GetEventHistoryWriteSize(iCount + 1, lClusterSize, eventFileTree);
					}
				}
				// Call-tree and source-info sizes are added only on the PC tab, only for iCount 3
				// or 1, and only when a counted node carries source info.
				if(containSourceInfo && TabMode == tabMode.PC) {
					if(3 == iCount || 1 == iCount) {
						ReadPLCFileData sourceInfoFile = null;
						ReadPLCFileData callTreeFile = null;
						// Pattern 1 requests the drive 0 list with plcFileList but keeps no file
						// from it, so nothing is subtracted for it below.
						if(1 == supportInfo) {
							this.GetPLCFileListEx(0, plcFileList);
						} else {
							ReadPLCFileTreeViewData driveFileTree = this.GetPLCFileListEx(iCount + 1, plcFileList);
							sourceInfoFile = driveFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("SOURCEINFO") && (long)(iCount + 1) == fileData.lDriveType);
							callTreeFile = driveFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("CALLTREEINFO") && (long)(iCount + 1) == fileData.lDriveType);
						}
						if(1 == supportInfo) {
							// Pattern 1 computes the call-tree size once and caches it. A cached 0
							// counts as not yet computed, so a real size of 0 is recomputed on
							// every call.
							if(0L == this.m_CallTreeSize) {
								this.m_CallTreeSize = this.CalcCallTreeDataSize(iCount + 1, lClusterSize);
							}
							RequestCapacityTotal += this.m_CallTreeSize;
						} else {
							// Other patterns add the calculated size minus the cluster-adjusted
							// CALLTREEINFO size already on drive iCount + 1; for example, 6144 -
							// 4096 adds 2048.
							long callTreeSize = 0L;
							if(null != callTreeFile) {
								callTreeSize = this.RequestCapacityClasterSize(iCount + 1, callTreeFile.lFileSize, lClusterSize);
							}
							RequestCapacityTotal += this.CalcCallTreeDataSize(iCount + 1, lClusterSize) - callTreeSize;
						}
						if(1 == supportInfo) {
							// The source-info size follows the same rule: cached once for pattern
							// 1, and reduced by any SOURCEINFO on the drive for other patterns.
							if(0L == this.m_SourceinfoSize) {
								this.m_SourceinfoSize = this.CalcSourceInfoDataSize(iCount + 1, lClusterSize);
							}
							RequestCapacityTotal += this.m_SourceinfoSize;
						} else {
							long sourceInfoSize = 0L;
							if(null != sourceInfoFile) {
								sourceInfoSize = this.RequestCapacityClasterSize(iCount + 1, sourceInfoFile.lFileSize, lClusterSize);
							}
							RequestCapacityTotal += this.CalcSourceInfoDataSize(iCount + 1, lClusterSize) - sourceInfoSize;
						}
					}
				}
				return RequestCapacityTotal;
			}
		}

		/// <summary>
		/// Maps a memory index to the grid column whose check box selects nodes for it. Index 1
		/// gives column 3; indexes 0, 2 and 3 give column 2; any other value gives 0 and leaves
		/// isCalc as passed. For index 1, isCalc is cleared unless m_bArea and m_bReady are both
		/// set, and the caller then returns 0.
		/// </summary>
		private int GetTagetCell(int iCount, ref bool isCalc) {
			int result = 0;
			if(1 == iCount) {
				if(!this.m_bArea || !this.m_bReady) {
					isCalc = false;
				}
				result = 3;
			} else if(3 == iCount) {
				result = 2;
			} else if(2 == iCount) {
				result = 2;
			} else if(0 == iCount) {
				result = 2;
			}
			return result;
		}

		/// <summary>
		/// Sums the bytes needed for each second-level grid node whose check cell in column
		/// nTargetCell is true. Per image index and memory index it decides whether the node counts
		/// and which size applies, then subtracts online copies through
		/// RequestCapacityDiffOnlineFile. It also sets containSourceInfo and may rewrite size cells
		/// of a top-level node.
		/// </summary>
		private long GetMemoryUsedAmount(int nTargetCell, List<ReadPLCFileData> FileListOnPrgMemory, int iCount, int iRetPattern, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, ref bool containSourceInfo, long lClusterSize, bool bStepCalcMode = false) {
			using(GXTraceIO m = GXTrace<TracePLCDialong>.TraceIO(()=>string.Format("GetMemoryUsedAmount({0},{1},{2},{3},{4},{5},{6})", nTargetCell, "FileListOnPrgMemory", iCount, iRetPattern, (plcFileList != null) ? plcFileList.Count.ToString() : "null", "containSourceInfo", bStepCalcMode))) {
				long RequestCapacityTotal = 0L;
				GXTraceIO.SetResult(m, ()=>RequestCapacityTotal);
				long requestCapacity = 0L;
				ReadPLCFileTreeViewData plcFileTree = null;
				// Pattern 1 compares against drive 0's file list; every other pattern uses drive
				// iCount + 1.
				if(1 == iRetPattern) {
					plcFileTree = this.GetPLCFileListEx(0, plcFileList);
				} else {
					plcFileTree = this.GetPLCFileListEx(iCount + 1, plcFileList);
				}
				for(int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++) {
					for(int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++) {
						AdvancedDataGridView.TreeGridNode treeGridNode = this.GridData.Nodes[0].Nodes[i].Nodes[j];
						if(null != treeGridNode) {
							DataGridViewCell checkCell = treeGridNode.Cells[nTargetCell];
							// A check cell holding null counts as unchecked.
							if(checkCell != null && checkCell.Value != null && (bool)checkCell.Value) {
								// For patterns 4 and 5 at index 3, only nodes whose stored drive
								// from GetCorrectDriveStoredDmemForM2g equals 4 pass; in all other
								// cases this test passes every node.
								if(4 != iRetPattern && 5 != iRetPattern || 3 != iCount || this.GetCorrectDriveStoredDmemForM2g(treeGridNode.ImageIndex) == iCount + 1) {
									// Image indexes 34 and 58 are skipped at index 3 and otherwise
									// sized like other files.
									if(34 == treeGridNode.ImageIndex || 58 == treeGridNode.ImageIndex) {
										if(3 == iCount) {
											continue;
										}
									} else if(0 == iCount) {
										if(5 != treeGridNode.ImageIndex && 16 != treeGridNode.ImageIndex && 36 != treeGridNode.ImageIndex && 48 != treeGridNode.ImageIndex && 49 != treeGridNode.ImageIndex && 50 != treeGridNode.ImageIndex) {
											continue;
										}
										if(16 == treeGridNode.ImageIndex && "SlibFbFile" == (string)treeGridNode.Cells[1].Value) {
											List<string> callTree = new List<string>();
											ulong elementId = 0UL;
											if(ulong.TryParse((string)treeGridNode.Cells[9].Value, out elementId)) {
												bool bResult = false;
												this.m_pcReadWriteCtrl.GetCallCallerTree(true, 16, elementId, ref callTree, ref bResult);
												if(callTree != null && 2 >= callTree.Count) {
													continue;
												}
											}
										}
									} else if(61 == treeGridNode.ImageIndex || 65 == treeGridNode.ImageIndex) {
										if(2 != iCount && this.m_pcReadWriteCtrl.GetString((GXW3StringID)2000501) != (string)treeGridNode.Cells[8].Value) {
											bool bExtended = 65 == treeGridNode.ImageIndex;
											requestCapacity = this.GetMemoryUsedAmountOfSlaveUnitParameter(iCount + 1, lClusterSize, bExtended);
											RequestCapacityTotal += requestCapacity;
										}
										continue;
									} else if(72 == treeGridNode.ImageIndex) {
										if(2 != iCount && this.m_pcReadWriteCtrl.GetString((GXW3StringID)2000501) != (string)treeGridNode.Cells[8].Value) {
											requestCapacity = this.GetMemoryUsedAmountOfCalculationProfile(iCount + 1, lClusterSize);
											RequestCapacityTotal += requestCapacity;
										}
										continue;
									} else {
										// Remaining image indexes get the same SlibFbFile rule and
										// are all skipped at index 2.
										if(16 == treeGridNode.ImageIndex && "SlibFbFile" == (string)treeGridNode.Cells[1].Value) {
											List<string> callTree = new List<string>();
											ulong elementId = 0UL;
											if(ulong.TryParse((string)treeGridNode.Cells[9].Value, out elementId)) {
												bool bResult = false;
												this.m_pcReadWriteCtrl.GetCallCallerTree(true, 16, elementId, ref callTree, ref bResult);
												if(callTree != null && 2 >= callTree.Count) {
													continue;
												}
											}
										}
										if(2 == iCount) {
											continue;
										}
									}
									// When a SlibFbFile node's cell 8 holds the string for ID
									// 2000501, the FB detail is initialized for the parent node i,
									// and the resulting sizes are written back to that parent's
									// cells.
									if(16 == treeGridNode.ImageIndex && "SlibFbFile" == (string)treeGridNode.Cells[1].Value && this.m_pcReadWriteCtrl.GetString((GXW3StringID)2000501) == (string)treeGridNode.Cells[8].Value) {
										ProgramDetailSetting fbDetail = this.ParentDialog.FBDetail;
										this.CallMethodInvoke(new Func<AdvancedDataGridView.TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(fbDetail.Initialize), new object[]
										{
											this.GridData.Nodes[0].Nodes[i],
											this.m_pcReadWriteCtrl,
											this.GetCurrentMode,
											16
										});
										ulong fbFileSize = 0UL;
										ulong fbProgramSize = 0UL;
										ulong fbExtraSize = 0UL;
										ulong fbElementId = 0UL;
										if(ulong.TryParse((string)treeGridNode.Cells[9].Value, out fbElementId)) {
											this.m_pcReadWriteCtrl.GetFileDataSize((string)treeGridNode.Cells[1].Value, treeGridNode.ImageIndex, fbElementId, fbDetail, out fbFileSize, out fbProgramSize, out fbExtraSize);
											SetCellValue(this.GridData.Nodes[0].Nodes[i], fbFileSize, fbProgramSize, fbExtraSize, false);
										}
									}
									ulong cellFileSize = 0UL;
									ulong cellProgramSize = 0UL;
									// Sizing runs when cell 8 differs from that string, taking
									// sizes from the node's cells. It also runs, with that string,
									// in pattern 1 when ParentDialog.m_bCalc_size is set, and then
									// GetFileSize(i, j) supplies the size.
									if((1 == iRetPattern && this.ParentDialog.m_bCalc_size) || this.m_pcReadWriteCtrl.GetString((GXW3StringID)2000501) != (string)treeGridNode.Cells[8].Value) {
										if(this.m_pcReadWriteCtrl.GetString((GXW3StringID)2000501) != (string)treeGridNode.Cells[8].Value) {
											GetCellValue(treeGridNode, out cellFileSize, out cellProgramSize);
											requestCapacity = (long)cellFileSize;
										} else {
											ulong gridFileSize;
											this.GetFileSize(i, j, out gridFileSize, out cellProgramSize);
											requestCapacity = (long)gridFileSize;
										}
										// At index 3, for the listed image indexes outside pattern
										// 1, the mid-code size replaces the file size when cell 9
										// parses as an element ID.
										if(3 == iCount) {
											if((5 == treeGridNode.ImageIndex || 16 == treeGridNode.ImageIndex || 36 == treeGridNode.ImageIndex || 48 == treeGridNode.ImageIndex || 49 == treeGridNode.ImageIndex || 50 == treeGridNode.ImageIndex) && 1 != iRetPattern) {
												ulong midCodeValue = 0UL;
												ulong midCodeSize = 0UL;
												ulong programElementId = 0UL;
												if(ulong.TryParse((string)treeGridNode.Cells[9].Value, out programElementId)) {
													this.m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(programElementId, out midCodeValue, out midCodeSize);
													requestCapacity = (long)midCodeSize;
												}
											}
										} else if(0 == iCount && (5 == treeGridNode.ImageIndex || 16 == treeGridNode.ImageIndex || 36 == treeGridNode.ImageIndex || 48 == treeGridNode.ImageIndex || 49 == treeGridNode.ImageIndex || 50 == treeGridNode.ImageIndex)) {
											if(bStepCalcMode) {
												if(0UL != cellProgramSize) {
													cellProgramSize = (cellProgramSize - 18UL) / 2UL;
												}
											}
											requestCapacity = (long)cellProgramSize;
										}
										requestCapacity = this.RequestCapacityClasterSize(iCount + 1, requestCapacity, lClusterSize);
										int imageIndex = treeGridNode.ImageIndex;
										// Image index 41 discards the size just computed and uses
										// the cluster-adjusted sizes of the UNIT files of kinds 9
										// and 41, added together.
										if(imageIndex == 41) {
											ulong unitFileSize;
											ulong unitExtFileSize;
											ulong dummySize1;
											ulong dummySize2;
											this.m_pcReadWriteCtrl.GetFileDataSize("UNIT", 9, 0UL, null, out unitFileSize, out dummySize1, out dummySize2);
											this.m_pcReadWriteCtrl.GetFileDataSize("UNIT", 41, 0UL, null, out unitExtFileSize, out dummySize1, out dummySize2);
											requestCapacity = this.RequestCapacityClasterSize(iCount + 1, (long)unitFileSize, lClusterSize) + this.RequestCapacityClasterSize(iCount + 1, (long)unitExtFileSize, lClusterSize);
										}
										// Outside pattern 1, image indexes 7 and 39 count twice,
										// or three times in a safety project, so 2048 becomes 4096
										// or 6144.
										if(imageIndex == 7 || 39 == imageIndex) {
											if(1 != iRetPattern) {
												int multiplier = 2;
												if(this.m_pcReadWriteCtrl.IsSafetyProject()) {
													multiplier = 3;
												}
												requestCapacity *= (long)multiplier;
												// Event history is added at index 1 for patterns 4
												// and 5, and always for the other patterns that
												// reach here. Then any EVENT, EVEN2, EVENC and EVENM
												// files on drive iCount + 1 are subtracted,
												// cluster-adjusted.
												bool bAddEventHistory = false;
												if(4 == iRetPattern || 5 == iRetPattern) {
													if(1 == iCount) {
														bAddEventHistory = true;
													}
												} else {
													bAddEventHistory = true;
												}
												if(bAddEventHistory) {
													requestCapacity += this.CalcEventHistorySize(iCount + 1);
													ReadPLCFileData eventFile = plcFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EVENT") && (long)(iCount + 1) == fileData.lDriveType);
													if(null != eventFile) {
														requestCapacity -= this.RequestCapacityClasterSize(iCount + 1, eventFile.lFileSize, lClusterSize);
													}
													ReadPLCFileData even2File = plcFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EVEN2") && (long)(iCount + 1) == fileData.lDriveType);
													if(null != even2File) {
														requestCapacity -= this.RequestCapacityClasterSize(iCount + 1, even2File.lFileSize, lClusterSize);
													}
													ReadPLCFileData evencFile = plcFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EVENC") && (long)(iCount + 1) == fileData.lDriveType);
													if(null != evencFile) {
														requestCapacity -= this.RequestCapacityClasterSize(iCount + 1, evencFile.lFileSize, lClusterSize);
													}
													ReadPLCFileData evenmFile = plcFileTree.FileList.Find((ReadPLCFileData fileData) => fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EVENM") && (long)(iCount + 1) == fileData.lDriveType);
													if(null != evenmFile) {
														requestCapacity -= this.RequestCapacityClasterSize(iCount + 1, evenmFile.lFileSize, lClusterSize);
													}
												}
											}
											// Only the image index passed to the online difference
											// becomes 40; the node itself is unchanged.
											if(39 == imageIndex) {
												imageIndex = 40;
											}
										}
										requestCapacity = this.RequestCapacityDiffOnlineFile(iCount + 1, imageIndex, (string)treeGridNode.Cells[1].Value, requestCapacity, FileListOnPrgMemory, plcFileTree.FileList, plcFileList, lClusterSize, bStepCalcMode);
										RequestCapacityTotal += requestCapacity;
									}
									// Runs for every checked node that passed the filters above,
									// even when the sizing block was skipped.
									if(!containSourceInfo) {
										containSourceInfo = this.GetContainSourceInfo(treeGridNode.ImageIndex);
									}
								}
							}
						}
					}
				}
				return RequestCapacityTotal;
			}
		}
	}
}
