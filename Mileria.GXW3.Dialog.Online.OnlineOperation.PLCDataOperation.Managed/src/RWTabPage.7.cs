/*
 * Works out how much space files take on a PLC drive once their sizes are rounded to a cluster
 * size, and builds the write-item list from the dialog's file tree. The rounding helpers pick a
 * cluster size from the drive number and a hardware support value read through IHWInfoProvider,
 * then round a capacity to a multiple of it. RequestCapacityDiffOnlineFile walks the parent
 * dialog's read file tree, finds the entry that matches the drive, file type and name, and
 * subtracts its rounded size from the requested capacity. CalcCallTreeDataSize and
 * CalcSourceInfoDataSize round sizes from m_pcReadWriteCtrl in the same way, and
 * CalcEventHistorySize sums KB-unit sizes from a CPU parameter buffer. CreateFileTreeInformation
 * passes each top-level tree node to a builder chosen by its image index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.HardwareInfo.Managed;

using AdvancedDataGridView;

using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// Tab pages common implementation.
	/// </summary>
	public partial class RWTabPage : UserControl
	{
		/// <summary>
		/// クラスタサイズの補正を行います(補正値を返却します)
		/// </summary>
		private long RequestCapacityClasterSizeHosei(int iDriveNo, long RequestCapacity)
		{
			// Each call creates a new ServiceProvider to get the hardware info provider; the
			// support value read next decides both the cluster size and whether any rounding
			// happens.
			IHWInfoProvider HwProv;
			ServiceProvider ServProv = new ServiceProvider();
			ServProv.ProvideService(out HwProv);

			int miTargetSupport = HwProv.GetSupportInfo(1ul, 26300ul);
			long lClusterSize = 0l;

			if (2 == iDriveNo)
			{
				if (1 == miTargetSupport)
				{
					lClusterSize = 1024l;
				}
				else
				{
					lClusterSize = 32768l;
				}
			}
			else if (4 == iDriveNo)
			{
				// Drive 4 takes its cluster size from the current project's PC type string through
				// PCTypeToClusterSize.
				using (EntityProvider pcEntityProvider = new EntityProvider())
				{
					IProject SelectProjectData = ((IElement)pcEntityProvider.FindRoot(Project.Types.Project.ToString())).FindFirstDescendant(Project.Types.Project) as IProject;
					lClusterSize = this.PCTypeToClusterSize(SelectProjectData.PCTypeString);
				}

			}
			else if (3 == iDriveNo)
			{
				lClusterSize = 512l;
			}
			else if (0 == iDriveNo)
			{
				lClusterSize = 4l;
			}
			// For support value 1 this overrides whatever the drive chose, so the modulo below is
			// 0 and a nonzero request comes back unchanged.
			if (1 == miTargetSupport)
			{//RnPCPU時のファイルサイズ計算は固定の４MBになるためラウンディング処理は不要となる
				lClusterSize = 1l;
			}

			// A zero request returns the cluster size itself, so this method also serves as a
			// cluster-size query; for example, drive 3 with a support value other than 1 returns
			// 512.
			if (0 == RequestCapacity)
			{// 0ならクラスタサイズを返す
				return lClusterSize;
			}

			if ((RequestCapacity % lClusterSize) != 0)
			{// 端数の倍の値にしてやる
				// Rounds up to the next multiple: with a 512 cluster, 1000 becomes (1000/512 + 1)
				// * 512 = 1024, while an exact multiple such as 1024 is left as it is.
				RequestCapacity = ((RequestCapacity / lClusterSize) + 1) * lClusterSize;
			}

			return RequestCapacity;
		}

		/// <summary>
		/// クラスタサイズの補正を行います(補正値を返却します)
		/// </summary>
		private long RequestCapacityClasterSize(int iDriveNo, long RequestCapacity, long lClusterSize)
		{
			IHWInfoProvider HwProv;
			ServiceProvider ServProv = new ServiceProvider();
			ServProv.ProvideService(out HwProv);

			// The lClusterSize argument is the default; it is replaced only for support values 1,
			// 4 and 5 and only for drive numbers that one of the branches names.
			int miTargetSupport = HwProv.GetSupportInfo(1ul, 26300ul);

			if (1 == miTargetSupport) {
				if (2 == iDriveNo) {
					lClusterSize = 1024l;
				}
				else if (4 == iDriveNo) {
					using (EntityProvider pcEntityProvider = new EntityProvider()) {
						IProject SelectProjectData = ((IElement)pcEntityProvider.FindRoot(Project.Types.Project.ToString())).FindFirstDescendant(Project.Types.Project) as IProject;
						lClusterSize = this.PCTypeToClusterSize(SelectProjectData.PCTypeString);
					}
				}
				else if (3 == iDriveNo) {
					lClusterSize = 512l;
				}
				else if (0 == iDriveNo) {
					lClusterSize = 4l;
				}
				// Because this sits inside the support-value-1 branch, every drive ends with a
				// cluster size of 1 here and the capacity comes back unchanged.
				if (1 == miTargetSupport) {//RnPCPU時のファイルサイズ計算は固定の４MBになるためラウンディング処理は不要となる
					lClusterSize = 1l;
				}
			}
			else if (miTargetSupport == 4 || miTargetSupport == 5) {
				if (2 == iDriveNo) {
					lClusterSize = 32768l; //32KByte
				}
				else if (4 == iDriveNo) {
					lClusterSize = 4096l; //4KByte
				}
				else if (3 == iDriveNo) {
					lClusterSize = 4096l; //4KByte
				}
				else if (0 == iDriveNo) {
					lClusterSize = 4096l; //4KByte
				}
			}

			// A zero capacity or a zero cluster size returns the capacity as given, so no modulo
			// by zero takes place when no cluster size was supplied or chosen.
			if (0 != RequestCapacity && 0 != lClusterSize) {
				if ((RequestCapacity % lClusterSize) != 0) {// 端数の倍の値にしてやる
					// The sign rounds away from zero, because integer division truncates toward
					// zero: with a 4096 cluster, 5000 gives (1 + 1) * 4096 = 8192 and -5000 gives
					// (-1 - 1) * 4096 = -8192.
					long lClusterSizeSign = 0L;
					if (0L < RequestCapacity) {
						lClusterSizeSign = 1L;
					}
					else if (0L > RequestCapacity) {
						lClusterSizeSign = -1L;
					}
					RequestCapacity = ((RequestCapacity / lClusterSize) + lClusterSizeSign) * lClusterSize;
				}
			}
			return RequestCapacity;
		}

		/// <summary>
		/// クラスタサイズの補正を行います(補正値を返却します)
		/// </summary>
		private long RequestCapacityClasterSizeDtl(int iDriveNo, long RequestCapacity)
		{
			long lClusterSize = 0;
			long lRequestCapacity = RequestCapacity;

			// Both paths return the input value: a zero request returns lClusterSize, which is
			// still 0, and any other request comes back as given, with no cluster size applied.
			if (0 == RequestCapacity)
			{// 0なら0を返す
				return lClusterSize;
			}

			return lRequestCapacity;
		}

		/// <summary>
		/// オンライン情報ファイルを差し引いた元々の空きサイズを計算します
		/// </summary>
		/// <param name="iDriveNo"> ドライブ番号 </param>
		/// <param name="RequestCapacity"> 空き企画用空きサイズ </param>
		/// <param name="FileListOnMemory"> オンラインで保存しているファイル情報 </param>
		/// <param name="plcFileList"> CPU作成情報 </param>
		/// <param name="lClusterSize"> クラスタサイズ </param>
		private long RequestCapacityDiffOnlineFile(int iDriveNo, int iFileType, string szFileName, long RequestCapacity, List<ReadPLCFileData> FileListOnPrgMemory, List<ReadPLCFileData> FileListOnMemory, Dictionary<int, ReadPLCFileTreeViewData> plcFileList,
													long lClusterSize, bool bStepCalcMode = false)
		{
			// The trace records the two file lists only as fixed labels and records plcFileList by
			// its count, or as null.
			using (GXTraceIO traceIO = GXTrace<TracePLCDialong>.TraceIO(
					() => String.Format("RequestCapacityDiffOnlineFile({0},{1},{2},{3},{4},{5},{6},{7})",
							iDriveNo, iFileType, szFileName, RequestCapacity, "PrgMemoryList", "FileList", plcFileList != null ? plcFileList.Count.ToString() : "null", bStepCalcMode),
					null))
			{
				GXTraceIO.SetResult(traceIO, () => { return RequestCapacity; });

				//この中でファイルサイズをファイルタイプ毎に所得する
				List<FileTreeItemData> selectList = null;
				// The parent dialog fills selectList from plcFileList; if it stays null, nothing
				// is subtracted and the request is returned unchanged.
				ParentDialog.GetReadFileTree(ref selectList, plcFileList);

				if (bStepCalcMode)
				{
					// Step calculation mode treats the file as being on drive 4, which sends
					// program file types through the drive-4 size logic below.
					iDriveNo = 4;
				}

				//分岐させるサポート情報を取得
				IHWInfoProvider HwProv;
				ServiceProvider provider = new ServiceProvider();
				provider.ProvideService(out HwProv);
				int miTargetSupport = HwProv.GetSupportInfo(1ul, 26300ul);

				if (null != selectList) {
					// When an entry matches both drive and kind, the loop ends once that entry is
					// handled; the branches that check names use continue on a mismatch, so the
					// search goes on.
					for (int iCount = 0; iCount < selectList.Count; iCount++) {
						if (iDriveNo == (int)selectList[iCount].DriveNo
						 && iFileType == (int)selectList[iCount].Kind) {
							if (20 == iFileType 
							 || iFileType == 23 
							 || iFileType == 28
							 || iFileType == 32) {
								// パラメータ、セキュリティ
								if (szFileName.ToUpper(GXW3CultureInfo.CurrentCulture) != selectList[iCount].FileName.ToUpper(GXW3CultureInfo.CurrentCulture)) {
									continue;
								}

								// サイズ情報
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize);
								break;
							}
							else if (5 == iFileType
								  || 16 == iFileType
								  || iFileType == 36
								  || iFileType == 48
								  || iFileType == 49
								  || iFileType == 50
								 ) {
								// プログラム、カスタムライブラリ
								if (szFileName.ToUpper(GXW3CultureInfo.CurrentCulture) != selectList[iCount].FileName.ToUpper(GXW3CultureInfo.CurrentCulture)
								 || iFileType != (int)selectList[iCount].Kind) {
									continue;
								}

								// This is the part of a program file counted against the drive. On
								// drive 4 it is worked out from the online lists or the CPU; on
								// any other drive the tree entry's size is used.
								long lFileOtherSize = 0;
								// サイズ情報
								if (4 == (int)selectList[iCount].DriveNo) {
									// With both memory lists present, the size is the file's total
									// in FileListOnMemory minus its program-memory part; for
									// example, a total of 20000 with matches of 6000 and 2000
									// gives 12000. If either lookup finds nothing, the size is 0.
									if (FileListOnMemory != null && FileListOnPrgMemory != null) {
										ReadPLCFileData readPLCFileData = FileListOnMemory.Find((fileData) => {
											return fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(szFileName.ToUpper(GXW3CultureInfo.CurrentCulture))
												&& (5 == fileData.usFileType || 16 == fileData.usFileType || fileData.usFileType == 36 || fileData.usFileType == 48 || fileData.usFileType == 49 || fileData.usFileType == 50);
										});

										bool sumFlag = false;
										long PrgfileOtherSize = 0;
										// The version from GetFileDataSizeVer selects how the
										// program-memory part is found: 0 uses only the first name
										// match, and any other value sums the first two matches.
										// Version 2 maps to 0 for file types 48, 49 and 50 and to
										// 1 for all others.
										int readFileDateSize = m_pcReadWriteCtrl.GetFileDataSizeVer();
										if (2 == readFileDateSize) {

											if (iFileType == 48 || iFileType == 49 || iFileType == 50) {
												readFileDateSize = 0;
											}
											else {
												readFileDateSize = 1;
											}
										}
										if (0 == readFileDateSize) {
											ReadPLCFileData pcMemoryItem = FileListOnPrgMemory.Find((findData) => {
												return findData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(szFileName.ToUpper(GXW3CultureInfo.CurrentCulture));
											});

											if (pcMemoryItem != null) {
												PrgfileOtherSize = pcMemoryItem.lFileSize;
												sumFlag = true;
											}
										}
										else {
											List<ReadPLCFileData> files = FileListOnPrgMemory.FindAll((findData) => {
												return findData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(szFileName.ToUpper(GXW3CultureInfo.CurrentCulture));
											});
											if (0 < files.Count) {
												//　プログラム本体とソースのサイズの合計（先頭2つ）を使う
												ReadPLCFileData file = files[0];
												if (file != null) {
													PrgfileOtherSize = PrgfileOtherSize + file.lFileSize;
												}
												ReadPLCFileData file2ndItem = (1 < files.Count) ? files[1] : null;
												if (file2ndItem != null) {
													PrgfileOtherSize = PrgfileOtherSize + file2ndItem.lFileSize;
												}
												sumFlag = true;
											}
										}

										lFileOtherSize = (readPLCFileData != null && sumFlag != false) ? readPLCFileData.lFileSize - PrgfileOtherSize : 0;
									}
									else if (1 == miTargetSupport) {
										// Without the memory lists and with support value 1, the
										// tree's own sizes are used: the program memory size in
										// step mode, otherwise the file size.
										if (bStepCalcMode) {
											lFileOtherSize = selectList[iCount].programMemorySize;
										}
										else {
											lFileOtherSize = (long)selectList[iCount].size;
										}
									}
									else {
										// In every other case the size is read from the CPU:
										// CallMethodInvoke runs ReadBinaryFromProgramOnlineEx with
										// the type, name and drive, and its ulFileOtherSize is
										// used.
										lFileOtherSize = (long)((PLCDataOperationCommonCtrl.ProgramSizeContainer)this.CallMethodInvoke(new Func<int, string, int, PLCDataOperationCommonCtrl.ProgramSizeContainer>(this.m_pcReadWriteCtrl.ReadBinaryFromProgramOnlineEx), iFileType, szFileName, iDriveNo)).ulFileOtherSize;
									}
								}
								else {
									lFileOtherSize = (long)selectList[iCount].size;
								}
								// サイズ情報
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, lFileOtherSize, lClusterSize);

								break;
							}
							else if (41 == iFileType) {
								// デバイス情報
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize);

								// After subtracting its own rounded size, type 41 also subtracts
								// the rounded size of a type-9 entry named UNIT on the same drive,
								// if FileListOnMemory holds one.
								ReadPLCFileData unitItem = FileListOnMemory.Find((fileData) => {
									return fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("UNIT") && fileData.lDriveType == iDriveNo && fileData.usFileType == 9;
								});

								if (null != unitItem) {
									// ユニット情報を算出する
									RequestCapacity -= RequestCapacityClasterSize(iDriveNo, unitItem.lFileSize, lClusterSize);
								}

								break;
							}
							else if (7 == iFileType || 40 == iFileType) {
								// ファイルレジスタ / ブロックデバイス
								if (1 == miTargetSupport) {
									break;
								}
								int iDriveCnt = 2;
								// 安全プロジェクトの場合、ファイルレジスタ、ブロックデバイスの書込サイズを増やす
								if (m_pcReadWriteCtrl.IsSafetyProject()) {
								    iDriveCnt = 3;
								}
								
								// The rounded size is taken off twice, or three times for a safety
								// project; for example, 5000 bytes with a 4096 cluster rounds to
								// 8192 and removes 16384.
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize) * iDriveCnt;
							}
							else if (iFileType == 18) {
								// FB定義部はオンライン管理情報が無い為、この計算をパスする
								RequestCapacity = 0;
								break;
							}
							else if (iFileType == 34) {
								// Type 34 subtracts only on drive 2; on any other drive the
								// matching entry ends the loop with no change.
								if (2 != iDriveNo) {
									break;
								}
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize);
							}
							else if (iFileType == 30 || iFileType == 29) {
								string src = szFileName.ToUpper(GXW3CultureInfo.CurrentCulture);
								string dst = selectList[iCount].FileName.ToUpper(GXW3CultureInfo.CurrentCulture);

								if (!string.Equals(src, dst)) {
									continue;
								}
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize);
							}
							else {
								RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize);
							}
							break;
						}

						// This runs only for entries that did not match on drive and kind. A
						// type-34 request on drive 3 also subtracts any same-named entry whose
						// kind is FileRegstor, and the scan carries on, so several such entries
						// can each be subtracted.
						if (34 == iFileType &&
							3 == iDriveNo &&
							szFileName.ToUpper(GXW3CultureInfo.CurrentCulture) == selectList[iCount].FileName.ToUpper(GXW3CultureInfo.CurrentCulture) &&
							TreeItemKind.FileRegstor == selectList[iCount].Kind) {
							RequestCapacity -= RequestCapacityClasterSize(iDriveNo, (long)selectList[iCount].size, lClusterSize);
						}
					}

					// After the scan, support value 1 with type 7 subtracts the Read tab page's
					// m_System_CPUParameterSize, rounded for the drive.
					if (1 == miTargetSupport && 7 == iFileType) {
						RWTabPage RWTabPageItem = ParentDialog.GetRWTabPage(Mode.Read);
						// System CPUパラメータ
						RequestCapacity -= RequestCapacityClasterSize(iDriveNo, RWTabPageItem.m_System_CPUParameterSize, lClusterSize);
					}
				}

				return RequestCapacity;
			}
		}

		/// <summary>
		/// CallTreeInfo作成時のサイズを算出
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lClusterSize">クラスタサイズ</param>
		/// <returns>CallTreeInfo作成時のサイズ</returns>
		private long CalcCallTreeDataSize(int iDriveNo, long lClusterSize)
		{
			long lCalleTreeSize = 0;
			UInt64 CallTreeInfoCapacity = 0;
			UInt64 t1 = 0;
			UInt64 t2 = 0;
			// サポート情報取得
			IHWInfoProvider HwProv;
			ServiceProvider ServProv = new ServiceProvider();
			ServProv.ProvideService(out HwProv);
			int miTargetSupport = HwProv.GetSupportInfo(1ul, 26300ul);

			// プロジェクトファルダー情報を取得
			EntityProvider pcEntityProvider = new EntityProvider();
			// The Id of the first ProjectFolder under the project root is passed to
			// GetFileDataSize to identify what to size.
			IElement pstIProjectFolders = ((IElement)pcEntityProvider.FindRoot(Project.Types.Project.ToString())).FindDescendants(Project.Types.ProjectFolder)[0];
			// CallTreeInfo作成前の容量情報取得
			m_pcReadWriteCtrl.GetFileDataSize("CallTreeInfo", 30, pstIProjectFolders.Id, null, out CallTreeInfoCapacity, out t1, out t2);
			lCalleTreeSize = (long)CallTreeInfoCapacity;

			// With support value 1 the raw size is returned; with any other value it is rounded
			// through RequestCapacityClasterSize, using lClusterSize as the default.
			if (1 != miTargetSupport) {
				// CallTreeInfo作成前のクラスターサイズ情報を取得
				lCalleTreeSize = RequestCapacityClasterSize(iDriveNo, (long)CallTreeInfoCapacity, lClusterSize);
			}
			return lCalleTreeSize;
		}

		/// <summary>
		/// SourceInfo作成時のサイズを算出
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lClusterSize">クラスタサイズ</param>
		/// <returns>SourceInfo作成時のサイズ</returns>
		private long CalcSourceInfoDataSize(int iDriveNo, long lClusterSize)
		{
			long lSourceInfoSize = 0;
			UInt64 SourceInfoCapacity = 0;
			UInt64 t1 = 0;
			UInt64 t2 = 0;
			// サポート情報取得
			IHWInfoProvider HwProv;
			ServiceProvider ServProv = new ServiceProvider();
			ServProv.ProvideService(out HwProv);
			int miTargetSupport = HwProv.GetSupportInfo(1ul, 26300ul);

			// プロジェクトファルダー情報を取得
			EntityProvider pcEntityProvider = new EntityProvider();
			IElement pstIProjectFolders = ((IElement)pcEntityProvider.FindRoot(Project.Types.Project.ToString())).FindDescendants(Project.Types.ProjectFolder)[0];
			// SourceInfo作成前の容量情報取得
			m_pcReadWriteCtrl.GetFileDataSize("SourceInfo", 29, pstIProjectFolders.Id, null, out SourceInfoCapacity, out t1, out t2);

			// Uses the same rule as CalcCallTreeDataSize: the raw size for support value 1,
			// otherwise the rounded size.
			if (1 == miTargetSupport) {
				lSourceInfoSize = (long)SourceInfoCapacity;
			}
			else {
				// SourceInfo作成前のクラスターサイズ情報を取得
				lSourceInfoSize = RequestCapacityClasterSize(iDriveNo, (long)SourceInfoCapacity, lClusterSize);
			}
			return lSourceInfoSize;
		}

		/// <summary>
		/// CPUに保存されているイベント履歴の容量を取得する
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <returns>イベント履歴容量</returns>
		private long CalcEventHistorySize(int iDriveNo)
		{
			long retEventHistorySize = 0;
			List<byte> ptBuf = new List<byte>();

			ST_PARAM_CPU_INFO stRequestInfo = null;

			using (EntityProvider EntityProv = new EntityProvider())
			{
				IProject SelectProjectData = (IProject)((IElement)EntityProv.FindRoot(Project.Types.Project.ToString())).FindFirstDescendant(Project.Types.Project);
				stRequestInfo = new ST_PARAM_CPU_INFO(SelectProjectData.PCType, SelectProjectData.ExecMode);
			}
			ServiceProvider ServProv = new ServiceProvider();
			IPLCFormatController pcPLCFormatCtrl = null;
			ServProv.ProvideService(out pcPLCFormatCtrl);

			// The buffer layout depends on the CPU series. M2G series reads item 13575 and takes
			// the drive from the low nibble of byte 14; other series read item 13572 and use byte
			// 8. A drive mismatch returns 0.
			if (Project.PcSeries.M2GSeries == this.m_pcReadWriteCtrl.GetCpuSeries())
			{
				//ファイルサイズ取得
				pcPLCFormatCtrl.GetPLCData_CPU(stRequestInfo,
					(UInt16)13575,
					ptBuf);

				//ファイルストア
				if (iDriveNo == (ptBuf[14] & 0x0F))
				{
					// A little-endian 16-bit count in KB from bytes 16 and 17: bytes 0x02 and 0x01
					// give 0x0102 = 258, and 258 * 1024 = 264192.
					retEventHistorySize += ptBuf[17] << 8;
					retEventHistorySize += ptBuf[16];
					retEventHistorySize *= 1024;

					// The variable-length lists must be skipped in order to reach the
					// error-history value. Each list is a 2-byte count followed by that many
					// 2-byte entries; for example, 3 user events put the next count at 20 + 6 =
					// 26.
					int iIndex = 0;

					// ユーザイベント情報
					int iUserEventCount = ptBuf[19] << 8;
					iUserEventCount += ptBuf[18];
					iIndex = 20 + iUserEventCount * 2;

					// デバイスアラーム情報
					int iDevAlarmCount = ptBuf[iIndex + 1] << 8;
					iDevAlarmCount += ptBuf[iIndex];
					iIndex += 2;
					iIndex += iDevAlarmCount * 2;

					// マスクデバイス情報
					int iDevMaskCount = ptBuf[iIndex + 1] << 8;
					iDevMaskCount += ptBuf[iIndex];
					iIndex += 2;
					iIndex += iDevMaskCount * 2;

					// エラー履歴
					long lCPUErrCount = ptBuf[iIndex + 1] << 8;
					lCPUErrCount += ptBuf[iIndex];
					// The error-history value is also in KB and is added to the stored total.
					lCPUErrCount *= 1024;

					retEventHistorySize += lCPUErrCount;
				}
			}
			else
			{
				//ファイルサイズ取得
				pcPLCFormatCtrl.GetPLCData_CPU(stRequestInfo,
					(UInt16)13572,
					ptBuf);
				//ファイルストア
				if (iDriveNo == (ptBuf[8] & 0x0F))
				{
					// Same KB encoding, taken from bytes 10 and 11 for the other series.
					retEventHistorySize += ptBuf[11] << 8;
					retEventHistorySize += ptBuf[10];
					retEventHistorySize *= 1024;
				}
			}
			return retEventHistorySize;
		}

		/// <summary>
		/// PLCファイル作成情報生成
		/// </summary>
		/// <param name="FileTreeList">FileTreeList</param>
		/// <param name="treeGridView">TreeGridView</param>
		/// <param name="bVeifySeq">bVeifySeq</param>
		/// <returns>PLCファイル作成情報</returns>
		protected PcReadWriteItemDataList CreateFileTreeInformation(List<FileTreeItemData> FileTreeList, TreeGridView treeGridView, bool bVeifySeq = false)
		{
			PcReadWriteItemDataList dataList = new PcReadWriteItemDataList();
			List<PcReadWriteItemData> itemDataList = new List<PcReadWriteItemData>();

			// Only the children of the first root node are visited, and an empty tree yields a
			// list with no items assigned.
			if (0 < treeGridView.Nodes.Count)
			{
				for (int iCount = 0; iCount < treeGridView.Nodes[0].Nodes.Count; iCount++)
				{
					TreeGridNode pcTreeGridNode = treeGridView.Nodes[0].Nodes[iCount];

					// Parameter nodes run the CPU/system builder first, then each of the other
					// parameter builders in turn against the same node and shared item list.
					if (6 == pcTreeGridNode.ImageIndex)
					{
						/* パラメータ */
						CreateFileTreeInfoParameterCPU_SYSTEM(FileTreeList, pcTreeGridNode, itemDataList);

						/* その他配下のユニットパラメータ,拡張ユニットパラメータ,Profinetボード配置情報,Profibusボード配置情報,SSCNET詳細設定情報,OPC UAボード配置情報,モーションユニット情報,メモリカードパラメータ,リモートパスワード情報 */
						CreateFileTreeInfoUnitParameter(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoUnitEXParameter(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoProfinet(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoProfibus(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoSimpleMotion(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoOpcUa(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoMotionUnit(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoMemoryCardParameter(FileTreeList, pcTreeGridNode, itemDataList);
						CreateFileTreeInfoRemotePassword(FileTreeList, pcTreeGridNode, itemDataList);
					}
					else if (12 == pcTreeGridNode.ImageIndex
						 || 42 == pcTreeGridNode.ImageIndex
						 || 45 == pcTreeGridNode.ImageIndex)
					{
						// グローバルラベルフォルダ
						if (!CreateFileTreeInfoGlobalLabel(FileTreeList, pcTreeGridNode, itemDataList))
						{
							// A failing global label builder, or a failing generic
							// CreateFileTreeInfo, returns dataList before ItemDataList is
							// assigned, so items gathered so far are not attached.
							return dataList;
						}
						CreateFileTreeInfoTagFbSetting(FileTreeList, pcTreeGridNode, itemDataList);
					}
					else if (60 == pcTreeGridNode.ImageIndex)
					{
						// ユニットパラメータ(その他配下ではなく、プログラムの上のツリーにユニットパラメータが表示される条件)
						CreateFileTreeInfoSlaveUnitParam(FileTreeList, pcTreeGridNode, itemDataList);
					}
					else if (66 == pcTreeGridNode.ImageIndex) // FileRecord
					{
						CreateFileTreeInfoRecordingSetting(FileTreeList, pcTreeGridNode, itemDataList);
					}
					else if (!CreateFileTreeInfo(FileTreeList, pcTreeGridNode, itemDataList, bVeifySeq, true))
					{
						return dataList;
					}
				}
			}

			// Items are attached only after every top-level node has been handled without failure.
			dataList.ItemDataList = itemDataList;

			return dataList;
		}
	}
}
