/*
 * Gives this settings window short local aliases for entries of the shared GXW3StringID resource
 * table, covering window and group titles, button captions, unit labels, dialog prompts and error
 * messages. Each member is a constant that copies one GXW3StringID enum value, mostly the IDS_BF_
 * entry with the matching suffix, so the text behind each value is looked up elsewhere. Callers
 * pass these aliases wherever a GXW3StringID is expected.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL
{
    /// <summary>
    /// Has no access modifier, so it is internal and reachable only from this assembly. Every
    /// member is const, so the compiler copies the enum value into each use site; remapping an
    /// alias takes effect after this assembly is rebuilt. Alias names do not always spell their
    /// target the same way (IDS_INTTERRUPT_GUIDANCE maps to IDS_BF_INTERRUPT_GUIDANCE), so search
    /// by target as well as by alias. The interrupt error aliases at the end are format strings,
    /// and callers must pass arguments in the order their comments give: three for COUNTERMSG4_1
    /// and one for each of the others.
    /// </summary>
    class StringID
    {
        #region Member

        // メイン
        public const GXW3StringID IDS_MAIN_TITLE = GXW3StringID.IDS_BF_MAIN;

        // 位置決め入力信号

        public const GXW3StringID IDS_POSISET_GROUP = GXW3StringID.IDS_BF_POSISET_GROUP;

        // カウンタ入力信号

        public const GXW3StringID IDS_COUNTER_GROUP = GXW3StringID.IDS_BF_COUNTER_GROUP;

        // 特殊I/O

        public const GXW3StringID IDS_APPSETTING_BUTTON = GXW3StringID.IDS_BF_APPSETTING_BUTTON;

        // 入力信号グループ

        public const GXW3StringID IDS_INPUTSIGNAL_GROUP = GXW3StringID.IDS_BF_INPUTSIGNAL_GROUP;

        // 出力信号グループ

        public const GXW3StringID IDS_OUTPUTSIGNAL_GROUP = GXW3StringID.IDS_BF_OUTPUTSIGNAL_GROUP;

        // RAS設定グループ

        public const GXW3StringID IDS_RASSETTING_GROUP = GXW3StringID.IDS_BF_RASSETTING_GROUP;

        // 拡張機能グループ

        public const GXW3StringID IDS_EXP_GROUP = GXW3StringID.IDS_BF_EXP_GROUP;

        // 既定値ボタン

        public const GXW3StringID IDS_DEFAULT_BUTTON = GXW3StringID.IDS_BF_DEFAULT_BUTTON;


        // チェックボタン

        public const GXW3StringID IDS_CHECK_BUTTON = GXW3StringID.IDS_BF_CHECK_BUTTON;

        // OKボタン

        public const GXW3StringID IDS_OK_BUTTON = GXW3StringID.IDS_BF_OK_BUTTON;


        // キャンセルボタン

        public const GXW3StringID IDS_CANCEL_BUTTON = GXW3StringID.IDS_BF_CANCEL_BUTTON;


        // 軸*グループ

        public const GXW3StringID IDS_AXIS_GROUP = GXW3StringID.IDS_BF_AXIS_GROUP;

        // CH*グループ

        public const GXW3StringID IDS_CH_GROUP = GXW3StringID.IDS_BF_CH_GROUP;

        // 使う

        public const GXW3StringID IDS_USE_LABEL = GXW3StringID.IDS_BF_USE_LABEL;

        // 使わない

        public const GXW3StringID IDS_NOUSE_LABEL = GXW3StringID.IDS_BF_NOUSE_LABEL;

        // Xn%X

        public const GXW3StringID IDS_XnFormat = GXW3StringID.IDS_BF_XnFormat;

        // Yn%X

        public const GXW3StringID IDS_YnFormat = GXW3StringID.IDS_BF_YnFormat;

        // From


        // To

        public const GXW3StringID IDS_FromTo = GXW3StringID.IDS_BF_FromTo;

        // LowerHigherEqual

        public const GXW3StringID IDS_LowerHigherEqual = GXW3StringID.IDS_BF_LowerHigherEqual;

        // カウンタ入力信号タイトル
        public const GXW3StringID IDS_COUNTER_TITLE = GXW3StringID.IDS_BF_COUNTER_TITLE;

        // 基本設定
        public const GXW3StringID IDS_BASICSETTING_GROUP = GXW3StringID.IDS_BF_BASICSETTING_GROUP;
        // 応用設定
        public const GXW3StringID IDS_APPSETTING_GROUP = GXW3StringID.IDS_BF_APPSETTING_GROUP;

        // CH*使用
        public const GXW3StringID IDS_COUNTER_USE_CHECKBOX = GXW3StringID.IDS_BF_COUNTER_USE_CHECKBOX;
        // カウンタの設定
        public const GXW3StringID IDS_COUNTER_SETTING = GXW3StringID.IDS_BF_COUNTER_SETTING;
        // 位置決め信号のタイトル
        public const GXW3StringID IDS_POSISET_TITLE = GXW3StringID.IDS_BF_POSISET_TITLE;

        // 位置決めパラメータ
        public const GXW3StringID IDS_POSIPARAM_GROUP = GXW3StringID.IDS_BF_POSIPARAM_GROUP;

        // 原点復帰パラメータ
        public const GXW3StringID IDS_R2OPARAM_GROUP = GXW3StringID.IDS_BF_R2OPARAM_GROUP;

        // 位置決めデータ
        public const GXW3StringID IDS_POSIDATA_GROUP = GXW3StringID.IDS_BF_POSIDATA_GROUP;

        // 軸*使用
        public const GXW3StringID IDS_POSISET_USE_CHECKBOX = GXW3StringID.IDS_BF_POSISET_USE_CHECKBOX;

        // No Format

        public const GXW3StringID IDS_NO_FORMAT = GXW3StringID.IDS_BF_NO_FORMAT;

        // 制御方式
        public const GXW3StringID IDS_CONTROLMODE = GXW3StringID.IDS_BF_CONTROLMODE;

        // 加速時間
        public const GXW3StringID IDS_ADTIME = GXW3StringID.IDS_BF_ADTIME;

        // 減速時間
        public const GXW3StringID IDS_DSTIME = GXW3StringID.IDS_BF_DSTIME;

        // 完了待ち時間
        public const GXW3StringID IDS_DWELLTIME = GXW3StringID.IDS_BF_DWELLTIME;

        // 指令速度
        public const GXW3StringID IDS_COMMANDSPEED = GXW3StringID.IDS_BF_COMMANDSPEED;

        // 位置決め先アドレス
        public const GXW3StringID IDS_POSIADDRESS = GXW3StringID.IDS_BF_POSIADDRESS;

        // 位置決めの設定
        public const GXW3StringID IDS_POSITIONING_SETTING = GXW3StringID.IDS_BF_POSITIONING_SETTING;

        // pulse
        public const GXW3StringID IDS_UNIT_PULSE = GXW3StringID.IDS_BF_UNIT_PULSE;
        // 10pulse/s
        public const GXW3StringID IDS_UNIT_PULSEPERSECOND = GXW3StringID.IDS_BF_UNIT_PULSEPERSECOND;
        // ms
        public const GXW3StringID IDS_UNIT_MILLISECOND = GXW3StringID.IDS_BF_UNIT_MILLISECOND;
        // 10ms
        public const GXW3StringID IDS_UNIT_10MILLISECOND = GXW3StringID.IDS_BF_UNIT_10MILLISECOND;

        // LED表示設定グループ

        public const GXW3StringID IDS_LEDSETTING_GROUP = GXW3StringID.IDS_BF_LEDSETTING_GROUP;

        // 割り込み設定案内メッセージ
        public const GXW3StringID IDS_INTTERRUPT_GUIDANCE = GXW3StringID.IDS_BF_INTERRUPT_GUIDANCE;
        // 使う
        public const GXW3StringID IDS_USE_ERROR_LABEL = GXW3StringID.IDS_BF_USE_ERROR_LABEL;

        // 使わない
        public const GXW3StringID IDS_NOUSE_ERROR_LABEL = GXW3StringID.IDS_BF_NOUSE_ERROR_LABEL;

        // 項目
        public const GXW3StringID IDS_HEADER_ITEM = GXW3StringID.IDS_BF_HEADER_ITEM;

        // 設定値
        public const GXW3StringID IDS_HEADER_SETTINGVALUE = GXW3StringID.IDS_BF_HEADER_SETTINGVALUE;

        // MessageDialogTitle

        public const GXW3StringID IDS_MESSAGEDIALOGTITLE = GXW3StringID.IDS_BF_MESSAGEDIALOGTITLE;


        // NoEntered_Error

        public const GXW3StringID IDS_NOENTERED_ERROR = GXW3StringID.IDS_BF_NOENTERED_ERROR;


        // OutOfRange_Error

        public const GXW3StringID IDS_OUTOFRANGE_ERROR = GXW3StringID.IDS_BF_OUTOFRANGE_ERROR;


        // ErrMsg6_Error

        public const GXW3StringID IDS_POSIMSG6_ERROR = GXW3StringID.IDS_BF_POSIMSG6_ERROR;


        // OutOfSelectable_Error

        public const GXW3StringID IDS_OUTOFSELECTABLE_ERROR = GXW3StringID.IDS_BF_OUTOFSELECTABLE_ERROR;


        // Default_Confirn

        public const GXW3StringID IDS_DEFAULT_CONFIRN = GXW3StringID.IDS_BF_DEFAULT_CONFIRN;


        // Cancel_Confirn

        public const GXW3StringID IDS_CANCEL_CONFIRN = GXW3StringID.IDS_BF_CANCEL_CONFIRN;



        // NoError

        public const GXW3StringID IDS_ERRORMESSAGE_NOERROR = GXW3StringID.IDS_BF_ERRORMESSAGE_NOERROR;


        // MainMsg1

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG1 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG1;


        // MainMsg2

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG2 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG2;


        // MainMsg3

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG3 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG3;


        // MainMsg4

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG4 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG4;


        // MainMsg5

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG5 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG5;


        // MainMsg6

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG6 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG6;


        // MainMsg7

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG7 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG7;


        // MainMsg8

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG8 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG8;


        // MainMsg9

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG9 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG9;


        // MainMsg10

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG10 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG10;


        // MainMsg11

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG11 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG11;


        // MainMsg12

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG12 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG12;


        // MainMsg13

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG13 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG13;


        // MainMsg14

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG14 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG14;


        // MainMsg15

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG15 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG15;


        // MainMsg16

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG16 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG16;


        // MainMsg17

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG17 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG17;


        // MainMsg18

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG18 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG18;


        // MainMsg19

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG19 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG19;


        // MainMsg20

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG20 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG20;


        // MainMsg21

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG21 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG21;


        // MainMsg22

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG22 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG22;


        // MainMsg23

        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG23 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG23;


        // MainMsg24
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG24 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG24;

        // MainMsg25
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG25 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG25;

        // MainMsg26
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG26 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG26;

        // MainMsg27
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG27 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG27;

        // MainMsg28
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG28 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG28;

        // MainMsg29
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG29 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG29;

        // MainMsg30
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG30 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG30;

        // MainMsg31
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG31 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG31;

        // MainMsg32
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG32 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG32;

        // MainMsg33
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG33 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG33;

        // MainMsg34
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG34 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG34;

        // MainMsg35
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG35 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG35;

        // MainMsg36
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG36 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG36;
        // MainMsg37
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG37 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG37;
        // MainMsg38
        public const GXW3StringID IDS_ERRORMESSAGE_MAINMSG38 = GXW3StringID.IDS_BF_ERRORMESSAGE_MAINMSG38;

        // CounterMsg3

        public const GXW3StringID IDS_ERRORMESSAGE_COUNTERMSG3 = GXW3StringID.IDS_BF_ERRORMESSAGE_COUNTERMSG3;


        // カウンタ入力信号 割り込みエラーのエラーメッセージ フォーマット指定子
        // {0}     : チャンネル番号
        // {1}     : 番号1か2
        // {2}     : 割り込みポインタ番号
        public const GXW3StringID IDS_ERRORMESSAGE_COUNTERMSG4_1 = GXW3StringID.IDS_BF_ERRORMESSAGE_COUNTERMSG4_1;

        // カウンタ入力信号 割り込みエラーのエラーメッセージ フォーマット指定子
        // {0}     : チャンネル番号
        public const GXW3StringID IDS_ERRORMESSAGE_COUNTERMSG4_2 = GXW3StringID.IDS_BF_ERRORMESSAGE_COUNTERMSG4_2;

        // カウンタ入力信号 割り込みエラーのエラーメッセージ フォーマット指定子
        // {0}     : チャンネル番号
        public const GXW3StringID IDS_ERRORMESSAGE_COUNTERMSG4_3 = GXW3StringID.IDS_BF_ERRORMESSAGE_COUNTERMSG4_3;

        // カウンタ入力信号 割り込みエラーのエラーメッセージ フォーマット指定子
        // {0}     : チャンネル番号
        public const GXW3StringID IDS_ERRORMESSAGE_COUNTERMSG4_4 = GXW3StringID.IDS_BF_ERRORMESSAGE_COUNTERMSG4_4;

        // カウンタ入力信号 割り込みエラーのエラーメッセージ フォーマット指定子
        // {0}     : チャンネル番号
        public const GXW3StringID IDS_ERRORMESSAGE_COUNTERMSG4_5 = GXW3StringID.IDS_BF_ERRORMESSAGE_COUNTERMSG4_5;

        #endregion Member
    }
}
