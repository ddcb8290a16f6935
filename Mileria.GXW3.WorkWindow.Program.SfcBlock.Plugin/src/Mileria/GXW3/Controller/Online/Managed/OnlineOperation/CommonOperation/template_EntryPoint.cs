/** 
 * @file
 * @brief 条件付デバイス・ラベルインタフェース定義
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// 条件付デバイス・ラベルインタフェース定義
    /// </summary>
    public interface ICondDeviceTestController : Mileria.GXW3.ServiceBus.Managed.IService
    {
        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="dwErrCode">エラーコード</param>
        /// <returns>ユーザー操作による結果</returns>
        uint ShowErrorMessage(uint dwErrCode);

        /// <summary>
        /// CPUモジュール識別情報読出し
        /// </summary>
        /// <param name="szCpuStr">CPUユニット名称</param>
        /// <param name="iRmtPassFlag">シーケンススキャン実行中に読出し/書込みが可/一定時間読出し/書込みが可</param>
        /// <param name="uiExtCpuCode">機種拡張CPU形名</param>
        /// <returns>CPUモジュール識別情報読出し結果</returns>
        uint NeoWhoAreYou(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode);

        /// <summary>
        /// 条件付デバイス・ラベルテストのCPUバージョンチェック
        /// </summary>
        /// <param name="bSupport">条件付デバイス・ラベルテスト対応フラグ</param>
        /// <param name="dwErrCode">エラーコード</param>
        /// <returns>true=成功,false=失敗</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool CheckCPUVersionCondDeviceTest(out bool bSupport, ref uint dwErrCode);

        /// <summary>
        /// Open Cond Device Test Register
        /// </summary>
        /// <param name="bExistInitInfo">Trueの場合、表示前に初期化データを設定者ダイアログにセットする。</param>
        /// <param name="stInitInfo">ST_COND_DEVICE_TEST_REGISTER_DATA。参照データを格納するwrapped構造体 </param>
        /// <returns>true=成功, false=失敗</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OpenCondDeviceTestRegister(
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bExistInitInfo,
            ST_COND_DEVICE_TEST_REGISTER_DATA_MNG stInitInfo);

        /// <summary>
        /// Open Cond Device Test Confirm
        /// </summary>
        /// <param name="bExistInitInfo">Trueの場合、表示前に初期化データを設定者ダイアログにセットする。</param>
        /// <param name="stInitInfo">ST_COND_DEVICE_TEST_CONFIRM_DATA。確認/修正ダイアログの初期化に使用するwrapped構造体 </param>
        /// <returns>true=成功, false=失敗</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OpenCondDeviceTestConfirm(
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bExistInitInfo, 
            ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG stInitInfo);

        /// <summary>
        /// UpdateCondDeviceTestRegister
        /// </summary>
        /// <param name="stInitInfo">変更した内容を反映するST_COND_DEVICE_TEST_REGISTER_DATA</param>
        void UpdateCondDeviceTestRegister(ST_COND_DEVICE_TEST_REGISTER_DATA_MNG stInitInfo);

        /// <summary>
        /// 条件付デバイス/ラベルテスト条件デバイス/ラベルテスト登録２
        /// </summary>
        /// <param name="stInfo">ST_CONDDEVICETEST_INFO型の構造体</param>
        /// <param name="lErrorIndex">エラーが発生した保存データN</param>
        /// <param name="dwErrCode">エラーコード</param>
        /// <returns> 処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ConditionedDeviceTestRegist2(List<ST_CONDDEVICETEST_INFO_MNG> stInfo, out int lErrorIndex, ref uint dwErrCode);

        /// <summary>
        /// 条件付デバイス/ラベルテスト条件デバイス/ラベルテスト解除２
        /// </summary>
        /// <param name="stInfo">ST_CONDDEVICETEST_INFO型の構造体</param>
        /// <param name="lErrorIndex">エラーが発生した保存データN</param>
        /// <param name="dwErrCode">エラーコード</param>
        /// <returns> 処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ConditionedDeviceTestFree2(List<ST_CONDDEVICETEST_INFO_MNG> stInfo, out int lErrorIndex, ref uint dwErrCode);

        /// <summary>
        /// 条件付デバイス/ラベルテスト条件デバイス/ラベルテスト登録全削除
        /// </summary>
        /// <param name="dwErrCode">エラーコード</param>
        /// <returns> 処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ConditionedDeviceTestAllFree(ref uint dwErrCode);

        /// <summary>
        /// 条件付デバイス/ラベルテスト条件デバイス/ラベルテスト取得２
        /// </summary>
        /// <param name="stInfo">ST_CONDDEVICETEST_INFO型の構造体 </param>
        /// <param name="dwErrCode">エラーコード</param>
        /// <returns>処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetConditionedDeviceTest2(out List<ST_CONDDEVICETEST_INFO_MNG> stInfo, ref uint dwErrCode);

        /// <summary>
        /// 兄ウィンドウハンドル取得
        /// </summary>
        /// <returns>兄ウィンドウハンドル</returns>
        IntPtr GetWindowHandle();

        /// <summary>
        /// 条件付デバイス・ラベルテストを使用可能なプロジェクトかチェックする
        /// </summary>
        /// <returns>使用可能可否</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsEnabledProjectForCondDeviceTest();

         /// <summary>
        /// 条件付デバイス・ラベルテストを使用可能なセーフティプロジェクトかチェックする
        /// </summary>
        /// <returns>使用可能可否</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsEnabledSafetyProjectForCondDeviceTest();

        /// <summary>
        /// CloseCondDeviceTestRegister
        /// 条件付デバイス・ラベル試験機能　条件付デバイス／ラベルテスト登録ダイアログを閉じる
        /// </summary>
        void CloseCondDeviceTestRegister();

        /// <summary>
        /// CloseCondDeviceTestConfirm
        /// 条件付デバイス・ラベル試験機能　条件付デバイス／ラベルテスト確認/修正ダイアログを閉じる
        /// </summary>
        void CloseCondDeviceTestConfirm();

        /// <summary>
        /// FileStepNoToPartsStepNo
        /// ソースステップ番号を部品ローカルステップ番号に変換
        /// </summary>
        /// <param name="lFileStepNo">	ソースステップ番号</param>
        /// <param name="szFileName">ソース名（フォルダ）</param>
        /// <param name="lPartsStepNo">部品ローカルステップ番号</param>
        /// <param name="szPouName">POU名</param>
        /// <returns>処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool FileStepNoToPartsStepNo(int lFileStepNo, string szFileName, out int lPartsStepNo, out string szPouName);

        /// <summary>
        /// PartsStepNoToFileStepNo
        /// 部品ローカルステップ番号をソースステップ番号に変換する
        /// </summary>
        /// <param name="lPartsStepNo">部品ローカルステップ番号</param>
        /// <param name="szPouName">POU名</param>
        /// <param name="lFileStepNo">	ソースステップ番号</param>
        /// <param name="szFileName">ソース名（フォルダ）</param>
        /// <returns>処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool PartsStepNoToFileStepNo(int lPartsStepNo, string szPouName, out int lFileStepNo, out string szFileName);

        /// <summary>
        /// CheckDevicecTypeForCondDeviceTest
        /// 条件付デバイス・ラベルテストのデバイスタイプが使用可能かチェック
        /// </summary>
        /// <param name="szDeviceName">デバイス名</param>
        /// <param name="bSupport">使用可能フラグ</param>
        /// <returns>処理結果（ true：成功　false：失敗 ）</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool CheckDeviceTypeForCondDeviceTest(string szDeviceName, out bool bSupport);

        /// <summary>
        /// Returns whether the cond device test register dialog box is being displayed.
        /// </summary>
        /// <returns>dialog box is being displayed</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsCondDeviceTestRegisterDisp();

        /// <summary>
        /// OpenScanTimeMeasurement
        /// スキャンタイム測定設定ダイアログの表示
        /// </summary>
        /// <param name="stScanTimeDisplayData">ST_SCANTIME_MEASUREMENT_DISPLAY_DATA 型の構造体。初期表示データを格納した構造体</param>
        /// <param name="stZoomData">ST_SCANTIME_MEASUREMENT_ZOOM_DATA 型の構造体。SFCのステップ番号-アクション表示のときに初期表示用として使用する為に値を格納した構造体</param>
        /// <returns>true=成功, false=失敗</returns>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OpenScanTimeMeasurement(ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stScanTimeDisplayData, 
                                     ST_SCANTIME_MEASUREMENT_ZOOM_DATA stZoomData);

        /// <summary>
        /// SetStepDeviceList
        /// ステップ指定するデバイスリストの登録
        /// </summary>
        /// <param name="listStepDevice">ST_SCANTIME_STEPLIST型のリスト</param>
        void SetStepDeviceList(List<ST_SCANTIME_STEPLIST> listStepDevice);

        /// <summary>
        /// GetStepDeviceList
        /// ステップ指定するデバイスリストの取得
        /// </summary>
        /// <param name="listStepDevice">ST_SCANTIME_STEPLIST型のリスト</param>
        void GetStepDeviceList(out List<ST_SCANTIME_STEPLIST> listStepDevice);

        /// <summary>
        /// Call from Controller for calling from MC.Dk.SFCActionZoomD
        /// </summary>
        /// <param name="iObjectLocalId">the object local Id of action in the opening SFC zoom window</param>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetCurrentSfcActionObjectId(out int iObjectLocalId);

    }

    /// <summary>
    /// Indicate the initial Function
    /// </summary>
    public enum ScanTimeMeasurement_InitFunc
    {
        /// <summary>
        /// Initial screen selected by the project information settings (the scan-based/time-based setting page opens)
        /// </summary>
        None,

        /// <summary>
        /// From the ladder displayed when in the program editor
        /// </summary>
        ProgramLadder,

        /// <summary>
        /// From the ladder zoomed from the SFC step-action display screen.
        /// </summary>
        SFCZoomActionLadder,

        /// <summary>
        /// From the SFC screen when in the program editor
        /// </summary>
        ProgramSFC
    }
}
