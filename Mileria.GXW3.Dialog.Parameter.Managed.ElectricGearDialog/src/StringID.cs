namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    using Mileria.GXW3.Resource.StringTable.Managed;
    
    
    /// <summary>
    /// 文字列IDテーブル
    /// </summary>
    internal partial class StringID
    {
        // ダイアログタイトル
        /// <summary>
        /// 2000001:電子ギヤ
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_TITLE = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 1;
        
        // 仕様確認
        /// <summary>
        /// 2000002:仕様確認
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_TITLE_INPUT = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 2;
        
        /// <summary>
        /// 2000003:接続する機構に合わせて情報を入力し、入力が終われば、位置決め単位量を算出。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_INPUT = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 3;
        
        /// <summary>
        /// 2000004:機械タイプ
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_MACHINETYPE = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 4;
        
        /// <summary>
        /// 2000005:位置決め指令単位
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_POSORDERUNIT = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 5;
        
        // 機械タイプリスト
        /// <summary>
        /// 2000006:ボールネジ
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_BALLSCREW = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 6;
        
        /// <summary>
        /// 2000007:ピニオン
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_PINION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 7;
        
        /// <summary>
        /// 2000008:回転フィード
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_ROLLFEED = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 8;
        
        /// <summary>
        /// 2000009:円形テーブル
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_ONEREVOLUTION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 9;
        
        /// <summary>
        /// 2000010:転輪
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_WHWEEL = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 10;
        
        /// <summary>
        /// 2000011:スプロケット
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_SPROCKET = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 11;
        
        /// <summary>
        /// 2000012:コンベヤ
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_CONVEYOUR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 12;
        
        /// <summary>
        /// 2000013:リニア
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_LINEAR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 13;
        
        /// <summary>
        /// 2000014:未使用（その他）
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_INDIVISUALPART_OTHERS = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 14;
        
        // 減速比
        /// <summary>
        /// 2000015:減速比
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_REDUCERATIO_NAME = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 15;
        
        /// <summary>
        /// 2000016:/
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_REDUCERATIO_DIVISION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 16;
        
        /// <summary>
        /// 2000017:減速比計算
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_REDUCERATIODIALOG = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 17;
        
        /// <summary>
        /// 2000018:減速比計算(&B)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_BUTTON_REDUCERATIODIALOG = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 18;
        
        // エンコーダ分解能
        /// <summary>
        /// 2000019:エンコーダ分解能
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_ENCODERRESOL = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 19;

        /// <summary>
        /// 2000020:(回転あたり)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_ENCODERRESOL_UNIT = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 20;

        // 移動量設定可能範囲
        /// <summary>
        /// 2000021:移動量設定可能範囲
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_SETTINGRANGE = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 21;
        
        /// <summary>
        /// 2000022:～
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_SETTINGRANGE_TO = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 22;
        
        // その他
        /// <summary>
        /// 2000023:ボールネジ
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_BALLSCREW_HOR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 23;
        
        // 機械タイプリスト 2
        /// <summary>
        /// 2000024:ボールネジ (垂直軸)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_BALLSCREW_VER = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 24;
        
        /// <summary>
        /// 2000025 : ピニオン
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_PINION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 25;
        
        /// <summary>
        /// 2000026 : フィード
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_ROLLFEED = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 26;
        
        /// <summary>
        /// 2000027 : テーブル
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_ONEREVOLUTION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 27;
        
        /// <summary>
        /// 2000028 : 転輪
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_WHWEEL = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 28;
        
        /// <summary>
        /// 2000029 : スプロケット
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_SPROCKET = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 29;
        
        /// <summary>
        /// 2000030 : コンベア
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_CONVEYOUR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 30;
        
        /// <summary>
        /// 2000031 : リニア
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_LINEAR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 31;
        
        /// <summary>
        /// 2000032 : その他
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LIST_MACHINETYPE_OTHERS = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 32;

        /// <summary>
        /// 2000033 : 出力値計算
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_BUTTON_CALCPARAMETER = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 33;

        /// <summary>
        /// 「2000034:ドライバS/Wが読み込んでいる値に対して入力値が異なっています。追加すると、ドライバS/Wの値が上書きされます。」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_DISMATCH = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 34;
        
        
        // 仕様確認
        /// <summary>
        /// 「2000035:出力値」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_TITLE_OUTPUT = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 35;
        
        
        // 出力値一覧
        /// <summary>
        /// 「2000036:サーボパラメータ名」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_GRIDNAME = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 36;
        
        /// <summary>
        /// 「2000037:単位変換分子」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_GRID_UNITCONVNUMERATOR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 37;
        
        /// <summary>
        /// 「2000038:単位変換分母」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_GRID_UNITCONVDENOMINATOR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 38;
        
        
        // 位置決め単位
        /// <summary>
        /// 「2000039:接続する機構に合わせて入力し、入力が終われば、必要情報を出力する。」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_CONDITION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 39;
        
        /// <summary>
        /// 「2000040:移動量出力値(&M)」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_BUTTON_MOVEPERPULSEDIALOG = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 40;
        
        /// <summary>
        /// 「2000041:表示されている移動量設定可能範囲を超えて、誤差が発生する。」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_ERRMARGINOCCUR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 41;
        
        /// <summary>
        /// 「2000042:表示されている移動量設定可能範囲を超えても、誤差が発生しない。」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_ERRMARGINNOTOCCUR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 42;
        
        /// <summary>
        /// 「2000043:誤差検査」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_ERRMARGIN = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 43;
        
        /// <summary>
        /// 「2000044:移動量」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_MOVEAMOUNT_NAME = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 44;
        
        /// <summary>
        /// 「2000045:パルスあたりの誤差」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_ERRPERMOVE_NAME = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 45;
        
        /// <summary>
        /// 「2000046:nm」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_LABEL_DESU = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 46;
        
        /// <summary>
        /// 「2000047:誤差検査(&C)」
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_BUTTON_CALCERR = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 47;

        /// <summary>
        /// 2000048:設定した移動量で全ての設定は完了しました。このダイアログを閉じてください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_EXPLAIN_OK = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 48;

        /// <summary>
        /// 2000049:出力(&O)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_BUTTON_OK = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 49;

        /// <summary>
        /// 2000050:キャンセル(&C)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_BUTTON_CANCEL = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 50;

        /// <summary>
        /// 2000051:nm
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_NM = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 51;

        /// <summary>
        /// 2000052:μm
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_UM = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 52;

        /// <summary>
        /// 2000053:mm
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_MM = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 53;

        /// <summary>
        /// 2000054:m
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_M = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 54;

        /// <summary>
        /// 2000055:inch
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_INCH = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 55;

        /// <summary>
        /// 2000056:degree
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_DEGREE = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 56;

        /// <summary>
        /// 2000057:回転
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_REVOLUTION = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 57;

        /// <summary>
        /// 2000058:パルス
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_PULSE = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 58;

        /// <summary>
        /// 2000059:ユーザ単位
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_USER = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 59;

        /// <summary>
        /// 2000060:degree
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_DEGREE_3 = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 60;

        /// <summary>
        /// 2000061:degree
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_DEGREE_6 = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 61;

        /// <summary>
        /// 2000062:回転あたり
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_UNIT_ENCODERRESOL = GXW3StringID.IDS_DLG_ELECTRICGEAR_BASE_ID + 62;

        // 減速比ダイアログ文言
        /// <summary>
        /// 2001001:減速比計算
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_TITLE = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 1;

        /// <summary>
        /// 2001002:要素の大きさを入力し、入力が終われば、減速比を算出。
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_EXPLAIN_INPUT = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 2;

        /// <summary>
        /// 2001003:歯車
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_GEARTYPE_GEAR = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 3;

        /// <summary>
        /// 2001004:駆動・従動プーリー
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_GEARTYPE_DIAMETER = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 4;

        /// <summary>
        /// 2001005:モータ側歯数
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_GEARNUM_MOTER = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 5;

        /// <summary>
        /// 2001006:機械側歯数
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_GEARNUM_LOAD = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 6;

        /// <summary>
        /// 2001007:駆動プーリー径
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_DIAMETER_MOTER = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 7;

        /// <summary>
        /// 2001008:従動プーリー径
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_DIAMETER_LOAD = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 8;

        /// <summary>
        /// 2001009:プランジャーの径
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_DIAMETER_EXPLAIN = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 9;

        /// <summary>
        /// 2001010:ピニオン
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_SIDE_MOTOR = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 10;

        /// <summary>
        /// 2001011:ラック、又はリング
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_SIDE_LOAD = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 11;

        /// <summary>
        /// 2001012:設定可能範囲
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_SETTINGRANGE = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 12;

        /// <summary>
        /// 2001013:～
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_SETTINGRANGE_TO = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 13;

        /// <summary>
        /// 2001014:計算された値を設定して、ダイアログを閉じてください。
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_EXPLAIN_OK = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 14;

        /// <summary>
        /// 2001015:OK(&O)
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_OK = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 15;

        /// <summary>
        /// 2001016:キャンセル(&C)
        /// </summary>
        public const GXW3StringID IDS_DLG_REDUCERATIODLG_CANCEL = GXW3StringID.IDS_DLG_REDUCERATIODLG_BASE_ID + 16;

        // 移動量出力値ダイアログ文言
        /// <summary>
        /// 2002001:移動量出力値
        /// </summary>
        public const GXW3StringID IDS_DLG_MOVEPERPULSEDLG_TITLE = GXW3StringID.IDS_DLG_MOVEPERPULSEDLG_BASE_ID + 1;

        /// <summary>
        /// 2002002:＝
        /// </summary>
        public const GXW3StringID IDS_DLG_MOVEPERPULSEDLG_FOMULA_MOVEPERPULSE = GXW3StringID.IDS_DLG_MOVEPERPULSEDLG_BASE_ID + 2;

        /// <summary>
        /// 2002003:／
        /// </summary>
        public const GXW3StringID IDS_DLG_MOVEPERPULSEDLG_FOMULA_DRIVERCONVDENO = GXW3StringID.IDS_DLG_MOVEPERPULSEDLG_BASE_ID + 3;

        /// <summary>
        /// 2002004:×
        /// </summary>
        public const GXW3StringID IDS_DLG_MOVEPERPULSEDLG_FOMULA_DRIVERCONVNUME = GXW3StringID.IDS_DLG_MOVEPERPULSEDLG_BASE_ID + 4;

        /// <summary>
        /// 2002005:閉じる
        /// </summary>
        public const GXW3StringID IDS_DLG_MOVEPERPULSEDLG_CLOSE = GXW3StringID.IDS_DLG_MOVEPERPULSEDLG_BASE_ID + 5;

        // メッセージボックス文言
        /// <summary>
        /// 3000001:電子ギヤ
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_TITLE = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 1;

        /// <summary>
        /// 3000002:接続する機構に合わせて入力し、入力が終われば、位置決め単位量を算出をする。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_EXCEPTION = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 2;

        /// <summary>
        /// 3000003:選択した機械タイプの場合、ドライバ側の単位選択は行えませんが、よろしいですか？
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_1 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 3;

        /// <summary>
        /// 3000004:以下の選択が変更されますが、よろしいですか？
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_2 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 4;

        /// <summary>
        /// 3000005:機械タイプ：
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_CURRENTMACHINETYPE = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 5;

        /// <summary>
        /// 3000006:位置決め指令単位：
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_CURRENTPOSORDERUNIT = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 6;

        /// <summary>
        /// 3000007:出力値計算がまだ一度も行われていません。
        ///操作の仕様確認にて出力値計算を行ってください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_CALCNONEXECUTE = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 7;

        /// <summary>
        /// 3000008:出力値計算を行った時点から入力が変更されています。
        ///操作の仕様確認にて再度出力値計算を行ってください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_CALCDISMUTCH = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 8;

        /// <summary>
        /// 3000009:移動量出力値算出で入力した機械情報が、パラメータダイアログに以下の通り反映されます。
        ///変更してよろしいですか？
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_REFLECTCONFIRMATION = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 9;

        /// <summary>
        /// 3000010:未入力の項目があります。
        ///未入力の項目を入力してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_NONINPUT = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 10;

        /// <summary>
        /// 3000011:入力された値と表示されている移動量設定可能範囲の値に大きな差があります。
        ///入力値を再度見直してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 11;

        /// <summary>
        /// 3000012:(入力された最大移動量、最大モータ回転数、)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT1 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 12;

        /// <summary>
        /// 3000013:(入力された最大移動量、)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT2 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 13;

        /// <summary>
        /// 3000014:(指令のパルス周波数から算出された最大移動量、
        ///最大モータ回転数から算出された最大移動量、)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT3 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 14;

        /// <summary>
        /// 3000015:(指令のパルス周波数から算出された最大移動量、)
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT4 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 15;

        /// <summary>
        /// 3000016:データを不正な数値で取得しています。入力値を再度見直してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_CALC_EUCLID = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 16;

        /// <summary>
        /// 3000017:パラメータを算出した結果、ドライバS/Wにおいて、極小/極大として扱われます。入力値を再度見直してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_CALC_FIRMWARE = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 17;

        /// <summary>
        /// 3000018:クローズ指定がありません。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_CLOSED_1 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 18;

        /// <summary>
        /// 3000019:クローズ指定がありません。以下のパラメータを再度確認してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_CLOSED_2 = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 19;

        /// <summary>
        /// 3000020:入力された移動量、または、入力されたエンコーダ分解能が大きすぎます。再確認してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_MOVE_AMOUNT = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 20;

        /// <summary>
        /// 3000021:各パラメータに有効桁数外の値が発生しています。再確認してください。
        /// </summary>
        public const GXW3StringID IDS_DLG_ELECTRICGEAR_MESSAGE_ERROR_PVD_WRONG_NUM = GXW3StringID.IDS_DLG_ELECTRICGEAR_APPLICATION_MESSAGE_BASE_ID + 21;
    }
}
