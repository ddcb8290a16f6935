namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム設定　列タイプ
    /// </summary>
    internal static class ProgramColType
    {

        /// <summary>No</summary>
        public const int No = 0;

        /// <summary>安全プログラム</summary>
        public const int Safety = 1;
        
        /// <summary>プログラム名</summary>
        public const int ProgramName=2;
        
        /// <summary>実行タイプ</summary>
        public const int ExecType=3;
       
        /// <summary>実行情報</summary>
        public const int ExecInfo=4;
      
        /// <summary>優先度</summary>
        public const int Priority = 5;

        /// <summary>実行系指定</summary>
        public const int ExecutionCore = 6;

        /// <summary>データ交換用</summary>
        public const int DataComm = 7;

        /// <summary>devファイル使用</summary>
        public const int UseDevFile = 8;

        /// <summary>両系プログラム実行設定</summary>
        //V85以降対応
        public const int BothExec = 9;

        /// <summary>マックス</summary>
        public const int Max = 10;

        /// <summary>値の列</summary>
        public const int Value = 1;

        /// <summary>すべて</summary>
        public const int All = -1;
        
        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>固定行COL先頭</summary>
        public const int FixBegin = No;

        /// <summary>固定行COL最終</summary>
        public const int FixLast = ProgramName;

        /// <summary>デフォルトパターン</summary>
        public const int DefaultPattern = 0;

        /// <summary>パターン1</summary>
        public const int PatternOne = 1;

        /// <summary>パターン</summary>
        public static int Pattern=DefaultPattern;
    }
}
