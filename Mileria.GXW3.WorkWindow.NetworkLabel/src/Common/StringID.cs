using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Common
{
    /// <summary>
    /// 辞書IDリスト
    /// </summary>
    class StringID
    {
        #region IDA標準メッセージ
        //ラベル名ヘッダ
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_NO 
                               = (GXW3StringID)10000;
        //IP Address
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_IPADDRESS 
                               = (GXW3StringID)10001;
        //タイプ名
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_TYPE_NAME 
                               = (GXW3StringID)10002;
        //ユニット名
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_UNIT_LABEL 
                               = (GXW3StringID)10003;
        //バッファ名
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_VIEW_MODE 
                               = (GXW3StringID)10004;

        //方向
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_DATA_TYPE 
                               = (GXW3StringID)10005;

        //生成名
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_CREATE_LABEL 
                               = (GXW3StringID)10006;
        
        //バッファリフレッシュ
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_BUF_REFRESH 
                               = (GXW3StringID)10007;

        //データタイプ
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_LABEL_DATA_TYPE 
                               = (GXW3StringID)10008;

        //ラベル名
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_LABEL_NAME 
                               = (GXW3StringID)10009;

        //コメント
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_COMMENT 
                               = (GXW3StringID)10010;

        //分類
        public const GXW3StringID IDS_IDA_ITEMNAME_NETWORK_LABEL_PREFIX_MODE
                               = (GXW3StringID)10011;

        #endregion

        #region プロパティメッセージ

        //ラベル生成ボタン
        public const GXW3StringID IDS_NETWORK_LABEL_BUTTON_CREATE_LABEL
                               = (GXW3StringID)10200;
        //ネットワーク構成情報更新
        public const GXW3StringID IDS_NETWORK_LABEL_BUTTON_RELOAD_NETWORK_CONFIG
                               = (GXW3StringID)10201;
        //プロパティタイトル
        public const GXW3StringID IDS_NETWORK_LABEL_LABEL_GUIDANCE_TITLE
                               = (GXW3StringID)10202;

        //プロパティテキスト
        public const GXW3StringID IDS_NETWORK_LABEL_LABEL_GUIDANCE
                               = (GXW3StringID)10203;

        #endregion

        #region ラベル編集画面標準メッセージ

        //Unit(全デバイス)名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_UNIT_ALL
                               = (GXW3StringID)10500;
        
        //RX	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_RX
                        = (GXW3StringID)10501;
        //RY	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_RY
                        = (GXW3StringID)10502;
        //RWw	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_RWW
                        = (GXW3StringID)10503;
        //RWr	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_RWR
                        = (GXW3StringID)10504;
        //LB	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_LB
                        = (GXW3StringID)10505;
        //LW	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_LW
                        = (GXW3StringID)10506;

        //RPDO	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_RPDO
                        = (GXW3StringID)10507;

        //TPDO	名
        public const GXW3StringID IDS_IDA_CELL_DATA_TYPE_TPDO
                        = (GXW3StringID)10508;

        //ラベルデータタイプ構造体
        public const GXW3StringID IDS_IDA_CMB_LABEL_DATA_TYPE_STRUCT
                        = (GXW3StringID)10550;

        //ラベルデータタイプ「-」
        public const GXW3StringID IDS_IDA_CMB_LABEL_DATA_TYPE_HYPHEN
                        = (GXW3StringID)10551;

        #endregion

        #region メニュー

        //元に戻す
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_UNDO
                               = (GXW3StringID)10600;

        //やり直し
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_REDO
                               = (GXW3StringID)10601;

        //切り取り
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_CUT
                               = (GXW3StringID)10602;

        //コピー
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_COPY
                               = (GXW3StringID)10603;
        //貼り付け
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_PASTE
                               = (GXW3StringID)10604;

        //ネットワーク構成情報を更新
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_UPDATE_NETWORK
                               = (GXW3StringID)10605;
        
        //全てを選択
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_SELECT_ALL
                               = (GXW3StringID)10606;

        //デフォルトラベル名に設定
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_SET_DEFAULT_LABEL
                               = (GXW3StringID)10607;

        //X、Y番号なしラベル付与
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_ADD_PREFIX
                               = (GXW3StringID)10608;

        //X、Y番号なしラベル削除
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_DEL_PREFIX
                               = (GXW3StringID)10609;

        //複数コメント設定
        public const GXW3StringID IDS_NETWORK_LABEL_MENU_MULTI_COMMENT_SETTING
                               = (GXW3StringID)10610;

        #endregion

        #region メッセージボックス

        //メッセージタイトル
        public const GXW3StringID IDS_NETWORK_LABEL_MESSAGE_TITLE
                               = (GXW3StringID)11000;

        //ペースト失敗
        public const GXW3StringID IDS_NETWORK_LABEL_MESSAGE_ERROR_PASTE
                               = (GXW3StringID)11001;
        #endregion

    }
}
