using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// ユニットのパラメータファイルをCAB経由で読み書きするクラス
    /// </summary>
    public class ServiceAccountSettingCabHandler
    {
        #region インナークラス
        /// <summary>ファイルタイプ</summary>
        private enum FilePcFileType
        {
            /// <summary>テスト実行プログラムファイル　EditorWin NT版　WindowsEditor／PLC
            /// </summary>
            WEN = 0,
            /// <summary>テスト実行プログラムファイル　EditorVenus版　リモートI／O端末
            /// </summary>
            GEN = 0,
            /// <summary>パラメータファイル　EditorWin NT版　WindowsEditor／PLC
            /// </summary>
            WPA = 1,
            /// <summary>パラメータファイル　EditorVenus版　リモートI／O端末
            /// </summary>
            GPA = 1,
            /// <summary>テスト実行プログラムファイル　EditorWin NT版　WindowsEditor／PLC　SFC有り
            /// </summary>
            WPN = 2,
            /// <summary>テスト実行プログラムファイル　EditorVenus版　リモートI／O端末　SFC有り
            /// </summary>
            GPN = 2,
            /// <summary>モードテーブルファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WBT = 3,
            /// <summary>モードテーブルファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GBT = 3,
            /// <summary>テストモニタ用パラメータファイル　EditorWin98／WinNT版　GOT
            /// </summary>
            WTM = 4,
            /// <summary>PA・SP作成用ソースファイル　EditorVenus版　リモートI／O端末 ML対応
            /// </summary>
            WPG = 5,
            /// <summary>PA・SP作成用ソースファイル　EditorVenus版　リモートI／O端末
            /// </summary>
            GPG = 5,
            /// <summary>PA・SP作成用ソースファイル　EditorVenus版　リモートI／O端末　メロコンシーケンス対応
            /// </summary>
            WSP = 6,
            /// <summary>PA・SP作成用ソースファイル　EditorVenus版　リモートI／O端末　メロコンシーケンス対応
            /// </summary>
            GSP = 6,
            /// <summary>PA・SP作成用ソースファイル　EditorVenus版　リモートI／O端末　メロコンシーケンス MICROCOMPUTER用
            /// </summary>
            WPG_MIC = 6,
            /// <summary>PA・SP作成用ソースファイル　EditorVenus版　リモートI／O端末　メロコンシーケンス MICROCOMPUTER用
            /// </summary>
            GPG_MIC = 6,
            /// <summary>PL作成用ソースファイル　EditorVenus版　リモートI／O端末
            /// </summary>
            WPL = 7,
            /// <summary>PL作成用ソースファイル　EditorVenus版　リモートI／O端末
            /// </summary>
            GPL = 7,
            /// <summary>PF作成用ソースファイル　EditorWin98／WinNT版
            /// </summary>
            WPF = 8,
            /// <summary>コントロールファイル　EditorWin98／WinNT版
            /// </summary>
            WCF = 9,
            /// <summary>フェールヒストリー用ファイル　EditorWin98／WinNT版
            /// </summary>
            WFB = 10,
            /// <summary>トレーサー用設定ファイル　EditorWin98／WinNT版
            /// </summary>
            WFT = 11,
            /// <summary>システムデータ設定ファイル　EditorWin98／WinNT版
            /// </summary>
            WSD = 12,
            /// <summary>システムパラメータ設定ファイル　EditorWin98／WinNT版
            /// </summary>
            WPS = 13,
            /// <summary>トレース情報ファイル　EditorWin98／WinNT版
            /// </summary>
            WTF = 14,
            /// <summary>ステップ情報ファイル　EditorWin98／WinNT版
            /// </summary>
            WSI = 15,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　C PU   MELSECNET
            /// </summary>
            LIB_WPG = 16,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　C PU   MELSECNET
            /// </summary>
            LIB_GPG = 16,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　C PU   MELSECNET
            /// </summary>
            LIB_WPL = 17,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　C PU   MELSECNET
            /// </summary>
            LIB_GPL = 17,
            /// <summary>ライブラリ機能用AP画面データファイル　EditorVenus版　プログラミングツール CPU
            /// </summary>
            LIB_APG = 18,
            /// <summary>ライブラリ機能用FP画面データファイル　EditorVenus版　プログラミングツール CPU
            /// </summary>
            LIB_FPG = 19,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　C PU   MELSECNET
            /// </summary>
            LIB_WPQ = 20,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　C PU   MELSECNET
            /// </summary>
            LIB_GPQ = 20,
            /// <summary>ライブラリ機能用付加データファイル　EditorVenus版　プログラミングツール CPU
            /// </summary>
            LIB_LPG = 21,
            /// <summary>EOP－8088マクロプログラムファイル（アドレスレースIO／F2用）　EditorVenus版　MACRO
            /// </summary>
            MAC_WPG = 22,
            /// <summary>EOP－8088マクロプログラムファイル（アドレスレースIO／F2用）　EditorVenus版　MACRO
            /// </summary>
            MAC_GPG = 22,
            /// <summary>EOP－8088マクロプログラムライブラリファイル　EditorWin98／WinNT版
            /// </summary>
            MAC_WPL = 23,
            /// <summary>EOP－8088マクロプログラムライブラリファイル　EditorWin98／WinNT版
            /// </summary>
            MAC_GPL = 23,
            /// <summary>EOP－8088マクロ登録画面データファイル　EditorWin98／WinNT版
            /// </summary>
            MAC_APG = 24,
            /// <summary>EOP－8088マクロ固定画面データファイル　EditorWin98／WinNT版
            /// </summary>
            MAC_FPG = 25,
            /// <summary>EOP－8088マクロプログラムファイル（アドレスアルテストIO用）　EditorWin98／WinNT版
            /// </summary>
            MAC_WPQ = 26,
            /// <summary>EOP－8088マクロプログラムファイル（アドレスアルテストIO用）　EditorWin98／WinNT版
            /// </summary>
            MAC_GPQ = 26,
            /// <summary>EOP－8088マクロプログラムファイル（アドレスアルテストIO用）　EditorWin98／WinNT版
            /// </summary>
            MAC_LPG = 27,
            /// <summary>ＰＡＴテスター用パターンファイル　EditorWin98／WinNT版
            /// </summary>
            PAT_WQK = 28,
            /// <summary>ＰＡＴテスター用パターンファイル　EditorVenus版　Ｐ／Ｓ
            /// </summary>
            PAT_GQK = 28,
            /// <summary>マイクロコンピュータシステム用ソースプログラムファイル　EditorWin98／WinNT版
            /// </summary>
            MICRO = 29,
            /// <summary>エディタから起動する「状態モニター」の作成ファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            STATEM = 30,
            /// <summary>エディタから起動する「走行注釈」の作成ファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            NOTE = 31,
            /// <summary>ＳＦＣプログラムファイル　ミドルコンパクト　EditorVenus版　プログラミングツール　メロコン
            /// </summary>
            SFC_SBG = 32,
            /// <summary>ＳＦＣプログラムファイル　ミドルコンパクト　EditorVenus版　プログラミングツール　メロコン
            /// </summary>
            SFC_SBL = 33,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　ACTCPU   MELSECNET
            /// </summary>
            LIB_ACT_SPG = 34,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　ACTCPU   MELSECNET
            /// </summary>
            LIB_ACT_SPL = 35,
            /// <summary>ライブラリ機能用AP画面データファイル　EditorVenus版　プログラミングツール  ACTCPU
            /// </summary>
            LIB_ACT_APG = 36,
            /// <summary>ライブラリ機能用FP画面データファイル　EditorVenus版　プログラミングツール  ACTCPU
            /// </summary>
            LIB_ACT_FPG = 37,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　ACTCPU   MELSECNET
            /// </summary>
            LIB_ACT_WPQ = 38,
            /// <summary>ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　ACTCPU   MELSECNET
            /// </summary>
            LIB_ACT_GPQ = 38,
            /// <summary>ライブラリ機能用付加データファイル　EditorVenus版　プログラミングツール  ACTCPU
            /// </summary>
            LIB_ACT_LPG = 39,
            /// <summary>EOP-8088マクロプログラムファイル(AD-FILのSSIOアドレスコード変換用) EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_SPG = 40,
            /// <summary>EOP-8088マクロプログラムファイル(AD-FILのSSIOアドレスコード変換用) EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_SPL = 41,

            /// <summary>EOP-8088マクロ登録画面データファイル EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_APG = 42,
            /// <summary>EOP-8088マクロ固定画面データファイル EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_FPG = 43,
            /// <summary>EOP-8088マクロプログラムファイル(AD-FIL用) EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_WPQ = 44,
            /// <summary>EOP-8088マクロプログラムファイル(AD-FIL用) EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_GPQ = 44,
            /// <summary>EOP-8088マクロプログラムファイル(AD-FIL用) EditorVenus版 MACRO
            /// </summary>
            MAC_ACT_LPG = 45,
            /// <summary>ＰＡＴテスター用パターンファイル　メロコンアドレスレース用　PaTesterWin98／WinNT版
            /// </summary>
            PAT_ACT_SQK = 46,
            /// <summary>ダミーシーケンス　ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　MELTRANCPU   MELSECNET
            /// </summary>
            LIB_TRN_SPG = 47,
            /// <summary>ダミーシーケンス　ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　MELTRANCPU   MELSECNET
            /// </summary>
            LIB_TRN_SPL = 48,
            /// <summary>ダミーシーケンス　ライブラリ機能用AP画面データファイル　EditorVenus版　プログラミングツール  MELTRANCPU
            /// </summary>
            LIB_TRN_APG = 49,
            /// <summary>ダミーシーケンス　ライブラリ機能用FP画面データファイル　EditorVenus版　プログラミングツール MELTRANCPU
            /// </summary>
            LIB_TRN_FPG = 50,
            /// <summary>ダミーシーケンス　ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　MELTRANCPU   MELSECNET
            /// </summary>
            LIB_TRN_WPQ = 51,
            /// <summary>ダミーシーケンス　ライブラリ機能用プログラムファイル　EditorVenus版　プログラミングツール　MELTRANCPU   MELSECNET
            /// </summary>
            LIB_TRN_GPQ = 51,
            /// <summary>ダミーシーケンス　ライブラリ機能用付加データファイル　EditorVenus版　プログラミングツール  MELTRANCPU
            /// </summary>
            LIB_TRN_LPG = 52,
            /// <summary>ダミーシーケンス　EOP-8088マクロプログラムファイル(AD-FILのSSIOアドレスコード変換用) EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_SPG = 53,
            /// <summary>ダミーシーケンス　EOP-8088マクロプログラムファイル(AD-FILのSSIOアドレスコード変換用) EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_SPL = 54,
            /// <summary>ダミーシーケンス　EOP-8088マクロ登録画面データファイル EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_APG = 55,
            /// <summary>ダミーシーケンス　EOP-8088マクロ固定画面データファイル EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_FPG = 56,
            /// <summary>ダミーシーケンス　EOP-8088マクロプログラムファイル(AD-FIL用) EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_WPQ = 57,
            /// <summary>ダミーシーケンス　EOP-8088マクロプログラムファイル(AD-FIL用) EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_GPQ = 57,
            /// <summary>ダミーシーケンス　EOP-8088マクロプログラムファイル(AD-FIL用) EditorVenus版 MACRO
            /// </summary>
            MAC_TRN_LPG = 58,
            /// <summary>ＰＡＴテスター用パターンファイル　ダミーシーケンス　メロコンアドレスレース用　PaTesterWin98／WinNT版
            /// </summary>
            PAT_TRN_SQK = 59,
            /// <summary>「Simple Robot」のRPEファイル EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            SRF = 60,
            /// <summary>「Simple Robot」のSEファイル EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            SER = 61,
            /// <summary>「Simple Robot」のサーボプログラムの共通文を格納するファイル EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            SCG = 62,
            /// <summary>「Simple Robot」のサーボプログラムの共通文を格納するファイル EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            SCL = 63,
            /// <summary>ＣＡＲＤプログラム作成用ファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WCD = 64,
            /// <summary>ＣＡＲＤプログラム作成用ファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GCD = 64,
            /// <summary>データブロック表示用ファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WDI = 65,
            /// <summary>データブロック表示用ファイル　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GDI = 65,
            /// <summary>組込対応Ｃｏｄｅｓｙ（）−ＬＯＡＤ用ファイル　EditorWin98／WinNT版
            /// </summary>
            WCL = 66,
            /// <summary>ＤＭＥＭ用作成ファイル（ビット） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WDV = 67,
            /// <summary>ＤＭＥＭ用作成ファイル（ビット） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GDV = 67,
            /// <summary>ビットデバイスＯＮ数，及び残量チェック用
            /// </summary>
            DMD = 67,
            /// <summary>ＤＭＥＭ用作成ファイル（ワード） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WDR = 68,
            /// <summary>ＤＭＥＭ用作成ファイル（ワード） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GDR = 68,
            /// <summary>ビットデバイス全てＯＦＦ処理用
            /// </summary>
            DME = 68,
            /// <summary>ＤＭＥＭ用作成ファイル（ビットブロック） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WDG = 69,
            /// <summary>ＤＭＥＭ用作成ファイル（ビットブロック） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GDG = 69,
            /// <summary>システムメモリデバイス（チェック用）
            /// </summary>
            DMF = 69,
            /// <summary>ＤＭＥＭ用作成ファイル（ワードブロック） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            WDJ = 70,
            /// <summary>ＤＭＥＭ用作成ファイル（ワードブロック） EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            GDJ = 70,
            /// <summary>ＤＭＥＭ用作成ファイル（システムメモリ）
            /// </summary>
            DMG = 70,
            /// <summary>任意波形サンプリング用データファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            WTS = 71,
            /// <summary>任意波形サンプリング用データファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            GTS = 71,
            /// <summary>任意波形サンプリング用結果表示ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            WTS_RSLT = 72,
            /// <summary>任意波形サンプリング用結果表示ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            GTS_RSLT = 72,
            /// <summary>サンプリングトレース結果表示用ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            WTD = 73,
            /// <summary>サンプリングトレース結果表示用ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            GTD = 73,
            /// <summary>予約
            /// </summary>
            GTS_Q = 73,
            /// <summary>サンプリングトレース結果表示用ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            WTD_RSLT = 74,
            /// <summary>サンプリングトレース結果表示用ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            GTD_RSLT = 74,
            /// <summary>予約
            /// </summary>
            GTS_Q_RSLT = 74,
            /// <summary>ロギングサンプリング　ロギングトレースの機能仕様書　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            WST = 75,
            /// <summary>ロギングサンプリング　ロギングトレースの機能仕様書　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            GST = 75,
            /// <summary>予約
            /// </summary>
            STR = 75,
            /// <summary>ロギングサンプリング　ロギングトレースの結果ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            WST_RSLT = 76,
            /// <summary>ロギングサンプリング　ロギングトレースの結果ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング
            /// </summary>
            GST_RSLT = 76,
            /// <summary>予約
            /// </summary>
            STR_RSLT = 76,
            /// <summary>サンプリング　ロギングライン設定ファイル　EditorWin98／WinNT版　EditorVenus版　　　サンプリング
            /// </summary>
            WTL = 77,
            /// <summary>サンプリング　ロギングライン設定ファイル　EditorWin98／WinNT版　EditorVenus版　　　サンプリング
            /// </summary>
            GTL = 77,
            /// <summary>サンプリング　ロギングラインマーカ設定ファイル　EditorWin98／WinNT版　EditorVenus版　　　サンプリング
            /// </summary>
            WTP = 78,
            /// <summary>サンプリング　ロギングラインマーカ設定ファイル　EditorWin98／WinNT版　EditorVenus版　　　サンプリング
            /// </summary>
            GTP = 78,
            /// <summary>プログラミングマニュアル編集用データ　EditorWin98／WinNT版　EditorVenus版
            /// </summary>
            MTR = 79,
            /// <summary>高機能サンプリング用ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング　編集系端末ファイル
            /// </summary>
            WFD = 80,
            /// <summary>高機能サンプリング用ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング　編集系端末ファイル
            /// </summary>
            GFD = 80,
            /// <summary>高機能サンプリング設定情報ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング　編集系端末ファイル
            /// </summary>
            WFL = 81,
            /// <summary>高機能サンプリング設定情報ファイル　EditorWin98／WinNT版　EditorVenus版　プログラミングツール　サンプリング　編集系端末ファイル
            /// </summary>
            GFL = 81,
            /// <summary>ＤＦＦＢ用作成データファイル　EditorVenus版
            /// </summary>
            WDA = 82,
            /// <summary>ＤＦＦＢ用作成データファイル　EditorVenus版
            /// </summary>
            GDA = 82,
            /// <summary>ソフト素材（ユーザーライブラリ作成用素材）ファイル　EditorWin98／WinNT版　プログラミングツール
            /// </summary>
            WSU = 83,
            /// <summary>ソフト素材（ユーザーライブラリ作成用素材）ファイル　EditorWin98／WinNT版　プログラミングツール
            /// </summary>
            GSU = 83,
            /// <summary>フォルシブルパターン誤差量ファイル　EditorWin98／WinNT版　プログラミングツール　サンプリング
            /// </summary>
            WER = 84,
            /// <summary>フォルシブルパターン誤差量ファイル　EditorWin98／WinNT版　プログラミングツール　サンプリング
            /// </summary>
            GER = 84,
            /// <summary>PCI サンプリング用ファイル　EditorWin98／WinNT版（PCTLMNT）
            /// </summary>
            PC_GCD = 85,
            /// <summary>NEW DMEM 用作成データファイル  EditorWin98／WinNT版（可視化エディタ）
            /// </summary>
            WDS = 86,
            /// <summary>NEW DMEM 用作成データファイル  EditorWin98／WinNT版（可視化エディタ）
            /// </summary>
            GDS = 86,
            /// <summary>NEW DMEM 用 LOG ファイル  EditorWin98／WinNT版（可視化エディタ）
            /// </summary>
            WDL = 87,
            /// <summary>NEW DMEM 用 LOG ファイル  EditorWin98／WinNT版（可視化エディタ）
            /// </summary>
            GDL = 87,

            /// <summary>LM3作成、参照ファイル　EditorWin98／WinNT版
            /// </summary>
            QnADATFILE = 88,
            QMnDATFILE = 89,
            /// <summary>中間ファイル(GENファイルの中間ファイル)　EditorWin98／WinNT版
            /// </summary>
            GEN_BIN = 90,
            /// <summary>中間ファイル(GPA_I→ARRファイル系)　EditorWin98／WinNT版
            /// </summary>
            GPA_I = 91,
            /// <summary>中間ファイル(上位プログラムからＲＳ－４８５制御文発行有無をチェック)　EditorWin98／WinNT版
            /// </summary>
            GSU_F = 92,

            /// <summary>エディタの足し込み
            /// </summary>
            TMP_FILE = 93,

            /// <summary>エディタ処理系へのハンドシェイクファイル
            /// </summary>
            ES_FILE = 94,
            /// <summary>エディタ処理系へのシステムコンフィグレーションデータ用プログラム
            /// </summary>
            ES_CNFDATA = 95,
            /// <summary>エディタ処理系へのシステムコンフィグレーションデータ用プログラム
            /// </summary>
            MSEQUENC   = 96,
            SSEQUENC   = 97,
            TSEQUENC   = 98,
            USEQUENC   = 99,
            /// <summary>エディタ処理系へのシステムコンフィグレーションデータ用プログラム
            /// </summary>
            MMICRO     = 100,
            SMICRO     = 101,
            MSTATEM    = 102,
            SSTATEM    = 103,
            TSTATEM    = 104,
            USTATEM    = 105,
            MNOTE      = 106,
            SNOTE      = 107,
            TNOTE      = 108,
            UNOTE      = 109,

            /// <summary>エディタ処理系へのシステムコンフィグレーションデータ用プログラム
            /// </summary>
            KANJICOM   = 110,
            NEWCOM     = 111,
            NEWCOM2    = 112,
            NEWCOM3    = 113,
            NEWCOM4    = 114,
            KANACOM    = 115,
            SFC_STP_COM = 116,
            SFC_TRN_COM = 117,
            SFC_BLK_TTL = 118,

            GTL_RSLT   = 119,
            WFI        = 120,
            CAB        = 121,
            WSQ        = 122,
            WSF        = 123,
            GSF        = 123,
            PCHIS      = 124,
            GENRUN     = 125
        }
        /// <summary>ファイルタイプ
        /// </summary>
        private enum FilePcGroup
        {
            /// <summary>データベース
            /// </summary>
            DB = 0,
            /// <summary>ＰＣファイル
            /// </summary>
            PC = 1,
            IC = 2,
            IC_IMG_QnA = 2,
            IC_IMG_Q = 3,
            IC_DRV_QnA = 4,
            IC_DRV_Q = 5,
            GPPA = 6, ROM = 6,
            GPPQ = 7,
            GPPFXW = 8,
            GPPFXD = 9,
            MEDOC = 10,
            GPPW = 11,
            UNIV = 12,
            CNV = 13,
            SHAREDB = 14,
            REGISTRY = 15
        };
        /// <summary>フラグ
        /// </summary>
        private enum OpenFlags
        {
            /// <summary>リードオンリー
            /// </summary>
            modeRead             = 0x0000,
            /// <summary>ライトオンリー
            /// </summary>
            modeWrite            = 0x0001,
            /// <summary>リード・ライト
            /// </summary>
            modeReadWrite        = 0x0002,
            /// <summary>非継承
            /// </summary>
            shareCompat          = 0x0000,
            /// <summary>拒否モードで開く
            /// </summary>
            shareExclusive       = 0x0010,
            /// <summary>他プロセスの書き込みを拒否
            /// </summary>
            shareDenyWrite       = 0x0020,
            /// <summary>他プロセスの読み込みを拒否
            /// </summary>
            shareDenyRead        = 0x0030,
            /// <summary>共有オープン
            /// </summary>
            shareDenyNone        = 0x0040,
            modeNoInherit        = 0x0080,
            /// <summary>作成してオープン　ファイルが存在している場合は同じファイル名を指定しても混乱する。
            /// </summary>
            modeCreate           = 0x1000,
            modeNoTruncate       = 0x2000,
            typeText             = 0x4000,
            typeBinary           = (int)0x8000,
            osNoBuffer           = 0x10000,
            osWriteThrough       = 0x20000,
            osRandomAccess       = 0x40000,
            osSequentialScan     = 0x80000
        };
        /// <summary>動作モード
        /// </summary>
        private enum OperMode
        {
            /// <summary>オープンしたファイルを読み込む
            /// </summary>
            Read,
            /// <summary>オープンしたファイルへ書込む
            /// </summary>
            Write,
            /// <summary>
            /// Close is passed only by CloseFile. None is never passed in this class.
            /// </summary>
            Close,
            None = 99
        }
        #endregion

        /// <summary>ＣＡＢを操作するクラス
        /// </summary>
        private IUnitToolCommonOperationController m_dzClient = null;

        /// <summary>ドライブNo（H/D）
        /// </summary>
        private ushort m_Drive = 1;
        /// <summary>ファイルのパス名
        /// </summary>
        private string m_Damy = "";
        /// <summary>プリフィックス
        /// </summary>
        private string m_FileName_Header = "UEX";
        /// <summary>番号
        /// </summary>
        private string m_FileName_No = "0";
        /// <summary>拡張子
        /// </summary>
        private string m_FileName_Extension = "PRM";

        protected int m_UnitNo;
        /// <summary>ユニット名
        /// </summary>
        protected string m_UnitName;
        /// <summary>形名
        /// </summary>
        protected uint m_ProperCode;
        /// <summary>代表形名
        /// </summary>
        protected uint m_CorrProperCode;
        /// <summary>代表形名一覧
        /// </summary>
        protected uint[] m_CorrProperCodeAry;
        /// <summary>先頭Ｉ／Ｏ番号
        /// </summary>
        protected ushort m_StartIO;
        /// <summary>先頭Ｉ／Ｏ番号
        /// </summary>
        protected string m_StartIOString;
        /// <summary>スロット情報先頭ＷＯＲＤ
        /// </summary>
        protected ushort m_SlotNoIO;
        /// <summary>書込み属性
        /// </summary>
        protected bool m_Writable;
        protected bool m_VersionFlg;
        /// <summary>ネットワーク種別
        /// </summary>
        protected uint m_NetWorkKind;

        #region コンストラクタ＆デストラクタ

        /// <summary>CPUユニットの領域を使用するユニット設定機能のコンストラクタ
        /// </summary>
        public ServiceAccountSettingCabHandler()
        {
        }
        #endregion

        #region メンバ変数
        /// <summary>正常
        /// </summary>
        const uint SUCCESS = 0x0000;
        /// <summary>ファイル無し
        /// </summary>
        const uint ERROR_NOT_EXIST_FILE = 0x4121;
        /// <summary>ドライブデータ書き込み保護
        /// </summary>
        const uint ERROR_CITL_SHUTDOWNROM = 0x4024;
        /// <summary>タスクが実行中
        /// </summary>
        const uint ERROR_SIMULTANEOUS_EXECUTE = 0x4138;
        /// <summary>ドライブ空き残量不足
        /// </summary>
        const uint ERROR_ROM_NOT_ENOUGH_SPACE = 0x412D;
        /// <summary>ファイルオープンエラー
        /// </summary>
        const uint ESOLE_ERR_FILE_ACCESS_FAILED = 0x10000005;
        /// <summary>フォルダ存在エラー
        /// </summary>
        const uint ESOLE_ERR_FOLDERNOT_FOUND = 0x10000006;
        /// <summary>ファイルリード／ライトエラー
        /// </summary>
        const uint ESOLE_ERR_FILE_READWRITE = 0x10000007;
        /// <summary>ディスク容量不足
        /// </summary>
        const uint ESOLE_ERR_DISK_FULL = 0x10000008;
        /// <summary>ファイル削除エラー
        /// </summary>
        const uint ESOLE_ERR_FILEDELETE = 0x10000009;
        /// <summary>ファイル検索エラー
        /// </summary>
        const uint ESOLE_ERR_FILENOT_FOUND = 0x1000000A;
        /// <summary>フォルダ作成エラー
        /// </summary>
        const uint ESOLE_ERR_FOLDER_CREATE = 0x1000000D;
        /// <summary>ファイルタイプエラー
        /// </summary>
        const uint ESOLE_ERR_FOLDER_TYPE = 0x1000000E;
        /// <summary>ファイルアドレスポイントエラー
        /// </summary>
        const uint ESOLE_ERR_OFFSET_ADDRESS = 0x1000000F;
        /// <summary>ステータスリード失敗エラー
        /// </summary>
        const uint ESOLE_ERR_STATUSREAD_FAILED = 0x10000016;
        /// <summary>ファイルサイズエラー
        /// </summary>
        const uint ESOLE_ERR_SIZE = 0x10000017;
        /// <summary>データ未設定エラー
        /// </summary>
        const uint ESOLE_ERR_NO_SETDATA = 0x10000019;
        /// <summary>リードデータ無しエラー
        /// </summary>
        const uint ESOLE_ERR_NO_READ = 0x1000001A;
        /// <summary>当該ファイル以外の書込みで発生
        /// </summary>
        const uint ESOLE_ERR_FILE_TYPE = 0x1000001F;
        /// <summary>当該ファイル以外の書込みで発生
        /// </summary>
        const uint ESOLE_FILE_WRITE_ERR = 0x10000034;
        /// <summary>ファイル最小サイズ
        /// </summary>
        const int FILE_MAX_SIZE = 252;
        /// <summary>OKボタン
        /// </summary>
        private const int DLG_OK = 1;
        #endregion

        #region "public ---- ユニットを選択する共通CABダイアログを表示する"
       /// <summary>ユニットを選択する共通CABダイアログ
       /// </summary>
       /// <returns>True:取得成功、False:取得失敗</returns>
       public bool ShowUnitSelectDlg()
       {
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }
            StringTable stTable = StringTable.CreateStringTable(this);
            string strData = stTable.GetString(GXW3StringID.IDS_SET_ACUNITCONFIG);
            m_dzClient.SetTitle(strData);

            // ユニットコードフィルター設定
            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] pstFilter = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[2];

            // Ethernet（アドレスレースIO）ユニット
            pstFilter[0].wProperCode = 0x6440;      // 1.0	形名(下位)
            pstFilter[0].wCorrProperCode = 0x0000;  // 1.1	代表形名
            pstFilter[0].wCPUSeries = 2;            // 5.0	CPUシリーズ [0:対象外 1:新シリーズ 2: AnA]

            // Ethernet（定周期モード用）ユニット
            pstFilter[1].wProperCode = 0x6441;      // 1.0	形名(下位)
            pstFilter[1].wCorrProperCode = 0x0000;  // 1.1	代表形名
            pstFilter[1].wCPUSeries = 2;            // 5.0	CPUシリーズ [0:対象外 1:新シリーズ 2: AnA]

            m_dzClient.SetCodeFilterAry( pstFilter, true );
			// Any result other than 1 (DLG_OK), such as cancel, returns false and leaves the
			// earlier unit fields unchanged.
			if( DLG_OK != (int)m_dzClient.DoModal() )
            {
                return  false;
            }
            // All fields are copied before the name check. So even when false is returned for an
            // empty name, the fields already hold the new selection.
            m_UnitNo                = m_dzClient.GetUnitNo();
            m_UnitName              = m_dzClient.GetUnitName();
            m_ProperCode            = m_dzClient.GetProperCode();
            m_CorrProperCode        = m_dzClient.GetCorrProperCode();
            m_CorrProperCodeAry     = m_dzClient.GetCorrProperCodeAry();
            m_StartIO               = m_dzClient.GetStartIO();
            m_StartIOString         = m_dzClient.GetStartIOString();
            m_SlotNoIO              = m_dzClient.GetSlotNoIO();
            m_Writable              = m_dzClient.IsWritable();
            m_VersionFlg            = m_dzClient.GetVersionflg();

            // An empty unit name counts as no selection. m_UnitName must be non-null here, or
            // Length would throw.
            if ( 0 == m_UnitName.Length )
            {
                return false;
            }
            return true;
		}
       #endregion

        #region "bool OpenFile(OpenFlags openFlag, OperMode mode)"
        /// <summary>オープン
        /// </summary>
        /// <param name="openFlag">オープンフラグ</param>
        /// <param name="mode">動作モード</param>
        /// <returns>True:成功、False:失敗</returns>
        private bool OpenFile(OpenFlags openFlag, OperMode mode)
        {
            bool temp_bool = false;
            GetCabClient();
            if (m_dzClient == null)
            {
                return temp_bool;
            }
            // The file name is built from the prefix, the start I/O string, the number and the
            // extension. For example, if m_StartIOString is "0040", the name is "UEX00400.PRM".
            // This means ShowUnitSelectDlg must have run first, so that m_StartIOString and
            // m_StartIO are set.
            string strFileName =
                string.Format("{0}{1}{2}.{3}",
                m_FileName_Header,
                m_StartIOString,
                m_FileName_No,
                m_FileName_Extension);

            int cprt_udword = 0;
            byte[] cprt_uline = new byte[0];
            bool lLoading = false;
            temp_bool = m_dzClient.Open(ref cprt_udword,	                /* 発生イベント内容		*/
                (short)openFlag,                                            /* 読み込み                */
                strFileName,				                                /* ファイル名								*/
                (short)FilePcGroup.PC,				                        /* データファイルの種類	(ドライブＮｏ)			*/
                m_Damy,						                                /* ユニット名						*/
                (short)FilePcGroup.PC,						                /* プログラムファイルの種類(プロパティ)		*/
                0,							                                /* ＡＢＳ配置先				*/
                -1,							                                /* タスクＮｏ				*/
                0,							                                /* ポインタ開始Ｉ／Ｏ番号	*/
                (int)m_StartIO,				                                /* プログラム開始Ｉ／Ｏ番号	*/
                ref cprt_uline,				                                /* ＣＹＣ周期						*/
                0,							                                /* ＣＹＣ周期					*/
                0,							                                /* ＣＹＣ周期						*/
                false,						                                /* CPUバックアップの有無		*/
                ref lLoading);			                                    /* レディーフラグ                    */

            if (!temp_bool)
            {
                // ShowNaviErrorMessage always returns false, so a failed open stays a failure
                // after the message is shown.
                temp_bool = ShowNaviErrorMessage(mode);
            }
            return temp_bool;
        }
        #endregion

        #region ファイルのオープンを行う

        /// <summary>
        /// CABのオブジェクトを得る
        /// </summary>
        private void GetCabClient()
        {
            if (m_dzClient == null)
            {
                //CABのオブジェクトを得られなかったら 
                // ERROR-dll
                m_dzClient = new UnitToolCommonOperationControllerProxy();
                if (m_dzClient == null)
                {
                    ShowErrorMessage(GXW3StringID.IDS_FILEACCESSFAILURE);
                    return;
                }

                //リモートマネージへアクセスするための初期化 
                if (!m_dzClient.Initialize())
                {
                    ShowErrorMessage(GXW3StringID.IDS_FILEACCESSFAILURE);
                    m_dzClient = null;
                    return;
                }

                //パラメータ設定（リモートマネージクライアント有無）
                int retInt = 0;
                // Both conditions must hold to go on: the call itself succeeds, and retInt comes
                // back as 0. A non-zero retInt is reported the same way as a failed call.
                if (m_dzClient.SetInitialParameter(ref retInt))
                {
                    if (retInt != 0)
                    {
                        //リモートマネージクライアントなしの場合 
                        ShowErrorMessage(GXW3StringID.IDS_FILEACCESSFAILURE);
                        m_dzClient = null;
                        return;
                    }
                }
                else
                {
                    ShowErrorMessage(GXW3StringID.IDS_FILEACCESSFAILURE);
                    m_dzClient = null;
                    return;
                }
            }
        }
        /// <summary>ファイルを読む
        /// </summary>
        /// <param name="buf">読み込んだデータを格納するbyte配列</param>
        /// <param name="bufSize">データ数</param>
        /// <returns>読み取れたらTRUE</returns>
        public bool ReadFile (ref byte[] buf, ref int bufSize)
        {
            bool temp_bool = false;
            ushort wOday = 0;

            GetCabClient();
            if (m_dzClient == null)
            {
                return temp_bool;
            }

            // The current drive is saved before the try block so that the finally block always has
            // a real value to restore. If this call fails, nothing has been changed yet, so there
            // is nothing to undo.
            temp_bool = m_dzClient.GetDriveData(ref wOday);
            if ( !temp_bool )
            {
                return temp_bool;
            }

            try
            {
                //SERCOPのスロット番号が分かる場合はそのドライバＮｏを使う 
                m_dzClient.SetDriveData(m_Drive);

                //ファイルオープン
                temp_bool = OpenFile(OpenFlags.modeRead, OperMode.Read);
                if (!temp_bool)
                {
                    return temp_bool;
                }

                //プログレスバーが100％になるまで待つ
                bool blComplete = false;
                int iRet = 0;
                while (true)
                {
                    temp_bool = m_dzClient.GetProgress(ref iRet,
                                                   false,
                                                   ref blComplete);
                    // A failed GetProgress call also ends the loop. It is then reported by the
                    // check just below.
                    if (!temp_bool || 100 <= iRet)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                }
                if (!temp_bool)
                {
                    temp_bool = this.ShowNaviErrorMessage(OperMode.Read);
                    return temp_bool;
                }

                //読み込んだファイルサイズを取得
                temp_bool = m_dzClient.GetSize(ref bufSize);
                if (!temp_bool)
                {
                    return temp_bool;
                }
                //ファイルのサイズが、252未満ならばデータは取得せず終了する
                if (FILE_MAX_SIZE > bufSize)
                {
                    this.ShowErrorMessage(GXW3StringID.IDS_NO_PRM_FILE);
                    return false;
                }

                //bufを再度初期化してファイルを読み込む
                buf = new byte[bufSize];
                if (buf.Length == 0)
                {
                    return false;
                }
                for (int i = 0; i < buf.Length; i++)
                {
                    buf[i] = 0;
                }
                // bufSize is passed both as the requested count and by reference. After the call
                // it holds the count the service reports.
                temp_bool = m_dzClient.Read(buf,
                                            bufSize,
                                            ref bufSize,
                                            false,
                                            ref blComplete);
                if (!temp_bool)
                {
                    temp_bool = this.ShowNaviErrorMessage(OperMode.Read);
                    return temp_bool;
                }

                //取得したファイル内容が、自分自身のものならよし。それ以外ならNG
                HFController hfCont = new HFController();
                // The file is accepted only if the HFController check says the content belongs to
                // this unit. Otherwise the user sees the same message as for a short file, and
                // false is returned.
                if (!hfCont.IsSelf(buf))
                {
                    this.ShowErrorMessage(GXW3StringID.IDS_NO_PRM_FILE);
                    return false;
                }
            }
            finally
            {
                //終了処理
                m_dzClient.SetDriveData(wOday);
                this.CloseFile();
            }

            return temp_bool;
        }
        /// <summary>ファイルを書き込む
        /// </summary>
        /// <param name="data">書き込むデータが格納されたbyte配列</param>
        /// <param name="dataSize">書き込むデータのサイズ</param>
        /// <returns>書き込みに成功したらTRUE</returns>
        public bool WriteFile(
            byte[] data,
            int dataSize)
        {
            bool temp_bool = false;
            ushort wOday = 0;

            GetCabClient();
            if (m_dzClient == null)
            {
                return temp_bool;
            }
            // 現在のドライブ取得
            temp_bool = m_dzClient.GetDriveData(ref wOday);
            if ( !temp_bool )
            {
                return temp_bool;
            }
            try
            {
                //SERCOPのスロット番号が分かる場合はそのドライバＮｏを使う
                m_dzClient.SetDriveData(m_Drive);

                temp_bool = OpenFile(OpenFlags.modeWrite, OperMode.Write);
                if (!temp_bool)
                {
                    return temp_bool;
                }

                // Null or empty data skips the write and returns success. The file has still been
                // opened with modeWrite, and the finally block closes it.
                if (data == null || data.Length == 0)
                {
                    return true;
                }

                //ファイルに書込む
                bool blComplete = false;
                // dataSize is passed as given. It is not checked against data.Length here.
                temp_bool = m_dzClient.Write(data,
                                           dataSize,
                                           false,
                                           ref blComplete);
                if (!temp_bool)
                {
                    temp_bool = this.ShowNaviErrorMessage(OperMode.Write);
                    return temp_bool;
                }

                //プログレスバーが100％になるまで待つ
                int iRet = 0;
                // This is the same 10 ms poll as in ReadFile, here run after the write. The method
                // succeeds only if progress reaches 100 without GetProgress failing.
                while (true)
                {
                    temp_bool = m_dzClient.GetProgress(ref iRet,
                                                       false,
                                                       ref blComplete);
                    if (!temp_bool || 100 <= iRet)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                }
                if (!temp_bool)
                {
                    temp_bool = this.ShowNaviErrorMessage(OperMode.Write);
                    return temp_bool;
                }
            }
            finally
            {
                //終了処理
                m_dzClient.SetDriveData(wOday);
                this.CloseFile();
            }

            return temp_bool;
        }

        /// <summary>ファイルを閉じる
        /// </summary>
        /// <returns>ファイルを閉じられたらTRUE</returns>
        private bool CloseFile()
        {
            bool temp_bool = false;

            uint lastError = 0;
            // The last error is read before Close is attempted. This matters because the open may
            // already have failed with one of these codes.
            m_dzClient.GetLastError(ref lastError);
            // For a missing file or a write-protected drive, Close is skipped and true is
            // returned. On this path m_dzClient is kept, so the same client is reused on the next
            // call.
            if (ERROR_NOT_EXIST_FILE == lastError ||
                ERROR_CITL_SHUTDOWNROM == lastError)
            {
                return true;
            }

            //オープン状態チェックとファイルクローズ
            bool flgFinish = true;
            // flgFinish starts as true and is passed by reference. Its value after the call is not
            // used here.
            temp_bool = m_dzClient.Close(false, ref flgFinish);
            if (!temp_bool)
            {
                // If Close fails, the error message is shown and false comes back, because
                // ShowNaviErrorMessage always returns false.
                temp_bool = ShowNaviErrorMessage(OperMode.Close);
            }

            // m_dzClient is set to null even when Close failed, so no later call reuses this
            // client.
            m_dzClient = null;
            return temp_bool;
        }
        #endregion

        #region ＧＸＤｅｖｅｌｏｐｅｒから発生するメッセージボックスの表示

        /// <summary>
        /// メッセージボックスの生成
        /// </summary>
        /// <param name="id">メッセージ番号</param>
        private void ShowErrorMessage(GXW3StringID id)
        {
            StringTable stTable = StringTable.CreateStringTable(this);

            string strMessage = stTable.GetString(id);

            string strCaption = stTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(strMessage,
                            strCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }

        /// <summary>ＧＸＷ３エラーメッセージボックス表示
        /// </summary>
        /// <param name="mode">動作モード</param>
        /// <returns>True:成功、False:失敗</returns>
        private bool ShowNaviErrorMessage(OperMode mode)
        {
            bool ret = false;
            uint lastError = 0;
            m_dzClient.GetLastError(ref lastError);

            //親はPCを他機能から起動し、PCは途中キャンセル＆監視結果格納エリアを作ったユニットに切り替え＆OKで親を使用し
            //た機能はファイルが存在しないエラーを出して終了してしまう。それの対策。自分が作成したファイルでなくても終
            //了して終った方が良い。
            if (ERROR_NOT_EXIST_FILE == (lastError & 0xFFFF))
            {
                // A missing file is reported only for writes. A read of a missing file returns
                // false with no message, and the caller simply ends.
                if (OperMode.Write == mode)
                {
                    this.ShowErrorMessage(GXW3StringID.IDS_MISS_TASK_NO);
                }
                return ret;
            }

            //データ保護中
            if (ERROR_CITL_SHUTDOWNROM == (lastError & 0xFFFF))
            {
                this.ShowErrorMessage(GXW3StringID.IDS_WRITE_PROTECT);
                return ret;
            }

            //タスクが実行中
            if (ERROR_SIMULTANEOUS_EXECUTE == (lastError & 0xFFFF))
            {
                this.ShowErrorMessage(GXW3StringID.IDS_EX_TASK);
                return ret;
            }

            //ドライブ空き残量不足
            if (ERROR_ROM_NOT_ENOUGH_SPACE == (lastError & 0xFFFF))
            {
                this.ShowErrorMessage(GXW3StringID.IDS_NO_AREA);
                return ret;
            }

            // These checks are reached only when none of the masked low-word codes matched. Every
            // listed ESOLE code maps to the same "no parameter file" message.
            switch ((uint)lastError)
            {
                //ファイルオープンエラー
                case ESOLE_ERR_FILE_ACCESS_FAILED:
                //フォルダ存在エラー
                case ESOLE_ERR_FOLDERNOT_FOUND:
                //ファイルリード／ライトエラー
                case ESOLE_ERR_FILE_READWRITE:
                //ディスク容量不足
                case ESOLE_ERR_DISK_FULL:
                //ファイル削除エラー
                case ESOLE_ERR_FILEDELETE:
                //ファイル検索エラー
                case ESOLE_ERR_FILENOT_FOUND:
                //フォルダ作成エラー
                case ESOLE_ERR_FOLDER_CREATE:
                //ファイルタイプエラー
                case ESOLE_ERR_FOLDER_TYPE:
                //ファイルアドレスポイントエラー
                case ESOLE_ERR_OFFSET_ADDRESS:
                //ステータスリード失敗エラー
                case ESOLE_ERR_STATUSREAD_FAILED:
                //ファイルサイズエラー
                case ESOLE_ERR_SIZE:
                //データ未設定エラー
                case ESOLE_ERR_NO_SETDATA:
                //リードデータ無しエラー
                case ESOLE_ERR_NO_READ:
                //ファイルタイプエラー
                case ESOLE_FILE_WRITE_ERR:
                //当該ファイル以外の書込みで発生
                case ESOLE_ERR_FILE_TYPE:
                this.ShowErrorMessage(GXW3StringID.IDS_NO_PRM_FILE);
                return ret;
            }

            // Any code not handled above gets the text the file service itself provides for that
            // code. It is shown with the Hand icon instead of the Asterisk icon used by
            // ShowErrorMessage.
            string strMess = "";
            m_dzClient.GetErrorMessage(lastError, ref strMess);
            StringTable stTable = StringTable.CreateStringTable(this);
            string strFormCaption = stTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            MessageBox.Show(strMess, strFormCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return ret;
        }
        #endregion ＧＸＤｅｖｅｌｏｐｅｒから発生するメッセージボックスの表示

        /// <summary>ユニット名を返す
        /// </summary>
        /// <returns>ユニット名</returns>
        public string ReturnUnitName()
        {
            return this.m_UnitName;
        }


        /// <summary>I/O番号を返す
        /// </summary>
        /// <returns>I/O番号string型</returns>
        public string ReturnStartIOString()
        {
            return this.m_StartIOString;
        }

    }
}
