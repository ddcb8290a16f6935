/*
 * Compares the add-on versions reported by a connected unit with the add-on definitions installed
 * on the PC. It turns the result into rows for the dialog and for a tab-separated export file.
 * DoConsistencyCheck drives the flow: it reads the unit's JSON through the add-on management
 * controller and reads the JSON files in the PC's AddonInfo folder. It merges both into
 * m_ConsistencyCheckResultDataList, keyed by function number, fills in the installed versions,
 * then sorts and judges each entry, and finally appends entries for PC add-ons the unit lacks.
 * That list is the shared state that IsInconsistent, GetConsistencyCheckResultData, CreateCSVFile
 * and the row builders read, so their results reflect the most recent check. The static
 * m_notShowFlag is shared by every instance and, when set, makes the check skip all work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using Mileria.GXW3.Platform.Managed;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    // バージョン整合性確認のモデルクラス
    partial class ConsistencyCheckModel
    {
        // 文字定義データ
        StringTable m_stringTable;
        /// <summary> 整合性チェック結果データドリストのハンドル </summary>
        List<ConsistencyCheckResultData> m_ConsistencyCheckResultDataList;
        /// <summary> アドオン管理のコントローラ </summary>
        IAddOnManagementController m_AddOnManagementController;

        /// <summary> 言語</summary>
        AddOnManagementDefine.LanguageType m_LanguageType;
        /// <summary> ユニットI/O番号</summary>
        protected UInt32 m_IONumber;
        /// <summary> ユニットタイプ</summary>
        protected UInt32 m_UnitType;
        /// <summary> ユニット名称</summary>
        protected String m_UnitName;

        /// <summary>通信モード数値</summary> 
        ConsistencyCheckDialogDefine.CommunicationType m_CommunicationType;

        // ガイダンス非表示
        private static bool m_notShowFlag;

        // 廃棄フラグ
        private bool m_disposed = false;

        /// <summary> 選択IDNaviメイン番号</summary>
        int m_iDNaviMainNum;
        /// <summary> 選択IDNaviサブ番号</summary>
        int m_iDNaviSubNum;
        /// <summary> IDNaviLiteクライアント</summary>
        protected IDNaviLiteProxy m_DnaviClient = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConsistencyCheckModel()
        {
        }
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Runs the shared cleanup with disposing set to true, then suppresses finalization so
            // the destructor does not repeat it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 廃棄処理
        /// </summary>
        /// <param name="disposing">Dispose()にて廃棄処理を行う場合はtrue,デストラクタより廃棄処理を行う場合はfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            // The managed step only drops the reference to the add-on management controller and
            // never calls Dispose on it. m_disposed is set on every call, so later calls change
            // nothing further.
            if (m_disposed == false)
            {
                // マネージリソース(IDispose実装クラス)に対しては"Dispose()"を実行し、
                // "オブジェクトの直接の参照のみ"を対象にします(参照先のオブジェクトの"Dispose()"は実行しない)
                if (disposing)
                {
                    if (m_AddOnManagementController != null)
                    {
                        m_AddOnManagementController = null;
                    }
                }
            }
            m_disposed = true;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ConsistencyCheckModel()
        {
            // The finalizer path passes false, which skips the reference release and only marks
            // the object as disposed.
            Dispose(false);
        }

        /// <summary>
        /// ユニットI/O番号取得
        /// </summary>
        /// <returns>ユニットI/O番号</returns>
        public UInt32 GetUnitIONumber()
        {
            return m_IONumber;
        }

        /// <summary>
        /// ユニット名称取得
        /// </summary>
        /// <returns>ユニット名称</returns>
        public String GetUnitName()
        {
            return m_UnitName;
        }

        /// <summary>
        /// モード設定
        /// </summary>
        /// <param name="type">通信モード</param>
        public void SetCommunicationType(ConsistencyCheckDialogDefine.CommunicationType type)
        {
            m_CommunicationType = type;
        }

        /// <summary>
        /// モードチェック
        /// </summary>
        public ConsistencyCheckDialogDefine.CommunicationType GetCommunicationType()
        {
            return m_CommunicationType;
        }

        /// <summary>
        /// 不整合有無確認
        /// </summary>
        /// <returns>true:不整合有り
        ///          false:不整合無し</returns>
        public bool IsInconsistent()
        {
            // Looks for the first entry whose InconsistentFlag was set by JudgeConsistency or
            // CheckNecessaryAddon. A null or empty list reports no inconsistency, which is also
            // the result when the check was skipped.
            Boolean inconsistentFlag = false;

            if (m_ConsistencyCheckResultDataList != null)
            {
                foreach (ConsistencyCheckResultData consistencyCheckResultData in m_ConsistencyCheckResultDataList)
                {
                    if (consistencyCheckResultData.InconsistentFlag)
                    {
                        inconsistentFlag = true;
                        break;
                    }
                }
            }
            return inconsistentFlag;
        }

        /// <summary>
        /// 整合性チェック結果データのリスト取得
        /// </summary>
        /// <returns>整合性チェック結果データのリスト</returns>
        public List<ConsistencyCheckResultData> GetConsistencyCheckResultData()
        {
            // Returns the field itself, so a caller holding this list sees it cleared and refilled
            // by the next DoConsistencyCheck.
            return m_ConsistencyCheckResultDataList;
        }

        /// <summary>
        /// 整合性チェック結果リスト削除
        /// </summary>
        private void ClearConsistencyCheckResultData()
        {
            // Empties the shared list in place instead of replacing it, so references already
            // handed out see the empty list.
            m_ConsistencyCheckResultDataList.Clear();
        }

        /// <summary>
        /// バージョン整合性確認を実行
        /// </summary>
        /// <returns>実行結果</returns>
        public int DoConsistencyCheck()
        {
            // Clearing comes before every branch, so an early exit, a skipped check or a failed PC
            // read never leaves entries from an earlier run.
            int result = (int)Result.OK;
            // 整合性チェック結果リスト削除
            ClearConsistencyCheckResultData();

            // When the static do-not-show flag is set, no communication or file access happens,
            // and OK is returned with the list empty.
            if (m_notShowFlag == false)
            {
                // ユニット側のアドオン情報リスト
                List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> cAddonsInfoListFromUnit = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons>();

                // PC側のアドオン情報リスト
                List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> cAddonsInfoListFromPc = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons>();

                // 通信して「apk_info.json」を取得し、アドオン情報リスト取得
                result = GetResultDataListFromUnit(cAddonsInfoListFromUnit);

                // ユニット通信タイムアウトの場合は何もせず終了する
                // ※ユニット通信タイムアウトヘルプ表示処理は共通処理にて行っている
                if (181141506 == result)
                {
                    // This single result code from the unit read is converted to OK, so the method
                    // ends quietly with an empty list. Any other failure code from the unit read
                    // skips the remaining steps and is returned unchanged.
                    result = (int)Result.OK;
                }
                // ユニット通信エラー以外は処理を実施する
                else
                {
                    // 「apk_info.json」取得成功の場合
                    if (result == (int)Result.OK)
                    {
                        // 「apk_info.json」ファイルPC上バージョンを取得し、アドオン情報リスト取得
                        result = GetResultDataListFromPc(cAddonsInfoListFromPc);
                        // The PC read failed, so the partly built results are discarded. The user
                        // is then asked whether to continue, with No as the default button, unless
                        // the call came through OpenIF.
                        if (result != (int)Result.OK)
                        {
                            ClearConsistencyCheckResultData();

                            // ret starts at Yes so that the OpenIF path, which shows no message
                            // box, always reaches the conversion to OK below.
                            DialogResult ret = DialogResult.Yes;
                            bool calledFromOpenIF = false;
                            if (m_AddOnManagementController != null)
                            {
                                calledFromOpenIF = m_AddOnManagementController.IsCalledFromOpenIF();
                            }
                            if (!calledFromOpenIF)
                            {
                                ret = MessageBox.Show(m_stringTable.GetString((int)GXW3StringID.MSGID_QUESTION_SEQ_25), m_stringTable.GetString((int)GXW3StringID.MSGID_CAPTION_INFO), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            }
                            else
                            {
                                // Instead of prompting, the OpenIF path finds the first "User"
                                // mainframe element and records a continue-error code on it. The
                                // provider is released by the using block.
                                using (EntityProvider entityProvider = new EntityProvider())
                                {
                                    Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe mf =
                                    entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe, "User")
                                    as Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe;
                                    if (mf != null)
                                    {
                                        mf.SetContinueErrorCodeOpenIF(8u);
                                    }
                                }
                            }
                            // Any answer other than No turns the failure into OK, so the caller
                            // continues with an empty result list. This includes Yes and the
                            // unchanged default on the OpenIF path. No keeps the failure code from
                            // the PC read.
                            if (System.Windows.Forms.DialogResult.No != ret)
                            {
                                result = (int)Result.OK;
                            }
                        }

                        // 成功の場合は比較処理を行う
                        else
                        {
                            // ユニット側のアドオン情報を整合性チェック結果データに登録
                            result = AddCheckResultData(cAddonsInfoListFromUnit);

                            // Each stage runs only if the one before returned OK. The unit list is
                            // merged first, so when both sides list the same add-on name under the
                            // same function number, the unit's supported version is the one kept.
                            if (result == (int)Result.OK)
                            {
                                // PC側のアドオン情報を整合性チェック結果データに登録
                                result = AddCheckResultData(cAddonsInfoListFromPc);

                                if (result == (int)Result.OK)
                                {
                                    // アドオンインストール情報を整合性チェック結果データにセット
                                    result = SetInstallVersionForCheckResultData(cAddonsInfoListFromUnit, cAddonsInfoListFromPc);

                                    // JudgeConsistency sorts the list and sets the inconsistency
                                    // flags before CheckNecessaryAddon runs. CheckNecessaryAddon
                                    // reads those flags to avoid listing an add-on twice.
                                    if (result == (int)Result.OK)
                                    {
                                        // 整合性チェック結果データから不整合かどうかを判定
                                        result = JudgeConsistency();

                                        // UIから必要なアドオン情報を算出
                                        if (result == (int)Result.OK)
                                        {
                                            // Entries added at this point come after the sort, so
                                            // they sit at the end of the list in PC file order.
                                            result = CheckNecessaryAddon(cAddonsInfoListFromUnit, cAddonsInfoListFromPc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 引数のアドオン情報リストからアドオン情報を整合性チェック結果データにセット
        /// </summary>
        /// <param name="checkTargetDataList">アドオン情報リスト</param>
        /// <returns>実行結果</returns>
        private int AddCheckResultData(List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataList)
        {
            int result = (int)Result.OK;
            
            // Every merge step returns NG when the result list has not been created, leaving the
            // caller's add-on lists untouched.
            if (m_ConsistencyCheckResultDataList == null)
            {
                //内部エラー
                return (int)Result.NG;
            }

            // ユニット側のアドオン情報リストからチェック対象のアドオン情報を一行ずつ取得し、整合性チェック結果データに設定
            foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons addOn in checkTargetDataList)
            {
                // An add-on with a null or empty function list contributes nothing to the results.
                if (addOn.Functions != null && addOn.Functions.Count != 0)
                {
                    foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CFunction cFunction in addOn.Functions)
                    {
                        // 番号4桁以下（コントローラ情報）の場合は読み飛ばす
                        if(10000 <= cFunction.Number)
                        { 
                            // Reached only for function numbers of 10000 or more, per the comment
                            // above: for example 10001 is merged and 9999 is skipped. A fresh
                            // AddOnInfo is built for each add-on and function pair.
                            AddOnInfo addOnInfo = new AddOnInfo();

                            // アドオン名称を設定
                            if (addOn.Name != null)
                            {
                                addOnInfo.AddOnName = addOn.Name;
                            }

                            // 対応バージョンを設定
                            if (cFunction.Version != null)
                            {
                                // Name and supported version are copied only when present;
                                // otherwise the values AddOnInfo starts with remain.
                                addOnInfo.SupportVersion.VersionText = cFunction.Version;
                            }

                            // Entries are keyed by function number. The first entry with a
                            // matching number receives this add-on, so numbers added through this
                            // method appear at most once.
                            Boolean foundResultData = false;

                            // 整合性チェック結果データから機能番号がヒットするデータを検索
                            foreach (ConsistencyCheckResultData resultData in m_ConsistencyCheckResultDataList)
                            {
                                if (resultData.FunctionNumber == cFunction.Number)
                                {
                                    foundResultData = true;

                                    // 重複チェック
                                    Boolean foundDuplicate = false;

                                    // Within one function, add-ons are de-duplicated by name, and
                                    // a repeated name is dropped together with its version.
                                    // Example: the unit lists A for 10001 at 1.002 and the PC
                                    // lists A for 10001 at 1.003; afterwards the entry holds one A
                                    // with supported version 1.002.
                                    foreach (AddOnInfo addOninfoDuplicate in resultData.AddOnInfoList)
                                    {
                                        // 重複の場合は処理を抜ける
                                        if (addOninfoDuplicate.AddOnName == addOnInfo.AddOnName)
                                        {
                                            foundDuplicate = true;
                                            break;
                                        }
                                    }

                                    if (foundDuplicate)
                                    {
                                        // Both the duplicate case and the add case stop the scan,
                                        // because the matching function number has already been
                                        // handled.
                                        break;
                                    }
                                    // 取得したアドオン対応版数をリストに格納
                                    resultData.AddOnInfoList.Add(addOnInfo);
                                    break;
                                }
                            }

                            // 該当の機能がまだ存在しない場合
                            if (!foundResultData)
                            {
                                // No entry has this number yet, so a new one is created, named in
                                // the current language by GetFunctionText and holding this single
                                // add-on.
                                ConsistencyCheckResultData resultData = new ConsistencyCheckResultData();

                                // 機能名称を設定
                                resultData.FunctionName = GetFunctionText(cFunction);

                                // 機能番号を設定
                                resultData.FunctionNumber = cFunction.Number;

                                // アドオン情報を設定
                                resultData.AddOnInfoList.Add(addOnInfo);

                                m_ConsistencyCheckResultDataList.Add(resultData);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 整合性チェック結果データにアドオンインストール情報をセット
        /// </summary>
        /// <param name="checkTargetDataListUnit">アドオン情報リスト(ユニット側)</param>
        /// <param name="checkTargetDataListPc">アドオン情報リスト(PC側)</param>
        /// <returns>実行結果</returns>
        private int SetInstallVersionForCheckResultData(List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataListUnit, List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataListPc)
        {
            int result = (int)Result.OK;

            if (m_ConsistencyCheckResultDataList == null)
            {
                //内部エラー
                return (int)Result.NG;
            }

            // For every add-on row, the first same-named add-on in the unit list supplies
            // MotionSystemVersion and the first in the PC list supplies McsVersion. Matching is by
            // name only, so every function row of one add-on gets the same installed versions. A
            // name missing on one side leaves that version as it was.
            foreach (ConsistencyCheckResultData resultData in m_ConsistencyCheckResultDataList)
            {
                foreach(AddOnInfo addOninfo in resultData.AddOnInfoList)
                {
                    foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons addOn in checkTargetDataListUnit)
                    {
                        if (addOninfo.AddOnName == addOn.Name)
                        {
                            addOninfo.MotionSystemVersion.VersionText = addOn.Version;
                            break;
                        }
                    }
                    foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons cAddonsPc in checkTargetDataListPc)
                    {
                        if (addOninfo.AddOnName == cAddonsPc.Name)
                        {
                            addOninfo.McsVersion.VersionText = cAddonsPc.Version;
                            break;
                        }
                    }
                    
                }
            }

            return result;
        }
        
        /// <summary>
        /// 不足アドオン情報をチェックする
        /// </summary>
        /// <param name="checkTargetDataListUnit">アドオン情報リスト(ユニット側)</param>
        /// <param name="checkTargetDataListPc">アドオン情報リスト(PC側)</param>
        /// <returns>実行結果</returns>
        private int CheckNecessaryAddon(List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataListUnit, List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataListPc)
        {
            int result = (int)Result.OK;

            if(m_ConsistencyCheckResultDataList == null)
            {
                //内部エラー
                return (int)Result.NG;
            }

            // For each PC add-on, the flag turns true as soon as the unit reports the same name.
            // Only add-ons the unit does not report go on to the next step.
            foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons cAddonsPc in checkTargetDataListPc)
            {
                //Unit情報に名称がない場合
                bool flagNotUnitAddOnInfo = false;
                foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons cAddonsUnit in checkTargetDataListUnit)
                {
                    if (cAddonsPc.Name == cAddonsUnit.Name)
                    {
                        flagNotUnitAddOnInfo = true;
                        break;
                    }
                }

                if (flagNotUnitAddOnInfo == false)
                {
                    //整合性チェック結果データに該当するリストの表示にPC側で指定されたAddOnが表示されているかどうかを判定
                    bool flagAlreadyShowList = false;
                    // Searches all entries for a row with this add-on name inside an entry already
                    // marked inconsistent. If one is found, the add-on is already visible, and no
                    // extra entry is made.
                    foreach (ConsistencyCheckResultData consistencyCheckResultData in m_ConsistencyCheckResultDataList)
                    {
                        foreach (AddOnInfo addoninfo in consistencyCheckResultData.AddOnInfoList)
                        {
                            if (cAddonsPc.Name == addoninfo.AddOnName && consistencyCheckResultData.InconsistentFlag == true)
                            {
                                flagAlreadyShowList = true;
                                break;
                            }
                        }

                        if (flagAlreadyShowList == true)
                        {
                            break;
                        }
                    }
                    //Unit側では削除されたアドオンの場合
                    if (flagAlreadyShowList == false)
                    {
                        // Otherwise a new entry is added, labelled with the out-of-function text,
                        // marked inconsistent and numbered Int32.MaxValue.
                        // GetInconsistentFunctionListRowData recognises such entries by that
                        // label.
                        ConsistencyCheckResultData resultData = new ConsistencyCheckResultData();
                        resultData.FunctionName = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_outoffunction_text);
                        resultData.InconsistentFlag = true;
                        resultData.FunctionNumber = Int32.MaxValue;

                        //一行分のデータを作成する
                        AddOnInfo addOninfo = new AddOnInfo();
                        addOninfo.AddOnName = cAddonsPc.Name;
                        addOninfo.McsVersion.VersionText = cAddonsPc.Version;
                        addOninfo.McsInconsistentFlag = false;
                        addOninfo.MotionSystemInconsistentFlag = true;
                        resultData.AddOnInfoList.Add(addOninfo);
                        m_ConsistencyCheckResultDataList.Add(resultData);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 整合性チェック結果データから不整合かどうかを判定 
        /// </summary>
        /// <returns>実行結果</returns>
        private int JudgeConsistency()
        {
            int result = (int)Result.OK;

            // Returns NG before sorting when the result list has not been created.
            if (m_ConsistencyCheckResultDataList == null)
            {
                //内部エラー
                return (int)Result.NG;
            }

            // リストのソート
            m_ConsistencyCheckResultDataList.Sort();

            // The list was just sorted by ConsistencyCheckResultData's own ordering, and each
            // entry's rows are sorted next by AddOnInfo's, so the dialog and the export follow
            // that order.
            foreach (ConsistencyCheckResultData resultData in m_ConsistencyCheckResultDataList)
            {
                resultData.AddOnInfoList.Sort();
                Boolean inconsistentFlag = false;

                // 整合性をチェック
                foreach (AddOnInfo info in resultData.AddOnInfoList)
                {
                    // MCSのバージョンチェック
                    // MCSが対応バージョンより上の場合は整合OK
                    if (info.SupportVersion <= info.McsVersion)
                    {
                        // A side is consistent when its installed version is at least the
                        // supported version, using the version type's <= operator. For example,
                        // with 1.002 supported, MCS 1.002 or 1.003 passes, while MCS 1.001 sets
                        // McsInconsistentFlag.
                        info.McsInconsistentFlag = false;
                    }
                    // MCSが対応バージョンより下の場合は整合NG
                    else
                    {
                        info.McsInconsistentFlag = true;
                        inconsistentFlag = true;
                    }

                    // モーションシステムのバージョンチェック
                    // モーションシステムが対応バージョンより上の場合は整合OK
                    if (info.SupportVersion <= info.MotionSystemVersion)
                    {
                        // The same rule applies to the motion system version, checked
                        // independently, so one row can fail on either side or on both.
                        info.MotionSystemInconsistentFlag = false;
                    }
                    // モーションシステムが対応バージョンより下の場合は整合NG
                    else
                    {
                        info.MotionSystemInconsistentFlag = true;
                        inconsistentFlag = true;
                    }
                }

                // The entry becomes inconsistent if any row failed on either side, and is cleared
                // otherwise, overwriting any earlier value.
                resultData.InconsistentFlag = inconsistentFlag;
            }

            return result;
        }

        /// <summary>
        /// ユニットからJSON文字列取得
        /// </summary>
        /// <param name="jsonString">OUT:JSONオブジェクト</param>
        /// <returns>実行結果</returns>
        private int GetJsonStringFromUnit(ref string jsonString)
        {
            int result = (int)Result.OK;

            // Without a controller there is no way to reach the unit, so NG is returned and
            // jsonString is not touched.
            if (m_AddOnManagementController == null)
            {
                return (int)Result.NG;
            }

            // ファーム接続、モーションシステム接続通信を行う
            UnitAddOnCommunicationInfo unitAddOnCommunicationInfo = new UnitAddOnCommunicationInfo();
            // Reads the add-on install information from the unit through the controller. Any
            // non-OK code is returned as it is; on success the returned file bytes are decoded as
            // UTF-8 into jsonString.
            result = m_AddOnManagementController.ReadAddOnInstallInfoForUnit(ref unitAddOnCommunicationInfo);

            if (result != (int)Result.OK)
            {
                return result;
            }

            // ファイルデータ
            jsonString = System.Text.Encoding.UTF8.GetString(unitAddOnCommunicationInfo.FileData.ToArray());
            return result;

        }
        /// <summary>
        /// 機能名称取得
        /// </summary>
        /// <param name="function">機能情報</param>
        /// <returns>機能名称</returns>
        private string GetFunctionText(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CFunction function)
        {
            // Starts empty, so a null function, a null Text or a missing language text gives an
            // empty function name.
            string functionText = "";
            // 機能名称を設定
            if (function != null && function.Text != null)
            {
                // m_LanguageType picks the text. Japanese and Chinese fall back to English when
                // their own text is null. English, and any other language value, use only the
                // English text.
                switch (m_LanguageType)
                {
                    // English
                    case AddOnManagementDefine.LanguageType.English:
                        {
                            if (function.Text.enUS != null)
                            {
                                functionText = function.Text.enUS;
                            }
                        }
                        break;
                    //日本語
                    case AddOnManagementDefine.LanguageType.Japanese:
                        {
                            if (function.Text.jaJP != null)
                            {
                                functionText = function.Text.jaJP;
                            }
                            else if (function.Text.enUS != null)
                            {
                                functionText = function.Text.enUS;
                            }
                        }
                        break;

                    //中国語
                    case AddOnManagementDefine.LanguageType.Chinese:
                        {
                            if (function.Text.zhCN != null)
                            {
                                functionText = function.Text.zhCN;
                            }
                            else if (function.Text.enUS != null)
                            {
                                functionText = function.Text.enUS;
                            }
                        }
                        break;
                    //単一言語を設定している場合
                    default:
                        {
                            if (function.Text.enUS != null)
                            {
                                functionText = function.Text.enUS;
                            }
                        }
                        break;
                }
            }
            return functionText;
        }

        /// <summary>
        /// PCのファイルからjsonの文字列リストを取得
        /// </summary>
        /// <param name="jsonStringList">OUT:Json文字列リスト</param>
        /// <returns>実行結果</returns>
        private int GetJsonStringListFromFiles(List<string> jsonStringList)
        {
            int result = (int)Result.OK;

            // The output list is cleared first, so it holds only the files read in this call.
            jsonStringList.Clear();

            try
            {
                // GXW3インストールパス
                string gxw3InstallPath = GetInstallPath();

                // jsonファイル一覧
                string[] fileList = System.IO.Directory.GetFiles(string.Format("{0}{1}", gxw3InstallPath, "AddonInfo"), "*.json");
                // The folder path joins the install path and AddonInfo with no separator added, so
                // the install path must end with one. Only *.json files directly in that folder
                // are read, each as UTF-8, giving one string per file.
                foreach (string jsonFileName in fileList)
                {
                    // ファイルのテキストを読み込み、Jsonオブジェクトに変換
                    using (System.IO.StreamReader file = new System.IO.StreamReader(jsonFileName, System.Text.Encoding.UTF8))
                    {
                        string jsonString = file.ReadToEnd();
                        jsonStringList.Add(jsonString);
                    }
                }
            }
            catch
            {
                // Any exception, such as a missing folder or an unreadable file, becomes NG.
                // Strings read before the failure stay in the list.
                result = (int)Result.NG;
            }

            return result;
        }

        /// <summary>
        /// PCのjsonファイルからデフォルトアドオンリストを取得
        /// </summary>
        /// <param name="defAddonList">OUT:アドオン名リス
        /// ト</param>
        /// <returns>実行結果</returns>
        public int GetDefJsonStringListFromFiles(ref List<string> defAddonList)
        {
            int result = (int)Result.OK;
            // Empties the caller's list before filling it.
            defAddonList.Clear();
            string[] oAddOnInfoFiles = null;
            List< string> sHasMotionSysDefAddonList  = new List<string>();
            HashSet<string> sHasExtAddonSet = new HashSet<string>();
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataListPc = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons>();
            try
            {
                // GXW3インストールパス
                string gxw3InstallPath = GetInstallPath();

                // Starts from the add-ons that GetResultDataListFromPc returns, which already
                // exclude names the plugin list marks false, and collects their names, including
                // repeats.
                result = GetResultDataListFromPc(checkTargetDataListPc);

                if (result != (int)Result.OK)
                {
                    return (int)Result.NG;
                }
                for (int i = 0; i < checkTargetDataListPc.Count; i++)
                {
                    sHasMotionSysDefAddonList.Add(checkTargetDataListPc[i].Name);
                }
                // The ext folder sits under AddonInfo and is joined to the install path the same
                // way as the main folder.
                string oExtDirPath = string.Format("{0}{1}", gxw3InstallPath, "AddonInfo\\ext");
                if (System.IO.Directory.Exists(oExtDirPath))
                {
                    oAddOnInfoFiles = System.IO.Directory.GetFiles(oExtDirPath, "*.json");
                    if (oAddOnInfoFiles.Length == 0)
                    {
                        // An existing but empty ext folder returns every name. Assigning through
                        // ref swaps in the local list object instead of filling the caller's one.
                        defAddonList = sHasMotionSysDefAddonList;
                        return result;
                    }
                    // File names without extension form a set, and default names found in it are
                    // left out. Example: names A, B and C with ext\B.json present gives A and C.
                    foreach (string oFilePath in oAddOnInfoFiles)
                    {
                        string oFileName = System.IO.Path.GetFileNameWithoutExtension(oFilePath);
                        sHasExtAddonSet.Add(oFileName);
                    }
                    foreach (string defaultNmae in sHasMotionSysDefAddonList)
                    {
                        if (!sHasExtAddonSet.Contains(defaultNmae))
                            defAddonList.Add(defaultNmae);
                    }
                }
                else
                {
                    // Without an ext folder, every collected name is returned.
                    defAddonList = sHasMotionSysDefAddonList;
                }     
            }
            catch
            {
                // Any exception becomes NG, and defAddonList may then hold only part of the names.
                result = (int)Result.NG;
            }

            return result;
        }

        /// <summary>
        /// アドオン情報リスト取得(ユニット側)
        /// </summary>
        /// <param name="checkTargetDataList">OUT:アドオン情報リスト</param>
        /// <returns>実行結果</returns>
        private int GetResultDataListFromUnit(List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataList)
        {
            int result = (int)Result.OK;

            // Without a controller, NG is returned and the caller's list is not cleared.
            if (m_AddOnManagementController == null)
            {
                return (int)Result.NG;
            }

            // アドオン情報リストを初期化
            checkTargetDataList.Clear();
            // The JSON is read from the unit; any failure code from that read is returned before
            // parsing, with the list already cleared.
            string jsonString = "";
            // ユニット側のJsonファイルを取得
            result = GetJsonStringFromUnit(ref jsonString);
            if (result != (int)Result.OK)
            {
                return result;
            }

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel aJsonUnit = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel();

            // JsonのオブジェクトからC#のオブジェクトへ変換
            m_AddOnManagementController.ConvertJsonToObject(jsonString, ref aJsonUnit);

            // Add-ons are appended only when the parsed model has a non-null Addons list, so an
            // empty or unusual JSON leaves the list empty with OK returned.
            if (aJsonUnit.Addons != null)
            {
                checkTargetDataList.AddRange(aJsonUnit.Addons);
            }

            return result;
        }

        /// <summary>
        /// アドオン情報リスト取得(PC側)
        /// </summary>
        /// <param name="checkTargetDataList">OUT:アドオン情報リスト</param>
        /// <returns>実行結果</returns>
        private int GetResultDataListFromPc(List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel.CAddons> checkTargetDataList)
        {
            int result = (int)Result.OK;

            // Without a controller, NG is returned before any file is read.
            if (m_AddOnManagementController == null)
            {
                return (int)Result.NG;
            }

            // アドオン情報リストを初期化
            checkTargetDataList.Clear();
            // PCのjsonファイルを取得
            List<string> jsonStringList = new List<string>();
            // A failure reading the folder is returned at once, with the output list already
            // cleared.
            result = GetJsonStringListFromFiles(jsonStringList);
            if (result != (int)Result.OK)
            {
                return result;
            }
            // Names in defAddonSet are left out of the PC list. The set stays empty, so nothing is
            // left out, when the app controller service or its plugin list is unavailable.
            HashSet<string> defAddonSet = new HashSet<string>();
            // サービスプロバイダ                
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            // アドオン管理（アプリ管理）サービス            
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.IAddOnManagementAppController addOnManagementAppController;
            // サービスプロバイダからアドオン管理（アプリ管理）を取得
            serviceProvider.ProvideService(out addOnManagementAppController);
            if (addOnManagementAppController != null)
            {
                SortedDictionary<string, bool> pluginNames;
                addOnManagementAppController.GetPluginNames("Project", out pluginNames);
                if (pluginNames != null)
                {
                    // Only plugin names for "Project" whose value is false go into the set. For
                    // example, {A: false, B: true} leaves out A and keeps B.
                    defAddonSet = new HashSet<string>(pluginNames
                        .Where(i => !i.Value)
                        .Select(i => i.Key));
                }
            }

            // 取得したjsonをファイルがヒットした回数分繰り返し
            foreach (string jsonString in jsonStringList)
            {
                // load from json file
                Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel aJsonUnit = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel();

                // JsonのオブジェクトからC#のオブジェクトへ変換
                result = m_AddOnManagementController.ConvertJsonToObject(jsonString, ref aJsonUnit);
                // 変換に失敗した場合は読込みを行わない
                if (result != (int)Result.OK)
                {
                    // A conversion failure stops reading the remaining files and its code is
                    // returned. Add-ons from files converted earlier stay in the list.
                    break;
                }

                if (aJsonUnit.Addons != null)
                {
                    foreach (var addon in aJsonUnit.Addons)
                    {
                        // Every add-on in a file is kept unless its name is in the exclusion set,
                        // so the same name from two files appears twice.
                        if (!defAddonSet.Contains(addon.Name)) 
                        {
                            checkTargetDataList.Add(addon);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// チェックボックスの状態を設定
        /// </summary>
        /// <returns>なし</returns>
        public void SetNotShowCheckBoxState(bool checkBoxState)
        {
            // The flag is static, so a value set through one instance controls every later
            // DoConsistencyCheck on any instance.
            m_notShowFlag = checkBoxState;
        }

        /// <summary>
        /// csvファイル作成
        /// </summary>
        /// <param name="szPath>pathのハンドル</param>
        /// <returns>true:成功
        ///          false:失敗</returns>
        public bool CreateCSVFile(string szPath, bool checkBoxChecked)
        {
            bool result = true;

            // The file is overwritten and written as UTF-16 text (Encoding.Unicode), with
            // tab-separated columns and CRLF line ends.
            try
            {
                // ファイルに書き込むためにオープンする。
                using (System.IO.StreamWriter cswt = new System.IO.StreamWriter(szPath, false, System.Text.Encoding.Unicode))
                {
                    // 行タイトル表示
                    string buf = "";
                    string nameLineTitle = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_linetitle_text);

                    // The layout is a bracketed title line, the unit name line, a blank line and a
                    // bracketed five-column header, followed by one line per add-on row.
                    buf = string.Format("[{0}]\r\n", nameLineTitle);
                    cswt.Write(buf);

                    // ライン名称表示
                    string unitName = GetUnitName();
                    string lineText = string.Format("{0}\r\n", unitName);
                    cswt.Write(lineText);

                    string blankText = "\r\n";
                    cswt.Write(blankText);

                    //ヘッダー文言
                    string textFunction = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_functionlist_function);
                    string textAddOn = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_functionlist_addonname);
                    string textSupportVersion = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_functionlist_requiredversion);
                    string textMcsVersion = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_versionlist_controller);
                    string textMotionSystemVersion = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_versionlist_motionsystem);

                    buf = string.Format("[{0}]\t[{1}]\t[{2}]\t[{3}]\t[{4}]\r\n", textFunction, textAddOn, textSupportVersion, textMcsVersion, textMotionSystemVersion);
                    cswt.Write(buf);

                    // 整合性チェック結果データを書き出し
                    string displayText = "";
                    // With checkBoxChecked true every row is written; otherwise only rows of
                    // entries flagged inconsistent are written.
                    foreach (ConsistencyCheckResultData resultData in m_ConsistencyCheckResultDataList)
                    {
                        for (int i = 0; i < resultData.AddOnInfoList.Count; i++)
                        {
                            // ガイダンス非表示設定の場合は整合していない機能のみ出力
                            // 不整合が無い機能はBEMの再インストールが必要ないので出力しない
                            if (true == checkBoxChecked || true == resultData.InconsistentFlag)
                            {
                                // The function name appears only on an entry's first row. For an
                                // entry with add-ons A and B, the name is written on A's line and
                                // B's line starts with an empty column.
                                if (i == 0)
                                {
                                    // 1行目の場合は機能名を表示
                                    displayText = resultData.FunctionName;
                                }
                                else
                                {
                                    // 2行目以降は空にする
                                    displayText = "";
                                }
                                // Cells get the same version text and labels as the dialog rows by
                                // reusing GetVersionInfoRowData.
                                AddOnVersionInfoRow row = GetVersionInfoRowData(displayText, resultData.InconsistentFlag, resultData.AddOnInfoList[i]);
                                buf = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\r\n", row.FunctionName, row.AddOnName, row.SupportVersion, row.McsVersion, row.MotionSystemVersion);
                                cswt.Write(buf);
                            }
                        }
                    }

                }
            }
            catch (System.Exception)
            {
                // Any exception, including failure to open the path or a missing result list,
                // makes the method return false.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 不整合機能一覧用データ取得
        /// </summary>
        /// <param name="resultData>整合性チェック結果データ</param>
        /// <returns>不整合機能一覧用データ取得</returns>
        public AddOnInconsistentFunctionRow GetInconsistentFunctionListRowData(ConsistencyCheckResultData resultData)
        {
            // 表示文言を作成
            string outOfFunctionText = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_outoffunction_text);
            // 機能不足表示の場合
            AddOnInconsistentFunctionRow inconsistentFunctionRow = new AddOnInconsistentFunctionRow();
            // Entries whose FunctionName equals the out-of-function label, as created by
            // CheckNecessaryAddon, get the extended text formatted with the add-on name. This
            // happens only when the entry has exactly one row; otherwise FunctionName keeps the
            // row object's initial value.
            if (outOfFunctionText == resultData.FunctionName)
            {
                if (resultData.AddOnInfoList != null
                    && 1 == resultData.AddOnInfoList.Count)
                {
                    string displayOutOfFunctionText = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_extendedversion_outoffunction_text);
                    inconsistentFunctionRow.FunctionName = String.Format(displayOutOfFunctionText, resultData.AddOnInfoList[0].AddOnName);
                }
            }
            else
            {
                // Ordinary entries show their function name unchanged.
                inconsistentFunctionRow.FunctionName = resultData.FunctionName;
            }

            return inconsistentFunctionRow;
        }

        /// <summary>
        /// 不整合バージョン一覧用データ取得
        /// </summary>
        /// <param name="name>機能名称</param>
        /// <param name="inconsistentFlag>不整合かどうか</param>
        /// <param name="info>バージョン情報</param>
        /// <returns>不整合機能一覧用データ取得</returns>
        public AddOnVersionInfoRow GetVersionInfoRowData(string name, bool inconsistentFlag, AddOnInfo info)
        {
            AddOnVersionInfoRow versionInfoRow = new AddOnVersionInfoRow();

            versionInfoRow.FunctionName = name;

            versionInfoRow.AddOnName = info.AddOnName;

            // A major version of 0 is shown as a label instead of a number. The supported version
            // shows the out-of-function label, and the MCS and motion-system versions show the
            // not-installed label.
            if (info.SupportVersion.GetMajorVersion() == 0)
            {
                versionInfoRow.SupportVersion = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_outoffunction_text);
            }
            else
            {
                // The minor part is zero-padded to three digits. For example, major 1 with minor 2
                // gives "1.002", and minor 15 gives "1.015".
                versionInfoRow.SupportVersion = String.Format("{0}.{1:000}",
                    info.SupportVersion.GetMajorVersion(),
                    info.SupportVersion.GetMinorVersion());
            }

            if (info.McsVersion.GetMajorVersion() == 0)
            {
                versionInfoRow.McsVersion = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_uninstalled_text);
            }
            else
            {
                versionInfoRow.McsVersion = String.Format("{0}.{1:000}",
                    info.McsVersion.GetMajorVersion(),
                    info.McsVersion.GetMinorVersion());
            }

            if (info.MotionSystemVersion.GetMajorVersion() == 0)
            {
                versionInfoRow.MotionSystemVersion = m_stringTable.GetString((int)GXW3StringID.label_consistencycheckmessagedialog_uninstalled_text);
            }
            else
            {
                versionInfoRow.MotionSystemVersion = String.Format("{0}.{1:000}",
                info.MotionSystemVersion.GetMajorVersion(),
                info.MotionSystemVersion.GetMinorVersion());
            }

            // The entry flag and both per-side flags are copied unchanged so the view can mark
            // inconsistent cells.
            versionInfoRow.InconsistentFlag = inconsistentFlag;
            versionInfoRow.McsInconsistentFlag = info.McsInconsistentFlag;
            versionInfoRow.MotionSystemInconsistentFlag = info.MotionSystemInconsistentFlag;
            return versionInfoRow;
        }
    }
}
