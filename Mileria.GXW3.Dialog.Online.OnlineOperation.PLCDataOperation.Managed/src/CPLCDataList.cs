/*
 * Lists the files in the PC-side data of a chosen drive through a communication navigator owned by
 * this instance, and turns them into ReadPLCFileData entries. A static factory probes for an
 * unused sub function number, creates the navigator on it, and takes the file-operation and
 * offline-data proxies from it. Dispose releases those two proxies and deletes the navigator under
 * the same number. Each listing call clears the file-list cache, saves the current drive and
 * switches to the requested one. It then gets an entry count from a prepare step, fetches that
 * many entries, filters them and puts the old drive back; on failure it returns the last composite
 * error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Utility.Managed.Online;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// PLCデータ一式を扱う機能を提供するクラスです。
	/// 本プロダクトでは、CPUとの通信に2系統系（INダイアログ用、機種選択用）使っている。2系統同時にINダイアログで通信することがあるため、このクラス使用時に、プロダクションする
	/// </summary>
	internal class CPLCDataList : IDisposable
	{
		/// <summary>
		/// Prepare and get are used as a pair: the prepare step reports how many entries exist, so
		/// the caller can size the array that the get step fills.
		/// </summary>
		private delegate PLCOpeResult PrepareDelegate(string szDirectoryName, out int iFileCount );
		private delegate PLCOpeResult GetDelegate(ref ST_FILELIST[] lsFileList);

		private const int iFunctionID0 = 0x03;			// CPUServiceに公開しているFunctionID0
		private const int iFunctionID = 0x3e;			// CPUServiceに公開しているFunctionID
		private const int iSubFuctionID = 0x02;	// CPUServiceに公開しているSubFunctionID

		/// <summary>
		/// This prefix is passed as the directory for drives 0 to 2, and is left off for drive 3
		/// and, when the support pattern is 4 or 5, for drive 0.
		/// </summary>
		private const string MelprjFolder = "$MELPRJ$\\";

		/// <summary>
		/// CommunicationController機能を提供するクラス
		/// </summary>
		private ICommunicationServiceProxy ICommunicationService;

		/// <summary>
		/// 通信機能を提供する。
		/// </summary>
		private IDNaviLiteProxy IDNaviLite;
				
		/// <summary>
		/// ファイル操作機能を提供する。
		/// </summary>
		private IDNavi_FileOperationLiteProxy IDNaviFileOperationLite;

		/// <summary>
		/// PC内PLCファイルデータ取扱い機能を提供する。
		/// </summary>
		private IDNavi_PcOfflineDataLiteProxy IDNavi_PcOfflineDataLite;

		/// <summary>
		/// インスタンスを識別するid
		/// </summary>
		private readonly int iCreateId;

		/// <summary>
		/// PLCデータ一式を扱う機能を提供するインスタンスの生成
		/// </summary>
		/// <returns>PLCデータ一式を扱う機能を提供するインスタンス</returns>
		public static CPLCDataList CreateCPLCDataList()
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => "CreateCPLCDataList()", null))
			{
				CPLCDataList	ret	= null;
				GXTraceIO.SetResult(trace, () => ret);

				ICommunicationServiceProxy ICommunicationService = GetICommunicationService();
				
				if (ICommunicationService != null)
				{
					IDNaviLiteProxy IDNaviLite = null;

					int iFunctionID2 = 0;
					bool r = true;

					// This finds the first sub function number above iSubFuctionID that has no
					// navigator yet. If numbers 3 and 4 are taken, the loop tests 3, then 4, then
					// 5, stops when 5 is free, and leaves iFunctionID2 at 3.
					while(r)
					{
						iFunctionID2++;
						r = ICommunicationService.IsExistDNavi(iFunctionID, iSubFuctionID + iFunctionID2);
					}

					// This number is kept in the instance, and Dispose passes it to DeleteDNavi,
					// so the navigator created here is the one removed later.
					int iID = iSubFuctionID + iFunctionID2;

					// If the communication service is missing or CreateDNavi returns null, ret
					// stays null, so callers must check the result before use.
					IDNaviLite = ICommunicationService.CreateDNavi(iFunctionID, iID);
					if(IDNaviLite != null)
					{
						IDNavi_FileOperationLiteProxy IDNaviFileOperationLite = IDNaviLite.GetDNavi_FileOperationProxy();
						IDNavi_PcOfflineDataLiteProxy IDNavi_PcOfflineDataLite = IDNaviLite.GetDNavi_PcOfflineDataProxy();
						ret = new CPLCDataList(ICommunicationService, IDNaviLite, IDNaviFileOperationLite, IDNavi_PcOfflineDataLite, iID);
					}
				}

				return ret;
			}
		}
		
		/// <summary>
		/// CommunicationController機能を提供するインスタンスを返す。
		/// </summary>
		/// <returns>CommunicationController機能を提供するインスタンス</returns>
		private static ICommunicationServiceProxy GetICommunicationService()
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => "GetICommunicationService()", null))
			{
				ICommunicationServiceProxy	ret	= null;
				GXTraceIO.SetResult(trace, () => ret);
					
				// The provider is disposed right after the lookup, but the service object it
				// returned is kept and used by the new instance.
				using (PlatformProviderProxy provider = new PlatformProviderProxy())
				{
					ret	= provider.GetCommunicationService();
				}
				
				return	ret;
			}
		}

		/// <summary>
		/// プライベートコンストラクタ
		/// </summary>
		/// <param name="iCommunication">通信を提供する。</param>
		/// <param name="iDNaviLite">IDNaviLite機能を提供する</param>
		/// <param name="iDNaviFileLite">ファイル操作機能を提供する。</param>
		/// <param name="iDNaviPcOfflineDataLite">PC内PLCファイル取扱い機能を提供する。</param>
		/// <param name="createdId">CommunicationController.CreateDNaviで採番されたid</param>
		private CPLCDataList(ICommunicationServiceProxy iCommunication, IDNaviLiteProxy iDNaviLite, IDNavi_FileOperationLiteProxy iDNaviFileLite, IDNavi_PcOfflineDataLiteProxy iDNaviPcOfflineDataLite, int createdId)
		{
			using (GXTrace<TracePLCDialong>.TraceIO(() => "CPLCDataList()", null))
			{
				this.ICommunicationService = iCommunication;
				this.IDNaviLite = iDNaviLite;
				this.IDNaviFileOperationLite = iDNaviFileLite;
				this.IDNavi_PcOfflineDataLite = iDNaviPcOfflineDataLite;
				this.iCreateId = createdId;
			}
		}

		/// <summary>
		/// リソースの解放
		/// </summary>
		void IDisposable.Dispose()
		{
			using (GXTrace<TracePLCDialong>.TraceIO(() => "CPLCDataList.Dispose()", null))
			{
				// Both proxies are released before the navigator that supplied them is deleted.
				// Dispose is an explicit interface member, so it runs only through an IDisposable
				// reference or a using block.
				if (this.IDNavi_PcOfflineDataLite != null)
				{
					this.IDNavi_PcOfflineDataLite.ReleasePcOfflineData();
				}

				if (this.IDNaviFileOperationLite != null)
				{
					this.IDNaviFileOperationLite.ReleaseFileOperation();
				}

				if (this.ICommunicationService != null)
				{
					// The function ID and stored id match the pair given to CreateDNavi in the
					// factory.
					this.ICommunicationService.DeleteDNavi(iFunctionID, iCreateId);
				}
			}
		}
	

		/// <summary>
		/// ドライブ番号を設定する。
		/// </summary>
		/// <param name="usDriveNo">ドライブ番号</param>
		/// <returns>結果情報</returns>
		private PLCOpeResult SetDriveData(int usDriveNo)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("SetDriveData({0})", usDriveNo), null))
			{
				// The cast to ushort keeps the low 16 bits, so 3 stays 3 but 65539 would also
				// become 3.
				PLCOpeResult	ret	= (PLCOpeResult)this.IDNavi_PcOfflineDataLite.SetDriveData((ushort)usDriveNo);
				GXTraceIO.SetResult(trace, () => ret);
				
				return	ret;
			}
		}

		/// <summary>
		/// ドライブ番号を取得する。
		/// </summary>
		/// <param name="usDriveNo">ドライブ番号</param>
		/// <returns>結果情報</returns>
		private PLCOpeResult GetDriveData(out ushort usDriveNo)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => "GetDriveData()", null))
			{
				// 0xffff is written first, so the out value is defined even if the service leaves
				// the ref argument unchanged.
				usDriveNo	= 0xffff;
				PLCOpeResult	ret	= (PLCOpeResult)this.IDNavi_PcOfflineDataLite.GetDriveData(ref usDriveNo);
				GXTraceIO.SetResult(trace, () => ret);
				
				return	ret;
			}
		}
		
		/// <summary>
		/// ファイルリストキャッシュのクリアを行う。
		/// </summary>
		/// <returns>結果情報</returns>
		private PLCOpeResult ClearPCFileListCash()
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => "ClearPCFileListCash()", null))
			{
				PLCOpeResult	ret	= (PLCOpeResult)this.IDNaviFileOperationLite.ClearPCFileListCash();
				GXTraceIO.SetResult(trace, () => ret);
				
				return	ret;
			}
		}

		/// <summary>
		/// フォルダ内のファイルのリストを準備する
		/// </summary>
		/// <param name="szDirectoryName">フォルダ名</param>
		/// <param name="iFileCount">フォルダ内のファイル数(ファイルの長さが255以上は含まない)</param>
		/// <returns>結果情報。S合格。E不合格</returns>
		private PLCOpeResult GetAllFileList_PC_PrepareDataForLFN(string szDirectoryName, out int iFileCount)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetAllFileList_PC_PrepareDataForLFN({0})", szDirectoryName), null))
			{
				iFileCount	= 0;
				// The count is set to 0 before the call, so a failing service call still leaves a
				// defined out value.
				PLCOpeResult	ret	= (PLCOpeResult)this.IDNaviFileOperationLite.GetAllFileList_PC_PrepareDataForLFN(szDirectoryName, ref iFileCount);
				GXTraceIO.SetResult(trace, () => ret);
				
				return	ret;
			}
		}

		/// <summary>
		/// フォルダ内のファイルのリストを準備する
		/// </summary>
		/// <param name="szDirectoryName">フォルダ名</param>
		/// <param name="iFileCount">フォルダ内のファイル数(ファイルの長さが255以上は含まない)</param>
		/// <returns>結果情報。S合格。E不合格</returns>
		private PLCOpeResult GetAllFileList_PC_PrepareDataForLFN_WithoutTitle(string szDirectoryName, out int iFileCount)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetAllFileList_PC_PrepareDataForLFN_WithoutTitle({0})", szDirectoryName), null))
			{
				iFileCount	= 0;
				PLCOpeResult	ret	= (PLCOpeResult)this.IDNaviFileOperationLite.GetAllFileList_PC_PrepareDataForLFN_WithoutTitle(szDirectoryName, ref iFileCount);
				GXTraceIO.SetResult(trace, () => ret);
				
				return	ret;
			}
		}

		/// <summary>
		/// フォルダ内のファイルのリストを準備する
		/// </summary>
		/// <param name="szDirectoryName">フォルダ名</param>
		/// <param name="iFileCount">フォルダ内のファイル数(ファイルの長さが255以上は含まない)</param>
		/// <returns>結果情報。S合格。E不合格</returns>
		private PLCOpeResult GetAllFileList_PC_PrepareTitle(string szDirectoryName, out int iFileCount)
		{
			using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetAllFileList_PC_PrepareTitle({0})", szDirectoryName), null))
			{
				// No service call is made here. A count of 0 means the shared method builds an
				// empty array and skips the get step.
				iFileCount	= 0;
				return	PLCOpeResult.PcOpe_Success;
			}
		}

		/// <summary>
		/// 最後に発生した複合エラーコードを取得する
		/// </summary>
		/// <returns>結果情報</returns>
		private PLCOpeResult GetLastCompositeErrorCode()
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => "GetLastCompositeErrorCode()", null))
			{
				UInt32	uRet = 0;
				GXTraceIO.SetResult(trace, () => uRet);
				// uRet starts at 0 and is cast straight to PLCOpeResult, so the raw composite code
				// becomes the result value.
				IDNaviLite.GetLastCompositeErrorCode(ref uRet);
				return (PLCOpeResult)uRet;
			}
		}

		/// <summary>
		/// 準備データよりフォルダ・ファイル名等情報を取得する
		/// </summary>
		/// <param name="lsFileList">ファイルリスト構造体</param>
		/// <returns></returns>
		private PLCOpeResult GetAllFileList_PC_GetDataForLFN(ref ST_FILELIST[] lsFileList)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => "GetAllFileList_PC_GetDataForLFN()", null))
			{
				PLCOpeResult	ret	= (PLCOpeResult)this.IDNaviFileOperationLite.GetAllFileList_PC_GetDataForLFN(ref lsFileList);
				GXTraceIO.SetResult(trace, () => ret);
				
				return	ret;
			}
		}

		/// <summary>
		/// 準備データよりフォルダ・ファイル名等情報を取得する
		/// </summary>
		/// <param name="lsFileList">ファイルリスト構造体</param>
		/// <returns></returns>
		private PLCOpeResult GetAllFileList_PC_GetTitle(ref ST_FILELIST[] lsFileList)
		{
			using (GXTrace<TracePLCDialong>.TraceIO(() => "GetAllFileList_PC_GetTitle()", null))
			{
				// The array is left as the caller passed it, and success is returned.
				return	PLCOpeResult.PcOpe_Success;
			}
		}
		
		/// <summary>
		/// PC側のファイル情報を取得する
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lstReadPLCFile">BGFDR_ReadPLCFileのリスト情報</param>
		/// <returns>結果情報</returns>
		internal PLCOpeResult GetPcFileList(int iDriveNo, ref List<ReadPLCFileData> lstReadPLCFile)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetPcFileList({0})", iDriveNo), null))
			{
				// The standard listing pairs the LFN prepare step with the LFN get step.
				PLCOpeResult ret = this.GetPcFileListShared(iDriveNo, ref lstReadPLCFile, new PrepareDelegate(this.GetAllFileList_PC_PrepareDataForLFN), new GetDelegate(this.GetAllFileList_PC_GetDataForLFN));
				GXTraceIO.SetResult(trace, () => ret);
				return ret;
			}
		}

		/// <summary>
		/// PC側のファイル情報を取得する
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lstReadPLCFile">BGFDR_ReadPLCFileのリスト情報</param>
		/// <returns>結果情報</returns>
		internal PLCOpeResult GetPcFileListWithoutTitle(int iDriveNo, ref List<ReadPLCFileData> lstReadPLCFile)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetPcFileListWithoutTitle({0})", iDriveNo), null))
			{
				// Only the prepare step differs from GetPcFileList; entries are fetched by the
				// same LFN getter.
				PLCOpeResult ret = this.GetPcFileListShared(iDriveNo, ref lstReadPLCFile, new PrepareDelegate(this.GetAllFileList_PC_PrepareDataForLFN_WithoutTitle), new GetDelegate(this.GetAllFileList_PC_GetDataForLFN));
				GXTraceIO.SetResult(trace, () => ret);
				return ret;
			}
		}

		/// <summary>
		/// PC側のファイル情報を取得する
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lstReadPLCFile">BGFDR_ReadPLCFileのリスト情報</param>
		/// <returns>結果情報</returns>
		internal PLCOpeResult GetPcTitleList(int iDriveNo, List<ReadPLCFileData> lstReadPLCFile)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetPcTitleList({0})", iDriveNo), null))
			{
				// With the title pair, the prepare step reports zero entries, so the conversion
				// receives an empty list.
				PLCOpeResult ret = this.GetPcFileListShared(iDriveNo, ref lstReadPLCFile, new PrepareDelegate(this.GetAllFileList_PC_PrepareTitle), new GetDelegate(this.GetAllFileList_PC_GetTitle));
				GXTraceIO.SetResult(trace, () => ret);
				return ret;
			}
		}

		/// <summary>
		/// PC側のファイル情報を取得する
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lstReadPLCFile">BGFDR_ReadPLCFileのリスト情報</param>
		/// <returns>結果情報</returns>
		private PLCOpeResult GetPcFileListShared(int iDriveNo, ref List<ReadPLCFileData> lstReadPLCFile, PrepareDelegate PrepareFunc, GetDelegate GetFunc)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetPcFileListShared({0})", iDriveNo), null))
			{
				// The result of clearing the cache gates the whole sequence below, although the
				// prefix and the support pattern are still worked out when the clear fails.
				PLCOpeResult	ret	= this.ClearPCFileListCash();
				GXTraceIO.SetResult(trace, () => ret);

				string szMelPRJ;
				if(3 == iDriveNo)
				{
					//内蔵SRAM時は先頭に$MELPRJ$\  なし
					szMelPRJ = "";
				}
				else
				{
					//0,1,2 時は先頭に$MELPRJ$\  有
					szMelPRJ = MelprjFolder;
				}

				IHWInfoProvider	HWInfoProvider;
				new ServiceProvider().ProvideService (out HWInfoProvider);
				// The pattern is used both for the drive-0 prefix rule below and in the
				// conversion, where values 4 and 5 turn on the csv branch.
				int pattern = HWInfoProvider.GetSupportInfo(1ul, 26300ul);
				// With pattern 4 or 5, drive 0 also loses the prefix, so only drives 1 and 2 keep
				// it in that case.
				if((4 == pattern) || (5 == pattern))
				{
					if(0 == iDriveNo)
					{
						//内蔵メモリ時は先頭に$MELPRJ$\  なし
						szMelPRJ = "";
					}
				}
				
				if (ret == PLCOpeResult.PcOpe_Success)
				{
					ushort usOldDrive = 0;

					// The current drive is read first so that it can be put back after the listing
					// has been taken from the requested drive.
					ret	= this.GetDriveData(out usOldDrive);

					if (ret == PLCOpeResult.PcOpe_Success)
					{
						ret	= this.SetDriveData(iDriveNo);

						if (ret == PLCOpeResult.PcOpe_Success)
						{
							int iFileCount	= 0;
							// The prefix, or an empty string, is the directory that the prepare
							// step scans on the drive that was just selected.
							ret	= PrepareFunc(szMelPRJ, out iFileCount);

							if (ret == PLCOpeResult.PcOpe_Success)
							{
								// The array is sized from the prepare count. A count of 0 gives an
								// empty array and no get call.
								ST_FILELIST[] lpstFileList	= new ST_FILELIST[iFileCount];

								if (iFileCount > 0)
								{
									ret	= GetFunc(ref lpstFileList);
								}
								// The conversion runs even when the get step failed, so the
								// caller's list is replaced in that case too.
								lstReadPLCFile = ST_FILELIST2ReadPLCFileDataList(lpstFileList.ToList(), pattern, iDriveNo);

								if (ret == PLCOpeResult.PcOpe_Success)
								{
									// The old drive is written back only when every earlier step
									// succeeded, and the result of that write is not checked.
									this.SetDriveData(usOldDrive);
								}
							}
						}
					}
				}
				// Any failure code is replaced by the navigator's last composite error code, so
				// the step that failed is not reported separately.
				if(ret != PLCOpeResult.PcOpe_Success)
				{
					ret	= GetLastCompositeErrorCode();
				}
				return ret;
			}
		}

		/// <summary>
		/// PC側のファイル情報を取得する
		/// </summary>
		/// <param name="iDriveNo">ドライブ番号</param>
		/// <param name="lstReadPLCFile">BGFDR_ReadPLCFileのリスト情報</param>
		/// <returns>結果情報</returns>
		internal PLCOpeResult GetPcFileListCalcProfile(int iDriveNo, ref List<ReadPLCFileData> lstReadPLCFile,string szFolderPass)
		{
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetPcFileListCalcProfile({0})", iDriveNo), null))
			{
				PLCOpeResult	ret	= this.ClearPCFileListCash();
				GXTraceIO.SetResult(trace, () => ret);

				IHWInfoProvider	HWInfoProvider;
				new ServiceProvider().ProvideService (out HWInfoProvider);
				int pattern = HWInfoProvider.GetSupportInfo(1ul, 26300ul);
				
				if (ret == PLCOpeResult.PcOpe_Success)
				{
					ushort usOldDrive = 0;

					ret	= this.GetDriveData(out usOldDrive);

					if (ret == PLCOpeResult.PcOpe_Success)
					{
						ret	= this.SetDriveData(iDriveNo);

						if (ret == PLCOpeResult.PcOpe_Success)
						{
							int iFileCount	= 0;
							// The caller's folder path is used as given here, and none of the
							// prefix rules of the shared method apply.
							ret = this.GetAllFileList_PC_PrepareDataForLFN(szFolderPass, out iFileCount);

							if (ret == PLCOpeResult.PcOpe_Success)
							{
								ST_FILELIST[] lpstFileList	= new ST_FILELIST[iFileCount];

								if (iFileCount > 0)
								{
									ret	= GetAllFileList_PC_GetDataForLFN(ref lpstFileList);
								}

								//Calc系csvファイルのみ抽出
								lstReadPLCFile = ST_FILELIST2ReadPLCFileDataList(lpstFileList.ToList(), pattern, iDriveNo, false);
								// The conversion above runs with bExclusiveCalcProfile set to
								// false, so under pattern 4 or 5 the csv entries of type 10 are
								// kept. This loop then removes the calc_profile prefix from each
								// result's szFileName.
								foreach(ReadPLCFileData ReadPLCFile in lstReadPLCFile)
								{
									ReadPLCFile.szFileName = ReadPLCFile.szFileName.Replace("$MELPRJ$\\calc_profile\\","");
								}

								if (ret == PLCOpeResult.PcOpe_Success)
								{
									this.SetDriveData(usOldDrive);
								}
							}
						}
					}
				}
				// As in the shared method, a failure is replaced by the last composite error code,
				// and the drive is restored only on success.
				if (ret != PLCOpeResult.PcOpe_Success)
				{
					ret = GetLastCompositeErrorCode();
				}
				return ret;
			}
		}

		/// <summary>
        /// ST_FILELISTをReadPLCFileDataのリストに変更する
		/// </summary>
		/// <param name="lpstFileList">ST_FILELIST</param>
		/// <returns>BGFDR_ReadPLCFileのリスト情報</returns>
		private static List<ReadPLCFileData> ST_FILELIST2ReadPLCFileDataList(List<ST_FILELIST> lpstFileList, int iRetPattern, int iDriveNo = 0, bool bExclusiveCalcProfile = true)
		{
			// The list size is logged as "null" when no list is given, but the loop below reads
			// Count without a null check.
			using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("ST_FILELIST2ReadPLCFileDataList({0},{1})", lpstFileList != null ? lpstFileList.Count.ToString() : "null", iDriveNo), null))
			{
				ReadPLCFileTreeViewData	FileTreeData	= new ReadPLCFileTreeViewData();
				// The trace result reads FileTreeData when it is evaluated, and reports the file
				// count or null.
				GXTraceIO.SetResult(trace, () =>
				{
					if (FileTreeData.FileList == null)
					{
						return null;
					}
					return "ファイル数：" + FileTreeData.FileList.Count.ToString();
				});

				IPLCDataOperationReadController	x	= null;
	            ServiceProvider serviceProvider = new ServiceProvider();
				
				// If no read controller is provided, x stays null and the method returns an empty
				// list.
				serviceProvider.ProvideService<IPLCDataOperationReadController>(out x);

	            List<ST_FILELIST> pstFileList = new List<ST_FILELIST>();

				// Each entry either goes through the csv branch and skips the rest, or goes
				// through the general filter below.
				for(int i=0; i < lpstFileList.Count; i++)
				{
					if( (4 == iRetPattern) || (5 == iRetPattern))
					{
						if(10 == lpstFileList[i].usFileType)		//usFileTypeがGXのバージョン種別の場合
						{
							if (false == bExclusiveCalcProfile)
							{
								// Both spellings are checked because LastIndexOf is
								// case-sensitive, so a name such as "a.Csv" matches neither. An
								// index of 0 is rejected too, so a name that is only ".csv" is
								// left to the general filter.
								int lastcommaIndex = lpstFileList[i].szFileName.LastIndexOf(".csv");
								int lastCOMMAIndex = lpstFileList[i].szFileName.LastIndexOf(".CSV");

								if((0 < lastcommaIndex) || (0 < lastCOMMAIndex))
								{
									// The copy takes every field from the source entry, and only
									// the long name is then replaced with the calc_profile path.
									ST_FILELIST newFileList = default(ST_FILELIST);
									newFileList.bAttribute = lpstFileList[ i ].bAttribute; 
									newFileList.lFileSize = lpstFileList[i].lFileSize;
									newFileList.szFileName = lpstFileList[i].szFileName;
									newFileList.szLFileName = lpstFileList[i].szLFileName;
									newFileList.szTitleData = lpstFileList[i].szTitleData;
									newFileList.usFileType = lpstFileList[i].usFileType;
									newFileList.usLastDay = lpstFileList[i].usLastDay;
									newFileList.usLastTime = lpstFileList[i].usLastTime;
									//$MELPRJ$を削除してしまっているので、calc_profileを追加する ただ先頭に$MELPRJ$\\があるとPC側のフォルダが確定できないので、
									//一旦nullを入れて保存する
									newFileList.szLFileName = null;
									string strLFileName = "$MELPRJ$\\calc_profile\\" + lpstFileList[i].szLFileName;
									newFileList.szLFileName = strLFileName;		//KICK_CURR.csv　が　$MELPRJ$\calc_profile\KICK_CURR.csv になる。
									pstFileList.Add(newFileList);
									// Skipping the general filter matters here: the new long name
									// contains '$', which the filter below would reject.
									continue;
								}
							}
						}
					}

	                // Types 49 and 50 are always dropped.
	                if (lpstFileList[i].usFileType != 49 && lpstFileList[i].usFileType != 50)
					{
						// Entries whose short or long name contains '$' are dropped, while a null
						// or empty name passes this check.
						if (String.IsNullOrEmpty(lpstFileList[i].szFileName) || lpstFileList[i].szFileName.IndexOf('$') == -1)
						{
							if (String.IsNullOrEmpty(lpstFileList[i].szLFileName) || lpstFileList[i].szLFileName.IndexOf('$') == -1)
							{
								// On drive 3 only types 4 and 22 are kept, and any other type is
								// dropped.
								if (iDriveNo == 3)
								{
									if (lpstFileList[i].usFileType == 4)										//★表示しない前提としているが、表示させると、都合が悪いので表示させない。表示すると、CPU側のフォルダに戻れない複雑性が発生する。
									{
										pstFileList.Add(lpstFileList[i]);
									}
									else if (lpstFileList[i].usFileType == 22)								// 内蔵フォルダ内でもフォルダ表示を行うのでFE含める
									{
										pstFileList.Add(lpstFileList[i]);
									}
								}
								else
								{
									// On every other drive, an entry that passes the type and '$'
									// checks is kept whatever its type.
									pstFileList.Add(lpstFileList[i]);
								}
							}
						}
					}
				}

				// The read controller turns the filtered entries into FileTreeData for this drive,
				// and its FileList is what the method returns.
				if (x != null)
				{
					x.toReadPLCFileData(iDriveNo, pstFileList, ref FileTreeData);				// ★32k_1
				}
				else
				{
					// Without a controller an empty list is set, so the return value is not null
					// in that case.
					FileTreeData.FileList = new List<ReadPLCFileData>();
				}

				return FileTreeData.FileList;
			}
		}
	}
}
