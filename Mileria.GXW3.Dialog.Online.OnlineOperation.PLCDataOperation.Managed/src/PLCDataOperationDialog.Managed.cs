using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// モジュール通信処理中止メッセージ種別
    /// </summary>
    public enum CheckSecurityInfoReadMsgFlg
    {
        /// <summary>該当しない</summary>
        MSG1 = 1,
        /// <summary>セキュリティ情報未設定</summary>
        MSG2 = 2,
        /// <summary>セキュリティキー付き</summary>
        MSG3 = 3,
        /// <summary>プログラムラベル取得あり</summary>
        INCLUDE_PROGRAM_LABEL
    }

    /// <summary>
    /// メモリカードアクセス時のエラーコード
    /// </summary>
    public enum DNaviMemCardOpeErrorCode
    {
        /// <summary>ファイル入出力エラー</summary>
        FILE_HARD_IO = 352666633,
    }

    /// <summary>
    /// PC診断 → PLCデータ操作 : Memory Card アクセス時のエラーコード
    /// </summary>
    public enum MemCardOpeErrorCode
    {
        ///<summary>sdフォルダ作成エラー</summary>
        ERR_FOLDER_CREATE = 100732939,
        ///<summary>共通ヘッダサイズエラー</summary>
        COMMON_HEADER_DATA_ERR = 100732941,
        ///<summary>共通ヘッダ書き込み失敗エラー</summary>
        FILE_WRITE_ERR = 100732942,
        ///<summary>ファイルが選択できない</summary>
        ERR_FILENOT_FOUND = 100732943,
        ///<summary>書き込める容量が不足している</summary>
        ERR_DISK_FULL = 100732945,
        ///<summary>アクセスが拒否された</summary>
        ERR_FILE_ACCESS_FAILED = 100732946,
        ///<summary>MELSECディレクトリが選択できない</summary>
        ERR_FOLDERNOT_FOUND = 100732947,
        ///<summary>ファイルの書き込み/読み込みに失敗した場合</summary>
        FILE_READWRITE = 100732948,
    }

    /// <summary>
    /// Maincode : PLC Data
    /// Subsystem: Online Operation
    /// Class    : DataTable
    /// </summary>
    internal enum DataIndex
    {
        /// <summary>ファイル名</summary>
        name,//0
        /// <summary>ディスプレイチェック</summary>
        DispCheck,//1
        /// <summary>お気に入りチェック</summary>
        FavoriteCheck,//2
        /// <summary>カウント</summary>
        MaxSize//3
    }

    /// <summary>
    /// お気に入り種別定義クラス
    /// </summary>
    internal enum FavoriteIndex
    {
        /// <summary>システムパラメーター</summary>
        Param,//0
        /// <summary>ユニット拡張</summary>
        SlaveUnitParameter,//1
        /// <summary>モーション制御設定</summary>
        MotionSetting,//2
        /// <summary>トレース履歴データ</summary>
        RecordingSetting,//3
        /// <summary>グロバルラベル</summary>
        GrobalLabel,//4
        /// <summary>グロバルラベルイニシャル</summary>
        GlobalLabelInit,//5
        /// <summary>ローカルラベル</summary>
        LocalLabelInit,//6
        /// <summary>プログラム</summary>
        prg,//7
        /// <summary>FB Fun</summary>
        Fun,//8
        /// <summary>デバイスメモリ</summary>
        DevMem,//9
        /// <summary>ファイルレジスタ</summary>
        FileRegstor,//10
        /// <summary>拡張ファイルレジスタ</summary>
        ExFileRegster,//11
        /// <summary>デバイスコメント</summary>
        DevInit,//12
        /// <summary>グロバルコメント</summary>
        GrobalCome,//13
        /// <summary>ローカルコメント</summary>
        LocalCome,//14
        /// <summary>カウント</summary>
        MaxSize//15
    }

    /// <summary>
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : PCDiag.MemoryCardParam.cs
    ///          : 
    /// </summary>
    public enum MemoryIndex
    {
        /// <summary>ProgramMemory</summary>
        ProgramMemory,//0
        /// <summary>ProgramMemory</summary>
        tmp,//1
        /// <summary>SD Memory</summary>
        SDMemoryCard,//2
        /// <summary>デバイスメモリ</summary>
        DeviceMemory,//3
        /// <summary>データメモリ</summary>
        DataMemory,//4
        /// <summary>カウント</summary>
        MaxCount//5
    }

    /// <summary>
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : PCDiag.MemoryCardParam.cs
    ///          : 
    /// </summary>
    internal enum MemoryIndexDtl
    {
        /// <summary>Program_DATA : PCDiag.MemoryCardParam.cs</summary>
        Program_DATA,
        /// <summary>Source_DATA : PCDiag.MemoryCardParam.cs</summary>
        Source_DATA,
        /// <summary>Parameter_DATA : PCDiag.MemoryCardParam.cs</summary>
        Parameter_DATA,
        /// <summary>Comment_DATA : PCDiag.MemoryCardParam.cs</summary>
        Comment_DATA,
        /// <summary>Program_SD : PCDiag.MemoryCardParam.cs</summary>
        Program_SD,
        /// <summary>Source_SD : PCDiag.MemoryCardParam.cs</summary>
        Source_SD,
        /// <summary>Parameter_SD : PCDiag.MemoryCardParam.cs</summary>
        Parameter_SD,
        /// <summary>Comment_SD : PCDiag.MemoryCardParam.cs</summary>
        Comment_SD,
        /// <summary>カウント : PCDiag.MemoryCardParam.cs</summary>
        MaxCount
    }

    /// <summary>
    /// 処理状態保持用の変数
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : None
    /// Method   : PCDiag.MemoryCardParam.cs
    /// </summary>
    public enum Mode
    {
        /// <summary>書き込み</summary>
        Write,              //0
        /// <summary>読出し</summary>
        Read,               //1
        /// <summary>照合</summary>
        Verify,             //2
        /// <summary>クリア</summary>
        Delete,             //3
        /// <summary>メモリ使用状況</summary>
        MemoryCalc,         //4
        /// <summary>ユーザファイル書込み</summary>
        UserDataWrite,      //5
        /// <summary>ユーザファイル読出し</summary>
        UserDataRead,       //6
        /// <summary>ユーザファイルクリア</summary>
        UserDataDelete,     //7
        /// <summary>新規読み出し</summary>
        NewRead,            //8
        /// <summary>メモリカード備格納プログラム書込み</summary>
        MemCardWrite,       //9
        /// <summary>メモリカードからCPUへ読出し</summary>
        MemCardRead,        //10
        /// <summary>デバイスメモリを指定範囲のみ書込み</summary>
        DevMemRangeWrite,   //11
        /// <summary>デバイスメモリを指定範囲のみ読出し</summary>
        DevMemRangeRead,   //12
        /// <summary>記録ログPLCプロジェクトデータ読出し</summary>
        RecLogProjectRead,      //13
        /// <summary>上記の数</summary>
        MaxCount,            //14
        // The device detail dialog's monitor/device-data modes and the global/local device memory kinds.
        Monitor,
        WriteDeviceData,
        ReadDeviceData,
        TargetMonitor,
        Global,
        Local,
        // The device memory detail dialog's range read.
        ReadDevMem,
    }

    /// <summary>
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : PCDiag.MemoryCardParam.cs
    ///          : 
    /// </summary>
    public enum PLCOpeErrorCode
    {
        /// <summary>
        /// ユニットラベル未設定
        /// </summary>
        ERROR_NOT_UNITLABEL = 285212672,
        /// <summary>
        /// 指定した範囲にラベルが見つからない
        /// </summary>
        ERROR_NOTFOUND_LABEL = 285212673,
        /// <summary>
        /// レベル指定した範囲にコンパイル後の中間言語ファイルが見つからない
        /// </summary>
        ERROR_NOTCOMPILED_LABEL = 285212674,
        /// <summary>
        /// 指定したユニット数を超えている
        /// </summary>
        ERROR_OVER_UNIT_COUNT = 285212675,
        /// <summary>
        /// ユーザで中止した
        /// </summary>
        ERROR_USER_CANCEL = 285212676
    }

    /// <summary>
    /// PLCデータ操作で発生するエラーコード一覧
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : PCDiag.MemoryCardParam.cs
    ///          : 
    /// </summary>
    public enum PLCOpeResult
    {
        /// <summary>処理成功</summary>
        PcOpe_Success,
        /// <summary>処理失敗</summary>
        PcOpe_Fail,
        /// <summary>処理中止</summary>
        PcOpe_Cancel,
        /// <summary>書き込み対象データなし</summary>
        PcOpe_NoWriteTarget,
        /// <summary>読み出し対象データなし</summary>
        PcOpe_NoReadTarget,
        /// <summary>クリア対象データなし</summary>
        PcOpe_NoDeleteTarget,
        /// <summary>特別なメッセージ表示なしでの処理中止</summary>
        PcOpe_NoMessage,
        /// <summary>PC診断中止（無停止以外接続のみ）</summary>
        PcOpe_FailNonStop,
        /// <summary>無停止以外接続のみ、特別なメッセージ表示を行う</summary>
        PcOpe_Continue,
        /// <summary>コールツリー読み出し中止（読み出し時のみ）</summary>
        PcOpe_FailReadCallTree,
        /// <summary>セキュリティによる中止</summary>
        PcOpe_FailSecurity,
        /// <summary>プロジェクト書き込み/デバイスメモリクリア禁止中止</summary>
        PcOpe_FailWriteProtect,
        /// <summary>SDメモリカード未設定</summary>
        PcOpe_FailSDNoSet,
        /// <summary>リセット</summary>
        PcOpe_Reset,
        /// <summary>デバイスコメント容量オーバー</summary>
        PcOpe_DeviceCommentSizeOver,
        /// <summary>メモリ使用状況照会：パラメータが対象機器によってサイズオーバー及び対象外機器等にて情報ファイル送信でエラー</summary>
        PcOpe_ParameterNotEnough,
        /// <summary>交換不可。情報ファイル送信で使用。CPU内蔵メモリとSDメモリカードが選択されている。</summary>
        PcOpe_CPUAndSDMemoryBothChecked,
        /// <summary>バージョンエラー。メモリ使用状況情報取得の際に使用。上位のモジュールで生成された情報帳票ファイルです。GX Works3で作成してください</summary>
        PcOpe_Higher_Ver_Error,
        /// <summary>ファイル不存在</summary>
        PcOpe_NoFile,
        /// <summary>ドライブ未選択</summary>
        PcOpe_DriveNoSelect,
        /// <summary>異なるCPUのドライブを選択</summary>
        PcOpe_CPUTypeError,
        /// <summary>PLCで取扱い不可能なファイルが存在する</summary>
        PcOpe_NoSupportFile,
        /// <summary>機能選択の範囲プロジェクト名もしくはフォルダ階層の長さが規定を超えています</summary>
        PcOpe_PathLengthOver,
        /// <summary>ロックアウト中は処理を行うことができません</summary>
        PcOpe_LockOut,
        /// <summary>スマートフラッシュライブラリの読出しに失敗</summary>
        PcOpe_SlibReadFail,
        /// <summary>二重化モニタ処理中</summary>
        PcOpe_RedundantSanby,
        /// <summary>二重化モニタモードで読出し処理が出来ない</summary>
        PcOpe_ReadDuplexModeNG,
        /// <summary>メモリファイルサイズオーバ</summary>
        PcOpe_MemFileSizeOver,
        /// <summary>自動更新の設定数オーバー</summary>
        PcOpe_AutoRefleshSettingOver,
        /// <summary>SDメモリの書き込みにてシンボリックデータを書き込んでいない</summary>
        PcOpe_WriteSDWithoutSymbolicInfo,
        /// <summary>PCと接続しているCPUにシンボリック関連のファイルがないため書込み不可です</summary>
        PcOpe_NotExistSymbolicInfoOnPLC,
        /// <summary>PC側(GXWorks3)の操作ではセキュリティ付きプロジェクトの書込み操作は認められません</summary>
        PcOpe_NotHavePermissionForWriteSafety,
        /// <summary>PC側(GXWorks3)の操作ではセキュリティ付きプロジェクトの削除操作は認められません</summary>
        PcOpe_NotHavePermissionForDeleteSafety,
        /// <summary>異なるモジュール数がセットされているため、書込み不可です</summary>
        PcOpe_Fail_CompareUnitFixedCode,
        /// <summary>BIOS FlashROM書込み禁止状態</summary>
        PcOpe_Fail_ProhibitFrashromWrite,
        /// <summary>モジュール通信でタイムアウトが発生</summary>
        PcOpe_Fail_TimeOutError,
        /// <summary>トレース履歴データ(記録設定)の読み出し失敗</summary>
        PcOpe_Fail_ReadRecordingSetting,
        /// <summary>CPUの状態が運転中のため、記録タグの更新を行うことができません</summary>
        PcOpe_Fail_UpdateRecordingSetting_Online,
        /// <summary>記録設定の更新失敗（オフライン）</summary>
        PcOpe_Fail_UpdateRecordingSetting_Offline,
        /// <summary>記録条件そのものが存在しない場合またはポーズトリガのデバイスが指定されていない場合</summary>
        PcOpe_Fail_UpdateRecordingSetting_NoCollectionTarget,
        /// <summary>未変換のプログラムがあるため記録設定を更新できません。</summary>
        PcOpe_Fail_UpdateRecordingSetting_HasUnconvertedPrograms,
        /// <summary>記録条件で指定したポーズトリガのデバイスが、有効範囲外のデバイスとなっている</summary>
        PcOpe_Fail_UpdateRecordingSetting_TriggerDeviceOutOfValidRange,
        /// <summary>二重化時に書込み非対象データはスキップして書込む</summary>
        PcOpe_WriteSkipForDuplex,
        /// <summary>下位のCPUに対して追跡ケーブル接続後の書込み及び読出しは実行できません</summary>
        PcOpe_Fail_WriteViaTrackingCable,
        /// <summary>C Moduleの拡張ベースユニットに設定したパラメータを書込むには、適合バージョン以降のファームウェアをライブラリに取り込む必要があります</summary>
        PcOpe_Fail_WriteUnitExtensionParamForExtensionBase,
        /// <summary>カメラ記録ユニットのユニット拡張パラメータが不正です</summary>
        PcOpe_Fail_CameRecoParamCheck_UnitParamEXInvalid,
        /// <summary>カメラ記録ユニットの初期化エラー</summary>
        PcOpe_Fail_CameRecoParamCheck_InitializeError,
        /// <summary>RUN中書込みでは、セーフティ機能（セーフティCPU、セーフティモジュール、セーフ通信実行設定、セーフ通信のスレーブ局）を含む範囲で変更・書込みできません。セーフティに関わる変更は、CPUをSTOPした後にSTOPで書込んでください。また、RUN中書込みが実行されるとセーフティCPUはSTOP（WDT）になります。セーフティCPUを復帰させるには、セーフティ機能を除いた範囲で変更、書込みを行うか、解除コードを書き込む必要があります。また、解除コードの書込みは、すべてのセーフティCPUで動作するセーフティプログラムがSTOP中であることが必要です</summary>
        PcOpe_Fail_WriteCheck_RunError,
        /// <summary>一時停止中書込みでは、セーフティ機能（セーフティCPU、セーフティモジュール、セーフ通信実行設定、セーフ通信のスレーブ局）を含む範囲で変更・書込みできません。セーフティに関わる変更は、CPUをSTOP中に書込んでください。また、一時停止中書込みが実行されるとセーフティCPUはRUN中（DBG）になります。セーフティCPUを復帰させるには、セーフティ機能を除いた範囲で変更、書込みを行うか、一時停止を解除する必要があります</summary>
        PcOpe_Fail_WriteCheck_PauseError,
        /// <summary>未コンパイルのプログラムがあるため、書込みできません</summary>
        PcOpe_Fail_WriteCheck_Uncompiled,
        /// <summary>CPUに書込めないデータが存在するため、PLCにデータ書込みを行うことはできません</summary>
        PcOpe_Fail_WriteCheck_IncludeCannotWriteData,
        /// <summary>設定可能なスレーブ局数・容量の上限を超えています。セーフ通信設定を下げてから再度お試しください</summary>
        PcOpe_Fail_WriteCheck_SlaveUnitSetting_over,
        /// <summary>PCと接続しているセーフティCPU内のプログラムに相違があり、セーフティCPUの動作を継続できなくなりました</summary>
        PcOpe_Fail_WriteCheck_Consistency,
        /// <summary>セキュリティバージョン不一致</summary>
        PcOpe_Fail_SecurityVerCheck_Mismatch,
        /// <summary>セキュリティバージョン不一致のため、プロジェクトの認証を使用できません。対象プロジェクトと接続CPUのセーフティバージョンを確認してください</summary>
        PcOpe_Fail_SecurityVerCheck_AuthFailed,
        /// <summary>プロジェクトパスワードが最大長を超えています</summary>
        PcOpe_Fail_ProjectPassCheck_Max_Length_Over,
        /// <summary>セキュリティパスワードの禁止文字が使用できません</summary>
        PcOpe_Fail_ProjectPassCheck_Prohibition_Char_Used,
        /// <summary>パラメータチェック失敗</summary>
        PcOpe_FailParameterCheck,
        /// <summary>アドオン不一致</summary>
        PcOpe_Mismatch_Addon,
        /// <summary>アドオン付きインテリジェント機能モジュールの取込みを行う必要があるため、書込みできません</summary>
        PcOpe_Fail_Check_Addon,
        /// <summary>GXW3の外部ファイルで管理している情報が他のと相違するため、セキュリティバージョンの認証に失敗</summary>
        PcOpe_Fail_SecurityVerCheck_Source_Info_Is_Inconsistency,
        /// <summary>GXW3の外部ファイルで管理している情報が見つからないため、セキュリティバージョンの認証に失敗</summary>
        PcOpe_Fail_SecurityVerCheck_Source_Info_Not_Found,
        PLC_OPE_APP_ERROR,
        PLC_OPE_NOT_EXECUTE_VERIFY,
        // The controller operations' other results the pages report.
        UnKnownError,
        PROTOCOL_OPERATION_DENIED,
        PLC_OPE_PROJECT_UNSUPPORTED,
        PLC_OPE_FILE_DUPLICATION,
        PLC_OPE_ERROR_SHOWN,
        PLC_OPE_DUPRICATION_OF_CFFILES_SELECTED,
        PLC_OPE_DATA_VERIFICATION_DEPENDENCE_ERROR,
        PLC_OPE_CPU_RESET_FAILED,
        PLC_OPE_BATBOARD_ERROR,
        PLC_OPE_ANYWIRE_CFSET,
        Navigator_No_Target,
        MEMORYCARD_WRITE_INHIBIT,
        MEMORYCARD_UNINSTALLED,

    }

    /// <summary>
    /// プログラム配置
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : LectParamList.cs
    ///          : 
    /// </summary>
    public enum ProgramAllocation
    {
        /// <summary>標準</summary>
        Part2,
        /// <summary>標準2系統配置用</summary>
        Part3,
        /// <summary>標準2系統配置用(安全を含まない)</summary>
        Part3ExceptSafety,
        /// <summary>グローバルラベル分割PGM</summary>
        Part3SpliteGvlAllocate,
        /// <summary>グローバルラベル分割PGM(安全用を含まない)</summary>
        Part3ExceptSafetySpliteGvlAllocate
    }

    /// <summary>
    /// シンボリック情報書込みモード
    /// </summary>
    public enum SymbolicInfoWriteMode
    {
        /// <summary>通常書込みモード</summary>
        NORMALWRITE_MODE = 0,
        /// <summary>ソース情報無し書込みモード</summary>
        WITHOUTSOURCEINFOWRITE_MODE,
        /// <summary>Ｌ系ソース情報書込みモード</summary>
        WRITE_SOURCEINFO_MODE,
        // Another version's mode: no write when the target CPU is incompatible.
        TargetCPUAndNoWriteIsIncompatible,

    }

    /// <summary>
    /// PLCデータ操作　実行項目データ保存用構造体
    /// </summary>
    public struct RunItemData
    {
        /// <summary>ファイル名</summary>
        public string FileName;
        /// <summary>実行ステップ数</summary>
        public int RunStep;
        /// <summary>ドライブ番号</summary>
        public ulong DriveNo;
    }


    /// <summary>
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : LectParamList.cs
    ///          : 
    /// </summary>
    public enum TreeColumnIndex
    {
        /// <summary>チェック状態</summary>
        Check,
        /// <summary>ツリー要素名</summary>
        Tree,
        /// <summary>[内蔵メモリ]接続するCPUモジュール内で各操作をするかどうか</summary>
        Cpu,
        /// <summary>[拡張メモリ]接続するCPUモジュールのSDメモリカードで各操作をするかどうか</summary>
        Sd,
        /// <summary>[インテリジェントユニット]操作対象のインテリジェントユニットを選択する</summary>
        Intelli,
        /// <summary>[詳細設定]各要素に対してモードごとに処理方法を設定する</summary>
        Detail,
        /// <summary>[先書き情報]プロジェクトパスのテキストを表示する</summary>
        Caption,
        /// <summary>[CPU更新日付]該当要素の日時情報を表示する</summary>
        LastUpdate,
        /// <summary>[CPUサイズ]該当要素のサイズ情報を表示する</summary>
        Size,
        /// <summary>TreeView.Nodes.Elementで判断出来ないときに利用</summary>
        ElementID// for ItemKindEx
    }

    /// <summary>
    /// Maincode : PLC Data Operation
    /// Subsystem: Online Operation
    /// Class    : LectParamList.cs
    ///          : 
    /// </summary>
    public enum TreeItemKind
    {
        /// <summary>プロジェクト</summary>
        ProjectFolder,
        /// <summary>[CPU内蔵メモリ]フォルダ項目</summary>
        CPUMemory,
        /// <summary>[拡張メモリ]フォルダ項目</summary>
        SDMemory,
        /// <summary>プログラムフォルダ</summary>
        PrgAllFolder,
        /// <summary>プログラムフォルダ</summary>
        ProgramFolder,
        /// <summary>個別プログラム</summary>
        Program,
        /// <summary>パラメーター：フォルダ</summary>
        ParamFolder,
        /// <summary>システムパラメータ</summary>
        SystemParameter,
        /// <summary>CPUパラメータ</summary>
        CPUParameter,
        /// <summary>ユニットパラメータ</summary>
        UnitParameter,
        /// <summary>ユニットデータ</summary>
        UnitData,
        /// <summary>メモリーカードパラメータ</summary>
        MemoryCardParameter,
        /// <summary>グローバルラベルフォルダ</summary>
        GlobalLabelFolder,
        /// <summary>グローバルラベル</summary>
        GlobalLabel,
        /// <summary>プログラム機能</summary>
        ProgramFunctionFolder,
        /// <summary>ＦＢＦＵＮフォルダ</summary>
        FBFUNFolder,
        /// <summary>ＦＢ／ＦＵＮ</summary>
        Fb,
        /// <summary>デバイスメモリフォルダ</summary>
        DeviceMemoryFolder,
        /// <summary>デバイスメモリ</summary>
        DeviceMemory,
        /// <summary>デバイスイニシャルフォルダ</summary>
        DeviceInitFolder,
        /// <summary>デバイスイニシャル</summary>
        DeviceInit,
        /// <summary>グローバルデバイスコメント</summary>
        GlobalDeviceComment,
        /// <summary>デバイスコメント</summary>
        DeviceComment,
        /// <summary>ローカルデバイスコメント</summary>
        LocalDeviceComment,
        /// <summary>リモートパスワード</summary>
        RemotePassword,
        /// <summary>グローバルラベルイニシャルフォルダ</summary>
        GlobalLabelInitFolder,
        /// <summary>グローバルラベルイニシャル</summary>
        GlobalLabelInit,
        /// <summary>ローカルラベルイニシャルデータフォルダ</summary>
        LocalLabelInitFolder,
        /// <summary>ローカルラベルイニシャル</summary>
        LocalLabelInit,
        /// <summary>ソース情報</summary>
        SourceInfo,
        /// <summary>コールツリー情報</summary>
        CallTreeInfo,
        /// <summary>ユーザデータフォルダ</summary>
        UserDataFolder,
        /// <summary>ユーザデータ</summary>
        UserData,
        /// <summary>ファイルレジスタフォルダ</summary>
        FileRegstorFolder,
        /// <summary>ファイルレジスタ</summary>
        FileRegstor,
        /// <summary>グローバルラベル割り付け指定ファイル</summary>
        GlobalLabelAllocation,
        /// <summary>F/FUN</summary>
        Fun,
        /// <summary>SimpleMotion</summary>
        SimpleMotion,
        /// <summary>タグ名データ</summary>
        UnitDataQ,
        /// <summary>セーフティパラメータ</summary>
        SafetySystemParameter,
        /// <summary>セーフティCPUパラメータ</summary>
        SafetyCpuParameter,
        /// <summary>セーフティユニットパラメータ</summary>
        SafetyUnitParameter,
        /// <summary>セーフティグローバルラベルフォルダ</summary>
        SafetyGlobalLabelFolder,
        /// <summary>セーフティグローバルラベル</summary>
        SafetyGlobalLabel,
        /// <summary>セーフティグローバルラベル割り付け指定ファイル</summary>
        SafetyGlobalLabelAllocation,
        /// <summary>セーフティ共通グローバルラベルフォルダ</summary>
        SafetyCommonGlobalLabelFolder,
        /// <summary>セーフティ共通グローバルラベル</summary>
        SafetyCommonGlobalLabel,
        /// <summary>セーフティ共通グローバルラベル割り付け指定ファイル</summary>
        SafetyCommonGlobalLabelAllocation,
        /// <summary>セーフティプログラム</summary>
        SafetyProgram,
        /// <summary>セーフティｆｂ</summary>
        SafetyFbFile,
        /// <summary>セーフティｆｕｎ</summary>
        SafetyFunFile,
        /// <summary>イベント履歴</summary>
        EventHistory,
        /// <summary>SDカードフォルダ</summary>
        MemCardFolder,
        /// <summary>SimpleMotionEx</summary>
        SimpleMotionEx,
        /// <summary>FB/Functionファイルレジスタ</summary>
        TagFbFileRegstor,
        /// <summary>CCIEパラメータ</summary>
        ProfiNet,
        /// <summary>ユニットデータフォルダ</summary>
        UnitDataFolder,
        /// <summary>拡張ファイルレジスターフォルダ</summary>
        ExFileRegisterFolder,
        /// <summary>拡張ファイルレジスター</summary>
        ExFileRegister,
        /// <summary>PROFIBUSパラメータ</summary>
        ProfiBus,
        /// <summary>CCIE搭載スレーブ設定情報</summary>
        CCIENexusSetingFolder,
        /// <summary>搭載スレーブ設定情報</summary>
        SlaveUnitParameter,
        /// <summary>モーション制御設定</summary>
        MotionUnit,
        /// <summary>CANopenインテリジェント機能モジュール</summary>
        LPositioningUnitData,
        /// <summary>シリアル通信ユニット</summary>
        LSrialCommuUnitData,
        /// <summary>セーフ通信スレーブ設定情報</summary>
        SafetySlaveUnitParameter,
        /// <summary>記録設定フォルダ</summary>
        RecordingSettingFolder,
        /// <summary>記録設定</summary>
        RecordingSetting,
        /// <summary>FX5/MC works64 OPCUA設定情報</summary>
        FXOPCUA,
        /// <summary>カメラ制御設定</summary>
        CameRecoUnitData,
        /// <summary>TSN機能モジュール設定情報</summary>
        TSNPlusUnitData,
        /// <summary>モーション設定フォルダ</summary>
        MotionSettingFolder,
        /// <summary>計算プロファイル選択ファイル</summary>
        CalculationProfile,
        /// <summary>通信先デバイスファイル(2Gモジュール)</summary>
        M2GGlobalLabelAllocation,
        /// <summary>通信先デバイスファイル(2Gモジュール)割付ファイル</summary>
        M2GLocalLabelAllocation,
        /// <summary>ネットワーク更新デバイスファイル(2Gモジュール)</summary>
        M2GNetworkLabelRefresh,
        /// <summary>カウント</summary>
        MaxSize,
        // The controller-side item kinds of the read/write item lists (after MaxSize, which counts the tree kinds above).
        BdModuleData,
        BoardResourceAllocationInformation,
        ClockFileList,
        ConfigurationControlInformation,
        EACTIONF,
        ExtensionParameter,
        GlobalLabelTreeItem,
        LADDER,
        LibFb,
        LocalLabel,
        Logging,
        MODULEPARAMETEREXTENSIONDATAAREA,
        MODULEPARAMETEREXTENSIONDATAAREA_FOR_LCPU,
        MODULEPARAMETEREXTENSIONDATAFILE,
        MODULEPARAMETEREXTENSIONDATAFILE_LABEL,
        MTGlobalLabelSwitch,
        MTGlobalLabel_Real,
        MTLocalLabel_Real,
        MTLocalLabel_Switch,
        MTSimpleMotion,
        MTSimpleMotion_Block,
        MTSimpleMotion_Real,
        MTSimpleMotion_Switch,
        MTSimpleMotion_Virtual,
        MechatrolinkUnit,
        ModuleFb,
        ModuleFbSafety,
        NexusUnitParameter,
        PBCT,
        PBCT_UNIT,
        PCCommonLabel,
        PCFbProgram,
        PCFunProgram,
        PCMainProgram,
        PCStructureData,
        PROGRAM,
        ParameterCPU,
        ParameterIO,
        ParameterModuleFolder,
        QnPLC,
        ResourceAllocationInformation,
        SFC,
        SafetyCommonFb,
        SafetyCommonFbFile,
        SafetyCommonLabel,
        SafetyFbProgram,
        SafetyFunProgram,
        SafetyLibraryFunctionBlock,
        SafetyMainProgram,
        SafetyProFb,
        SafetyProjectFb,
        StandardModuleParameter,
        StructLabel,
        SystemInfo,
        UNIT_EXTENSIONDATA,
        UNIT_EXTENSIONDATAFOR_Q_SERIES,
        UNIT_EXTENSIONDATAFOR_R_SERIES,
        UNIT_EXTENSIONDATA_LABEL,
        UNIT_EXTENSIONDATA_OF_BASIC_MODEL_QCPU,
        UNIT_MODULE_FILE_USER_DATA,
        UNIT_MODULE_FILE_USER_DATA_LABEL,
        UNIT_PARAMETER,
        USER_OCS,
    }

    /// <summary>
    /// メモリ操作ダイアログ種別定義クラス
    /// </summary>
    public enum tabMode
    {
        /// <summary>書き込み</summary>
        Write,
        /// <summary>読み込み</summary>
        Read,
        /// <summary>照合</summary>
        Verify,
        /// <summary>クリア</summary>
        Delete,
        /// <summary>ユーザ書き込み</summary>
        UserWrite,
        /// <summary>ユーザ読み込み</summary>
        UserRead,
        /// <summary>ユーザ消去</summary>
        UserDelete,
        /// <summary>メモリカード書き込み</summary>
        MemCardWrite,
        /// <summary>メモリカード読み込み</summary>
        MemCardRead,
        /// <summary>未定義</summary>
        Undefined,
        // The pages of other versions of the dialog (PC, global memory, check, read all, parameter check, program, remote operation).
        PC,
        GlobalMem,
        Check,
        AllRead,
        ParamCheck,
        PROGRAM,
        RemoteOpe,
    }

}
