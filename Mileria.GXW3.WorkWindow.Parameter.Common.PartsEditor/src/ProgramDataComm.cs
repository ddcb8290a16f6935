namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム登録　データ交換
    /// </summary>
    internal static class ProgramDataComm
    {
        /// <summary>なし</summary>
        public const int Non = 0;

        /// <summary>開始No</summary>
        public const int No_Start = 1;

        /// <summary>終No</summary>
        public const int No_End = 64;
    }
}
