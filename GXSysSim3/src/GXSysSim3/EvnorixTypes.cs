namespace GXSysSim3
{
    /// <summary>
    /// Only success is pinned to 0; every later code takes the next value in declaration order, so
    /// inserting or reordering members shifts the numbers of all codes after it.
    /// </summary>
    public enum status
    {
        /// <summary>
        /// 成功
        /// </summary>
        success = 0,
        
        /// <summary>
        /// 開始失敗
        /// </summary>
        start_failed,

        /// <summary>
        /// バージョンエラー
        /// </summary>
        start_err_virsion,

        /// <summary>
        /// 起動済み
        /// </summary>
        sim_started,
        
        /// <summary>
        /// 未インストール
        /// </summary>
        sim_notinstall,
        
        /// <summary>
        /// 終了失敗
        /// </summary>
        stop_failed,

        /// <summary>
        /// サポート対象外
        /// </summary>
        not_support,
        
        /// <summary>
        /// IOSYSstart失敗
        /// </summary>
        iosys_start_failed,

        /// <summary>
        /// MTSstart失敗
        /// </summary>
        mts_start_failed,
        
        /// <summary>
        /// ラッチ復元失敗
        /// </summary>
        restore_latch_faild,
        
        /// <summary>
        /// ファイル復元失敗
        /// </summary>
        restore_file_faild,

        /// <summary>
        /// 動作不可OS
        /// </summary>
        mus_not_support_os,

        /// <summary>
        /// MUSランタイムロード失敗
        /// </summary>
        mus_runtime_load_failed,
    };

    /// <summary>
    /// Values are fixed explicitly from 0 to 4, so they keep their numbers whatever the member
    /// order.
    /// </summary>
    public enum exec_status : int
    {
        /// <summary>
        /// なし
        /// </summary>
        evnorix3_status_nouse = 0,

        /// <summary>
        /// 待機中
        /// </summary>
        evnorix3_status_standby = 1,

        /// <summary>
        /// 成功
        /// </summary>
        evnorix3_status_success = 2,

        /// <summary>
        /// 失敗
        /// </summary>
        evnorix3_status_failed = 3,
        
        /// <summary>
        /// 処理終了
        /// </summary>
        evnorix3_status_fin = 4
    };

    /// <summary>
    /// With no explicit values, single is 0 and system is 1, stored as uint.
    /// </summary>
    public enum state_mode : uint
    {
        /// <summary>
        /// ,MACHINE
        /// </summary>
        single,

        /// <summary>
        /// ,SYSTEM
        /// </summary>
        system
    };

    public enum process_type : int
    {
        /// <summary>
        /// engine starts at 1, so default(process_type) is 0 and matches no named member.
        /// </summary>
        engine = 1,
        /// <summary>
        /// dialog takes the implicit value 2, one after engine.
        /// </summary>
        dialog
    };
}
