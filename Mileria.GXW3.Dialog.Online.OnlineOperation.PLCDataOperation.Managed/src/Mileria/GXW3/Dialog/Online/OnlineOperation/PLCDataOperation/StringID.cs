/*
 * Gives each dialog string-table entry a named compile-time constant of the GXW3StringID type,
 * which comes from the string-table namespace imported here, so other code can use a name instead
 * of a bare integer. Each entry casts an integer literal to that type. Only an enum can be the
 * type of such a const, and C# accepts the cast for any value that fits the enum's underlying
 * type, so nothing here checks that a number has a table entry or that two names hold different
 * numbers. Values fall into two regions: the first uses 200600–200618, 206010 and 2000001–2000800,
 * and the second uses 3000001–3000392. Being const, each value is copied into the code that names
 * it when that code is compiled. The class holds no state and no methods, so no call order
 * applies.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
 
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation
{
    /// <summary>
    /// StringTableラッパークラス
    /// </summary>
    internal partial class StringID
    {
        #region タイトルID

        /// <summary>Slave unit detail setting</summary>
        public const GXW3StringID IDS_WINDOWTITLE_SLAVEUNITDETAILSETTING                    = (GXW3StringID)200600;

        /// <summary>Write mode</summary>
        public const GXW3StringID IDS_TABTITLE_WRITEMODE                                    = (GXW3StringID)200601;

        /// <summary>Read mode</summary>
        public const GXW3StringID IDS_TABTITLE_READMODE                                     = (GXW3StringID)200602;

        /// <summary>Delete mode</summary>
        public const GXW3StringID IDS_TABTITLE_DELETEMODE                                   = (GXW3StringID)200603;

        /// <summary>Target unit</summary>
        public const GXW3StringID IDS_GROUPBOXTITLE                                         = (GXW3StringID)200604;

        /// <summary>All Select</summary>
        public const GXW3StringID IDS_BUTTON_ALLCHECK                                       = (GXW3StringID)200605;

        /// <summary>All Clear</summary>
        public const GXW3StringID IDS_BUTTON_ALLREMOVE                                      = (GXW3StringID)200606;

        /// <summary>Start Address(X/Y)</summary>
        public const GXW3StringID IDS_GRID_COLUMNTITLE_STARTXY                              = (GXW3StringID)200607;

        /// <summary>Station No./ID</summary>
        public const GXW3StringID IDS_GRID_COLUMNTITLE_STATIONNOID                          = (GXW3StringID)200608;

        /// <summary>IP address</summary>
        public const GXW3StringID IDS_GRID_COLUMNTITLE_IPADDRESS                            = (GXW3StringID)200609;

        /// <summary>File size[KB]</summary>
        public const GXW3StringID IDS_GRID_COLUMNTITLE_FILESIZE                             = (GXW3StringID)200611;

        /// <summary>Write procedure description</summary>
        public const GXW3StringID IDS_HELPTEXT_WRITEMODE                                    = (GXW3StringID)200612;

        /// <summary>Read procedure description</summary>
        public const GXW3StringID IDS_HELPTEXT_READMODE                                     = (GXW3StringID)200613;

        /// <summary>Delete procedure description</summary>
        public const GXW3StringID IDS_HELPTEXT_DELETEMODE                                   = (GXW3StringID)200614;

        /// <summary>OK</summary>
        public const GXW3StringID IDS_BUTTON_OK                                             = (GXW3StringID)200615;

        /// <summary>Cancel</summary>
        public const GXW3StringID IDS_BUTTON_CANCEL                                         = (GXW3StringID)200616;

        /// <summary>Safety Unit Detail Setting</summary>
        public const GXW3StringID IDS_WINDOWTITLE_SLAVEUNITDETAILSETTING_SAFETY             = (GXW3StringID)200617;
        /// <summary>Intelligent function module No.</summary>
        public const GXW3StringID IDS_GRID_COLUMNTITLE_INTELLIUNITNO                        = (GXW3StringID)200618;

        /// <summary>Date</summary>
        public const GXW3StringID IDS_GRID_COLUMNTITLE_UPDATETIME                           = (GXW3StringID)206010;

        /// <summary>ドキュメント オンラインデータ操作</summary>
        public const GXW3StringID IDS_WINDOWTITLE_ONLINEDATACTRL                            = (GXW3StringID)2000001;
        /// <summary>PC側</summary>
        public const GXW3StringID IDS_GROUPBOX_PC                                           = (GXW3StringID)2000002;
        /// <summary>名前</summary>
        public const GXW3StringID IDS_GRID_TITLE_NAME                                       = (GXW3StringID)2000003;
        /// <summary>書込み</summary>
        public const GXW3StringID IDS_GRID_TITLE_WRITE                                      = (GXW3StringID)2000004;
        /// <summary>詳細</summary>
        public const GXW3StringID IDS_GRID_TITLE_DETAIL                                     = (GXW3StringID)2000005;
        /// <summary>サイズ</summary>
        public const GXW3StringID IDS_GRID_TITLE_SIZE                                       = (GXW3StringID)2000006;
        /// <summary>文</summary>
        public const GXW3StringID IDS_GRID_TITLE_SENTENCE                                   = (GXW3StringID)2000007;
        /// <summary>日付</summary>
        public const GXW3StringID IDS_GRID_TITLE_DATE                                       = (GXW3StringID)2000008;
        /// <summary>ユニット内蔵メモリ側</summary>
        public const GXW3StringID IDS_GROUPBOX_UNIT                                         = (GXW3StringID)2000009;
        /// <summary>お気に入りへ登録</summary>
        public const GXW3StringID IDS_BUTTON_FAVORITE                                       = (GXW3StringID)2000010;
        /// <summary>全て選択</summary>
        public const GXW3StringID IDS_BUTTON_ALLEXPAND                                      = (GXW3StringID)2000011;
        /// <summary>全て選択解除</summary>
        public const GXW3StringID IDS_BUTTON_ALLCHOICE                                      = (GXW3StringID)2000012;
        /// <summary>全て解除</summary>
        public const GXW3StringID IDS_BUTTON_ALLDELETE                                      = (GXW3StringID)2000013;
        /// <summary>表示メモリ</summary>
        public const GXW3StringID IDS_BUTTON_DISPMEMORY                                     = (GXW3StringID)2000014;
        /// <summary>書込み</summary>
        public const GXW3StringID IDS_TAB_WRITE                                             = (GXW3StringID)2000015;
        /// <summary>読出し</summary>
        public const GXW3StringID IDS_TAB_READ                                              = (GXW3StringID)2000016;
        /// <summary>照合</summary>
        public const GXW3StringID IDS_TAB_VERIFY                                            = (GXW3StringID)2000017;
        /// <summary>削除</summary>
        public const GXW3StringID IDS_TAB_DELETE                                            = (GXW3StringID)2000018;
        /// <summary>実行</summary>
        public const GXW3StringID IDS_BTN_DO                                                = (GXW3StringID)2000019;
        /// <summary>読出し</summary>
        public const GXW3StringID IDS_GRID_TITLE_READ                                       = (GXW3StringID)2000020;
        /// <summary>メモリ</summary>
        public const GXW3StringID IDS_GROUPBOX_MEMORY                                       = (GXW3StringID)2000021;
        /// <summary>容量計算</summary>
        public const GXW3StringID IDS_BUTTON_CALC_SIZE                                      = (GXW3StringID)2000022;
        /// <summary>データ</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_DATA                                      = (GXW3StringID)2000023;
        /// <summary>デバイス</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_DEVICE                                    = (GXW3StringID)2000024;
        /// <summary>SDメモリ</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_SD                                        = (GXW3StringID)2000025;
        /// <summary>プログラム</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_PRG                                       = (GXW3StringID)2000026;
        /// <summary>表示(V)</summary>
        public const GXW3StringID IDS_MENU_DISP                                             = (GXW3StringID)2000027;
        /// <summary>ファイルサイズ(F)</summary>
        public const GXW3StringID IDS_MENU_FILESIZE                                         = (GXW3StringID)2000028;
        /// <summary>表示項目の設定(S)</summary>
        public const GXW3StringID IDS_MENU_DISPSET                                          = (GXW3StringID)2000029;
        /// <summary>設定(S)</summary>
        public const GXW3StringID IDS_MENU_SETTING                                          = (GXW3StringID)2000030;
        /// <summary>お気に入り(O)</summary>
        public const GXW3StringID IDS_MENU_FAVORITE                                         = (GXW3StringID)2000031;
        /// <summary>機能(N)</summary>
        public const GXW3StringID IDS_MENU_FUNCTION                                         = (GXW3StringID)2000032;
        /// <summary>FBドロップ制約有効無効設定(F)</summary>
        public const GXW3StringID IDS_MENU_FUNCTION_FB                                      = (GXW3StringID)2000033;
        /// <summary>メモリカード機能(M)</summary>
        public const GXW3StringID IDS_MENU_FUNCTION_MEMCTRL                                 = (GXW3StringID)2000034;
        /// <summary>リモートパスワード(R)</summary>
        public const GXW3StringID IDS_MENU_FUNCTION_REMOTE                                  = (GXW3StringID)2000035;
        /// <summary>日時設定値設定(T)</summary>
        public const GXW3StringID IDS_MENU_FUNCTION_TIMESET                                 = (GXW3StringID)2000036;
        /// <summary>OK</summary>
        public const GXW3StringID IDS_COMMONBUTTON_OK                                       = (GXW3StringID)2000037;
        /// <summary>キャンセル</summary>
        public const GXW3StringID IDS_COMMONBUTTON_CANCEL                                   = (GXW3StringID)2000038;
        /// <summary>ドキュメント 表示項目の設定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_DISPSETTING                               = (GXW3StringID)2000039;
        /// <summary>詳細</summary>
        public const GXW3StringID IDS_CHECKBOX_DETAIL                                       = (GXW3StringID)2000040;
        /// <summary>文</summary>
        public const GXW3StringID IDS_CHECKBOX_SENTENECE                                    = (GXW3StringID)2000041;
        /// <summary>日付</summary>
        public const GXW3StringID IDS_CHECKBOX_DATE                                         = (GXW3StringID)2000042;
        /// <summary>サイズ</summary>
        public const GXW3StringID IDS_CHECKBOX_SIZE                                         = (GXW3StringID)2000043;
        /// <summary>ドキュメント お気に入りの設定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_FAVORITE                                  = (GXW3StringID)2000044;
        /// <summary>CPU内蔵パラメータ</summary>
        public const GXW3StringID IDS_DATANAME_PARAMETER                                    = (GXW3StringID)2000045;
        /// <summary>グローバルラベル(総称用)</summary>
        public const GXW3StringID IDS_DATANAME_GLOBALLABEL                                  = (GXW3StringID)2000046;
        /// <summary>プログラム</summary>
        public const GXW3StringID IDS_DATANAME_PROGRAM                                      = (GXW3StringID)2000047;
        /// <summary>標準関数/機能ブロック</summary>
        public const GXW3StringID IDS_DATANAME_FUNCTION                                     = (GXW3StringID)2000048;
        /// <summary>デバイスメモリ</summary>
        public const GXW3StringID IDS_DATANAME_DEVMEM                                       = (GXW3StringID)2000049;
        /// <summary>デバイス初期値</summary>
        public const GXW3StringID IDS_DATANAME_DEVINIT                                      = (GXW3StringID)2000050;
        /// <summary>グローバルラベル(デバイスコメント)</summary>
        public const GXW3StringID IDS_DATANAME_GLOBALDEVCOM                                 = (GXW3StringID)2000051;
        /// <summary>閉じる</summary>
        public const GXW3StringID IDS_BUTTON_CLOSE                                          = (GXW3StringID)2000052;
        /// <summary>ファイルサイズ(F)</summary>
        public const GXW3StringID IDS_TOOLMENU_FILESIZE                                     = (GXW3StringID)2000053;
        /// <summary>CPU</summary>
        public const GXW3StringID IDS_COMBOBOX_ITEM_CPU                                     = (GXW3StringID)2000054;
        /// <summary>SDメモリカード</summary>
        public const GXW3StringID IDS_COMBOBOX_ITEM_SD                                      = (GXW3StringID)2000055;
        /// <summary>インテリジェント機能モジュール</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_INTELLI                                   = (GXW3StringID)2000056;
        /// <summary>機能ブロック</summary>
        public const GXW3StringID IDS_DATA_ITEM_FB                                          = (GXW3StringID)2000057;
        /// <summary>CPUユニットパラメータ</summary>
        public const GXW3StringID IDS_DATA_ITEM_CPUPARA                                     = (GXW3StringID)2000058;
        /// <summary>CPU内蔵パラメータ</summary>
        public const GXW3StringID IDS_DATA_ITEM_PARA                                        = (GXW3StringID)2000059;
        /// <summary>ユニットパラメータ</summary>
        public const GXW3StringID IDS_DATA_ITEM_UNITPARA                                    = (GXW3StringID)2000060;
        /// <summary>固有ユニットデータ</summary>
        public const GXW3StringID IDS_DATA_ITEM_UNITDATA                                    = (GXW3StringID)2000061;
        /// <summary>CPUメモリ内パラメータ</summary>
        public const GXW3StringID IDS_DATA_ITEM_MEMORYPARA                                  = (GXW3StringID)2000062;
        /// <summary>使用容量</summary>
        public const GXW3StringID IDS_CHART_ITEM_USEDCAPA                                   = (GXW3StringID)2000063;
        /// <summary>前回書込みサイズ</summary>
        public const GXW3StringID IDS_CHART_ITEM_WRITESIZE                                  = (GXW3StringID)2000064;
        /// <summary>空き容量</summary>
        public const GXW3StringID IDS_CHART_ITEM_ENPTYCAPA                                  = (GXW3StringID)2000065;
        /// <summary>ドキュメント デバイスデータ詳細設定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_DEVICEDATADETAILSETTING                   = (GXW3StringID)2000066;
        /// <summary>デバイスデータ名</summary>
        public const GXW3StringID IDS_LABEL_DEVICEDATANAME                                  = (GXW3StringID)2000067;
        /// <summary>基板</summary>
        public const GXW3StringID IDS_LABEL_BOARD                                           = (GXW3StringID)2000068;
        /// <summary>常時確保分割容量</summary>
        public const GXW3StringID IDS_LABEL_BUFFERMEMORY                                    = (GXW3StringID)2000069;
        /// <summary>デバイス確定</summary>
        public const GXW3StringID IDS_GROUPBOX_DEVICESELECTION                              = (GXW3StringID)2000070;
        /// <summary>デバイス入力</summary>
        public const GXW3StringID IDS_GROUPBOX_INPUT                                        = (GXW3StringID)2000071;
        /// <summary>内蔵デバイス</summary>
        public const GXW3StringID IDS_CHECKBOX_INTERNAL                                     = (GXW3StringID)2000072;
        /// <summary>リンク直接デバイス</summary>
        public const GXW3StringID IDS_CHECKBOX_LINKMEMORY                                   = (GXW3StringID)2000073;
        /// <summary>常時確保分割容量</summary>
        public const GXW3StringID IDS_CHECKBOX_BUFFERMEMORY                                 = (GXW3StringID)2000074;
        /// <summary>デフォルト</summary>
        public const GXW3StringID IDS_BUTTON_DEFAULT                                        = (GXW3StringID)2000075;
        /// <summary>点数</summary>
        public const GXW3StringID IDS_RADIO_POINTS                                          = (GXW3StringID)2000076;
        /// <summary>開始</summary>
        public const GXW3StringID IDS_RADIO_START                                           = (GXW3StringID)2000077;
        /// <summary>デバイス名</summary>
        public const GXW3StringID IDS_GRID_COLUMN_DEVNAME                                   = (GXW3StringID)2000078;
        /// <summary>シンボル</summary>
        public const GXW3StringID IDS_GRID_COLUMN_SYM                                       = (GXW3StringID)2000079;
        /// <summary>表示形式</summary>
        public const GXW3StringID IDS_GRID_COLUMN_RADIX                                     = (GXW3StringID)2000080;
        /// <summary>点数</summary>
        public const GXW3StringID IDS_GRID_COLUMN_DEVPOINT                                  = (GXW3StringID)2000081;
        /// <summary>開始</summary>
        public const GXW3StringID IDS_GRID_COLUMN_START                                     = (GXW3StringID)2000082;
        /// <summary>終了</summary>
        public const GXW3StringID IDS_GRID_COLUMN_END                                       = (GXW3StringID)2000083;
        /// <summary>入力</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_X                                        = (GXW3StringID)2000084;
        /// <summary>出力</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_Y                                        = (GXW3StringID)2000085;
        /// <summary>内部リレー</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_M                                        = (GXW3StringID)2000086;
        /// <summary>ラッチリレー</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_L                                        = (GXW3StringID)2000087;
        /// <summary>リンクリレー</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_B                                        = (GXW3StringID)2000088;
        /// <summary>
        /// Takes 2000089, between IDS_GRID_DEVITEM_B (2000088) and IDS_GRID_DEVITEM_SB (2000090).
        /// The device-item run from X at 2000084 to SD at 2000105 has no free number, so a further
        /// device item needs a value outside that run. Otherwise it would resolve to the same entry
        /// as an existing name, because only the number survives compilation.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_F                                        = (GXW3StringID)2000089;
        /// <summary>特殊リンクリレー</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SB                                       = (GXW3StringID)2000090;
        /// <summary>
        /// 2000091 follows SB directly. From here on, declaration order and numeric order part
        /// ways, so a neighbour in the source is not a reliable guide to the next free value.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_V                                        = (GXW3StringID)2000091;
        /// <summary>
        /// 2000092 is the last value in strict sequence before W and SW jump ahead to 2000099 and
        /// 2000100. The numbers 2000093–2000098 are taken further down by LT, ST, LST, C, LC and D.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_T                                        = (GXW3StringID)2000092;
        /// <summary>
        /// Declared right after T yet numbered 2000099, one above IDS_GRID_DEVITEM_D (2000098),
        /// which appears nine lines lower. Only the literal matters, not the position in the
        /// source. Code that names this constant holds 2000099 itself, so renumbering it reaches
        /// callers only when they are recompiled.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_W                                        = (GXW3StringID)2000099;
        /// <summary>
        /// 2000100 lies numerically between W (2000099) and Z (2000101), even though Z is declared
        /// much lower. Renumbering W or Z must keep both clear of this value.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SW                                       = (GXW3StringID)2000100;
        /// <summary>
        /// Returns the sequence to 2000093, the first of the six numbers that were skipped when W
        /// and SW took 2000099 and 2000100.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_LT                                       = (GXW3StringID)2000093;
        /// <summary>
        /// 2000094, directly after LT. The SM constant declared next takes 2000104, so ST's numeric
        /// successor is LST at 2000095.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_ST                                       = (GXW3StringID)2000094;
        /// <summary>特殊リレー</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SM                                       = (GXW3StringID)2000104;
        /// <summary>
        /// Resumes at 2000095 after SM's 2000104. LT, ST and LST hold the consecutive values
        /// 2000093–2000095 even though SM is declared between them.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_LST                                      = (GXW3StringID)2000095;
        /// <summary>
        /// 2000096. C and LC (2000097) repeat the layout of T (2000092) and LT (2000093): the name
        /// without the L prefix is numbered first and the prefixed name one above it.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_C                                        = (GXW3StringID)2000096;
        /// <summary>
        /// 2000097, one above C. LZ at 2000102 follows Z at 2000101 the same way. The link between
        /// a prefixed name and its partner exists only in the names; the type does not tie the two
        /// values together.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_LC                                       = (GXW3StringID)2000097;
        /// <summary>
        /// 2000098 completes the block that W and SW skipped. LT, ST, LST, C, LC and D take
        /// 2000093–2000098 in order, with SM declared among them but numbered 2000104.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_D                                        = (GXW3StringID)2000098;
        /// <summary>
        /// 2000101 follows SW (2000100), so W, SW and Z run in numeric order even though eleven
        /// declarations separate SW from Z.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_Z                                        = (GXW3StringID)2000101;
        /// <summary>
        /// 2000102, one above Z, in the same prefixed-after-plain order as LT after T and LC after
        /// C.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_LZ                                       = (GXW3StringID)2000102;
        /// <summary>
        /// 2000103. The one remaining slot in the run, 2000104, belongs to IDS_GRID_DEVITEM_SM,
        /// declared between ST and LST.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_S                                        = (GXW3StringID)2000103;
        /// <summary>
        /// 2000105 closes the run that began with X at 2000084. The 22 values 84 through 105 are
        /// each held by exactly one of the 22 device-item names above. The next device-item name,
        /// R, jumps to 2000165, and RD is at 2000181.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SD                                       = (GXW3StringID)2000105;
        /// <summary>共通</summary>
        public const GXW3StringID IDS_GRID_RADIO_GLOBAL                                     = (GXW3StringID)2000106;
        /// <summary>ローカル</summary>
        public const GXW3StringID IDS_GRID_RADIO_LOCAL                                      = (GXW3StringID)2000107;
        /// <summary>[KB]</summary>
        public const GXW3StringID IDS_LABEL_MEMORY_BYTE                                     = (GXW3StringID)2000108;
        /// <summary>※ツールチップ(選択された場所)</summary>
        public const GXW3StringID IDS_LABEL_EXAMPLE                                         = (GXW3StringID)2000109;
        /// <summary>
        /// 2000110, directly below IDS_NONAME_UNIT (2000111). The two NONAME entries are adjacent,
        /// so a value cannot be inserted between them without renumbering one of them.
        /// </summary>
        public const GXW3StringID IDS_NONAME_PROJECT                                        = (GXW3StringID)2000110;
        /// <summary>選択中のユニット</summary>
        public const GXW3StringID IDS_NONAME_UNIT                                           = (GXW3StringID)2000111;
        /// <summary>CPUパラメータ</summary>
        public const GXW3StringID IDS_EXTENSION_PARAMETER_CPU                               = (GXW3StringID)2000112;
        /// <summary>システムパラメータ(基本設定)</summary>
        public const GXW3StringID IDS_EXTENSION_PARAMETER_SYSTEM                            = (GXW3StringID)2000113;
        /// <summary>ユニットパラメータ</summary>
        public const GXW3StringID IDS_EXTENSION_PARAMETER_UNIT                              = (GXW3StringID)2000114;
        /// <summary>
        /// 2000115 is the LOCAL form of IDS_DATANAME_GLOBALDEVCOM, which is 2000051. The two lie 64
        /// apart. No other GLOBAL/LOCAL pair in the class shares that gap, so neither value can be
        /// derived from the other by a fixed offset.
        /// </summary>
        public const GXW3StringID IDS_DATANAME_LOCALDEVCOM                                  = (GXW3StringID)2000115;
        /// <summary>対象</summary>
        public const GXW3StringID IDS_LABEL_TARGET                                          = (GXW3StringID)2000116;
        /// <summary>ドライブ</summary>
        public const GXW3StringID IDS_TITLE_DRIVE                                           = (GXW3StringID)2000117;
        /// <summary>更新</summary>
        public const GXW3StringID IDS_BUTTON_REFLESH                                        = (GXW3StringID)2000118;
        /// <summary>デバイスメモリ設定データ</summary>
        public const GXW3StringID IDS_DATANAME_DEVMEMDATA                                   = (GXW3StringID)2000119;
        /// <summary>対象データ</summary>
        public const GXW3StringID IDS_LABEL_TARGET_DATA                                     = (GXW3StringID)2000120;
        /// <summary>リモートパスワード設定</summary>
        public const GXW3StringID IDS_DATA_ITEM_REMOTEPASS                                  = (GXW3StringID)2000121;
        /// <summary>グローバルラベル(共通変数初期値)</summary>
        public const GXW3StringID IDS_DATANAME_GLOBALLABELINIT                              = (GXW3StringID)2000122;
        /// <summary>
        /// 2000123 is one above IDS_DATANAME_GLOBALLABELINIT (2000122). The device-comment
        /// GLOBAL/LOCAL pair is 64 apart, so the spacing between scope variants differs from pair
        /// to pair.
        /// </summary>
        public const GXW3StringID IDS_DATANAME_LOCALLABELINIT                               = (GXW3StringID)2000123;
        /// <summary>容量を計算しています。しばらくお待ちください。</summary>
        public const GXW3StringID IDS_WAITCALC_MASSEAGE                                     = (GXW3StringID)2000124;
        /// <summary>プロセスCPUメモリ容量計算結果</summary>
        public const GXW3StringID IDS_TAB_MEMORYCALC                                        = (GXW3StringID)2000125;
        /// <summary>メモリ容量確認</summary>
        public const GXW3StringID IDS_WINDOWTITLE_MEMORYCAPA                                = (GXW3StringID)2000126;
        /// <summary>ドキュメント ユーザーデータ操作</summary>
        public const GXW3StringID IDS_WINDOWTITLE_USERDATACTRL                              = (GXW3StringID)2000127;
        /// <summary>参照...</summary>
        public const GXW3StringID IDS_BUTTON_REFERENCE                                      = (GXW3StringID)2000128;
        /// <summary>ユーザーデータ</summary>
        public const GXW3StringID IDS_DATANAME_USERDATA                                     = (GXW3StringID)2000129;
        /// <summary>PC側</summary>
        public const GXW3StringID IDS_LABEL_WRITE_PC_PASS                                   = (GXW3StringID)2000130;
        /// <summary>ＣＰＵ内データメモリ</summary>
        public const GXW3StringID IDS_LABEL_WRITE_CPU_PASS                                  = (GXW3StringID)2000131;
        /// <summary>SDメモリカード</summary>
        public const GXW3StringID IDS_LABEL_WRITE_SD_PASS                                   = (GXW3StringID)2000132;
        /// <summary>ＣＰＵ内データメモリ</summary>
        public const GXW3StringID IDS_LABEL_READ_CPU_PASS                                   = (GXW3StringID)2000133;
        /// <summary>SDメモリカード</summary>
        public const GXW3StringID IDS_LABEL_READ_SD_PASS                                    = (GXW3StringID)2000134;
        /// <summary>PC側</summary>
        public const GXW3StringID IDS_LABEL_READ_PC_PASS                                    = (GXW3StringID)2000135;
        /// <summary>ＣＰＵ内データメモリ</summary>
        public const GXW3StringID IDS_LABEL_DELETE_CPU_PASS                                 = (GXW3StringID)2000136;
        /// <summary>SDメモリカード</summary>
        public const GXW3StringID IDS_LABEL_DELETE_SD_PASS                                  = (GXW3StringID)2000137;
        /// <summary>ファイルレジスタ設定データ</summary>
        public const GXW3StringID IDS_DATANAME_FILEREGISTOR                                 = (GXW3StringID)2000138;
        /// <summary>グローバルラベル(ラベル定義)</summary>
        public const GXW3StringID IDS_DATANAME_GLOBALLABELDEFINE                            = (GXW3StringID)2000139;
        /// <summary>グローバルラベル(デバイス割付情報)</summary>
        public const GXW3StringID IDS_DATANAME_GLOBALLABELALLOCATION                        = (GXW3StringID)2000140;
        /// <summary>新しいフォルダー</summary>
        public const GXW3StringID IDS_BUTTON_NEWFOLDER                                      = (GXW3StringID)2000141;
        /// <summary>
        /// 2000142 lies inside the block from IDS_BUTTON_NEWFOLDER (2000141) to
        /// IDS_WINDOWTITLE_DIRECTORYRENAME (2000149). In that block each declaration takes the next
        /// integer in source order.
        /// </summary>
        public const GXW3StringID IDS_WINDOWTITLE_REFERENCEFOLDER                           = (GXW3StringID)2000142;
        /// <summary>フォルダー名指定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_DIRECTORYNAME                             = (GXW3StringID)2000143;
        /// <summary>フォルダー作成</summary>
        public const GXW3StringID IDS_SHORTCUTMENU_CREATEFOLDER                             = (GXW3StringID)2000144;
        /// <summary>フォルダー削除</summary>
        public const GXW3StringID IDS_SHORTCUTMENU_DELETEFOLDER                             = (GXW3StringID)2000145;
        /// <summary>フォルダー選択...</summary>
        public const GXW3StringID IDS_BUTTON_REFERENCE_CPU                                  = (GXW3StringID)2000146;
        /// <summary>フォルダー選択...</summary>
        public const GXW3StringID IDS_BUTTON_REFERENCE_SD                                   = (GXW3StringID)2000147;
        /// <summary>フォルダー名変更</summary>
        public const GXW3StringID IDS_SHORTCUTMENU_RENAMEFOLDER                             = (GXW3StringID)2000148;
        /// <summary>フォルダー名を変更</summary>
        public const GXW3StringID IDS_WINDOWTITLE_DIRECTORYRENAME                           = (GXW3StringID)2000149;
        /// <summary>
        /// 2000150 opens a stretch up to IDS_BTN_CANCEL at 2000163 that is declared strictly in
        /// numeric order, including the three entries at 2000156–2000158 and the one at 2000160.
        /// </summary>
        public const GXW3StringID IDS_WINDOWTITLE_DEVICEDETAIL                              = (GXW3StringID)2000150;
        /// <summary>デバイス範囲</summary>
        public const GXW3StringID IDS_GROUPBOX_DEVICERANGE                                  = (GXW3StringID)2000151;
        /// <summary>※変更したいデバイス範囲の名称を、タブで指定して下さい。</summary>
        public const GXW3StringID IDS_LABEL_DEVICEEXPLANATION                               = (GXW3StringID)2000152;
        /// <summary>デバイス名</summary>
        public const GXW3StringID IDS_GRIDCOLUMNTITLE1_DEVICENAME                           = (GXW3StringID)2000153;
        /// <summary>開始</summary>
        public const GXW3StringID IDS_GRIDCOLUMNTITLE2_DEVICESTART                          = (GXW3StringID)2000154;
        /// <summary>終了</summary>
        public const GXW3StringID IDS_GRIDCOLUMNTITLE3_DEVICEEND                            = (GXW3StringID)2000155;
        /// <summary>
        /// 2000156 is the first of three consecutive values. They sit between the column-title
        /// entries that end at 2000155 and IDS_GROUPBOX_COMMENTFORM at 2000159.
        /// </summary>
        public const GXW3StringID IDS_GROUPBOX_BITINFO                                      = (GXW3StringID)2000156;
        /// <summary>
        /// 2000157, the middle of the three. Only adjacent numbers and a shared source position
        /// group them; as plain constants they carry no link to each other.
        /// </summary>
        public const GXW3StringID IDS_LABEL_BITSELECTEXPLANATION                            = (GXW3StringID)2000157;
        /// <summary>
        /// 2000158. The next value, 2000159, already belongs to IDS_GROUPBOX_COMMENTFORM, so this
        /// group cannot grow in place without a collision.
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_BITINFOCHECK                                 = (GXW3StringID)2000158;
        /// <summary>コメント設定</summary>
        public const GXW3StringID IDS_GROUPBOX_COMMENTFORM                                  = (GXW3StringID)2000159;
        /// <summary>
        /// 2000160 lies between IDS_GROUPBOX_COMMENTFORM (2000159) and
        /// IDS_LABEL_ONECOMMENTCHARCOUNT (2000161), keeping the stretch from 2000150 gap-free.
        /// </summary>
        public const GXW3StringID IDS_LABEL_COMMENTFORMEXPLANATION                          = (GXW3StringID)2000160;
        /// <summary>1行あたりの文字数</summary>
        public const GXW3StringID IDS_LABEL_ONECOMMENTCHARCOUNT                             = (GXW3StringID)2000161;
        /// <summary>OK</summary>
        public const GXW3StringID IDS_BTN_OK                                                = (GXW3StringID)2000162;
        /// <summary>キャンセル</summary>
        public const GXW3StringID IDS_BTN_CANCEL                                            = (GXW3StringID)2000163;
        /// <summary>デバイス / 構造体ラベルコメント</summary>
        public const GXW3StringID IDS_LABEL_DEVEICECOMMENT_NAME                             = (GXW3StringID)2000164;
        /// <summary>ファイル</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_R                                        = (GXW3StringID)2000165;
        /// <summary>
        /// 2000166. The similarly named IDS_DATA_ITEM_SIMPLEMOTION has its own value, 2000631, so
        /// the two names never resolve to the same entry.
        /// </summary>
        public const GXW3StringID IDS_DATA_ITEM_SIMPLEMOTIONDATA                            = (GXW3StringID)2000166;
        /// <summary>読出し</summary>
        public const GXW3StringID IDS_GRID_GROUPBOX_SEE_SCOPE_READ                          = (GXW3StringID)2000167;
        /// <summary>インテリジェント機能モジュール番号変更</summary>
        public const GXW3StringID IDS_CHECKBOX_INTELLIUNITNO                                = (GXW3StringID)2000168;
        /// <summary>副系CPUへの二重化情報設定</summary>
        public const GXW3StringID IDS_MENU_FUNCTION_DUPOPE                                  = (GXW3StringID)2000169;
        /// <summary>照合</summary>
        public const GXW3StringID IDS_GRID_GROUPBOX_SEE_SCOPE_VERIFY                        = (GXW3StringID)2000170;
        /// <summary>PROFINETシステム設定</summary>
        public const GXW3StringID IDS_DATA_ITEM_PROFINETDATA                                = (GXW3StringID)2000171;
        /// <summary>PROFIBUSシステム設定</summary>
        public const GXW3StringID IDS_DATA_ITEM_PROFIBUSDATA                                = (GXW3StringID)2000172;
        /// <summary>固有ユニットデータ(FXOPCUA)</summary>
        public const GXW3StringID IDS_DATA_ITEM_FXOPCUADATA                                 = (GXW3StringID)2000173;
        /// <summary>書込み</summary>
        public const GXW3StringID IDS_GRID_GROUPBOX_SEE_SCOPE_WRITE                         = (GXW3StringID)2000180;
        /// <summary>リモートデバイス</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_RD                                       = (GXW3StringID)2000181;
        /// <summary>セクションコメント</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_SECT_SECT_COMMENT                         = (GXW3StringID)2000182;
        /// <summary>パラメータ</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_SECT_PARAMETER                            = (GXW3StringID)2000183;
        /// <summary>ソース情報</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_SECT_SOURCE                               = (GXW3StringID)2000184;
        /// <summary>プログラム</summary>
        public const GXW3StringID IDS_MEMORY_ITEM_SECT_PROGRAM                              = (GXW3StringID)2000185;
        /// <summary>入力 (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_X                                   = (GXW3StringID)2000186;
        /// <summary>出力 (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_Y                                   = (GXW3StringID)2000187;
        /// <summary>セーフ内部リレー (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_M                                   = (GXW3StringID)2000188;
        /// <summary>セーフ特殊リレー (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_SM                                  = (GXW3StringID)2000196;
        /// <summary>
        /// 2000189, declared after SAFE_SM even though SM holds 2000196. The safety device items
        /// occupy values from 2000186 to 2000198. No constant in this class takes 2000190 or
        /// 2000191, so a gap sits inside that range.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_B                                   = (GXW3StringID)2000189;
        /// <summary>セーフタイマ (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_T                                   = (GXW3StringID)2000197;
        /// <summary>セーフカウンタ (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_C                                   = (GXW3StringID)2000192;
        /// <summary>セーフデータレジスタ (セーフティCPU用)</summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_D                                   = (GXW3StringID)2000193;
        /// <summary>
        /// 2000194, one above SAFE_D (2000193). The SAFE_ entries are declared in a different order
        /// from their numbers, so the highest value in use has to be found by reading the literals,
        /// not the last line.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_W                                   = (GXW3StringID)2000194;
        /// <summary>
        /// 2000195. SAFE_SM (2000196) and SAFE_T (2000197), both declared higher up, are its
        /// numeric successors.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_SD                                  = (GXW3StringID)2000195;
        /// <summary>
        /// 2000198 is the top of the safety device-item values. The next constant starts a new run
        /// at 2000200, so no name in this class holds 2000199.
        /// </summary>
        public const GXW3StringID IDS_GRID_DEVITEM_SAFE_ST                                  = (GXW3StringID)2000198;
        /// <summary>プログラム割付け設定 (セーフ)</summary>
        public const GXW3StringID IDS_WINDOWTITLE_PROGRAMDETAILSETTING                      = (GXW3StringID)2000200;
        /// <summary>配属プログラム</summary>
        public const GXW3StringID IDS_GRID_COLUMN_SELECTEDPROGRAM                           = (GXW3StringID)2000201;
        /// <summary>対象範囲</summary>
        public const GXW3StringID IDS_GRID_COLUMN_RANGE                                     = (GXW3StringID)2000202;
        /// <summary>配属可否</summary>
        public const GXW3StringID IDS_GRID_COLUMN_ALLOCATE                                  = (GXW3StringID)2000203;
        /// <summary>配属</summary>
        public const GXW3StringID IDS_BUTTON_ALLOCATE                                       = (GXW3StringID)2000204;
        /// <summary>オプション</summary>
        public const GXW3StringID IDS_GROUP_OPTION                                          = (GXW3StringID)2000205;
        /// <summary>領域先頭に使用ブロック情報の付加</summary>
        public const GXW3StringID IDS_CHECKBOX_SPECIFY                                      = (GXW3StringID)2000206;
        /// <summary>読出し後、クリアする</summary>
        public const GXW3StringID IDS_CHECKBOX_READING                                      = (GXW3StringID)2000207;
        /// <summary>自動的に領域をマージする</summary>
        public const GXW3StringID IDS_CHECKBOX_MERGE                                        = (GXW3StringID)2000208;
        /// <summary>配属ブロック</summary>
        public const GXW3StringID IDS_COMBOBOX_RANGE                                        = (GXW3StringID)2000209;
        /// <summary>ファンクションブロック割付情報 (セーフ)</summary>
        public const GXW3StringID IDS_WINDOWTITLE_FBDETAILSETTING                           = (GXW3StringID)2000210;
        /// <summary>配属ファンクションブロック</summary>
        public const GXW3StringID IDS_GRID_COLUMN_SELECTEDFB                                = (GXW3StringID)2000211;
        /// <summary>ソース情報</summary>
        public const GXW3StringID IDS_SOURCEINFO                                            = (GXW3StringID)2000212;
        /// <summary>コールツリー情報</summary>
        public const GXW3StringID IDS_CALLTREEINFO                                          = (GXW3StringID)2000213;
        /// <summary>メモリ容量情報</summary>
        public const GXW3StringID IDS_MEMCAPA_WINDOW_TITLE                                  = (GXW3StringID)2000250;
        /// <summary>メモリ容量情報：</summary>
        public const GXW3StringID IDS_MEMCAPA_MEMCAPA_INFO                                  = (GXW3StringID)2000251;
        /// <summary>表示オプション</summary>
        public const GXW3StringID IDS_MEMCAPA_DISP_OPTION                                   = (GXW3StringID)2000252;
        /// <summary>単位</summary>
        public const GXW3StringID IDS_MEMCAPA_DISP_TYPE                                     = (GXW3StringID)2000253;
        /// <summary>KB</summary>
        public const GXW3StringID IDS_MEMCAPA_DISP_TYPE_KB                                  = (GXW3StringID)2000254;
        /// <summary>ステップ</summary>
        public const GXW3StringID IDS_MEMCAPA_DISP_TYPE_STEP                                = (GXW3StringID)2000255;
        /// <summary>％</summary>
        public const GXW3StringID IDS_MEMCAPA_DISP_TYPE_PER                                 = (GXW3StringID)2000256;
        /// <summary>容量詳細情報（選択されている単位：＊＊＊＊）</summary>
        public const GXW3StringID IDS_MEMCAPA_DETAIL_INFO                                   = (GXW3StringID)2000257;
        /// <summary>更新日時</summary>
        public const GXW3StringID IDS_MEMCAPA_DETAIL_UPDATE                                 = (GXW3StringID)2000258;
        /// <summary>（注意）</summary>
        public const GXW3StringID IDS_MEMCAPA_ATTENTION                                     = (GXW3StringID)2000259;
        /// <summary>閉じる</summary>
        public const GXW3StringID IDS_MEMCAPA_CLOSE                                         = (GXW3StringID)2000260;
        /// <summary>オフライン容量計算</summary>
        public const GXW3StringID IDS_MEMCAPA_CALC_OFFLINE                                  = (GXW3StringID)2000261;
        /// <summary>オンライン容量計算</summary>
        public const GXW3StringID IDS_MEMCAPA_CALC_ONLINE                                   = (GXW3StringID)2000262;
        /// <summary>格納対象</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_TARGET                                    = (GXW3StringID)2000263;
        /// <summary>格納ファイル</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_TARGET_FILE                               = (GXW3StringID)2000264;
        /// <summary>ファイルサイズ</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_FILESIZE                                  = (GXW3StringID)2000265;
        /// <summary>使用容量</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_MEMSIZE                                   = (GXW3StringID)2000266;
        /// <summary>格納対象</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_TARGET_MEM                                = (GXW3StringID)2000267;
        /// <summary>詳細容量</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_MEMSIZE1                                  = (GXW3StringID)2000268;
        /// <summary>容量</summary>
        public const GXW3StringID IDS_MEMCAPA_COL_MEMSIZE2                                  = (GXW3StringID)2000269;
        /// <summary>内蔵メモリ</summary>
        public const GXW3StringID IDS_MEMCAPA_INTERNAL_MEMORY                               = (GXW3StringID)2000270;
        /// <summary>プログラム格納領域</summary>
        public const GXW3StringID IDS_MEMCAPA_PROG_AREA                                     = (GXW3StringID)2000271;
        /// <summary>データ格納領域</summary>
        public const GXW3StringID IDS_MEMCAPA_DATA_AREA                                     = (GXW3StringID)2000272;
        /// <summary>インスタンスラベル格納領域</summary>
        public const GXW3StringID IDS_MEMCAPA_INSTANCE_AREA                                 = (GXW3StringID)2000273;
        /// <summary>SDメモリカード</summary>
        public const GXW3StringID IDS_MEMCAPA_SD_CARD                                       = (GXW3StringID)2000274;
        /// <summary>使用済み容量</summary>
        public const GXW3StringID IDS_MEMCAPA_USED                                          = (GXW3StringID)2000275;
        /// <summary>書込み後</summary>
        public const GXW3StringID IDS_MEMCAPA_WRITE_AFTER                                   = (GXW3StringID)2000276;
        /// <summary>空き容量</summary>
        public const GXW3StringID IDS_MEMCAPA_EMPTY                                         = (GXW3StringID)2000277;
        /// <summary>内蔵メモリ容量</summary>
        public const GXW3StringID IDS_MEMCAPA_BORDER_INNERMEMORY                            = (GXW3StringID)2000278;
        /// <summary>SDメモリカード容量</summary>
        public const GXW3StringID IDS_MEMCAPA_BORDER_SDCARD                                 = (GXW3StringID)2000279;
        /// <summary>KB</summary>
        public const GXW3StringID IDS_MEMCAPA_KB                                            = (GXW3StringID)2000280;
        /// <summary>
        /// 2000281, directly after IDS_MEMCAPA_KB (2000280). The MEMCAPA entries from 2000250 to
        /// 2000288 are declared in numeric order without gaps.
        /// </summary>
        public const GXW3StringID IDS_MEMCAPA_SYSTEM_FILE                                   = (GXW3StringID)2000281;
        /// <summary>
        /// 2000282, immediately below IDS_MEMCAPA_INSUFFICIENT at 2000283. Inserting another
        /// MEMCAPA entry here would collide with that value unless the later entries were
        /// renumbered.
        /// </summary>
        public const GXW3StringID IDS_MEMCAPA_SERIAL_NO                                     = (GXW3StringID)2000282;
        /// <summary>容量不足分未格納</summary>
        public const GXW3StringID IDS_MEMCAPA_INSUFFICIENT                                  = (GXW3StringID)2000283;
        /// <summary>（注意）現在の格納容量については、オフライン容量計算を実施してください。
        /// 書込みを実施した場合は、以下の容量から減算されます。</summary>
        public const GXW3StringID IDS_MEMCAPA_ATTENTION_OFFLINE1                            = (GXW3StringID)2000284;
        /// <summary>
        /// 2000285 separates the two ATTENTION_OFFLINE entries at 2000284 and 2000287. The numbers
        /// in the OFFLINE suffixes therefore do not mean adjacent IDs.
        /// </summary>
        public const GXW3StringID IDS_MEMCAPA_ATTENTION_COMMON1                             = (GXW3StringID)2000285;
        /// <summary>
        /// 2000286, the second COMMON entry. With COMMON1 it fills the two values between OFFLINE1
        /// and OFFLINE2.
        /// </summary>
        public const GXW3StringID IDS_MEMCAPA_ATTENTION_COMMON2                             = (GXW3StringID)2000286;
        /// <summary>（注意）
        /// 情報はオフラインで行ったシュミレーション計算結果を表示しています。</summary>
        public const GXW3StringID IDS_MEMCAPA_ATTENTION_OFFLINE2                            = (GXW3StringID)2000287;
        /// <summary>（注意）
        /// 情報はオンラインで行った容量計算結果を表示しています。</summary>
        public const GXW3StringID IDS_MEMCAPA_ATTENTION_ONLINE1                             = (GXW3StringID)2000288;
        /// <summary>ファイルレジスタ設定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_FILEREGISTORSETTING                       = (GXW3StringID)2000300;
        /// <summary>全てのブロックを対象</summary>
        public const GXW3StringID IDS_FILEREGISTOR_RADIO_RANGEALL                           = (GXW3StringID)2000301;
        /// <summary>指定ブロックを対象</summary>
        public const GXW3StringID IDS_FILEREGISTOR_RADIO_RANGESELECT                        = (GXW3StringID)2000302;
        /// <summary>設定ZRデバイス名</summary>
        public const GXW3StringID IDS_FILEREGISTOR_LABEL_ZRDEVICE                           = (GXW3StringID)2000303;
        /// <summary>範囲設定</summary>
        public const GXW3StringID IDS_FILEREGISTOR_LABEL_RANGE                              = (GXW3StringID)2000304;
        /// <summary>デフォルト</summary>
        public const GXW3StringID IDS_FILEREGISTOR_BUTTON_DEFAULT                           = (GXW3StringID)2000305;
        /// <summary>
        /// Jumps from the file-register block, which ends at 2000305, to 2000500. No name in this
        /// class holds 2000306 through 2000499. From here to 2000521 each declaration adds one.
        /// </summary>
        public const GXW3StringID IDS_LABEL_ROOT_FOLDER                                     = (GXW3StringID)2000500;
        /// <summary>算出されていません</summary>
        public const GXW3StringID IDS_TEXT_NO_CALC                                          = (GXW3StringID)2000501;
        /// <summary>設定されていません</summary>
        public const GXW3StringID IDS_TEXT_NO_SET                                           = (GXW3StringID)2000502;
        /// <summary>削除サイズ</summary>
        public const GXW3StringID IDS_CHART_ITEM_DELETESIZE                                 = (GXW3StringID)2000503;
        /// <summary>残容量</summary>
        public const GXW3StringID IDS_CHART_ITEM_REMAININGCAPA                              = (GXW3StringID)2000504;
        /// <summary>[step]</summary>
        public const GXW3StringID IDS_LABEL_MEMORY_STEP                                     = (GXW3StringID)2000505;
        /// <summary>お気に入りへ登録</summary>
        public const GXW3StringID IDS_BUTTON_FAVORITE_SEQ                                   = (GXW3StringID)2000506;
        /// <summary>全て選択</summary>
        public const GXW3StringID IDS_BUTTON_ALLEXPAND_SEQ                                  = (GXW3StringID)2000507;
        /// <summary>全て選択解除</summary>
        public const GXW3StringID IDS_BUTTON_ALLCHOICE_SEQ                                  = (GXW3StringID)2000508;
        /// <summary>全て解除</summary>
        public const GXW3StringID IDS_BUTTON_ALLDELETE_SEQ                                  = (GXW3StringID)2000509;
        /// <summary>ユニットパラメータ照合用作業格納</summary>
        public const GXW3StringID IDS_DATA_ITEM_UNITPARA_FOR_VERIFY                         = (GXW3StringID)2000510;
        /// <summary>CPU内データメモリ [KB]</summary>
        public const GXW3StringID IDS_TEXT_DATA_MEMORY_NOTES                                = (GXW3StringID)2000511;
        /// <summary>はい</summary>
        public const GXW3StringID IDS_COMMONBUTTON_YES                                      = (GXW3StringID)2000512;
        /// <summary>いいえ</summary>
        public const GXW3StringID IDS_COMMONBUTTON_NO                                       = (GXW3StringID)2000513;
        /// <summary>グローバルラベル・局間情報</summary>
        public const GXW3StringID IDS_EXTENSION_GLBLINF                                     = (GXW3StringID)2000514;
        /// <summary>
        /// 2000515 lies between IDS_EXTENSION_GLBLINF (2000514) and
        /// IDS_DATA_ITEM_UNITPARA_FOR_VERIFY2 (2000516), inside the one-per-line run from 2000500
        /// to 2000521.
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_GET_THE_TITLE                                = (GXW3StringID)2000515;
        /// <summary>ユニットパラメータ照合用作業格納Ⅱ</summary>
        public const GXW3StringID IDS_DATA_ITEM_UNITPARA_FOR_VERIFY2                        = (GXW3StringID)2000516;
        /// <summary>ユニットパラメータ照合用作業格納(Flexible High-Speed I/O)</summary>
        public const GXW3StringID IDS_DATA_ITEM_UNITPARA_FOR_VERIFY_FXV                     = (GXW3StringID)2000517;
        /// <summary>拡張ファイルレジスタ設定データ</summary>
        public const GXW3StringID IDS_DATANAME_EXFILEREGISTER                               = (GXW3StringID)2000518;
        /// <summary>拡張ファイルレジスタ設定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_EXFILEREGISTERSETTING                     = (GXW3StringID)2000519;
        /// <summary>設定ERデバイス名</summary>
        public const GXW3StringID IDS_FILEREGISTER_LABEL_ERDEVICE                           = (GXW3StringID)2000520;
        /// <summary>拡張ファイルレジスタデータ</summary>
        public const GXW3StringID IDS_DATANAME_EXFILEREGISTERDATA                           = (GXW3StringID)2000521;
        /// <summary>書込み前・読出し後、ＣＰＵ内メモリに、プログラムを格納できるかチェックします。</summary>
        public const GXW3StringID IDS_CHECKBOX_PRECHECK_MEMORY                              = (GXW3StringID)2000530;
        /// <summary>マニュアルおよびマニュアルビューワに関する説明を表示します。</summary>
        public const GXW3StringID IDS_SAFETY_BUTTON_MANUAL                                  = (GXW3StringID)2000600;
        /// <summary>
        /// 2000601 pairs with IDS_SAFETY_BUTTON_MANUAL at 2000600. The safety data-item entries
        /// that follow restart at 2000610, so 2000602–2000609 carry no name here.
        /// </summary>
        public const GXW3StringID IDS_SAFETY_BUTTON_CLOSE                                   = (GXW3StringID)2000601;
        /// <summary>ユニットパラメータ【CCIE Safety(Master)】</summary>
        public const GXW3StringID IDS_DATA_ITEM_SAFETY_UNITPARA                             = (GXW3StringID)2000610;
        /// <summary>ユニットパラメータ【CCIE Safety(Master)】照合用作業格納</summary>
        public const GXW3StringID IDS_DATA_ITEM_SAFETY_UNITPARA_FOR_VERIFY                  = (GXW3StringID)2000611;
        /// <summary>セーフティパラメータ</summary>
        public const GXW3StringID IDS_DATA_ITEM_SAFETYPARA                                  = (GXW3StringID)2000612;
        /// <summary>グローバルラベル[セーフティユニットローカル](総称用)</summary>
        public const GXW3StringID IDS_DATANAME_SAFETY_GLOBALLABEL                           = (GXW3StringID)2000613;
        /// <summary>グローバルラベル[セーフティユニットローカル](ラベル定義)</summary>
        public const GXW3StringID IDS_DATANAME_SAFETY_GLOBALLABELDEFINE                     = (GXW3StringID)2000614;
        /// <summary>グローバルラベル[セーフティユニットローカル](デバイス割付情報)</summary>
        public const GXW3StringID IDS_DATANAME_SAFETY_GLOBALLABELALLOCATION                 = (GXW3StringID)2000615;
        /// <summary>グローバルラベル[セーフティユニット共通](総称用)</summary>
        public const GXW3StringID IDS_DATANAME_SAFETY_COMMON_GLOBALLABEL                    = (GXW3StringID)2000616;
        /// <summary>グローバルラベル[セーフティユニット共通](ラベル定義)</summary>
        public const GXW3StringID IDS_DATANAME_SAFETY_COMMON_GLOBALLABELDEFINE              = (GXW3StringID)2000617;
        /// <summary>グローバルラベル[セーフティユニット共通](デバイス割付情報)</summary>
        public const GXW3StringID IDS_DATANAME_SAFETY_COMMON_GLOBALLABELALLOCATION          = (GXW3StringID)2000618;
        /// <summary>メモリカードパスワード設定</summary>
        public const GXW3StringID IDS_WINDOWTITLE_MEMCARD                                   = (GXW3StringID)2000620;
        /// <summary>メモリカード設定</summary>
        public const GXW3StringID IDS_LABEL_MEMCARD                                         = (GXW3StringID)2000621;
        /// <summary>
        /// 2000622 lies between IDS_LABEL_MEMCARD (2000621) and IDS_MENU_MEMCARD_FILEPASS
        /// (2000623). 2000619 is skipped just before IDS_WINDOWTITLE_MEMCARD at 2000620.
        /// </summary>
        public const GXW3StringID IDS_LABEL_DRIVE_PASS                                      = (GXW3StringID)2000622;
        /// <summary>パスワード設定(E)</summary>
        public const GXW3StringID IDS_MENU_MEMCARD_FILEPASS                                 = (GXW3StringID)2000623;
        /// <summary>
        /// 2000624 is a separate value from IDS_BUTTON_FAVORITE (2000010), 614 above it. The _EDIT
        /// suffix names an entry of its own, not a variant looked up from the base ID.
        /// </summary>
        public const GXW3StringID IDS_BUTTON_FAVORITE_EDIT                                  = (GXW3StringID)2000624;
        /// <summary>
        /// 2000625 is the SEQ form of the entry above. IDS_BUTTON_FAVORITE_SEQ itself is 2000506,
        /// so _SEQ and _SEQ_EDIT lie 119 apart, while the plain pair lies 614 apart. Each has to be
        /// chosen by name.
        /// </summary>
        public const GXW3StringID IDS_BUTTON_FAVORITE_SEQ_EDIT                              = (GXW3StringID)2000625;
        /// <summary>データ</summary>
        public const GXW3StringID IDS_GRID_TITLE_DATA                                       = (GXW3StringID)2000626;
        /// <summary>お気に入りへ登録</summary>
        public const GXW3StringID IDS_GRID_TITLE_FAVORITE                                   = (GXW3StringID)2000627;
        /// <summary>
        /// 2000628. IDS_BUTTON_LABEL_RESET is two higher at 2000630, with IDS_BUTTON_DEFAULTDATA
        /// (2000629) numbered between the SET and RESET pair.
        /// </summary>
        public const GXW3StringID IDS_BUTTON_LABEL_SET                                      = (GXW3StringID)2000628;
        /// <summary>デフォルトを表示</summary>
        public const GXW3StringID IDS_BUTTON_DEFAULTDATA                                    = (GXW3StringID)2000629;
        /// <summary>
        /// 2000630 closes the SET/DEFAULTDATA/RESET trio. IDS_DATA_ITEM_SIMPLEMOTION follows at
        /// 2000631.
        /// </summary>
        public const GXW3StringID IDS_BUTTON_LABEL_RESET                                    = (GXW3StringID)2000630;
        /// <summary>簡易位置決め情報</summary>
        public const GXW3StringID IDS_DATA_ITEM_SIMPLEMOTION                                = (GXW3StringID)2000631;
        /// <summary>
        /// 2000640 starts a new group after a jump from 2000631. This entry and the five that
        /// follow, through 2000645, are numbered in source order.
        /// </summary>
        public const GXW3StringID IDS_GROUPBOX_SYMBOLICINFO                                 = (GXW3StringID)2000640;
        /// <summary>バックアップ・SDメモリカードへの自動出力を行う</summary>
        public const GXW3StringID IDS_RADIO_WRITE_SYMBOLICINFO                              = (GXW3StringID)2000641;
        /// <summary>バックアップ・SDメモリカードへの自動出力を行わない</summary>
        public const GXW3StringID IDS_RADIO_NOTWRITE_SYMBOLICINFO                           = (GXW3StringID)2000642;
        /// <summary>出力する</summary>
        public const GXW3StringID IDS_COMBOBOX_ITEM_WRITE                                   = (GXW3StringID)2000643;
        /// <summary>出力しない</summary>
        public const GXW3StringID IDS_COMBOBOX_ITEM_NOTWRITE                                = (GXW3StringID)2000644;
        /// <summary>書込み後に出力する　(ＳＤカード書込み不可)</summary>
        public const GXW3StringID IDS_COMBOBOX_ITEM_ONLYWRITE                               = (GXW3StringID)2000645;
        /// <summary>
        /// 2000650 starts a stretch numbered one per declaration through
        /// IDS_TEXT_PROGRAMCACHEMEMORY_MEMORY_NOTES at 2000665. Blank lines between the entries do
        /// not mark skipped numbers.
        /// </summary>
        public const GXW3StringID IDS_DATANAME_CCIENEXUSSETTINGFOLDER                       = (GXW3StringID)2000650;
        /// <summary>スレーブユニット設定</summary>
        public const GXW3StringID IDS_DATANAME_SLAVEUNITSETTING                             = (GXW3StringID)2000651;
        /// <summary>
        /// 2000652 is placed between IDS_DATANAME_SLAVEUNITSETTING (2000651) and
        /// IDS_DATANAME_SAFETYSLAVEUNITSETTING (2000653), not after them, so the two slave-unit
        /// names are not adjacent values.
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_SHOW_NEXT                                    = (GXW3StringID)2000652;
        /// <summary>セーフスレーブユニット設定</summary>
        public const GXW3StringID IDS_DATANAME_SAFETYSLAVEUNITSETTING                       = (GXW3StringID)2000653;

        /// <summary>レコーディング設定</summary>
        public const GXW3StringID IDS_DATANAME_RECORDINGSETTINGFOLDER                       = (GXW3StringID)2000654;

        /// <summary>レコーディング設定</summary>
        public const GXW3StringID IDS_DATANAME_RECORDINGSETTING                             = (GXW3StringID)2000655;

        /// <summary>デバイスメモリ・ファイルレジスタ書込みフィルタリング設定</summary>
        public const GXW3StringID IDS_DATANAME_DEVMEM_AND_FILEREG_FILTERING                 = (GXW3StringID)2000656;

        /// <summary>
        /// 2000657, the first of four tooltip IDs. The base and _VERIFY forms are laid out as
        /// 2000657/2000659 and 2000658/2000660, so each _VERIFY value is its base plus two.
        /// </summary>
        public const GXW3StringID IDS_GRID_TOOLTIP_DEVMEMOPTION                             = (GXW3StringID)2000657;

        /// <summary>
        /// 2000658. Its _VERIFY partner is 2000660, again two higher, matching the DEVMEMOPTION
        /// pair.
        /// </summary>
        public const GXW3StringID IDS_GRID_TOOLTIP_FILEREGOPTION                            = (GXW3StringID)2000658;

        /// <summary>
        /// 2000659 equals IDS_GRID_TOOLTIP_DEVMEMOPTION (2000657) plus two. The relation holds only
        /// because of the literals chosen; renumbering one side does not move the other.
        /// </summary>
        public const GXW3StringID IDS_GRID_TOOLTIP_DEVMEMOPTION_VERIFY                      = (GXW3StringID)2000659;

        /// <summary>
        /// 2000660, the last of the four tooltip entries. IDS_DATANAME_MOTIONSETTINGFOLDER follows
        /// at 2000661.
        /// </summary>
        public const GXW3StringID IDS_GRID_TOOLTIP_FILEREGOPTION_VERIFY                     = (GXW3StringID)2000660;

        /// <summary>モーション設定</summary>
        public const GXW3StringID IDS_DATANAME_MOTIONSETTINGFOLDER                          = (GXW3StringID)2000661;

        /// <summary>
        /// 2000662 lies between IDS_DATANAME_MOTIONSETTINGFOLDER (2000661) and the first _M2G entry
        /// (2000663).
        /// </summary>
        public const GXW3StringID IDS_DATANAME_CALCULATIONPROFILE                           = (GXW3StringID)2000662;

        /// <summary>
        /// 2000663. Unlike IDS_DATANAME_GLOBALLABELINIT (2000122), this name uses the IDS_FILENAME_
        /// prefix, and the two values lie 541 apart. Using one in place of the other fetches a
        /// different entry.
        /// </summary>
        public const GXW3StringID IDS_FILENAME_GLOBALLABELINIT_M2G                          = (GXW3StringID)2000663;

        /// <summary>
        /// 2000664 holds the _M2G form of IDS_DATANAME_GLOBALLABELDEFINE, whose value is 2000139,
        /// so the difference is 525. The _M2G init pair on the line above differs by 541, so _M2G
        /// values cannot be computed from their bases.
        /// </summary>
        public const GXW3StringID IDS_DATANAME_GLOBALLABELDEFINE_M2G                        = (GXW3StringID)2000664;

        /// <summary>CPU内プログラムキャッシュメモリ [MB]</summary>
        public const GXW3StringID IDS_TEXT_PROGRAMCACHEMEMORY_MEMORY_NOTES                  = (GXW3StringID)2000665;
        /// <summary>
        /// 2000700 begins a new group after IDS_TEXT_PROGRAMCACHEMEMORY_MEMORY_NOTES (2000665).
        /// This label and IDS_CHECKBOX_FLASHROMWRITING at 2000701 are adjacent values.
        /// </summary>
        public const GXW3StringID IDS_LABEL_FLASHROMWRITING                                 = (GXW3StringID)2000700;
        /// <summary>書込みを禁止する</summary>
        public const GXW3StringID IDS_CHECKBOX_FLASHROMWRITING                              = (GXW3StringID)2000701;
        /// <summary>ポジショニング情報</summary>
        public const GXW3StringID IDS_GROUPBOX_POSITIONGDATA                                = (GXW3StringID)2000702;
        /// <summary>
        /// 2000703 pairs with IDS_GROUPBOX_POSITIONGDATA at 2000702. The same
        /// group-box-then-checkbox order repeats for BLOCKSTARTDATA (2000704/2000705) and PARAMETER
        /// (2000706/2000707).
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_POSITIONGDATA                                = (GXW3StringID)2000703;
        /// <summary>現在値格納ブロック／ブロック開始情報</summary>
        public const GXW3StringID IDS_GROUPBOX_BLOCKSTARTDATA                               = (GXW3StringID)2000704;
        /// <summary>
        /// 2000705, one above IDS_GROUPBOX_BLOCKSTARTDATA. The read-side checkbox with the same
        /// stem is a separate constant at 2000741, 36 higher.
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_BLOCKSTARTDATA                               = (GXW3StringID)2000705;
        /// <summary>パラメータ</summary>
        public const GXW3StringID IDS_GROUPBOX_PARAMETER                                    = (GXW3StringID)2000706;
        /// <summary>モーション用パラメータ</summary>
        public const GXW3StringID IDS_CHECKBOX_PARAMETER                                    = (GXW3StringID)2000707;
        /// <summary>ポジショニング情報(データ)</summary>
        public const GXW3StringID IDS_COLUMN_POSIDATA                                       = (GXW3StringID)2000710;
        /// <summary>ポジショニング情報(先頭)</summary>
        public const GXW3StringID IDS_COLUMN_POSIHEAD                                       = (GXW3StringID)2000711;
        /// <summary>ポジショニング情報(終端)</summary>
        public const GXW3StringID IDS_COLUMN_POSITAIL                                       = (GXW3StringID)2000712;
        /// <summary>現在値格納ブロック(データ)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKDATA                                      = (GXW3StringID)2000713;
        /// <summary>ブロック開始情報(先頭)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKHEAD                                      = (GXW3StringID)2000714;
        /// <summary>パラメータ(データ)</summary>
        public const GXW3StringID IDS_COLUMN_PARADATA                                       = (GXW3StringID)2000715;
        /// <summary>ポジショニング情報(軸1)</summary>
        public const GXW3StringID IDS_COLUMN_POSIAXEONE                                     = (GXW3StringID)2000716;
        /// <summary>ポジショニング情報(軸2)</summary>
        public const GXW3StringID IDS_COLUMN_POSIAXETWO                                     = (GXW3StringID)2000717;
        /// <summary>ポジショニング情報(軸3)</summary>
        public const GXW3StringID IDS_COLUMN_POSIAXETRE                                     = (GXW3StringID)2000718;
        /// <summary>ポジショニング情報(軸4)</summary>
        public const GXW3StringID IDS_COLUMN_POSIAXEFOR                                     = (GXW3StringID)2000719;
        /// <summary>現在値格納ブロック(軸1)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKAXEONE                                    = (GXW3StringID)2000720;
        /// <summary>現在値格納ブロック(軸2)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKAXETWO                                    = (GXW3StringID)2000721;
        /// <summary>現在値格納ブロック(軸3)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKAXETRE                                    = (GXW3StringID)2000722;
        /// <summary>現在値格納ブロック(軸4)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKAXEFOR                                    = (GXW3StringID)2000723;
        /// <summary>パラメータ(軸1)</summary>
        public const GXW3StringID IDS_COLUMN_PARAMAXEONE                                    = (GXW3StringID)2000724;
        /// <summary>パラメータ(軸2)</summary>
        public const GXW3StringID IDS_COLUMN_PARAMAXETWO                                    = (GXW3StringID)2000725;
        /// <summary>パラメータ(軸3)</summary>
        public const GXW3StringID IDS_COLUMN_PARAMAXETRE                                    = (GXW3StringID)2000726;
        /// <summary>パラメータ(軸4)</summary>
        public const GXW3StringID IDS_COLUMN_PARAMAXEFOR                                    = (GXW3StringID)2000727;
        /// <summary>ブロック開始情報(全て)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKRANGEALL                                  = (GXW3StringID)2000728;
        /// <summary>ブロック開始情報(開始のみ)</summary>
        public const GXW3StringID IDS_COLUMN_BLOCKRANGEONLYSTART                            = (GXW3StringID)2000729;
        /// <summary>で反映する</summary>
        public const GXW3StringID IDS_LABEL_SERIALTEXT                                      = (GXW3StringID)2000730;
        /// <summary>OK</summary>
        public const GXW3StringID IDS_BUTTON_SERIALOK                                       = (GXW3StringID)2000731;
        /// <summary>Cancel</summary>
        public const GXW3StringID IDS_BUTTON_SERIALCANCEL                                   = (GXW3StringID)2000732;
        /// <summary>ドキュメント 詳細設定</summary>
        public const GXW3StringID IDS_TITLE_DETAILSETTING                                   = (GXW3StringID)2000733;
        /// <summary>で反映する</summary>
        public const GXW3StringID IDS_LABEL_SERIALREADTEXT                                  = (GXW3StringID)2000734;
        /// <summary>
        /// 2000735 continues the run that began at 2000710 after 2000708 and 2000709 were skipped.
        /// From 2000710 to 2000742 each declaration takes the next integer.
        /// </summary>
        public const GXW3StringID IDS_RADIOBUTTON_FRASLROM                                  = (GXW3StringID)2000735;
        /// <summary>
        /// 2000736 directly follows the radio button at 2000735. IDS_RADIOBUTTON_BUFFMEMORY and
        /// IDS_LABEL_EXPLAINBUFFMEMORYREAD take 2000737 and 2000738.
        /// </summary>
        public const GXW3StringID IDS_LABEL_EXPLAINFLASHROMREAD                             = (GXW3StringID)2000736;
        /// <summary>常時確保メモリ分割容量 [KB]</summary>
        public const GXW3StringID IDS_RADIOBUTTON_BUFFMEMORY                                = (GXW3StringID)2000737;
        /// <summary>（常時確保メモリの先頭アドレスからの読出しを制限します。）</summary>
        public const GXW3StringID IDS_LABEL_EXPLAINBUFFMEMORYREAD                           = (GXW3StringID)2000738;
        /// <summary>
        /// 2000739 comes right after IDS_LABEL_EXPLAINBUFFMEMORYREAD (2000738) and just before the
        /// three read-side checkboxes.
        /// </summary>
        public const GXW3StringID IDS_LABEL_WARINGREADFROMBUFFMEM                           = (GXW3StringID)2000739;
        /// <summary>
        /// 2000740 is the read-side form of IDS_CHECKBOX_POSITIONGDATA (2000703), 37 higher. The
        /// BLOCKSTARTDATA pair differs by 36 and the PARAMETER pair by 35, so a read-side value
        /// cannot be computed from its write-side partner.
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_POSITIONGDATAREAD                            = (GXW3StringID)2000740;
        /// <summary>
        /// 2000741. With IDS_CHECKBOX_PARAMETERREAD at 2000742, the three read-side checkboxes are
        /// consecutive, while their write-side partners are spread over 2000703, 2000705 and
        /// 2000707.
        /// </summary>
        public const GXW3StringID IDS_CHECKBOX_BLOCKSTARTDATAREAD                           = (GXW3StringID)2000741;
        /// <summary>モーション用パラメータを読出しを除外する。</summary>
        public const GXW3StringID IDS_CHECKBOX_PARAMETERREAD                                = (GXW3StringID)2000742;

        /// <summary>オプション</summary>
        public const GXW3StringID IDS_PROFIBUS_COLUMN_OPTION                                = (GXW3StringID)2000760;

        /// <summary>変更リセット</summary>
        public const GXW3StringID IDS_PROFIBUS_COLUMN_RESET                                 = (GXW3StringID)2000767;

        /// <summary>シンボリック名</summary>
        public const GXW3StringID IDS_PROFIBUS_PARAMETER_LABEL                              = (GXW3StringID)2000768;

        /// <summary>ラダーで使用するラベル</summary>
        public const GXW3StringID IDS_PROFIBUS_GRID_LABEL                                   = (GXW3StringID)2000769;

        /// <summary>
        /// 2000770 is declared after IDS_PROFIBUS_GRID_LABEL (2000769) but before
        /// IDS_PROFIBUS_SELECTION_LABEL (2000762). The IDS_PROFIBUS_ entries span 2000760–2000771
        /// but are not listed in numeric order.
        /// </summary>
        public const GXW3StringID IDS_PROFIBUS_DETAIL_CAPTION                               = (GXW3StringID)2000770;

        /// <summary>
        /// 2000771 is the highest IDS_PROFIBUS_ value. 2000761 is the only number in
        /// 2000760–2000771 that none of them takes, and the next ID in this region is 2000800.
        /// </summary>
        public const GXW3StringID IDS_PROFIBUS_SYMINFO_LABEL                                = (GXW3StringID)2000771;

        /// <summary>対象範囲</summary>
        public const GXW3StringID IDS_PROFIBUS_SELECTION_LABEL                              = (GXW3StringID)2000762;

        /// <summary>対象を除外する</summary>
        public const GXW3StringID IDS_PROFIBUS_EXCLUDED_LABEL                               = (GXW3StringID)2000764;

        /// <summary>対象を含める</summary>
        public const GXW3StringID IDS_PROFIBUS_INCLUDED_LABEL                               = (GXW3StringID)2000763;

        /// <summary>Reset</summary>
        public const GXW3StringID IDS_PROFIBUS_WITHRESET_LABEL                              = (GXW3StringID)2000765;

        /// <summary>Without reset</summary>
        public const GXW3StringID IDS_PROFIBUS_WITHOUTRESET_LABEL                           = (GXW3StringID)2000766;

        /// <summary>モーションデータ復元中</summary>
        public const GXW3StringID IDS_MOTION_PROGRESS_MESSAGE_RESTORE_DATA                  = (GXW3StringID)2000800;

        #endregion

        #region メッセージID

        /// <summary>確認</summary>
        public const GXW3StringID IDS_MESSAGEBOX_TITLE                                          = (GXW3StringID)3000001;
        /// <summary>デバイス名に誤りがあります</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICENAME_ERROR                               = (GXW3StringID)3000002;
        /// <summary>デバイス開始に誤りがあります</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICESTART_ERROR                              = (GXW3StringID)3000003;
        /// <summary>デバイス終了に誤りがあります</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICEEND_ERROR                                = (GXW3StringID)3000004;
        /// <summary>デバイス範囲が重複しています</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICERANGE_REPEATERROR                        = (GXW3StringID)3000005;
        /// <summary>開始に誤りがあります</summary>
        public const GXW3StringID IDS_MESSAGEBOX_START_ERROR                                    = (GXW3StringID)3000006;
        /// <summary>終了に誤りがあります</summary>
        public const GXW3StringID IDS_MESSAGEBOX_END_ERROR                                      = (GXW3StringID)3000007;
        /// <summary>デバイス開始がデバイス終了より大きな値です</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICEXY_ERROR                                 = (GXW3StringID)3000008;
        /// <summary>デバイス範囲に、誤りがあります。範囲設定を選択したときには、テキストボックスすべて入力してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICERANGE_INPUTERROR                         = (GXW3StringID)3000009;
        /// <summary>
        /// 3000010 follows the nine entries at 3000001–3000009. Up to here in the message region,
        /// declaration order matches numeric order.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_COMMENTRANGE_ERROR                             = (GXW3StringID)3000010;
        /// <summary>完了しました</summary>
        public const GXW3StringID IDS_MESSAGEBOX_COMPLETE                                       = (GXW3StringID)3000011;
        /// <summary>データ作成中</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVELOPING                                     = (GXW3StringID)3000012;
        /// <summary>
        /// 3000013 lies between IDS_MESSAGEBOX_DEVELOPING (3000012) and IDS_MESSAGEBOX_UNCOMPILD
        /// (3000014).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FAILE                                          = (GXW3StringID)3000013;
        /// <summary>未コンパイルのプログラムよりメモリ書込みでは、データ転送処理を実行できません。
        /// 先にプログラムをコンパイルしてください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_UNCOMPILD                                      = (GXW3StringID)3000014;
        /// <summary>選択したファイルに、書込みはできません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOWRITEFILE                                    = (GXW3StringID)3000015;
        /// <summary>リモート操作により、ＰＬＣが実行中であるため、
        /// 書込みを行う前にいったんリセットをかけてください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_STOP                                    = (GXW3StringID)3000016;
        /// <summary>リモート操作により、ＰＬＣが実行中であるため、
        /// 読出しを行う前にいったんリセットをかけてください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_STOP_CNACEL                             = (GXW3StringID)3000017;
        /// <summary>リモート操作により、ＰＬＣが実行中であるため、
        /// 照合を行う前にいったんリセットをかけてください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_RUN                                     = (GXW3StringID)3000018;
        /// <summary>
        /// 3000019 is the base of a family whose suffixed forms, _ERROR64, _ERROR32 and _ERROR4,
        /// take 3000060–3000062. Each is an independent ID, so which one applies is decided
        /// wherever the name is written, not here.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICE_INPUT_ERROR                             = (GXW3StringID)3000019;

        /// <summary>デバイス範囲に、誤りがあります。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICERANGE_INPUTERROR_UN                      = (GXW3StringID)3000020;

        /// <summary>ファイルサイズに対して、格納するファイルレジスタ点数が不足しています。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILEREG_UNMATCH                                = (GXW3StringID)3000021;

        /// <summary>読出し可能なファイルがありません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOREADFILE                                     = (GXW3StringID)3000022;

        /// <summary>削除可能なファイル、フォルダがありません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NODELETEFILE                                   = (GXW3StringID)3000023;

        /// <summary>
        /// 3000024. Its file counterpart IDS_MESSAGEBOX_NOREADFILE is 3000022, with
        /// IDS_MESSAGEBOX_NODELETEFILE (3000023) between them, so the two NOREAD entries are not
        /// adjacent.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOREADFOLDER                                   = (GXW3StringID)3000024;

        /// <summary>サイズオーバーのため、ＣＰＵメモリへの格納を中止します。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SIZE_OVER                                      = (GXW3StringID)3000025;

        /// <summary>パスワードの文字数が設定値を越えています。文字数を変更してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_PASSLENGTH_OVER                                = (GXW3StringID)3000026;

        /// <summary>データ作成が中断されました。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_CANCELED                                       = (GXW3StringID)3000027;

        /// <summary>
        /// 3000028, just below IDS_MESSAGEBOX_FILEREGISTOR_MAXRANGE_ERROR (3000029). The two share
        /// the FILEREGISTOR stem and adjacent numbers but nothing else.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILEREGISTOR_SET_ERROR                         = (GXW3StringID)3000028;

        /// <summary>ファイルレジスタの容量を超えています。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILEREGISTOR_MAXRANGE_ERROR                    = (GXW3StringID)3000029;

        /// <summary>
        /// 3000030. The message entries from 3000020 to 3000037 take one value per declaration, and
        /// the blank lines between them do not mark skipped numbers.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEV_RANGE_VALUE                                = (GXW3StringID)3000030;
        /// <summary>フォルダ名が入力されていません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_FOLDER_NO_NAME                                 = (GXW3StringID)3000031;
        /// <summary>選択したフォルダーを削除します。よろしいですか？</summary>
        public const GXW3StringID IDS_MESSAGEBOX_FOLDER_DELETE                                  = (GXW3StringID)3000032;
        /// <summary>
        /// 3000033. It and IDS_MESSAGEBOX_RUNWRITESTEP_NOINPUT (3000034) share the RUNWRITESTEP
        /// stem and adjacent values.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_RUNWRITESTEP_OVER                              = (GXW3StringID)3000033;
        /// <summary>
        /// 3000034, one above RUNWRITESTEP_OVER.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_RUNWRITESTEP_NOINPUT                           = (GXW3StringID)3000034;
        /// <summary>
        /// 3000035. IDS_MESSAGEBOX_DEVMEMSETDATA_INIT (3000052) and
        /// IDS_MESSAGEBOX_DEVMEMSETDATA_RH_INIT (3000127) share the DEVMEMSETDATA stem but lie far
        /// from this value.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVMEMSETDATA_DELETE                           = (GXW3StringID)3000035;
        /// <summary>
        /// 3000036, between DEVMEMSETDATA_DELETE (3000035) and FILE_RUNWRITE (3000037).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICETARGET_NONE                              = (GXW3StringID)3000036;
        /// <summary>
        /// 3000037 is the base FILE_RUNWRITE ID. The _SAFETY_INFO form is 3000316 and the _M2G form
        /// is 3000384, so each variant has to be named directly.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILE_RUNWRITE                                  = (GXW3StringID)3000037;

        /// <summary>
        /// 3000038 is the PCDELETE_ form of IDS_MESSAGEBOX_REMOTE_STOP (3000016), 22 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PCDELETE_REMOTE_STOP                           = (GXW3StringID)3000038;
        /// <summary>
        /// 3000039 pairs with IDS_MESSAGEBOX_REMOTE_STOP_CNACEL (3000017), also 22 apart, the same
        /// spacing as the entry above.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PCDELETE_REMOTE_STOP_CNACEL                    = (GXW3StringID)3000039;
        /// <summary>照合するファイルを選択していません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOVERIFYFILE                                   = (GXW3StringID)3000040;
        /// <summary>デバイス点数が１６の倍数ではありません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICEPOINT_ERROR                              = (GXW3StringID)3000041;
        /// <summary>
        /// 3000042 is the last IDS_MESSAGEBOX_ name before the IDS_MSG_COMPILEALL_ series begins at
        /// 3000043. Both prefixes draw from one numbering sequence, so a new value must avoid both.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILE_EXTENSION_ERROR                           = (GXW3StringID)3000042;
        /// <summary>
        /// 3000043 starts the IDS_MSG_COMPILEALL_AFTER_ series, which runs to 3000051. The
        /// REMOTE_STOP and WARNING variants are interleaved rather than grouped: REMOTE_STOP at 43,
        /// WARNING at 44, REMOTE_STOP_TRUE and _FALSE at 45 and 46, then WARNING2 through WARNING6.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_REMOTE_STOP                          = (GXW3StringID)3000043;
        /// <summary>ワーニングが発生しました。コンパイルを中止します。</summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_WARNING                              = (GXW3StringID)3000044;
        /// <summary>
        /// 3000045. _TRUE and _FALSE (3000046) are adjacent and sit two and three above the plain
        /// REMOTE_STOP entry at 3000043.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_REMOTE_STOP_TRUE                     = (GXW3StringID)3000045;
        /// <summary>
        /// 3000046 completes the TRUE/FALSE pair. WARNING2 follows at 3000047.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_REMOTE_STOP_FALSE                    = (GXW3StringID)3000046;
        /// <summary>ワーニングが発生しました。コンパイルを中止します。</summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_WARNING2                             = (GXW3StringID)3000047;
        /// <summary>
        /// 3000048. The WARNING variants take 3000044, then 3000047 through 3000051 for WARNING2 to
        /// WARNING6. From WARNING2 on, the value equals 3000045 plus the suffix digit (WARNING3
        /// gives 3000045 + 3 = 3000048), but the unsuffixed WARNING does not fit that rule.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_WARNING3                             = (GXW3StringID)3000048;
        /// <summary>
        /// 3000049, WARNING4, which is 3000045 plus 4.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_WARNING4                             = (GXW3StringID)3000049;
        /// <summary>
        /// 3000050, WARNING5, which is 3000045 plus 5.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_WARNING5                             = (GXW3StringID)3000050;
        /// <summary>
        /// 3000051 closes the COMPILEALL series. The next value, 3000052, returns to the
        /// IDS_MESSAGEBOX_ prefix.
        /// </summary>
        public const GXW3StringID IDS_MSG_COMPILEALL_AFTER_WARNING6                             = (GXW3StringID)3000051;
        /// <summary>
        /// 3000052. The RH_INIT variant of this name is a separate ID at 3000127, 75 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVMEMSETDATA_INIT                             = (GXW3StringID)3000052;
        /// <summary>書込みを中止します。
        /// 書込対象を見直し（常時確保メモリ分割容量も考慮して）から行ってください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_BUFFTARGET_OVER                                = (GXW3StringID)3000053;
        /// <summary>
        /// 3000054, one above IDS_MESSAGEBOX_BUFFTARGET_OVER. The _NULL forms repeat the
        /// BUFF-then-LINK order at 3000056 and 3000057.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_LINKTARGET_OVER                                = (GXW3StringID)3000054;
        /// <summary>グローバルラベル(デバイス割付情報)の使用可能容量を超えています。</summary>
        public const GXW3StringID IDS_MSG_WRITE_GLOBALLABELALLOCATION                           = (GXW3StringID)3000055;

        /// <summary>格納対象を見直してから行ってください。「常時確保メモリ分割容量」は未格納です。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_BUFFTARGET_NULL                                = (GXW3StringID)3000056;
        /// <summary>格納対象を見直してから行ってください。「リンク直接デバイス」は未格納です。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LINKTARGET_NULL                                = (GXW3StringID)3000057;

        /// <summary>ユニットラベルが見つかりませんでした。ユニットタイプを確認して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_UNITLABEL_NOTFOUND                             = (GXW3StringID)3000058;
        /// <summary>ユニットラベルが未コンパイルのためシステム変数の割付けを行うことができません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_UNITLABEL_NOTCOMPILED                          = (GXW3StringID)3000059;

        /// <summary>
        /// 3000060. With _ERROR32 and _ERROR4 it extends IDS_MESSAGEBOX_DEVICE_INPUT_ERROR
        /// (3000019), and each suffix is its own ID.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICE_INPUT_ERROR64                           = (GXW3StringID)3000060;

        /// <summary>
        /// 3000061, between the 64 and 4 variants. The suffix digits descend while the values
        /// ascend.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICE_INPUT_ERROR32                           = (GXW3StringID)3000061;

        /// <summary>
        /// 3000062, the last of the three suffixed variants. IDS_MESSAGEBOX_ONLYCHECKGLOBALLABEL
        /// takes 3000063.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICE_INPUT_ERROR4                            = (GXW3StringID)3000062;

        /// <summary>グローバルラベルファイル単体では書込みできません。
        /// 他ファイルを選択して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_ONLYCHECKGLOBALLABEL                           = (GXW3StringID)3000063;

        /// <summary>コールツリー情報の読込みに失敗しました。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_READCALLTREEERROR                              = (GXW3StringID)3000064;

        /// <summary>ＣＰＵユニットの書込み禁止スイッチがオンになっているため、
        /// 書込みができません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_WRITEPROTECT                                   = (GXW3StringID)3000065;
        /// <summary>ローカル側</summary>
        public const GXW3StringID IDS_LOCAL_INFORMATION                                         = (GXW3StringID)3000066;

        /// <summary>
        /// 3000067, directly after IDS_LOCAL_INFORMATION (3000066). That entry has no MESSAGEBOX_
        /// segment yet shares this region's numbering.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_EDIT_CANCEL                                    = (GXW3StringID)3000067;

        /// <summary>ブートファイル</summary>
        public const GXW3StringID IDS_RUNWRITE_BOOT_LABEL                                       = (GXW3StringID)3000068;
        /// <summary>ブートファイル設定</summary>
        public const GXW3StringID IDS_RUNWRITE_BOOT_CHECKBOX                                    = (GXW3StringID)3000069;
        /// <summary>
        /// 3000070. IDS_RUNWRITE_BOOT_LABEL and IDS_RUNWRITE_BOOT_CHECKBOX, at 3000068 and 3000069,
        /// separate it from 3000067.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PAUSE_ERROR                                    = (GXW3StringID)3000070;
        /// <summary>
        /// 3000071. IDS_MESSAGEBOX_MEMORYARRANGE_CONFIRM follows at 3000072.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NONAREA                                        = (GXW3StringID)3000071;
        /// <summary>メモリを再構成します。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMORYARRANGE_CONFIRM                          = (GXW3StringID)3000072;
        /// <summary>書込み先のSDメモリカードが確認できません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SDCARD                                         = (GXW3StringID)3000073;
        /// <summary>書込み先のデバイスが確認できません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICE                                         = (GXW3StringID)3000074;
        /// <summary>書込み先のデータメモリが確認できません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DATAMEMORY                                     = (GXW3StringID)3000075;
        /// <summary>格納する容量が、割り当てられたプログラム領域に対して大きすぎます。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_PROGRAMAREA                                    = (GXW3StringID)3000076;
        /// <summary>書込み先のソース領域が確認できません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SOURCEAREA                                     = (GXW3StringID)3000077;
        /// <summary>書込み先のパラメータ領域が確認できません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_PARAMETERAREA                                  = (GXW3StringID)3000078;
        /// <summary>書込み先のコメント領域が確認できません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_COMMENTAREA                                    = (GXW3StringID)3000079;
        /// <summary>確認</summary>
        public const GXW3StringID IDP_MESSAGEBOX_CONFIRM                                        = (GXW3StringID)3000080;
        /// <summary>設定した容量が格納できないため、格納できるように容量を変更してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMORYARRANGE                                  = (GXW3StringID)3000081;
        /// <summary>
        /// 3000082, between IDS_MESSAGEBOX_MEMORYARRANGE (3000081) and
        /// IDS_MESSAGEBOX_SD_WRITEPROTECT (3000083). IDP_MESSAGEBOX_CONFIRM at 3000080 uses an IDP_
        /// prefix but belongs to the same sequence.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SD_NO_SET                                      = (GXW3StringID)3000082;
        /// <summary>書込み禁止スイッチがロック状態のため、処理を中止しました。
        /// スイッチを解除し、処理を実行してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SD_WRITEPROTECT                                = (GXW3StringID)3000083;
        /// <summary>グローバルラベル(デバイス割付情報)の使用可能容量を超えています。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_GLOBAL_ALLOCATION_WRITENG                      = (GXW3StringID)3000084;
        /// <summary>
        /// 3000085 extends the BUFFTARGET stem also used at 3000053, 3000056 and 3000126. All four
        /// are independent IDs.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_BUFFTARGET_INTELLINO_OVER                      = (GXW3StringID)3000085;
        /// <summary>書込み対象デバイスが使用できる範囲外のデバイスです。</summary>
        public const GXW3StringID IDS_MSG_WRITE_DEVICERANGECHECK                                = (GXW3StringID)3000086;
        /// <summary>
        /// 3000087. The factor entry IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_REMOTEPASSWORD_CPU_UNSUPPORT
        /// (3000296) shares part of the name but has no numeric link to this one.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTEPASSWORD_ERROR                           = (GXW3StringID)3000087;

        /// <summary>ファイル削除に失敗しました。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILEBROWSEDELETEMSG_ERROR                      = (GXW3StringID)3000088;

        /// <summary>
        /// 3000089, directly after IDS_MESSAGEBOX_FILEBROWSEDELETEMSG_ERROR (3000088).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_OVER_UNIT_COUNT                                = (GXW3StringID)3000089;

        /// <summary>
        /// 3000090, the first of three consecutive values. The REMOTE_STOP variants at 3000091 and
        /// 3000092 follow.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_RESET                                          = (GXW3StringID)3000090;
        /// <summary>
        /// 3000091 is the _SLIB form of IDS_MESSAGEBOX_REMOTE_STOP (3000016).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_STOP_SLIB                               = (GXW3StringID)3000091;
        /// <summary>
        /// 3000092 is the _ALLCOMPILE form. IDS_MESSAGEBOX_CALCSIZE_ON follows at 3000093.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_STOP_ALLCOMPILE                         = (GXW3StringID)3000092;
        /// <summary>容量を計算しています。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_CALCSIZE_ON                                    = (GXW3StringID)3000093;
        /// <summary>
        /// 3000094. The suffixed IDS_MESSAGEBOX_PARAMCHECK_WORNING_PLCWRITE2 is 3000129, 35 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PARAMCHECK_WORNING_PLCWRITE                    = (GXW3StringID)3000094;
        /// <summary>
        /// 3000095. It and the next entry fill the values up to
        /// IDS_MESSAGEBOX_CPUANDSDMEMORYBOTHCHECKED at 3000097.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PARAMETERNOTENOUGH                            = (GXW3StringID)3000095;
        /// <summary>
        /// 3000096. Its _FXV form is 3000098, two higher, with
        /// IDS_MESSAGEBOX_CPUANDSDMEMORYBOTHCHECKED (3000097) numbered between them.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICECOMMENTSIZEOVER_ERROR                   = (GXW3StringID)3000096;

        /// <summary>CPU内メモリと、SDメモリカードの双方が選択されているため</summary>
        public const GXW3StringID IDS_MESSAGEBOX_CPUANDSDMEMORYBOTHCHECKED                      = (GXW3StringID)3000097;

        /// <summary>
        /// 3000098, which is the base value 3000096 plus two. The spacing comes from the
        /// declaration sequence; the value is not computed from the base.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICECOMMENTSIZEOVER_ERROR_FXV                = (GXW3StringID)3000098;

        /// <summary>
        /// 3000099, the last value below 3000100, where the NOT_PCWRITE_ names begin.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INITIALIZEDATA                                 = (GXW3StringID)3000099;

        /// <summary>
        /// 3000100 is the first NOT_PCWRITE_ name. The FACTOR_ entries that follow at 3000101 and
        /// 3000103 are interleaved with IDS_MESSAGEBOX_COMPARECHECK_POU at 3000102.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FOR_UNSUPPORT                      = (GXW3StringID)3000100;

        /// <summary>
        /// 3000101, the first NOT_PCWRITE_FACTOR_ entry. Later FACTOR_ entries are scattered from
        /// 3000120 up to 3000392, so the family has no single contiguous range to check against.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_CCIEC_METAL                 = (GXW3StringID)3000101;

        /// <summary>
        /// 3000102 sits between two FACTOR_ entries without belonging to that family by name.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_COMPARECHECK_POU                               = (GXW3StringID)3000102;

        /// <summary>
        /// 3000103. The next constant jumps to 3000105, so no name in this class holds 3000104.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_MELSECNET                   = (GXW3StringID)3000103;


        /// <summary>
        /// 3000105 starts the SAFETY_ message group, which runs one value per declaration up to
        /// 3000110.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETY_COMPLETE                                = (GXW3StringID)3000105;

        /// <summary>
        /// 3000106, the second of the six SAFETY_ entries.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETY_CRC_ERROR                               = (GXW3StringID)3000106;

        /// <summary>
        /// 3000107. CHECK1 and CHECK2 are adjacent, and the CHECKPOINT1/CHECKPOINT2 pair follows at
        /// 3000109 and 3000110.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETY_CHECK1                                  = (GXW3StringID)3000107;

        /// <summary>
        /// 3000108, one above CHECK1.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETY_CHECK2                                  = (GXW3StringID)3000108;

        /// <summary>
        /// 3000109, CHECKPOINT1, two above CHECK1 at 3000107.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETY_CHECKPOINT1                             = (GXW3StringID)3000109;

        /// <summary>
        /// 3000110 ends the SAFETY_ group. IDS_MESSAGEBOX_NOSELECTMEMDRIVE_ERROR follows at
        /// 3000111.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETY_CHECKPOINT2                             = (GXW3StringID)3000110;

        /// <summary>表示メモリを確認してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECTMEMDRIVE_ERROR                         = (GXW3StringID)3000111;

        /// <summary>格納しようとしているデータのプロジェクトタイプが現在開いている
        /// プロジェクトタイプと異なります。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_PRJTYPEUNMATCH_ERROR                           = (GXW3StringID)3000112;

        /// <summary>
        /// 3000113 is the MEMCARD_ form of IDS_MESSAGEBOX_CALCSIZE_ON (3000093), 20 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMCARD_CALCSIZE_ON                            = (GXW3StringID)3000113;

        /// <summary>ファイルのアクセスに失敗したため、処理を中止します。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMCARD_FILE_ACCESS_NG                         = (GXW3StringID)3000114;

        /// <summary>指定されたドライブは存在しません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DRIVE_NOTFILE                                  = (GXW3StringID)3000115;

        /// <summary>指定されたドライブにはアクセスできません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DRIVE_CANNOTACCESS                             = (GXW3StringID)3000116;

        /// <summary>格納しようとしているファイルのCPUタイプが
        /// 現在開いているプロジェクトのCPタイプと異なります。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_CPUTYPE_DIFFER                                 = (GXW3StringID)3000117;

        /// <summary>
        /// 3000118 lies between IDS_MESSAGEBOX_CPUTYPE_DIFFER (3000117) and
        /// IDS_MESSAGEBOX_MEMCARD_PASSLENGTH_OVER (3000119).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILE_DATA_ERROR                                = (GXW3StringID)3000118;

        /// <summary>パスワードの文字数が設定値を越えています。
        /// 文字数を変更してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMCARD_PASSLENGTH_OVER                        = (GXW3StringID)3000119;

        /// <summary>SFC設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SFCSETTINGS                 = (GXW3StringID)3000120;
        /// <summary>上記ファイルはSFCプログラムを含みますが
        /// 選択中のユニットでは、SFCプログラムがサポートされておりません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_CANT_WRITE_PLC_NOT_SUPPORT_SFCPROG             = (GXW3StringID)3000121;

        /// <summary>照合チェック内容</summary>
        public const GXW3StringID IDS_MESSAGEBOX_VERIFY_CHECK_DIFF                              = (GXW3StringID)3000122;

        /// <summary>拡張16M設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_EX16MBSETTINGS              = (GXW3StringID)3000123;

        /// <summary>
        /// 3000124, after IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_EX16MBSETTINGS (3000123). The
        /// VERIFY_CHECK_ names sit at 3000122 and here, with that factor entry between them.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_VERIFY_CHECK_FBDLD_SFC                         = (GXW3StringID)3000124;

        /// <summary>
        /// 3000125. The longer IDS_MESSAGEBOX_ERR_CREATE_FOLDERNAME is a separate entry at 3000390.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERR_CREATE_FOLDER                              = (GXW3StringID)3000125;

        /// <summary>
        /// 3000126 is the RH_ form of IDS_MESSAGEBOX_BUFFTARGET_OVER (3000053), 73 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_RH_BUFFTARGET_OVER                             = (GXW3StringID)3000126;

        /// <summary>
        /// 3000127 is the RH_ form of DEVMEMSETDATA_INIT (3000052), 75 higher. The two RH_ entries
        /// therefore do not share an offset from their bases.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVMEMSETDATA_RH_INIT                          = (GXW3StringID)3000127;

        /// <summary>
        /// 3000128 lies between the two RH_ entries and the second PARAMCHECK warning at 3000129.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEM_FILE_SIZE_OVER                             = (GXW3StringID)3000128;

        /// <summary>
        /// 3000129. Its unsuffixed partner is 3000094.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PARAMCHECK_WORNING_PLCWRITE2                   = (GXW3StringID)3000129;

        /// <summary>
        /// 3000130 is the _FXV form of IDS_MSG_WRITE_DEVICERANGECHECK (3000086) and keeps the
        /// IDS_MSG_ prefix. After IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_PIDSETTING_FXV at 3000131,
        /// numbering jumps to 3000201.
        /// </summary>
        public const GXW3StringID IDS_MSG_WRITE_DEVICERANGECHECK_FXV                            = (GXW3StringID)3000130;

        /// <summary>PID設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_PIDSETTING_FXV              = (GXW3StringID)3000131;

        /// <summary>夏時間設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SUMMERTIMESETTINGS          = (GXW3StringID)3000201;

        /// <summary>
        /// 3000202, right after IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SUMMERTIMESETTINGS (3000201). No
        /// name in this class holds 3000132 through 3000200.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SAX_12K_SAY_12K_SETTINGS    = (GXW3StringID)3000202;

        /// <summary>PLC書込み失敗</summary>
        public const GXW3StringID IDS_MESSAGEBOX_PLC_WRITE_FAIL                                 = (GXW3StringID)3000203;

        /// <summary>エラーnoの取得に失敗しました。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_PLC_FAIL_ERRORNO                               = (GXW3StringID)3000204;

        /// <summary>ＳＬＩＢ読み出しの失敗</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SLIB_READ_FAIL                                 = (GXW3StringID)3000205;

        /// <summary>構造体ラベル復元</summary>
        public const GXW3StringID IDS_MESSAGEBOX_RESTORE_STRUCTDATA                             = (GXW3StringID)3000206;

        /// <summary>FTPクライアント機能設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_FTPCLIENTSETTINGS           = (GXW3StringID)3000207;

        /// <summary>DNS設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_DNSSETTINGS                 = (GXW3StringID)3000208;

        /// <summary>ユニット内蔵DBアクセス設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_UNITINNERDBSETTINGS         = (GXW3StringID)3000209;

        /// <summary>ラベル書式書き込みはサポートしておりません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_SUPPORT                            = (GXW3StringID)3000210;

        /// <summary>ラベル書式書き込みはサポートしていません。
        /// （選択したCPUがサポートしていないファイルは、書き込まれません。）</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_NOT_SUPPORT                        = (GXW3StringID)3000211;

        /// <summary>ラベル書式書き込み前</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_STOP_HEAD                          = (GXW3StringID)3000212;

        /// <summary>
        /// 3000213 is the RH_INIT form of IDS_MESSAGEBOX_CPUTYPE_DIFFER (3000117).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CPUTYPE_DIFFER_RH_INIT                         = (GXW3StringID)3000213;

        /// <summary>
        /// 3000214. It is separate from IDS_MESSAGEBOX_READ_DUPLEX_MODE_NG (3000234) and
        /// IDS_MESSAGEBOX_NEWREAD_DUPLEX_MODE_NG (3000282), which also end in _NG.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_CHECK_DUPLEXMODE_NG                            = (GXW3StringID)3000214;

        /// <summary>CPU側のシンボリックファイル情報が取得できませんでした。ＰＬＣとの通信に失敗しました</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SYMBLIC_INFO_READ_FAIL                         = (GXW3StringID)3000215;

        /// <summary>構造体ラベル復元（メモリカード）</summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMCARD_RESTORE_STRUCTDATA                     = (GXW3StringID)3000216;
        /// <summary>
        /// 3000217. IDS_MESSAGEBOX_DATACRC_READ_FAIL follows at 3000220, so 3000218 and 3000219
        /// carry no name.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICE_RANGE_ERROR                            = (GXW3StringID)3000217;

        /// <summary>CRC読み出し失敗</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DATACRC_READ_FAIL                              = (GXW3StringID)3000220;

        /// <summary>
        /// 3000230, ten above IDS_MESSAGEBOX_DATACRC_READ_FAIL (3000220). No name holds 3000221
        /// through 3000229. From here to 3000238 each declaration adds one.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AUTORESET                                      = (GXW3StringID)3000230;

        /// <summary>上記ファイルは変換対象のファイルではありません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_REPAIR_SLIBFILE                                = (GXW3StringID)3000231;
        
        
        /// <summary>SLIBファイルの変換成功</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SLIBREADCONVERT                                = (GXW3StringID)3000232;

        /// <summary>ユニットパラメータは、設定値で選択されたユニットのみ有効となります。書込み後に
        /// リセットしてください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_UNITPARAM_SELECT_WARNING                       = (GXW3StringID)3000233;

        /// <summary>PLCメモリ確保と、設定値で選択されているCPUの二重化モードが違うため、処理を中止します。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_READ_DUPLEX_MODE_NG                            = (GXW3StringID)3000234;

        /// <summary>ローカル側/共通デバイスが異なっています。
        /// 差分内容を見直してから書込みを行ってください。</summary>
        public const GXW3StringID IDS_LOCAL_INFORMATION_VERIFY                                  = (GXW3StringID)3000235;

        /// <summary>
        /// 3000236, between IDS_LOCAL_INFORMATION_VERIFY (3000235) and
        /// IDS_MESSAGEBOX_TRACKING_ERROR (3000237).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_CCLINKIEFBASICSETTINGS      = (GXW3StringID)3000236;

        /// <summary>トレーシング機能で実行中のデータは、プログラム転送されません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_TRACKING_ERROR                                 = (GXW3StringID)3000237;

        /// <summary>CC-Link IE Field Basic設定 マルチグループ</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_CCLINK_IE_FEILD_BASIC_MULTI_GROUPS = (GXW3StringID)3000238;

        /// <summary>
        /// 3000240, two above 3000238, so 3000239 has no name.
        /// IDS_MESSAGEBOX_LABELFORMAT_DONOTWORK_M2G at 3000383 is a separate ID.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_DONOTWORK                          = (GXW3StringID)3000240;

        /// <summary>
        /// 3000241. Its _MEMCARD form takes the next value, 3000242.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_HIDDENITEM_ERROR                               = (GXW3StringID)3000241;

        /// <summary>
        /// 3000242, the _MEMCARD form of the entry above.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_HIDDENITEM_ERROR_MEMCARD                       = (GXW3StringID)3000242;

        /// <summary>FBドロップ制約無効設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SUBROUTINEFBDROPCONSTRAINT  = (GXW3StringID)3000243;

        /// <summary>
        /// 3000244 follows the name pattern of IDS_MESSAGEBOX_UNITPARAM_SELECT_WARNING (3000233)
        /// but is its own ID, 11 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETYCPUPARAM_SELECT_WARNING                  = (GXW3StringID)3000244;

        /// <summary>ファイル名に実行種別が含まれていないプログラムが含まれています。選択を見直してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SAFETYPROGRAMFILE_EXECUTETYPE_ERR              = (GXW3StringID)3000245;

        /// <summary>ＳＩＬ２対応プログラム</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SIL2_UNIT                   = (GXW3StringID)3000246;

        /// <summary>Webサーバ機能設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_WEBSERVERSETTINGS           = (GXW3StringID)3000247;

        /// <summary>シミュレーション用CPUユニットとの通信設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SIM_CPU_COMM_SETTINGS       = (GXW3StringID)3000248;

        /// <summary>
        /// 3000249 lies between the simulation-communication factor at 3000248 and
        /// IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_NETWORKNO_STARTIONNO_SETTINGS at 3000250.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SUPPORT_WITHOUT_PROGRAMSTEPEXTENSION           = (GXW3StringID)3000249;

        /// <summary>ネットワーク番号・局番固定設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_NETWORKNO_STARTIONNO_SETTINGS = (GXW3StringID)3000250;

        /// <summary>サイクリック送信データの受信待ち</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_CYCLICDATA_RECEIPTIONWAITTING= (GXW3StringID)3000251;

        /// <summary>
        /// 3000252. The next declaration skips to 3000254, so 3000253 has no name.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_NGN_UNIT                   = (GXW3StringID)3000252;

        /// <summary>
        /// 3000254, the MEMCARD_NGN_ form. The NGN_UNIT entry is at 3000252.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_MEMCARD_NGN_SLAVESETTING   = (GXW3StringID)3000254;

        /// <summary>
        /// 3000255. From here through IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SLMPSNDSETTING at 3000261,
        /// each declaration takes the next integer.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_LINK_DIRECT_DEVICESETTING  = (GXW3StringID)3000255;

        /// <summary>デバイスコメント/ラベルデータ収集</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_DEVICELABEL_DATACOLLECTSETTING = (GXW3StringID)3000256;

        
        /// <summary>
        /// 3000257 lies between the device-label data-collect factor (3000256) and the first-frame
        /// simulation-communication factor (3000258).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SAVE_DEVICE_LABELOPSSETTING = (GXW3StringID)3000257;

        /// <summary>シミュレーション用CPUユニットとの通信設定（１フレーム目）</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SIM_CPU_COMM_FIRST_COMM_SETTINGS = (GXW3StringID)3000258;


        /// <summary>通信ポート設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_COMMUNICATIONPORTSETTING = (GXW3StringID)3000259;

        /// <summary>IQ Sensor Solutionフレームデータ収集設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_IQSENSORSOLUTIONSETTING = (GXW3StringID)3000260;

        /// <summary>SLMP送信機能設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SLMPSNDSETTING = (GXW3StringID)3000261;

        /// <summary>
        /// 3000270 opens a group of three SYMBOLICINFO entries at 3000270–3000272. No name in this
        /// class holds 3000262 through 3000269.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_SUPPORT_WITHOUT_SYMBOLICINFOMODE          = (GXW3StringID)3000270;

        /// <summary>
        /// 3000271, the middle of the three SYMBOLICINFO entries.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_EXIST_SYMBOLICINFO_ON_PLC                 = (GXW3StringID)3000271;

        /// <summary>
        /// 3000272, the last of that group. The next value jumps to 3000280.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_WRITE_TO_SDCARD_WITHOUT_SYMBOLICINFOMODE         = (GXW3StringID)3000272;

        /// <summary>
        /// 3000280 shares its PRECHECK_MEMORY stem with IDS_CHECKBOX_PRECHECK_MEMORY (2000530) in
        /// the first region. The two are different entries and cannot be swapped.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_PRECHECK_MEMORY                               = (GXW3StringID)3000280;

        /// <summary>
        /// 3000281, one above the PRECHECK message.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_MEMORYOVER_ERR                                = (GXW3StringID)3000281;

        /// <summary>
        /// 3000282 is the NEWREAD_ form of IDS_MESSAGEBOX_READ_DUPLEX_MODE_NG (3000234), 48 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NEWREAD_DUPLEX_MODE_NG                         = (GXW3StringID)3000282;

        /// <summary>ファイルの読込み失敗。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_FAILED_IN_READING_FILE                         = (GXW3StringID)3000283;
        
        /// <summary>
        /// 3000284 follows IDS_MESSAGEBOX_FAILED_IN_READING_FILE (3000283) and precedes the two
        /// safety permission entries at 3000285 and 3000286.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_BATTERYLESS                 = (GXW3StringID)3000284;        

        /// <summary>セーフティCPU書込み権限無しエラー</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_HAVE_PERMISSION_FOR_WRITE_SAFETY           = (GXW3StringID)3000285;

        /// <summary>セーフティCPU削除権限無しエラー</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_HAVE_PERMISSION_FOR_DELETE_SAFETY          = (GXW3StringID)3000286;

        /// <summary>読出し可能なファイルがありません。ファイルを変更して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOUSEFBFILE                                    = (GXW3StringID)3000287;

        /// <summary>読出し可能なストラクチャーデータがありません。ストラクチャーデータを変更して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOUSESTRUCTUREDATA                             = (GXW3StringID)3000288;

        /// <summary>読出し可能なファイルがありません。ファイルを変更して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOUSEFBFILE_MEMCARD                            = (GXW3StringID)3000289;

        /// <summary>読出し可能なストラクチャーデータがありません。ストラクチャーデータを変更して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOUSESTRUCTUREDATA_MEMCARD                     = (GXW3StringID)3000290;

        /// <summary>
        /// 3000291. Its _NOUSELABEL variant takes the next value.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ALLCOMPILE_CHOISEFILE_ERROR                    = (GXW3StringID)3000291;

        /// <summary>
        /// 3000292, the _NOUSELABEL form of the entry above.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ALLCOMPILE_CHOISEFILE_ERROR_NOUSELABEL         = (GXW3StringID)3000292;

        /// <summary>
        /// 3000293 is the first of three REDUNDANT_ factors: _OTHER, _HOST and _HOST_OTHER take
        /// 3000293–3000295 in that order.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_REDUNDANT_OTHER             = (GXW3StringID)3000293;

        /// <summary>
        /// 3000294, REDUNDANT_HOST.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_REDUNDANT_HOST              = (GXW3StringID)3000294;

        /// <summary>
        /// 3000295, the combined _HOST_OTHER name, numbered after both single forms.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_REDUNDANT_HOST_OTHER        = (GXW3StringID)3000295;

        /// <summary>
        /// 3000296. Another REMOTEPASSWORD factor name also ends in _UNSUPPORT, at 3000317, with no
        /// numeric link to this one.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_REMOTEPASSWORD_CPU_UNSUPPORT = (GXW3StringID)3000296;

        /// <summary>
        /// 3000297 starts a run of slave-unit and unit-parameter messages through 3000306, one
        /// value per declaration.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SLAVEUNITSETTING_NONE                          = (GXW3StringID)3000297;

        /// <summary>
        /// 3000298. WRITE and READ forms for SLAVEUNITPARAMETER and UNITPARAMETER alternate, slave
        /// first, over 3000298–3000301.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECT_WRITE_SLAVEUNITPARAMETER              = (GXW3StringID)3000298;

        /// <summary>
        /// 3000299, the UNITPARAMETER write form, one above its slave counterpart.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECT_WRITE_UNITPARAMETER                   = (GXW3StringID)3000299;

        /// <summary>
        /// 3000300, the READ form for the slave unit.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECT_READ_SLAVEUNITPARAMETER               = (GXW3StringID)3000300;

        /// <summary>
        /// 3000301, the READ form for the unit. The MEMCARD_READ_UNITPARAMETER variant is further
        /// off, at 3000328.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECT_READ_UNITPARAMETER                    = (GXW3StringID)3000301;

        /// <summary>
        /// 3000302 has no NOSELECT_ segment and is distinct from
        /// IDS_MESSAGEBOX_NOSELECT_READ_SLAVEUNITPARAMETER at 3000300.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_READ_SLAVEUNITPARAMETER                        = (GXW3StringID)3000302;

        /// <summary>
        /// 3000303. IDS_MESSAGEBOX_NOT_PCWRITE_FOR_UNSUPPORT (3000100) also ends in _FOR_UNSUPPORT
        /// but is a separate ID.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SLAVEUNITPARAMETER_WRITE_FOR_UNSUPPORT         = (GXW3StringID)3000303;

        /// <summary>
        /// 3000304. Its _FXV form is 3000346, 42 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_SLAVEUNITSETTING_OVER                          = (GXW3StringID)3000304;

        /// <summary>
        /// 3000305, the DELETE_ form of IDS_MESSAGEBOX_SLAVEUNITSETTING_NONE (3000297).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DELETE_SLAVEUNITSETTING_NONE                   = (GXW3StringID)3000305;

        /// <summary>
        /// 3000306 is the slave form of IDS_MESSAGEBOX_NOSELECT_MEMCARD_READ_UNITPARAMETER, which
        /// is 3000328, 22 higher.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECT_MEMCARD_READ_SLAVEUNITPARAMETER       = (GXW3StringID)3000306;

        /// <summary>ユニット間同期設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_UNIT_SYNCHRO_SETTING        = (GXW3StringID)3000307;

        /// <summary>マルチＣＰＵ間同期設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_MULTICPU_SYNCHRO_SETTING    = (GXW3StringID)3000308;

        /// <summary>
        /// 3000309 follows the two synchro factors at 3000307 and 3000308. The four factor entries
        /// from here through 3000312 step by one.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_ERRORRUNMODEINTERRUPTCPUINFO= (GXW3StringID)3000309;

        /// <summary>
        /// 3000310, the second of the four factor entries at 3000309–3000312.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_I44I45IBPROGRAMSETTING      = (GXW3StringID)3000310;

        /// <summary>
        /// 3000311, the third of those four.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_MULTICPIREFLESHSETTING      = (GXW3StringID)3000311;

        /// <summary>
        /// 3000312. IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SYNCSETTINGINTSNCCOMPOSITION is 3000371. The
        /// two names differ in one segment and their values differ by 59, so a slip between them
        /// selects a different entry without any compile error.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SYNCSETTINGINNETCCOMPOSITION= (GXW3StringID)3000312;

        /// <summary>リンク直接デバイスは拡張モードで設定して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LINKDIRECTDEVICE_NOT_EXMODE                    = (GXW3StringID)3000313;

        /// <summary>
        /// 3000314. Its _CHECK sibling takes the next value.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ONLY_WRITE_SYMBOLICINFOMODE_SELECT             = (GXW3StringID)3000314;

        /// <summary>
        /// 3000315, one above _SELECT.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ONLY_WRITE_SYMBOLICINFOMODE_CHECK              = (GXW3StringID)3000315;

        /// <summary>
        /// 3000316 is the _SAFETY_INFO form of FILE_RUNWRITE (3000037).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILE_RUNWRITE_SAFETY_INFO                      = (GXW3StringID)3000316;

        /// <summary>リモートパスワード設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_REMOTEPASSWORD_GXWORKS3_UNSUPPORT = (GXW3StringID)3000317;

        /// <summary>
        /// 3000318, right after the remote-password factor at 3000317.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_MOTION_UNIT_NO_DATA                            = (GXW3StringID)3000318;

        /// <summary>
        /// 3000319. It, 3000320 and 3000324 all carry the ERROE_ segment, and all three are
        /// separate IDs.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERROE_ENTERNUMISOUTOFRANGE                   = (GXW3StringID)3000319;

        /// <summary>
        /// 3000320. The three confirmation entries at 3000321–3000323 sit between it and the next
        /// ERROE_ name at 3000324.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERROE_TAILNUMISBIGGERTHANHEAD                 = (GXW3StringID)3000320;

        /// <summary>ルーティング設定の閉じる時の確認</summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_COMFIRMCLOSINGDIALG                     = (GXW3StringID)3000321;

        /// <summary>ルーティング設定のチェック内容を変更する時に確認</summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_COMFIRMCHECKBOXVAL                      = (GXW3StringID)3000322;

        /// <summary>ルーティング設定の行チェック内容を変更する時に確認</summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_COMFIRMEACHGRIDCHECKBOX                 = (GXW3StringID)3000323;

        /// <summary>
        /// 3000324, the third ERROE_ name.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERROE_WRITE_NO_UNIT                           = (GXW3StringID)3000324;

        /// <summary>
        /// 3000325. IDS_MESSAGEBOX_INFOM_TIMEOUTERROR follows at 3000326.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_PROHIBITWRITINGFASHROM                  = (GXW3StringID)3000325;

        /// <summary>PLCタイムアウトエラー</summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_TIMEOUTERROR                            = (GXW3StringID)3000326;

        /// <summary>
        /// 3000327 adds an IQR_ segment to the factor name held at 3000103. The two are independent
        /// values.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_IQR_MELSECNET              = (GXW3StringID)3000327;

        /// <summary>
        /// 3000328 is the unit counterpart of the slave-unit memory-card read entry at 3000306.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOSELECT_MEMCARD_READ_UNITPARAMETER           = (GXW3StringID)3000328;

        /// <summary>
        /// 3000329. 3000330 follows, and then 3000331 is skipped before 3000332.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_UNIT_TSN_SYNCHRO                              = (GXW3StringID)3000329;

        /// <summary>
        /// 3000330. The next value declared is 3000332.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_PROGRAMSETTINGFORCCLINKFXV = (GXW3StringID)3000330;

        /// <summary>
        /// 3000332. No name in this class holds 3000331.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_RUNWRITE_NOEXECUTIONTYPEPROGRAMERROR          = (GXW3StringID)3000332;

        /// <summary>
        /// 3000333. The READ_ form takes the next value, and the UPDATE_ONLINE/UPDATE_OFFLINE pair
        /// follows at 3000337 and 3000338.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_WRITE_RECORDINGSETTING          = (GXW3StringID)3000333;

        /// <summary>
        /// 3000334, one above the WRITE_ form.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_READ_RECORDINGSETTING           = (GXW3StringID)3000334;

        /// <summary>レコーディングユニット</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_RECORDINGUNIT              = (GXW3StringID)3000335;

        /// <summary>レコーディング設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_RECORDINGSETTING           = (GXW3StringID)3000336;

        /// <summary>
        /// 3000337. Its OFFLINE counterpart is 3000338.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_UPDATE_ONLINE_RECORDINGSETTING  = (GXW3StringID)3000337;

        /// <summary>
        /// 3000338, one above UPDATE_ONLINE.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_UPDATE_OFFLINE_RECORDINGSETTING = (GXW3StringID)3000338;

        /// <summary>
        /// 3000339. The INFOM_WARNING_..._RECORDINGSETTING names take 3000333, 3000334,
        /// 3000337–3000340 and 3000342. Two factor entries at 3000335 and 3000336 and one other
        /// entry at 3000341 are numbered among them.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_NOCOLLECTIONTARGET_RECORDINGSETTING = (GXW3StringID)3000339;

        /// <summary>未変換のプログラムがあり、取込み不可能な記録データがあります。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_HASUNCONVERTEDPROGRAMS_RECORDINGSETTING = (GXW3StringID)3000340;

        /// <summary>ラベル容量拡張</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_LABELCAPACITYEXPENSIONFXV  = (GXW3StringID)3000341;

        /// <summary>範囲外のデバイス番号が設定されています。
        /// 有効な範囲内の番号を設定してください。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_TRIGGERDEVICEOUTOFVALIDRANGE_RECORDINGSETTING = (GXW3StringID)3000342;

        /// <summary>取込み対象の記録データがありません。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_RECORDING_NOTFILE                             = (GXW3StringID)3000343;

        /// <summary>
        /// 3000344. The two CAMERECOPARAMCHECK entries take 3000344 and 3000345.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_CAMERECOPARAMCHECK_UNITPARAMEXINVALID = (GXW3StringID)3000344;

        /// <summary>
        /// 3000345, the second CAMERECOPARAMCHECK entry.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_CAMERECOPARAMCHECK_INITIALIZEERROR = (GXW3StringID)3000345;

        /// <summary>TSN拡張ユニット数上限外</summary>
        public const GXW3StringID IDS_MESSAGEBOX_SLAVEUNITSETTING_OVER_FXV                     = (GXW3StringID)3000346;

        /// <summary>
        /// 3000347, after the _FXV slave-unit limit entry at 3000346. From here values climb by one
        /// per declaration through 3000360.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_TSN_MOTION_UNIT            = (GXW3StringID)3000347;

        /// <summary>
        /// 3000348, between TSN_MOTION_UNIT (3000347) and the slave-unit write warning (3000349).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_USEPHASEINSTRUCTION        = (GXW3StringID)3000348;

        /// <summary>
        /// 3000349. This slave-unit setting warning is separate from the RECORDINGSETTING write
        /// warning at 3000333.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INFOM_WARNING_WRITE_SLAVE_UNIT_SETTING        = (GXW3StringID)3000349;

        /// <summary>
        /// 3000350, between the slave-unit write warning (3000349) and TSN_PLUS (3000351).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_WRITECONFIRM                                  = (GXW3StringID)3000350;

        /// <summary>
        /// 3000351, TSN_PLUS, distinct from TSN_MOTION_UNIT at 3000347.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_TSN_PLUS                   = (GXW3StringID)3000351;

        /// <summary>シミュレーション用CPUユニットとの通信設定（負荷軽減）</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SIMCPUCOMM_OPTION_SETTING  = (GXW3StringID)3000352;

        /// <summary>デバイス書込み規制設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_DEVICEWRITEPROHIBITEDSETTING = (GXW3StringID)3000353;

        /// <summary>リンク直接デバイスは拡張モードで設定して下さい。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LINKDIRECTDEVICE_NOT_EXMODE_IQL               = (GXW3StringID)3000354;

        /// <summary>
        /// 3000355 lies between IDS_MESSAGEBOX_LINKDIRECTDEVICE_NOT_EXMODE_IQL (3000354) and the
        /// L_ETHERNET factor (3000356).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_CIPSAFETYUNIT              = (GXW3StringID)3000355;

        /// <summary>L Ethernet設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_L_ETHERNET                 = (GXW3StringID)3000356;

        /// <summary>L CC-Link IE Field設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_L_CCIEF                    = (GXW3StringID)3000357;

        /// <summary>L ルーティング設定</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_L_ROUTINGSETTING           = (GXW3StringID)3000358;

        /// <summary>SFC設定(FXV 版)</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SFC_SETTING_FXV            = (GXW3StringID)3000359;

        /// <summary>停止ブロック指定(FXV 版)</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SFC_BLOCK_STOP_FXV         = (GXW3StringID)3000360;

        /// <summary>
        /// 3000361 is the first CHECKSECINFO entry. The second is 3000363, after an OFFLINEMONITOR
        /// entry at 3000362.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_READ_CHECKSECINFO_UNCONVERTED                 = (GXW3StringID)3000361;

        /// <summary>
        /// 3000362, between the two CHECKSECINFO entries.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_OFFLINEMONITOR_LACK_OF_RECFILE                = (GXW3StringID)3000362;

        /// <summary>
        /// 3000363. No name in this class holds 3000364 through 3000369.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_READ_CHECKSECINFO_SECVERUNMATCH_ERROR         = (GXW3StringID)3000363;

        /// <summary>
        /// 3000370 opens a short run of two values, 3000370–3000371, before the jump to 3000380.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SAFETY_PROTOCOL_VERSION2   = (GXW3StringID)3000370;

        /// <summary>
        /// 3000371. The factor name at 3000312 differs from this one in a single segment.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SYNCSETTINGINTSNCCOMPOSITION= (GXW3StringID)3000371;

        /// <summary>モーションユニット情報抽出中にエラーが発生しました。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERR_MOTIONSETTING                             = (GXW3StringID)3000380;

        /// <summary>ＰＬＣ内にファンクションブロック予約領域不足で、
        /// 転送できないファンクションブロックがあります</summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERR_FB_RESERVEAREA_OVER                       = (GXW3StringID)3000381;

        /// <summary>
        /// 3000382 is the _M2G form of IDS_MESSAGEBOX_LABELFORMAT_SUPPORT (3000210). The _M2G
        /// messages run from 3000382 to 3000388, and each is tied to its base only by name, never
        /// by offset.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_SUPPORT_M2G                       = (GXW3StringID)3000382;

        /// <summary>
        /// 3000383, the _M2G form of LABELFORMAT_DONOTWORK (3000240).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_DONOTWORK_M2G                     = (GXW3StringID)3000383;

        /// <summary>
        /// 3000384, the _M2G form of FILE_RUNWRITE (3000037).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_FILE_RUNWRITE_M2G                             = (GXW3StringID)3000384;

        /// <summary>
        /// 3000385, the _M2G form of REMOTE_STOP (3000016).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_STOP_M2G                               = (GXW3StringID)3000385;

        /// <summary>
        /// 3000386, the _M2G form of REMOTE_RUN (3000018).
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_RUN_M2G                                = (GXW3StringID)3000386;

        /// <summary>リモート操作により、ＰＬＣが実行中であるため、
        /// 書込みを行う前に一旦リセットをかけてください</summary>
        public const GXW3StringID IDS_MESSAGEBOX_REMOTE_STOP_CNACEL_M2G                        = (GXW3StringID)3000387;

        /// <summary>ラベル書式書込み前に、必ずCPU停止してください</summary>
        public const GXW3StringID IDS_MESSAGEBOX_LABELFORMAT_STOP_HEAD_M2G                     = (GXW3StringID)3000388;

        /// <summary>汎用パラメータで選択しているユニット名をご確認の上、選択し直してください</summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_GENERAL_PURPOSE_PARAMETER  = (GXW3StringID)3000389;

        /// <summary>参照先のフォルダが存在しないので、フォルダを確認できませんでした</summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERR_CREATE_FOLDERNAME                         = (GXW3StringID)3000390;

        /// <summary>プロジェクトブラウザのプログラムパーツを
        /// ダブルクリックしてプログラムを開いた状態にして下さい</summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERR_SOURCEINFO_NOTFOUND                       = (GXW3StringID)3000391;

        /// <summary>
        /// 3000392 is the highest value in the class. A new ID above it cannot collide with any
        /// name declared here, provided the enum's underlying type can hold the new number;
        /// otherwise the cast in a const declaration fails to compile.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_NOT_PCWRITE_FACTOR_SAFETY_INPUTOUTPUT_UNIT    = (GXW3StringID)3000392;

        #endregion
    }
}
