// Written from its callers: the error codes LDNotImplementedException's constructor takes (no caller
// names one yet).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception
{
    sealed partial class LDNotImplementedException
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        internal enum ErrorCode
        {
        }
    }
}
