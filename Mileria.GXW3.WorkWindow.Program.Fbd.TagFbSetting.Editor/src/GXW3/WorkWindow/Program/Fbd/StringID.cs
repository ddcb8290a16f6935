using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd
{
    /// <summary>
    /// 文字列IDクラス
    /// </summary>
    internal class StringID
    {
        #region FBD
        /// <summary>
        /// Each constant is a key into the shared string table, and the compiler copies a const
        /// value into every caller when that caller is built. Changing a number here only takes
        /// effect in callers that are rebuilt. Callers built against the old value keep looking up
        /// the old key.
        /// </summary>
        public const GXW3StringID IDS_FBD_NAME = (GXW3StringID)1;
        #endregion

        #region TagFB
        /// <summary>
        /// Title text for the TagFB window. It sits at 100, which is below every other TagFB ID,
        /// and the rest of the TagFB texts are spread across the 60100, 60200, 71000 and 72000
        /// blocks.
        /// </summary>
        public const GXW3StringID IDS_TAGFB_TITLE = (GXW3StringID)100;
        #endregion

        #region ToolBar
        /// <summary>
        /// Name shown for the toolbar. At 300 it is close to the TagFB title at 100 and far below
        /// the 300001 used for the worksheet import text. An ID added to this block must stay clear
        /// of both.
        /// </summary>
        public const GXW3StringID IDS_TOOLBAR_NAME = (GXW3StringID)300;
        #endregion

        #region Excel 類似インポート
        /// <summary>
        /// New worksheet label for the import step in the navigation. At 300001 it is the only ID
        /// above the 72000 block, and its last digits do not line up with any other group. Its
        /// numeric distance from the toolbar ID at 300 does not group the two together. Only the
        /// string table entry ties this name to its text.
        /// </summary>
        public const GXW3StringID IDS_FBD_NAVI_IMPORT_NEW_WORKSHEET = (GXW3StringID)300001;
        #endregion

        #region 色/フォント 設定ダイアログ
        /// <summary>
        /// 色/フォント 設定ダイアログ テキスト
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_TEXT                            = (GXW3StringID)10100;

        /// <summary>
        /// 色/フォント 設定ダイアログ テキスト背景
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_TEXTBACK                        = (GXW3StringID)10101;

        /// <summary>
        /// 色/フォント 設定ダイアログ 選択中
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_SELECT                          = (GXW3StringID)10102;

        /// <summary>
        /// 色/フォント 設定ダイアログ モニタ
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR                         = (GXW3StringID)10103;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ デバイスパート
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_DEVICEPART                      = (GXW3StringID)10104;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ グローバルラベル
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_GROBALLABEL                     = (GXW3StringID)10105;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ ローカルラベル
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_LOCALLABEL                      = (GXW3StringID)10106;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ コメント文
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_COMMENTTEXT                     = (GXW3StringID)10107;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ ネットワーク
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_NETWORK                         = (GXW3StringID)10108;

        /// <summary>
        /// 色/フォント 設定ダイアログ モニタ背景 真
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR_BACKGROUND_TRUE         = (GXW3StringID)10109;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ モニタ背景 偽
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR_BACKGROUND_FALSE        = (GXW3StringID)10110;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ モニタパワーフロー 真
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR_POWER_FLOW_TRUE         = (GXW3StringID)10111;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ モニタパワーフロー 偽
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR_POWER_FLOW_FALSE        = (GXW3StringID)10112;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ グローバルコメント
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_GLOBAL_COMMENT                  = (GXW3StringID)10113;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ ローカルコメント
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_LOCAL_COMMENT                   = (GXW3StringID)10114;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ デバイス/定数
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_DEVICE                          = (GXW3StringID)10115;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ グローバルラベル
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_GLOBAL_LABEL                    = (GXW3StringID)10116;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ ローカルラベル
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_LOCAL_LABEL                     = (GXW3StringID)10117;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ セーフティコモンラベル
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_SAFETY_COMMON_GLOBAL_LABEL      = (GXW3StringID)10118;

        /// <summary>
        /// 色/フォント 設定ダイアログ グリッド線
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_GRID                            = (GXW3StringID)10119;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ モニタ値(数値)
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR_NUM                     = (GXW3StringID)10120;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ モニタ値(文字列)
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_MONITOR_STR                     = (GXW3StringID)10121;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ LDエレメント
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_LD_ELEMENT                      = (GXW3StringID)10122;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ FB背景
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_FBBACK                          = (GXW3StringID)10123;

        /// <summary>
        /// 色/フォント 設定ダイアログ FUNBack
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_FUNBACK                         = (GXW3StringID)10124;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ コメント文
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_COMMENT_TEXT                    = (GXW3StringID)10125;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ コメント枠線
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_COMMENT                         = (GXW3StringID)10126;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ リンク元コメント枠線
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_LINKCOMMENT                     = (GXW3StringID)10127;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ ジャンプ元ラベル
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_JUMPLABEL                       = (GXW3StringID)10128;

        /// <summary>
        /// 色/フォント 設定ダイアログ その他エレメント
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_OTHER_ELEMENT                   = (GXW3StringID)10129;
        
        /// <summary>
        /// 色/フォント 設定ダイアログ エラー
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_ERROR                           = (GXW3StringID)10130;

        /// <summary>
        /// 色/フォント 設定ダイアログ ネットワーク番号
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_FBDNETWORK_NUMBER                = (GXW3StringID)10131;

        /// <summary>
        /// 色/フォント 設定ダイアログ 実行順序番号
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_EXECUTION_ORDER                 = (GXW3StringID)10132;

        /// <summary>
        /// 色/フォント 設定ダイアログ 印刷線
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_PRINTLINE                       = (GXW3StringID)10133;

        /// <summary>
        /// 色/フォント 設定ダイアログ FB停止線
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_FBPAUSE                          = (GXW3StringID)10134;

        /// <summary>
        /// 色/フォント 設定ダイアログ ISTデータ名
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_IST_DATA_NAME = (GXW3StringID)10135;

        /// <summary>
        /// 色/フォント 設定ダイアログ ISTテキスト
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_IST_TEXT      = (GXW3StringID)10136;

        /// <summary>
        /// 色/フォント 設定ダイアログ IST背景
        /// </summary>
        public const GXW3StringID IDS_FBD_COLORFONT_IST_BACK      = (GXW3StringID)10137;
        #endregion

        #region エレメント挿入
        /// <summary>
        /// エレメント挿入 LDエレメント
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_VAR                          = (GXW3StringID)50000;

        /// <summary>
        /// エレメント挿入 コメント
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_COMM                         = (GXW3StringID)50001;

        /// <summary>
        /// エレメント挿入 パワーフローノード
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_POWER                        = (GXW3StringID)50002;

        /// <summary>
        /// エレメント挿入 ノーマルコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT                         = (GXW3StringID)50003;

        /// <summary>
        /// エレメント挿入 クローズコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_CLOSE                   = (GXW3StringID)50004;

        /// <summary>
        /// エレメント挿入 ブランチコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_BRANCH                  = (GXW3StringID)50005;

        /// <summary>
        /// エレメント挿入 ブランチクローズコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_CLOSE_BRANCH            = (GXW3StringID)50006;

        /// <summary>
        /// エレメント挿入 立ち上がりコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_RISING                  = (GXW3StringID)50007;

        /// <summary>
        /// エレメント挿入 立ち下がりコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_FALLING                 = (GXW3StringID)50008;

        /// <summary>
        /// エレメント挿入 立ち上がりブランチコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_RISING_BRANCH           = (GXW3StringID)50009;

        /// <summary>
        /// エレメント挿入 立ち下がりブランチコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_FALLING_BRANCH          = (GXW3StringID)50010;

        /// <summary>
        /// エレメント挿入 立ち上がりクローズコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_CLOSE_RISING            = (GXW3StringID)50011;

        /// <summary>
        /// エレメント挿入 立ち下がりクローズコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_CLOSE_FALLING           = (GXW3StringID)50012;

        /// <summary>
        /// エレメント挿入 立ち上がりブランチクローズコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_CLOSE_RISING_BRANCH     = (GXW3StringID)50013;

        /// <summary>
        /// エレメント挿入 立ち下がりブランチクローズコンタクト
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_CONT_CLOSE_FALLING_BRANCH    = (GXW3StringID)50014;

        /// <summary>
        /// エレメント挿入 ロジックコイル
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_COIL                         = (GXW3StringID)50015;

        /// <summary>
        /// エレメント挿入 FBDネットワーク挿入
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_LD_NET                       = (GXW3StringID)50016;

        /// <summary>
        /// エレメント挿入 ジャンプ
        /// </summary>
        public const GXW3StringID IDS_ELEM_JUMP                             = (GXW3StringID)50017;

        /// <summary>
        /// エレメント挿入 ラスト
        /// </summary>
        public const GXW3StringID IDS_ELEM_RETURN                           = (GXW3StringID)50018;

        /// <summary>
        /// エレメント挿入 キャンバス間接続
        /// </summary>
        public const GXW3StringID IDS_ELEM_CONNECTOR                        = (GXW3StringID)50019;

        /// <summary>
        /// エレメント挿入 ラベル
        /// </summary>
        public const GXW3StringID IDS_ELEM_LABEL                            = (GXW3StringID)50020;

        /// <summary>
        /// エレメント挿入 引込
        /// </summary>
        public const GXW3StringID IDS_ELEM_EXTEND                           = (GXW3StringID)50021;

        /// <summary>
        /// エレメント挿入 引出
        /// </summary>
        public const GXW3StringID IDS_ELEM_REDUCE                           = (GXW3StringID)50022;

        /// <summary>
        /// エレメント挿入 信号極性反転
        /// </summary>
        public const GXW3StringID IDS_ELEM_SIGNAL_CONF_NEGATE               = (GXW3StringID)50023;

        /// <summary>
        /// エレメント挿入 エッジ
        /// </summary>
        public const GXW3StringID IDS_ELEM_SIGNAL_CONF_EDGE                 = (GXW3StringID)50024;

        /// <summary>
        /// エレメント挿入 エッジ保存
        /// </summary>
        public const GXW3StringID IDS_ELEM_SIGNAL_CONF_STORAGE              = (GXW3StringID)50025;

        /// <summary>
        /// エレメント挿入 FB・FUNボックス引数表示切替
        /// </summary>
        public const GXW3StringID IDS_ELEM_MARK_PARAMETERS_AS_HIDEABLE      = (GXW3StringID)50026;

        /// <summary>
        /// エレメント挿入 FB・FUNボックス引数表示切替
        /// </summary>
        public const GXW3StringID IDS_ELEM_UNMARK_PARAMETERS_AS_HIDEABLE    = (GXW3StringID)50027;

        /// <summary>
        /// エレメント挿入 FB・FUNボックス引数表示切替
        /// </summary>
        public const GXW3StringID IDS_ELEM_HIDE_PARAMETERS                  = (GXW3StringID)50028;

        /// <summary>
        /// エレメント挿入 FB・FUNボックス引数表示切替
        /// </summary>
        public const GXW3StringID IDS_ELEM_SHOW_PARAMETERS                  = (GXW3StringID)50029;
        #endregion

        #region 右クリックメニュー
        /// <summary>
        /// FBD 右クリックメニュー項目 クリア 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_CLEAR                                           = (GXW3StringID)60000;

        /// <summary>
        /// FBD 右クリックメニュー項目 結果クリア 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_CLEAR_OUTPUT                                    = (GXW3StringID)60002;

        /// <summary>
        /// FBD 右クリックメニュー項目 エレメント挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_POPUP_INS_SYMBOL                                = (GXW3StringID)60003;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 コンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT                                        = (GXW3StringID)60004;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 クローズコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_CLOSE                                  = (GXW3StringID)60005;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 ブランチコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_BRANCH                                 = (GXW3StringID)60006;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 ブランチクローズコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_CLOSE_BRANCH                           = (GXW3StringID)60007;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち上がりコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_RISING                                 = (GXW3StringID)60008;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち下りコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_FALLING                                = (GXW3StringID)60009;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち上がりブランチコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_RISING_BRANCH                          = (GXW3StringID)60010;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち下がりブランチコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_FALLING_BRANCH                         = (GXW3StringID)60011;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち上がりクローズコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_CLOSE_RISING                           = (GXW3StringID)60012;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち下がりクローズコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_CLOSE_FALLING                          = (GXW3StringID)60013;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち上がりブランチクローズコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_CLOSE_RISING_BRANCH                    = (GXW3StringID)60014;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 立ち下がりブランチクローズコンタクト 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONT_CLOSE_FALLING_BRANCH                   = (GXW3StringID)60015;

        /// <summary>
        /// PX Developer FBD 右クリックメニュー項目 ロジックコイル 
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_COIL                                        = (GXW3StringID)60017;

        /// <summary>
        /// 右クリックメニュー項目 信号極性設定
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_POPUP_SIGNAL_CONFIG                               = (GXW3StringID)60018;

        /// <summary>
        /// 右クリックメニュー項目 反転
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_FBD_SIGNAL_CONF_NEGATE                                = (GXW3StringID)60019;

        /// <summary>
        /// 右クリックメニュー項目 エッジ
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_FBD_SWITCH_PULSE                                      = (GXW3StringID)60020;

        /// <summary>
        /// 右クリックメニュー FBボックス全体を開く
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_OPEN_ELEM_HEADER                               = (GXW3StringID)60021;

        /// <summary>
        /// 右クリックメニュー FBボックスパートを開く
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_OPEN_ELEM_BODY                                 = (GXW3StringID)60022;
        
        /// <summary>
        /// 右クリックメニュー 編集
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_EDIT                                           = (GXW3StringID)60023;
        
        /// <summary>
        /// 右クリックメニュー 参照
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_VIEW                                           = (GXW3StringID)60024;
        
        /// <summary>
        /// 右クリックメニュー 実行順序番号
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_EXECUTION_NUMBER                                = (GXW3StringID)60025;
        
        /// <summary>
        /// 右クリックメニュー ネットワーク一覧から選択
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_FBD_NETWORK_SELECT                                   = (GXW3StringID)60026;
        
        /// <summary>
        /// 右クリックメニュー 実行順序番号ラベル・コメント切替
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SHOW_LABEL_COMMENT                                   = (GXW3StringID)60027;

        /// <summary>
        /// 右クリックメニュー 行の挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_INSERT_ROW                                           = (GXW3StringID)60028;

        /// <summary>
        /// 右クリックメニュー 行の削除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_REMOVE_ROW                                           = (GXW3StringID)60029;

        /// <summary>
        /// 右クリックメニュー 列の挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_INSERT_COL                                           = (GXW3StringID)60030;

        /// <summary>
        /// 右クリックメニュー 列の削除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_REMOVE_COL                                           = (GXW3StringID)60031;

        /// <summary>
        /// 右クリックメニュー立ち上がり/立ち下がり設定
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_POPUP_PULSE_CONT_SYMBOL                         = (GXW3StringID)60033;

        /// <summary>
        /// 右クリックメニュー FBDネットワークの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_LD_NET                                      = (GXW3StringID)60034;

        /// <summary>
        /// 右クリックメニュー パワーフローノードの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_POWER                                       = (GXW3StringID)60035;

        /// <summary>
        /// 右クリックメニュー ラベルの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_VAR                                         = (GXW3StringID)60036;

        /// <summary>
        /// 右クリックメニュー キャンバス間接続の挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_CONNECTOR                                   = (GXW3StringID)60037;

        /// <summary>
        /// 右クリックメニュー ジャンプの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_JUMP                                            = (GXW3StringID)60038;
        
        /// <summary>
        /// 右クリックメニュー ラベルの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_LABEL                                           = (GXW3StringID)60039;

        /// <summary>
        /// 右クリックメニュー ラストの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_RETURN                                          = (GXW3StringID)60040;

        /// <summary>
        /// 右クリックメニュー コメントの挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_COMM                                        = (GXW3StringID)60041;

        /// <summary>
        /// 右クリックメニュー 名称変更
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_CHANGE_NAME                                     = (GXW3StringID)60042;

        /// <summary>
        /// 右クリックメニュー データ型変更
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_CHANGE_DATA_TYPE                                = (GXW3StringID)60043;

        /// <summary>
        /// 右クリックメニュー 引数表示
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_PINS                                           = (GXW3StringID)60044;

        /// <summary>
        /// 右クリックメニュー 引込
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_EXTEND_PINS                                     = (GXW3StringID)60045;

        /// <summary>
        /// 右クリックメニュー 引出
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_REDUCE_PINS                                     = (GXW3StringID)60046;

        /// <summary>
        /// 右クリックメニュー ラベルボックスを開く
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_OPEN_LABEL_HEADER                              = (GXW3StringID)60047;

        /// <summary>
        /// 右クリックメニュー 全体を開く(手前の子ウィンドウ)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_FRONT_OPEN                                      = (GXW3StringID)60048;

        /// <summary>
        /// 右クリックメニュー 全体を開く(下の子ウィンドウ)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_VERTICAL_OPEN                                   = (GXW3StringID)60049;

        /// <summary>
        /// 右クリックメニュー セット/リセット
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_FBD_SWITCH_SETRST                                    = (GXW3StringID)60050;

        /// <summary>
        /// 右クリックメニュー 先行仮登録結果の再取得
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_UPDATE_FBFUN                                    = (GXW3StringID)60051;

        /// <summary>
        /// 右クリックメニュー グリット線
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SHOW_GRID                                            = (GXW3StringID)60052;
        
        /// <summary>
        /// SFCエレメント挿入 → 選択図面に戻す
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SFC_ZOOM_BACK                                        = (GXW3StringID)60053;

        /// <summary>
        /// 右クリックメニュー オンラインモニタ
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_ONLINE                                         = (GXW3StringID)60054;

        /// <summary>
        /// 右クリックメニュー フェースプレート
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_FBD_FACEPLATE                                        = (GXW3StringID)60055;

        /// <summary>
        /// 右クリックメニュー ネットワーク間行削除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_REMOVE_ROW_BTWN_NET                                  = (GXW3StringID)60056;

        /// <summary>
        /// 右クリックメニュー 複数行挿入
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_INSERT_MULTIPLE_ROW                                  = (GXW3StringID)60058;

        /// <summary>
        /// 右クリックメニュー 複数行削除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_REMOVE_MULTIPLE_ROW                                  = (GXW3StringID)60059;

        /// <summary>
        /// 右クリックメニュー ネットワーク全体左詰め
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ALL_NET_ALIGN_LEFT                                       = (GXW3StringID)60060;

        /// <summary>
        /// 右クリックメニュー シート移動
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_MOVE_SHEET                                           = (GXW3StringID)60061;

        /// <summary>
        /// 右クリックメニュー シート移動 ↑前
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_MOVE_SHEET_PRIOR                                     = (GXW3StringID)60062;

        /// <summary>
        /// 右クリックメニュー シート移動 ↓後
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_MOVE_SHEET_NEXT                                      = (GXW3StringID)60063;

        /// <summary>
        /// 右クリックメニュー ラベル行のアサイン先表示切替
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SHOW_LABEL_ASSIGN_DEVICE                             = (GXW3StringID)60064;

        /// <summary>
        /// 右クリックメニュー ラベル行のアサイン先設定
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_LABEL_ASSIGN_DEVICE                             = (GXW3StringID)60065;

        /// <summary>
        /// 右クリックメニュー 関数・関数ブロックのレイアウト変更
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_POPUP_LAYOUT                                    = (GXW3StringID)60066;

        /// <summary>
        /// 右クリックメニュー コメントリンク
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_LINK                                    = (GXW3StringID)60067;

        /// <summary>
        /// 右クリックメニュー コメントリンク解除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_UNLINK                                  = (GXW3StringID)60068;

        /// <summary>
        /// 右クリックメニュー コメントリンク 一括リンク
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_LINK_ALL                                = (GXW3StringID)60069;

        /// <summary>
        /// 右クリックメニュー ネットワーク番号の表示切替
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SHOW_NETWORK_NUMBER                                  = (GXW3StringID)60070;

        /// <summary>
        /// 右クリックメニュー 検索置換
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_FIND                                           = (GXW3StringID)60071;
        
        /// <summary>
        /// 右クリックメニュー 検索置換 ネットワーク間行検索
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_FIND_NETWORK_LIST                                    = (GXW3StringID)60072;
        
        /// <summary>
        /// 右クリックメニュー 入出力機器(アサイン先)を開く
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_OPEN_DEVICE_COMMENT                                  = (GXW3StringID)60073;

        /// <summary>
        /// 右クリックメニュー ネットワーク編集/表示
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_MODE                                            = (GXW3StringID)60074;

        /// <summary>
        /// 右クリックメニュー FB・エレメント自動接続
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_AUTO_CONNECT                                         = (GXW3StringID)60075;

        /// <summary>
        /// 右クリックメニュー コメント枠の表示順序
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_ORDER                                   = (GXW3StringID)60076;

        /// <summary>
        /// 右クリックメニュー コメント枠の表示順序(最前面に表示)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_ORDER_TOP_MOST                          = (GXW3StringID)60077;

        /// <summary>
        /// 右クリックメニュー コメント枠の表示順序(手前に表示)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_ORDER_TOP                               = (GXW3StringID)60078;

        /// <summary>
        /// 右クリックメニュー コメント枠の表示順序(背面に表示)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_ORDER_BACK                              = (GXW3StringID)60079;

        /// <summary>
        /// 右クリックメニュー コメント枠の表示順序(最背面に表示)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_COMMENT_ORDER_BACK_MOST                         = (GXW3StringID)60080;

        /// <summary>
        /// 右クリックメニュー ページ区切り線の表示
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SHOW_PAGE_BREAKS                                     = (GXW3StringID)60081;

        /// <summary>
        /// 右クリックメニュー ネットワーク内のオブジェクト並び替え
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ARRANGE_OBJECT_IN_NET                                = (GXW3StringID)60082;

        /// <summary>
        /// 右クリックメニュー 全ネットワーク内のオブジェクト並び替え
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ARRANGE_OBJECT_IN_NET_ALL                            = (GXW3StringID)60083;

        /// <summary>
        /// 右クリックメニュー FUNの入出力変換
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SWITCH_FBFUN_ARGMUENT                                = (GXW3StringID)60084;

        /// <summary>
        /// 右クリックメニュー 全コメント枠の表意/非表示の切り替え
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_SHOW_COMMENT                                         = (GXW3StringID)60085;

        /// <summary>
        /// 右クリックメニュー 引数の表示切替
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_MARK_PARAMETERS_AS_HIDEABLE                     = (GXW3StringID)60086;

        /// <summary>
        /// 右クリックメニュー 引数の表示切替
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_UNMARK_PARAMETERS_AS_HIDEABLE                   = (GXW3StringID)60087;

        /// <summary>
        /// 右クリックメニュー 引数を非表示にする
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_HIDE_PARAMETERS                                 = (GXW3StringID)60088;

        /// <summary>
        /// 右クリックメニュー 引数を表示する
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_SHOW_PARAMETERS                                 = (GXW3StringID)60089;
        
        /// <summary>
        /// 右クリックメニュー オンラインモニタ(DeviecXwriteコントローラ)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_MONITOR                                        = (GXW3StringID)60090;

        /// <summary>
        /// FBDの右クリックメニュー FBヘッダー高さ指定リセット
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_POPUP_TOGGLE_FB_FUN_HEIGHT                               = (GXW3StringID)60096;
        
        /// <summary>
        /// FBDの右クリックメニュー FBヘッダー高さ指定リセット(標準表示)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_TOGGLE_FB_FUN_HEIGHT_ADAPT_WIDTH                   = (GXW3StringID)60097;
        
        /// <summary>
        /// FBDの右クリックメニュー FBヘッダー高さ指定リセット(高さ優先表示)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_EDIT_TOGGLE_FB_FUN_HEIGHT_KEEP_WIDTH                     = (GXW3StringID)60098;
                
        /// <summary>
        /// エレメント挿入 インラインST式
        /// </summary>
        public const GXW3StringID IDS_ELEM_INS_INLINE_ST                                                = (GXW3StringID)50030;

        /// <summary>
        /// エレメント挿入 インラインST式
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_ELEM_INS_INLINE_ST                                       = (GXW3StringID)60099;

        #region TagFB
        /// <summary>
        /// TagFB 右クリックメニュー項目 削除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_DELETE = (GXW3StringID)60100;

        /// <summary>
        /// TagFB 右クリックメニュー項目 全て選択
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_ALLSELECT = (GXW3StringID)60101;

        /// <summary>
        /// TagFB 右クリックメニュー項目 行挿入（前）
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_ADD_BEFORE = (GXW3StringID)60102;

        /// <summary>
        /// TagFB 右クリックメニュー項目 行挿入（後）
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_ADD_AFTER = (GXW3StringID)60103;

        /// <summary>
        /// TagFB 右クリックメニュー項目 行削除
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_DELETE_LINE = (GXW3StringID)60104;

        /// <summary>
        /// TagFB 右クリックメニュー項目 処理記述書エクスポート
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_PROCESS_EXPORT = (GXW3StringID)60105;

        /// <summary>
        /// TagFB 右クリックメニュー項目 使用済みを開く
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_PROCESS_EX = (GXW3StringID)60106;

        /// <summary>
        /// TagFB 右クリックメニュー項目 参照ラベル
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_ADD_REF_LABEL = (GXW3StringID)60107;

        /// <summary>
        /// TagFB 右クリックメニュー項目 TagFBのプロパティ(処理記述書)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_FBPROPERTY_PAGE = (GXW3StringID)60108;

        /// <summary>
        /// TagFB 右クリックメニュー項目 TagFBのプロパティ(使用済みを開く)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_FBPROPERTY = (GXW3StringID)60109;

        /// <summary>
        /// TagFB 右クリックメニュー項目 TagFBのプロパティ(管理情報の切り替え[オンライン時)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_FBPROPERTY_MANAGEMENT_ONLINE = (GXW3StringID)60110;

        /// <summary>
        /// TagFB 右クリックメニュー項目 TagFBのプロパティ(管理情報の切り替え[オフライン時)
        /// </summary>
        public const GXW3StringID IDS_MENUITEM_TAGFB_FBPROPERTY_MANAGEMENT_OFFLINE = (GXW3StringID)60111;
        #endregion

        #endregion

        #region エレメント移動ダイアログ
        /// <summary>
        /// エレメント移動ダイアログ 移動先ラベル
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_LABEL = (GXW3StringID)60200;

        /// <summary>
        /// エレメント移動ダイアログ 移動先データ型
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_DATATYPE = (GXW3StringID)60201;

        /// <summary>
        /// エレメント移動ダイアログ 移動先コメント
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_COMMENT = (GXW3StringID)60202;

        /// <summary>
        /// エレメント移動ダイアログ OK
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_OK = (GXW3StringID)60203;

        /// <summary>
        /// エレメント移動ダイアログ キャンセル
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_CANCEL = (GXW3StringID)60204;

        /// <summary>
        /// エレメント移動ダイアログ タイトル
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_TITLE = (GXW3StringID)60205;

        /// <summary>
        /// エレメント移動ダイアログ 説明文
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_EXPLANATION = (GXW3StringID)60206;

        /// <summary>
        /// エレメント移動ダイアログ エレメント移動エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_ELEMENT_ERROR = (GXW3StringID)60207;

        /// <summary>
        /// エレメント移動ダイアログ ラベルエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_TAGFBLABELSELECT_LABEL_ERROR = (GXW3StringID)60208;
        #endregion

        #region Message
        /// <summary>
        /// プロパティで処理記述書が使用設定になりましたメッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_CHANGE_PROPERTY_USE_PROCESS_EX = (GXW3StringID)70000;
        #endregion

        #region TagFB Message
        #region TagFB詳細Message
        /// <summary>
        /// TagFB 更新確認メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CONFIRM = (GXW3StringID)71000;

        /// <summary>
        /// TagFB 更新確認 参照項目エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR = (GXW3StringID)71001;

        /// <summary>
        /// TagFB 更新完了メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_COMPLETE = (GXW3StringID)71002;

        /// <summary>
        /// TagFB クローズ確認メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_WINDOW_CLOSE_CONFIRM = (GXW3StringID)71003;

        /// <summary>
        /// TagFB MAXTAG Excel貼り付けエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_MAXTAG_CUT_ERROR = (GXW3StringID)71004;

        /// <summary>
        /// TagFB MAXTAG Excel貼り付けエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_MAXTAG_PASTE_ERROR = (GXW3StringID)71005;

        /// <summary>
        /// TagFB 行追加エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_ADD_LINE_ERROR = (GXW3StringID)71006;

        /// <summary>
        /// TagFB カーソル行削除確認メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_DELETE_CURSORLINE_CONFIRM = (GXW3StringID)71007;

        /// <summary>
        /// TagFB 範囲選択削除確認メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_SELECT_RANGE_DELETE_CONFIRM = (GXW3StringID)71008;
  
        /// <summary>
        /// TagFBプロジェクト保存確認メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_PROJECT_SAVE_CONFIRM = (GXW3StringID)71009;

        /// <summary>
        /// ここにグローバルラベルを作成失敗しました。メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_FAILED_CREATE_GLOBALLABEL = (GXW3StringID)71010;

        /// <summary>
        /// ラベルを適用失敗しました。適用可能なデータ型はしません。メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_FAILED_APPLY_GLOBALLABEL = (GXW3StringID)71011;
        
        /// <summary>
        /// ここに更新中...メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_PROGRESS = (GXW3StringID)71012;

        /// <summary>
        /// 参照項目エラーメッセージ/一覧を表示
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR_EXT = (GXW3StringID)71013;

        /// <summary>
        /// 変更中...メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CHECK_ONLINE_PROGRAM_CHANGE = (GXW3StringID)71014;

        /// <summary>
        /// 参照ラベルの追加処理中にエラーが発生しました。メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_PROCESS_ADD_REF_LABEL_ERROR = (GXW3StringID)71015;
        
        /// <summary>
        /// チェック完了メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_CHECK_ERROR_OK = (GXW3StringID)71016;

        /// <summary>
        /// TagFB 適用チェックエラー(接続不可能かを確認してください)
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR_UNDERSCORE = (GXW3StringID)71017;

        /// <summary>
        /// TagFB 標準接続エラー(アンダースコア名称が長すぎます)
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR_LIMIT_UNDERSCORE = (GXW3StringID)71018;

        /// <summary>
        /// 変更中...メッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_APPLY_CHECK_ONLINE_PROGRAM_CHANGE_M2G = (GXW3StringID)71019;

        /// <summary>
        /// TagFB 表示制限解除時間切れメッセージ
        /// </summary>
        public const GXW3StringID IDS_MESSAGE_TAGFB_DISABLE = (GXW3StringID)71899;
        #endregion

        #region TagFBラベルグリッドコンポーネント
        /// <summary>
        /// TagFB ラベルグリッドヘッド行番号
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_ROWNO = (GXW3StringID)71900;

        /// <summary>
        /// TagFB ラベルグリッドヘッドライブラリ名/ラベル名
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAG_NAME = (GXW3StringID)71901;

        /// <summary>
        /// TagFB ラベルグリッドヘッドTagFB
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAGFB = (GXW3StringID)71902;

        /// <summary>
        /// TagFB ラベルグリッドヘッドTagFBボタン（ライブラリ/機能ブロック名）
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAGFB_BUTTON = (GXW3StringID)71903;

        /// <summary>
        /// TagFB ラベルグリッドヘッドラベルタイプ
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAG_TYPE = (GXW3StringID)71904;

        /// <summary>
        /// TagFB ラベルグリッドヘッドラベル構造種別
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAG_STRUCT = (GXW3StringID)71905;

        /// <summary>
        /// TagFB ラベルグリッドヘッドFB定義インスタンス
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAGFB_INSTANCE = (GXW3StringID)71906;

        /// <summary>
        /// TagFB ラベルグリッドヘッド割付名称(ラベル内の部品を名称)
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_TAG_STRUCT_LABEL = (GXW3StringID)71907;

        /// <summary>
        /// TagFB ラベルグリッドヘッド割付名称
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_ADDRESS_ALLOCATION = (GXW3StringID)71908;

        /// <summary>
        /// TagFB ラベルグリッドヘッドコメント
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_GRID_HEAD_COMMENT = (GXW3StringID)71909;
        #endregion

        #region TagFB編集コンポーネント
        /// <summary>
        /// TagFB ボタン エレメント移動
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_EDIT_BUTTON_MAXTAG = (GXW3StringID)71910;

        /// <summary>
        /// TagFB ボタン チェック
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_EDIT_BUTTON_CHECK = (GXW3StringID)71911;


        /// <summary>
        /// TagFB ボタン 適用
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_EDIT_BUTTON_APPLY = (GXW3StringID)71912;

        /// <summary>
        /// TagFB
        /// </summary>
        public const GXW3StringID IDS_TAGFBDATATYPESELECT_TITLE = (GXW3StringID)71913;

        /// <summary>
        /// TagFB
        /// </summary>
        public const GXW3StringID IDS_TAGFBDATATYPESELECT_LABEL = (GXW3StringID)71914;

        /// <summary>
        /// TagFB フィルターラベル
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_EDIT_TEXTBOX_FILTER = (GXW3StringID)71915;

        /// <summary>
        /// TagFB タブメーカー定義
        /// </summary>
        public const GXW3StringID IDS_TAGFBDATATYPESELECT_TAB_MAKER = (GXW3StringID)71916;

        /// <summary>
        /// TagFB タブユーザー定義
        /// </summary>
        public const GXW3StringID IDS_TAGFBDATATYPESELECT_TAB_USER = (GXW3StringID)71917;

        /// <summary>
        /// TagFB ボタン アプリケーションの設定
        /// </summary>
        public const GXW3StringID IDS_COMPONENT_EDIT_BUTTON_APPLICATIONSETTING = (GXW3StringID)71918;

        /// <summary>
        /// PerformanceSetting タイトル
        /// </summary>
        public const GXW3StringID IDS_PERFORMANCESETTING_TITLE = (GXW3StringID)71919;

        /// <summary>
        /// PerformanceSetting スキャンあたりのタグ通信トランザクション数
        /// </summary>
        public const GXW3StringID IDS_PERFORMANCESETTING_TAGCOMMTRANSACTIONSPERSCAN = (GXW3StringID)71920;
        #endregion

        #region TagFB フェースプレートMessage
        /// <summary>
        /// TagFB フェースプレート処理名
        /// </summary>
        public const GXW3StringID IDS_GXW3 = (GXW3StringID)72000;

        /// <summary>
        /// TagFB フェースプレート ツールチップ
        /// </summary>
        public const GXW3StringID IDS_TOOLTIP_FACEPLATE = (GXW3StringID)72001;

        /// <summary>
        /// TagFB フェースプレート タイトル
        /// </summary>
        public const GXW3StringID IDS_FACLEPLATE_TITLE = (GXW3StringID)72002;

        /// <summary>
        /// TagFB フェースプレート モニタ再開ボタン名
        /// </summary>
        public const GXW3StringID IDS_MONITOR_START = (GXW3StringID)72003;

        /// <summary>
        /// TagFB フェースプレート モニタ停止ボタン名
        /// </summary>
        public const GXW3StringID IDS_MONITOR_STOP = (GXW3StringID)72004;

        /// <summary>
        /// TagFB フェースプレート モニタステータス
        /// </summary>
        public const GXW3StringID IDS_MONITOR_STATUS = (GXW3StringID)72005;

        /// <summary>
        /// TagFB フェースプレート モニタステータス(停止中)
        /// </summary>
        public const GXW3StringID IDS_MONITOR_STOP_STATUS = (GXW3StringID)72006;

        /// <summary>
        /// TagFB フェースプレートエラー
        /// </summary>
        public const GXW3StringID IDS_ERROR_MSG_NOT_INSTALL_PXDEVELOPER = (GXW3StringID)72007;

        /// <summary>
        /// TagFB フェースプレート最大化エラー
        /// </summary>
        public const GXW3StringID IDS_ERROR_MSG_MAXFACEPLATE = (GXW3StringID)72008;

        /// <summary>
        /// TagFB SetVariableData エラー
        /// </summary>
        public const GXW3StringID IDS_ERROR_MSG_SETVARIABLEDATA = (GXW3StringID)72009;

        /// <summary>
        /// TagFB DeviceMonitorStart エラー
        /// </summary>
        public const GXW3StringID IDS_ERROR_MSG_START_DEVICE_MONITOR = (GXW3StringID)72010;


        /// <summary>
        /// TagFB DeviceWriteController 初期化 エラー
        /// </summary>
        public const GXW3StringID IDS_ERROR_MSG_INIT_DEVICE_WRITE_CONTROLLER = (GXW3StringID)72011;

        /// <summary>
        /// TagFB GetLabelInfoL エラー
        /// </summary>
        public const GXW3StringID IDS_ERROR_MSG_GET_LABELINFO = (GXW3StringID)72012;

        #endregion

        #region ネットワーク配置Message

        /// <summary>
        /// ネットワーク配置制限オーバーメッセージ
        /// </summary>
        public const GXW3StringID IDS_WORNING_MSG_NETWORKLIMIT_OVER = (GXW3StringID)72013;

        /// <summary>
        /// ネットワーク配置エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_ERROR_NETWORK_ARRANGE = (GXW3StringID)72014;

        /// <summary>
        /// ネットワーク配置確認メッセージ
        /// </summary>
        public const GXW3StringID IDS_CONFIRM_EXECUTION_NETWORK_ARRANGE = (GXW3StringID)72015;
        /// <summary>
        /// ネットワーク配置不完全メッセージ
        /// </summary>
        public const GXW3StringID IDS_ERROR_NETWORK_ARRANGE_INCOMPLETE = (GXW3StringID)72016;
        #endregion
        #endregion
    }
}
