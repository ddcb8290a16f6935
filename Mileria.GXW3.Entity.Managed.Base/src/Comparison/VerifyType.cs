using System;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// 検証種別
    /// </summary>
    public class VerifyType
    {
        /// <summary>
        /// プロジェクト比較
        /// </summary>
        public static uint Project = 0;

        /// <summary>
        /// シーケンサ比較
        /// </summary>
        public static uint Sequencer = 1;

        /// <summary>
        /// ソース情報なしで比較
        /// </summary>
        public static uint NoSourceInfo = 2;
    }


    /// <summary>
    /// 比較アイテム種別
    /// </summary>
    public class SrcItemType
    {
        /// <summary>
        /// 不明
        /// </summary>
        public static int Unknown = 0;

        /// <summary>
        /// その他
        /// </summary>
        public static int Other = 1;

        /// <summary>
        /// プログラミング言語用ステートメント
        /// </summary>
        public static int PIStatement = 2;
        
        /// <summary>
        /// 本体ステートメント
        /// </summary>
        public static int Statement = 3;

        /// <summary>
        /// コメント
        /// </summary>
        public static int Note = 4;

        /// <summary>
        /// インラインストラクチャ
        /// </summary>
        public static int InlineST = 5;

        /// <summary>
        /// FB開始
        /// </summary>
        public static int FBStart = 6;

        /// <summary>
        /// FB終了
        /// </summary>
        public static int FBEnd = 7;

        /// <summary>
        /// Function開始
        /// </summary>
        public static int FUNStart = 8;

        /// <summary>
        /// Function終了
        /// </summary>
        public static int FUNEnd = 9;
    }


    /// <summary>
    /// 比較変換結果キー名
    /// </summary>
    public class ConvertDataResultKey
    {
        /// <summary>
        /// 連番(列、アドレスは不使用)
        /// </summary>
        public static string Number = "Number";

        /// <summary>
        /// 比較元ステップ
        /// </summary>
        public static string SrcStep = "SrcStep";

        /// <summary>
        /// 比較元テキスト(比較元のテキスト形式変換結果)
        /// </summary>
        public static string SrcText = "SrcText";

        /// <summary>
        /// 比較先ステップ
        /// </summary>
        public static string DestStep = "DestStep";

        /// <summary>
        /// 比較先テキスト(比較先のテキスト形式変換結果)
        /// </summary>
        public static string DestText = "DestText";

        /// <summary>
        /// 比較結果(正常OKまたは一致しない場所の情報入れる場所)
        /// </summary>
        public static string ResultStatus = "ResultStatus";

        /// <summary>
        /// 比較元命令内容
        /// </summary>
        public static string SrcPCodeType = "SrcPCodeType";

        /// <summary>
        /// 比較先命令内容
        /// </summary>
        public static string DstPCodeType = "DstPCodeType";
    }


    /// <summary>
    /// Pコード命令
    /// </summary>
    public class PCodeInstructionType
    {
        /// <summary>
        /// ElementaryOther NOP命令
        /// </summary>
        public static ushort PK_ElementaryOther = 3;

        /// <summary>
        /// NOPの命令
        /// </summary>
        public static ushort ElementaryOther_NOP = 771;

        /// <summary>
        /// ビットセットダイレクト命令
        /// </summary>
        public static ushort PK_SFC01 = 18;

        /// <summary>
        /// Structure命令
        /// </summary>
        public static ushort PK_Structure01 = 44;

        /// <summary>
        /// TMALLOC命令
        /// </summary>
        public static ushort Structure01_TMALLOC = 11301;

        /// <summary>
        /// TMFREE命令
        /// </summary>
        public static ushort Structure01_TMFREE = 11302;

        /// <summary>
        /// EXE＄命令
        /// </summary>
        public static ushort Structure01_EXEDUMMYFB = 11303;

        /// <summary>
        /// FBRET命令
        /// </summary>
        public static ushort Structure01_FBRET = 11304;

        /// <summary>
        /// データレジスタマルチビット転送命令
        /// </summary>
        public static ushort PK_SFC02 = 58;

        /// <summary>
        /// ファイルレジスタマルチビット転送命令
        /// </summary>
        public static ushort PK_SFC03 = 84;

        /// <summary>
        /// 定数Pコード命令(JMPP/JPMO含む)
        /// </summary>
        public static ushort PK_Const = 85;

        /// <summary>
        /// JMPO命令
        /// </summary>
        public static ushort Const_JMPO = 21760;
    }
}
