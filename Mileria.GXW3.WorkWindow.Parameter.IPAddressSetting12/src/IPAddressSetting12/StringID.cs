using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IPAddressSetting12
{

    /// <summary>
    /// IPAddressSetting12用StringID
    /// </summary>
    class StringID
    {
        //▼履歴管理_20150603
        //ダイアログのタイトル
        public const GXW3StringID IDS_DIALOGTITLE = GXW3StringID.StringID_10000;
        //グリッド上のラベル_IPアドレス
        public const GXW3StringID IDS_GRIDLABEL_IPADDRESS = GXW3StringID.StringID_10001;
        //グリッド上のラベル_サブネットマスク
        public const GXW3StringID IDS_GRIDLABEL_SUBNETMASK = GXW3StringID.StringID_10002;
        //グリッド上のラベル_デフォルトゲートウェイ
        public const GXW3StringID IDS_GRIDLABEL_DEFAULTGATEWAY = GXW3StringID.StringID_10003;
        //チェックボタンのラベル
        public const GXW3StringID IDS_CHECKBUTTONLABEL = GXW3StringID.StringID_10004;
        //リセットボタンのラベル
        public const GXW3StringID IDS_RESETDEFAULTBUTTONLABEL = GXW3StringID.StringID_10005;
        //OKボタンのラベル
        public const GXW3StringID IDS_OKBUTTONLABEL = GXW3StringID.StringID_10006;
        //キャンセルボタンのラベル
        public const GXW3StringID IDS_CANCELBUTTONLABEL = GXW3StringID.StringID_10007;


        //アドレス種別1_選択案内 ※パラメータ管理ではないが、こちらで定義する。
        public const GXW3StringID IDS_GUIDANCE_TOUSEORNOTTOUSE1 = GXW3StringID.StringID_10008;
        //IPアドレス1_テキストボックス案内
        public const GXW3StringID IDS_GUIDANCE_IPADDRESS1 = GXW3StringID.StringID_10009;
        //サブネットマスク1_テキストボックス案内
        public const GXW3StringID IDS_GUIDANCE_SUBNETMASK1 = GXW3StringID.StringID_10010;
        //デフォルトゲートウェイ1_テキストボックス案内
        public const GXW3StringID IDS_GUIDANCE_DEFAULTGATEWAY1 = GXW3StringID.StringID_10011;

        //アドレス種別2_選択案内 ※パラメータ管理ではないが、こちらで定義する。
        public const GXW3StringID IDS_GUIDANCE_TOUSEORNOTTOUSE2 = GXW3StringID.StringID_10012;
        //IPアドレス2_テキストボックス案内
        public const GXW3StringID IDS_GUIDANCE_IPADDRESS2 = GXW3StringID.StringID_10013;
        //サブネットマスク2_テキストボックス案内
        public const GXW3StringID IDS_GUIDANCE_SUBNETMASK2 = GXW3StringID.StringID_10014;
        //デフォルトゲートウェイ2_テキストボックス案内
        public const GXW3StringID IDS_GUIDANCE_DEFAULTGATEWAY2 = GXW3StringID.StringID_10015;
        //グリッド上のラベル_CH1
        public const GXW3StringID IDS_GRIDLABEL_CH1 = GXW3StringID.StringID_10016;
        //グリッド上のラベル_CH2
        public const GXW3StringID IDS_GRIDLABEL_CH2 = GXW3StringID.StringID_10017;
        //グリッド上のラベル_TOUSEORNOTTOUSE
        public const GXW3StringID IDS_GRIDLABEL_TOUSEORNOTTOUSE = GXW3StringID.StringID_10018;



        //▲履歴管理_20150603


        //▼履歴管理_20150608
        //IP_ADDRESSの者の正常メッセージ 
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OK = GXW3StringID.StringID_20000;
        //IP_ADDRESSの者の範囲オーバーメッセージ 
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE = GXW3StringID.StringID_20001;
        //IP_ADDRESSを入力したらIPアドレスでないメッセージ
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_IPADDRESS_INVALID = GXW3StringID.StringID_20002;
        //サブネットマスクを入力したらサブネットマスクでないメッセージ
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_SUBNETMASK_INVALID = GXW3StringID.StringID_20003;
        //貼付したものが違う場合のメッセージ
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_PASTE = GXW3StringID.StringID_20004;
        //ネットワークアドレスが競合しているメッセージ
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_NETWORKADDRESS_CONFLICT = GXW3StringID.StringID_20005;

        //▼履歴管理_20150623
        //ネットワークアドレスが他の装置差込口と競合しているメッセージ
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_IPADDRESS_CONFLICT = GXW3StringID.StringID_20007;
        //トナーが使用不可能なIPAddressを設定したうえで「OK」または「チェック」ボタンを押された時のメッセージ
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_NOCHANNEL_USED = GXW3StringID.StringID_20006;
        //▲履歴管理_20150623


        //使用不可能な場合に、規約値に変更するとのメッセージ 
        public const GXW3StringID IDS_PARAM_IPADDRESS_WORNING_DEFAULT_CHANGE = GXW3StringID.StringID_20100;
        //▲履歴管理_20150608


        //▼履歴管理_20150610



        //ILASetting501_IPAddressで入力したアドレス種別1 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_TOUSEORNOTTOUSE1 = GXW3StringID.StringID_30000;
        //ILASetting501_IPAddressで入力したIPAddress1 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_IPPADDRESS1 = GXW3StringID.StringID_30001;
        //ILASetting501_IPAddressで入力したサブネットマスク1 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_SUBNETMASK1 = GXW3StringID.StringID_30002;
        //ILASetting501_IPAddressで入力したデフォルトゲートウェイ1 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_DEFAULTGATEWAY1 = GXW3StringID.StringID_30003;
        //ILASetting501_IPAddressで入力したアドレス種別2 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_TOUSEORNOTTOUSE2 = GXW3StringID.StringID_30004;
        //ILASetting501_IPAddressで入力したIPAddress2 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_IPPADDRESS2 = GXW3StringID.StringID_30005;
        //ILASetting501_IPAddressで入力したサブネットマスク2 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_SUBNETMASK2 = GXW3StringID.StringID_30006;
        //ILASetting501_IPAddressで入力したデフォルトゲートウェイ2 出力用 
        public const GXW3StringID IDS_PARAM_INPUT_DEFAULTGATEWAY2 = GXW3StringID.StringID_30007;

        //▼履歴管理_20150623
        //選択していた選択番号 
        public const GXW3StringID IDS_PARAM_INPUT_SELECT_ROW_NUMBER = GXW3StringID.StringID_30008;
        //▲履歴管理_20150623

        //ILASetting12_で計算されたアドレス種別1 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_TOUSEORNOTTOUSE1 = GXW3StringID.StringID_30100;
        //ILASetting12_で計算されたIPAddress1 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_IPPADDRESS1 = GXW3StringID.StringID_30101;
        //ILASetting12_で計算されたサブネットマスク1 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_SUBNETMASK1 = GXW3StringID.StringID_30102;
        //ILASetting12_で計算されたデフォルトゲートウェイ1 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_DEFAULTGATEWAY1 = GXW3StringID.StringID_30103;
        //ILASetting12_で計算されたアドレス種別2 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_TOUSEORNOTTOUSE2 = GXW3StringID.StringID_30104;
        //ILASetting12_で計算されたIPAddress2 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_IPPADDRESS2 = GXW3StringID.StringID_30105;
        //ILASetting12_で計算されたサブネットマスク2 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_SUBNETMASK2 = GXW3StringID.StringID_30106;
        //ILASetting12_で計算されたデフォルトゲートウェイ2 出力用 
        public const GXW3StringID IDS_PARAM_OUTPUT_DEFAULTGATEWAY2 = GXW3StringID.StringID_30107;

        //▼履歴管理_20150714
        //ILASetting12でCH1アドレス種別を出力する。
        public const GXW3StringID IDS_PARAM_OUTPUT_TOUSEORNOTTOUSE_DEFAULTGATEWAY1 = GXW3StringID.StringID_30108;
        //ILASetting12でCH2アドレス種別を出力する。
        public const GXW3StringID IDS_PARAM_OUTPUT_TOUSEORNOTTOUSE_DEFAULTGATEWAY2 = GXW3StringID.StringID_30109;
        //▲履歴管理_20150714


        //アドレス種別: 使用の場合
        public const GXW3StringID IDS_PARAM_VALUE_USE = GXW3StringID.StringID_30200;
        //アドレス種別: 使用しない場合
        public const GXW3StringID IDS_PARAM_VALUE_NOTUSE = GXW3StringID.StringID_30201;
        //▲履歴管理_20150610

    }
}
