// Written from its callers (WriteStateCellCommandBase): the result codes of the platform adapter's checks
// (KeyWordCheck, CheckPCSeries, CanChangePlcTypePCSeries), which return 0 when the check passes and
// are compared with these both as int and cast to int, so they are int constants.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Resources
{
    /// <summary>
    /// 操作エラーコード
    /// </summary>
    internal static class OpErrCode
    {
        /// <summary>正常</summary>
        public const int SUCCESS = 0;

        /// <summary>パラメータ不正 (別シリーズのCPUへ変更できない)</summary>
        public const int NOTW_ILLEGAL_PARAM = 1;
    }
}
