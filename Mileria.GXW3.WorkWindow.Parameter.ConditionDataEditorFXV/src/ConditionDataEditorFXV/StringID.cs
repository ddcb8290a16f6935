/*
 * Names the numeric string identifiers the condition data editor uses, each a constant made by
 * casting an integer to GXW3StringID. Display texts sit in the 10000 range: titles, button, grid
 * and combo labels, sentence parts, list entries, guidance, identifier and operator labels, and
 * monitor and control item names. Messages start at 20000, and a font-size file name prefix sits
 * at 9000000. A const can only hold a primitive, string or enum value, so GXW3StringID is an enum.
 * A cast such as (GXW3StringID)10000 compiles whether or not that number is a declared member, so
 * the compiler never checks that an ID exists.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.ConditionDataEditorFXV
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and these constants are
    /// visible only inside this assembly. Const values are copied into each use when that code is
    /// compiled, so a renumbered ID takes effect only in code rebuilt against this class. The class
    /// holds nothing but constants.
    /// </summary>
    class StringID
    {
        #region <!-- ***** 文字列ID ***** -->

        /** Data文字列 */
        // *** ID 10000～ ***

        /// 条件データ表示ダイアログタイトル
        public const GXW3StringID IDS_CONDITIONDATADIALOGTITLE = (GXW3StringID)10000;

        /// 閉るボタンラベル
        public const GXW3StringID IDS_CLOSEBUTTONLABEL = (GXW3StringID)10001;

        /// 削除ボタンラベル
        public const GXW3StringID IDS_DELETEBUTTONLABEL = (GXW3StringID)10002;

        /// 編集ボタンラべル
        public const GXW3StringID IDS_EDITBUTTONLABEL = (GXW3StringID)10003;

        //モニタ条件
        /// グリッド行ラベル0
        public const GXW3StringID IDS_GRIDLABEL0 = (GXW3StringID)10004;

        /// グリッド行ラベル1
        public const GXW3StringID IDS_GRIDLABEL1 = (GXW3StringID)10005;

        /// グリッド行ラベル2
        public const GXW3StringID IDS_GRIDLABEL2 = (GXW3StringID)10006;

        /// 条件データ編集ダイアログタイトル
        public const GXW3StringID IDS_CONDITIONDATAEDITDIALOGTITLE = (GXW3StringID)10007;

        /// OKボタンラベル
        public const GXW3StringID IDS_OKBUTTONLABEL = (GXW3StringID)10008;

        /// Cancelボタンラべル
        public const GXW3StringID IDS_CANCELBUTTONLABEL = (GXW3StringID)10009;

        /// Combo列ラベル1
        public const GXW3StringID IDS_COMBOLABEL1 = (GXW3StringID)10010;

        /// Combo列ラベル2
        public const GXW3StringID IDS_COMBOLABEL2 = (GXW3StringID)10011;

        /// box文字
        public const GXW3StringID IDS_GROUPBOXLABEL = (GXW3StringID)10012;

        /// 「n番目のAがB、かつ～」の「4番目の」の部分の文章
        public const GXW3StringID IDS_LABELBA = (GXW3StringID)10013;

        //プロダクト条件
        //「n番目の（A）プロダクトの状態（B）が（C）・・・」の文章の一部
        public const GXW3StringID IDS_LABELPR = (GXW3StringID)10014;

        /// Aの文章
        public const GXW3StringID IDS_LABELA1 = (GXW3StringID)10015;

        /// Aの文章
        public const GXW3StringID IDS_LABELA2 = (GXW3StringID)10016;

        /// Aの文章
        public const GXW3StringID IDS_LABELA3 = (GXW3StringID)10017;

        /// Aの文章
        public const GXW3StringID IDS_LABELA4 = (GXW3StringID)10018;
        
        /// Xの文章
        public const GXW3StringID IDS_LABELX = (GXW3StringID)10019;

        /// Yの文章
        public const GXW3StringID IDS_LABELY = (GXW3StringID)10020;

        /// リスト欄：温度超過
        public const GXW3StringID IDS_CONTENT1 = (GXW3StringID)10021;

        /// リスト欄：単位操作状態
        public const GXW3StringID IDS_CONTENT2 = (GXW3StringID)10022;

        /// リスト欄：スライダ位置
        public const GXW3StringID IDS_CONTENT3 = (GXW3StringID)10023;

        /// リスト欄：プロダクトの長さ
        public const GXW3StringID IDS_CONTENT4 = (GXW3StringID)10024;

        /// リスト欄：ETCM 距離
        public const GXW3StringID IDS_CONTENT5 = (GXW3StringID)10025;

        /// リスト欄：FCDペア距離
        public const GXW3StringID IDS_CONTENT6 = (GXW3StringID)10026;

        /// リスト欄：TopXY:ON
        public const GXW3StringID IDS_CONTENT7 = (GXW3StringID)10027;

        /// リスト欄：TopXY:OFF
        public const GXW3StringID IDS_CONTENT8 = (GXW3StringID)10028;

        /// リスト欄：TopXY:UNSET
        public const GXW3StringID IDS_CONTENT9 = (GXW3StringID)10029;

        /// リスト欄：TailX:ON
        public const GXW3StringID IDS_CONTENT10 = (GXW3StringID)10030;

        /// リスト欄：TailX:OFF
        public const GXW3StringID IDS_CONTENT11 = (GXW3StringID)10031;

        /// リスト欄：TailX:UNSET
        public const GXW3StringID IDS_CONTENT12 = (GXW3StringID)10032;

        /// リスト欄：パラメータ更新
        public const GXW3StringID IDS_CONTENT13 = (GXW3StringID)10033;

        /// リスト欄：オーダーが表示されていない位置に存在する
        public const GXW3StringID IDS_CONTENT14 = (GXW3StringID)10034;

        /// リスト欄：動的入側キャパシティの値
        public const GXW3StringID IDS_CONTENT15 = (GXW3StringID)10035;

        /// リスト欄：温度
        public const GXW3StringID IDS_CONTENT16 = (GXW3StringID)10036;

        /// リスト欄：時間
        public const GXW3StringID IDS_CONTENT17 = (GXW3StringID)10037;

        /// リスト欄：プロダクトにバンドマークが印字されている
        public const GXW3StringID IDS_CONTENT18 = (GXW3StringID)10038;

        /// リスト欄：プロダクトにチャタリングマークが印字されている
        public const GXW3StringID IDS_CONTENT19 = (GXW3StringID)10039;

        /// リスト欄：プロダクトのY軸クランプ状態
        public const GXW3StringID IDS_CONTENT20 = (GXW3StringID)10040;

        /// リスト欄：現在のプロダクト長さ
        public const GXW3StringID IDS_CONTENT21 = (GXW3StringID)10041;

        /// リスト欄：プロダクトの最大部
        public const GXW3StringID IDS_CONTENT22 = (GXW3StringID)10042;

        /// リスト欄：プロダクトの最小部
        public const GXW3StringID IDS_CONTENT23 = (GXW3StringID)10043;

        /// リスト欄：プロダクトのモニタ値
        public const GXW3StringID IDS_CONTENT24 = (GXW3StringID)10044;



        //説明文部分の文章
        /// 説明文1
        public const GXW3StringID IDS_GUIDANCE1 = (GXW3StringID)10045;

        /// 説明文2
        public const GXW3StringID IDS_GUIDANCE2 = (GXW3StringID)10046;

        /// 説明文3
        public const GXW3StringID IDS_GUIDANCE3 = (GXW3StringID)10047;

        /// 説明文4
        public const GXW3StringID IDS_GUIDANCE4 = (GXW3StringID)10048;

        /// 説明文5
        public const GXW3StringID IDS_GUIDANCE5 = (GXW3StringID)10049;

        /// 説明文6
        public const GXW3StringID IDS_GUIDANCE6 = (GXW3StringID)10050;

        /// 説明文7
        public const GXW3StringID IDS_GUIDANCE7 = (GXW3StringID)10051;

        /// 説明文8
        public const GXW3StringID IDS_GUIDANCE8 = (GXW3StringID)10052;

        /// 説明文9
        public const GXW3StringID IDS_GUIDANCE9 = (GXW3StringID)10053;

        /// 識別子
        public const GXW3StringID IDS_LABELIDENTIFIER1 = (GXW3StringID)10054;
        /// <summary>
        /// The identifier labels run on from IDS_LABELIDENTIFIER1 at 10054 in steps of one, so
        /// IDS_LABELIDENTIFIERn equals 10053 + n; here n = 2 gives 10055. Only the first of the run
        /// has a doc comment, and an XML summary attaches only to the member right after it, not to
        /// these lines.
        /// </summary>
        public const GXW3StringID IDS_LABELIDENTIFIER2 = (GXW3StringID)10055;
        public const GXW3StringID IDS_LABELIDENTIFIER3 = (GXW3StringID)10056;
        public const GXW3StringID IDS_LABELIDENTIFIER4 = (GXW3StringID)10057;
        public const GXW3StringID IDS_LABELIDENTIFIER5 = (GXW3StringID)10058;
        /// <summary>
        /// IDS_LABELIDENTIFIER6 is 10053 + 6 = 10059. Its name and number stay in step only while
        /// the run keeps this fixed step of one.
        /// </summary>
        public const GXW3StringID IDS_LABELIDENTIFIER6 = (GXW3StringID)10059;
        public const GXW3StringID IDS_LABELIDENTIFIER7 = (GXW3StringID)10060;
        public const GXW3StringID IDS_LABELIDENTIFIER8 = (GXW3StringID)10061;
        public const GXW3StringID IDS_LABELIDENTIFIER9 = (GXW3StringID)10062;
        /// <summary>
        /// IDS_LABELIDENTIFIER10 is 10053 + 10 = 10063. The eighteen identifier labels cover 10054
        /// through 10071 inclusive (10071 − 10054 + 1 = 18), with no gaps.
        /// </summary>
        public const GXW3StringID IDS_LABELIDENTIFIER10 = (GXW3StringID)10063;
        public const GXW3StringID IDS_LABELIDENTIFIER11 = (GXW3StringID)10064;
        public const GXW3StringID IDS_LABELIDENTIFIER12 = (GXW3StringID)10065;
        public const GXW3StringID IDS_LABELIDENTIFIER13 = (GXW3StringID)10066;
        /// <summary>
        /// IDS_LABELIDENTIFIER14 is 10067. The names here carry only a sequence number, so the
        /// value is all that tells one label from another.
        /// </summary>
        public const GXW3StringID IDS_LABELIDENTIFIER14 = (GXW3StringID)10067;
        public const GXW3StringID IDS_LABELIDENTIFIER15 = (GXW3StringID)10068;
        public const GXW3StringID IDS_LABELIDENTIFIER16 = (GXW3StringID)10069;
        public const GXW3StringID IDS_LABELIDENTIFIER17 = (GXW3StringID)10070;
        /// <summary>
        /// The run ends at 10071 with IDS_LABELIDENTIFIER18, and 10072 already belongs to
        /// IDS_LABELOPE1. C# accepts two enum values with the same number without any warning, so a
        /// nineteenth identifier needs a number checked by hand not to be in use.
        /// </summary>
        public const GXW3StringID IDS_LABELIDENTIFIER18 = (GXW3StringID)10071;
      
        /// 演算子
        public const GXW3StringID IDS_LABELOPE1 = (GXW3StringID)10072;
        /// <summary>
        /// The operator labels follow right after the identifier run, starting with IDS_LABELOPE1
        /// at 10072, so IDS_LABELOPEn equals 10071 + n; for n = 2 that is 10073.
        /// </summary>
        public const GXW3StringID IDS_LABELOPE2 = (GXW3StringID)10073;
        public const GXW3StringID IDS_LABELOPE3 = (GXW3StringID)10074;
        public const GXW3StringID IDS_LABELOPE4 = (GXW3StringID)10075;
        public const GXW3StringID IDS_LABELOPE5 = (GXW3StringID)10076;
        /// <summary>
        /// The nine operator labels span 10072 to 10080 (10080 − 10072 + 1 = 9); IDS_LABELOPE6 is
        /// 10071 + 6 = 10077.
        /// </summary>
        public const GXW3StringID IDS_LABELOPE6 = (GXW3StringID)10077;
        public const GXW3StringID IDS_LABELOPE7 = (GXW3StringID)10078;
        public const GXW3StringID IDS_LABELOPE8 = (GXW3StringID)10079;
        /// <summary>
        /// This is the last operator label, at 10080. The next number, 10081, is taken by
        /// IDS_OPEEQ, so this run cannot grow in place without renumbering what follows.
        /// </summary>
        public const GXW3StringID IDS_LABELOPE9 = (GXW3StringID)10080;

        /// ==
        public const GXW3StringID IDS_OPEEQ = (GXW3StringID)10081;

        /// >=
        public const GXW3StringID IDS_OPEGE = (GXW3StringID)10082;

        /// <=
        public const GXW3StringID IDS_OPELE = (GXW3StringID)10083;

        /// &lt;
        public const GXW3StringID IDS_OPELG = (GXW3StringID)10084;

        /// -*-（伏字）
        public const GXW3StringID IDS_READONLY = (GXW3StringID)10085;

        //TopXYunsetting
        //ユーザにはClick Fitが未済であること知らせるメッセージ
        public const GXW3StringID IDS_TOPXYUNSETTING = (GXW3StringID)10086;

        //モニタ監視条件
        //スライダ位置温度超過識別
        public const GXW3StringID IDS_MONITOR_DATA1 = (GXW3StringID)10087;

        //動的入側キャパシティ 上限超過識別
        public const GXW3StringID IDS_MONITOR_DATA2 = (GXW3StringID)10088;

        //動的入側キャパシティ 下限超過識別
        public const GXW3StringID IDS_MONITOR_DATA3 = (GXW3StringID)10089;

        //動的入側キャパシティ 上限推定超過識別
        public const GXW3StringID IDS_MONITOR_DATA4 = (GXW3StringID)10090;

        //動的入側キャパシティ 下限推定超過識別
        public const GXW3StringID IDS_MONITOR_DATA5 = (GXW3StringID)10091;

        //プロダクト温度
        public const GXW3StringID IDS_MONITOR_DATA6 = (GXW3StringID)10092;

        //プロダクトにバンドマーキングが印字済みであること
        public const GXW3StringID IDS_MONITOR_DATA7 = (GXW3StringID)10093;

        //プロダクトにチャタリングマーキングが印字済みであること
        public const GXW3StringID IDS_MONITOR_DATA8 = (GXW3StringID)10094;

        //プロダクト Ｙ軸クランプ完了識別
        public const GXW3StringID IDS_MONITOR_DATA9 = (GXW3StringID)10095;

        //入側プロダクトリストの最初のプロダクト先端温度の値
        public const GXW3StringID IDS_MONITOR_DATA10 = (GXW3StringID)10096;

        //入側プロダクトリストの最初のプロダクト尾端温度の値
        public const GXW3StringID IDS_MONITOR_DATA11 = (GXW3StringID)10097;

        //ETCM起動後の移動量
        public const GXW3StringID IDS_MONITOR_DATA12 = (GXW3StringID)10098;

        //入側プロダクトリストの最初のプロダクト尾端温度の値
        public const GXW3StringID IDS_MONITOR_DATA13 = (GXW3StringID)10099;

        //TopXY:ON
        public const GXW3StringID IDS_MONITOR_DATA14 = (GXW3StringID)10100;

        //TopXY:OFF
        public const GXW3StringID IDS_MONITOR_DATA15 = (GXW3StringID)10101;

        //TopXY状態
        public const GXW3StringID IDS_MONITOR_DATA16 = (GXW3StringID)10103;


        //TopXY状態
        public const GXW3StringID IDS_MONITOR_DATA17 = (GXW3StringID)10104;

        //Tail状態
        public const GXW3StringID IDS_MONITOR_DATA18 = (GXW3StringID)10105;

        //0:プロダクト解析中   1:プロダクト解析中
        public const GXW3StringID IDS_MONITOR_DATA19 = (GXW3StringID)10106;

        //0:オーダーあり   1:オーダなし
        public const GXW3StringID IDS_MONITOR_DATA20 = (GXW3StringID)10107;

        //! 識別との同期
        public const GXW3StringID IDS_MONITOR_DATA21 = (GXW3StringID)10108;

        //加減速中
        public const GXW3StringID IDS_MONITOR_DATA22 = (GXW3StringID)10109;


        //制御条件
        //ETCMジャストタイミング識別
        public const GXW3StringID IDS_CONTROL_DATA1 = (GXW3StringID)10110;

        //ターゲットの位置に移動できない識別
        public const GXW3StringID IDS_CONTROL_DATA2 = (GXW3StringID)10111;

        //動的入側キャパシティ有効状態識別
        public const GXW3StringID IDS_CONTROL_DATA3 = (GXW3StringID)10112;

        //JOB の適用対象パス・トラック識別
        public const GXW3StringID IDS_CONTROL_DATA4 = (GXW3StringID)10113;

        //制御ロジックの適用対象の定周期条件識別
        public const GXW3StringID IDS_CONTROL_DATA5 = (GXW3StringID)10114;

        //TopX未済識別
        public const GXW3StringID IDS_CONTROL_DATA6 = (GXW3StringID)10115;

        //計算済み参照位置カウント数の値
        public const GXW3StringID IDS_CONTROL_DATA7 = (GXW3StringID)10116;

        //正配材後の入側プロダクトリストの先端ターゲット温度の値
        public const GXW3StringID IDS_CONTROL_DATA8 = (GXW3StringID)10117;

        //正配材後の入側プロダクトリストの尾端ターゲット温度の値
        public const GXW3StringID IDS_CONTROL_DATA9 = (GXW3StringID)10118;

        //現在のプロダクトの最大部ターゲット温度の値
        public const GXW3StringID IDS_CONTROL_DATA10 = (GXW3StringID)10119;

        //現在のプロダクトの最小部ターゲット温度の値
        public const GXW3StringID IDS_CONTROL_DATA11 = (GXW3StringID)10120;

        //制御ロジック番号
        public const GXW3StringID IDS_CONTROL_DATA12 = (GXW3StringID)10121;


        //ETCM一時不通信設定状態
        public const GXW3StringID IDS_CONTROL_DATA13 = (GXW3StringID)10122;


        //仮想Tester温度
        public const GXW3StringID IDS_CONTROL_DATA14 = (GXW3StringID)10123;

        //前回のプロダクト温度
        public const GXW3StringID IDS_CONTROL_DATA15 = (GXW3StringID)10124;


        //透過光強度以上継続状態識別
        public const GXW3StringID IDS_CONTROL_DATA16 = (GXW3StringID)10125;

        //反射光強度以上継続状態識別
        public const GXW3StringID IDS_CONTROL_DATA17 = (GXW3StringID)10126;


        //透過光状態(ON&OFF)識別
        public const GXW3StringID IDS_CONTROL_DATA18 = (GXW3StringID)10127;

        //反射光状態(ON&OFF)識別
        public const GXW3StringID IDS_CONTROL_DATA19 = (GXW3StringID)10128;

        //定周期起動後の経過時間
        public const GXW3StringID IDS_CONTROL_DATA20 = (GXW3StringID)10129;

        //0:プロダクト解析中
        public const GXW3StringID IDS_CONTROL_DATA21 = (GXW3StringID)10130;




        //メッセージ文字列
        /// {D=Message}
        public const GXW3StringID IDS_MESSAGEDIALOGTITLE = (GXW3StringID)20000;

        ///エラーメッセージ
        public const GXW3StringID IDS_MSG01 = (GXW3StringID)20001;
        /// <summary>
        /// Message IDs live in the 20000 range, apart from the 10000 range used for display texts.
        /// The message dialog title is 20000 and the error messages count up from 20001, so
        /// IDS_MSG02 is 20002. The doc comment for the error messages sits only on IDS_MSG01.
        /// </summary>
        public const GXW3StringID IDS_MSG02 = (GXW3StringID)20002;
        /// <summary>
        /// IDS_MSG03 is 20003, and 20004 belongs to IDS_CONDITIONDELETEMSG. A fourth error message
        /// therefore needs a number after 20006, the last message ID here.
        /// </summary>
        public const GXW3StringID IDS_MSG03 = (GXW3StringID)20003;

        /// 条件削除による同期確認ダイアログ本文
        public const GXW3StringID IDS_CONDITIONDELETEMSG = (GXW3StringID)20004;

        /// 「IFのOK」押下時の確認ダイアログ本文
        public const GXW3StringID IDS_CONDITIONSELECTIONMSG = (GXW3StringID)20005;

        /// 新規条件データの保存や削除時の確認ダイアログ本文
        public const GXW3StringID IDS_DELETECONFIRMMSG = (GXW3StringID)20006;

        /// ダイアログのフォントサイズ設定ファイル名プレフィックス
        /// （省略時はフォントサイズ設定ファイルなし）
        public const GXW3StringID IDS_PMCOMMON_FONTSIZE = (GXW3StringID)9000000;

        #endregion
    }
}
