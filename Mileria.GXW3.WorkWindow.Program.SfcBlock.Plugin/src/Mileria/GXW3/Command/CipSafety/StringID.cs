#region Using

using System;

#endregion // Using

namespace Mileria.GXW3.Command.CipSafety
{
    /// <summary>
    /// FCUと連携する共通文字リソースのID（文字列照合用IDを含む）.
    /// </summary>
    public class StringID
    {

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public StringID ()
        {
        }

        #region 共通（固有）
        /// <summary>文字列ID：ツールの設定情報の反映に失敗しました。</summary>
        //<data>200009,ツールの設定情報の反映に失敗しました。</data>
        public static Int32 IDS_MSG_ERR_FAIL_TOOL_SETTING_REFLECT = 200009;

        #endregion

        #region Projectビュー (Company template)
        /// <summary>文字列ID：PLC設定</summary>
        ///<data>300001,PLC設定</data>
        public static Int32 IDS_CIP_PROJECTVIEW_MENU_PLCSETT = 300001;
        #endregion

        #region ツール依存(共通)
        /// <summary>RES ID 2000001 = 「同じPRJが開かれているため終了できません」</summary>
        /// <data>2000001,{1}は編集中の為、{0}出来ません。編集元のPRJファイルを{2}して下さい</data>
        public static Int32
            IDS_MSG_NOTICE_NOW_OPEND = 2000001;
        /// <summary>リソースID 2000002 = 「レイアウト未設定メッセージ」</summary>
        /// <data>2000002,レイアウトを実行後、プロジェクトを保存して下さい。</data>
        public static Int32
            IDS_MSG_NOTICE_NOT_LAYOUT = 2000002;
        /// <summary>リソースID 2000003 = 「インポートファイルのVersion不正エラー」</summary>
        ///<data>2000003,読み込みファイル名：{0}  タグ名：&lt;AssemblerVersionTag&gt; 要素「{1}」</data>
        public static Int32
            IDS_MSG_ERR_INVALID_VERSION = 2000003;

        /// <summary>リソースID 2000004 = 「同期設定するかどうか」</summary>
        ///<data>2000004,CPUの設定情報を同期しますか？\nこの操作は、元に戻せません。</data>
        public static Int32
            IDS_MSG_ENABLE_SYNCHRO_SETTING = 2000004;
        /// <summary>リソースID 2000005 = 「自CPU上書き確認」</summary>
        ///<data>2000005,自CPUより以下の設定情報を引き込みます。\n### ネットワークパラメータ ###\n・IPアドレス\n・IPルーティング設定\n・その他\n### IOパラメータ ###\n・モジュール構成\n### デバイス ###\n・デバイスコメント\n・エラーインヒビット(出力・コントローラ)データ\n・ユーザFtpサーバログインパスワード ※PLCが初期化されます\n・ユーザファイルの配置場所\nこの操作は、元に戻せません。</data>
        public static Int32
            IDS_MSG_OVERWRITE_OWN_CPU = 2000005;
        /// <summary>RES ID 2000006 = 「プロジェクトファイルの書き込み失敗」</summary>
        ///<data>2000006,{0}操作に失敗しました。エラー内容：{1}</data>
        public static Int32
            IDS_MSG_ERR_FAIL_GXW_PROJECT_SAVE = 2000006;

        /// <summary>RES ID 2000007 = 「プロジェクトファイルの削除に失敗」</summary>
        ///<data>2000007,プロジェクトから{0}の削除に失敗しました。エラー内容：{1}</data>
        public static Int32
            IDS_MSG_ERR_FAIL_GXW_PROJECT_DELETE = 2000007;
        /// <summary>リソースID 2000008 = 「ツールが保存中エラー」</summary>
        ///<data>2000008,ツールの設定情報が保存中なので{0}に失敗しました</data>
        public static Int32
            IDS_MSG_ERR_FAIL_TOOL_SAVING_NOW = 2000008;

        #endregion

        #region セーフティパラメータ
        /// <summary>リソースID 2000010 = 「NetworkNo無効エラー」</summary>
        ///<data>2000010,ネットワーク番号が無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_NETWORKNO = 2000010;
        /// <summary>リソースID 2000011 = 「StationNo無効エラー」</summary>
        ///<data>2000011,ステーション番号が無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_STATIONNO = 2000011;
        /// <summary>リソースID 2000012 = 「オープンタイプ無効エラー」</summary>
        ///<data>2000012,オープンタイプが無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_OPENTYPE = 2000012;
        /// <summary>RES ID 2000013 = 「伝送監視時間無効エラー」</summary>
        ///<data>2000013,伝送監視時間が無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_TRANS_MONITOR_TIME = 2000013;
        /// <summary>RES ID 2000014 = 「安全監視時間無効エラー」</summary>
        ///<data>2000014,安全監視時間が無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_SAFETY_MONITOR_TIME = 2000014;
        /// <summary>リソースID 2000015 = 「受信先デバイス無効エラー」</summary>
        ///<data>2000015,受信先のデバイスに無効なデバイスが入力されています</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_RECEIVE_UNIT_DEVICE = 2000015;
        /// <summary>リソースID 2000016 = 「受信先デバイス格納開始No無効エラー」</summary>
        ///<data>2000016,受信先のデバイス格納開始Noが無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_RECEIVE_POINT = 2000016;
        /// <summary>リソースID 2000017 = 「受信先ユニットNo(先頭I/O)無効エラー」</summary>
        ///<data>2000017,受信先の(先頭I/O)が無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_RECEIVE_UNIT_NO = 2000017;
        /// <summary>リソースID 2000018 = 「受信先ユニットNo終了No無効エラー」</summary>
        ///<data>2000018,受信先の終了Noが無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_RECEIVE_END_NO = 2000018;
        /// <summary>リソースID 2000019 = 「送信先デバイス無効エラー」</summary>
        ///<data>2000019,送信先のデバイスに無効なデバイスが入力されています</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_SEND_UNIT_DEVICE = 2000019;
        /// <summary>リソースID 2000020 = 「送信先デバイス格納開始No無効エラー」</summary>
        ///<data>2000020,送信先のデバイス格納開始Noが無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_SEND_POINT = 2000020;
        /// <summary>リソースID 2000021 = 「送信先ユニットNo(先頭I/O)無効エラー」</summary>
        ///<data>2000021,送信先の(先頭I/O)が無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_SEND_UNIT_NO = 2000021;
        /// <summary>リソースID 2000022 = 「送信先ユニットNo終了Noエラー」</summary>
        ///<data>2000022,送信先の終了Noが無効値です</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_POSITION_SEND_END_NO = 2000022;
        /// <summary>リソースID 2000023 = 「詳細MEssageエラー」</summary>
        ///<data>2000023,不正なパラメータ</data>
        public static Int32
            IDS_MSG_SAFETY_PARAM_ERROR_MESSAGE = 2000023;
        #endregion

        #region CPU
        /// <summary>リソースID 2000024 = 「未対応CPU」</summary>
        ///<data>2000024,CIPセーフティコマンドがサポートされていないCPUです</data>
        public static Int32
            IDS_MSG_ERR_CIP_SAFETY_NOT_SUPPORTED_CPU = 2000024;

        /// <summary>リソースID 2000025 = 「ユニット構成読み込み失敗」</summary>
        ///<data>2000025,ユニット情報の取得に失敗しました。</data>
        public static Int32
            IDS_MSG_ERR_UNIT_CONFIG_OPEN = 2000025;
        #endregion

    }

}
