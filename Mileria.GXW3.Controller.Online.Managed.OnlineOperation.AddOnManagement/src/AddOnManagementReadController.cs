/*
 * Reads add-on data from a connected unit through a client that exists only for the length of one
 * call. Each public entry creates the client, checks the connection and performs one read. Its
 * finally block then shows an error message when the result is nonzero and deletes the client.
 * Results are int codes, with 0 for success and -1 for any caught exception. ReadAddOn fetches
 * each listed add-on under a progress form, taking it from the root folder or else the $disabled$
 * folder, and VerifyAddOn then compares each fetched FileData byte for byte with the file at
 * PcFilePath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// インストールしているアドオン表示、ダウンロードコントローラクラスです。
    /// </summary>
    public class AddOnManagementReadController : AddOnManagementBaseController
    {
        /// <summary>
        /// 解放済みステータス　true：解放済み、 false：未解放
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Guards so base.Dispose runs at most once even when Dispose is called repeatedly; the
            // flag is set before the base call.
            if (!m_disposed)
            {
                m_disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// 読込アドオンインストール情報
        /// </summary>
        /// <param name="dataInfo">アドオンインストール情報</param>
        /// <returns>読込結果</returns>
        public virtual int ReadAddOnInstallInfo(ref UnitAddOnCommunicationInfo dataInfo)
        {
            int iRet = 0;

            // Each return inside this try still passes through the finally block, so the error
            // message and client deletion below apply to every exit that leaves iRet nonzero.
            try
            {
                // D-Naviの作成をする。
                if (CreateDnaviClient() == false)
                {
                    return iRet;
                }

                // 接続確認処理を行う。
                iRet = CheckConnect();
                if (iRet != 0)
                {
                    return iRet;
                }

                // アドオンインストール情報ファイルを取得する
                iRet = ReadAddOnInstallInfoFile(ref dataInfo);
                // 181141505, the value ReadAddOnList assigns on cancellation, is returned
                // unchanged and skips the translation into the unit's error code below.
                if(iRet == 181141505)
                {
                    return iRet;
                }
                if (iRet != 0)
                {
                    uint ErrorCode = 0;
                    // 一般エラーコード表示
                    int rVal = GetUnitDiagnosticsDNavi().GetCorrESError(ref ErrorCode);
                    if (rVal != 0)
                    {
                        return rVal;
                    }

                    UInt32 opErrCode = ErrorCode;
                    // DNaviの場合、エラーコードがドキュメントに無い時４マス構成で表示する
                    if (opErrCode != 0)
                    {
                        // Convert.ToInt32 throws OverflowException for codes above int.MaxValue,
                        // which the catch below turns into -1.
                        iRet = Convert.ToInt32(opErrCode);
                    }
                }
            }
            catch (System.Exception)
            {
                // 例外発生時はエラーとして扱う
                iRet = -1;
            }
            finally
            {
                // D-Naviのエラーをメッセージで表示する。
                if (iRet != 0)
                {
                    // 公開APIと共同でコントローラを外部から呼び出すときには表示しない
                    if(IsCalledFromOpenIF() == false)
                    {
                        // Reached only when IsCalledFromOpenIF is false, so callers on that path
                        // receive just the return code with no message.
                        uint ErrorCode = 0;
                        // エラーコード表示
                        GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref ErrorCode);
                    }
                }

                // D-Naviクライアントの削除を行う。
                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    // Runs on success and failure alike, but only when both the communication
                    // service and the client exist, so a call that failed before the client was
                    // created does not attempt deletion.
                    DeleteDnaviClient(m_iLoop);
                }
            }

            return iRet;
        }
        /// <summary>
        /// アドオンインストール情報を読み込む
        /// </summary>
        /// <param name="dataInfo">アドオンインストール情報</param>
        /// <returns>結果</returns>
        private int ReadAddOnInstallInfoFile(ref UnitAddOnCommunicationInfo dataInfo)
        {
            int iRet = 0;
            // The same flag 5 and relative path go to both FoundFile and ReadFile, so the
            // existence check and the read address the same file.
            int iWFlag = 5;
            string szFileName = "other\\AddonInstallInfo.json";
            // A missing file yields 181141506 without a read; otherwise ReadFile gets a null
            // progress because this read has no progress form.
            if (!FoundFile(iWFlag, szFileName))
            {
                iRet = 181141506;
            }
            else
            {
                iRet = ReadFile(null, dataInfo, iWFlag, szFileName, 0);
            }
            return iRet;
        }

        /// <summary>
        /// 読み込みアドオンサイズ情報
        /// </summary>
        /// <param name="dataInfoList">アドオンインストール情報リスト</param>
        /// <returns>結果</returns>
        public virtual int ReadAddOnSize(ref List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Same create, check, read and delete sequence as ReadAddOnInstallInfo, but a nonzero
            // result is shown directly with no error-code translation and no IsCalledFromOpenIF
            // check.
            int iRet = 0;

            try
            {
                // D-Naviの作成をする。
                if (CreateDnaviClient() == false)
                {
                    return iRet;
                }

                // 接続確認処理を行う。
                iRet = CheckConnect();
                if (iRet != 0)
                {
                    return iRet;
                }

                // アドオンサイズを取得する
                iRet = ReadAddOnSizeInfo(ref dataInfoList);
            }
            catch (System.Exception)
            {
                iRet = -1;
            }
            finally
            {
                // D-Naviのエラーをメッセージで表示する。
                if (iRet != 0)
                {
                    uint ErrorCode = 0;
                    // エラーコード表示
                    GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref ErrorCode);
                }

                // D-Naviクライアントの削除を行う。
                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    DeleteDnaviClient(m_iLoop);
                }
            }

            return iRet;
        }

        /// <summary>
        /// アドオンサイズを読み込む
        /// </summary>
        /// <param name="dataInfoList">アドオンインストール情報リスト</param>
        /// <returns>結果</returns>
        public virtual int ReadAddOnSizeInfo(ref List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            int iRet = 0;
            List<ST_FILELIST> FileListInfo = new List<ST_FILELIST>();

            // ファイルリスト情報読み込み
            string szPath = string.Empty;
            // The root listing is read first with an empty path; a failure here returns before any
            // item is changed.
            iRet = ReadFileListInfo(szPath, ref FileListInfo);
            if (iRet != 0)
            {
                return iRet;
            }

            // Matching uses the file name only, so an item whose UnitFilePath is "x\\a.bin"
            // matches a listing entry "a.bin" in any directory; the first match sets Size and
            // Success, and items without a match keep their previous values.
            foreach (var item in dataInfoList)
            {
                // ファイル名にパスを除くためファイル名のみ取得
                string szFileName = System.IO.Path.GetFileName(item.UnitFilePath);
                foreach (var fileInfo in FileListInfo)
                {
                    // ファイル名にパスを除くためファイル名のみ取得
                    string szUnitFileName = System.IO.Path.GetFileName(fileInfo.szLFileName);
                    if (szFileName == szUnitFileName)
                    {
                        item.Size = fileInfo.lFileSize;
                        item.Success = true;
                        break;
                    }
                }
            }

            // ファイル削除フォルダのファイルリスト情報読み込み
            szPath = @"$disabled$\";
            // The $disabled$ listing goes into the same list through ref, and this second pass may
            // overwrite Size for names matched in the first pass.
            iRet = ReadFileListInfo(szPath, ref FileListInfo);
            if (iRet != 0)
            {
                return iRet;
            }

            foreach (var item in dataInfoList)
            {
                // ファイル名にパスを除くためファイル名のみ取得
                string szFileName = System.IO.Path.GetFileName(item.UnitFilePath);
                foreach (var fileInfo in FileListInfo)
                {
                    // ファイル名にパスを除くためファイル名のみ取得
                    string szUnitFileName = System.IO.Path.GetFileName(fileInfo.szLFileName);
                    if (szFileName == szUnitFileName)
                    {
                        item.Size = fileInfo.lFileSize;
                        item.Success = true;
                        break;
                    }
                }
            }

            return iRet;
        }

        /// <summary>
        /// 読み込みアドオン容量情報
        /// </summary>
        /// <param name="iFreeSize">空き情報</param>
        /// <returns>結果</returns>
        public virtual int ReadAddOnCapacity(ref int iFreeSize)
        {
            // Same lifecycle as the other reads; the free space from ReadDriveCapacity is handed
            // back through iFreeSize.
            int iRet = 0;

            try
            {
                // D-Naviの作成をする。
                if (CreateDnaviClient() == false)
                {
                    return iRet;
                }

                // 接続確認処理を行う。
                iRet = CheckConnect();
                if (iRet != 0)
                {
                    return iRet;
                }

                // 空き容量を取得する
                iRet = ReadDriveCapacity(ref iFreeSize);
            }
            catch (System.Exception)
            {
                iRet = -1;
            }
            finally
            {
                // D-Naviのエラーをメッセージで表示する。
                if (iRet != 0)
                {
                    uint ErrorCode = 0;
                    // エラーコード表示
                    GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref ErrorCode);
                }

                // D-Naviクライアントの削除を行う。
                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    DeleteDnaviClient(m_iLoop);
                }
            }

            return iRet;
        }

        /// <summary>
        /// ベリファイ前処理（アドオンインストール情報とアドオンファイリスト取得）
        /// </summary>
        /// <param name="dataInfoList">ベリファイアドオンリスト</param>
        /// <returns>結果</returns>
        public int VerifyAddOn(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // 読込
            int iRet = this.ReadAddOn(dataInfoList);

            // ファイルリストを走査し、ベリファイを行う
            VerifyFileList(dataInfoList);

            // Verification runs even when ReadAddOn failed, but VerifyFileList touches only items
            // marked Success, and the read's code is returned whatever the verification finds.
            return iRet;
        }

        /// <summary>
        /// アドオン情報の読み込み
        /// </summary>
        /// <param name="dataInfoList">アドオンリスト</param>
        /// <returns>結果</returns>
        public virtual int ReadAddOn(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            int iResult = 0;
            int iRet = 0;

            try
            {
                // The title is fetched up front so the setup delegate passed to ShowProgress can
                // capture it.
                string szTitle = m_stringTable.GetString(GXW3StringID.STR_ID_ADDON_MANAGEMENT_READ);

                // D-Naviの作成をする。
                if (CreateDnaviClient() == false)
                {
                    return iResult;
                }

                // 接続確認処理を行う。
                iResult = CheckConnect();
                if (iResult != 0)
                {
                    return iResult;
                }

                // プログレスフォームの表示する。
                iResult = ShowProgress(
                            delegate(AddOnProgressAdapter progressAdapter)
                            {
                                progressAdapter.Minimum = 0;
                                // The range is 100 units per add-on, so three add-ons give a range
                                // of 0 to 300.
                                progressAdapter.Maximum = 100 * dataInfoList.Count;
                                progressAdapter.Title = szTitle;
                                progressAdapter.ProcessName = string.Empty;
                            }, delegate(AddOnProgressAdapter progressForm)
                            {
                                // プログレスフォームにて読込処理を行う。
                                iRet = ReadAddOnList(progressForm, dataInfoList);

                                // The form is disabled and hidden inside the work delegate, before
                                // ShowProgress returns, so it is already hidden when the finally
                                // block shows any error message.
                                progressForm.Enable = false;
                                progressForm.Hide();

                                return iRet;
                            });

                // The cancellation code passes through untouched; only other failures are
                // translated through GetCorrESError.
                if (iResult == 181141505)
                {
                    return iResult;
                }
                else if (iResult != 0)
                {
                    uint ErrorCode = 0;
                    // 一般エラーコード表示
                    int rVal = GetUnitDiagnosticsDNavi().GetCorrESError(ref ErrorCode);
                    if (rVal != 0)
                    {
                        return rVal;
                    }

                    UInt32 opErrCode = ErrorCode;

                    // DNaviの場合、エラーコードがドキュメントに無い時４マス構成で表示する
                    if (opErrCode != 0)
                    {
                        iResult = Convert.ToInt32(opErrCode);
                    }
                }
            }
            catch (System.Exception)
            {
                iResult = -1;
            }
            finally
            {
                // D-Naviのエラーをメッセージで表示する。
                if (iResult != 0 || iRet != 0)
                {
                    // A message appears if either the outer result or the list-read result is
                    // nonzero.
                    uint ErrorCode = 0;
                    // エラーコード表示
                    GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref ErrorCode);
                }

                // D-Naviクライアントの削除を行う。
                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    DeleteDnaviClient(m_iLoop);
                }
            }

            return iResult;
        }

        /// <summary>
        /// アドオン情報の読み込み
        /// </summary>
        /// <param name="progress">進捗用プログレスフォームのインスタンス</param>
        /// <param name="dataInfoList">アドオンリスト</param>
        /// <returns>結果</returns>
        private int ReadAddOnList(AddOnProgressAdapterBase progress, List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            int iRet = 0;
            int iWFlag = 14;
            string szReadPath = @"\";
            string szDisabledPath = @"$disabled$\";
            string szFilePath = string.Empty;

            bool IsCancel = false;
            if (progress != null)
            {
                // The handler only raises a flag; the loop checks it after each item, so the file
                // being read finishes before the loop stops.
                progress.CancelEvent += delegate
                {
                    IsCancel = true;
                };
            }

            // Both listings are fetched once before the loop, and either failure returns before
            // any item is reset or read.
            List<ST_FILELIST> FileListInfo = new List<ST_FILELIST>();
            List<ST_FILELIST> FileListInfoDisabled = new List<ST_FILELIST>();
            // ファイルリスト情報読み込み
            iRet = ReadFileListInfo(szReadPath, ref FileListInfo);
            if (iRet != 0)
            {
                return iRet;
            }
            // ファイル削除フォルダの情報もファイルリストに反映する
            iRet = ReadFileListInfo(szDisabledPath, ref FileListInfoDisabled);
            if (iRet != 0)
            {
                return iRet;
            }

            for (int i = 0; i < dataInfoList.Count; i++)
            {
                // Success is reset first, so an item whose read fails and breaks the loop stays
                // false.
                dataInfoList[i].Success = false;
                // ファイル名にパスを除くためファイル名のみ取得
                string szTempFileName = System.IO.Path.GetFileName(dataInfoList[i].PcFilePath);

                bool bExistReadPath = false;
                bool bExisetDisabled = false;

                // ファイル存在判定
                FindUnitFile(szTempFileName, FileListInfo, FileListInfoDisabled, ref bExistReadPath, ref bExisetDisabled);

                // ファイルリストに存在しない場合
                if(!bExistReadPath && !bExisetDisabled)
                {
                    // A missing file still gets Success set to true below and the loop goes on;
                    // VerifyFileList later skips it by this Result.
                    dataInfoList[i].Result = UnitAddOnCommunicationInfo.VerifyResult.FILE_NOT_FOUND;
                }
                else
                {
                    // The root copy wins when the name is in both listings: "a.bin" in both gives
                    // "\\a.bin", while only in the disabled listing gives "$disabled$\\a.bin".
                    if(bExistReadPath)
                    {
                        // \$Disabled\ファイルがない場合、ファイルパスを\$Addon\のみにする
                        szFilePath = szReadPath + szTempFileName;
                    }
                    else
                    {
                        // \$Disabled\ファイルがある場合、フォルダも指定する
                        szFilePath = szDisabledPath + szTempFileName;
                    }

                    // ファイル読み込み
                    iRet = ReadFile(progress, dataInfoList[i], iWFlag, szFilePath, i);
                    // The first failed read stops the loop, leaving later items unread and not
                    // reset, and its code is returned.
                    if (iRet != 0)
                    {
                        break;
                    }
                }
                dataInfoList[i].Success = true;

                // A cancel seen after the last item is ignored because every item has already been
                // read; otherwise 181141505 is returned and the items after i stay untouched.
                if (IsCancel && i != dataInfoList.Count - 1)
                {
                    // プロジェクトインストールの中断が実施
                    iRet = 181141505;
                    break;
                }
            }

            return iRet;
        }

        /// <summary>
        /// ファイルリストを走査し、ベリファイを行う
        /// </summary>
        /// <param name="dataInfoList">RAMアドオンリスト</param>
        protected virtual void VerifyFileList(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Only items read successfully and found on the unit are compared; every other item
            // keeps the Result the read gave it.
            foreach (var item in dataInfoList)
            {
                // ファイルがない場合を除いてベリファイを行う
                if (item.Success && UnitAddOnCommunicationInfo.VerifyResult.FILE_NOT_FOUND != item.Result)
                {
                    VerifyFile(item);
                }
            }
        }

        /// <summary>
        /// ベリファイを行う
        /// </summary>
        /// <param name="dataInfo">RAMアドオン情報</param>
        private void VerifyFile(UnitAddOnCommunicationInfo dataInfo)
        {
            try
            {
                // The whole PC file is loaded into memory in a buffer sized from the stream
                // length.
                using (System.IO.FileStream ifs = new System.IO.FileStream(dataInfo.PcFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    byte[] buff = new byte[ifs.Length];

                    ifs.Read(buff, 0, buff.Length);

                    // SequenceEqual is true only when the lengths and every byte match; a null
                    // FileData throws ArgumentNullException, which the catch handles.
                    if (Enumerable.SequenceEqual(buff, dataInfo.FileData))
                    {
                        dataInfo.Result = UnitAddOnCommunicationInfo.VerifyResult.SUCCESSFUL;
                    }
                    else
                    {
                        dataInfo.Result = UnitAddOnCommunicationInfo.VerifyResult.FILE_MISMATCH;        // 一致しない
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure, such as a missing PC file or null FileData, clears Success and
                // leaves Result as the read set it.
                dataInfo.Success = false;
                return;
            }
            return;
        }

        /// <summary>
        /// 接続先ユニットタイプ確認
        /// </summary>
        /// <param name="UnitType">ユニットタイプ</param>
        /// <param name="UnitName">ユニット名</param>
        /// <returns>結果</returns>
        public int CheckUnitTypeForUnit(ref int UnitType, ref String UnitName)
       {
            int iRet = 0;

            try
            {
                // D-Naviの作成をする。
                if (CreateDnaviClient() == false)
                {
                    return iRet;
                }

                // 接続確認処理を行う。
                iRet = CheckConnect();
                if (iRet != 0)
                {
                    return iRet;
                }

                // ユニットタイプ確認
                iRet = CheckUnitType(ref UnitType, ref UnitName);
            }
            catch (System.Exception)
            {
                iRet = -1;
            }
            finally
            {
                // D-Naviのエラーをメッセージで表示する。
                if (iRet != 0)
                {
                    uint ErrorCode = 0;
                    // エラーコード表示
                    GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref ErrorCode);
                }

                // D-Naviクライアントの削除を行う。
                if (this.m_objICommunicationService != null && this.m_DnaviClient != null)
                {
                    DeleteDnaviClient(m_iLoop);
                }
            }

            return iRet;
        }

    }
}
