using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// ディアス・ナビ機能グループID
    /// </summary>
    /// <remarks>ディアス・ナビ機能の基礎となるダイアログボックスを表示するときの「機能グループID」</remarks>
    public enum DNaviFunctionGroupID
    {
        /// <summary>
        /// The value 2 is passed as the function group ID when the dialog is shown. The number
        /// itself is the contract, so it must not change.
        /// </summary>
        ID = 2
    };

    /// <summary>
    /// ディアス・ナビ機能接続ID
    /// </summary>
    /// <remarks>ディアス・ナビ機能の基礎となるダイアログボックスを表示するときの「接続ID」</remarks>
    public enum DNaviFunctionCnctID
    {
        /// <summary>
        /// Members after this one are numbered implicitly, so the rest of the list runs from 3 to 9
        /// (DNaviFunctionDeviceMonitor = 9). Changing this start value, or inserting or reordering
        /// members, renumbers every later ID.
        /// </summary>
        DNaviFunctionRemote = 2,
        /// <summary>
        /// This member is implicitly 3. Its number depends on DNaviFunctionRemote staying at 2 and
        /// on the order of the members above it.
        /// </summary>
        DNaviFunctionPlcClock,
        DNaviFunctionMemoryOperation,
        /// <summary>
        /// This member is implicitly 5. Its number depends on the start value and the order above.
        /// </summary>
        DNaviFunctionSystemMonitor,
        DNaviFunctionConnectionSetting,
        /// <summary>
        /// This member is implicitly 7.
        /// </summary>
        DNaviFunctionMonitorControl,
        DNaviFunctionMonitorStatusBar,
        /// <summary>
        /// This is the last implicitly numbered member, at 2 + 7 = 9. A new member appended here
        /// would take 10 without an explicit value.
        /// </summary>
        DNaviFunctionDeviceMonitor
    };

    /// <summary>
    /// 二重化リモートヘッド通常局/予備局
    /// </summary>
    public enum DuplexRemoteHeadNo
    {
        /// <summary>
        /// This is negative, unlike the other members, and stays separate from Unknown (0). Code
        /// that treats values of 0 or less as one case, or casts to an unsigned type, would mix the
        /// two states up.
        /// </summary>
        NoDuplex = -1,
        /// <summary>
        /// This is 0, so default(DuplexRemoteHeadNo) is Unknown, not NoDuplex. A field that is
        /// never assigned therefore reads as "not yet known" rather than "not duplexed".
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The station numbers match their values (1 and 2). Code may use the value directly as the
        /// station number, so these two must keep their values.
        /// </summary>
        First = 1,
        Second = 2
    }

    /// <summary>
    /// 二重化リモートヘッド現用/予備役
    /// </summary>
    public enum DuplexRemoteHeadStatus
    {
        /// <summary>
        /// This is 0, so default(DuplexRemoteHeadStatus) and a zero-filled status read as Unknown,
        /// not as Active or Standby.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Active and Standby are 1 and 2. Any value outside 0 to 2 is not named and must be
        /// handled by the caller.
        /// </summary>
        Active = 1,
        Standby = 2
    }
    /// <summary>
    /// ユニットタイプ。ユニット名称ユニットIF入出力情報を取得する際に指定するユニットタイプとして使用する。
    /// </summary>
    public enum UNIT_TYPE : ushort
    {
        /// <summary>
        /// This is 0, so default(UNIT_TYPE), an uninitialized field, and a zero read across the
        /// interop boundary all come out as Input.
        /// </summary>
        Input = 0,              //!< [en] InputModule        [ja] 入力モジュール
        Output = 1,             //!< [en] OutputModule       [ja] 出力モジュール
        Inout = 2,              //!< [en] In-outModule       [ja] 入出力モジュール
        Intelli = 3,            //!< [en] SpecialModule      [ja] 音声／位置決め／エラー履歴収集／
        //!< [ja]     プロファイルバスコントローラー／PROFIBUS-DP
        Network = 4,            //!< [en] Network module     [ja] ネットワークモジュール
        CCLink = 5,             //!< [en] CCLinkModule       [ja] CC-Linkモジュール
        Ethernet = 6,           //!< [en] EthernetModule     [ja] イーサーネットモジュール
        /// <summary>
        /// This is 7. Checks for the CPU module compare against this exact value.
        /// </summary>
        CPU = 7,                //!< [en] CPUModule          [ja] CPUモジュール
        /// <summary>
        /// This is 8. Other covers both an unknown connection target and an unset current, so it
        /// does not identify a particular module.
        /// </summary>
        Other = 8,              //!< [en] OtherModule        [ja] 接続先不明、カレント未設定
        Base = 9,               //!< [en] BaseModule         [ja] 増設ベースユニット
        BusExtension = 10,      //!< [en] Extension Cable    [ja] 増設ケーブル
        ExPower = 11,           //!< [en] Extension Power    [ja] 増設電源ユニット
        /// <summary>
        /// This member and the three after it have no descriptions. Their values, 12 to 15, are
        /// fixed explicitly like the rest.
        /// </summary>
        SerialComAdp = 12,
        AnalogAdp = 13,
        End = 14,
        Ext = 15,
        /// <summary>
        /// From here on the values continue without gaps (16, 17, 18) up to MaxCount.
        /// </summary>
        Branch = 16,            //!< [en] BranchModule       [ja] ブランチ
        IO = 17,                //!< [en] SettingsForIO      [ja] I/O割り付け設定
        /// <summary>
        /// This is an ordinary member with the value 18, not the enum's default. default(UNIT_TYPE)
        /// and zeroed memory read as Input, so "no type" must be assigned explicitly.
        /// </summary>
        None = 18,              //!< [en] NULL               [ja] NULL
        /// <summary>
        /// This equals the number of members before it (0 through 18, so 19 values). It works as an
        /// array length or loop bound only while the values stay contiguous from 0, so a new type
        /// must be inserted before it and this value raised.
        /// </summary>
        MaxCount = 19,          //!< [en] Max count

        // Unit types the system monitor dialog (308) shows that have no counterpart above.
        UNIT_TYPE_ALLOCERR,
        UNIT_TYPE_POWER2,
        UNIT_TYPE_SAFETY,
        UNIT_TYPE_MC,
        UNIT_TYPE_SCPU,
        UNIT_TYPE_PCI,
        UNIT_TYPE_IO_MB,
        UNIT_TYPE_REMOTEHEAD,
        UNIT_TYPE_BLANK,
        CHBD,
        ADPTR,
        TP_UNIT_FXV
    }
    

    /// <summary>
    /// メモリモニタ機能（メインフレーム）に対するインターフェースプロトコル
    /// </summary>
    [Guid("FBC78BEE-FCA4-47b6-966E-AB65A510B5F4")]
    [ComVisible(true)]
    public interface ISystemMonitorController : IService
    {
        /// <summary>
        /// [Version 9.00]
        /// メモリモニタ機能（メインフレーム）のインスタンス（本クラスの実体）初期化用
        /// </summary>
        /// <param name="lplReturnCode">各APIの処理結果を返します。</param>
        /// <returns>処理結果</returns>
        /// <remarks>アクティベート直後に本関数を呼び出します</remarks>
        int Initialize(out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// SystemMonitorダイアログ表示関数
        /// </summary>
        /// <param name="lplReturnCode">各APIの処理結果を返します。</param>
        /// <returns>処理結果</returns>
        /// <remarks>システムモニタダイアログ表示要求時に呼び出されます</remarks>
        int OpenSystemMonitorDialog(out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// SystemMonitorの通信開始
        /// </summary>
        /// <returns>0 = 正常終了, 1 = 異常終了</returns>
        /// <remarks>PLCとの通信を必要とする場合に呼び出される</remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        bool StartMonitor();

        /// <summary>
        /// [Version 9.00]
        /// SystemMonitorの通信停止
        /// </summary>
        /// <returns>0 = 正常終了, 1 = 異常終了</returns>
        /// <remarks>PLCとの通信を行っている状態で呼び出される</remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        bool StopMonitor();
        /// <summary>
        /// [Version 9.00]
        /// OnInitDialog実行
        /// </summary>
        /// <returns>結果    true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnInitDialog();

        /// <summary>
        /// [Version 9.00]
        /// TimerEventHandler実行
        /// </summary>
        /// <returns>false時終了するのはダイアログ側(CSysMntrDlg::OnCancel())</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TimerEventHandler();

        /// <summary>
        /// [Version 9.00]
        /// システムモニタダイアログに情報を表示する
        /// </summary>
        /// <param name="dzSysMonitorData">システムモニタダイアログ用ダイアログポインタ</param>
        /// <param name="lplReturnCode">各APIの処理結果を返します。</param>
        /// <returns>結果    true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSystemMonitorData([Out]STSYSMONITORDATA dzSysMonitorData, out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// エラー内容を取得して表示
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>管理者権限でなければエラー内容が詳細にならない可能性がある</remarks>
        int ShowNaviErrorMessage(out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// マルチCPUの状態を取得する
        /// </summary>
        /// <param name="lCpuCnt">システム全体のCPU数</param>
        /// <param name="lpwPlcStatusList">システム全体のCPUの状態リスト</param>
        /// <returns>結果    true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetMultiCPUStatus(int lCpuCnt, List<ushort> lpwPlcStatusList);

        /// <summary>
        /// [Version 9.00]
        /// 指定CPUの複合エラー発生状態を確認する
        /// </summary>
        /// <param name="lCpuNo">CPU-NO.</param>
        /// <returns>0=なし;1=あり</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCompositionError(int lCpuNo);

        /// <summary>
        /// [Version 9.00]
        ///  モードレスダイアログの表示状態の問い掛け
        /// </summary>
        /// <param name="szpluginName">プラグイン名</param>
        /// <param name="szInterfaceName">モードレスダイアログのIF名</param>
        /// <param name="iSlotNo">テンポラリスロットNO</param>
        /// <returns><para>結果   true or false</para><para>&quot; 
        /// true &quot;は現在表示中を意味する</para></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsExist(String szpluginName, String szInterfaceName, int iSlotNo);

        /// <summary>
        /// [Version 9.00]
        /// モードレスダイアログハンドルの登録
        /// </summary>
        /// <param name="szpluginName">プラグイン名</param>
        /// <param name="szInterfaceName">モードレスダイアログのIF名</param>
        /// <param name="iSlotNo">テンポラリスロットNO</param>
        /// <param name="IDialog">モードレスダイアログのハンドル</param>
        /// <returns>true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetModelessDialog(String szpluginName, String szInterfaceName, int iSlotNo, IntPtr IDialog);

        /// <summary>
        /// [Version 9.00]
        /// モードレスダイアログのCloseによるハンドルのクリア
        /// </summary>
        /// <param name="szpluginName">プラグイン名</param>
        /// <param name="szInterfaceName">モードレスダイアログのIF名</param>
        /// <param name="iSlotNo">テンポラリスロットNO</param>
        /// <returns>true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Close(String szpluginName, String szInterfaceName, int iSlotNo);

        /// <summary>
        /// [Version 9.00]
        /// イーサダイアグのダイアログ表示
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenEtherDiag();

        /// <summary>
        /// [Version 9.00]
        /// コントロールのダイアグのダイアログ表示
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenControlDiag();

        /// <summary>
        /// [Version 9.00]
        /// コントロールのメタルのダイアグのダイアログ表示
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenControlMetalDiag();

        /// <summary>
        /// [Version 9.00]
        /// フィールドののダイアグのダイアログ表示を行う
        /// </summary>
        /// <param name="lDiagnoseTargetNo">ダイアグ対象NO</param>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenFieldDiag(int lDiagnoseTargetNo);

        /// <summary>
        /// [Version 9.00]
        /// フィールドのダイアグのダイアログ表示を行う
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenFieldDiag();

        /// <summary>
        /// [Version 9.00]
        /// [Document]
        /// ネットワークのダイアグのダイアログ表示を行う
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)] 
        bool OpenNetDiag();

        /// <summary>
        /// [Version 9.00]
        /// CCリンクのダイアグのダイアログ表示を行う
        /// </summary>
        /// <returns>true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenCCLinkDiag();

        /// <summary>
        /// [Version 9.00]
        /// CCーIE（Field basic）のダイアグのダイアログ表示
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenCCIEFBasicDiag();

        /// <summary>
        /// [Version 9.00]
        /// メモリモニタ簡易CPUのダイアログ表示を行う
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenSimpleCPUDialog();

        /// <summary>
        /// [Version 9.00]
        /// SDメモリカード操作ダイアログ表示要求
        /// </summary>
        /// <param name="iStartIoNo">アイテム情報付きI／O番号</param>
        /// <param name="hWnd">親ウィンドウのウィンドウハンドル</param>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowSDMemoryCardOperationForm(int iStartIoNo, IntPtr hWnd);

        /// <summary>
        /// [Version 9.00]
        /// ユニット詳細ダイアログ表示要求
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        /// <param name="iSlotNo">テンポラリスロットNO</param>
        /// <param name="szIO">I/O番号（"XXXX/YYYY")</param>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenUnitDiag(string szUnitName, int iSlotNo, string szIO);
      
        /// <summary>
        /// [Version 9.00]
        /// [Document]
        /// イベント履歴のダイアログボックスを表示する
        /// </summary>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)] 
        bool OpenEventHistory();

        /// <summary>
        /// [Version 9.00]
        /// 指定I/O箇所の処理（ﾕﾆｯﾄ詳細/ｴﾗｰｺｰﾄﾞ詳細/ｴﾗｰｺｰﾄﾞ履歴）
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        /// <param name="iSlotNo">テンポラリスロットNO</param>
        /// <param name="szIO">I/O番号（"XXXX/YYYY")</param>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenEventHistory(string szUnitName, int iSlotNo, string szIO);

        /// <summary>
        /// [Version 9.00]
        /// 二重化通信ユニットの現用／待機切替要求を行う
        /// </summary>
        /// <param name="szPluginName">プラグイン名</param>
        /// <param name="szInterfaceName">モードレスダイアログのIF名</param>
        /// <param name="iSlotNo">テンポラリスロットNO</param>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DoActive(String szPluginName, String szInterfaceName, int iSlotNo);

        /// <summary>
        /// [Version 9.00]
        /// カレントメインユニットの有効無効チェック
        /// </summary>
        /// <returns>true or false</returns>
        /// <remarks>カレント一致確認を行い、外部起動、またはシステムアクセス中なら利用不可とする</remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetEnableMainframe();

        /// <summary>
        /// [Version 9.00]
        /// ファイルとステップNO.より関数/FB/モジュールNO.と名前を取得する
        /// </summary>
        /// <param name="wsFbFileName">ファイル名(Path付き)</param>
        /// <param name="ulFbFileStepNo">ステップNO.</param>
        /// <param name="iFbNo">関数/FB/モジュールNO.</param>
        /// <param name="wsFbPouName">関数/FB/モジュール名</param>
        /// <param name="ulFbPouStepNo">モジュールステップNO.</param>
        /// <returns>結果     true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFbPouInfotInFbFile(String wsFbFileName, UInt32 ulFbFileStepNo, Int32 iFbNo, ref String wsFbPouName, ref UInt32 ulFbPouStepNo);

        /// <summary>
        /// [Version 9.00]
        /// アクティブウィンドウの取得
        /// </summary>
        /// <returns>アクティブウィンドウのハンドル</returns>
        IntPtr GetWindowHandle();

        /// <summary>
        /// [Version 9.00]
        /// 指定する仮想FB局番の登録
        /// </summary>
        /// <param name="lTransientPath">指定する仮想FB局番</param>
        void SetTransienPath(int lTransientPath);

        /// <summary>
        /// [Version 9.00]
        /// ネットワーク接続情報の取得
        /// </summary>
        /// <returns>仮想FBモジュールの取得された局番が登録された値</returns>
        int GetTransientPath();
        
        /// <summary>
        /// [Version 9.00]
        /// QCPUの場合、ルーティング情報を登録する。I/Oを登録さらる。
        /// </summary>
        /// <param name="lIONumber">I/O番号</param>
        /// <param name="lDestinationIONumber">対向機器の先頭I/O番号</param>
        void SetConnectionPath(int lIONumber, int lDestinationIONumber);

        /// <summary>
        /// [Version 9.00]
        /// QCPUの場合、ルーティング情報を取得する。
        /// </summary>
        /// <param name="lplIONumber">I/O番号</param>
        /// <param name="lplDestinationIONumber">対向機器の先頭I/O番号</param>
        void GetConnectionPath(out int lplIONumber, out int lplDestinationIONumber);

        /// <summary>
        /// [Version 9.00]
        /// PLCワーク領域からデータの取得
        /// </summary>
        /// <param name="lWorkDevNo">ワークデバイスID [en] Work device ID [ja] ワークデバイスID </param>
        /// <param name="workDevdata">デバイスデータ [en] Device data [ja] ワークデバイスデータ</param>
        /// <returns>実行結果 EXPV_NORMAL_TERMINATION -正常終了時の復帰引数 または EXPV_ERROR -異常終了時の復帰引数</returns>
        /// <remarks>機能概要	: インテリ系ユニットのワーク領域からユーザデバイスのデータを取得する。
        /// パラメータ	: lpPara [IN/OUT] パラメータ。ワークデバイスNO/デバイスデータ
        /// リターン値	: 実行結果
        /// [en] Return value: ret = MNG_SUCCEED  (正常終了) 
        /// MNG_FAILED    (異常終了)
        /// [ja] 返値  :ret = RESPONSE_OK  -正常終了時の復帰引数 
        /// ret = RESPONSE_NG  -異常終了時の復帰引数
        /// 
        /// 例:
        /// 	ワークデバイスID実行関数処理
        /// 		ワークデバイスNO変換処理( WORK_INPUT_STATUS_ERROR -> INTEL_DEV_WORK_INPUT_STATUS )
        /// 		[en] Work device ID conversion processing(WORK_INPUT_STATUS_ERROR -> INTEL_DEV_WORK_INPUT_STATUS
        /// 		[ja] ワークデバイスNO変換処理( WORK_INPUT_STATUS_ERROR -> INTEL_DEV_WORK_INPUT_STATUS )
        /// 
        /// デバイスデータ取得DLL実行
        /// [en] Acquisition DLL execution
        /// [ja] データ数分 ワークデバイスREAD実行( 該当モジュール workDevdata[n] )</remarks>
        uint GetWorkDevice(int lWorkDevNo, out UInt16[] workDevdata);

        /// <summary>
        /// [Version 9.00]
        /// PLCエラーコードの取得（QLPU）
        /// </summary>
        /// <returns>復帰値	: EXV_OPERATION_ERROR / EXV_ERROR / 0（正常終了）</returns>
        /// <remarks>保持するすべてのユニット情報のエラー、警告を取得し、カレントエラーフィルタを更新する。</remarks>
        uint ResetMMErrorFilter();

        /// <summary>
        /// [Version 9.00]
        /// 二重化リモートヘッドの系ステータス取得
        /// </summary>
        /// <param name="lpstDuplexStatus">二重化リモートヘッドの系ステータス</param>
        /// <param name="lplReturnCode">各APIの処理結果を返します。。</param>
        /// <returns>結果   true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDuplexRemoteHeadSystemStatus([Out]ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS lpstDuplexStatus, out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// インテリ系特殊ユニットのモニタ状態取得イベント
        ///   モニタ中の場合:true
        ///   モニタ中でない場合:false
        /// </summary>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetMonitorStatusUnit();

        /// <summary>
        /// [Version 9.00]
        /// インテリ系特殊ユニットのモニタ状態設定イベント
        /// </summary>
        /// <param name="bMonitorStatus">モニタ状態(0:モニタ状態解除 1:モニタ中)</param>
        void SetMonitorStatusUnit([MarshalAs(UnmanagedType.U1)]bool bMonitorStatus);

        /// <summary>
        /// [Version 9.00]
        /// 指定したコントロールの指定したモードレスダイアログがモニタ中かを確認
        /// </summary>
        /// <param name="pluginName">プラグイン名 "MNG_MM.dll"</param>
        /// <param name="objectName">モードレスダイアログの種類 "EventHistoryQ"</param>
        /// <param name="iObjectNo">テンポラリスロット番号</param>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsMonitor(String pluginName, String objectName, Int32 iObjectNo);

        /// <summary>
        /// [Version 9.00]
        /// 指定したコントロールの指定したモードレスダイアログのモニタ状態を変更。
        /// </summary>
        /// <param name="pluginName">プラグイン名 "MNG_MM.dll"</param>
        /// <param name="objectName">モードレスダイアログの種類 "EventHistoryQ"</param>
        /// <param name="iObjectNo">テンポラリスロット番号</param>
        /// <param name="bMonitorStatus">モニタ状態</param>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetMonitorStatusSpecifiedDialog(String pluginName, String objectName, Int32 iObjectNo, [MarshalAs(UnmanagedType.U1)]bool bMonitorStatus);

        /// <summary>
        /// [Version 9.00]
        /// 現在操作対象としているユニットの情報取得イベント
        /// </summary>
        /// <param name="pluginName">取得対象プラグイン名</param>
        /// <param name="objectName">取得対象モードレスダイアログ名</param>
        /// <param name="iObjectNo">テンポラリスロット番号</param>
        /// <param name="szUnitName">モードレスを起動したユニットの名前</param>
        /// <param name="uiIONo">モードレスを起動したユニットのI/O番号</param>
        void GetUnitInfo(String pluginName, String objectName, Int32 iObjectNo, out String szUnitName, out UInt32 uiIONo);

        /// <summary>
        /// [Version 9.00]
        /// イベント履歴モニタ画面のイベント履歴モニタ数を取得する
        /// </summary>
        /// <returns>イベント履歴モニタ数</returns>
        int GetEventHistoryDialogCount();

        /// <summary>
        /// [Version 9.00]
        /// インテリ系エラー履歴クリアサポート有無確認要求（QCPU専用ソケット接続のみ）
        /// </summary>
        /// <param name="lStartIO">	スタートI/O</param>
        /// <param name="lClearMode">履歴クリア方式</param>
        /// <param name="lplReturnCode">各APIの処理結果を返します。</param>
        /// <returns>結果   true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSuportClearErrorOfIntelligent(int lStartIO, int lClearMode, out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// インテリ系エラー履歴クリア実行要求（QCPU専用ソケット接続のみ）
        /// </summary>
        /// <param name="lStartIO">スタートI/O</param>
        /// <param name="lClearMode">履歴クリア方式</param>
        /// <param name="lplReturnCode">各APIの処理結果を返します。</param>
        /// <returns>結果   true or false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearErrorOfIntelligent(int lStartIO, int lClearMode, out int lplReturnCode);

        /// <summary>
        /// [Version 9.00]
        /// 診断／履歴機能、個別ダイアログ表示中の場合に、全ダイアログを閉じる
        /// </summary>
        void CloseDiagnosticDialog();

        // Start Ver1.03
        /// <summary>
        /// [Version 9.00]
        /// 外部ランチモードの設定。
        /// 事象履歴モニタで使用
        /// </summary>
        /// <param name="bExternalCallMode">外部ランチモード設定：true	外部ランチ</param>
        void SetExternalCallMode([MarshalAs(UnmanagedType.U1)]Boolean bExternalCallMode);

        /// <summary>
        /// [Version 9.00]
        /// 異常終了時のエラーコードを返却
        /// DLL初期化前はこの関数を使わない。呼び出された時、SystemMonitorDialogを閉じる
        /// </summary>
        int GetLastError();
        // End Ver1.03

        //Start Ver1.04
        /// <summary>
        /// [Version 9.00]
        /// 最接続ルートの取得
        /// </summary>
        /// <param name="lpwRoute1">
        /// 第1引数：　ルート上のI/O両端モジュールの先頭I/O番号(★mnglib_expt_get_route_infoの引数 m_Route[径路段数 の値])
        /// </param>
        /// <param name="lpwRoute2">
        /// 第2引数：　2段階展開の場合は前段ユニットの先頭I/O番号、一重化固定部の場合は局番情報(なければ0xFFFF返却)
        /// </param>
        /// <param name="lpwRoute3">
        /// 第3引数：　3段展開の場合、前々段ユニットの先頭I/O番号(2段目ユニットの二重化情報のNoなし(なければ0xFFFF返却)
        /// </param>
        /// <returns>false=取得失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        Boolean GetConnectionRoute(out UInt16 lpwRoute1, out UInt16 lpwRoute2, out UInt16 lpwRoute3);
        //End Ver1.04
    }
}
