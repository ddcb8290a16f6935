/*
 * Checks and runs PLC writes and memory card reads and writes for the memory capacity dialog. Each
 * entry point stores the item list on the first PLC data operation element under the user root. It
 * then gets a controller from a ServiceProvider, gives it the parent window handle and calls it.
 * PLCWriteArrangeCheck turns the checked items into an area bit mask and compares the free space
 * the write controller reports with the requested capacities. It then either reports the shortage
 * or, after the user confirms, deletes files and rearranges memory. The PrepareCheck methods scan
 * item kinds, show messages and return cancellation through ref flags. Bits 1, 2, 4 and 8 belong
 * to drive 2; 256, 512, 1024 and DZDEF_SECT_COMMENT_MEM belong to drive 4. PLCWriteArrangeCheck
 * and MemoryArrangeConfirm share this mapping.
 */
using System;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl : IMemoryCapacity, IDialog, IDisposable
    {
        // メモリカードドライブ・プログラム情報デバイス・コメント情報デバイス メモリ配置
        internal uint PLCWriteArrangeCheck(PcReadWriteItemDataList stPcReadWriteItemDataList, MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl, IntPtr Handle)
        {
            // uiRetCode starts as SUCCESS and only PLCDelete changes it. So the method returns
            // SUCCESS when no early return fires, including when no PLC data operation element is
            // found and nothing is checked at all.
            uint uiRetCode = GlobalConstant.SUCCESS;
            uint uiRet = GlobalConstant.ERROR;
            bool result = false;
            bool deleteCheck = false;
            bool bCancel = false;
            int sectorDelete = 0;
            // The write items are copied into this separate List, so the Clear call before the
            // arrange step cannot empty the saved copy; the copy is put back on the element before
            // PLCDriveMemoryArrange runs.
            List<PcReadWriteItemData> deleteTargetList = new List<PcReadWriteItemData>();

            try
            {
                // 編集用リスト作成
                EntityProvider EntityProvider = new EntityProvider();
                IElement pRootElement = EntityProvider.FindRoot(GlobalConstant.ELEMENT_ROOT_USER);
                IElement[] parentElementList = pRootElement.FindDescendants(Types.OnlineOperationPLCDataOperation);
                if (parentElementList != null)
                {
                    // プログラムデーターを取得
                    IOnlineOperationPLCDataOperation parentElementOnlineOperationPLCDataOperation = parentElementList[0] as IOnlineOperationPLCDataOperation;
                    // Only the first matching element is used. The write list is stored on it
                    // before the write controller is obtained, and the area check and delete file
                    // query run after that.
                    parentElementOnlineOperationPLCDataOperation.SetPlcWriteInformation(stPcReadWriteItemDataList);

                    // 書込み対象リストを退避
                    for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                    {
                        deleteTargetList.Add(stPcReadWriteItemDataList.ItemDataList[i]);
                    }

                    // PLCデータオペレーションサービスプロバイダの作成
                    ServiceProvider PLCDataOperationServiceProvider = new ServiceProvider();
                    Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController PLCDataOperationWriteController = null;
                    // ProvideService fills the controller through an out parameter; a null result
                    // ends the method with ERROR before any dialog is shown.
                    PLCDataOperationServiceProvider.ProvideService(out PLCDataOperationWriteController);
                    if (PLCDataOperationWriteController == null)
                    {
                        return GlobalConstant.ERROR;
                    }
                    PLCDataOperationWriteController.SetHWND(Handle);

                    // エリア用チェック領域作成
                    int iAreaCheck = 0;
                    // PLCWriteAreaCheck fills this array. The checks below read it in triples and
                    // use the second and third slot of each one (1-2, 4-5, 7-8, 10-11, 13-14,
                    // 16-17, 19-20, 22-23), so DZDEF_AREA_DATA_COUNT must be at least 24.
                    int[] p_iAreaDataArray = new int[DZDEF_AREA_DATA_COUNT];
                    // Only checked items add bits, and drive numbers other than 2 and 4 add
                    // nothing. Example: a checked drive 2 item of Kind 5 gives mask 3; adding a
                    // checked drive 4 item of Kind 21 gives 3 | DZDEF_SECT_COMMENT_MEM.
                    for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                    {
                        if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                        {
                            if (2u == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                            {
                                // プログラム・レジスタデータ・ローカルデバイスデータ・ファイルレジスタデータ
                                if ((5 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                 || (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                 || (36 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                                {
                                    // プログラム
                                    iAreaCheck |= 1;
                                    // Program-type kinds set two bits together, so both the first
                                    // and the second area check for this drive run for them.
                                    iAreaCheck |= 2;
                                }
                                else if ((21 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                      || (23 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                                {
                                    // SFC
                                    iAreaCheck |= 8;
                                }
                                else
                                {
                                    // パラメータ
                                    iAreaCheck |= 4;
                                }
                            }
                            if (4u == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                            {
                                // プログラム・レジスタデータ・ローカルデバイスデータ・ファイルレジスタデータ
                                if ((5 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                 || (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                 || (36 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                                {
                                    // プログラム
                                    iAreaCheck |= 256;
                                    // As on drive 2, a program-type kind sets both the 256 and the
                                    // 512 bit, so both drive 4 program checks run.
                                    iAreaCheck |= 512;
                                }
                                // SFC・コメント情報メモリ
                                else if ((21 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                      || (23 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                                      || (36 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                                {
                                    iAreaCheck |= DZDEF_SECT_COMMENT_MEM;
                                }
                                else
                                {
                                    // パラメータ
                                    iAreaCheck |= 1024;
                                }
                            }
                        }
                    }
                    // The request variable is reused for each area. operationNoDelByte collects
                    // bits that end the method with a shortage message; operationDelByte collects
                    // bits for which file deletion and memory arrangement are offered.
                    long p_uiUsableCapacityCardProgramByte = 0;
                    int operationDelByte = 0;
                    int operationNoDelByte = 0;

                    //メモリカード内の領域を確認(書込む場合と書込まない場合のそれぞれのチェック）
                    uiRet = PLCDataOperationWriteController.PLCWriteAreaCheck(iAreaCheck, p_iAreaDataArray);
                    if (uiRet != GlobalConstant.SUCCESS)
                    {
                        return uiRet;
                    }
                    // Drive 2 bits 1, 2, 4 and 8 use request entries 4, 5, 6 and 7 of
                    // selectMemoryCapacityArrayDtl. Example: slot 1 = 1000, slot 2 = 5000, request
                    // 3000; since 1000 < 3000, bit 1 goes to operationNoDelByte.
                    if (1 == (1 & iAreaCheck))
                    {
                        long uiUsableCapacityPrgByte = p_iAreaDataArray[1];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[4].RequestCapacityByte;
                        if (uiUsableCapacityPrgByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 1;
                        }
                        if (p_iAreaDataArray[2] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 1;
                        }
                    }

                    if (2 == (2 & iAreaCheck))
                    {
                        long uiUsableCapacityPrgByte = p_iAreaDataArray[4];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[5].RequestCapacityByte;
                        if (uiUsableCapacityPrgByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 2;
                        }
                        if (p_iAreaDataArray[5] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 2;
                        }
                    }

                    if (4 == (4 & iAreaCheck))
                    {
                        long uiUsableCapacityParByte = p_iAreaDataArray[7];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[6].RequestCapacityByte;
                        if (uiUsableCapacityParByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 4;
                        }
                        if (p_iAreaDataArray[8] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 4;
                        }
                    }
                    // For every drive 2 area, a shortage in either slot goes to
                    // operationNoDelByte. A drive 2 area therefore never leads to the delete path.
                    if (8 == (8 & iAreaCheck))
                    {
                        long uiUsableCapacityParByte = p_iAreaDataArray[10];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[7].RequestCapacityByte;
                        if (uiUsableCapacityParByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 8;
                        }
                        if (p_iAreaDataArray[11] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 8;
                        }
                    }
                    // Drive 4 bits 256, 512 and 1024 use request entries 0, 1 and 2. Here a
                    // shortage in the first slot goes to operationNoDelByte and one in the second
                    // slot goes to operationDelByte. Example: slot 13 = 8000, slot 14 = 2000,
                    // request 4000 sets only 256 in operationDelByte.
                    if (256 == (256 & iAreaCheck))
                    {
                        long uiUsableCapacityPrgByte = p_iAreaDataArray[13];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[0].RequestCapacityByte;
                        if (uiUsableCapacityPrgByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 256;
                        }
                        if (p_iAreaDataArray[14] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationDelByte |= 256;
                        }
                    }
                    if (512 == (512 & iAreaCheck))
                    {
                        long uiUsableCapacityPrgByte = p_iAreaDataArray[16];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[1].RequestCapacityByte;
                        if (uiUsableCapacityPrgByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 512;
                        }
                        if (p_iAreaDataArray[17] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationDelByte |= 512;
                        }
                    }
                    if (1024 == (1024 & iAreaCheck))
                    {
                        long uiUsableCapacityParByte = p_iAreaDataArray[19];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[2].RequestCapacityByte;
                        if (uiUsableCapacityParByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= 1024;
                        }
                        if (p_iAreaDataArray[20] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationDelByte |= 1024;
                        }
                    }
                    // The comment memory area uses request entry 3, and shortages in both of its
                    // slots go to operationNoDelByte.
                    if (DZDEF_SECT_COMMENT_MEM == (DZDEF_SECT_COMMENT_MEM & iAreaCheck))
                    {
                        long uiUsableCapacityParByte = p_iAreaDataArray[22];
                        p_uiUsableCapacityCardProgramByte = selectMemoryCapacityArrayDtl[3].RequestCapacityByte;
                        if (uiUsableCapacityParByte < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= DZDEF_SECT_COMMENT_MEM;
                        }
                        if (p_iAreaDataArray[23] < p_uiUsableCapacityCardProgramByte)
                        {
                            operationNoDelByte |= DZDEF_SECT_COMMENT_MEM;
                        }
                    }
                    // No shortage in any checked area means nothing is shown and nothing is
                    // deleted.
                    if (operationNoDelByte == 0 && operationDelByte == 0)
                    {
                        return GlobalConstant.SUCCESS;
                    }
                    // operationNoDelByte wins. Even if operationDelByte is also set, only the
                    // NoDel areas are listed, and the method ends with ERROR.
                    if (operationNoDelByte != 0)
                    {
                        // メモリが足りない旨を通知して終了
                        string WriteEx = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0026);
                        // MemoryArrangeConfirm appends one line per set bit to the message; with
                        // the OK button the result is not examined.
                        MemoryArrangeConfirm(WriteEx, operationNoDelByte, MessageBoxButtons.OK);
                        return GlobalConstant.ERROR;
                    }
                    if (operationDelByte != 0)
                    {
                        // ファイル削除確認
                        string stMemory = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0027);
                        // Answering No returns USER_CANCEL before any file is looked up or
                        // deleted.
                        if (DialogResult.No == MemoryArrangeConfirm(stMemory, operationDelByte, MessageBoxButtons.YesNo))
                        {
                            return GlobalConstant.USER_CANCEL;
                        }

                        // プログラム消去ファイル取得
                        uiRet = PLCDataOperationWriteController.PLCDriveDeleteFileGet(operationDelByte, out sectorDelete);
                        if (uiRet != GlobalConstant.SUCCESS)
                        {
                            return uiRet;
                        }

                        if (sectorDelete != 0)
                        {
                            // The write list held by the element is fetched and stored as the read
                            // information before the delete controller is obtained.
                            parentElementOnlineOperationPLCDataOperation.GetPlcWriteInformation(out stPcReadWriteItemDataList);
                            parentElementOnlineOperationPLCDataOperation.SetPlcReadInformation(stPcReadWriteItemDataList);

                            IPLCDataOperationDeleteController PLCDataOperationDeleteController = null;
                            PLCDataOperationServiceProvider.ProvideService(out PLCDataOperationDeleteController);
                            if (PLCDataOperationDeleteController == null)
                            {
                                return GlobalConstant.ERROR;
                            }
                            PLCDataOperationDeleteController.SetHWND(Handle);

                            // CPU内パラメータチェック
                            result = PrepareCheckPLCDelete(ref PLCDataOperationWriteController, stPcReadWriteItemDataList, ref deleteCheck, ref bCancel);
                            if (bCancel)
                            {
                                return GlobalConstant.USER_CANCEL;
                            }
                            if (result)
                            {
                                // PLCカードパラメータ削除
                                uiRetCode = PLCDataOperationDeleteController.PLCDelete();
                                if (uiRetCode != GlobalConstant.SUCCESS)
                                {
                                    return uiRetCode;
                                }
                            }
                        }

                        // 書込み対象リストを復元し、メモリ配置を実行
                        stPcReadWriteItemDataList.ItemDataList.Clear();
                        stPcReadWriteItemDataList.ItemDataList = deleteTargetList;
                        parentElementOnlineOperationPLCDataOperation.SetPlcWriteInformation(stPcReadWriteItemDataList);

                        // Arrangement uses the same operationDelByte mask that was confirmed. On
                        // success the method returns uiRetCode, which is SUCCESS here.
                        uiRet = PLCDataOperationWriteController.PLCDriveMemoryArrange(operationDelByte);
                        if (uiRet != GlobalConstant.SUCCESS)
                        {
                            return uiRet;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                // Any exception is shown through MemoryCapacityMessage and turned into ERROR,
                // whatever step it came from.
                MemoryCapacityMessage.Instance.ShowMessage(Ex);
                return GlobalConstant.ERROR;
            }
            return uiRetCode;
        }


        /// <summary>
        /// メモリカード読込み
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">読込対象データリスト</param>
        /// <param name="Handle">親画面ハンドル</param>
        /// <param name="szMemCardDataFolderPass">メモリカードデータフォルダパス</param>
        /// <returns>エラーコード</returns>
        public uint MemCardRead(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szMemCardDataFolderPass)
        {
            // Unlike PLCWriteArrangeCheck, this starts as ERROR, so a missing PLC data operation
            // element returns ERROR.
            uint uiRetCode = GlobalConstant.ERROR;

			try
			{
                // 編集用リスト作成
                EntityProvider EntityProvider = new EntityProvider();
                IElement pRootElement = EntityProvider.FindRoot(GlobalConstant.ELEMENT_ROOT_USER);
                IElement[] pElementArray = pRootElement.FindDescendants(Types.OnlineOperationPLCDataOperation);
				if (pElementArray != null)
				{
					// プログラムデーターを取得
					IOnlineOperationPLCDataOperation pOnlineOperationPLCDataOperation = pElementArray[0] as IOnlineOperationPLCDataOperation;
					// The list is stored as read information on the first element found, ahead of
					// obtaining the read controller.
					pOnlineOperationPLCDataOperation.SetPlcReadInformation(stPcReadWriteItemDataList);

					// PLCデータオペレーションサービスプロバイダの作成
					ServiceProvider PLCDataOperationServiceProvider = new ServiceProvider();
					IPLCDataOperationMemCardReadController PLCDataOperationMemCardReadController = null;
					PLCDataOperationServiceProvider.ProvideService(out PLCDataOperationMemCardReadController);
					if (PLCDataOperationMemCardReadController == null)
					{
						return GlobalConstant.ERROR;
					}
					// Folder and window handle are set before MemCardRead.
					PLCDataOperationMemCardReadController.SetTargetFolder(szMemCardDataFolderPass);
					PLCDataOperationMemCardReadController.SetHWND(Handle);
					// The reading flag is true for the duration of the MemCardRead call and is set
					// back once the dialog has been reactivated.
					SetPLCReadingFlg(true);
					uiRetCode = PLCDataOperationMemCardReadController.MemCardRead();
					// The dialog is activated again after the controller returns, and the
					// controller's code is returned unchanged.
					m_PcReadWriteDlg.Activate();
					SetPLCReadingFlg(false);
				}
			}
            catch (System.Exception Ex)
            {
                MemoryCapacityMessage.Instance.ShowMessage(Ex);
                return GlobalConstant.ERROR;
            }
            return uiRetCode;
        }

        /// <summary>
        /// メモリカード書込み
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">書込対象データリスト</param>
        /// <param name="Handle">親画面ハンドル</param>
        /// <param name="szMemCardDataFolderPass">メモリカードデータフォルダパス</param>
        /// <returns>エラーコード</returns>
        internal uint MemCardWrite(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szMemCardDataFolderPass)
        {
            // checkPLC gates the write call; when it does not run, uiRetCode stays ERROR and the
            // convert flag is not reset.
            uint uiRetCode = GlobalConstant.ERROR;
            bool bCancel = false;
            bool checkPLC = false;
			try
			{
                // 編集用リスト作成
                EntityProvider EntityProvider = new EntityProvider();
                IElement pRootElement = EntityProvider.FindRoot(GlobalConstant.ELEMENT_ROOT_USER);
                IElement[] pElementArray = pRootElement.FindDescendants(Types.OnlineOperationPLCDataOperation);
				if (pElementArray != null)
				{
					// プログラムデーターを取得
					IOnlineOperationPLCDataOperation pOnlineOperationPLCDataOperation = pElementArray[0] as IOnlineOperationPLCDataOperation;
					pOnlineOperationPLCDataOperation.SetPlcWriteInformation(stPcReadWriteItemDataList);

                    // PLCデータオペレーションサービスプロバイダの作成
                    ServiceProvider PLCDataOperationServiceProvider = new ServiceProvider();
                    IPLCDataOperationMemCardWriteController PLCDataOperationMemCardWriteController = null;
                    PLCDataOperationServiceProvider.ProvideService(out PLCDataOperationMemCardWriteController);
                    if (PLCDataOperationMemCardWriteController == null)
                    {
                        return GlobalConstant.ERROR;
                    }
                    PLCDataOperationMemCardWriteController.SetHWND(Handle);

                    // プロジェクトのプロパティを取得
                    IElement pProjectRootElement = EntityProvider.FindRoot("Project");
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo OnlineOperationDlgInfo = (pProjectRootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo)) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo;
                    // PLC書込時一括変換設定を取得
                    bool p_bAllConvertFlag = OnlineOperationDlgInfo.GetPLCWriteConvertAllFlag();

                    // A cancel raised by the pre-write check returns USER_CANCEL before the folder
                    // is set or anything is written.
                    checkPLC = PrepareCheckMemCardWrite(stPcReadWriteItemDataList, ref bCancel, p_bAllConvertFlag);
                    if (bCancel)
                    {
                        return GlobalConstant.USER_CANCEL;
                    }
                    if (checkPLC)
                    {
						PLCDataOperationMemCardWriteController.SetTargetFolder(szMemCardDataFolderPass);
						uiRetCode = PLCDataOperationMemCardWriteController.MemCardWrite();
						m_PcReadWriteDlg.Activate();
						// WARNING is mapped to SUCCESS here, so the flag reset below also follows
						// a write that ended with a warning.
						if (GlobalConstant.WARNING == uiRetCode)
						{
							// 警告の場合は成功扱い
							uiRetCode = GlobalConstant.SUCCESS;
						}
                    }
                    if(uiRetCode == GlobalConstant.SUCCESS)
                    {
                        // The batch convert flag is cleared only on SUCCESS; errors and cancels
                        // leave it as it was.
                        OnlineOperationDlgInfo.SetPLCWriteConvertAllFlag(false);
                    }
				}
			}
            catch (System.Exception Ex)
            {
                MemoryCapacityMessage.Instance.ShowMessage(Ex);
                return GlobalConstant.ERROR;
            }
            return uiRetCode;
        }

        /// <summary>
        /// メモリカード書込み前チェック
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">書込対象データリスト</param>
        /// <param name="bCancel">キャンセル有無</param>
        /// <param name="bAllConvertFlag">一括変換フラグ</param>
        /// <returns>チェック結果</returns>
        internal bool PrepareCheckMemCardWrite(PcReadWriteItemDataList stPcReadWriteItemDataList, ref bool bCancel, bool bAllConvertFlag)
        {
            // bCancel is reset first so the caller never sees a value left from an earlier call.
            bCancel = false;
            bool bDependentItemChecked = false;
            bool bRequiredItemChecked = false;
            bool bLabelCompileTarget = false;

            // Checked Kind 35 marks a dependent item and checked Kind 13 a required one. Kinds 9,
            // 5, 16, 36 and 13 trigger the label compile check even when unchecked.
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                PcReadWriteItemData itemData = stPcReadWriteItemDataList.ItemDataList[i];
                if (itemData.Cheked && 35 == itemData.Kind)
                {
                    bDependentItemChecked = true;
                }
                if (itemData.Cheked && 13 == itemData.Kind)
                {
                    bRequiredItemChecked = true;
                }
                if (9 == itemData.Kind || 5 == itemData.Kind || 16 == itemData.Kind || 36 == itemData.Kind || 13 == itemData.Kind)
                {
                    bLabelCompileTarget = true;
                }
            }

            // ラベルのコンパイル状態を確認
            if (bLabelCompileTarget && !checkUnitLabelCompiled())
            {
                // Uncompiled labels show a message and cancel. The dependency check is not
                // reached.
                ShowMessage(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_01_0014, null);
                bCancel = true;
                return true;
            }

            // Example: Kind 35 checked with Kind 13 asks a Yes/No question, and No cancels; Kind
            // 35 checked without Kind 13 shows an error and cancels. Neither being checked passes.
            if (bDependentItemChecked)
            {
                if (bRequiredItemChecked)
                {
                    string szConfirm = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0010);
                    if (DialogResult.No == MemoryCapacityMessage.Instance.ShowSelectDialog(szConfirm, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        bCancel = true;
                        return true;
                    }
                }
                else
                {
                    ShowMessage(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0039, null);
                    bCancel = true;
                    return true;
                }
            }
            // Every path returns true, so callers decide only by bCancel.
            return true;
        }

        /// <summary>
        /// メモリ配置確認メッセージ表示
        /// </summary>
        /// <param name="szData">メッセージ本文</param>
        /// <param name="iDriveSecter">対象領域</param>
        /// <param name="buttons">表示ボタン</param>
        /// <returns>選択結果</returns>
        internal DialogResult MemoryArrangeConfirm(string szData, int iDriveSecter, MessageBoxButtons buttons)
        {
            // The result is szData plus one formatted line per set bit, drive 4 lines first, then
            // drive 2. szFormat gets the drive name and the area name as its two arguments.
            string szDrive2Name, szDrive4Name, szFormat, szLine;
            string szArea1 = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0031);
            string szArea2 = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0032);
            string szArea3 = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0033);
            string szArea4 = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0034);
            szDrive4Name = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0030);
            szDrive2Name = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0028);
            szFormat = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0035);

            // ドライブ4の領域
            if (256 == (iDriveSecter & 256))
            {
                // Area strings 1 to 4 pair with bits 256, 512, 1024 and DZDEF_SECT_COMMENT_MEM
                // here and with 1, 2, 4 and 8 below. Example: 256 | 1024 gives two lines, drive 4
                // with area 1 and drive 4 with area 3.
                szLine = string.Format(szFormat, szDrive4Name, szArea1);
                szData += szLine;
            }
            if (512 == (iDriveSecter & 512))
            {
                szLine = string.Format(szFormat, szDrive4Name, szArea2);
                szData += szLine;
            }
            if (1024 == (iDriveSecter & 1024))
            {
                szLine = string.Format(szFormat, szDrive4Name, szArea3);
                szData += szLine;
            }
            if (DZDEF_SECT_COMMENT_MEM == (iDriveSecter & DZDEF_SECT_COMMENT_MEM))
            {
                szLine = string.Format(szFormat, szDrive4Name, szArea4);
                szData += szLine;
            }

            // ドライブ2の領域
            if (1 == (iDriveSecter & 1))
            {
                szLine = string.Format(szFormat, szDrive2Name, szArea1);
                szData += szLine;
            }
            if (2 == (iDriveSecter & 2))
            {
                szLine = string.Format(szFormat, szDrive2Name, szArea2);
                szData += szLine;
            }
            if (4 == (iDriveSecter & 4))
            {
                szLine = string.Format(szFormat, szDrive2Name, szArea3);
                szData += szLine;
            }
            if (8 == (iDriveSecter & 8))
            {
                szLine = string.Format(szFormat, szDrive2Name, szArea4);
                szData += szLine;
            }
            // The dialog's choice is returned to the caller, with the first button as default.
            return MemoryCapacityMessage.Instance.ShowSelectDialog(szData, buttons, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// PLC書込み前チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        internal bool PrepareCheckPLCWrite(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, PcReadWriteItemDataList stPcReadWriteItemDataList, ref bool bRemoteStopOn, ref bool bCancel, ref bool bWriteProgramFile, bool bAllConvertFlag, ref bool bBootOn)
        {
            // Every ref output is reset first so values passed in by the caller never decide the
            // result.
            bool bCheckRunStatus = false;
            bRemoteStopOn = false;
            bCancel = false;
            bWriteProgramFile = false;
            bool bDependentItemChecked = false;
            bool bRequiredItemChecked = false;
            bBootOn = false;
            bool bLibraryFbFile = false;
            bool bMemoryCardTarget = false;
            bool bLabelCompileTarget = false;
            bool bCpuFunctionTarget = false;

            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                PcReadWriteItemData itemData = stPcReadWriteItemDataList.ItemDataList[i];
                int kind = itemData.Kind;

                // 運転状態の確認要否
                if (itemData.Cheked
                    && (7 == kind || 8 == kind || 9 == kind || 10 == kind || 11 == kind || 24 == kind || 16 == kind || 36 == kind
                     || 13 == kind || 35 == kind || 39 == kind || 40 == kind || 41 == kind || 49 == kind || 50 == kind
                     || 43 == kind || 44 == kind || 46 == kind || 47 == kind || 48 == kind || 53 == kind))
                {
                    bCheckRunStatus = true;
                }
                else
                {
                    // For an item that is unchecked or of another kind, the hardware support query
                    // decides instead; a value of 1 also turns on the run status check. The query
                    // runs once for each such item.
                    IHWInfoProvider hwInfoProvider;
                    new ServiceProvider().ProvideService(out hwInfoProvider);
                    int iSupport = hwInfoProvider.GetSupportInfo(1ul, 31300ul);
                    if (1 == iSupport)
                    {
                        bCheckRunStatus = true;
                    }
                }

                // Only a checked Kind 5 item marks a program file write.
                if (itemData.Cheked && 5 == kind)
                {
                    bWriteProgramFile = true;
                }
                if (itemData.Cheked)
                {
                    // Dependent kinds are 35, 44 and 47, and required kinds are 13, 43 and 46. The
                    // dependency rule below follows the same pattern as in
                    // PrepareCheckMemCardWrite.
                    if (35 == kind || 44 == kind || 47 == kind)
                    {
                        bDependentItemChecked = true;
                    }
                }
                if (itemData.Cheked)
                {
                    if (13 == kind || 43 == kind || 46 == kind)
                    {
                        bRequiredItemChecked = true;
                    }
                }
                // The library FB file and the drive 4 target are detected whether or not the item
                // is checked.
                if (16 == kind && "SlibFbFile" == itemData.FileName)
                {
                    bLibraryFbFile = true;
                }
                if (4u == itemData.DriveNo)
                {
                    bMemoryCardTarget = true;
                }
                if (9 == kind || 5 == kind || 16 == kind || 36 == kind || 13 == kind)
                {
                    bLabelCompileTarget = true;
                }
                // Only checked Kinds 7, 8 and 9 trigger the CPU function support check.
                if (itemData.Cheked)
                {
                    if (7 == kind || 8 == kind || 9 == kind)
                    {
                        bCpuFunctionTarget = true;
                    }
                }
            }

            // CPUの機能対応を確認
            if (bCpuFunctionTarget && !CheckCpuFunctionBit(lpvPCReadWriteCtrl))
            {
                // CheckCpuFunctionBit already showed its own message, so only the cancel flag is
                // set. The checks run in order: CPU function, label compile, label reference,
                // dependency; the first failure stops.
                bCancel = true;
                return true;
            }

            // ラベルのコンパイル状態を確認
            if (bLabelCompileTarget && !checkUnitLabelCompiled())
            {
                ShowMessage(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_01_0014, null);
                bCancel = true;
                return true;
            }

            // ラベルの参照状態を確認
            if (!m_bSourceDataSame)
            {
                // The reference check runs only when m_bSourceDataSame is false, and its error
                // text is appended to the message.
                string szReferenceError = "";
                if (!checkUnitLabelRefarence(stPcReadWriteItemDataList, out szReferenceError))
                {
                    ShowMessage(GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0054) + szReferenceError);
                    bCancel = true;
                    return true;
                }
            }

            if (bDependentItemChecked)
            {
                if (bRequiredItemChecked)
                {
                    string szConfirm = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0010);
                    if (DialogResult.No == MemoryCapacityMessage.Instance.ShowSelectDialog(szConfirm, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        bCancel = true;
                        return true;
                    }
                }
                else
                {
                    ShowMessage(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0039, null);
                    bCancel = true;
                    return true;
                }
            }
            // The run status decision gets every flag gathered above, and its result becomes this
            // method's result.
            return ShowMessageCheckRunStatus(ref lpvPCReadWriteCtrl, stPcReadWriteItemDataList, ref bRemoteStopOn, ref bCancel, ref bWriteProgramFile, bAllConvertFlag, ref bBootOn, bCheckRunStatus, bMemoryCardTarget, bLibraryFbFile);
        }

        /// <summary>
        /// CPUの機能対応ビットを確認
        /// </summary>
        /// <returns>すべて対応している場合true</returns>
        private bool CheckCpuFunctionBit(IPLCDataOperationWriteController PCReadWriteCtrl)
        {
            // A feature is listed when its bit in WorkDeviceNo99 is clear and the project uses it.
            // Example: WorkDeviceNo99[2] = 128 with a matching unit present clears bit 1, so the
            // first string is added and false is returned.
            List<GXW3StringID> unsupportedList = new List<GXW3StringID>();
            if ((WorkDeviceNo99[2] & 1) == 0 && IsIncludeCCIECtrlMetalUnit())
            {
                unsupportedList.Add(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0056);
            }
            if ((WorkDeviceNo99[2] & 128) == 0 && IsIncludeMelsecNseHUnit())
            {
                unsupportedList.Add(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0058);
            }
            if ((WorkDeviceNo99[4] & 1) == 0 && IsIncludeSFCSettingParam())
            {
                unsupportedList.Add(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0075);
            }
            if (0 < unsupportedList.Count)
            {
                // The message is the header string followed by each unsupported item's string, in
                // the order they were found.
                string szMessage = GetString(GXW3StringID.GXW3_ID_STR_US_Q_MEMORY_CAPACITY_SH_02_0055);
                foreach (GXW3StringID stringId in unsupportedList)
                {
                    szMessage += GetString(stringId);
                }
                ShowMessage(szMessage);
            }
            return unsupportedList.Count == 0;
        }

        /// <summary>
        /// 対象ユニット(CC-Link IE制御)の実装有無
        /// </summary>
        private bool IsIncludeCCIECtrlMetalUnit()
        {
            // Null, or no element passing both conditions, gives false. Elements that are not
            // IParameterInfo, or not mounted in the system, are skipped.
            IElement[] unitElements = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (unitElements == null)
            {
                return false;
            }
            foreach (IElement element in unitElements)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo parameterInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (parameterInfo != null && parameterInfo.GetSystemMounting())
                {
                    // Only the element name decides the match; either of the two names is enough.
                    if ("UnitParameter_Port2_Ctrl" == element.Name || "UnitParameter_Ctrl" == element.Name)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 対象ユニット(MELSECNET/H)の実装有無
        /// </summary>
        private bool IsIncludeMelsecNseHUnit()
        {
            // Same search as IsIncludeCCIECtrlMetalUnit, but the match is on the module kind
            // string against two fixed values.
            IElement[] unitElements = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (unitElements == null)
            {
                return false;
            }
            foreach (IElement element in unitElements)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo parameterInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                if (parameterInfo != null && parameterInfo.GetSystemMounting())
                {
                    string szModuleKind = parameterInfo.GetModuleKindStr();
                    if ("QJ71LP21" == szModuleKind || "QJ71NT11" == szModuleKind)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// SFC用デバイス範囲設定の有無
        /// </summary>
        private bool IsIncludeSFCSettingParam()
        {
            // Uses the m_objServiceProvider field. A support value of 1 returns false at once, the
            // same query that forces the run status check in PrepareCheckPLCWrite.
            IHWInfoProvider hwInfoProvider;
            m_objServiceProvider.ProvideService(out hwInfoProvider);
            int iSupport = hwInfoProvider.GetSupportInfo(1ul, 31300ul);
            if (1 == iSupport)
            {
                return false;
            }
            IElement[] cpuElements = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuInfo);
            if (cpuElements == null)
            {
                return false;
            }
            foreach (IElement element in cpuElements)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuInfo cpuInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuInfo;
                // Only IParameterCpuInfo elements named DeviceSettings are examined.
                if (cpuInfo != null && "DeviceSettings" == element.Name)
                {
                    CGCParam_IntermediateParam_DevRange devRangeParam = new CGCParam_IntermediateParam_DevRange();
                    uint uiParamRet = cpuInfo.GetParameterData(NID.DevRangeS, devRangeParam);
                    // A parameter read error returns false at once, without looking at any later
                    // DeviceSettings element.
                    if (ParamErr.Success != uiParamRet)
                    {
                        return false;
                    }
                    ST_PARAM_DEVRANGE stDevRange = new ST_PARAM_DEVRANGE();
                    if (ParamErr.Success != devRangeParam.GetDevRange(ref stDevRange))
                    {
                        return false;
                    }
                    // A nonzero device range point count means the setting exists; a zero count
                    // moves on to the next element.
                    if (stDevRange.dwDevRangePoint != 0u)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
